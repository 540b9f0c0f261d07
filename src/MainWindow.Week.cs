using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace horaire
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// The Monday of week code week, found as FNLoadEmployee finds it: today back to its
        /// Monday, then whole weeks (codes above 500 count backwards as 1000 - week).
        /// </summary>
        private DateTime FnGetMondayForWeek(int week)
        {
            DateTime monday = new DateTime(date.Year, date.Month, date.Day).AddDays(-dow);
            if (week > 500)
                return monday.AddDays(-(7 * (1000 - week)));
            return monday.AddDays(7 * week);
        }

        /// <summary>
        /// The days of the week as "d/M" with their years, and the month and year of its Monday
        /// (the month the monthly summaries take).
        /// </summary>
        internal void FnInitDay(int week)
        {
            DateTime monday = FnGetMondayForWeek(week);
            for (int j = 0; j < 7; j++)
            {
                DateTime d = monday.AddDays(j);
                TabDateWeek[j] = d.Day + "/" + d.Month;
                TabDateYear[j] = d.Year;
            }
            WeekMonth = monday.Month;
            WeekYear = monday.Year;
        }

        /// <summary>
        /// The days of the week as year and unpadded day of year (the key of the history files,
        /// e.g. 20245) and as "yyyyMMdd".
        /// </summary>
        internal void FnInitYYYYDDD(int week)
        {
            DateTime monday = FnGetMondayForWeek(week);
            for (int j = 0; j < 7; j++)
            {
                DateTime d = monday.AddDays(j);
                TabDateWeekYYYYDay[j] = int.Parse(d.Year + d.DayOfYear.ToString());
                TabDateWeekYYYYMMDD[j] = d.ToString("yyyyMMdd");
            }
        }

        /// <summary>
        /// "d/M" of TabDateWeek as "dd.MM.yyyy": day in characters 0-1, month in 3-4.
        /// </summary>
        internal void FnSwapTabDateWeek()
        {
            for (int j = 0; j < 7; j++)
            {
                string[] dm = TabDateWeek[j].Split('/');
                SwapTabDateWeek[j] = dm[0].PadLeft(2, '0') + "." + dm[1].PadLeft(2, '0') + "." + TabDateYear[j];
            }
        }

        internal DateTime getDateForStringYYYYMMDD(string s)
        {
            return TranslateDate.TranslateStringToDate(s);
        }

        /// <summary>
        /// Makes week code week the displayed week (WorkingWeek) and fills its date tables.
        /// </summary>
        internal void FnLoadWeekNumberToShow(int week)
        {
            WorkingWeek = week;
            FnInitDay(week);
            FnInitYYYYDDD(week);
            FnSwapTabDateWeek();
        }

        /// <summary>
        /// The active employees of the displayed week, with their accepted holidays. The grid's rows
        /// stop at MaxEmpDALDENIA, and a null follows the last employee.
        /// </summary>
        internal employe[] FnLoadEmployeeCloud()
        {
            employe[] e = new employe[settingMgr.MaxEmpDALDENIA];
            Array.Copy(EmployeeManager.GetTableauEmployeFromDBWithHolidays(getDateForStringYYYYMMDD(TabDateWeekYYYYMMDD[0])), e, settingMgr.MaxEmpDALDENIA - 1);
            return e;
        }

        /// <summary>
        /// The same for place soc (from 0) and the employees of its zone who work in several places.
        /// </summary>
        internal employe[] FnLoadEmployeeCloudForPOS(int soc)
        {
            employe[] e = new employe[settingMgr.MaxEmpDALDENIA];
            Array.Copy(EmployeeManager.GetTableauEmployeFromDBWithHolidaysAndPOS(getDateForStringYYYYMMDD(TabDateWeekYYYYMMDD[0]), soc), e, settingMgr.MaxEmpDALDENIA - 1);
            return e;
        }

        /// <summary>
        /// Shows week code week: its employees and hours, the totals and colours, LBLWEEK and the
        /// week in the MnuSemSave/MnuSemLoad texts, as MainWindow_Load does for this week.
        /// </summary>
        internal void FnShowWeek(int week)
        {
            string oldDates = " " + TabDateWeek[0] + " au " + TabDateWeek[6];
            FnReinitAll();
            if (!isCloud)
            {
                FNLoadEmployee(week, 1);
            }
            else
            {
                FnLoadWeekNumberToShow(week);
                if (ShowOnlySoc > 0)
                {
                    emp = FnLoadEmployeeCloudForPOS(ShowOnlySoc - 1);
                }
                else
                {
                    emp = FnLoadEmployeeCloud();
                }
                FnDrawEmployeeCloud(emp);
                FnLoadHorairesForWeekCloud(getDateForStringYYYYMMDD(TabDateWeekYYYYMMDD[0]));
                FnColorGrid();
            }
            FnShowSocOnly(ShowOnlySoc);
            FnInitSaison();
            FNBTShowHour(ShowHourLbl);
            for (int k = 0; k < NbrActivePlace; k++)
            {
                setTextOnLBLPlace(k);
            }

            string newDates = " " + TabDateWeek[0] + " au " + TabDateWeek[6];
            MnuSemSave.Text = MnuSemSave.Text.Replace(oldDates, newDates);
            MnuSemLoad.Text = MnuSemLoad.Text.Replace(oldDates, newDates);

            // The week as FnInitMnu names it.
            int n = week > 500 ? 1000 - week : week;
            if (PgmConfig.Instance.getLanguage() == Language.FR)
            {
                if (week == 0)
                    LBLWEEK.Text = "Horaire pour : \r\nCETTE SEMAINE";
                else if (week == 1)
                    LBLWEEK.Text = "Horaire pour : \r\nSEMAINE PROCHAINE";
                else if (week == 999)
                    LBLWEEK.Text = "Horaire pour : \r\nSEMAINE PRÉCÉDENTE";
                else if (week > 500)
                    LBLWEEK.Text = "Horaire pour : \r\nIL Y A " + n + " SEMAINES";
                else
                    LBLWEEK.Text = "Horaire pour : \r\nDANS " + n + " SEMAINES";
                LBLWEEK.Text += "\r\nsemaine n°" + getWeekOfYear();
            }
            else if (PgmConfig.Instance.getLanguage() == Language.EN)
            {
                if (week == 0)
                    LBLWEEK.Text = "Planning for : \r\nTHIS WEEK";
                else if (week == 1)
                    LBLWEEK.Text = "Planning for : \r\nNEXT WEEK";
                else if (week == 999)
                    LBLWEEK.Text = "Planning for : \r\nLAST WEEK";
                else if (week > 500)
                    LBLWEEK.Text = "Planning for : \r\n" + n + " WEEKS AGO";
                else
                    LBLWEEK.Text = "Planning for : \r\nIN " + n + " WEEKS";
                LBLWEEK.Text += "\r\nWeek n°" + getWeekOfYear();
            }
            loadCheckBoxStatus();
        }


        /// <summary>
        /// Shows place soc only (from 1; 0 shows every place): its panel and the rows of the
        /// employees whose main place it is.
        /// </summary>
        internal void FnShowSocOnly(int soc)
        {
            ShowOnlySoc = soc;
            FnApplyPlaceFilter();
        }

        /// <summary>
        /// Shows the places of zone zone only, with their employees.
        /// </summary>
        internal void FnShowZoneOnly(string zone)
        {
            listSocForZoneFiltering.Clear();
            for (int i = 0; i < NbrActivePlace; i++)
            {
                if (entr[i].zone == zone)
                {
                    listSocForZoneFiltering.Add(i);
                }
            }
            showOnlyOneZone = true;
            FnApplyPlaceFilter();
        }

        private void FnApplyPlaceFilter()
        {
            for (int p = 0; p < NbrActivePlace; p++)
            {
                TabViewPan[p].Visible = FnIsPlaceShown(p);
            }
            for (int i = 0; i < NbrEmployee; i++)
            {
                FnShowEmployeeRow(i);
            }
        }

        /// <summary>
        /// Every place and employee again. In cloud mode the week is read anew, since it may have
        /// been read for one place only (FnLoadEmployeeCloudForPOS).
        /// </summary>
        private void MnuShowAllSocAndZone_Click(object sender, EventArgs e)
        {
            listSocForZoneFiltering.Clear();
            showOnlyOneZone = false;
            if (isCloud)
            {
                ShowOnlySoc = 0;
                FnShowWeek(WorkingWeek);
            }
            else
            {
                FnShowSocOnly(0);
            }
        }
    }
}
