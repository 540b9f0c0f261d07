/*
 * Tests of the main window's start-up: the login and the place it gives the user, the
 * configuration file, the per-year calendar file, the week's notification label, the
 * minimum-version check against the database, and the full start behind the licence. Tests that
 * write files get their own temporary data directory from NewDataDir, and tests that change shared
 * database rows restore them in a finally block. Most reach the window through the MainWindowStart
 * helpers, which call its methods and read its fields by name.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace horaire.Tests
{
    /// <summary>
    /// The start behind the licence: the login, the configuration, the calendar, the alerts.
    /// </summary>
    public class StartTests
    {
        private static string NewDataDir(string sub)
        {
            // A GUID makes each directory unique, so repeated runs do not share files. The
            // requested subfolder under data is created ahead of time.
            string dir = Path.Combine(Path.GetTempPath(), "horaire-a2-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "data", sub));
            return dir;
        }

        [Fact]
        public void LoginRefusesAWrongPasswordAndAcceptsTheSeededAdmin()
        {
            MainWindow w = MainWindowStart.Prepare();
            // The marker path is read before any login, to check that it appears only after a
            // successful one.
            string marker = MainWindowStart.Get<string>(w, "loggedInFileName");

            Assert.False(MainWindowStart.Login(w, "admin.admin", "wrong"));
            Assert.False(MainWindowStart.Login(w, "nobody.here", "admin"));
            // Neither a wrong password nor an unknown user sets the logged-in user or writes the
            // marker.
            Assert.Null(w.EZH_User_login);
            Assert.False(File.Exists(marker));

            Assert.True(MainWindowStart.Login(w, "admin.admin", "admin"));
            Assert.Equal("Admin", w.EZH_User_login.FirstName);
            Assert.Equal(0, w.ShowOnlySoc);
            Assert.Equal(0, w.PWD);
            Assert.True(File.Exists(marker));
        }

        [Fact]
        public void LoginGivesTheAdminThePlaceChosenAndAnyOtherUserHisOwnPlace()
        {
            // Deleted first, so the insert starts with no row for that id.
            SQLQuery.FnExecDeleteQuery("DELETE FROM Employee WHERE IDEmployee = ? ;", "luc.gare");
            SQLQuery.FnExecInsertQuery("INSERT INTO Employee (IDEmployee, IDMainPos, Nom, Prenom, Active, EZH_password, DateOut) VALUES (?, ?, ?, ?, ?, ?, ?) ;", "luc.gare", 1, "Gare", "Luc", 1, "luc", "2999-12-31");
            try
            {
                MainWindow w = MainWindowStart.Prepare();
                // The users combo lists only the users of the chosen place, so luc.gare, of place
                // 1, shows only once the third entry is chosen.
                Password p = new Password(w, 1, MainWindowStart.Get<string>(w, "loggedInFileName"));
                ComboBox pos = MainWindowStart.Get<ComboBox>(p, "CBPOS"), users = MainWindowStart.Get<ComboBox>(p, "CBUser");
                Assert.Contains("admin.admin", users.Items.Cast<string>());
                Assert.DoesNotContain("luc.gare", users.Items.Cast<string>());

                pos.SelectedIndex = 2;
                Assert.Contains("luc.gare", users.Items.Cast<string>());
                // The admin's login takes the place chosen in the combo, index 2, as ShowOnlySoc.
                Assert.True(p.FnCheckPassword("admin.admin", "admin"));
                Assert.Equal(2, w.ShowOnlySoc);

                pos.SelectedIndex = 0;
                // With the combo back at index 0, the non-admin still gets ShowOnlySoc 2, from his
                // own place rather than from the selection.
                Assert.True(p.FnCheckPassword("luc.gare", "luc"));
                Assert.Equal(2, w.ShowOnlySoc);
                Assert.False(w.EZH_User_login.EZH_Is_Admin);
            }
            finally
            {
                SQLQuery.FnExecDeleteQuery("DELETE FROM Employee WHERE IDEmployee = ? ;", "luc.gare");
            }
        }

        [Fact]
        public void ConfigurationLinesChangeTheSettingsTheyName()
        {
            string dir = NewDataDir("cfg");
            // Each line is name:value, and the manager's name keeps everything after the first
            // colon, including a second colon.
            File.WriteAllLines(Path.Combine(dir, "data", "cfg", "config.dat"), new[] { "ReportToXLS:True", "nomGestionnaire:Marie: Dupont", "alertNbrDayExtra:30", "CheckDispo:True" });
            MainWindow w = new MainWindow();
            w.SavedApplicationPath = dir;

            // FNLoadCfg reads data/cfg/config.dat under SavedApplicationPath.
            MainWindowStart.Call(w, "FNLoadCfg");

            Assert.True(w.ReportToXLS);
            Assert.Equal("Marie: Dupont", w.nomGestionnaire);
            Assert.Equal(30, w.alertNbrDayExtra);
            Assert.False(w.CheckDispo);
        }

        [Fact]
        public void CalendarIsWrittenPerYearAndReadBack()
        {
            string dir = NewDataDir("calendar");
            MainWindow w = new MainWindow();
            w.SavedApplicationPath = dir;
            w.date = new DateTime(2030, 7, 1);
            MainWindowStart.Call(w, "FnInitCalYear");
            // Starting from a July 2030 date, 3 × 365 days are built, and 1 January 2032 is not
            // among them.
            Assert.Equal(3 * 365, w.Nbrmd);
            Assert.Equal(999998, w.FnReturnIndiceForMD(20320101));
            int idx = w.FnReturnIndiceForMD(20300704);
            w.md[idx].SchoolHoliday = true;
            w.md[idx].TypeDay = 4;
            w.md[idx].TypeDayDetail = "Fête: nationale";

            // Loading 2030 back gives only that year's 365 days, so a 2029 date is no longer
            // found.
            w.FnWriteCalYear();
            MainWindow r = new MainWindow();
            r.SavedApplicationPath = dir;
            r.FnLoadCalYear(2030);

            Assert.Equal(365, r.Nbrmd);
            Assert.Equal(999998, r.FnReturnIndiceForMD(20290704));
            myDay d = r.md[r.FnReturnIndiceForMD(20300704)];
            // IDBis is the year followed by the day of year: 4 July 2030 is day 181 + 4 = 185.
            Assert.Equal("2030185", d.IDBis);
            Assert.Equal((int)DayOfWeek.Thursday, d.WeekDay);
            Assert.True(d.SchoolHoliday);
            Assert.Equal(4, d.TypeDay);
            Assert.Equal("Fête: nationale", d.TypeDayDetail);
            // The next day keeps the default, which shows the flags are stored per day.
            Assert.False(r.md[r.FnReturnIndiceForMD(20300705)].SchoolHoliday);
        }

        [Fact]
        public void AlertsTellTheBirthdaysLeavesAndSpecialDaysOfTheWeek()
        {
            MainWindow w = new MainWindow();
            for (int d = 0; d < 7; d++)
            {
                // The week runs from Monday 1 July 2030, with each day held as a yyyyMMdd string.
                w.TabDateWeekYYYYMMDD[d] = new DateTime(2030, 7, 1).AddDays(d).ToString("yyyyMMdd");
            }
            employe e = new employe("claire.dupont");
            e.FirstName = "Claire";
            e.LastName = "Dupont";
            // The birth date is ddMMyyyy: 3 July 1990, which makes 40 years on 3 July 2030.
            e.BirthDate = "03071990";
            e.list_EmpHoliday.Add(new EmpHoliday("claire.dupont", new DateTime(2030, 7, 5), "Vacances"));
            w.emp[0] = e;
            // The second employee has no birthday or leave, and adds nothing to the label.
            w.emp[1] = new employe("marc.lenoir");
            w.NbrEmployee = 2;
            w.date = new DateTime(2030, 7, 1);
            MainWindowStart.Call(w, "FnInitCalYear");
            w.md[w.FnReturnIndiceForMD(20300704)].TypeDay = 4;

            // The three checks run in this order, and their lines appear in the label in the same
            // order, separated by CRLF.
            MainWindowStart.Call(w, "FNCheckBirthday");
            MainWindowStart.Call(w, "FNCheckHoliday");
            MainWindowStart.Call(w, "FNCheckCal");

            Assert.Equal("Anniversaire : Claire Dupont le 03/07 (40 ans)\r\nCongé : Claire Dupont : 05/07\r\nJour férié : 04/07", MainWindowStart.Get<Label>(w, "lblNotification").Text);
        }

        [Fact]
        public void UpdateIsRequiredOnlyBelowTheCloudsMinimumVersion()
        {
            try
            {
                Assert.False(VersionManager.IsUpdateRequired(20200328));
                // With no minimum set, no update is required. Once it is 20210101, only a lower
                // version needs an update; the equal one does not.
                SQLQuery.FnExecUpdateQuery("UPDATE GENERAL_SETTING SET MinProgramVersion = ? ;", 20210101);
                Assert.True(VersionManager.IsUpdateRequired(20200328));
                Assert.False(VersionManager.IsUpdateRequired(20210101));
            }
            finally
            {
                // The setting is put back to NULL even when an assertion fails, because the row is
                // shared by other tests.
                SQLQuery.FnExecUpdateQuery("UPDATE GENERAL_SETTING SET MinProgramVersion = NULL ;");
            }
        }


        // "Quitter" in the licence window leaves lic at 1: in local mode the start ends without
        // waiting for a login that no window asks for.
        [Fact]
        public void ARefusedLicenceInLocalModeEndsTheStartWithoutWaitingForALogin()
        {
            MainWindow w = MainWindowStart.Prepare();
            w.isCloud = false;
            w.lic = 1;
            // The marker is set to a file name that this test never writes.
            MainWindowStart.Set(w, "loggedInFileName", "EZH_loginCheck_none");
            DateTime start = DateTime.Now;
            try
            {
                MainWindowStart.Call(w, "FnFinishLoad");
            }
            finally
            {
                w.Close();
            }
            // The elapsed time bounds the start at 10 seconds; a start that waited for a login
            // would exceed it.
            Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(10));
        }

        [Fact]
        public void StartBehindTheLicenceReachesTheEndOfMainWindowLoad()
        {
            // Open runs the whole start, so the window is closed in finally even when an assertion
            // fails.
            MainWindow w = MainWindowStart.Open();
            try
            {
                Assert.True(w.Visible);
                Assert.Contains("semaine n°", MainWindowStart.Get<Label>(w, "LBLWEEK").Text);
                // The first day of the shown week must be found in the loaded calendar, not give
                // 999998.
                Assert.NotEqual(999998, w.FnReturnIndiceForMD(int.Parse(w.TabDateWeekYYYYMMDD[0])));
                Assert.Equal("Admin", w.EZH_User_login.FirstName);
                // The school holiday item must be one of the options menu's items.
                Assert.Contains(MainWindowStart.Get<MenuItem>(w, "MnuSchoolHoliday"), MainWindowStart.Get<MenuItem>(w, "MnuOpt").MenuItems.Cast<MenuItem>());
            }
            finally
            {
                w.Close();
            }
        }
    }
}
