/*
 * Drives the main planning window through its handlers and checks the results in the grid cells,
 * the database and the mail sink folder. The driven parts are the day editor, the weekly
 * templates, creating, editing and deleting employees, availability, the information-sheet mail
 * and the demo. Each test first stores its employees directly and then starts the window with
 * Opened, which keeps the window in a field that Dispose releases. Modal dialogs are driven by
 * Through: a Windows Forms timer polls the open forms while the blocking handler runs, answers
 * message boxes and hands each new modal form to the next step, which presses buttons through
 * Press. The last tests check the hour-limit, holiday-copy and work-day rules on a window built in
 * memory by With, which has no Load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace horaire.Tests
{
    /// <summary>
    /// The day editor, the weekly templates and the employee rows (issue 5), through the handlers
    /// of the grid on a main window started behind the licence; then the checks they rest on.
    /// </summary>
    public class EmployeeAndDayTests : IDisposable
    {
        /// <summary>
        /// Set by Opened and by the demo test as soon as the window exists, so Dispose releases it
        /// even when a later assertion fails.
        /// </summary>
        private MainWindow opened;

        public void Dispose()
        {
            if (opened != null)
                opened.Dispose();
        }

        // An employee of place 0 as NewEmployee makes it, stored in the database.
        private static void Stored(string first, string last, float maxHoursWeek = 0)
        {
            // The constructor takes the last name before the first; EmpID is set to "first.last",
            // which is the key Row and the SQL checks search for.
            employe e = new employe(last, first, "255:200:120:40", 0);
            e.EmpID = first + "." + last;
            e.MaxHoursWeek = maxHoursWeek;
            EmployeeManager.CreateOneEmployeeToDB(e, "QA01");
        }

        // The start behind the licence (MainWindowStart), whose last step shows the window: its
        // Load, already done by the helper, is not run a second time.
        private MainWindow Opened()
        {
            // Stored in the field before the login is asserted, so a failed login still leaves the
            // window for Dispose.
            MainWindow w = opened = MainWindowStart.Prepare();
            Assert.True(MainWindowStart.Login(w, "admin.admin", "admin"));
            // Delegate equality holds when the target and the method are the same, so this removes
            // the subscribed MainWindow_Load. Without it, showing the window would run Load a
            // second time after MainWindowStart.Load has done it.
            w.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), w, "MainWindow_Load");
            MainWindowStart.Load(w);
            return w;
        }

        private static int Row(MainWindow w, string empID)
        {
            // Gives -1 when the employee is not loaded, which the delete test relies on; null
            // entries are skipped because emp has unused slots past the loaded employees.
            return Array.FindIndex(w.emp, e => e != null && e.EmpID == empID);
        }

        private static T Ctl<T>(Form f, string name) where T : Control
        {
            // Searches nested controls too; if no control has that name, the [0] index throws,
            // which fails the test at the missing control.
            return (T)f.Controls.Find(name, true)[0];
        }

        // Clicks the buttons one after the other, once the step has handed the form back.
        private static void Press(Form f, params string[] buttons)
        {
            // The clicks are posted to the message queue, so they run after the step returns. When
            // a click opens a modal dialog, PerformClick blocks until that dialog closes, so the
            // listed buttons act strictly one after another.
            f.BeginInvoke((Action)(() =>
            {
                foreach (string b in buttons)
                {
                    Ctl<Button>(f, b).PerformClick();
                }
            }));
        }

        /// <summary>
        /// Reads the stored hours for one employee over a one-day inclusive period, taking start
        /// and end as the same day.
        /// </summary>
        private static float Stored(MainWindow w, int k, DateTime day)
        {
            return EZH_Planning_Horaire_Manager.GetTotalHoursWorkedForDaysPeriodInclusiveAndEmployee(day, day, w.emp[k]);
        }

        // Runs a handler that opens windows modally. Each open form of type T gets its step once,
        // in order; a message box is answered with its first button (Oui, OK) and its text kept.
        private static List<string> Through(Action handler, params Action<Form>[] steps)
        {
            // Message box texts in the order the boxes appeared, returned so tests can compare
            // them.
            List<string> shown = new List<string>();
            // A form stays in OpenForms until it closes, so this set keeps each form from being
            // handled again on later ticks.
            HashSet<Form> done = new HashSet<Form>();
            int next = 0;
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the modal
            // loop that the handler's dialog runs while handler() is blocked.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // A snapshot is taken because answering a box can close forms and change OpenForms
                // during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (done.Contains(f) || !f.Visible)
                        continue;
                    // A form that has a private msgbox_text field is taken as a message box; every
                    // other form can only be a step target.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        done.Add(f);
                        shown.Add((string)text.GetValue(f));
                        // The box's first button in control order is clicked, which the tests
                        // count on being Oui or OK.
                        Button first = f.Controls.OfType<Button>().First();
                        f.BeginInvoke((Action)(() => first.PerformClick()));
                    }
                    else if (f.Modal && next < steps.Length)
                    {
                        done.Add(f);
                        // The current index picks the step before next is incremented, so steps
                        // run in the order the dialogs open.
                        steps[next++](f);
                    }
                }
            };
            timer.Start();
            try
            {
                handler();
            }
            finally
            {
                // Disposed in finally so that, even when the handler throws, the timer stops
                // answering dialogs during the following tests.
                timer.Dispose();
                // Closed dialogs are not disposed; under Mono their finalizers fail at unload.
                foreach (Form f in done)
                {
                    f.Dispose();
                }
            }
            // Reached only when the handler returned normally; a dialog that never opened leaves
            // next short and fails here.
            Assert.Equal(steps.Length, next);
            return shown;
        }

        // The day editor's step: row k works from start to stop in the shift, then Valider.
        private static Action<Form> Periods(int k, int tt, string start, string stop)
        {
            // Each shift tt uses three cells after the name column: a tick at 1+3·tt, the start at
            // 2+3·tt and the stop at 3+3·tt. For example, tt = 2 writes cells 7, 8 and 9.
            return f =>
            {
                DataGridView g = Ctl<DataGridView>(f, "DGVTimeTable");
                g.Rows[k].Cells[1 + tt * 3].Value = true;
                g.Rows[k].Cells[2 + tt * 3].Value = start;
                g.Rows[k].Cells[3 + tt * 3].Value = stop;
                // Valider is posted, so the grid edits above are in place before the editor
                // validates them.
                Press(f, "BTOK");
            };
        }

        [Fact]
        public void HoursEnteredForADayAreStoredAndShownAndAMaximumPassedIsWarned()
        {
            // The weekly maximum of 4 hours is set low so that the 4.5 hours entered below go over
            // it and raise the warning.
            Stored("Adelin", "Jourdain", 4);
            MainWindow w = Opened();
            w.FnShowWeek(1);
            int k = Row(w, "Adelin.Jourdain");

            // The second index of ButtonDays is the day column, the same index used for CaseHDaily
            // and TabDateWeekYYYYMMDD below.
            List<string> shown = Through(() => w.ButtonDays_Click(w.ButtonDays[0, 2], EventArgs.Empty), Periods(k, 0, "10:00", "14:30"));

            // 10:00 to 14:30 gives 4.5 hours, stored as a float and shown in the grid with a
            // decimal comma as "4,5".
            Assert.Equal(4.5f, Stored(w, k, TranslateDate.TranslateStringToDate(w.TabDateWeekYYYYMMDD[2])));
            Assert.Equal("4,5", w.CaseHDaily[k, 2].Text);
            Assert.Equal("4,5", w.CaseHWeek[k].Text);
            Assert.EndsWith("4,5h", w.ButtonDays[0, 2].Text);
            // The over-maximum warning is the one message box expected; Through answered it with
            // its first button.
            Assert.Contains(shown, m => m.Contains("Adelin Jourdain : 4,5 h ( max 4 h )"));
        }

        [Fact]
        public void ABlockedDayAsksTheReasonFirstAndIsThenEdited()
        {
            Stored("Barnabe", "Passe");
            MainWindow w = Opened();
            w.FnShowWeek(999);
            int k = Row(w, "Barnabe.Passe");

            // The blocked day opens two modal dialogs in turn: the reason form first, then the day
            // editor, each matched to one step in that order.
            Through(() => w.ButtonDays_Click(w.ButtonDays[1, 0], EventArgs.Empty),
                f =>
                {
                    Ctl<ComboBox>(f, "CBReasons").SelectedItem = "Remplacement";
                    Press(f, "BTOK");
                },
                Periods(k, 2, "18:00", "22:00"));

            // Shift 2 from 18:00 to 22:00 gives the 4 hours expected here.
            Assert.Equal(4f, Stored(w, k, TranslateDate.TranslateStringToDate(w.TabDateWeekYYYYMMDD[0])));
            // The select returns the fields of a row joined by '|' and ends each row with ';',
            // which is trimmed. The row also carries the logged-in user's DBID.
            Assert.Equal("1|" + w.EZH_User_login.DBID + "|2", SQLQuery.FnExecSelectQuery("SELECT IDPOS, IDEmploye, IDReason FROM EZH_Unblock_Day_POS WHERE DateUnblock = ? ;", TranslateDate.TranslateStringToDate(w.TabDateWeekYYYYMMDD[0]).ToString("yyyy-MM-dd")).TrimEnd(';'));
        }

        [Fact]
        public void ATemplateSavedInOneWeekGivesTheSameHoursInAnother()
        {
            Stored("Celestin", "Modele");
            MainWindow w = Opened();
            w.FnShowWeek(2);
            int k = Row(w, "Celestin.Modele");
            // Shift 1 from 14:00 to 19:30 on day column 4 is the content that template A saves.
            Through(() => w.ButtonDays_Click(w.ButtonDays[0, 4], EventArgs.Empty), Periods(k, 1, "14:00", "19:30"));
            // BTSaveA and BTClose run inside one posted callback, so the template is saved before
            // the dialog closes.
            Through(() => w.CaseEmpHoraireNbr_Click(w.CaseEmpHoraireNbr[k], EventArgs.Empty), f => Press(f, "BTSaveA", "BTClose"));

            w.FnShowWeek(3);
            // The row is looked up again after the week changes instead of reusing the earlier k.
            k = Row(w, "Celestin.Modele");
            // The new week starts empty on that day, so any hours seen after the load come from
            // the template.
            Assert.Equal("", w.CaseHDaily[k, 4].Text);
            Through(() => w.CaseEmpHoraireNbr_Click(w.CaseEmpHoraireNbr[k], EventArgs.Empty), f => Press(f, "BTLoadA", "BTClose"));

            Assert.Equal("A", w.CaseEmpHoraireNbr[k].Text);
            Assert.Equal("5,5", w.CaseHDaily[k, 4].Text);
            Assert.Equal(5.5f, Stored(w, k, TranslateDate.TranslateStringToDate(w.TabDateWeekYYYYMMDD[4])));
            // Times are stored as hhmm integers indexed by place, day and shift, so 14:00 is 1400
            // at place 0, day 4, shift 1.
            Assert.Equal(1400, w.emp[k].TabHourTTStartN[0, 4, 1]);
            Assert.Equal(1930, w.emp[k].TabHourTTEndN[0, 4, 1]);
        }

        [Fact]
        public void AMultiLoadForOnePlaceLeavesTheEmployeesOfOtherPlacesAsTheyWere()
        {
            Stored("Denis", "Gabarit");
            employe other = new employe("Ailleurs", "Emile", "255:200:120:40", 0);
            other.EmpID = "Emile.Ailleurs";
            // The second employee belongs to place 1, so a multi load for place 0 must not touch
            // them.
            other.PrimaryPlace = 1;
            EmployeeManager.CreateOneEmployeeToDB(other, "QA01");
            MainWindow w = Opened();
            w.FnShowWeek(5);
            DateTime day = TranslateDate.TranslateStringToDate(w.TabDateWeekYYYYMMDD[2]);
            foreach (string id in new[] { "Denis.Gabarit", "Emile.Ailleurs" })
            {
                // Each employee gets one 4-hour row on day column 2, with IDMainPOS matching their
                // own place.
                SQLQuery.FnExecInsertQuery("INSERT INTO EZH_Planning_Horaire (DBIDEmp, DateTimeStart, DateTimeStop, PlageHoraire, IDMainPOS, HoursWorked) VALUES (?, ?, ?, 0, ?, 4) ;", EmployeeManager.GetDBIDforEmpID(id), day.ToString("yyyy-MM-dd") + " 10:00:00", day.ToString("yyyy-MM-dd") + " 14:00:00", id == "Denis.Gabarit" ? 0 : 1);
            }
            // Showing the week again makes the grid read the rows inserted after it was first
            // drawn.
            w.FnShowWeek(5);
            int k = Row(w, "Denis.Gabarit");
            int o = Row(w, "Emile.Ailleurs");

            Through(() => w.CaseEmpHoraireNbr_Click(w.CaseEmpHoraireNbr[k], EventArgs.Empty), f =>
            {
                // Index 0 of the place list is the first employee's place, and the multi load is
                // then run for that place.
                Ctl<ComboBox>(f, "CBPlaceA").SelectedIndex = 0;
                Press(f, "BTSaveA", "BTMultiLoadA", "BTClose");
            });

            Assert.Equal("A", w.CaseEmpHoraireNbr[k].Text);
            Assert.NotEqual("A", w.CaseEmpHoraireNbr[o].Text);
            // The other place's employee still shows the 4 inserted hours and has no template
            // letter.
            Assert.Equal("4", w.CaseHDaily[o, 2].Text);
            Assert.Equal(4f, Stored(w, o, day));
        }

        [Fact]
        public void ANewEmployeeAppearsWithABarCodeAndATakenFirstNameIsRefused()
        {
            MainWindow w = Opened();
            // Builds a step that fills both names and then presses the given buttons in one posted
            // callback.
            Action<Form> named(string first, string last, params string[] buttons)
            {
                return f =>
                {
                    Ctl<TextBox>(f, "TXTBFirstName").Text = first;
                    Ctl<TextBox>(f, "TXTBLastName").Text = last;
                    Press(f, buttons);
                };
            }
            Through(() => MainWindowStart.Call(w, "BtnNewEmp_Click", null, EventArgs.Empty), named("Dorian", "Nouveau", "BtnOK"));
            // A refused name leaves the dialog open, so this step also needs BtnClose to end the
            // modal call.
            List<string> shown = Through(() => MainWindowStart.Call(w, "BtnNewEmp_Click", null, EventArgs.Empty), named("Dorian", "Autre", "BtnOK", "BtnClose"));

            int k = Row(w, "Dorian.Nouveau");
            Assert.Equal("Dorian Nouveau", w.CaseEmp[k].Text);
            // A non-empty bar code is required for the stored employee.
            Assert.NotEqual("", SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT CodeBarre FROM Employee WHERE IDEmployee = ? ;", "Dorian.Nouveau"));
            Assert.Equal(new[] { "Un employé porte déjà ce prénom" }, shown);
            // The refused employee is not stored at all.
            Assert.Equal(0, SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM Employee WHERE IDEmployee = ? ;", "Dorian.Autre"));

            // A refused name with "OK et Nouveau" keeps what was typed.
            string kept = null;
            shown = Through(() => MainWindowStart.Call(w, "BtnNewEmp_Click", null, EventArgs.Empty), f =>
            {
                Ctl<TextBox>(f, "TXTBFirstName").Text = "Jean Luc";
                Ctl<TextBox>(f, "TXTBLastName").Text = "Blanc";
                // Posted so that the click, reading the kept text and closing all happen inside
                // the dialog's loop. The last name is read between BTOkNew and the close.
                f.BeginInvoke((Action)(() =>
                {
                    Ctl<Button>(f, "BTOkNew").PerformClick();
                    kept = Ctl<TextBox>(f, "TXTBLastName").Text;
                    Ctl<Button>(f, "BtnClose").PerformClick();
                }));
            });
            // The refusal comes from the space in the first name, and the last name typed before
            // it is kept.
            Assert.Equal(new[] { "Il y a un blanc dans le prénom" }, shown);
            Assert.Equal("Blanc", kept);
        }

        [Fact]
        public void AnEditedEmployeeKeepsTheEditAfterAReloadAndADeletedOneDisappears()
        {
            Stored("Eloise", "Fiche");
            MainWindow w = Opened();
            int k = Row(w, "Eloise.Fiche");
            Through(() => w.CaseEmp_Click(w.CaseEmp[k], EventArgs.Empty), f =>
            {
                Ctl<TextBox>(f, "TBEmail").Text = "eloise.fiche@company.example";
                Ctl<TextBox>(f, "TXTBAC").Text = "Liège";
                Press(f, "BTSave");
            });

            // FnShowWeek(0) reloads the employees, so the assertions below see stored values
            // instead of the ones edited in memory.
            w.FnShowWeek(0);
            k = Row(w, "Eloise.Fiche");
            Assert.Equal("eloise.fiche@company.example", w.emp[k].email);
            // The accent typed in the city does not come back after the reload.
            Assert.Equal("Liege", w.emp[k].City);

            // No steps are given: the confirmation box is answered Oui and the notice that follows
            // is answered OK.
            List<string> shown = Through(() => w.BtnDel_Click(w.BtnDel[k], EventArgs.Empty));
            Assert.Equal(new[] { "Voulez vous supprimer l'employé :Eloise Fiche ?", "L'employé Eloise Fiche a été supprimé." }, shown);
            Assert.Equal(-1, Row(w, "Eloise.Fiche"));
            // Deleting sets Active to "0" and keeps the row; Row's -1 above only shows the
            // employee is gone from the grid.
            Assert.Equal("0", SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT Active FROM Employee WHERE IDEmployee = ? ;", "Eloise.Fiche"));
        }

        [Fact]
        public void TheTableSortedByNameDeletesTheEmployeeOfTheClickedRow()
        {
            Stored("Zoe", "Tri");
            MainWindow w = Opened();
            using (FrmTest t = new FrmTest(w.emp, w, 40, 130))
            {
                t.Show();
                DataGridView g = Ctl<DataGridView>(t, "DGVMain");
                // After the descending sort, grid row 0 is no longer in emp order; the first
                // message must name the employee shown in that row.
                g.Sort(g.Columns[13], System.ComponentModel.ListSortDirection.Descending);
                // Later boxes are answered with their first button as Through does; only the
                // confirmation text is checked.
                List<string> shown = Through(() => MainWindowStart.Call(t, "DGVFnOnClick_CellClick", g, new DataGridViewCellEventArgs(0, 0)));
                Assert.Equal("Voulez vous supprimer l'employé :Zoe Tri ?", shown[0]);
            }
        }

        [Fact]
        public void AvailabilityWithAStopBeforeItsStartIsRefusedAndAGoodOneIsShownAgain()
        {
            Stored("Gaspard", "Dispo");
            MainWindow w = Opened();
            int k = Row(w, "Gaspard.Dispo");
            string[] again = null;
            // One step opens the availability form twice through BTDispo, because each click
            // blocks until its form closes. The next two steps take those two forms in order: the
            // first is edited and the second is read back.
            List<string> shown = Through(() => w.CaseEmp_Click(w.CaseEmp[k], EventArgs.Empty), f => Press(f, "BTDispo", "BTDispo", "BTClose"), f => f.BeginInvoke((Action)(() =>
            {
                // DGVDay[1] is the grid of day 1, the day named in the refusal message.
                DataGridViewRow row = ((FrmEmpRecAct)f).DGVDay[1].Rows[0];
                // Start 1400 after stop 1000 makes the first OK show the refusal; the form stays
                // open for the corrected values.
                row.Cells[0].Value = "1400";
                row.Cells[1].Value = "1000";
                Ctl<Button>(f, "BTOK").PerformClick();
                row.Cells[1].Value = "1800";
                row.Cells[2].Value = "NON";
                // The erased text of the bound Détail cell, as the .NET grid stores it (Mono's keeps "").
                row.Cells[3].Value = row.Cells[3].InheritedStyle.DataSourceNullValue;
                Ctl<Button>(f, "BTOK").PerformClick();
            })), f =>
            {
                // Convert.ToString gives "" for null and for DBNull, so the Détail cell reads ""
                // whichever empty value the grid kept.
                again = ((FrmEmpRecAct)f).DGVDay[1].Rows[0].Cells.Cast<DataGridViewCell>().Take(4).Select(c => Convert.ToString(c.Value)).ToArray();
                Press(f, "BTClose");
            });

            Assert.Equal(new[] { "Les heures sont incorrectes pour le jour 1 : 1400 > 1000" }, shown);
            Assert.Equal(new[] { "1400", "1800", "NON", "" }, again);
        }

        [Fact]
        public void TheInformationSheetPdfReachesTheMailSink()
        {
            Stored("Felicien", "Courrier");
            MainWindow w = Opened();
            int k = Row(w, "Felicien.Courrier");
            // The files already in the sink are listed first, so only mail sent by this test is
            // searched below.
            string[] before = Directory.GetFiles("/tmp/horaire-mail/new");

            // The employee form's BTResume opens the summary form, which the next step sends as a
            // PDF by mail and then closes.
            Through(() => w.CaseEmp_Click(w.CaseEmp[k], EventArgs.Empty), f => Press(f, "BTResume", "BTClose"), f => Press(f, "BTPDFMail", "BTClose"));

            string mail = null;
            // The mail is delivered asynchronously, so the folder is polled up to 50 times at 100
            // ms, about 5 seconds.
            for (int i = 0; i < 50 && mail == null; i++)
            {
                mail = Directory.GetFiles("/tmp/horaire-mail/new").Except(before).Select(File.ReadAllText).FirstOrDefault(m => m.Contains("Fiche travailleur"));
                Thread.Sleep(100);
            }
            Assert.NotNull(mail);
            // The attachment's name carries "Fiche." followed by the employee's EmpID.
            Assert.Contains("Fiche.Felicien.Courrier", mail);
        }

        [Fact]
        public void TheDemoOfferedToAnEmptyGridLeavesItsEightEmployeesInTheGridAndTheCloud()
        {
            // A demo licence and a grid that loads no employee: every stored one is moved out of
            // the places for the test.
            SQLQuery.FnExecUpdateQuery("UPDATE Employee SET IDMainPos = IDMainPos + 1000 WHERE IDMainPos < 99 ;");
            // The demo writes its day files under Application.StartupPath, here the runner's folder.
            string data = Path.Combine(Application.StartupPath, "data");
            // True only when the test creates the folder, so finally deletes only what the test
            // made.
            bool made = !Directory.Exists(data);
            Directory.CreateDirectory(Path.Combine(data, "historic"));
            try
            {
                MainWindow w = opened = MainWindowStart.Prepare();
                Assert.True(MainWindowStart.Login(w, "admin.admin", "admin"));
                w.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), w, "MainWindow_Load");
                // Demo mode is set before Load so that Load finds no employees and offers the
                // demo.
                w.demo = 1;
                // Exactly one message box, the demo offer, is shown during Load and is accepted
                // with its first button.
                Assert.Single(Through(() => MainWindowStart.Load(w)));

                string[] names = { "Paul.Dupond", "Roger.Durant", "Marc.Dubois", "Eric.Sonnet", "Jan.Vanberg", "Andre.Jacob", "Gwen.Dumont", "Jessica.Lambil" };
                // The demo writes one day file per employee under historic, named after the first
                // displayed day and the EmpID.
                Assert.Equal("Hours0:3", File.ReadLines(Path.Combine(data, "historic", w.TabDateWeekYYYYDay[0] + ".Paul.Dupond.cal")).First());
                Assert.Equal(names, w.emp.Take(w.NbrEmployee).Select(e => e.EmpID));
                Assert.Equal("Paul Dupond", w.CaseEmp[0].Text);
                // Each demo employee is also stored in the database, since each gets a DBID.
                Assert.All(names, n => Assert.NotEqual("", EmployeeManager.GetDBIDforEmpID(n)));
                // Going back to today reloads the grid, and the eight employees come back in the
                // same order.
                MainWindowStart.Call(w, "BTToday_Click", null, EventArgs.Empty);
                Assert.Equal(names, w.emp.Take(w.NbrEmployee).Select(e => e.EmpID));
            }
            finally
            {
                // Runs before the restore, because at this point only demo employees have
                // IDMainPos below 99; the order matters.
                SQLQuery.FnExecDeleteQuery("DELETE FROM Employee WHERE IDMainPos < 99 ;");
                SQLQuery.FnExecUpdateQuery("UPDATE Employee SET IDMainPos = IDMainPos - 1000 WHERE IDMainPos >= 1000 ;");
                if (made)
                    Directory.Delete(data, true);
            }
        }

        // A window with the employees of the rule tests, none of them drawn.
        private static MainWindow With(params employe[] list)
        {
            // The window is never shown or loaded, so only the fields set here and by the tests
            // are in place.
            MainWindow w = new MainWindow();
            // CopyTo throws if the list does not fit in emp; the employees fill the first slots in
            // order.
            list.CopyTo(w.emp, 0);
            w.NbrEmployee = list.Length;
            return w;
        }

        private static employe Worker(string first, float mondayHours, float maxHoursWeek = 0)
        {
            employe e = new employe("Regle", first, "255:10:10:10", 0);
            // mondayHours goes to place 0, day 0, shift 0, and every worker also gets 10 hours at
            // place 1 on day 3, shift 2. The weekly total is therefore mondayHours + 10.
            e.TabHourDayN[0, 0, 0] = mondayHours;
            e.TabHourDayN[1, 3, 2] = 10;
            e.MaxHoursWeek = maxHoursWeek;
            return e;
        }

        [Fact]
        public void HourLimitsWarnAboveTheWeeklyLimitAndAboveTheEmployeesOwnMaximumOnly()
        {
            // Totals are 47, 46, 60, 41 and 40. Only 47 and 60 exceed the limit of 46, and only 41
            // exceeds its own maximum of 40; 40 against a maximum of 40 and 46 against 46 raise
            // nothing.
            MainWindow w = With(Worker("Haut", 37), Worker("Juste", 36), Worker("Libre", 50), Worker("Plafond", 31, 40), Worker("Sous", 30, 40));

            string week = "";
            string own = "";
            for (int l = 0; l < w.NbrEmployee; l++)
            {
                // Each call appends employee l to the message text it receives and returns it, so
                // the loop builds both texts.
                week = w.checkHourMax(l, week);
                own = w.checkHourMaxInd(l, own);
            }

            Assert.Equal("Les employés suivants dépassent la limite d'heures par semaine ( 46 h ) :\r\nHaut Regle : 47 h\r\nLibre Regle : 60 h", week);
            Assert.Equal("Les employés suivants dépassent leur maximum d'heures par semaine :\r\nPlafond Regle : 41 h ( max 40 h )", own);
            // Called with the index past the last employee, the check shows the accumulated text
            // in one message box.
            Assert.Equal(new[] { own }, Through(() => w.checkHourMaxInd(w.NbrEmployee, own)));
            // An empty accumulated text shows no box at all.
            Assert.Empty(Through(() => w.checkHourMax(w.NbrEmployee, "")));
        }

        [Fact]
        public void AHolidayIsNamedInTheCopyWarningAndAWorkingDayLeavesItUnchanged()
        {
            employe e = Worker("Conge", 8);
            e.list_EmpHoliday.Add(new EmpHoliday("Conge.Regle", new DateTime(2026, 3, 2), "Vacances", 1, 0));
            MainWindow w = With(e);

            // Day 61 of the year matches the holiday, so the warning names the employee and the
            // date. Day 62 is a working day and returns the text it was given unchanged.
            Assert.Equal("Congé, aucun horaire recopié pour :\r\nConge Regle : " + new DateTime(2026, 3, 2).ToString("dd/MM/yyyy"), w.FnCheckHolidayCopy(0, 2026, 61, ""));
            Assert.Equal("x", w.FnCheckHolidayCopy(0, 2026, 62, "x"));
        }

        [Fact]
        public void WorkDaysAreCountedPerSchoolPeriodWithTheDisplayedWeekAsTheGridShowsIt()
        {
            Stored("Ines", "Compte");
            employe e = Worker("Ines", 0);
            e.DBID = EmployeeManager.GetDBIDforEmpID("Ines.Compte");
            // Clears the 10 hours Worker puts at place 1, so the only in-memory hours are the 4 on
            // day column 2 of the displayed week.
            e.TabHourDayN[1, 3, 2] = 0;
            e.TabHourDayN[0, 2, 1] = 4;
            MainWindow w = With(e);
            w.TabDateWeekYYYYMMDD[0] = "20250714";
            // Two days are marked as school holidays, and Nbrmd tells the window that two entries
            // of md are in use.
            w.md[0] = new myDay("20250716", "2025197") { SchoolHoliday = true };
            w.md[1] = new myDay("20250804", "2025216") { SchoolHoliday = true };
            w.Nbrmd = 2;
            // Stored 4-hour rows fall on four days spread over the year, outside the in-memory
            // week.
            foreach (string day in new[] { "2024-12-30", "2025-02-10", "2025-07-14", "2025-08-04" })
            {
                SQLQuery.FnExecInsertQuery("INSERT INTO EZH_Planning_Horaire (DBIDEmp, DateTimeStart, DateTimeStop, PlageHoraire, IDMainPOS, HoursWorked) VALUES (?, ?, ?, 0, 0, 4) ;", e.DBID, day + " 10:00:00", day + " 14:00:00");
            }

            // The third argument picks the school period; the expected counts are 1 for period 0
            // and 2 for period 1.
            Assert.Equal(1, w.FnCalcNbrWorkDays(0, 2025, 0));
            Assert.Equal(2, w.FnCalcNbrWorkDays(0, 2025, 1));
        }
    }
}
