/*
 * Runs the jobs behind the main window's menus by building each menu's form on a started window
 * and invoking its private Load and button handlers by name. Started runs Prepare and the login,
 * then only the parts of the start that the forms read. Answering closes the message boxes a
 * handler opens and collects their texts, while MailsWith and Pages read what a job leaves in the
 * mail folder or on printed pages. Tests mark their data with random tokens and put back or delete
 * what they write, since all of them share the program folder and one mail folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace horaire.Tests
{
    /// <summary>
    /// The jobs the menus open (issue 7), each through the form the menu opens, on a main window
    /// set up as the licence and the start set it up.
    /// </summary>
    public class MenusTests
    {
        /// <summary>
        /// Each file in this folder is one received mail whose X-RcptTo lines name its recipients;
        /// tests find their own mails by a token in the text.
        /// </summary>
        private const string MailDir = "/tmp/horaire-mail/new";

        // The start behind the licence and the login, up to what the menus' forms read:
        // MainWindow_Load's places, calendars and mail settings.
        private static MainWindow Started()
        {
            // Prepare leaves the data folder and users ready; only the parts of Load that the
            // forms need are repeated below, so no panels or menus are built.
            MainWindow w = MainWindowStart.Prepare();
            Assert.True(MainWindowStart.Login(w, "admin.admin", "admin"));
            w.entr = EntrepriseManager.GetTableauEntreprisesFromDB();
            w.FnLoadCalYear(w.date.Year);
            w.FnLoadCalYear(w.date.Year - 1);
            w.FnLoadCalYear(w.date.Year + 1);
            MainWindowStart.Call(w, "FnInitCalYear");
            w.MyEmail = emailMgr.GetEmailInstanceAndConfigFromCloud();
            return w;
        }

        private static T Field<T>(object form, string name)
        {
            return MainWindowStart.Get<T>(form, name);
        }

        private static void Click(object form, string handler)
        {
            // Handlers take a sender and EventArgs; the sender passed is null, and exceptions come
            // out unwrapped through Call.
            MainWindowStart.Call(form, handler, null, EventArgs.Empty);
        }

        // Runs a handler that shows message boxes, answers each box of this thread with answer and
        // gives back the texts shown.
        private static List<string> Answering(DialogResult answer, Action act)
        {
            List<string> shown = new List<string>();
            // A Windows Forms timer ticks on this thread's message loop, which keeps running while
            // a modal box is open, so a tick can reach the box the handler is waiting on.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only modal forms created on this thread are answered; setting DialogResult
                    // on a modal form closes it and makes the box return answer.
                    if (f.Modal && !f.InvokeRequired)
                    {
                        // Message boxes keep their text in a private msgbox_text field; for any
                        // other modal form the title is recorded instead.
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        shown.Add(text != null ? (string)text.GetValue(f) : f.Text);
                        f.DialogResult = answer;
                    }
                }
            };
            timer.Start();
            // The timer is stopped and disposed in finally, so a failing handler does not leave it
            // ticking into the next test.
            try
            {
                act();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return shown;
        }

        // The mails of the sink that contain token, waiting a little for them to arrive.
        private static List<string> MailsWith(string token, int expected)
        {
            List<string> found = new List<string>();
            // There are up to 50 reads 200 ms apart, about ten seconds in all. The loop ends early
            // once enough mails match and may return fewer, which the callers' Single and Contains
            // then reject.
            for (int i = 0; i < 50 && found.Count < expected; i++)
            {
                // Every pass reads all files again, so mails arriving between passes are seen.
                found = Directory.GetFiles(MailDir).Select(File.ReadAllText).Where(m => m.Contains(token)).ToList();
                if (found.Count < expected)
                {
                    Thread.Sleep(200);
                }
            }
            return found;
        }

        // Opens the mail settings as the menu does; the settings the test saves are put back after.
        private static void WithMailCfg(Action<MainWindow, FrmMailCfg> test)
        {
            MainWindow w = Started();
            // The settings are read before the test changes them; finally writes them back even
            // when an assertion fails, so the next test starts from the same settings.
            email before = emailMgr.GetEmailInstanceAndConfigFromCloud();
            try
            {
                FrmMailCfg f = new FrmMailCfg(w);
                Click(f, "FrmMailCfg_Load");
                test(w, f);
            }
            finally
            {
                w.MyEmail = before;
                w.FnSaveEmailCfg(0);
            }
        }

        [Fact]
        public void MailSettingsAreSavedAndKeptAfterARestart()
        {
            WithMailCfg((w, f) =>
            {
                // A random eight-character suffix makes the saved value differ from any earlier
                // run, so a passing check cannot come from old data.
                string name = "Planning A1 " + Guid.NewGuid().ToString("N").Substring(0, 8);
                f.TBDetails[0].Text = name;
                f.TBDetails[7].Text = "secretariat.a1@company.example";
                Click(f, "BTOK_Click");

                // A second started window reads the settings again from storage, which is the
                // restart being checked.
                email reloaded = Started().MyEmail;
                Assert.Equal(name, reloaded.From);
                Assert.Equal("secretariat.a1@company.example", reloaded.SecretariatSocial);
                // Server and port were not edited, so they must come back as the first window
                // holds them after the save.
                Assert.Equal(w.MyEmail.ServerSend, reloaded.ServerSend);
                Assert.Equal(w.MyEmail.Port, reloaded.Port);
            });
        }

        [Fact]
        public void TestMailArrivesAtTheSink()
        {
            WithMailCfg((w, f) =>
            {
                string name = "Test A1 " + Guid.NewGuid().ToString("N").Substring(0, 8);
                f.TBDetails[0].Text = name;

                // The test button must show exactly one box, which is answered OK and its text
                // kept.
                List<string> shown = Answering(DialogResult.OK, () => Click(f, "BTTest_Click"));

                Assert.StartsWith("Un email a été envoyé à votre adresse: " + w.MyEmail.AddressEmail, shown.Single());
                string mail = MailsWith(name, 1).Single();
                Assert.Contains("test en cours", mail);
                // The recipient header shows that the test mail went to the configured address.
                Assert.Contains("X-RcptTo: " + w.MyEmail.AddressEmail, mail);
            });
        }

        [Fact]
        public void PortThatIsNotANumberGivesTheTestMailsError()
        {
            WithMailCfg((w, f) =>
            {
                // A port with a letter in it makes the test send fail; the expected text begins
                // with the error prefix and the exception's type name.
                f.TBDetails[6].Text = "25a";

                List<string> shown = Answering(DialogResult.OK, () => Click(f, "BTTest_Click"));

                Assert.StartsWith("Erreur:\r\nSystem.FormatException", shown.Single());
            });
        }

        [Fact]
        public void MessageToTwoEmployeesArrivesForBoth()
        {
            MainWindow w = Started();
            string[] to = { "anne.a1@company.example", "bruno.a1@company.example" };
            for (int i = 0; i < 2; i++)
            {
                // Two employees fill the first two slots and NbrEmployee is set to 2, so the form
                // lists them as its first two check boxes.
                w.emp[i] = new employe("a1.mail" + i);
                w.emp[i].FirstName = i == 0 ? "Anne" : "Bruno";
                w.emp[i].LastName = "Martin";
                w.emp[i].email = to[i];
            }
            w.NbrEmployee = 2;
            FrmMailCom f = new FrmMailCom(w, w.listSocForZoneFiltering, w.ShowOnlySoc);
            Click(f, "FrmMailCom_Load");
            string subject = "[A1] Reunion " + Guid.NewGuid().ToString("N").Substring(0, 8);
            Field<TextBox>(f, "TBTitle").Text = subject;
            // The body text is put before whatever text the form's Load placed in the box.
            Field<TextBox>(f, "TBDetail").Text = "Reunion lundi a 9h." + Field<TextBox>(f, "TBDetail").Text;
            CheckBox[] boxes = Field<CheckBox[]>(f, "CKBList");
            boxes[0].Checked = true;
            boxes[1].Checked = true;

            Answering(DialogResult.OK, () => Click(f, "BTSend_Click"));

            List<string> mails = MailsWith(subject, 2);
            foreach (string address in to)
            {
                // Each address must appear on a line starting with X-RcptTo in some mail that
                // holds the body text.
                Assert.Contains(mails, m => m.Contains("Reunion lundi") && m.Split('\n').Any(l => l.StartsWith("X-RcptTo:") && l.Contains(address)));
            }
        }

        [Fact]
        public void ExportThenImportCopiesTheScheduleFiles()
        {
            MainWindow w = Started();
            DateTime day = new DateTime(2025, 3, 4);
            // The name joins the year and the unpadded day of year, the same pattern FnDayFile in
            // the monthly tests uses for day files.
            string name = day.Year + "" + day.DayOfYear + ".a1export.cal";
            // There are nine lines per active place, each tagged with its place i / 9: with two
            // places, i = 10 gives Hours1:10.
            string[] lines = Enumerable.Range(0, w.NbrActivePlace * 9).Select(i => "Hours" + (i / 9) + ":" + i).ToArray();
            File.WriteAllLines("data/historic/" + name, lines);
            string folder = Path.Combine(Path.GetTempPath(), "a1export" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            FrmImportExportData export = new FrmImportExportData(w, 1);
            Field<TextBox>(export, "TBPath").Text = folder;
            Field<CheckBox>(export, "CKBCopyALL").Checked = true;
            Field<DateTimePicker>(export, "DTPStart").Value = day;
            Field<DateTimePicker>(export, "DTPStop").Value = day;
            // The export's closing box is answered OK.
            Answering(DialogResult.OK, () => Click(export, "BTStart_Click"));
            // The export writes into a subfolder named after the start and stop dates in yyyyMMdd
            // with the _complet suffix.
            string exported = Path.Combine(folder, "20250304_20250304_complet", name);
            Assert.Equal(lines, File.ReadAllLines(exported));

            // The data file is deleted before the import, so finding it again proves that the
            // import copied it back.
            File.Delete("data/historic/" + name);
            FrmImportExportData import = new FrmImportExportData(w, 0);
            Field<TextBox>(import, "TBPath").Text = Path.GetDirectoryName(exported);
            Field<CheckBox>(import, "CKBCopyALL").Checked = true;
            // Every question of the import is answered Yes, and the last box shown must be the
            // completion message.
            List<string> shown = Answering(DialogResult.Yes, () => Click(import, "BTStart_Click"));

            Assert.Equal("Importation terminée", shown.Last());
            Assert.Equal(lines, File.ReadAllLines("data/historic/" + name));
            File.Delete("data/historic/" + name);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void BirthdayListShowsBirthdaysAndAges()
        {
            MainWindow w = Started();
            // Two months back and thirty years earlier means the birthday has already passed this
            // year, so the age shown is 30.
            DateTime born = DateTime.Today.AddMonths(-2).AddYears(-30);
            w.emp[0] = new employe("a1.annif0");
            w.emp[0].FirstName = "Claire";
            w.emp[0].LastName = "Dubois";
            // Birth dates are stored as ddMMyyyy; the second employee has none and must show the
            // unknown-date line.
            w.emp[0].BirthDate = born.ToString("ddMMyyyy");
            w.emp[1] = new employe("a1.annif1");
            w.emp[1].FirstName = "Marc";
            w.emp[1].LastName = "Leroy";
            w.NbrEmployee = 2;

            Birthday f = new Birthday(w);
            Click(f, "Birthday_Load");
            string[] rows = Field<TextBox>(f, "TXTBAnnif").Lines;

            // Both names are padded to 25 characters before the colon: 13 + 12 and 10 + 15.
            Assert.Contains("Claire Dubois" + new string(' ', 12) + " : " + born.ToString("dd'/'MM'/'yyyy") + " -->         30 ans", rows);
            Assert.Contains("Marc Leroy" + new string(' ', 15) + " : Date d'anniversaire non connue", rows);
            // Six lines on pages of three go on two pages.
            Assert.Equal(2, Pages(f, "TXTBAnnif", 3));
        }

        // Prints the box's text as BTPrint_Click sets it up, on pages as high as lines rows of
        // 10 pt, answering the print's boxes; gives back the number of pages, the text all read.
        private static int Pages(Form f, string box, int lines)
        {
            // The reader is set as BTPrint_Click would set it, and the page handler consumes it
            // line by line across calls.
            MainWindowStart.Set(f, "myReader", new StringReader(Field<TextBox>(f, box).Text));
            int pages = 0;
            using (Bitmap b = new Bitmap(600, 600))
            using (Graphics g = Graphics.FromImage(b))
            using (Font font = new Font("Courier New", 10f))
            {
                // The height fits the given number of lines of the 10 pt font plus one pixel; the
                // same rectangle is passed as both the margins and the page bounds.
                Rectangle page = new Rectangle(0, 0, 600, (int)(font.GetHeight(g) * lines) + 1);
                PrintPageEventArgs e;
                // The 100-page cap stops the loop if the handler keeps HasMorePages true.
                do
                {
                    e = new PrintPageEventArgs(g, page, page, null);
                    Answering(DialogResult.OK, () => MainWindowStart.Call(f, "myPrintDocument_PrintPage", f, e));
                    pages++;
                } while (e.HasMorePages && pages < 100);
            }
            // Peek returns -1 once the whole text has been read, so no line was left unprinted.
            Assert.Equal(-1, Field<StringReader>(f, "myReader").Peek());
            return pages;
        }

        [Fact]
        public void SchoolHolidayDayIsKeptAfterClosingAndReopening()
        {
            int year = DateTime.Today.Year;
            DateTime day = new DateTime(year, 10, 29);
            string row = day.ToString("dd/MM/yyyy") + " : Congé scolaire";

            // Each open uses a new started window, so what the form shows comes from what was
            // saved, not from the earlier form's memory.
            CalSchoolHoliday f = OpenCalendar(year);
            Field<DateTimePicker>(f, "DTSta").Value = day;
            Field<DateTimePicker>(f, "DTSto").Value = day;
            // Add and then Close: the reopened form must list the day, so closing keeps the
            // change.
            Click(f, "BTAdd_Click");
            Click(f, "BTClose_Click");

            CalSchoolHoliday again = OpenCalendar(year);
            Assert.Contains(row, Field<TextBox>(again, "TXTBHoliday").Lines);

            Field<DateTimePicker>(again, "DTSta").Value = day;
            Field<DateTimePicker>(again, "DTSto").Value = day;
            // The same one-day range is deleted and the form closed, so a later open must leave
            // the day out.
            Click(again, "BTDel_Click");
            Click(again, "BTClose_Click");
            Assert.DoesNotContain(row, Field<TextBox>(OpenCalendar(year), "TXTBHoliday").Lines);

            // A year whose days are all flagged prints its 367 lines at 6 pt on pages of 60 rows of 10 pt.
            CalSchoolHoliday all = OpenCalendar(2036);
            // 2036 is a leap year, so the range from its first to its last day flags 366 days.
            Field<DateTimePicker>(all, "DTSta").Value = new DateTime(2036, 1, 1);
            Field<DateTimePicker>(all, "DTSto").Value = new DateTime(2036, 12, 31);
            Click(all, "BTAdd_Click");
            Assert.Equal(4, Pages(all, "TXTBHoliday", 60));
        }

        // A new window loads the calendars at its start, then the form of the menu opens.
        private static CalSchoolHoliday OpenCalendar(int year)
        {
            // CalSchoolHoliday_Load is invoked directly, as showing the form would invoke it, for
            // the given year.
            CalSchoolHoliday f = new CalSchoolHoliday(Started(), year);
            Click(f, "CalSchoolHoliday_Load");
            return f;
        }
    }
}
