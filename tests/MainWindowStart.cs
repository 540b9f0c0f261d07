/*
 * Starts the main window in a test without showing it, running the load's steps one by one so that
 * a test can stop after any of them. Prepare builds the window with a full licence and the current
 * date. Login checks a code and password through the Password form, and Load runs the remaining
 * steps. Open chains the three and throws when the seeded login is refused. Private fields and
 * methods are reached by name through Call, Method, Get and Set, so a renamed member fails only
 * when a test runs. The static constructor deletes the data folder once, before the class is first
 * used.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using horaire.utils;
using Xunit;

// The program keeps its state in statics (PgmConfig, settingMgr), in the files of one folder and
// in its windows, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace horaire.Tests
{
    /// <summary>
    /// The program's start behind the licence (DESIGN.md). Prepare does what MainWindow_Load does
    /// before the licence and sets what a Full licence sets (licence.FnValidateLic); Login logs in
    /// through the Password form's own check; Load calls, in MainWindow_Load's order, what it
    /// calls after the login. Open does the three with the seeded administrator and returns the
    /// started window.
    /// </summary>
    internal static class MainWindowStart
    {
        // A test run begins as a fresh install does: with no data folder.
        static MainWindowStart()
        {
            // The assembly's CodeBase is a file URI, and LocalPath turns it into a file path. So
            // data is the data folder beside the program's binary, in the same folder that Prepare
            // makes the working directory.
            string data = Path.Combine(Path.GetDirectoryName(new Uri(typeof(MainWindow).Assembly.CodeBase).LocalPath), "data");
            if (Directory.Exists(data))
            {
                // Deleting recursively removes every file left by an earlier run, so Prepare's
                // folder and dummy checks start from nothing.
                Directory.Delete(data, true);
            }
        }

        internal static MainWindow Open()
        {
            MainWindow w = Prepare();
            // Login returns a bool rather than throwing, so a refused seeded login is turned into
            // an exception here instead of letting Load fail later on a half-started window.
            if (!Login(w, "admin.admin", "admin"))
            {
                throw new InvalidOperationException("The seeded administrator's login is refused.");
            }
            Load(w);
            return w;
        }

        internal static MainWindow Prepare()
        {
            // As Program.Main: the working folder is the program's own.
            string dir = Path.GetDirectoryName(new Uri(typeof(MainWindow).Assembly.CodeBase).LocalPath);
            // The relative paths below, such as the dummy file check, resolve against this folder,
            // so it is set before any file is read or written.
            Directory.SetCurrentDirectory(dir);
            // The window built here has MainWindow_Load subscribed to Load. CreateDelegate next
            // builds a delegate bound to this window and its two-parameter MainWindow_Load;
            // delegates with the same target and method compare equal, so -= removes that handler,
            // and does nothing if none is subscribed.
            MainWindow w = new MainWindow();
            // This helper runs MainWindow_Load's steps itself: showing the window (FnFinishLoad)
            // must not run them again from the Load event.
            w.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), w, Method(w, "MainWindow_Load", 2));
            w.SavedApplicationPath = dir;
            if (w.isCloud)
            {
                w.ProgrammeVersion += " cloud";
            }
            // Clean-up runs with the same prefix that the new login-check file name gets below, so
            // both refer to the same family of files.
            new CleanUp().DoCleanUpLoginFiles("EZH_loginCheck_", dir);
            // The name ends in today's date as eight yyyyMMdd digits; Login reads this private
            // field back to build the Password form.
            Set(w, "loggedInFileName", "EZH_loginCheck_" + DateTime.Today.ToString("yyyyMMdd"));
            // A single DateTime.Now feeds all the date fields below, so year, month, day and hour
            // agree even if the clock crosses midnight meanwhile.
            w.date = DateTime.Now;
            // These three fields are private, so they go through Set; the ACTUAL fields that
            // follow are set directly.
            Set(w, "year", w.date.Year);
            Set(w, "month", w.date.Month);
            Set(w, "today", w.date.DayOfYear);
            w.ACTUALYEAR = w.date.Year;
            w.ACTUALMONTH = w.date.Month;
            w.ACTUALDAY = w.date.Day;
            w.ACTUALHOUR = w.date.Hour;
            w.ACTUALDAYOFYEAR = w.date.DayOfYear;
            new checkdir().NewDirOk();
            new AutoSave().SaveData();
            // The dummy check runs only when its control file is missing, so an existing file is
            // left as it is.
            if (!File.Exists("data\\control\\dummy.val"))
            {
                new CheckDummy().CheckCreateDummy();
            }
            // A Full licence.
            w.NbrActivePlace = w.NbrActivePlaceDALDENIA;
            // The place count set with these values decides how many place panels, report menu
            // entries and label sums Load builds.
            w.MaxEmp = settingMgr.MaxEmpDALDENIA;
            w.lic = 0;
            Call(w, "FnLoadUsers");
            // PWD is set to 2 here; Load refuses to continue while it is 1.
            w.PWD = 2;
            return w;
        }

        internal static bool Login(MainWindow w, string code, string password)
        {
            // The Password form gets the window, the argument 1 and the login file name that
            // Prepare stored; FnCheckPassword gives the form's own check result without the form
            // being shown.
            return new Password(w, 1, Get<string>(w, "loggedInFileName")).FnCheckPassword(code, password);
        }

        internal static void Load(MainWindow w)
        {
            // The || short-circuits: FnValidateInputFile runs only when PWD is not 1, and any
            // nonzero result from it stops the start here.
            if (w.PWD == 1 || (int)Call(w, "FnValidateInputFile") != 0)
            {
                throw new InvalidOperationException("MainWindow_Load stops after the login.");
            }
            // AutoCheckVersionUpdates is private and read by reflection. ForceClose is tested
            // right after the optional update check, so a value of 1 left by any earlier step
            // stops the start.
            if (Get<bool>(w, "AutoCheckVersionUpdates"))
            {
                Call(w, "FnCheckUpdates");
            }
            if (w.ForceClose == 1)
            {
                throw new InvalidOperationException("MainWindow_Load stops: ForceClose.");
            }
            // The day tables MainWindow_Load fills inline.
            int year = w.date.Year;
            // DayOfWeek counts from Sunday as 0; adding 6 modulo 7 makes Monday 0 and Sunday 6.
            // For example, Wednesday is 3, and (3 + 6) % 7 = 2.
            int dow = ((int)w.date.DayOfWeek + 6) % 7;
            Set(w, "dow", dow);
            Set(w, "MonthCalc", w.date.Month);
            // The current and the previous year each get their tables, written into the private
            // fields named by the last five arguments.
            FillYear(w, year, "DayPerMonth", "tabDateCorr", "tabMonthCorr", "bisextile", "totalday");
            FillYear(w, year - 1, "DayPerMonthPrev", "tabDateCorrPrev", "tabMonthCorrPrev", "bisextileprev", "totaldayprev");
            // Day of year minus the Monday-based weekday gives the day of year of this week's
            // Monday: day 40 on a Wednesday gives 40 - 2 = 38. In the first days of January the
            // result can be zero or below.
            Set(w, "DayCalc", w.date.DayOfYear - dow);
            // entr is indexed by place. Only its first four entries are copied into the name,
            // number and label fields, and a null entry leaves that place's fields as they were.
            w.entr = EntrepriseManager.GetTableauEntreprisesFromDB();
            if (w.entr[0] != null) { w.NomSoc1 = w.entr[0].officialName; w.ONSS1 = w.entr[0].ONSSNumber; w.lblPlace1 = w.entr[0].usualName; }
            if (w.entr[1] != null) { w.NomSoc2 = w.entr[1].officialName; w.ONSS2 = w.entr[1].ONSSNumber; w.lblPlace2 = w.entr[1].usualName; }
            if (w.entr[2] != null) { w.NomSoc3 = w.entr[2].officialName; w.ONSS3 = w.entr[2].ONSSNumber; w.lblPlace3 = w.entr[2].usualName; }
            if (w.entr[3] != null) { w.NomSoc4 = w.entr[3].officialName; w.ONSS4 = w.entr[3].ONSSNumber; w.lblPlace4 = w.entr[3].usualName; }
            Call(w, "FNLoadCfg");
            Call(w, "FnChangeLanguage");
            w.FnTranslateRecursive(w);
            CleanUp cleanUp = new CleanUp();
            cleanUp.DoCleanUpAutoSave(10);
            if (w.AutoCleanUp)
            {
                cleanUp.DoCleanUp(w.AutoCleanUpAfterNDays);
            }
            if (w.CodeClientPerso == "")
            {
                w.CodeClientPerso = w.CodeClient;
            }
            // Place 0's panel is built before the hours panels and the other places after them. A
            // window with no active place builds none.
            if (w.NbrActivePlace > 0)
            {
                w.FnInitPanel(0);
            }
            w.FnInitPanelHours();
            Call(w, "FnInittabPanelHoursEmp", w.tabPanelHoursEmp);
            for (int i = 1; i < w.NbrActivePlace; i++)
            {
                w.FnInitPanel(i);
            }
            w.FnInitPanelNotification();
            w.FnInitDay(0);
            w.FnInitYYYYDDD(0);
            // The report array is filled in place from index 0, one entry per active place, after
            // the monthly-list menu is emptied. Each entry's Name carries its place index after
            // the bar, and each Click goes to the window's own two-parameter handler.
            MenuItem[] report = Get<MenuItem[]>(w, "MnuReportSoc");
            Get<MenuItem>(w, "MnuListMensuel").MenuItems.Clear();
            for (int i = 0; i < w.NbrActivePlace; i++)
            {
                report[i] = new MenuItem(w.entr[i].officialName);
                report[i].Click += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), w, Method(w, "MenuItemReportMensu_click", 2));
                report[i].Name = "MnuReportSoc|" + i;
                Get<MenuItem>(w, "MnuListMensuel").MenuItems.Add(report[i]);
            }
            Call(w, "FnFillInMenuFilter");
            w.FnInitSaison();
            // A local install loads employees in one call. A cloud install loads them for one
            // place or for all places, draws them, then loads the week that starts at the first
            // date of TabDateWeekYYYYMMDD.
            if (!w.isCloud)
            {
                w.FNLoadEmployee(0, 1);
            }
            else
            {
                w.FnLoadWeekNumberToShow(0);
                Call(w, "CheckLoggedIn");
                // ShowOnlySoc counts places from 1, so a value of 2 loads place index 1; 0 or less
                // takes the branch that loads without choosing a place.
                if (w.ShowOnlySoc > 0)
                {
                    w.emp = w.FnLoadEmployeeCloudForPOS(w.ShowOnlySoc - 1);
                    w.FnShowSocOnly(w.ShowOnlySoc);
                }
                else
                {
                    w.emp = w.FnLoadEmployeeCloud();
                }
                w.FnDrawEmployeeCloud(w.emp);
                w.FnLoadHorairesForWeekCloud(TranslateDate.TranslateStringToDate(w.TabDateWeekYYYYMMDD[0]));
                w.FnColorGrid();
            }
            w.FNBTShowHour(0);
            // Calendars of the current, previous and next year are loaded before FnInitCalYear
            // runs.
            w.FnLoadCalYear(year);
            w.FnLoadCalYear(year - 1);
            w.FnLoadCalYear(year + 1);
            Call(w, "FnInitCalYear");
            w.FnSwapTabDateWeek();
            if (!w.isCloud)
            {
                w.FnWriteDummyCal(0);
            }
            if (w.alertAnnif == 1)
            {
                Call(w, "FNCheckBirthday");
            }
            if (w.alertHoliday == 1)
            {
                Call(w, "FNCheckHoliday");
            }
            if (w.alertCalendar == 1)
            {
                Call(w, "FNCheckCal");
            }
            Call(w, "FnLoadXLines");
            // These += append the week's first and last day to the existing menu texts, so each
            // Load on the same window appends them once more.
            Get<MenuItem>(w, "MnuSemSave").Text += " " + w.TabDateWeek[0] + " au " + w.TabDateWeek[6];
            Get<MenuItem>(w, "MnuSemLoad").Text += " " + w.TabDateWeek[0] + " au " + w.TabDateWeek[6];
            Get<MenuItem>(w, "MnuLoadCurr").Text += " : " + w.TabDateWeek[0] + " au " + w.TabDateWeek[6];
            Get<MenuItem>(w, "MnuSaveWeek").Text += " : " + w.TabDateWeek[0] + " au " + w.TabDateWeek[6];
            foreach (int week in new int[] { 1, 2, 3, 4, 999, 998, 997, 996, 0 })
            {
                Call(w, "FnInitMnu", week);
            }
            // English gets the English button text; any other language gets the French one.
            Get<Button>(w, "BTTotalMS").Text = PgmConfig.Instance.getLanguage() == Language.EN ? "Total Week" : "Total Semaine";
            w.MyEmail = emailMgr.GetEmailInstanceAndConfigFromCloud();
            Call(w, "FnLoadEnvelop");
            if (w.isCloud)
            {
                Call(w, "FnInitMenuHoliday");
                Call(w, "FnInitMenuSpecDay");
            }
            // Import, export, the users menu and the calendar menu are available only outside the
            // cloud; each chained assignment gives both items of a pair the same value.
            Get<MenuItem>(w, "MnuImport").Enabled = Get<MenuItem>(w, "MnuExport").Enabled = !w.isCloud;
            Get<MenuItem>(w, "MnuUsers").Visible = Get<MenuItem>(w, "MnuCal").Visible = !w.isCloud;
            Call(w, w.isCloud ? "FnSetUserPrivilegesCloud" : "FnSetUserPrivileges");
            // For each place, the sum restarts at day 0 and then adds the values of the seven day
            // buttons. A place whose day-0 button is null never gets initSum called in this loop.
            for (int jh = 0; jh < 7; jh++)
            {
                for (int kk = 0; kk < w.NbrActivePlace; kk++)
                {
                    if (w.ButtonDays[kk, jh] != null)
                    {
                        float res = w.setTextOnBTNDays(kk, jh);
                        if (jh == 0)
                            w.LabelPlace[kk].initSum();
                        w.LabelPlace[kk].addToSum(res);
                    }
                }
            }
            // Labels are rewritten only after all seven days are summed, so each one shows the
            // whole week.
            for (int k = 0; k < w.NbrActivePlace; k++)
            {
                w.LabelPlace[k].Text = w.LabelPlace[k].getLabelText();
            }
            Get<Label>(w, "LBLWEEK").Text = (PgmConfig.Instance.getLanguage() == Language.EN ? "Planning for : \r\nTHIS WEEK\r\nWeek n°" : "Horaire pour : \r\nCETTE SEMAINE\r\nsemaine n°") + Call(w, "getWeekOfYear");
            w.mnuCodeCli.Text = "Code Client:" + w.CodeClientPerso;
            if (!w.autoUploadPlanning)
            {
                Get<MenuItem>(w, "mnuDisableOnlinePlanning").Enabled = false;
            }
            // The && short-circuits, so the question box appears only for a demo with no employee,
            // and demo data is generated only on Yes.
            if (w.demo == 1 && w.NbrEmployee == 0 && MessageBox.Show("Voulez-vous générer des données de démonstration ?", "Question", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Call(w, "FnGenerateDemo");
            }
            Call(w, "loadCheckBoxStatus");
            // Employees are sent to the database only when there are three or more active places
            // and the sync setting is on.
            if (w.NbrActivePlace >= 3 && w.AutoSyncDBEmployee)
            {
                EmployeeManager.SendEmployeeToDB(w.emp, w.MaxEmp, w.CodeClient);
            }
            // FnFinishLoad runs last, matching the end of MainWindow_Load.
            Call(w, "FnFinishLoad");
        }

        /// <summary>
        /// One year's day tables as MainWindow_Load fills them: days per month, and for each
        /// 0-based day of the year its day of month and its month.
        /// </summary>
        private static void FillYear(MainWindow w, int year, string perMonth, string dates, string months, string leap, string total)
        {
            // The three arrays are fetched by reference and filled in place, so the window's own
            // fields change. Each day array needs at least 366 entries.
            int[] dpm = Get<int[]>(w, perMonth), d = Get<int[]>(w, dates), m = Get<int[]>(w, months);
            for (int i = 0; i < 12; i++)
            {
                // DaysInMonth takes 1-based months, hence i + 1; February gets 29 in a leap year.
                dpm[i] = DateTime.DaysInMonth(year, i + 1);
            }
            Set(w, leap, DateTime.IsLeapYear(year) ? 1 : 0);
            Set(w, total, DateTime.IsLeapYear(year) ? 366 : 365);
            // Index 365 is cleared first because a common year fills only indexes 0 to 364 and
            // keeps this 0, while a leap year overwrites it with day 31 of month 12.
            d[365] = 0;
            // The loop ends when adding a day crosses into the next year. For example, day of year
            // 32 goes to index 31 with day 1 and month 2.
            for (DateTime day = new DateTime(year, 1, 1); day.Year == year; day = day.AddDays(1))
            {
                d[day.DayOfYear - 1] = day.Day;
                m[day.DayOfYear - 1] = day.Month;
            }
        }

        /// <summary>
        /// Calls o's method name (private or not) that takes args.Length arguments; an exception
        /// of the method comes out as it is.
        /// </summary>
        internal static object Call(object o, string name, params object[] args)
        {
            try
            {
                // Method picks by name and argument count only, so args must have as many items as
                // the wanted method has parameters; a null item passes null for that parameter.
                return Method(o, name, args.Length).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                // Reflection wraps the method's exception in TargetInvocationException.
                // Capture().Throw() rethrows the inner exception with its own stack trace, so
                // assertions and test output see the real exception; the bare throw after it is
                // never reached.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        internal static MethodInfo Method(object o, string name, int argCount)
        {
            // Public and private instance methods of the runtime type are searched. First throws
            // InvalidOperationException when none matches, and takes the earliest listed one when
            // several overloads share the name and count.
            return o.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).First(m => m.Name == name && m.GetParameters().Length == argCount);
        }

        internal static T Get<T>(object o, string name)
        {
            // The cast unboxes the stored value, so for a value-type field T must be that exact
            // type, for example int for an int field.
            return (T)Field(o, name).GetValue(o);
        }

        internal static void Set(object o, string name, object value)
        {
            Field(o, name).SetValue(o, value);
        }

        private static FieldInfo Field(object o, string name)
        {
            // GetField returns null for an unknown name, and Get and Set then throw
            // NullReferenceException.
            return o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        }
    }
}
