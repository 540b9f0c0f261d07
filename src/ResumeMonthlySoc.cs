/*
 * Builds the monthly report of one place as plain text, shows it in the read-only text box, and
 * prints it or hands it to Excel from there. Loading the form runs FnGenerateListing once, which
 * fills TXTBRms. Printing, Excel export and the Note button all work on whatever the text box
 * holds at that moment, so manual edits carry through. The print button opens a fresh StringReader
 * over that text, and the page handler reads it across successive pages.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace horaire
{
    /// <summary>
    /// Monthly report of one company (place) for the social secretariat: each employee of the
    /// place, or who worked there in the month, with the hours and HSH hours of each day worked
    /// there and the totals. legalFormat 1 adds the status and joint committee of each employee.
    /// </summary>
    public partial class ResumeMonthlySoc : Form
    {
        private MainWindow frmParent;
        private int Soc;
        private int month;
        private int year;
        private string monthName;
        private int legalFormat;
        private bool directPrint = false;
        /// <summary>
        /// Shared by BTPrint_Click and myPrintDocument_PrintPage: each page resumes reading where
        /// the previous page stopped, so a new reader is needed for every print job.
        /// </summary>
        private StringReader myReader;

        /// <summary>
        /// Index 0 is Monday. The expression ((int)DayOfWeek + 6) % 7 maps Sunday (0) to 6 and
        /// Monday (1) to 0.
        /// </summary>
        private string[] tabDayLbl = { "Lundi", "Mardi", "Mercredi", "Jeudi", "Vendredi", "Samedi", "Dimanche" };

        /// <summary>
        /// Soc indexes frmParent.entr and is the place matched against each employee's
        /// PrimaryPlace.
        /// </summary>
        public ResumeMonthlySoc(MainWindow frmParent, int Soc, int month, int year, string monthName, string scope, int legalFormat, bool isSess)
        {
            InitializeComponent();

            this.frmParent = frmParent;
            this.Soc = Soc;
            this.month = month;
            this.year = year;
            this.monthName = monthName;
            this.legalFormat = legalFormat;

            frmParent.FnTranslateRecursive(this);
        }

        private void ResumeMonthlySoc_Load(object sender, EventArgs e)
        {
            FnGenerateListing();
        }

        private void FnGenerateListing()
        {
            DateTime firstDay = new DateTime(year, month, 1);
            // Between 28 and 31, and it bounds both day loops, so only that many entries of the
            // per-day arrays are written and read.
            int nbrDays = DateTime.DaysInMonth(year, month);
            string se = string.Empty;

            se += "\r\n" + frmParent.entr[Soc].officialName;
            se += "\r\nRapport mensuel : " + monthName + " " + year + "\r\n";
            for (int n = 0; n < 3; n++)
            {
                if (frmParent.TabTopMonthly[n] != "")
                {
                    se += "\r\n" + frmParent.TabTopMonthly[n];
                }
            }

            // Every employee is scanned, because someone attached to another place may still have
            // hours here this month.
            for (int k = 0; k < frmParent.NbrEmployee; k++)
            {
                employe em = frmParent.emp[k];
                float total = 0f;
                float totalHSH = 0f;
                int nbrDaysWorked = 0;

                // Hours worked at this place on each day of the month, and the HSH hours among them.
                for (int i = 0; i < nbrDays; i++)
                {
                    // The per-day arrays live on the employee object and are overwritten by each
                    // report run for days 0 to nbrDays-1.
                    em.listingSecSocial_nbrHoursWorkedPerDay[i] = em.getNbrHoursPerDay(frmParent.SavedApplicationPath, firstDay.AddDays(i), Soc, frmParent.isCloud);
                    em.listingSecSocial_nbrHoursWorkedPerDaySHS[i] = 0f;
                    // HSH hours are fetched only for days with hours. For example, a day of 8
                    // hours with 2 HSH adds 8 to total, 2 to totalHSH and 1 to nbrDaysWorked,
                    // while a zero day adds nothing.
                    if (em.listingSecSocial_nbrHoursWorkedPerDay[i] != 0f)
                    {
                        em.listingSecSocial_nbrHoursWorkedPerDaySHS[i] = em.getNbrHoursSupHSHPerDay(frmParent.SavedApplicationPath, firstDay.AddDays(i), Soc, frmParent.isCloud);
                        total += em.listingSecSocial_nbrHoursWorkedPerDay[i];
                        totalHSH += em.listingSecSocial_nbrHoursWorkedPerDaySHS[i];
                        nbrDaysWorked++;
                    }
                }

                // An employee of another place is listed only when he worked here this month.
                if (em.PrimaryPlace != Soc && total == 0f)
                    continue;

                // Each listed employee starts with this separator line, followed by the name.
                se += "\r\n\r\n**********";
                se += "\r\n" + em.LastName + " " + em.FirstName;
                if (legalFormat == 1)
                {
                    se += "\r\n" + em.getStatusTitle() + " : CP " + em.getCPAR();
                }
                for (int i = 0; i < nbrDays; i++)
                {
                    if (em.listingSecSocial_nbrHoursWorkedPerDay[i] != 0f)
                    {
                        DateTime day = firstDay.AddDays(i);
                        // Gives a line such as "05/03:Mardi:7.5". The float is written in the
                        // current culture's number format, so the decimal separator may be a
                        // comma.
                        se += "\r\n" + day.ToString("dd'/'MM") + ":" + tabDayLbl[((int)day.DayOfWeek + 6) % 7] + ":" + em.listingSecSocial_nbrHoursWorkedPerDay[i];
                        if (em.listingSecSocial_nbrHoursWorkedPerDaySHS[i] != 0f)
                            se += ":HSH " + em.listingSecSocial_nbrHoursWorkedPerDaySHS[i];
                    }
                }
                se += "\r\nTotal : " + total + " heures";
                se += "\r\nHeures HSH : " + totalHSH;
                se += "\r\nJours prestés : " + nbrDaysWorked;
            }
            // Replaces the whole text rather than appending, unlike the listing built in
            // ResumeHourMonth.
            TXTBRms.Text = se;
        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BTPrint_Click(object sender, EventArgs e)
        {
            // The page handler is attached before Print, which raises PrintPage once per page.
            PrintDocument pd = new PrintDocument();
            myReader = new StringReader(TXTBRms.Text);
            pd.PrintPage += new PrintPageEventHandler(myPrintDocument_PrintPage);

            PrintDialog printDialog = new PrintDialog();
            printDialog.Document = pd;
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                pd.Print();
            }
        }

        /// <summary>
        /// Each call draws at most linesPerPage lines in Courier New, top to bottom within the
        /// margins.
        /// </summary>
        private void myPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font printFont = new Font("Courier New", 9, FontStyle.Regular, GraphicsUnit.Point);
            float lineHeight = printFont.GetHeight(e.Graphics);
            int linesPerPage = (int)(e.MarginBounds.Height / lineHeight);
            string printLine = null;
            int count = 0;

            // One block per employee: the rest of the text goes on the next pages.
            while (count < linesPerPage && (printLine = myReader.ReadLine()) != null)
            {
                e.Graphics.DrawString(printLine, printFont, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top + count * lineHeight, new StringFormat());
                count++;
            }
            // More pages are requested only if the last read returned a line and text remains. For
            // example, 130 lines at 60 per page give pages of 60, 60 and 10 lines.
            e.HasMorePages = (printLine != null && myReader.Peek() != -1);
        }

        /// <summary>
        /// Makes the report editable once; the button then stays disabled.
        /// </summary>
        private void BTNote_Click(object sender, EventArgs e)
        {
            this.TXTBRms.ReadOnly = false;
            this.BTNote.Enabled = false;
        }

        private void BTExcel_Click(object sender, EventArgs e)
        {
            directPrint = false;
            FnGenerateXLS();
        }

        private void BTExcelPrint_Click(object sender, EventArgs e)
        {
            // With directPrint set, the Excel file is printed instead of shown.
            directPrint = true;
            FnGenerateXLS();
        }

        /// <summary>
        /// The name ends with the year and the two-digit month: month 3 gives "03" after the year.
        /// </summary>
        private void FnGenerateXLS()
        {
            // The file goes to the program's folder; printed when directPrint is set, shown otherwise.
            new TransformToExcel(frmParent.SavedApplicationPath,
                "Rapport." + frmParent.entr[Soc].usualName + "." + year + month.ToString("00"),
                TXTBRms.Text,
                directPrint,
                !directPrint,
                false);
        }
    }
}
