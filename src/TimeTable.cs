/*
 * Edits one place and one day of the displayed week for every employee of the main window. On load
 * the grid is filled from each employee's per-period hours and times, and ticking an empty period
 * fills in the place's default times for that day and period. On OK every ticked period is parsed
 * and checked first, so one bad entry stops the save before any employee is touched. Only
 * employees whose hours or times differ are then written back, recalculated and saved, and after
 * that they pass the availability, student-day and hour-limit checks, whose warnings are gathered
 * and shown at the end.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace horaire
{
    /// <summary>
    /// The day editor: for one place and one day of the displayed week, the employees and their
    /// periods (the three shifts of the day), each with its start and stop time. Row k of the grid
    /// is frmParent.emp[k].
    /// </summary>
    public partial class TimeTable : Form
    {
        /// <summary>
        /// Source of the employees, week dates and default times; edits are written straight into
        /// its employee objects.
        /// </summary>
        private MainWindow frmParent;
        private int place;
        /// <summary>
        /// Index of the day in the displayed week, with 0 as the Monday that BTOK_Click reads from
        /// TabDateWeekYYYYMMDD[0].
        /// </summary>
        private int day;
        /// <summary>
        /// The unblock record of a blocked day, handed over by FrmUnblockDayChoice before this
        /// window opens; 0 for a day that was not blocked.
        /// </summary>
        private int IDUnblockDayPerPOS;

        public TimeTable(MainWindow frmParent, int place, int day)
        {
            InitializeComponent();
            this.frmParent = frmParent;
            this.place = place;
            this.day = day;
            // Runs after InitializeComponent so that the controls it is given already exist.
            frmParent.FnTranslateRecursive(this);
        }

        internal void SetIDUnblockDayPerPOS(int idUnblock)
        {
            IDUnblockDayPerPOS = idUnblock;
        }

        private void TimeTable_Load(object sender, EventArgs e)
        {
            LBLDay.Text = frmParent.entr[place].usualName + " : " + TranslateDate.TranslateStringToDate(frmParent.TabDateWeekYYYYMMDD[day]).ToString("dddd dd/MM/yyyy");
            ColChk0.HeaderText = frmParent.LblPlage0;
            ColChk1.HeaderText = frmParent.LblPlage1;
            ColChk2.HeaderText = frmParent.LblPlage2;
            // Rows are added in employee order, so row k matches emp[k]; BTOK_Click relies on
            // this. Column 0 holds the name, then each period tt has three columns: tick at 1+3tt,
            // start at 2+3tt, stop at 3+3tt (period 2 uses columns 7, 8 and 9).
            for (int k = 0; k < frmParent.NbrEmployee; k++)
            {
                employe em = frmParent.emp[k];
                DGVTimeTable.Rows.Add(em.FirstName + " " + em.LastName);
                for (int tt = 0; tt < 3; tt++)
                {
                    // A period counts as worked only when its hours are above 0; otherwise its
                    // cells stay unticked and empty.
                    if (em.TabHourDayN[place, day, tt] > 0)
                    {
                        DGVTimeTable.Rows[k].Cells[1 + tt * 3].Value = true;
                        DGVTimeTable.Rows[k].Cells[2 + tt * 3].Value = FnShowTime(em.TabHourTTStartN[place, day, tt]);
                        DGVTimeTable.Rows[k].Cells[3 + tt * 3].Value = FnShowTime(em.TabHourTTEndN[place, day, tt]);
                    }
                }
            }
        }

        /// <summary>
        /// A ticked box is committed at once, so that its period gets the place's default times.
        /// </summary>
        private void DGVTimeTable_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Without this commit a check box change stays pending until the cell loses focus, so
            // CellValueChanged would not fire on the click itself.
            if (DGVTimeTable.CurrentCell is DataGridViewCheckBoxCell)
            {
                DGVTimeTable.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void DGVTimeTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only tick columns pass, that is columns 1, 4 and 7; the header row (index -1) and
            // the time columns are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 1 || (e.ColumnIndex - 1) % 3 != 0)
                return;
            DataGridViewRow row = DGVTimeTable.Rows[e.RowIndex];
            int tt = (e.ColumnIndex - 1) / 3;
            // Defaults are filled only when the start cell is empty, so ticking a period again
            // keeps the times already typed, and unticking leaves the times in place.
            if (Convert.ToBoolean(row.Cells[e.ColumnIndex].Value) && Convert.ToString(row.Cells[e.ColumnIndex + 1].Value) == "")
            {
                row.Cells[e.ColumnIndex + 1].Value = FnShowTime(frmParent.TabHoraireNStart[place, day, tt]);
                row.Cells[e.ColumnIndex + 2].Value = FnShowTime(frmParent.TabHoraireNStop[place, day, tt]);
            }
        }

        /// <summary>
        /// 930 gives "09:30".
        /// </summary>
        private string FnShowTime(int hhmm)
        {
            // For 1745 this gives 17 and 45, so "17:45".
            return (hhmm / 100).ToString("00") + ":" + (hhmm % 100).ToString("00");
        }

        /// <summary>
        /// Reads "9:30", "09:30" or "0930" as 930. Hours above 23 or minutes above 59 are refused.
        /// </summary>
        private bool FnReadTime(object cell, out int hhmm)
        {
            // Removing ':' turns "9:30" into 930, with hours 930/100 = 9 and minutes 930%100 = 30;
            // "2460" is refused because 60 is not below 60.
            return int.TryParse(Convert.ToString(cell).Replace(":", "").Trim(), out hhmm) && hhmm >= 0 && hhmm / 100 < 24 && hhmm % 100 < 60;
        }

        /// <summary>
        /// Every ticked period must have a start before its stop, or nothing is saved. The hours
        /// of a period are its length. An employee whose hours change is written back for the
        /// whole week (cloud) or with the week (file), then the checks run on the changed
        /// employees as after a template load.
        /// </summary>
        private void BTOK_Click(object sender, EventArgs e)
        {
            // First pass: read and check every ticked period into local tables without changing
            // any employee.
            int nbr = frmParent.NbrEmployee;
            int[,] sta = new int[nbr, 3];
            int[,] sto = new int[nbr, 3];
            float[,] hours = new float[nbr, 3];
            for (int k = 0; k < nbr; k++)
            {
                for (int tt = 0; tt < 3; tt++)
                {
                    DataGridViewRow row = DGVTimeTable.Rows[k];
                    if (Convert.ToBoolean(row.Cells[1 + tt * 3].Value))
                    {
                        // A period whose stop is not after its start is refused; the message names
                        // the employee and the period header, and the return leaves the window
                        // open with nothing saved.
                        if (!FnReadTime(row.Cells[2 + tt * 3].Value, out sta[k, tt]) || !FnReadTime(row.Cells[3 + tt * 3].Value, out sto[k, tt]) || sto[k, tt] <= sta[k, tt])
                        {
                            MessageBox.Show("Heures incorrectes pour " + row.Cells[0].Value + " : " + DGVTimeTable.Columns[1 + tt * 3].HeaderText, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        // Both times are turned into minutes: 17:45 is 1065 and 09:30 is 570, so
                        // (1065 - 570) / 60 = 8.25 hours.
                        hours[k, tt] = ((sto[k, tt] / 100 * 60 + sto[k, tt] % 100) - (sta[k, tt] / 100 * 60 + sta[k, tt] % 100)) / 60f;
                    }
                }
            }

            // dayDate supplies the year and day of year for the holiday check and the student day
            // counts.
            DateTime monday = TranslateDate.TranslateStringToDate(frmParent.TabDateWeekYYYYMMDD[0]);
            DateTime dayDate = monday.AddDays(day);
            string warning = string.Empty;
            string warninginfo = string.Empty;
            List<int> changed = new List<int>();
            for (int k = 0; k < nbr; k++)
            {
                employe em = frmParent.emp[k];
                bool modified = false;
                bool working = false;
                for (int tt = 0; tt < 3; tt++)
                {
                    // An unticked period has hours 0, so it counts as a change only if the
                    // employee had hours there; for a worked period, a different start or stop
                    // time also counts.
                    if (hours[k, tt] != em.TabHourDayN[place, day, tt] || (hours[k, tt] > 0 && (sta[k, tt] != em.TabHourTTStartN[place, day, tt] || sto[k, tt] != em.TabHourTTEndN[place, day, tt])))
                        modified = true;
                    if (hours[k, tt] > 0)
                        working = true;
                }
                if (!modified)
                    continue;
                // As for a template copied onto a holiday, the day of an employee on holiday is
                // given no hours and is named in the warning.
                if (working)
                {
                    // The holiday check reports only by lengthening the warning text, so a changed
                    // text is how this employee is detected and skipped before anything is
                    // written.
                    string temp = warning;
                    warning = frmParent.FnCheckHolidayCopy(k, dayDate.Year, dayDate.DayOfYear, warning);
                    if (temp != warning)
                        continue;
                }
                for (int tt = 0; tt < 3; tt++)
                {
                    // Hours are written for all three periods, so an unticked period is cleared to
                    // 0; its stored start and stop times are left as they were.
                    em.TabHourDayN[place, day, tt] = hours[k, tt];
                    if (hours[k, tt] > 0)
                    {
                        em.TabHourTTStartN[place, day, tt] = sta[k, tt];
                        em.TabHourTTEndN[place, day, tt] = sto[k, tt];
                        // The availability check runs only when CheckDispo is set; the day and
                        // times are passed as text.
                        string dispo = frmParent.CheckDispo ? em.FnReturnActivityDetail(day.ToString(), sta[k, tt].ToString(), sto[k, tt].ToString()) : "";
                        if (dispo != "")
                            warninginfo = warninginfo + "\r\n" + em.FirstName + " " + em.LastName + " : " + dispo;
                    }
                }
                if (frmParent.isCloud)
                {
                    // In cloud mode the employee's whole week is deleted and reinserted from the
                    // in-memory data, once for each changed employee.
                    EZH_Planning_Horaire_Manager.ResetHoursForWeekAndEmp(monday, em);
                    EZH_Planning_Horaire_Manager.InsertListPlanningInDB(em.GetListEZPlanningHoraireForCurrentData(monday));
                }
                // The daily total is recalculated before the weekly one.
                frmParent.CalcHoursDaily(k, day);
                frmParent.CalcHoursWeek(k);
                changed.Add(k);
            }
            if (!frmParent.isCloud && changed.Count > 0)
            {
                // In file mode the week is saved once, after all employees, and only when at least
                // one of them changed.
                frmParent.FnSave(frmParent.WorkingWeek, 1, false);
            }
            frmParent.FnColorGrid();

            if (warninginfo != string.Empty)
            {
                MessageBox.Show("Disponibilités :" + warninginfo, "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Called once more with the index NbrEmployee, one past the last employee, and the
            // gathered holiday warning; the hour-limit checks below follow the same pattern.
            frmParent.FnCheckHolidayCopy(frmParent.NbrEmployee, 0, 0, warning);
            string warningstudent = string.Empty;
            string warningextra = string.Empty;
            string warninghw = string.Empty;
            // Only employees written back are checked, so one skipped for a holiday is left out.
            foreach (int k in changed)
            {
                employe em = frmParent.emp[k];
                if (frmParent.alertDayStudent && em.Etudiant)
                {
                    // Days carried in from before the student's starting year are added, as in
                    // the template editor.
                    int nbrWorkDay = frmParent.FnCalcNbrWorkDays(k, dayDate.Year, 0) + (dayDate.Year == em.StartStudentYear ? em.StartStudentNbrDays : 0);
                    // Two limits are checked: school days (kind 0) and school holidays (kind 1).
                    // For example, in the starting year with 10 carried days and 15 counted days,
                    // 25 is compared with the limit.
                    if (nbrWorkDay > frmParent.alertSchoolDayStudent)
                        warningstudent = warningstudent + "\r\n" + em.FirstName + " " + em.LastName + " : " + nbrWorkDay + " jours ( scolaires : " + frmParent.alertSchoolDayStudent + " )";
                    int nbrWorkDayHoliday = frmParent.FnCalcNbrWorkDays(k, dayDate.Year, 1) + (dayDate.Year == em.StartStudentYear ? em.StartStudentNbrDaysHoliday : 0);
                    if (nbrWorkDayHoliday > frmParent.alertHolidayStudent)
                        warningstudent = warningstudent + "\r\n" + em.FirstName + " " + em.LastName + " : " + nbrWorkDayHoliday + " jours ( congés scolaires : " + frmParent.alertHolidayStudent + " )";
                }
                if (frmParent.alert == 1)
                    warningextra = frmParent.checkHourMax(k, warningextra);
                if (frmParent.alertHWMaxEmp)
                    warninghw = frmParent.checkHourMaxInd(k, warninghw);
            }
            if (warningstudent != string.Empty)
            {
                MessageBox.Show("Les étudiants suivants dépassent la limite de jours :" + warningstudent, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            if (frmParent.alert == 1)
                frmParent.checkHourMax(frmParent.NbrEmployee, warningextra);
            if (frmParent.alertHWMaxEmp)
                frmParent.checkHourMaxInd(frmParent.NbrEmployee, warninghw);
            // The window closes only here, after a successful pass; an invalid entry returns
            // earlier and keeps it open for correction.
            this.Close();
        }

        private void BTCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
