/*
 * Checks monthly summaries, reports, header lines and the monthly mail against a fixed month of
 * schedule rows. FnMonth writes three employees and their rows to the database, first deleting
 * earlier rows and holidays of those employees so that each test sees the same data. It then loads
 * them into a new main window with two active places. Tests run each report form's private Load
 * through reflection and compare its upper-cased text, line by line or by fragments. Others read
 * the header-line file, the mail folder, the window's envelopes, or day files written by
 * FnDayFile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using horaire.utils;
using Xunit;

namespace horaire.Tests
{
    /// <summary>
    /// Monthly summary and report per employee, monthly report per company and the header lines
    /// (extralines), through the cloud stand-in, for April 2026.
    /// </summary>
    public class MonthlyTests
    {
        /// <summary>
        /// The forms' Load handlers and text boxes are private instance members, so they are
        /// reached through these flags.
        /// </summary>
        private const BindingFlags Priv = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// The placeholders follow the column list: employee database id, start and stop time,
        /// slot, place, hours as text, and HSH hours.
        /// </summary>
        private const string Insert = "INSERT INTO EZH_Planning_Horaire (DBIDEmp, DateTimeStart, DateTimeStop, PlageHoraire, IDMainPOS, HoursWorked, HSHHours) VALUES (?, ?, ?, ?, ?, ?, ?) ;";

        /// <summary>
        /// The main window as the start leaves it, in the program's folder, with three employees
        /// loaded as the grid loads them: Anne and Bruno of Centre, Chloé of Gare (no address).
        /// Anne works at Gare once (HSH) and on the last day of the month; Bruno is off on the 8th.
        /// </summary>
        private static MainWindow FnMonth()
        {
            string dir = Path.GetDirectoryName(new Uri(typeof(MainWindow).Assembly.CodeBase).LocalPath);
            // The working folder is the program's own, so the relative data paths resolve there;
            // NewDirOk then runs before the window is built.
            Directory.SetCurrentDirectory(dir);
            new checkdir().NewDirOk();
            MainWindow w = new MainWindow();
            w.SavedApplicationPath = dir;
            w.entr = EntrepriseManager.GetTableauEntreprisesFromDB();
            // Two active places give place 0 and place 1 in the reports.
            w.NbrActivePlace = 2;
            string[] ids = { "d.anne", "d.bruno", "d.chloe" };
            FnEmp(ids[0], "Anne", 0, "anne.d@company.example");
            FnEmp(ids[1], "Bruno", 0, "bruno.d@company.example");
            FnEmp(ids[2], "Chloé", 1, "");
            // Database ids are looked up from the employee codes, in the same order as ids.
            string[] db = ids.Select(EmployeeManager.GetDBIDforEmpID).ToArray();
            // Rows and holidays from earlier runs are removed before inserting, so totals never
            // include old data.
            SQLQuery.FnExecDeleteQuery("DELETE FROM EZH_Planning_Horaire WHERE DBIDEmp IN (?, ?, ?) ;", db[0], db[1], db[2]);
            SQLQuery.FnExecDeleteQuery("DELETE FROM EmpHoliday WHERE IDEmployee IN (?, ?, ?) ;", db[0], db[1], db[2]);
            // The first employee's rows in the month give 4 + 5 + 3 = 12 hours at place 0 and 4.5
            // at place 1, 16.5 in all; the row on the next month's first day must not be counted.
            SQLQuery.FnExecInsertQuery(Insert, db[0], "2026-04-01 09:00:00", "2026-04-01 13:00:00", 0, 0, "4", 0);
            SQLQuery.FnExecInsertQuery(Insert, db[0], "2026-04-01 17:00:00", "2026-04-01 22:00:00", 2, 0, "5", 0);
            SQLQuery.FnExecInsertQuery(Insert, db[0], "2026-04-07 10:00:00", "2026-04-07 14:30:00", 1, 1, "4.5", 1);
            SQLQuery.FnExecInsertQuery(Insert, db[0], "2026-04-30 09:00:00", "2026-04-30 12:00:00", 0, 0, "3", 0);
            SQLQuery.FnExecInsertQuery(Insert, db[0], "2026-05-01 09:00:00", "2026-05-01 12:00:00", 0, 0, "3", 0);
            SQLQuery.FnExecInsertQuery(Insert, db[1], "2026-04-02 08:00:00", "2026-04-02 12:00:00", 0, 0, "4", 0);
            SQLQuery.FnExecInsertQuery(Insert, db[2], "2026-04-03 09:00:00", "2026-04-03 13:00:00", 0, 1, "4", 0);
            SQLQuery.FnExecInsertQuery(Insert, db[2], "2026-04-06 18:00:00", "2026-04-06 22:00:00", 2, 0, "4", 0);
            // A full-day holiday for the second employee is saved to the database through
            // EmpHoliday.
            new EmpHoliday(ids[1], new DateTime(2026, 4, 8), "Vacances", 1, 0).FnSaveToDB();

            // Employees come with their holidays, and slot k gets the one whose EmpID is ids[k],
            // so emp indexes match ids.
            employe[] all = EmployeeManager.GetTableauEmployeFromDBWithHolidays(new DateTime(2026, 3, 30));
            for (int k = 0; k < 3; k++)
            {
                w.emp[k] = all.First(e => e != null && e.EmpID == ids[k]);
                // Each employee gets an unchecked print box; the mail test ticks some of them.
                w.CaseEmpChkBxPrint[k] = new CheckBox();
            }
            w.NbrEmployee = 3;
            w.WeekMonth = 4;
            w.WeekYear = 2026;
            // Three empty monthly header lines stay until a test saves others through extralines.
            w.TabTopMonthly = new[] { "", "", "" };
            return w;
        }

        private static void FnEmp(string id, string first, int place, string mail)
        {
            // INSERT IGNORE keeps an existing row with the same key, so reruns reuse the employee;
            // all employees get the last name Test and status 1.
            SQLQuery.FnExecInsertQuery("INSERT IGNORE INTO Employee (IDEmployee, IDMainPos, Nom, Prenom, email, employe_statut) VALUES (?, ?, 'Test', ?, ?, 1) ;", id, place, first, mail);
        }

        // Loads form f as ShowDialog would.
        private static void FnLoad(Form f)
        {
            // The handler is found by the form's type name plus _Load; if the name differs,
            // GetMethod returns null and the call throws.
            f.GetType().GetMethod(f.GetType().Name + "_Load", Priv).Invoke(f, new object[] { f, EventArgs.Empty });
        }

        // Loads form f and gives the text of its text box (upper case, as the box shows it).
        private static string FnText(Form f, string box)
        {
            FnLoad(f);
            // Upper case lets the assertions ignore the form's letter case; accented letters are
            // upper-cased too.
            return ((TextBox)f.GetType().GetField(box, Priv).GetValue(f)).Text.ToUpper();
        }

        private static string[] FnLines(string text)
        {
            // Empty entries are kept so that blank lines stay in place for positional checks.
            return text.Split(new[] { "\r\n" }, StringSplitOptions.None);
        }

        [Fact]
        public void MonthlySummaryShowsEachDayWithItsSlotsAndTheTotalsUnderTheHeaderLines()
        {
            MainWindow w = FnMonth();
            extralines x = new extralines(w);
            FnLoad(x);
            // The fourth box holds the first monthly line, as the saved layout in the header-line
            // test shows.
            x.TBLines[3].Text = "Signature du travailleur";
            Assert.True(x.FnSave());

            string file = Path.Combine(w.SavedApplicationPath, "Mensuel.Anne.Test.202604.xml");
            // The Excel file is deleted first, so its existence afterwards proves that the summary
            // wrote it.
            File.Delete(file);
            string[] anne = FnLines(FnText(new ResumeHourMonth(w, 0, 4, 2026, "Avril", "Tous", 0, true), "TXTBRhm"));

            // Rows give day, weekday, place and three slot columns, with blanks for empty slots;
            // totals come per place and then overall.
            Assert.Equal(new[] { "", "ANNE TEST", "RÉSUMÉ MENSUEL : AVRIL 2026", "", "SIGNATURE DU TRAVAILLEUR", "",
                "01/04:ME:CEN: 9H00-13H00:           :17H00-22H00:",
                "07/04:MA:GAR:           :10H00-14H30:           :",
                "30/04:JE:CEN: 9H00-12H00:           :           :",
                "",
                "TOTAL CENTRE : 12 HEURES",
                "TOTAL GARE   : 4,5 HEURES",
                "TOTAL        : 16,5 HEURES" }, anne);
            // ReportToXLS: the summary also goes to the Excel file.
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void CompanyReportListsEachEmployeeOfThePlaceWithTheHoursOfTheMonth()
        {
            MainWindow w = FnMonth();
            // This is the report of place 0, checked by fragments so that the order of employees
            // does not matter.
            string centre = FnText(new ResumeMonthlySoc(w, 0, 4, 2026, "Avril", "Tous", 1, false), "TXTBRms");

            Assert.StartsWith("\r\nSOCIÉTÉ CENTRE\r\nRAPPORT MENSUEL : AVRIL 2026\r\n", centre);
            // Only days at this place count, and two slots of one day add up: 4 + 5 = 9 on the
            // first day, plus 3, make 12, while the place-1 day is left out.
            Assert.Contains("\r\nTEST ANNE\r\nEMPLOYE : CP 302.00\r\n01/04:MERCREDI:9\r\n30/04:JEUDI:3\r\nTOTAL : 12 HEURES\r\nHEURES HSH : 0\r\nJOURS PRESTÉS : 2", centre);
            Assert.Contains("\r\nTEST BRUNO\r\nEMPLOYE : CP 302.00\r\n02/04:JEUDI:4\r\nTOTAL : 4 HEURES", centre);
            // Chloé of Gare worked at Centre once: she is listed with that day only.
            Assert.Contains("\r\nTEST CHLOÉ\r\nEMPLOYE : CP 302.00\r\n06/04:LUNDI:4\r\nTOTAL : 4 HEURES", centre);
        }

        [Fact]
        public void HeaderLinesAreSavedAsTheLinesFnLoadXLinesReads()
        {
            MainWindow w = FnMonth();
            // A weekly header set on the window must appear in the form's first box after Load.
            w.TabTopWeekly = new[] { "Planning du lundi", "", "" };
            extralines x = new extralines(w);
            FnLoad(x);
            Assert.Equal("Planning du lundi", x.TBLines[0].Text);
            x.TBLines[2].Text = "Questions: au gérant";
            x.TBLines[5].Text = "Fin du mois";
            Assert.True(x.FnSave());

            // Weekly lines come first, then monthly ones, each written as key:value; the colon
            // typed into the text comes back as a space.
            Assert.Equal(new[] { "Hebdo1:Planning du lundi", "Hebdo2:", "Hebdo3:Questions  au gérant", "Mensuel1:", "Mensuel2:", "Mensuel3:Fin du mois" }, File.ReadAllLines("data/cfg/extralines.dat"));
            MainWindow other = new MainWindow();
            // A new window reads the file back, as a restart would.
            typeof(MainWindow).GetMethod("FnLoadXLines", Priv).Invoke(other, null);
            Assert.Equal(new[] { "Planning du lundi", "", "Questions  au gérant" }, other.TabTopWeekly);
            Assert.Equal(new[] { "", "", "Fin du mois" }, other.TabTopMonthly);
            // Saving also updated the window that opened the form.
            Assert.Equal(other.TabTopMonthly, w.TabTopMonthly);
        }

        [Fact]
        public void MonthlyMailReachesTheTickedEmployeesWithAnAddressAndNamesTheOthers()
        {
            MainWindow w = FnMonth();
            w.MyEmail = emailMgr.GetEmailInstanceAndConfigFromCloud();
            // The first and third employees are ticked; the third has no address, and the second
            // is not ticked.
            w.CaseEmpChkBxPrint[0].Checked = w.CaseEmpChkBxPrint[2].Checked = true;
            // Mails already in the folder from earlier runs are counted first, so only the
            // increase is checked.
            int before = FnMails("anne.d@company.example").Count();

            // The handler is private; FnMessageOf closes the warning box it shows and keeps its
            // text.
            string warning = FnMessageOf(() => typeof(MainWindow).GetMethod("BTMailGenMonthlyPlanning_Click", Priv).Invoke(w, new object[] { w, EventArgs.Empty }));

            Assert.Equal("Email incomplet pour:Chloé Test\r\n", warning);
            Assert.Equal(before + 1, FnMails("anne.d@company.example").Count());
            Assert.Contains("Subject: [DALDENIA]Horaire pour le mois de Avril 2026", FnMails("anne.d@company.example").Last());
            Assert.Empty(FnMails("bruno.d@company.example"));
        }

        private static IEnumerable<string> FnMails(string to)
        {
            // Files are sorted oldest first by write time, so Last is the newest mail to that
            // address.
            return new DirectoryInfo("/tmp/horaire-mail/new").GetFiles().OrderBy(fi => fi.LastWriteTimeUtc).Select(fi => File.ReadAllText(fi.FullName)).Where(m => m.Contains("X-RcptTo: " + to));
        }

        // Runs action and gives the text of the message box it shows, which is then closed.
        private static string FnMessageOf(Action action)
        {
            string text = null;
            // This Windows Forms timer ticks on this thread while the box's modal loop waits.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                // Only the message-box form type is closed; its text comes from its private
                // msgbox_text field, and a later box overwrites an earlier one's text.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    text = (string)f.GetType().GetField("msgbox_text", Priv).GetValue(f);
                    f.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
            // The result is null when no box was shown.
            return text;
        }

        [Fact]
        public void ReportGivesTheHoursOfEachDayWithTheHshAndIsFiledInTheMonthsEnvelope()
        {
            MainWindow w = FnMonth();
            // Flag 1 selects the report variant of the same form that gives the summary with flag
            // 0.
            string[] anne = FnLines(FnText(new ResumeHourMonth(w, 0, 4, 2026, "Avril", "Tous", 1, true), "TXTBRhm"));

            Assert.Equal(new[] { "EMPLOYE : CP 302.00", "RAPPORT MENSUEL : AVRIL 2026" }, anne.Skip(2).Take(2));
            // The place-1 day carries its HSH hours after its hours; only lines with a day prefix
            // of the month are compared.
            Assert.Equal(new[] { "01/04:MERCREDI:CEN:9", "07/04:MARDI:GAR:4,5:HSH 4,5", "30/04:JEUDI:CEN:3" }, anne.Where(l => l.Contains("/04:")));
            Assert.Equal(new[] { "TOTAL        : 16,5 HEURES", "HEURES HSH : 4,5", "JOURS PRESTÉS : 3" }, anne.Skip(anne.Length - 3));

            // The report is filed in the window's envelope for its year and month, as a letter
            // with place number 0 and a path to the written text.
            Envelop april = w.myEnvelop.First(e => e != null && e.YYYY == "2026" && e.MM == "04");
            Lettre letter = april.myLettre.Last(l => l != null && l.PNom == "Anne");
            Assert.Equal(0, letter.SocNr);
            Assert.Contains("07/04:MARDI:GAR:4,5:HSH 4,5", File.ReadAllText(letter.path).ToUpper());
        }

        [Fact]
        public void AFullDayHolidayHidesTheDayAndAnotherPlacesEmployeeIsListedOnlyWhereHeWorked()
        {
            MainWindow w = FnMonth();
            // Bruno is off on the 8th: his hours of that day are not shown.
            SQLQuery.FnExecInsertQuery(Insert, w.emp[1].DBID, "2026-04-08 08:00:00", "2026-04-08 12:00:00", 0, 0, "4", 0);
            // The summary is built for the second employee, whose day with the inserted row is a
            // full-day holiday.
            Assert.DoesNotContain("08/04", FnText(new ResumeHourMonth(w, 1, 4, 2026, "Avril", "Tous", 0, true), "TXTBRhm"));

            // Gare: Chloé, and Anne with her Gare hours only; Bruno never worked there.
            string gare = FnText(new ResumeMonthlySoc(w, 1, 4, 2026, "Avril", "Tous", 1, false), "TXTBRms");
            Assert.Contains("\r\nTEST CHLOÉ\r\nEMPLOYE : CP 302.00\r\n03/04:VENDREDI:4\r\nTOTAL : 4 HEURES", gare);
            Assert.Contains("\r\nTEST ANNE\r\nEMPLOYE : CP 302.00\r\n07/04:MARDI:4,5:HSH 4,5\r\nTOTAL : 4,5 HEURES\r\nHEURES HSH : 4,5\r\nJOURS PRESTÉS : 1", gare);
            Assert.DoesNotContain("BRUNO", gare);
        }

        [Fact]
        public void FileModeMonthReadsTheDayFilesAndSkipsHolidaysAndHalfDaySlots()
        {
            MainWindow w = FnMonth();
            // Off the cloud, the summary reads day files from data/historic instead of database
            // rows.
            w.isCloud = false;
            employe anne = w.emp[0];
            // 1 April 2026 is day 91 and 2 April day 92: full-day holiday on the 2nd, afternoon
            // (52) off on the 1st.
            FnDayFile(anne, 202691, "4", "0", "5", "900", "0", "1700", "1300", "0", "2200");
            // The second file has 8 hours in its first slot, which the full-day holiday must hide.
            FnDayFile(anne, 202692, "8", "0", "0", "800", "0", "0", "1600", "0", "0");
            anne.ehd[0] = new EmpHoliday(anne.EmpID, "20260402", "202692", "", "");
            // The second holiday covers only the 17 to 22 slot of the first day, so of its 4 + 5
            // hours only the 4 remain.
            anne.ehd[1] = new EmpHoliday(anne.EmpID, "20260401", "202691", "17", "22");
            anne.ehd[1].Duration = 52;
            anne.Nbrehd = 2;

            string[] text = FnLines(FnText(new ResumeHourMonth(w, 0, 4, 2026, "Avril", "Tous", 0, true), "TXTBRhm"));
            Assert.Equal(new[] { "01/04:ME:CEN: 9H00-13H00:           :           :" }, text.Where(l => l.Contains("/04:")));
            Assert.Equal("TOTAL        : 4 HEURES", text.Last());
        }

        // The day file of place 0 as the program writes it: 3 hours, 3 starts, 3 stops.
        private static void FnDayFile(employe e, int yyyyDDD, params string[] v)
        {
            // The file name is the year and day of year, then EmpID and .cal. The values go in
            // order as three hours, three starts and three stops, each tagged for place 0.
            File.WriteAllLines(Path.Combine("data", "historic", yyyyDDD + "." + e.EmpID + ".cal"), new[] {
                "Hours0:" + v[0], "Hours0:" + v[1], "Hours0:" + v[2],
                "HoursStart0:" + v[3], "HoursStart0:" + v[4], "HoursStart0:" + v[5],
                "HoursStop0:" + v[6], "HoursStop0:" + v[7], "HoursStop0:" + v[8] });
        }
    }
}
