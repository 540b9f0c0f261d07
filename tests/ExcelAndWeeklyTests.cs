/*
 * Writes a working week for three employees straight into the Employee and planning tables. It
 * then starts the main window on the Wednesday of that week with header lines supplied through
 * extralines.dat. The tests check the text of the weekly summary form, its SpreadsheetML export,
 * the weekly mail, and the footer buttons that file pages, monthly summaries and reports. Other
 * tests use TransformToExcel directly for the XML and PDF files and check the holiday rules of the
 * window. Private handlers, fields and Load are reached through reflection, and modal windows are
 * closed by Windows Forms timers that tick while the blocking handler runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace horaire.Tests
{
    /// <summary>
    /// The Excel export (stubs/Excel), the weekly summary per employee and its mail (mail sink of
    /// stubs/services.sh).
    /// </summary>
    public class ExcelAndWeeklyTests : IDisposable
    {
        /// <summary>
        /// Flags used to reach the private instance handlers and fields of the forms through
        /// reflection.
        /// </summary>
        private const BindingFlags Priv = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// FnShift's day argument is an offset from this Monday, and the file names checked below
        /// carry it as yyyyMMdd.
        /// </summary>
        private static readonly DateTime Monday = new DateTime(2033, 3, 7);

        /// <summary>
        /// The program started (MainWindowStart) on Wednesday 9/3/2033, with the header lines of
        /// data\cfg\extralines.dat and three employees of the stand-in with hours that week: Anne
        /// and Bruno at the Centre, Chloé (no address, off on Wednesday) at the Gare.
        /// </summary>
        private MainWindow started;

        /// <summary>
        /// Close, not Dispose, is used for the window each test started through FnWeek.
        /// </summary>
        public void Dispose()
        {
            if (started != null)
                started.Close();
        }

        /// <summary>
        /// The first employee works 4 h on Monday and 5 h on Tuesday at place 0, 9 h in all. The
        /// second works 4 h on Monday at place 0 and 4 h on Wednesday at place 1, 8 h in all. The
        /// third works on Wednesday and Thursday at place 1 but is on holiday on Wednesday.
        /// </summary>
        private MainWindow FnWeek()
        {
            string a = FnEmployee("anne.weekly", "Anne", 0, "anne.weekly@company.example");
            string b = FnEmployee("bruno.weekly", "Bruno", 0, "bruno.weekly@company.example");
            string c = FnEmployee("chloe.weekly", "Chloé", 1, "");
            FnShift(a, 0, 0, 0, "09:00", "13:00", "4");
            FnShift(a, 1, 2, 0, "17:00", "22:00", "5");
            FnShift(b, 0, 0, 0, "09:00", "13:00", "4");
            FnShift(b, 2, 0, 1, "09:00", "13:00", "4");
            FnShift(c, 2, 0, 1, "09:00", "13:00", "4");
            FnShift(c, 3, 0, 1, "10:00", "12:00", "2");
            // Removes earlier holidays of the third employee, so the Wednesday one saved next is
            // the only one.
            SQLQuery.FnExecDeleteQuery("DELETE FROM EmpHoliday WHERE IDEmployee = ? ;", c);
            new EmpHoliday("chloe.weekly", Monday.AddDays(2), "Vacances", 1, 1).FnSaveToDB();

            // The start behind the licence and the login (MainWindowStart, as GridTests), on
            // Wednesday 9/3/2033, reading the header lines as the extralines form writes them; the
            // file is then put back.
            MainWindow w = started = MainWindowStart.Prepare();
            // The date fields are set before the login and Load, so the window opens on that
            // week's Wednesday.
            w.date = Monday.AddDays(2);
            MainWindowStart.Set(w, "year", w.date.Year);
            MainWindowStart.Set(w, "month", w.date.Month);
            MainWindowStart.Set(w, "today", w.date.DayOfYear);
            Assert.True(MainWindowStart.Login(w, "admin.admin", "admin"));
            // The handler is found through MainWindowStart.Method and detached, so showing the
            // window does not run Load a second time.
            w.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), w, MainWindowStart.Method(w, "MainWindow_Load", 2));
            string xlines = "data/cfg/extralines.dat";
            // The current file is kept so that finally can put it back, or delete the file when
            // none existed.
            string[] kept = File.Exists(xlines) ? File.ReadAllLines(xlines) : null;
            // Only the first two texts are non-empty, and both must appear in each summary.
            File.WriteAllLines(xlines, new[] { "1:Planning affiché le lundi:", "2:Questions au gérant:", "3::", "1::", "2::", "3::" });
            try
            {
                MainWindowStart.Load(w);
            }
            finally
            {
                if (kept == null)
                    File.Delete(xlines);
                else
                    File.WriteAllLines(xlines, kept);
            }
            return w;
        }

        private static string FnEmployee(string id, string first, int place, string mail)
        {
            // INSERT IGNORE leaves a row kept from an earlier run as it is. The planning rows of
            // the employee are then deleted so each run starts with an empty week.
            SQLQuery.FnExecInsertQuery("INSERT IGNORE INTO Employee (IDEmployee, IDMainPos, Nom, Prenom, email, PrintCol) VALUES (?, ?, 'Test', ?, ?, 1) ;", id, place, first, mail);
            string dbid = EmployeeManager.GetDBIDforEmpID(id);
            SQLQuery.FnExecDeleteQuery("DELETE FROM EZH_Planning_Horaire WHERE DBIDEmp = ? ;", dbid);
            return dbid;
        }

        private static void FnShift(string dbid, int day, int slot, int place, string start, string stop, string hours)
        {
            // The format ends with a space, so "09:00" is appended to give a full date and time.
            string d = Monday.AddDays(day).ToString("yyyy-MM-dd ");
            SQLQuery.FnExecInsertQuery("INSERT INTO EZH_Planning_Horaire (DBIDEmp, DateTimeStart, DateTimeStop, PlageHoraire, IDMainPOS, HoursWorked) VALUES (?, ?, ?, ?, ?, ?) ;", dbid, d + start, d + stop, slot, place, hours);
        }

        private static int Row(MainWindow w, string id)
        {
            // The loop has no bound: the employee must be among the loaded ones.
            int k = 0;
            while (w.emp[k].EmpID != id)
                k++;
            return k;
        }

        // The row "S" of employee k with ReportToXLS: Load builds the text and prints the sheet.
        private static string FnSummary(MainWindow w, int k, out ResumeHourWeek f)
        {
            // The form is built but never shown, so its Load handler is invoked by reflection to
            // build the text.
            f = new ResumeHourWeek(w, k, 0, true);
            typeof(ResumeHourWeek).GetMethod("ResumeHourWeek_Load", Priv).Invoke(f, new object[] { f, EventArgs.Empty });
            // The form is also handed back through f, so the Excel button can be clicked on the
            // same summary.
            return ((TextBox)typeof(ResumeHourWeek).GetField("TXTBRhw", Priv).GetValue(f)).Text;
        }

        // The cells of each row of a SpreadsheetML file.
        private static List<string[]> FnCells(string path)
        {
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            // Rows and cells are taken in document order, and each cell's text is its value, so
            // empty cells give "".
            return XDocument.Load(path).Descendants(ss + "Row").Select(r => r.Elements(ss + "Cell").Select(c => c.Value).ToArray()).ToList();
        }

        [Fact]
        public void WeeklySummaryListsEachWorkedDayTheColleaguesAndTheTotals()
        {
            MainWindow w = FnWeek();
            ResumeHourWeek f;
            // The summary lines are split on CRLF and compared case-insensitively.
            string[] anne = FnSummary(w, Row(w, "anne.weekly"), out f).Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Contains("Anne Test", anne, StringComparer.OrdinalIgnoreCase);
            Assert.Contains("Planning affiché le lundi", anne, StringComparer.OrdinalIgnoreCase);
            Assert.Contains("Questions au gérant", anne, StringComparer.OrdinalIgnoreCase);
            // A day line holds the date, weekday and place code, then three fixed-width slot
            // columns, then the colleagues of that day after '|'.
            Assert.Contains("07/3 :Lu:CEN: 9h00-13h00:           :           :|Bruno|||", anne, StringComparer.OrdinalIgnoreCase);
            Assert.Contains("08/3 :Ma:CEN:           :           :17h00-22h00:", anne, StringComparer.OrdinalIgnoreCase);
            // 4 h plus 5 h at place 0 give the 9 hours of both the place total and the week total.
            Assert.Contains("Total Centre : 9 heures", anne, StringComparer.OrdinalIgnoreCase);
            Assert.Contains("Total        : 9 heures", anne, StringComparer.OrdinalIgnoreCase);

            // Chloé is off on Wednesday: no line for it, and she is nobody's colleague that day.
            string chloe = FnSummary(w, Row(w, "chloe.weekly"), out f).ToUpper();
            // The holiday removes the Wednesday line of the third employee.
            Assert.DoesNotContain("09/3 ", chloe);
            Assert.Contains("\r\n10/3 :JE:GAR:10H00-12H00:", chloe);
            string bruno = FnSummary(w, Row(w, "bruno.weekly"), out f).ToUpper();
            // The second employee's Wednesday line ends after the slot columns with no colleague,
            // because the third employee is on holiday.
            Assert.Contains("\r\n09/3 :ME:GAR: 9H00-13H00:           :           :\r\n", bruno);
            Assert.Contains("\r\nTOTAL GARE   : 4 HEURES\r\nTOTAL        : 8 HEURES", bruno);
        }

        [Fact]
        public void ASlotFromFivePastMidnightAtAFourthPlaceIsListedSplitAndMerged()
        {
            MainWindow w = FnWeek();
            ResumeHourWeek f;
            int k = Row(w, "anne.weekly");
            // Four places, the stand-in's two shown again as the third and fourth; Anne works
            // Thursday at the fourth, 0h05 to 2h00.
            w.NbrActivePlace = 4;
            // Places 2 and 3 share place 1's object, so the fourth place lists under place 1's
            // code.
            w.entr[2] = w.entr[3] = w.entr[1];
            // The slot from 0h05 to 2h00 lasts 115 minutes, about 1.92 h, with start and end
            // stored as hhmm: 5 and 200.
            w.emp[k].TabHourDayN[3, 3, 0] = 1.92f;
            w.emp[k].TabHourTTStartN[3, 3, 0] = 5;
            w.emp[k].TabHourTTEndN[3, 3, 0] = 200;
            // With the split listing the slot appears under the fourth place's code, and with
            // SplitPlaceListing off it appears under CEN.
            Assert.Contains("\r\n10/3 :Je:GAR: 0h05- 2h00:", FnSummary(w, k, out f), StringComparison.OrdinalIgnoreCase);
            w.SplitPlaceListing = false;
            Assert.Contains("\r\n10/3 :Je:CEN: 0h05- 2h00:", FnSummary(w, k, out f), StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void ExcelButtonWritesTheSummaryLinesIntoCells()
        {
            MainWindow w = FnWeek();
            ResumeHourWeek f;
            string text = FnSummary(w, Row(w, "bruno.weekly"), out f);
            string file = Path.Combine(w.SavedApplicationPath, "Hebdo.1.20330307.xml");
            // The file is deleted first, so the comparison below reads a file that the button has
            // just written.
            File.Delete(file);
            typeof(ResumeHourWeek).GetMethod("BTExcelPrint_Click", Priv).Invoke(f, new object[] { f, EventArgs.Empty });

            // Each summary line, cut at ':' with every part trimmed, is expected to become one row
            // of cells.
            string[][] expected = text.Split(new[] { "\r\n" }, StringSplitOptions.None).Select(l => l.Split(':').Select(c => c.Trim()).ToArray()).ToArray();
            Assert.Equal(expected, FnCells(file).ToArray());
            // The colleague part is the last cell of a day row, and it is compared
            // case-insensitively through CellsComparer.
            Assert.Contains(new[] { "07/3", "LU", "CEN", "9H00-13H00", "", "", "|ANNE|||" }, FnCells(file), new CellsComparer());

            // Without ShowCollegueInXlsListing the colleagues' part is left out.
            w.ShowCollegueInXlsListing = false;
            typeof(ResumeHourWeek).GetMethod("BTExcelPrint_Click", Priv).Invoke(f, new object[] { f, EventArgs.Empty });
            // With the colleagues off, the same day row ends after the three slot cells, six cells
            // in all.
            Assert.Contains(new[] { "07/3", "LU", "CEN", "9H00-13H00", "", "" }, FnCells(file), new CellsComparer());
        }

        [Fact]
        public void AnExcelFileMadeWithoutPdfKnowsItsPathAndCells()
        {
            string dir = Path.GetTempPath();
            TransformToExcel t = new TransformToExcel(dir, "Essai.six", "a : b\r\nc", false, false, false);
            // The file is written in the given folder as the name plus ".xml".
            Assert.Equal(Path.Combine(dir, "Essai.six.xml"), t.getFilePath());
            // "a : b" is cut at ':' and trimmed to two cells, and the line "c" gives one cell.
            Assert.Equal(new[] { new[] { "a", "b" }, new[] { "c" } }, FnCells(t.getFilePath()).ToArray());
        }

        private class CellsComparer : IEqualityComparer<string[]>
        {
            public bool Equals(string[] a, string[] b) { return a.SequenceEqual(b, StringComparer.OrdinalIgnoreCase); }
            /// <summary>
            /// Every array hashes to 0, so the comparison always falls through to Equals, which
            /// ignores case.
            /// </summary>
            public int GetHashCode(string[] a) { return 0; }
        }

        [Fact]
        public void PdfOfTheEmployeeSheetIsWrittenAndMailedToTheSecretariat()
        {
            string dir = Path.Combine(Path.GetTempPath(), "horaire-c-pdf");
            Directory.CreateDirectory(dir);
            string sheet = "Fiche travailleur\r\n" + "_".PadRight(50, '_') + "\r\nNuméro National               :85.01.02-123.45\r\nNom (x)                       :Dupont";
            // With the last two flags set, a PDF is written next to the XML file.
            TransformToExcel t = new TransformToExcel(dir, "Fiche.Claire.Dupont", sheet, false, false, false, true, true);

            Assert.Equal(Path.Combine(dir, "Fiche.Claire.Dupont.pdf"), t.getPDFPath());
            // ISO-8859-1 maps every byte to one character, so the PDF text can be matched as a
            // string, accented letters included.
            string pdf = Encoding.GetEncoding("iso-8859-1").GetString(File.ReadAllBytes(t.getPDFPath()));
            Assert.StartsWith("%PDF-1.4", pdf);
            // In the PDF the ':' becomes spaces between label and value, and parentheses are
            // escaped with a backslash as PDF string syntax needs.
            Assert.Matches("\\(Numéro National +85\\.01\\.02-123\\.45\\) Tj", pdf);
            Assert.Matches("\\(Nom \\\\\\(x\\\\\\) +Dupont\\) Tj", pdf);
            Assert.EndsWith("%%EOF\n", pdf);
            // Row 2 is the first field, after the title and the underline rows.
            Assert.Equal(new[] { "Numéro National", "85.01.02-123.45" }, FnCells(t.getFilePath())[2]);

            // ResumeEmp "PDF > MAIL": to the social secretariat, copy to the personnel office.
            emailMgr.SendEmail("secretariat.pdf@company.example", "[DALDENIA] Fiche travailleur", "Veuillez trouver ci-joint la fiche", "bureau@company.example", t.getPDFPath());
            string mail = FnMails("secretariat.pdf@company.example").Last();
            Assert.Contains("Cc: bureau@company.example", mail);
            Assert.Contains("filename=Fiche.Claire.Dupont.pdf", mail);
        }

        // The mails the sink holds for an address, oldest first.
        private static IEnumerable<string> FnMails(string to)
        {
            // Each mail is one file in the sink, matched by its X-RcptTo header and ordered by
            // write time, so Last() is the newest.
            return new DirectoryInfo("/tmp/horaire-mail/new").GetFiles().OrderBy(fi => fi.LastWriteTimeUtc).Select(fi => File.ReadAllText(fi.FullName)).Where(m => m.Contains("X-RcptTo: " + to));
        }

        // The text body of a mail (base64 or as it stands).
        private static string FnBody(string mail)
        {
            // Takes the first base64 part: its headers up to the blank line, then the encoded
            // lines, decoded as UTF-8. A mail without such a part is returned as it stands.
            Match m = Regex.Match(mail, "content-transfer-encoding: base64\r?\n(?:[^\r\n]+\r?\n)*\r?\n([A-Za-z0-9+/=\r\n]+)", RegexOptions.IgnoreCase);
            return m.Success ? Encoding.UTF8.GetString(Convert.FromBase64String(m.Groups[1].Value)) : mail;
        }

        [Fact]
        public void WeeklyMailReachesTheTickedEmployeesWithAnAddressAndNamesTheOthers()
        {
            MainWindow w = FnWeek();
            for (int k = 0; k < w.NbrEmployee; k++)
            {
                // Only the three employees of this week are ticked, so mails go to no one else.
                w.CaseEmpChkBxPrint[k].Checked = w.emp[k].EmpID.EndsWith(".weekly");
            }
            int before = FnMails("anne.weekly@company.example").Count();

            string warning = FnMessageOf(() => typeof(MainWindow).GetMethod("BTMailGenWeeklyPlanning_Click", Priv).Invoke(w, new object[] { w, EventArgs.Empty }));

            // The third employee is ticked but has no address, so she is named in the warning and
            // gets no mail.
            Assert.Equal("Email incomplet pour:Chloé Test\r\n", warning);
            Assert.Equal(before + 1, FnMails("anne.weekly@company.example").Count());
            string mail = FnMails("anne.weekly@company.example").Last();
            Assert.Contains("Subject: [DALDENIA]Horaire pour la semaine du 7/3", mail);
            Assert.Contains("07/3 :Lu:CEN: 9h00-13h00:           :           :|Bruno|||", FnBody(mail), StringComparison.OrdinalIgnoreCase);
            Assert.Contains("Total        : 8 heures", FnBody(FnMails("bruno.weekly@company.example").Last()), StringComparison.OrdinalIgnoreCase);
            // Sending also writes the recipients into HISTORY_Mail under the mail's subject.
            Assert.Contains("bruno.weekly@company.example", SQLQuery.FnExecSelectQuery("SELECT ToAddress FROM HISTORY_Mail WHERE Subject = ? ;", "[DALDENIA]Horaire pour la semaine du 7/3"));
        }

        [Fact]
        public void FooterButtonsFileTheWeekPageOfTheTickedEmployeesAndTheMonthlySummaryAndReportOfEach()
        {
            MainWindow w = FnWeek();
            for (int k = 0; k < w.NbrEmployee; k++)
            {
                // The first and third employees are ticked and the second is not, so no file is
                // expected for the second.
                w.CaseEmpChkBxPrint[k].Checked = w.emp[k].EmpID == "anne.weekly" || w.emp[k].EmpID == "chloe.weekly";
            }
            // ReportToXLS: each page is written to an Excel file, which is printed.
            w.ReportToXLS = true;
            // The weekly page may be numbered 1 or 2, and First(File.Exists) below takes whichever
            // was written.
            string[] files = { "Hebdo.1.20330307", "Hebdo.2.20330307", "Mensuel.Anne.Test.203303", "Mensuel.Chloé.Test.203303", "Rapport.Anne.Test.203303", "Rapport.Chloé.Test.203303", "Mensuel.Bruno.Test.203303" };
            string[] paths = files.Select(n => Path.Combine(w.SavedApplicationPath, n + ".xml")).ToArray();
            foreach (string p in paths)
                File.Delete(p);

            // Each window stays open once its file is printed: it is closed.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    f.Close();
            };
            timer.Start();
            // The three footer handlers run in turn, and each returns once the timer has closed
            // its windows.
            foreach (string handler in new[] { "BTPGen_Click", "BTMGen_Click", "BTPGenReport_Click" })
                MainWindowStart.Call(w, handler, null, EventArgs.Empty);
            timer.Dispose();

            string[] page = FnCells(paths.First(File.Exists)).Select(r => r[0].ToUpper()).ToArray();
            Assert.Contains("ANNE TEST", page);
            Assert.Contains("CHLOÉ TEST", page);
            Assert.DoesNotContain("BRUNO TEST", page);
            // The monthly summaries and reports exist for both ticked employees, and none exists
            // for the unticked one.
            Assert.Equal(new[] { true, true, true, true, false }, paths.Skip(2).Select(File.Exists));
            // The report's first two cells name it as a monthly report and give the month.
            Assert.Contains(new[] { "RAPPORT MENSUEL", "MARS 2033" }, FnCells(paths[4]).Select(r => r.Take(2).Select(c => c.ToUpper()).ToArray()), new CellsComparer());
        }

        // Runs action and gives the text of the message box it shows, which is then closed.
        private static string FnMessageOf(Action action)
        {
            string text = null;
            // A timer is needed because the message box blocks action until closed, and the tick
            // runs inside that box's loop.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // The box is found by its type name, and its text is read from the same
                    // private field that EmployeeAndDayTests uses.
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        text = (string)f.GetType().GetField("msgbox_text", Priv).GetValue(f);
                        f.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // If no box appears the result is null, and with several boxes the text of the
                // last one closed is kept.
                timer.Stop();
            }
            return text;
        }

        [Fact]
        public void FullDayHolidayIsTheFileDuration100OrACloudHolidayThatIsNoPeriodWithinTheDay()
        {
            MainWindow w = new MainWindow();
            employe e = w.emp[0] = new employe("rule");
            // 5 January 2026: the key is the year and the unpadded day of the year, 20265.
            e.ehd[0] = new EmpHoliday("rule", "20260105", "2026005", "", "");
            e.ehd[1] = new EmpHoliday("rule", "20260106", "2026006", "9", "13");
            e.ehd[1].Duration = 51;
            e.Nbrehd = 2;
            // An entry with no hours counts as a full day. The half day 51 gives false, and 202615
            // matches no entry.
            Assert.True(w.FnCheckHolidayDay(0, 20265));
            Assert.False(w.FnCheckHolidayDay(0, 20266));
            Assert.False(w.FnCheckHolidayDay(0, 202615));

            DateTime day = new DateTime(2026, 12, 31);
            e.list_EmpHoliday.Add(new EmpHoliday("rule", day, "Maladie", 2, 0, day.AddHours(8), day.AddHours(12)));
            // A sick period from 8h to 12h inside the day is not a full day. A holiday running
            // from 8h to two days later covers the whole day, so it is.
            Assert.False(w.FnCheckHolidayDay(0, 2026365));
            e.list_EmpHoliday.Add(new EmpHoliday("rule", day, "Vacances", 1, 0, day.AddHours(8), day.AddDays(2)));
            Assert.True(w.FnCheckHolidayDay(0, 2026365));
        }

        [Fact]
        public void HalfDay51ClearsTheFirstSlotsAnd52TheLastInTheSummary()
        {
            MainWindow w = FnWeek();
            int k = Row(w, "anne.weekly");
            employe anne = w.emp[k];
            // Adds an evening slot, so the Monday has a first slot at 9h–13h and a last slot at
            // 18h–22h.
            anne.TabHourDayN[0, 0, 2] = 4;
            anne.TabHourTTStartN[0, 0, 2] = 1800;
            anne.TabHourTTEndN[0, 0, 2] = 2200;
            // A half day of the employee's holiday file on Monday 7/3/2033 (day 66).
            anne.ehd[0] = new EmpHoliday("anne.weekly", "20330307", "2033066", "9", "13");
            anne.ehd[0].Duration = 51;
            anne.ehd[0].TypeDay = (int)TypeEmpHoliday.Jour_de_Maladie;
            anne.Nbrehd = 1;
            string type;
            // Duration 51 is answered for a 51 query with the type code "MA", and a 52 query gives
            // 0; the half day is not a full day.
            Assert.Equal(51, w.FnCheckHolidayPlageType(k, 203366, 51, out type));
            Assert.Equal("MA", type);
            Assert.Equal(0, w.FnCheckHolidayPlageType(k, 203366, 52, out type));
            Assert.False(w.FnCheckHolidayDay(k, 203366));
            ResumeHourWeek f;
            // The 51 half day clears the first slot and keeps the evening one.
            Assert.Contains("\r\n07/3 :LU:CEN:           :           :18H00-22H00:|BRUNO|||", FnSummary(w, k, out f).ToUpper());

            anne.ehd[0].Duration = 52;
            Assert.Equal(0, w.FnCheckHolidayPlageType(k, 203366, 51, out type));
            // With Duration 52, the morning slot is kept and the last slot is cleared.
            Assert.Contains("\r\n07/3 :LU:CEN: 9H00-13H00:           :           :|BRUNO|||", FnSummary(w, k, out f).ToUpper());
        }
    }
}
