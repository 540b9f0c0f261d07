/*
 * Integration tests that seed three employees with shifts, pay rates and a day off in one week,
 * start the main window logged in as the admin, and then drive the week summary, statistics,
 * envelope and sending windows by calling their private handlers through reflection. FnStart
 * writes the seed rows only when the first employee is missing, so later tests reuse them.
 * FnAnswering runs an action while a timer closes each modal window it opens, which is how dialogs
 * and message boxes are both inspected and dismissed. Results are read from text boxes,
 * SpreadsheetML exports, generated HTML and PHP pages run through the php command, and mail files
 * collected in a local directory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace horaire.Tests
{
    /// <summary>
    /// Week planning per place, statistics and envelopes, through the cloud stand-in and the mail
    /// sink. The jobs use the week of Monday 6 June 2033, which no other test uses: Anne and Bruno
    /// work at the Centre, Bruno also at the Gare, Chloé at the Centre, off on Wednesday.
    /// </summary>
    public class PlanningStatsEnvelopTests
    {
        /// <summary>
        /// FnShift adds 0 to 6 days to this Monday, so day 2 is the Wednesday FnStart opens on and
        /// day 6 is Sunday 12 June.
        /// </summary>
        private static readonly DateTime Monday = new DateTime(2033, 6, 6);

        /// <summary>
        /// Creates the employee under client code QA01 and reads back its database id, which
        /// FnAddHours needs as the DBIDEmp of each shift row.
        /// </summary>
        private static employe FnNewEmployee(string id, string first, string last)
        {
            employe e = new employe(id);
            e.FirstName = first;
            e.LastName = last;
            EmployeeManager.CreateOneEmployeeToDB(e, "QA01");
            e.DBID = EmployeeManager.GetDBIDforEmpID(id);
            return e;
        }

        private static void FnAddHours(employe e, string start, string stop, int plage, int pos, string hours)
        {
            // Hours go in as text with a decimal point ("5.5"), while FnStart writes the rates
            // with a decimal comma.
            SQLQuery.FnExecInsertQuery("INSERT INTO EZH_Planning_Horaire (DBIDEmp, DateTimeStart, DateTimeStop, PlageHoraire, IDMainPOS, HoursWorked) VALUES (?, ?, ?, ?, ?, ?) ;", e.DBID, start, stop, plage, pos, hours);
        }

        private static void FnShift(employe e, int day, int plage, int pos, string start, string stop, string hours)
        {
            // The trailing space in the format joins date and time: day 1 with "18:00:00" gives
            // "2033-06-07 18:00:00".
            string d = Monday.AddDays(day).ToString("yyyy-MM-dd ");
            FnAddHours(e, d + start, d + stop, plage, pos, hours);
        }

        /// <summary>
        /// The three employees of the week (once), then the start behind the licence on its
        /// Wednesday, the load handler taken off as in GridTests.
        /// </summary>
        private static MainWindow FnStart()
        {
            // Seeds only when the first employee is missing, so the rows are written once per
            // database; a seed that stopped part way would not be completed.
            if (EmployeeManager.GetDBIDforEmpID("anne.semaine") == "")
            {
                employe a = FnNewEmployee("anne.semaine", "Anne", "Semaine"), b = FnNewEmployee("bruno.semaine", "Bruno", "Semaine"), c = FnNewEmployee("chloe.semaine", "Chloe", "Semaine");
                // These rates drive the cost statistics: 12 hours at 12,5 give Anne's 150 and 9.5
                // hours at 10 give Bruno's 95. The third employee has no rate and costs 0.
                SQLQuery.FnExecUpdateQuery("UPDATE Employee SET Rate = '12,5' WHERE ID = ? ;", a.DBID);
                SQLQuery.FnExecUpdateQuery("UPDATE Employee SET Rate = '10' WHERE ID = ? ;", b.DBID);
                // Arguments are the day offset, the time slot (0 morning, 1 afternoon, 2 evening,
                // as the grid shows them) and the place (0 Centre, 1 Gare).
                FnShift(a, 0, 0, 0, "09:00:00", "13:00:00", "4");
                FnShift(a, 1, 2, 0, "18:00:00", "22:00:00", "4");
                FnShift(a, 6, 1, 0, "14:00:00", "18:00:00", "4");
                FnShift(b, 0, 0, 0, "10:00:00", "14:00:00", "4");
                FnShift(b, 2, 1, 1, "14:00:00", "19:30:00", "5.5");
                FnShift(c, 2, 0, 0, "09:00:00", "12:00:00", "3");
                FnShift(c, 3, 0, 0, "09:00:00", "12:00:00", "3");
                // The day off hides the Wednesday 09:00 shift from the week grid, but the shift
                // still counts in the statistics: Centre 22 hours = 12 + 4 + 3 + 3.
                new EmpHoliday("chloe.semaine", Monday.AddDays(2), "Vacances", 1, 0).FnSaveToDB();
            }
            MainWindow f = MainWindowStart.Prepare();
            // The date and the private year, month and today fields are set before loading, so the
            // week that is loaded is the seeded one.
            f.date = Monday.AddDays(2);
            MainWindowStart.Set(f, "year", f.date.Year);
            MainWindowStart.Set(f, "month", f.date.Month);
            MainWindowStart.Set(f, "today", f.date.DayOfYear);
            Assert.True(MainWindowStart.Login(f, "admin.admin", "admin"));
            // Detaching MainWindow_Load before MainWindowStart.Load keeps that handler out of the
            // form's Load event.
            f.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), f, MainWindowStart.Method(f, "MainWindow_Load", 2));
            MainWindowStart.Load(f);
            return f;
        }

        private static T Field<T>(object o, string name)
        {
            // Looks up a private instance field on the object's runtime type. Private fields
            // declared in a base class are not found this way, and for a missing name GetField
            // returns null, so the call throws.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static void Click(object o, string handler)
        {
            // Calls the named handler with a null sender and EventArgs.Empty, the arguments a
            // click handler takes.
            MainWindowStart.Call(o, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Runs act; each modal window it opens (a message box, a dialog) is given to look, then
        /// closed with answer. Gives back the texts of the message boxes.
        /// </summary>
        private static List<string> FnAnswering(DialogResult answer, Action act, Action<Form> look = null)
        {
            List<string> shown = new List<string>();
            // A Windows Forms timer is needed here. Its ticks come through the message loop that
            // ShowDialog runs, so they fire while act is blocked inside a modal window.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // ToList takes a snapshot of the modal forms, and the loop then runs over that
                // copy.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // A form with a private msgbox_text field counts as a message box, and its
                    // text is recorded. Any other modal form goes to look instead.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null) { shown.Add((string)text.GetValue(f)); }
                    else if (look != null) { look(f); }
                    // Setting DialogResult on a modal form closes it and makes its ShowDialog
                    // return that value, which lets act continue.
                    f.DialogResult = answer;
                }
            };
            timer.Start();
            // The timer is stopped and disposed even when act throws, so its ticks cannot close
            // windows opened after this call.
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            return shown;
        }

        // The cells of each row of a SpreadsheetML file.
        private static List<string[]> FnCells(string path)
        {
            // Each row becomes an array of cell values in document order. A cell placed by an
            // ss:Index attribute is not shifted to its column.
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            return XDocument.Load(path).Descendants(ss + "Row").Select(r => r.Elements(ss + "Cell").Select(c => c.Value).ToArray()).ToList();
        }

        // The columns of the text's lines that begin with one of the names, trimmed.
        private static List<string[]> FnRows(string text, params string[] names)
        {
            // Only CRLF breaks lines, and both ':' and '|' split columns, so "Total : 12" gives
            // two cells.
            return text.Split(new[] { "\r\n" }, StringSplitOptions.None).Where(l => names.Any(n => l.StartsWith(n, StringComparison.OrdinalIgnoreCase)))
                .Select(l => l.Split(':', '|').Select(c => c.Trim()).ToArray()).ToList();
        }

        [Fact]
        public void WeekPlanningOfAPlaceShowsEachDaysEmployeesAndHoursAndItsExcelFileHoldsThem()
        {
            MainWindow w = FnStart();
            FrmSummaryWeek s = null;
            // Clicking the first place label opens the week summary as a modal dialog. Look keeps
            // a reference and Cancel closes it; its controls are still read afterwards.
            FnAnswering(DialogResult.Cancel, () => w.LabelPlace_Click(w.LabelPlace[0], EventArgs.Empty), f => s = f as FrmSummaryWeek);
            // Only lines holding '|' are grid rows. Column 0 is the section label and columns 1 to
            // 7 are Monday to Sunday, so a shift on day d sits in column d + 1.
            List<string[]> grid = Field<TextBox>(s, "TBDetail").Text.Split(new[] { "\r\n" }, StringSplitOptions.None)
                .Where(l => l.Contains("|")).Select(l => l.Split('|').Select(c => c.Trim()).ToArray()).ToList();
            string[] days = { "Lundi 06/06", "Mardi 07/06", "Mercredi 08/06", "Jeudi 09/06", "Vendredi 10/06", "Samedi 11/06", "Dimanche 12/06" };
            // The header row has an empty first and last column around the seven day titles.
            Assert.Equal(new[] { "" }.Concat(days).Concat(new[] { "" }), grid[0]);
            // Each section: a row of names, then their hours; Chloé is off on Wednesday, Bruno's
            // Wednesday is at the Gare.
            int m = grid.FindIndex(r => r[0] == "Matin"), a = grid.FindIndex(r => r[0] == "Après-midi"), e = grid.FindIndex(r => r[0] == "Soir");
            // The test does not fix the order of the two Monday morning shifts, so each name is
            // joined to its hours and the pairs are sorted before comparing.
            Assert.Equal(new[] { "Anne Semaine 9:00-13:00", "Bruno Semaine 10:00-14:00" }, new[] { grid[m][1] + " " + grid[m + 1][1], grid[m + 2][1] + " " + grid[m + 3][1] }.OrderBy(x => x));
            // Column 3 is Wednesday and column 4 is Thursday. The third employee's Wednesday
            // morning is empty because of her day off; her Thursday shows.
            Assert.Equal(new[] { "", "Chloe Semaine", "9:00-12:00" }, new[] { grid[m][3], grid[m][4], grid[m + 1][4] });
            // Bruno's Wednesday afternoon is at place 1, so the Centre's Wednesday afternoon is
            // empty. Anne's Sunday slot-1 shift lands in column 7.
            Assert.Equal(new[] { "", "Anne Semaine", "14:00-18:00" }, new[] { grid[a][3], grid[a][7], grid[a + 1][7] });
            Assert.Equal(new[] { "Anne Semaine", "18:00-22:00" }, new[] { grid[e][2], grid[e + 1][2] });

            // The export writes SpreadsheetML to XlsOutputFile. Its first row names the place in
            // the corner, and each cell holds the name and hours together.
            Click(s, "BTExcelPrint_Click");
            List<string[]> cells = FnCells(Field<string>(s, "XlsOutputFile"));
            Assert.Equal(new[] { "Centre" }.Concat(days), cells[0]);
            Assert.Equal(new[] { "Anne Semaine 9:00-13:00", "Bruno Semaine 10:00-14:00" }, new[] { cells[1][1], cells[2][1] }.OrderBy(x => x));
            Assert.Equal(new[] { "Matin", "", "", "Chloe Semaine 9:00-12:00" }, new[] { cells[1][0], cells[1][2], cells[1][3], cells[1][4] });
            Assert.Equal(new[] { "Soir", "Anne Semaine 18:00-22:00" }, new[] { cells[4][0], cells[4][2] });

            // The HTML page colours each employee's cell with his colour.
            string html = Path.Combine(w.SavedApplicationPath, "planning-f.html");
            // With false the call writes the plain HTML page; with true, below, it writes the PHP
            // page that checks the client code.
            MainWindowStart.Call(s, "FnGenerateHTM", html, false);
            Assert.Contains("<td bgcolor=\"" + w.emp.First(x => x.EmpID == "chloe.semaine").getHexColor() + "\">\nChloe Semaine\n<br/>\n 9:00-12:00", File.ReadAllText(html).Replace("\r\n", "\n"));
            // The uploaded page shows the planning to the cookie of the client's code only.
            string php = Path.Combine(w.SavedApplicationPath, "planning-f.php");
            // The PHP page is built for this client code, and a visitor whose cookie holds QA02
            // does not see the planning.
            w.CodeClientPerso = "QA01";
            MainWindowStart.Call(s, "FnGenerateHTM", php, true);
            Assert.Contains("Chloe Semaine", FnPhp(php, "QA01"));
            Assert.DoesNotContain("Chloe Semaine", FnPhp(php, "QA02"));
        }

        // What php prints for the page when the visitor's cookie holds code.
        private static string FnPhp(string page, string code)
        {
            // The php command line sets the brilatro_CodeClient cookie and then includes the page.
            // The code and path sit inside single quotes, so they must not contain quotes. Output
            // is read to the end before WaitForExit, so a full pipe cannot block php.
            ProcessStartInfo p = new ProcessStartInfo("php", "-r \"$_COOKIE['brilatro_CodeClient']='" + code + "'; include '" + page + "';\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process php = Process.Start(p)) { string o = php.StandardOutput.ReadToEnd(); php.WaitForExit(); return o; }
        }

        // The statistics option of FrmStats, regenerated for June 2033 with "Générer".
        private static string FnStats(MainWindow w, int option, out FrmStats f)
        {
            // The form is never shown, so FrmStats_Load is called directly. The pickers are set
            // after it, and Générer then builds the listing for 1 to 30 June.
            f = new FrmStats(w, option);
            MainWindowStart.Call(f, "FrmStats_Load", null, EventArgs.Empty);
            Field<DateTimePicker>(f, "DTPStart").Value = new DateTime(2033, 6, 1);
            Field<DateTimePicker>(f, "DTPStop").Value = new DateTime(2033, 6, 30);
            Click(f, "BTGen_Click");
            return Field<TextBox>(f, "TBListing").Text;
        }

        [Fact]
        public void EachStatisticsOptionListsTheEmployeesWithTheirCountsAndAStopBeforeTheStartIsRefused()
        {
            MainWindow w = FnStart();
            // Marking Monday 6 June as type 4 makes it count in the public holiday column. Anne
            // and Bruno both work that day, so each gets a 1 there.
            w.md[w.FnReturnIndiceForMD(20330606)].TypeDay = 4;
            FrmStats f;
            // Activity: days worked, Sundays, public holidays (Monday 6), then one column per holiday type.
            Assert.Equal(new[] { new[] { "Anne Semaine", "3", "1", "1", "0", "0", "0", "0" }, new[] { "Bruno Semaine", "2", "0", "1", "0", "0", "0", "0" }, new[] { "Chloe Semaine", "2", "0", "0", "1", "0", "0", "0" } },
                FnRows(FnStats(w, 0, out f), "Anne Semaine", "Bruno Semaine", "Chloe Semaine"));
            // Option 1 lists the days off, one row per day, giving the employee id, the date, the
            // short type and its label.
            Assert.Equal(new[] { new[] { "chloe.semaine", "08-06-2033", "VA", "Vacances" } }, FnRows(FnStats(w, 1, out f), "anne.semaine", "bruno.semaine", "chloe.semaine"));
            // Costs: hours of the month times the rate.
            Assert.Equal(new[] { new[] { "Anne Semaine", "150" }, new[] { "Bruno Semaine", "95" }, new[] { "Chloe Semaine", "0" } }, FnRows(FnStats(w, 2, out f), "Anne Semaine", "Bruno Semaine", "Chloe Semaine"));
            // The export follows the last option generated, the costs, so its file holds the 150
            // row.
            Click(f, "BTExcelPrint_Click");
            Assert.Contains(FnCells(Field<string>(f, "XlsOutputFile")), r => r.SequenceEqual(new[] { "Anne Semaine", "150" }));
            // Centre is 12 + 4 + 3 + 3 = 22 hours, counting the Wednesday shift despite the day
            // off. Gare is Bruno's 5,5, printed with a decimal comma.
            Assert.Equal(new[] { new[] { "Centre", "22    heures" }, new[] { "Gare", "5,5   heures" } }, FnRows(FnStats(w, 3, out f), "Centre", "Gare"));

            // The option 3 listing is kept to show that a refused range leaves it untouched.
            string listing = Field<TextBox>(f, "TBListing").Text;
            Field<DateTimePicker>(f, "DTPStart").Value = new DateTime(2033, 6, 30);
            Field<DateTimePicker>(f, "DTPStop").Value = new DateTime(2033, 6, 29);
            // A stop before the start only raises the message box, and no listing is generated.
            Assert.Equal(new[] { "Veuillez vérifier les dates de début et fin" }, FnAnswering(DialogResult.OK, () => Click(f, "BTGen_Click")));
            Assert.Equal(listing, Field<TextBox>(f, "TBListing").Text);
        }

        // The buttons of the envelope window's company panel soc.
        private static List<Button> FnLetters(FrmEnvelop env, int soc)
        {
            // BTLetter holds the buttons by company panel and position, and NbrBTLetter gives the
            // count in use per panel, so only that many entries are read.
            Button[,] bt = Field<Button[,]>(env, "BTLetter");
            return Enumerable.Range(0, Field<int[]>(env, "NbrBTLetter")[soc]).Select(i => bt[soc, i]).ToList();
        }

        [Fact]
        public void TheMonthsEnvelopShowsItsLettersOneIsShownEditedAndDeletedAndTheEnvelopReachesTheMailSink()
        {
            MainWindow w = FnStart();
            // Each employee's monthly report (R) for June is filed as his letter.
            for (int k = 0; k < w.NbrEmployee; k++)
            {
                // Only the three seeded employees get a report; they are found by their shared
                // last name.
                if (w.emp[k].LastName == "Semaine")
                {
                    // The report form is not shown; only its load runs.
                    Click(new ResumeHourMonth(w, k, 6, 2033, "Juin", "Tous", 1, true), "ResumeHourMonth_Load");
                }
            }
            FrmEnvelop env = null;
            // The envelope window is modal. Look keeps a reference and Cancel closes it, while its
            // buttons stay readable.
            FnAnswering(DialogResult.Cancel, () => Click(w, "MnuEnv_Click"), f => env = f as FrmEnvelop);
            // A button's text is the month, first name, last name and contract joined with CRLF,
            // so "\nAnne\r\nSemaine" matches only that letter.
            Button anne = FnLetters(env, 0).Single(b => b.Text.Contains("\nAnne\r\nSemaine"));
            Assert.Equal("Juin 2033\r\nAnne\r\nSemaine\r\nTemps plein", anne.Text);
            Assert.Single(FnLetters(env, 0), b => b.Text.Contains("\nChloe\r\nSemaine"));

            string shown = null;
            // The letter opens in its own modal window. Its TBDetail text is read before Cancel
            // closes it.
            FnAnswering(DialogResult.Cancel, () => MainWindowStart.Call(env, "BTLetter_Click", anne, EventArgs.Empty), f => shown = Field<TextBox>(f, "TBDetail").Text);
            // 12 hours are Anne's three 4-hour shifts, on Monday, Tuesday and Sunday.
            Assert.Contains("\r\nTotal        : 12 heures\r\n", shown);

            // Anne's letter is edited after Note and saved.
            string[] at = anne.Name.Split('|');
            // A letter button's Name is "envelope index|letter index", indexing into myEnvelop and
            // myLettre.
            Lettre letter = w.myEnvelop[int.Parse(at[0])].myLettre[int.Parse(at[1])];
            FrmEnvelopShowLetter show = new FrmEnvelopShowLetter(w, letter.path, int.Parse(at[0]), int.Parse(at[1]), env);
            Click(show, "FrmEnvelopShowLetter_Load");
            // Note is clicked before the text is added. Save then writes the box back to the
            // letter's file, which is read here with the system default encoding.
            Click(show, "BTNote_Click");
            Field<TextBox>(show, "TBDetail").Text += "\r\nPrime de fin de mois";
            Click(show, "BTSave_Click");
            string saved = File.ReadAllText(letter.path, System.Text.Encoding.Default);
            // The added line must come after the report's total, so it was appended rather than
            // replacing the file's content.
            Assert.True(saved.IndexOf("Total        : 12 heures") > 0 && saved.IndexOf("Prime de fin de mois") > saved.IndexOf("Total        : 12 heures"), saved);

            // Chloé's is deleted: her button goes, and the envelope is saved so when the window closes.
            Button chloe = FnLetters(env, 0).Single(b => b.Text.Contains("\nChloe\r\nSemaine"));
            at = chloe.Name.Split('|');
            int count = FnLetters(env, 0).Count;
            FrmEnvelopShowLetter del = new FrmEnvelopShowLetter(w, w.myEnvelop[int.Parse(at[0])].myLettre[int.Parse(at[1])].path, int.Parse(at[0]), int.Parse(at[1]), env);
            // Yes answers both the confirmation and the notice after it, and their texts come back
            // in that order.
            Assert.Equal(new[] { "Voulez vous supprimer le document affiché de l'enveloppe ?", "Document supprimé de l'enveloppe" }, FnAnswering(DialogResult.Yes, () => Click(del, "BTDel_Click")));
            Assert.Equal(count - 1, FnLetters(env, 0).Count);
            Assert.DoesNotContain(FnLetters(env, 0), b => b.Text.Contains("Chloe"));
            // Closing the envelope window saves the envelope. FnLoadEnvelop rereads it, so the
            // count below comes from what was saved.
            Click(env, "BTClose_Click");
            MainWindowStart.Call(w, "FnLoadEnvelop");
            // June 2033 letters are summed over every envelope of that month, and the sum must be
            // one fewer than before the deletion.
            Assert.Equal(count - 1, Enumerable.Range(0, w.NbrEnvelop).Where(i => w.myEnvelop[i].YYYY == "2033" && w.myEnvelop[i].MM == "06").Sum(i => w.myEnvelop[i].NbrLettre));

            // Sent with one Excel file per document to the social secretariat.
            FrmSendEnvelop send = new FrmSendEnvelop(w, 6, 2033);
            Click(send, "FrmSendEnvelop_Load");
            // The first company tab is the Centre, and its detail already holds the edited letter.
            Assert.Equal("Société Centre", Field<TabPage>(send, "TPSoc1").Text);
            Assert.Contains("Prime de fin de mois", Field<TextBox>(send, "TBDetail1").Text);
            // A random suffix makes the title unique, so the polling finds this mail and not one
            // from an earlier run.
            string title = "Enveloppe juin " + Guid.NewGuid().ToString("N").Substring(0, 8);
            Field<TextBox>(send, "TBTitle").Text = title;
            FnAnswering(DialogResult.Yes, () => Click(send, "BTSendXLSBis_Click"));
            string mail = null;
            // Polls up to 50 times, 200 ms apart (about 10 seconds), until a file holds the title.
            // If none arrives, mail stays null and the next assertion fails.
            for (int i = 0; i < 50 && mail == null; i++, Thread.Sleep(200))
            {
                mail = Directory.GetFiles("/tmp/horaire-mail/new").Select(File.ReadAllText).FirstOrDefault(m => m.Contains(title));
            }
            Assert.Contains("To: " + w.MyEmail.SecretariatSocial, mail);
            // Decodes each base64 encoded word of a filename header as UTF-8. A name folded over
            // several words gives several pieces.
            List<string> files = Regex.Matches(mail, "filename=\"=\\?utf-8\\?B\\?([^?]*)\\?=\"").Cast<Match>()
                .Select(m => System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(m.Groups[1].Value))).ToList();
            // A long file name is folded over several encoded words, so the attachments are counted by their headers.
            Assert.Equal(count - 1, Regex.Matches(mail, "content-disposition: attachment", RegexOptions.IgnoreCase).Count);
            // The accented company name survives the encoding, and this whole name comes back from
            // a single encoded word.
            Assert.Contains("Anne_Semaine_Employe_Société Centre.xml", files);
            Assert.DoesNotContain(files, n => n.StartsWith("Chloe"));
        }

        [Fact]
        public void HolidayTypesAreCountedPerEmployeeInTheOrderOfTheActiveTypes()
        {
            // Uses its own employee and days in 2027, apart from the seeded week.
            employe e = FnNewEmployee("f.types", "Tina", "Types");
            new EmpHoliday("f.types", new DateTime(2027, 6, 1), "Vacances", 1, 0).FnSaveToDB();
            // 1 June and 30 June both count, so the range includes both ends. The 1 July sick day
            // lies outside it and is not counted.
            new EmpHoliday("f.types", new DateTime(2027, 6, 30), "Vacances", 1, 0).FnSaveToDB();
            new EmpHoliday("f.types", new DateTime(2027, 7, 1), "Maladie", 2, 0).FnSaveToDB();

            List<EmpHolidayType> types = EmpHolidayType_Manager.GetListActiveHolidayType();
            Assert.Equal(new[] { "VA", "MA", "CS", "RC" }, types.Select(t => t.shortType));
            List<EmpHolidayType> counters = EmpHolidayType_Manager.GetListHolidayTypeAndCounterForAllEmployeeForRange(new DateTime(2027, 6, 1), new DateTime(2027, 6, 30))
                .Where(t => t.DBIDEmployeeForCounter == e.DBID).ToList();
            // One counter comes back per active type for this employee, zero ones included, in the
            // order of the active types.
            Assert.Equal(types.Select(t => t.shortType), counters.Select(t => t.shortType));
            Assert.Equal(new[] { 2, 0, 0, 0 }, counters.Select(t => t.counter));

            // Outside cloud mode the day's type comes from the employee's days off (key yyyy + day of year).
            MainWindow w = new MainWindow();
            w.emp[0] = e;
            // The second argument is the day key: 2027 followed by 36, the day of year of 5
            // February (31 + 5).
            e.ehd[0] = new EmpHoliday("f.types", "20270205", "202736", "", "");
            e.ehd[0].TypeDay = (int)TypeEmpHoliday.Jour_de_Maladie;
            e.Nbrehd = 1;
            // The key of the sick day returns 3, the type number of Jour_de_Maladie, and the next
            // day's key returns 0.
            Assert.Equal(3, w.FnCheckHolidayDayType(0, 202736));
            Assert.Equal(0, w.FnCheckHolidayDayType(0, 202737));
            Assert.Equal("Jour de Maladie", w.FnReturnTypeDayHoliday(0, 0));
        }

        [Fact]
        public void LettersKeepTheStaffTypeWhereTheSendingReadsItAndEnvelopesAreWrittenBack()
        {
            Lettre company = new Lettre("2027", "03", 1, 2);
            Lettre person = new Lettre("2027", "03", "Jean.Marc", "Dupont", 1, 0);
            Assert.Equal("2", company.path.Split('.')[2]);
            Assert.Equal("1", person.path.Split('.')[3]);
            // The first number also changes the path, so two company letters that differ only in
            // it do not share a file.
            Assert.NotEqual(company.path, new Lettre("2027", "03", 0, 2).path);

            MainWindow w = new MainWindow();
            MethodInfo load = typeof(MainWindow).GetMethod("FnLoadEnvelop", BindingFlags.NonPublic | BindingFlags.Instance);
            // FnLoadEnvelop is private, so it is invoked by reflection. n keeps the count read,
            // which is the index the new envelope will take.
            load.Invoke(w, null);
            int n = w.NbrEnvelop;
            Envelop env = new Envelop("2031", "11");
            env.FnCreateLetter(1, 2);
            env.FnCreateLetter("Jean.Marc", "Dupont", 1, 0);
            // The envelope is stored at index NbrEnvelop, which is then incremented before
            // everything is written back.
            w.myEnvelop[w.NbrEnvelop++] = env;
            w.FnWriteEnvelop();

            MainWindow w2 = new MainWindow();
            load.Invoke(w2, null);
            // A second window reloads from storage, so the envelope is checked as it was written,
            // not as it is held in memory.
            Envelop read = w2.myEnvelop[n];
            Assert.Equal(n + 1, w2.NbrEnvelop);
            Assert.Equal(new[] { "2031", "11" }, new[] { read.YYYY, read.MM });
            Assert.Equal(env.myLettre.Take(2).Select(l => l.path), read.myLettre.Take(read.NbrLettre).Select(l => l.path));
            // The company letter reads back with type 0 and the person letter with type 1.
            Assert.Equal(new[] { 0, 1 }, read.myLettre.Take(2).Select(l => l.Type));

            // Lowering the count and writing again removes the added envelope, leaving storage as
            // it was before the test.
            w2.NbrEnvelop = n;
            w2.FnWriteEnvelop();
        }
    }
}
