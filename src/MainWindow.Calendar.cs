using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace horaire
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Appends the days of data\calendar\yyyy.cal to md. Each line is
        /// "ID:IDBis:WeekDay:TypeDay:SchoolHoliday:ClosedDay:TypeDayDetail", as FnWriteCalYear
        /// writes it, in UTF-8 for the accents of the detail. A year without a file adds nothing
        /// (FnInitCalYear fills it).
        /// </summary>
        internal void FnLoadCalYear(int yyyy)
        {
            string fn = Path.Combine(SavedApplicationPath, "data\\calendar\\" + yyyy + ".cal");
            if (!File.Exists(fn))
            {
                return;
            }
            try
            {
                StreamReader readCal = new StreamReader(fn, System.Text.Encoding.UTF8);
                string line;
                while ((line = readCal.ReadLine()) != null)
                {
                    // The detail comes last and keeps any ':' it holds.
                    string[] t = line.Split(new char[] { ':' }, 7);
                    md[Nbrmd] = new myDay(t[0], t[1]);
                    md[Nbrmd].WeekDay = int.Parse(t[2]);
                    md[Nbrmd].TypeDay = int.Parse(t[3]);
                    md[Nbrmd].SchoolHoliday = bool.Parse(t[4]);
                    md[Nbrmd].ClosedDay = bool.Parse(t[5]);
                    md[Nbrmd].TypeDayDetail = t[6];
                    Nbrmd++;
                }
                readCal.Close();
            }
            catch (Exception ex)
            {
                if (PgmConfig.Instance.getLanguage() == Language.FR)
                    MessageBox.Show("Erreur pendant le chargement du calendrier (" + fn + ")\r\n" + ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (PgmConfig.Instance.getLanguage() == Language.EN)
                    MessageBox.Show("Error while loading the calendar (" + fn + ")\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Gives every day of the years MainWindow_Load loads (the year of date, the one before and
        /// the next) an entry in md, as CalSchoolHoliday does for its year: a year with no day yet
        /// gets all its days.
        /// </summary>
        private void FnInitCalYear()
        {
            for (int yyyy = date.Year - 1; yyyy <= date.Year + 1; yyyy++)
            {
                bool b = false;
                for (int i = 0; (i < Nbrmd) && (!b); i++)
                {
                    if (md[i].ID.Substring(0, 4) == yyyy.ToString())
                        b = true;
                }
                if (!b)
                {
                    for (DateTime d1 = new DateTime(yyyy, 1, 1); d1.Year == yyyy; d1 = d1.AddDays(1))
                    {
                        md[Nbrmd] = new myDay(d1.ToString("yyyyMMdd"), d1.Year.ToString() + d1.DayOfYear.ToString("000"));
                        md[Nbrmd].WeekDay = (int)d1.DayOfWeek;
                        Nbrmd++;
                    }
                }
            }
        }

        /// <summary>
        /// Writes md back, one data\calendar\yyyy.cal file for each year it holds days of.
        /// </summary>
        internal void FnWriteCalYear()
        {
            List<string> years = new List<string>();
            for (int i = 0; i < Nbrmd; i++)
            {
                if (!years.Contains(md[i].ID.Substring(0, 4)))
                    years.Add(md[i].ID.Substring(0, 4));
            }
            try
            {
                foreach (string yyyy in years)
                {
                    StreamWriter writeCal = new StreamWriter(Path.Combine(SavedApplicationPath, "data\\calendar\\" + yyyy + ".cal"), false, System.Text.Encoding.UTF8);
                    for (int i = 0; i < Nbrmd; i++)
                    {
                        if (md[i].ID.Substring(0, 4) == yyyy)
                            writeCal.WriteLine(md[i].ID + ":" + md[i].IDBis + ":" + md[i].WeekDay + ":" + md[i].TypeDay + ":" + md[i].SchoolHoliday + ":" + md[i].ClosedDay + ":" + md[i].TypeDayDetail);
                    }
                    writeCal.Close();
                }
            }
            catch (Exception ex)
            {
                if (PgmConfig.Instance.getLanguage() == Language.FR)
                    MessageBox.Show("Erreur lors de la sauvegarde du calendrier . " + "\r\n" + ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (PgmConfig.Instance.getLanguage() == Language.EN)
                    MessageBox.Show("Error while saving the calendar . " + "\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The index in md of the day yyyymmdd (e.g. 20240115), or 999998 when md has no entry for it.
        /// </summary>
        internal int FnReturnIndiceForMD(int yyyymmdd)
        {
            string id = yyyymmdd.ToString();
            for (int i = 0; i < Nbrmd; i++)
            {
                if (md[i].ID == id)
                    return i;
            }
            return 999998;
        }

        /// <summary>
        /// The name of month m (1 to 12) in the program's language; "" for another m.
        /// </summary>
        internal string FnGetStringMonth(int m)
        {
            string[] monthFR = { "Janvier", "Février", "Mars", "Avril", "Mai", "Juin", "Juillet", "Aout", "Septembre", "Octobre", "Novembre", "Décembre" };
            string[] monthEN = { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };
            if (m < 1 || m > 12)
                return "";
            if (PgmConfig.Instance.getLanguage() == Language.FR)
                return monthFR[m - 1];
            else if (PgmConfig.Instance.getLanguage() == Language.EN)
                return monthEN[m - 1];
            return "";
        }

        /// <summary>
        /// Cloud mode hides the Calendrier menu (MainWindow_Load), so its school-holiday item
        /// moves into the Option menu.
        /// </summary>
        private void FnInitMenuHoliday()
        {
            MnuCal.MenuItems.Remove(MnuSchoolHoliday);
            MnuOpt.MenuItems.Add(MnuSchoolHoliday);
        }

        /// <summary>
        /// Same as FnInitMenuHoliday for the special-days item.
        /// </summary>
        private void FnInitMenuSpecDay()
        {
            MnuCal.MenuItems.Remove(MnuSpecDay);
            MnuOpt.MenuItems.Add(MnuSpecDay);
        }

        /// <summary>
        /// Adds one line to the notification shown under the menu, in the program's language.
        /// </summary>
        private void FnAddNotification(string fr, string en)
        {
            string line = "";
            if (PgmConfig.Instance.getLanguage() == Language.FR)
                line = fr;
            else if (PgmConfig.Instance.getLanguage() == Language.EN)
                line = en;
            lblNotification.Text += (lblNotification.Text == "" ? "" : "\r\n") + line;
        }

        /// <summary>
        /// Tells the birthdays that fall in the displayed week. The birth date is ddMMyyyy;
        /// 01011950 is an unknown date (as in Birthday).
        /// </summary>
        private void FNCheckBirthday()
        {
            for (int i = 0; i < NbrEmployee; i++)
            {
                string bd = emp[i].GetBirthDate();
                if (bd.Length != 8 || bd == "01011950")
                    continue;
                for (int d = 0; d < 7; d++)
                {
                    if (TabDateWeekYYYYMMDD[d].Substring(4, 4) == bd.Substring(2, 2) + bd.Substring(0, 2))
                    {
                        string name = emp[i].FirstName + " " + emp[i].LastName;
                        int age = int.Parse(TabDateWeekYYYYMMDD[d].Substring(0, 4)) - int.Parse(bd.Substring(4, 4));
                        FnAddNotification("Anniversaire : " + name + " le " + bd.Substring(0, 2) + "/" + bd.Substring(2, 2) + " (" + age + " ans)",
                                          "Birthday : " + name + " on " + bd.Substring(0, 2) + "/" + bd.Substring(2, 2) + " (" + age + " years)");
                    }
                }
            }
        }

        /// <summary>
        /// Tells which employees are on leave on which days of the displayed week: the cloud's
        /// accepted holidays, or the local holiday entries.
        /// </summary>
        private void FNCheckHoliday()
        {
            for (int i = 0; i < NbrEmployee; i++)
            {
                string days = "";
                for (int d = 0; d < 7; d++)
                {
                    bool off = isCloud ? emp[i].IsInHolidayCloudCached(TranslateDate.TranslateStringToDate(TabDateWeekYYYYMMDD[d])) : emp[i].getNbrTypeDay(TabDateWeekYYYYMMDD[d]) > 0;
                    if (off)
                        days += " " + TabDateWeekYYYYMMDD[d].Substring(6, 2) + "/" + TabDateWeekYYYYMMDD[d].Substring(4, 2);
                }
                if (days != "")
                    FnAddNotification("Congé : " + emp[i].FirstName + " " + emp[i].LastName + " :" + days,
                                      "Leave : " + emp[i].FirstName + " " + emp[i].LastName + " :" + days);
            }
        }

        /// <summary>
        /// Tells the public holidays (TypeDay 4), closed days and school holidays of the displayed
        /// week, from the calendar md.
        /// </summary>
        private void FNCheckCal()
        {
            for (int d = 0; d < 7; d++)
            {
                int idx = FnReturnIndiceForMD(int.Parse(TabDateWeekYYYYMMDD[d]));
                if (idx == 999998)
                    continue;
                string day = TabDateWeekYYYYMMDD[d].Substring(6, 2) + "/" + TabDateWeekYYYYMMDD[d].Substring(4, 2);
                if (md[idx].TypeDay == 4)
                    FnAddNotification("Jour férié : " + day, "Public holiday : " + day);
                if (md[idx].ClosedDay)
                    FnAddNotification("Jour de fermeture : " + day, "Closed : " + day);
                if (md[idx].SchoolHoliday)
                    FnAddNotification("Congé scolaire : " + day, "School holiday : " + day);
            }
        }
    }
}
