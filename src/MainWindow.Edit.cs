using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace horaire
{
    /// <summary>
    /// The day editor, the weekly templates and the employee rows of the grid: the handlers of the
    /// day buttons and of the name, letter and "X" cells of each employee, and the checks the
    /// editors run after a change.
    /// </summary>
    public partial class MainWindow : Form
    {
        /// <summary>
        /// ButtonDays[p, d] is named "ButtonDays|p|d". In the cloud a day before today is blocked:
        /// the reason for changing it is asked first, and FrmUnblockDayChoice then opens the editor
        /// itself.
        /// </summary>
        internal void ButtonDays_Click(object sender, EventArgs e)
        {
            string[] idx = ((Control)sender).Name.Split('|');
            int p = int.Parse(idx[1]);
            int d = int.Parse(idx[2]);
            TimeTable tt = new TimeTable(this, p, d);
            DateTime dayDate = TranslateDate.TranslateStringToDate(TabDateWeekYYYYMMDD[d]);
            if (isCloud && dayDate < DateTime.Today)
            {
                FrmUnblockDayChoice frmUnblock = new FrmUnblockDayChoice(dayDate, entr[p].DBID, EZH_User_login.DBID, tt);
                frmUnblock.ShowDialog();
            }
            else
            {
                tt.ShowDialog();
            }
            setTextOnBTNDays(p, d);
            setTextOnLBLPlace(p);
        }

        /// <summary>
        /// The letter cell CaseEmpHoraireNbr[i] is named "CaseEmpHoraireNbr|i". After the template
        /// window, the day buttons and the place labels are refreshed.
        /// </summary>
        internal void CaseEmpHoraireNbr_Click(object sender, EventArgs e)
        {
            int k = int.Parse(((Control)sender).Name.Split('|')[1]);
            PreDefHoraire frm = new PreDefHoraire(this, k);
            frm.ShowDialog();
            setTextOnBTNDays();
            for (int i = 0; i < NbrActivePlace; i++)
            {
                setTextOnLBLPlace(i);
            }
        }

        /// <summary>
        /// The name cell CaseEmp[i] is named "CaseEmp|i". The employee's colour may have changed
        /// in the record, so the name cell takes it again (black text when any channel is above
        /// 128, white text otherwise), and the day cells after it.
        /// </summary>
        internal void CaseEmp_Click(object sender, EventArgs e)
        {
            int k = int.Parse(((Control)sender).Name.Split('|')[1]);
            DetailEmployee frmDetailE = new DetailEmployee(this, k);
            frmDetailE.ShowDialog();
            CaseEmp[k].BackColor = Color.FromArgb(emp[k].ColorA, emp[k].ColorR, emp[k].ColorG, emp[k].ColorB);
            if ((emp[k].ColorR > 128) || (emp[k].ColorG > 128) || (emp[k].ColorB > 128))
                CaseEmp[k].ForeColor = Color.Black;
            else
                CaseEmp[k].ForeColor = Color.White;
            for (int d = 0; d < 7; d++)
            {
                CalcHoursDaily(k, d);
            }
        }

        /// <summary>
        /// The "X" of row i is named "BtnDel|i". Asks for confirmation, then removes the employee,
        /// either through the cloud or through status 0 and a save of the week, which is reloaded.
        /// </summary>
        internal void BtnDel_Click(object sender, EventArgs e)
        {
            int ktodel = int.Parse(((Control)sender).Name.Split('|')[1]);
            string txt = "";
            if (PgmConfig.Instance.getLanguage() == Language.FR)
            {
                txt = "Voulez vous supprimer l'employé :" + emp[ktodel].FirstName + " " + emp[ktodel].LastName + " ?";
            }
            else if (PgmConfig.Instance.getLanguage() == Language.EN)
            {
                txt = "Do you want to delete the worker :" + emp[ktodel].FirstName + " " + emp[ktodel].LastName + " ?";
            }
            if (MessageBox.Show(txt, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string us = emp[ktodel].FirstName + " " + emp[ktodel].LastName;
                if (isCloud)
                {
                    FnDelCloud(emp[ktodel]);
                }
                else
                {
                    emp[ktodel].setStatus(0);
                    FnSave(WorkingWeek, 1, false);
                    FnReinitAll();
                    FNLoadEmployee(WorkingWeek, 1);
                    if (ShowOnlySoc != 0)
                    {
                        FnShowSocOnly(ShowOnlySoc);
                    }
                }
                if (PgmConfig.Instance.getLanguage() == Language.FR)
                {
                    txt = "L'employé " + us + " a été supprimé.";
                }
                else if (PgmConfig.Instance.getLanguage() == Language.EN)
                {
                    txt = "The worker " + us + " has been deleted.";
                }
                MessageBox.Show(txt, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The cloud loaders keep only active employees, so the employee is made inactive in the
        /// database, and the displayed week is loaded again without him.
        /// </summary>
        internal void FnDelCloud(employe e)
        {
            e.active = false;
            EmployeeManager.UpdateOneEmployeeToDB(e, CodeClient);
            FnShowWeek(WorkingWeek);
        }

        /// <summary>
        /// The file-mode twin of the cloud clearing in PreDefHoraire: the employee's week is
        /// emptied, recounted, recoloured and saved, since the template window closes without
        /// saving.
        /// </summary>
        internal void FnClearHoraireAfficheForOneEmployee(int k)
        {
            emp[k].ResetHoursBeforeSync();
            for (int i = 0; i < 7; i++)
            {
                CalcHoursDaily(k, i);
            }
            CalcHoursWeek(k);
            FnColorGrid();
            FnSave(WorkingWeek, 1, false);
        }

        /// <summary>
        /// The hours of employee l in the displayed week, over every place.
        /// </summary>
        private float FnHoursWeekInGrid(int l)
        {
            float hours = 0;
            for (int d = 0; d < 7; d++)
            {
                hours += emp[l].GetHoursPerDay(d);
            }
            return hours;
        }

        /// <summary>
        /// Adds employee l to the warning when the week's hours exceed the weekly limit hrSemMax.
        /// Called with the employee count instead of an index, it shows the collected warning.
        /// </summary>
        internal string checkHourMax(int l, string warning)
        {
            if (l == NbrEmployee)
            {
                if (warning != string.Empty)
                    MessageBox.Show(warning, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return warning;
            }
            float hours = FnHoursWeekInGrid(l);
            if (hours > hrSemMax)
            {
                if (warning == string.Empty)
                {
                    if (PgmConfig.Instance.getLanguage() == Language.EN)
                        warning = "The following workers exceed the weekly limit ( " + hrSemMax + " h ) :";
                    else
                        warning = "Les employés suivants dépassent la limite d'heures par semaine ( " + hrSemMax + " h ) :";
                }
                warning = warning + "\r\n" + emp[l].FirstName + " " + emp[l].LastName + " : " + hours + " h";
            }
            return warning;
        }

        /// <summary>
        /// Adds employee l to the warning when the week's hours exceed his own weekly maximum
        /// (MaxHoursWeek; 0 means none). The employee count as index shows the collected warning.
        /// </summary>
        internal string checkHourMaxInd(int l, string warning)
        {
            if (l == NbrEmployee)
            {
                if (warning != string.Empty)
                    MessageBox.Show(warning, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return warning;
            }
            float hours = FnHoursWeekInGrid(l);
            if (emp[l].MaxHoursWeek > 0 && hours > emp[l].MaxHoursWeek)
            {
                if (warning == string.Empty)
                {
                    if (PgmConfig.Instance.getLanguage() == Language.EN)
                        warning = "The following workers exceed their maximum hours per week :";
                    else
                        warning = "Les employés suivants dépassent leur maximum d'heures par semaine :";
                }
                warning = warning + "\r\n" + emp[l].FirstName + " " + emp[l].LastName + " : " + hours + " h ( max " + emp[l].MaxHoursWeek + " h )";
            }
            return warning;
        }

        /// <summary>
        /// Adds the day (year and day of year) to the warning when employee l is on holiday that
        /// day, so that the caller copies no hours onto it. The employee count as index shows the
        /// collected warning.
        /// </summary>
        internal string FnCheckHolidayCopy(int l, int year, int doy, string warning)
        {
            if (l == NbrEmployee)
            {
                if (warning != string.Empty)
                    MessageBox.Show(warning, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return warning;
            }
            DateTime day = new DateTime(year, 1, 1).AddDays(doy - 1);
            bool holiday;
            if (isCloud)
                holiday = emp[l].IsInHolidayCloudCached(day);
            else
                holiday = emp[l].getNbrTypeDay(day.ToString("yyyyMMdd")) > 0;
            if (holiday)
            {
                if (warning == string.Empty)
                {
                    if (PgmConfig.Instance.getLanguage() == Language.EN)
                        warning = "Holiday, no hours copied for :";
                    else
                        warning = "Congé, aucun horaire recopié pour :";
                }
                warning = warning + "\r\n" + emp[l].FirstName + " " + emp[l].LastName + " : " + day.ToString("dd/MM/yyyy");
            }
            return warning;
        }

        /// <summary>
        /// The days of the year that employee l works, school periods (mode 0) or school holidays
        /// (mode 1, the days flagged in md). The days of the displayed week count as the grid
        /// shows them, the others as they are stored.
        /// </summary>
        internal int FnCalcNbrWorkDays(int l, int year, int mode)
        {
            DateTime monday = TranslateDate.TranslateStringToDate(TabDateWeekYYYYMMDD[0]);
            List<DateTime> days = new List<DateTime>();
            if (isCloud)
            {
                string[] rows = SQLQuery.FnExecSelectQuery("SELECT DISTINCT DATE(DateTimeStart) FROM EZH_Planning_Horaire WHERE DBIDEmp = ? AND YEAR(DateTimeStart) = ? AND HoursWorked > 0 ;", emp[l].DBID, year).Split(';');
                for (int i = 0; i < rows.Length - 1; i++)
                {
                    days.Add(TranslateDate.TranslateStringToDate(rows[i]));
                }
            }
            else
            {
                for (DateTime d = new DateTime(year, 1, 1); d.Year == year; d = d.AddDays(1))
                {
                    for (int p = 0; p < NbrActivePlace; p++)
                    {
                        if (emp[l].getNbrHoursPerDay(SavedApplicationPath, d, p, false) != 0)
                        {
                            days.Add(d);
                            break;
                        }
                    }
                }
            }
            days.RemoveAll(d => d >= monday && d < monday.AddDays(7));
            for (int j = 0; j < 7; j++)
            {
                if (monday.AddDays(j).Year == year && emp[l].GetHoursPerDay(j) != 0)
                    days.Add(monday.AddDays(j));
            }
            int nbr = 0;
            foreach (DateTime d in days)
            {
                int idx = FnReturnIndiceForMD(int.Parse(d.ToString("yyyyMMdd")));
                bool schoolHoliday = idx != 999998 && md[idx].SchoolHoliday;
                if (schoolHoliday == (mode == 1))
                    nbr++;
            }
            return nbr;
        }
    }
}
