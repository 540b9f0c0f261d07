using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace horaire
{
    /// <summary>
    /// Monthly summary of one employee, built like ResumeHourWeek over every day of the month.
    /// legalFormat 0 gives the summary ("M"): one line per day and place with the time slots.
    /// legalFormat 1 gives the monthly report ("R"): the status and joint committee, then the
    /// hours of each day and place, and the days worked.
    /// </summary>
    public partial class ResumeHourMonth : Form
    {
        private MainWindow frmParent;
        private int Emp_Number;
        private int month;
        private int year;
        private string monthName;
        private int legalFormat;
        private bool ReportToXLS;
        private bool sendEmail;
        private int showForm = 0;
        private bool directPrint = false;
        private StringReader myReader;
        private int[] ToEmpMail = new int[99];

        private string[] tabDayLbl = { "Lundi", "Mardi", "Mercredi", "Jeudi", "Vendredi", "Samedi", "Dimanche" };
        private string[] lbl = new string[MainWindow.NbrHorairesMax];
        private string[] lblLong = new string[MainWindow.NbrHorairesMax];
        private int MaxLenghtLBL = 0;

        // Hours, HSH flag, start and stop of the month, by place, day of the month (0-based) and slot.
        private float[,,] tabHourN = new float[MainWindow.NbrHorairesMax, 31, 3];
        private bool[,,] tabHSHN = new bool[MainWindow.NbrHorairesMax, 31, 3];
        private int[,,] tabStartN = new int[MainWindow.NbrHorairesMax, 31, 3];
        private int[,,] tabEndN = new int[MainWindow.NbrHorairesMax, 31, 3];

        public ResumeHourMonth(MainWindow frmParent, int Emp_Number, int month, int year, string monthName, string scope, int legalFormat, bool ReportToXLS)
        {
            InitializeComponent();

            this.frmParent = frmParent;
            this.Emp_Number = Emp_Number;
            this.month = month;
            this.year = year;
            this.monthName = monthName;
            this.legalFormat = legalFormat;
            this.ReportToXLS = ReportToXLS;

            frmParent.FnTranslateRecursive(this);
        }

        public ResumeHourMonth(MainWindow frmParent, int Emp_Number, int month, int year, string monthName, string scope, int legalFormat, bool ReportToXLS, bool sendEmail)
            : this(frmParent, Emp_Number, month, year, monthName, scope, legalFormat, ReportToXLS)
        {
            this.sendEmail = sendEmail;
        }

        private void ResumeHourMonth_Load(object sender, EventArgs e)
        {
            // Place labels as in ResumeHourWeek: short names on the lines, long names on the totals,
            // none at all when place listing is off.
            for (int placeN = 0; placeN < frmParent.NbrActivePlace; placeN++)
            {
                if (frmParent.ShowPlaceListing)
                {
                    lbl[placeN] = frmParent.entr[placeN].GetShortUsualName(3);
                    lblLong[placeN] = frmParent.entr[placeN].usualName;
                }
                else
                {
                    lbl[placeN] = "";
                    lblLong[placeN] = "";
                }
                if (lblLong[placeN].Length > MaxLenghtLBL)
                {
                    MaxLenghtLBL = lblLong[placeN].Length;
                }
            }

            TXTBRhm.Text = "";
            FnLoadMonth(Emp_Number);
            FnGenerateListing(Emp_Number);
            // The report is also filed as the employee's letter in the month's envelope for the
            // social secretariat.
            if (legalFormat == 1 && !sendEmail)
            {
                frmParent.FnFileLetter(month, year, frmParent.emp[Emp_Number].PrimaryPlace, frmParent.emp[Emp_Number], TXTBRhm.Text);
            }

            // Same outputs as the weekly summary opened from the main window: mail, or print on the
            // default printer, then close; or go to Excel and stay open.
            if (sendEmail)
            {
                FnSendByMail(Emp_Number);
                this.Close();
            }
            else if (!ReportToXLS)
            {
                FnPrint();
                this.Close();
            }
            else
            {
                directPrint = true;
                FnGenerateXLS();
            }
        }

        /// <summary>
        /// Fills the month tables of employee k: in cloud mode from the stored shifts, otherwise from
        /// the day files data\historic\yyyyDDD.EmpID.cal (9 lines per place: 3 hours, 3 starts, 3
        /// stops, as FnWriteDummyCal writes them).
        /// </summary>
        private void FnLoadMonth(int k)
        {
            DateTime firstDay = new DateTime(year, month, 1);

            if (frmParent.isCloud)
            {
                foreach (EZH_Planning_Horaire row in EZH_Planning_Horaire_Manager.GetListPlanningHoraireForDaysPeriod(firstDay, firstDay.AddMonths(1).AddDays(-1)))
                {
                    if (row.DBIDEmp == frmParent.emp[k].DBID && row.DateTimeStart.Month == month && row.DateTimeStart.Year == year)
                    {
                        int d = row.DateTimeStart.Day - 1;
                        tabHourN[row.IDMainPOS, d, row.PlageHoraire] = row.HoursWorked;
                        tabHSHN[row.IDMainPOS, d, row.PlageHoraire] = row.HSHHours;
                        tabStartN[row.IDMainPOS, d, row.PlageHoraire] = int.Parse(row.DateTimeStart.ToString("HHmm"));
                        tabEndN[row.IDMainPOS, d, row.PlageHoraire] = int.Parse(row.DateTimeStop.ToString("HHmm"));
                    }
                }
            }
            else
            {
                for (int d = 0; d < DateTime.DaysInMonth(year, month); d++)
                {
                    DateTime day = firstDay.AddDays(d);
                    string fileHoraire = Path.Combine(frmParent.SavedApplicationPath, "data\\historic\\" + day.ToString("yyyy") + day.DayOfYear + "." + frmParent.emp[k].EmpID + ".cal");
                    if (File.Exists(fileHoraire))
                    {
                        string[] dayLines = File.ReadAllLines(fileHoraire);
                        for (int n = 0; n < frmParent.NbrActivePlace && (n + 1) * 9 <= dayLines.Length; n++)
                        {
                            for (int j = 0; j < 3; j++)
                            {
                                string[] sArray = dayLines[n * 9 + j].Split(':');
                                tabHourN[n, d, j] = float.Parse(sArray[1]);
                                tabHSHN[n, d, j] = sArray.Length > 2 && sArray[2] == "1";
                                tabStartN[n, d, j] = int.Parse(dayLines[n * 9 + 3 + j].Split(':')[1]);
                                tabEndN[n, d, j] = int.Parse(dayLines[n * 9 + 6 + j].Split(':')[1]);
                            }
                        }
                    }
                }
            }
        }

        private void FnGenerateListing(int k)
        {
            string se = string.Empty;
            string typePlage = string.Empty;
            float[] totalPlace = new float[MainWindow.NbrHorairesMax];
            float totalHSH = 0f;
            int nbrDaysWorked = 0;
            DateTime firstDay = new DateTime(year, month, 1);

            se += "\r\n" + frmParent.emp[k].FirstName + " " + frmParent.emp[k].LastName;
            if (legalFormat == 1)
            {
                se += "\r\n" + frmParent.emp[k].getStatusTitle() + " : CP " + frmParent.emp[k].getCPAR();
                se += "\r\nRapport mensuel : " + monthName + " " + year + "\r\n";
            }
            else
            {
                se += "\r\nRésumé mensuel : " + monthName + " " + year + "\r\n";
            }

            for (int n = 0; n < 3; n++)
            {
                if (frmParent.TabTopMonthly[n] != "")
                {
                    se += "\r\n" + frmParent.TabTopMonthly[n];
                }
            }
            se += "\r\n";

            for (int i = 0; i < DateTime.DaysInMonth(year, month); i++)
            {
                DateTime day = firstDay.AddDays(i);
                // Same day key as CalculTotalHourMonthly: the year followed by the unpadded day of year.
                int yyyyDDD = int.Parse(day.ToString("yyyy") + day.DayOfYear);
                int dow = ((int)day.DayOfWeek + 6) % 7;
                bool worked = false;

                // The place totals count the stored hours as the month total does.
                for (int n = 0; n < frmParent.NbrActivePlace; n++)
                    totalPlace[n] += tabHourN[n, i, 0] + tabHourN[n, i, 1] + tabHourN[n, i, 2];

                // A holiday produces no line at all for that day.
                if (frmParent.FnCheckHolidayDay(k, yyyyDDD))
                    continue;

                for (int n = 0; n < frmParent.NbrActivePlace; n++)
                {
                    if (tabHourN[n, i, 0] == 0f && tabHourN[n, i, 1] == 0f && tabHourN[n, i, 2] == 0f)
                        continue;

                    // A place gets a line only if holiday type 51 or type 52 is clear that day.
                    if (frmParent.FnCheckHolidayPlageType(k, yyyyDDD, 51, out typePlage) != 0 && frmParent.FnCheckHolidayPlageType(k, yyyyDDD, 52, out typePlage) != 0)
                        continue;

                    string text = "\r\n" + day.ToString("dd'/'MM") + ":" + (legalFormat == 1 ? tabDayLbl[dow] : tabDayLbl[dow].Substring(0, 2)) + ":";
                    if (lbl[n].Length > 0)
                        text = text + lbl[n].PadRight(3) + ":";

                    string slots = string.Empty;
                    float hours = 0f;
                    float hoursHSH = 0f;
                    for (int j = 0; j < 3; j++)
                    {
                        // Slot 0 needs type 51 clear, slot 2 needs type 52 clear, and slot 1 needs both.
                        if (tabHourN[n, i, j] != 0f
                            && (j == 0 || frmParent.FnCheckHolidayPlageType(k, yyyyDDD, 52, out typePlage) == 0)
                            && (j == 2 || frmParent.FnCheckHolidayPlageType(k, yyyyDDD, 51, out typePlage) == 0))
                        {
                            slots = slots + AddHTime(tabStartN[n, i, j]) + "-" + AddHTime(tabEndN[n, i, j]) + ":";
                            hours += tabHourN[n, i, j];
                            if (tabHSHN[n, i, j])
                                hoursHSH += tabHourN[n, i, j];
                        }
                        else
                        {
                            slots = slots + "".PadRight(11) + ":";
                        }
                    }

                    // The report gives the hours of the day instead of the time slots, and the HSH
                    // hours when there are some.
                    if (legalFormat == 1)
                        text = text + hours + (hoursHSH != 0f ? ":HSH " + hoursHSH : "");
                    else
                        text = text + slots;
                    totalHSH += hoursHSH;
                    worked = worked || hours != 0f;
                    se += text.TrimEnd(' ');
                }
                if (worked)
                    nbrDaysWorked++;
            }

            se += "\r\n";
            if (frmParent.ShowPlaceListing && frmParent.ShowTotal)
            {
                for (int n = 0; n < frmParent.NbrActivePlace; n++)
                {
                    if (totalPlace[n] != 0f)
                    {
                        se += "\r\nTotal " + lblLong[n].PadRight(MaxLenghtLBL, ' ') + " : " + totalPlace[n] + " heures";
                    }
                }
            }
            if (frmParent.ShowTotal)
            {
                se += "\r\nTotal " + "".PadRight(MaxLenghtLBL, ' ') + " : " + new CalculTotalHourMonthly().FnCalculTotalHourMonthly(frmParent, k, month, year) + " heures";
            }
            if (legalFormat == 1)
            {
                se += "\r\nHeures HSH : " + totalHSH;
                se += "\r\nJours prestés : " + nbrDaysWorked;
            }
            TXTBRhm.Text += se;
        }

        /// <summary>
        /// Times are stored as HHMM integers and come back as a five-character field, as in
        /// ResumeHourWeek: 930 gives " 9h30", 1745 gives "17h45".
        /// </summary>
        private string AddHTime(int t)
        {
            if (t >= 2400)
                t -= 2400;
            return (t / 100).ToString().PadLeft(2) + "h" + (t % 100).ToString("00");
        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BTPrint_Click(object sender, EventArgs e)
        {
            FnPrint();
        }

        private void FnPrint()
        {
            PrintDocument pd = new PrintDocument();
            myReader = new StringReader(TXTBRhm.Text);
            pd.PrintPage += new PrintPageEventHandler(myPrintDocument_PrintPage);

            // As in ResumeHourWeek, only showForm 1 shows the printer dialog; otherwise the default
            // printer is used.
            if (showForm == 1)
            {
                PrintDialog printDialog = new PrintDialog();
                printDialog.Document = pd;
                if (printDialog.ShowDialog() == DialogResult.OK)
                {
                    pd.Print();
                }
            }
            else
            {
                try
                {
                    pd.Print();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("L'imprimante par défaut est indisponible\r\n" + ex, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void myPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font printFont = new Font("Courier New", 9, FontStyle.Regular, GraphicsUnit.Point);
            float lineHeight = printFont.GetHeight(e.Graphics);
            int linesPerPage = (int)(e.MarginBounds.Height / lineHeight);
            string printLine = null;
            int count = 0;

            // A month can run past one page: the rest of the text goes on the next pages.
            while (count < linesPerPage && (printLine = myReader.ReadLine()) != null)
            {
                e.Graphics.DrawString(printLine, printFont, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top + count * lineHeight, new StringFormat());
                count++;
            }
            e.HasMorePages = (printLine != null && myReader.Peek() != -1);
        }

        private void BTNote_Click(object sender, EventArgs e)
        {
            this.TXTBRhm.ReadOnly = false;
            this.BTNote.Enabled = false;
        }

        private void BTExcel_Click(object sender, EventArgs e)
        {
            showForm = 1;
            directPrint = false;
            FnGenerateXLS();
        }

        private void BTExcelPrint_Click(object sender, EventArgs e)
        {
            directPrint = true;
            FnGenerateXLS();
        }

        private void FnGenerateXLS()
        {
            // The file goes to the program's folder; printed when directPrint is set, shown otherwise.
            new TransformToExcel(frmParent.SavedApplicationPath,
                (legalFormat == 1 ? "Rapport." : "Mensuel.") + frmParent.emp[Emp_Number].FirstName + "." + frmParent.emp[Emp_Number].LastName + "." + year + month.ToString("00"),
                TXTBRhm.Text,
                directPrint,
                !directPrint,
                false);
        }

        private void BTMail_Click(object sender, EventArgs e)
        {
            FnSendByMail(Emp_Number);
        }

        private void FnSendByMail(int k)
        {
            ToEmpMail[0] = k;
            frmParent.FnSendEmail("[DALDENIA]Horaire pour le mois de " + monthName + " " + year, TXTBRhm.Text, ToEmpMail, 1);
        }
    }
}
