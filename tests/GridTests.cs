/*
 * Tests of the main window's week grid against the planning database: helpers seed employees and
 * their shifts, open a logged-in window whose today is a fixed Wednesday, then check the grid's
 * texts, row heights and stored totals. Start runs the login and the load step once by hand, so
 * each test works on a window that is fully loaded but not shown. Seeded rows use employee ids
 * that no other test uses, and each seeding first deletes the employee's planning rows. Opening
 * and the licence test's timer answer modal windows from inside their own message loops, so a
 * handler that blocks on a dialog can still return.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace horaire.Tests
{
    /// <summary>
    /// The week grid of the main window (places 0 Centre/Nord and 1 Gare/Sud of the seed), its week
    /// navigation, copy and filters, through the cloud stand-in. The grid's "today" is a fixed day
    /// of a week that no other test uses.
    /// </summary>
    public class GridTests
    {
        /// <summary>
        /// Today is a Wednesday; Monday is two days earlier, the first day of Today's week, from
        /// which every shift date below is counted.
        /// </summary>
        private static readonly DateTime Today = new DateTime(2031, 3, 12);
        private static readonly DateTime Monday = new DateTime(2031, 3, 10);

        private static void Set(MainWindow f, string field, object value)
        {
            MainWindowStart.Set(f, field, value);
        }

        private static T Private<T>(MainWindow f, string field)
        {
            return MainWindowStart.Get<T>(f, field);
        }

        /// <summary>
        /// The start behind the licence (MainWindowStart) with today set to day. Its end shows the
        /// window, which would run MainWindow_Load (the licence) once more: that handler is taken
        /// off first, MainWindowStart.Load standing for it.
        /// </summary>
        private static MainWindow Start(DateTime day)
        {
            MainWindow f = MainWindowStart.Prepare();
            // The date fields are set before login and load, so the week built at load is the one
            // around day.
            f.date = day;
            Set(f, "year", day.Year);
            Set(f, "month", day.Month);
            Set(f, "today", day.DayOfYear);
            Assert.True(MainWindowStart.Login(f, "admin.admin", "admin"));
            // A delegate bound to f and the same method compares equal to the subscribed one, so
            // this removes the handler that Show would otherwise fire.
            f.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), f, MainWindowStart.Method(f, "MainWindow_Load", 2));
            MainWindowStart.Load(f);
            return f;
        }

        private static string Employee(string id, int place)
        {
            // INSERT IGNORE lets tests seed the same employee more than once without failing; the
            // id splits at its dot, so "anne.grid" gives first name "anne" and last name "grid",
            // shown as "anne grid" in the grid.
            SQLQuery.FnExecInsertQuery("INSERT IGNORE INTO Employee (IDEmployee, IDMainPos, Nom, Prenom, ColorA, ColorR, ColorG, ColorB) VALUES (?, ?, ?, ?, 255, 40, 90, 200) ;", id, place, id.Split('.')[1], id.Split('.')[0]);
            string dbid = EmployeeManager.GetDBIDforEmpID(id);
            // Old planning rows of this employee are dropped so that only the shifts a test adds
            // are counted; the method returns the database id that Shift needs.
            SQLQuery.FnExecDeleteQuery("DELETE FROM EZH_Planning_Horaire WHERE DBIDEmp = ? ;", dbid);
            return dbid;
        }

        private static void Shift(string dbid, DateTime day, int slot, int place, string start, string stop, string hours)
        {
            // slot is the day's period, stored as PlageHoraire; start and stop are "HH:mm:ss"
            // strings joined to the day, so Monday with "18:00:00" becomes that date at 18:00.
            SQLQuery.FnExecInsertQuery("INSERT INTO EZH_Planning_Horaire (DBIDEmp, DateTimeStart, DateTimeStop, PlageHoraire, IDMainPOS, HoursWorked, HSHHours) VALUES (?, ?, ?, ?, ?, ?, 0) ;",
                dbid, day.ToString("yyyy-MM-dd ") + start, day.ToString("yyyy-MM-dd ") + stop, slot, place, hours);
        }

        private static int Row(MainWindow f, string id)
        {
            // A linear search over the shown rows; it returns -1 when the id is absent, and tests
            // search again after any reload, since the rows can come back in another order.
            for (int i = 0; i < f.NbrEmployee; i++)
            {
                if (f.emp[i].EmpID == id)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Anne (Centre) works at both places, Bruno at the Centre, Chloé at the Gare, also next
        /// week; the grid of any other test's employee has no hour this week.
        /// </summary>
        private static void ThreeEmployees()
        {
            // The first two employees belong to place 0 and the third to place 1.
            string a = Employee("anne.grid", 0), b = Employee("bruno.grid", 0), c = Employee("chloe.grid", 1);
            Shift(a, Monday, 0, 0, "10:00:00", "14:00:00", "4");
            Shift(a, Monday, 2, 0, "18:00:00", "21:30:00", "3.5");
            // The only shift at place 1 for the first employee is on Tuesday, in period 1.
            Shift(a, Monday.AddDays(1), 1, 1, "14:30:00", "19:30:00", "5");
            Shift(b, Monday, 0, 0, "12:00:00", "16:00:00", "4");
            Shift(c, Monday, 0, 1, "09:00:00", "17:00:00", "8");
            // Monday plus 9 is next week's Wednesday, so this shift only appears when week 1 is
            // shown.
            Shift(c, Monday.AddDays(9), 1, 1, "14:00:00", "21:00:00", "7");
        }

        [Fact]
        public void GridShowsEachPlacesDayTotalsAndEachEmployeesDayAndWeekTotals()
        {
            ThreeEmployees();
            MainWindow f = Start(Today);
            int a = Row(f, "anne.grid"), c = Row(f, "chloe.grid");

            // Monday at the Centre adds 4 + 3.5 from the first employee and 4 from the second,
            // which makes 11,5h with the comma decimal separator used in the grid.
            Assert.Equal("Lundi 10/3\r\n11,5h", f.ButtonDays[0, 0].Text);
            Assert.Equal("Lundi 10/3\r\n8h", f.ButtonDays[1, 0].Text);
            Assert.Equal("Mardi 11/3\r\n5h", f.ButtonDays[1, 1].Text);
            Assert.StartsWith("Centre\r\n11,5h\r\n", f.LabelPlace[0].Text);
            // The Gare's week is 8h on Monday plus 5h on Tuesday, so 13h.
            Assert.StartsWith("Gare\r\n13h\r\n", f.LabelPlace[1].Text);
            Assert.Equal("anne grid", f.CaseEmp[a].Text);
            // The daily cell adds both Monday periods, 4 + 3.5 = 7.5; an empty cell stands for a
            // day with no hours.
            Assert.Equal("7,5", f.CaseHDaily[a, 0].Text);
            Assert.Equal("5", f.CaseHDaily[a, 1].Text);
            Assert.Equal("", f.CaseHDaily[a, 2].Text);
            // The week total adds Monday and Tuesday across both places, 7.5 + 5 = 12.5.
            Assert.Equal("12,5", f.CaseHWeek[a].Text);
            Assert.Equal("8", f.CaseHWeek[c].Text);
            // The footer sits right below the last employee, also after one more is drawn as
            // NewEmployee draws it.
            Assert.Equal(f.NbrEmployee, f.tabPanelHoursEmp.GetCellPosition(Private<Button>(f, "BtnNewEmp")).Row);
            // Two rounds check that each newly drawn row pushes the footer button one row down and
            // puts the employee's name cell in column 13 of its row.
            for (int k = 0; k < 2; k++)
            {
                // The colour string is read as A:R:G:B, as the file-mode test's colour check
                // shows; the returned n is the new employee's row.
                int n = f.CreateEmployee("Neuf", "Noa", "255:1:2:3", 0);
                f.DrawEmployee(n);
                f.SetNewEmployeeButtons();
                f.tabPanelHoursEmp.PerformLayout();
                Assert.Equal(n + 1, f.tabPanelHoursEmp.GetCellPosition(Private<Button>(f, "BtnNewEmp")).Row);
                Assert.Same(f.CaseEmp[n], f.tabPanelHoursEmp.GetControlFromPosition(13, n));
            }
            f.Close();
        }


        [Fact]
        public void NextWeekShowsItsHoursAndTodayComesBack()
        {
            ThreeEmployees();
            MainWindow f = Start(Today);

            // Ticking the print box before switching weeks checks that the tick stays with that
            // employee and not with a row index.
            f.CaseEmpChkBxPrint[Row(f, "chloe.grid")].Checked = true;
            f.FnShowWeek(1);
            int a = Row(f, "anne.grid"), c = Row(f, "chloe.grid");
            Assert.True(f.CaseEmpChkBxPrint[c].Checked);
            Assert.False(f.CaseEmpChkBxPrint[a].Checked);
            Assert.Equal(1, f.WorkingWeek);
            // Week code 1 starts on the Monday seven days after Today's Monday.
            Assert.Equal("20310317", f.TabDateWeekYYYYMMDD[0]);
            Assert.Equal("7", f.CaseHDaily[c, 2].Text);
            // An employee with no hours in the shown week gets "0" as week total, while day cells
            // with no hours stay empty.
            Assert.Equal("0", f.CaseHWeek[a].Text);
            Assert.Equal("Mercredi 19/3\r\n7h", f.ButtonDays[1, 2].Text);
            Assert.Contains("SEMAINE PROCHAINE", Private<Label>(f, "LBLWEEK").Text);
            Assert.Contains("12", Private<Label>(f, "LBLWEEK").Text);

            // Going back to code 0 reloads the current week's hours, which the next checks
            // confirm.
            f.FnShowWeek(0);
            a = Row(f, "anne.grid");
            Assert.Equal("12,5", f.CaseHWeek[a].Text);
            Assert.Equal("Lundi 10/3\r\n11,5h", f.ButtonDays[0, 0].Text);
            Assert.Contains("CETTE SEMAINE", Private<Label>(f, "LBLWEEK").Text);
            f.Close();
        }

        [Fact]
        public void FilterOnOnePlaceShowsOnlyItsPanelAndEmployeesAndShowAllBringsThemBack()
        {
            ThreeEmployees();
            MainWindow f = Start(Today);
            int a = Row(f, "anne.grid"), c = Row(f, "chloe.grid");

            // The handler is called through reflection with a menu item whose name carries the
            // place index after the bar; filtering on place 1 sets ShowOnlySoc to 2.
            typeof(MainWindow).GetMethod("MenuFilterSoc_click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { new MenuItem { Name = "MnuShowSoc|1" }, EventArgs.Empty });
            Assert.Equal(2, f.ShowOnlySoc);
            Assert.False(f.TabViewPan[0].Visible);
            Assert.True(f.TabViewPan[1].Visible);
            // A row is hidden by setting its height to 0 and shown at 25; the first employee's
            // main place is 0, so her row hides even though she works at place 1 on Tuesday.
            Assert.Equal(0, f.tabPanelHoursEmp.RowStyles[a].Height);
            Assert.Equal(25, f.tabPanelHoursEmp.RowStyles[c].Height);
            // The day totals still count every employee of the place.
            Assert.Equal("Lundi 10/3\r\n8h", f.ButtonDays[1, 0].Text);

            // The zone filter turns the zone name into the list of its places; here only place 0,
            // so the panels and rows flip compared with the place filter.
            typeof(MainWindow).GetMethod("MenuFilterZone_click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { new MenuItem { Name = "MnuShowZone|Nord" }, EventArgs.Empty });
            Assert.Equal(new[] { 0 }, f.listSocForZoneFiltering.ToArray());
            Assert.True(f.TabViewPan[0].Visible);
            Assert.False(f.TabViewPan[1].Visible);
            Assert.Equal(25, f.tabPanelHoursEmp.RowStyles[a].Height);
            Assert.Equal(0, f.tabPanelHoursEmp.RowStyles[c].Height);

            typeof(MainWindow).GetMethod("MnuShowAllSocAndZone_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
            // Rows are looked up again because showing everything may rebuild the grid in another
            // order.
            a = Row(f, "anne.grid");
            c = Row(f, "chloe.grid");
            Assert.Equal(0, f.ShowOnlySoc);
            Assert.Empty(f.listSocForZoneFiltering);
            Assert.True(f.TabViewPan[0].Visible && f.TabViewPan[1].Visible);
            Assert.Equal(25, f.tabPanelHoursEmp.RowStyles[a].Height);
            Assert.Equal(25, f.tabPanelHoursEmp.RowStyles[c].Height);
            Assert.Equal("12,5", f.CaseHWeek[a].Text);
            f.Close();
        }

        [Fact]
        public void CopyingAWeekWritesTheSameHoursIntoTheTargetWeek()
        {
            ThreeEmployees();
            MainWindow f = Start(Today);
            employe anne = f.emp[Row(f, "anne.grid")];

            // FnSave with target 3 writes the shown week into the week three weeks ahead; days 21
            // to 27 from Monday are that week.
            f.FnSave(3, 1, false);
            Assert.Equal(12.5f, EZH_Planning_Horaire_Manager.GetTotalHoursWorkedForDaysPeriodInclusiveAndEmployee(Monday.AddDays(21), Monday.AddDays(27), anne));
            // Only Tuesday's shift is at place 1, so that day and place hold 5 hours.
            Assert.Equal(5f, EZH_Planning_Horaire_Manager.GetTotalHoursWorkedForDaysPeriodInclusiveAndEmployeeAndPOS(Monday.AddDays(22), Monday.AddDays(22), anne, 1));

            f.FnShowWeek(3);
            int a = Row(f, "anne.grid");
            Assert.Equal("7,5", f.CaseHDaily[a, 0].Text);
            // Start and end times are kept as hour*100 + minutes, so 18:00 is 1800 and 21:30 is
            // 2130; the indices are place 0, Monday, period 2.
            Assert.Equal(1800, f.emp[a].TabHourTTStartN[0, 0, 2]);
            Assert.Equal(2130, f.emp[a].TabHourTTEndN[0, 0, 2]);
            // Copying again replaces the week instead of adding to it.
            f.FnSave(3, 1, false);
            // The total is still 12.5 and not 25, so the second copy replaced the first.
            Assert.Equal(12.5f, EZH_Planning_Horaire_Manager.GetTotalHoursWorkedForDaysPeriodInclusiveAndEmployee(Monday.AddDays(21), Monday.AddDays(27), anne));
            f.Close();
        }
        private static void Click(MainWindow f, string menuItem)
        {
            // PerformClick raises the item's Click event, which runs the same handler as a user's
            // click.
            Private<MenuItem>(f, menuItem).PerformClick();
        }

        // Runs handler; the first window of type T it opens gets step, on the window's own loop.
        private static void Opening<T>(Action handler, Action<T> step) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps ticking inside the message
            // loop of a modal window opened by handler.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (form != null)
                {
                    // The timer is stopped before step runs, so step runs once even if the window
                    // stays open for a while.
                    timer.Stop();
                    step(form);
                }
            };
            timer.Start();
            try
            {
                handler();
            }
            finally
            {
                // Disposing in finally keeps a stray timer from ticking into later tests when
                // handler throws.
                timer.Dispose();
            }
        }

        [Fact]
        public void ClearingEmptiesTheGridAndOnlyEnregistrerStoresItWhileRechargerBringsBackTheStoredWeek()
        {
            string d = Employee("dora.clear", 0);
            // The only shift sits nine weeks ahead, a week no other test seeds.
            Shift(d, Monday.AddDays(63), 0, 0, "10:00:00", "14:00:00", "4");
            MainWindow f = Start(Today);
            f.FnShowWeek(9);
            int k = Row(f, "dora.clear");
            Assert.Equal("4", f.CaseHDaily[k, 0].Text);

            // Clearing works only on the grid in memory: the cells and both totals drop to zero
            // while the stored row is kept.
            Click(f, "mnuClearHoraire");
            Assert.Equal("", f.CaseHDaily[k, 0].Text);
            Assert.Equal("0", f.CaseHWeek[k].Text);
            Assert.Equal("Lundi 12/5\r\n0h", f.ButtonDays[0, 0].Text);
            Assert.StartsWith("Centre\r\n0h\r\n", f.LabelPlace[0].Text);
            // Reloading the week reads the stored row back, which proves clearing wrote nothing.
            Click(f, "MnuSemLoad");
            k = Row(f, "dora.clear");
            Assert.Equal("4", f.CaseHDaily[k, 0].Text);

            Click(f, "mnuClearHoraire");
            // Only saving after a clear removes the week's stored hours, so its total reads 0.
            Click(f, "MnuSemSave");
            Assert.Equal(0f, EZH_Planning_Horaire_Manager.GetTotalHoursWorkedForDaysPeriodInclusiveAndEmployee(Monday.AddDays(63), Monday.AddDays(69), f.emp[k]));
            f.Close();
        }

        [Fact]
        public void TheWeekChoiceWindowShowsTheWeekOfTheDayChosen()
        {
            MainWindow f = Start(Today);
            // The second day lies in the year before Today and ten weeks before Today's Monday.
            foreach (DateTime day in new[] { new DateTime(2031, 4, 3), new DateTime(2030, 12, 31) })
            {
                Opening<FrmWeekChoice>(() => Click(f, "mnuLoadWeekChoice"), w =>
                {
                    w.DTPWeek.Value = day;
                    w.DialogResult = DialogResult.OK;
                });
                // (DayOfWeek + 6) % 7 is the number of days since Monday: Monday gives 0 and
                // Sunday gives 6, so the expected value is the chosen day's Monday.
                Assert.Equal(day.AddDays(-(((int)day.DayOfWeek + 6) % 7)).ToString("yyyyMMdd"), f.TabDateWeekYYYYMMDD[0]);
            }
            // Codes below 1000 count weeks back, as 999 and 998 do in the week-code test, so ten
            // weeks back gives 1000 - 10 = 990.
            Assert.Equal(990, f.WorkingWeek);
            f.Close();
        }

        [Fact]
        public void PrintingGivesThePrintWindowThePictureOfThePlanning()
        {
            ThreeEmployees();
            MainWindow f = Start(Today);
            // As a user sees it: shown whole on the screen, where the planning is copied from.
            f.StartPosition = FormStartPosition.Manual;
            f.Location = Point.Empty;
            f.Show();
            // About a second of pumped messages lets the shown window lay out and paint before its
            // picture is taken.
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            // An hour of Monday at the Centre, coloured by the employees who work then.
            Label hour = f.CaseN.Cast<Label>().First(l => l != null && l.BackColor != Color.White);
            Panel main = Private<FlowLayoutPanel>(f, "FLPMain");
            // A point just inside the coloured hour label, turned into FLPMain's client
            // coordinates, which is where that label should appear in the picture.
            Point cell = main.PointToClient(hour.PointToScreen(new Point(1, 1)));
            Bitmap picture = null;

            Opening<PrintHoraire>(() =>
            {
                Click(f, "MnuPrint");
                Application.DoEvents();
            }, p =>
            {
                // The image is copied into a new Bitmap before the print window closes, so the
                // test keeps its own copy.
                picture = new Bitmap(MainWindowStart.Get<PictureBox>(p, "imgtoprint").Image);
                p.Close();
            });

            // The picture must have the size of FLPMain, and the chosen pixel must keep the hour's
            // colour.
            Assert.Equal(main.Size, picture.Size);
            Assert.Equal(hour.BackColor.ToArgb(), picture.GetPixel(cell.X, cell.Y).ToArgb());
            f.Close();
        }

        /// <summary>
        /// The licence's limit: with MaxEmp employees shown, "Nouvel Employé" only says so (the box
        /// is answered; a NewEmployee window would be closed and show no such text).
        /// </summary>
        [Fact]
        public void NewEmployeeIsRefusedPastTheLicencesLimit()
        {
            ThreeEmployees();
            MainWindow f = Start(Today);
            // Setting the limit to the count already shown puts the window exactly at its licence
            // limit.
            f.MaxEmp = f.NbrEmployee;
            List<string> shown = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // The open forms are copied into a list first, because setting DialogResult closes
                // a modal form and changes Application.OpenForms while it is walked.
                foreach (Form m in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (m.Modal)
                    {
                        // A message window of the program keeps its text in a private msgbox_text
                        // field; for any other modal window its title is recorded instead.
                        FieldInfo text = m.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        shown.Add(text != null ? (string)text.GetValue(m) : m.Text);
                        m.DialogResult = DialogResult.OK;
                    }
                }
            };
            timer.Start();
            try
            {
                // The handler is invoked directly, and it returns once the timer has answered the
                // modal box it opens.
                typeof(MainWindow).GetMethod("BtnNewEmp_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
            }
            finally
            {
                timer.Stop();
            }
            // Exactly one message is expected; any other modal window that opened would add a
            // second entry and fail the check.
            Assert.Equal(new[] { "Votre licence est limitée à " + f.MaxEmp + " employés." }, shown);
            // No employee was added, so the count still equals the limit.
            Assert.Equal(f.MaxEmp, f.NbrEmployee);
            f.Close();
        }

        [Fact]
        public void WeekCodesCountWholeWeeksFromTodaysMondayAcrossTheYearBoundary()
        {
            // A bare window with no login or database: only the date and dow fields drive the week
            // arrays.
            MainWindow f = new MainWindow();
            f.date = new DateTime(2030, 12, 31);
            // dow is the day's offset from Monday, so the week's Monday comes out one day before
            // the date.
            Set(f, "dow", 1);
            f.FnLoadWeekNumberToShow(0);
            Assert.Equal("20301230", f.TabDateWeekYYYYMMDD[0]);
            Assert.Equal("20310105", f.TabDateWeekYYYYMMDD[6]);
            Assert.Equal(new[] { 2030, 2030, 2031 }, new[] { f.TabDateYear[0], f.TabDateYear[1], f.TabDateYear[2] });
            // The year-day code writes the year and then the day of the year without padding, so
            // the year's last day gives seven digits and the first day of the next year five.
            Assert.Equal(new[] { 2030365, 20311 }, new[] { f.TabDateWeekYYYYDay[1], f.TabDateWeekYYYYDay[2] });
            Assert.Equal("5/1", f.TabDateWeek[6]);
            Assert.Equal("05.01.2031", f.SwapTabDateWeek[6]);
            // WeekMonth and WeekYear follow the week's Monday, so a week running across the new
            // year keeps the old month and year until week 1.
            Assert.Equal(12, f.WeekMonth);
            Assert.Equal(2030, f.WeekYear);

            f.FnLoadWeekNumberToShow(1);
            Assert.Equal(1, f.WorkingWeek);
            Assert.Equal("20310106", f.TabDateWeekYYYYMMDD[0]);
            Assert.Equal(20316, f.TabDateWeekYYYYDay[0]);
            Assert.Equal(1, f.WeekMonth);
            Assert.Equal(2031, f.WeekYear);

            f.date = new DateTime(2031, 1, 2);
            Set(f, "dow", 3);
            // With an offset of three days, code 999 is the week before the date's week and 998
            // the one before that.
            f.FnLoadWeekNumberToShow(999);
            Assert.Equal("20301223", f.TabDateWeekYYYYMMDD[0]);
            f.FnLoadWeekNumberToShow(998);
            Assert.Equal("20301216", f.TabDateWeekYYYYMMDD[0]);
            Assert.Equal("16.12.2030", f.SwapTabDateWeek[0]);
        }

        [Fact]
        public void TotalsAddEveryShiftAndPlaceAndEachHourCellCountsItsEmployees()
        {
            ThreeEmployees();
            MainWindow f = Start(Today);
            int a = Row(f, "anne.grid");

            Assert.Equal(7.5f, f.emp[a].TabHoursWeekN[0]);
            Assert.Equal(5f, f.emp[a].TabHoursWeekN[1]);
            Assert.Equal(12.5f, f.emp[a].getEmpHours());
            // Monday at the Centre: Anne 10-14 and Bruno 12-16 in the first period, Anne 18-21:30
            // in the evening.
            int[] first = new int[24], evening = new int[24];
            for (int h = 0; h < 24; h++)
            {
                // CaseNN counts the employees working in each hour cell, indexed as place, day,
                // period, hour.
                first[h] = f.CaseNN[0, 0, 0, h];
                evening[h] = f.CaseNN[0, 0, 2, h];
            }
            // Hours 9 to 16: the first employee covers 10 to 13, the second 12 to 15, so 12 and 13
            // count two and 14 and 15 count one.
            Assert.Equal(new[] { 0, 1, 1, 2, 2, 1, 1, 0 }, new ArraySegment<int>(first, 9, 8));
            // A shift ending at 21:30 still counts for hour 21, so hours 18 to 21 hold one each.
            Assert.Equal(new[] { 0, 1, 1, 1, 1, 0 }, new ArraySegment<int>(evening, 17, 6));
            // The cells with two employees are Gold, those with one Orange, and empty ones White.
            Assert.Equal(Color.Gold, f.CaseN[0, 0, 0, 12].BackColor);
            Assert.Equal(Color.Orange, f.CaseN[0, 0, 0, 15].BackColor);
            Assert.Equal(Color.White, f.CaseN[0, 0, 0, 16].BackColor);

            // Hours changed in memory (as the template editor does) come out of every total.
            f.emp[a].TabHourDayN[1, 1, 1] = 0;
            f.CalcHoursDaily(a, 1);
            f.FnRefreshGrid();
            Assert.Equal("", f.CaseHDaily[a, 1].Text);
            Assert.Equal("7,5", f.CaseHWeek[a].Text);
            Assert.Equal("Mardi 11/3\r\n0h", f.ButtonDays[1, 1].Text);
            Assert.StartsWith("Gare\r\n8h\r\n", f.LabelPlace[1].Text);
            Assert.Equal(Color.White, f.CaseN[1, 1, 1, 15].BackColor);
            f.Close();
        }

        /// <summary>
        /// Without the cloud, what FnSave writes is what FNLoadEmployee reads: names in their
        /// places, colour, hours with their HSH mark, the week letter, holidays; an employee set
        /// to status 0 is gone, and a save into the next week is that week's planning.
        /// </summary>
        [Fact]
        public void FileModeSaveIsReadBackByFNLoadEmployee()
        {
            // A fresh folder named with a GUID keeps runs apart; the four data subfolders are
            // created before the window writes its files.
            string dir = Path.Combine(Path.GetTempPath(), "horaire-grid-" + Guid.NewGuid().ToString("N"));
            foreach (string d in new[] { "historic", "predefweek", "calendar", "cfg" })
            {
                Directory.CreateDirectory(Path.Combine(dir, "data", d));
            }
            MainWindow f = new MainWindow();
            // No login or load runs here, so the cloud flag, path, date fields and grid panels are
            // set up by direct calls before employees are drawn into them.
            f.isCloud = false;
            f.SavedApplicationPath = dir;
            f.date = Today;
            Set(f, "year", Today.Year);
            Set(f, "today", Today.DayOfYear);
            Set(f, "dow", 2);
            Set(f, "totalday", 365);
            Set(f, "totaldayprev", 365);
            f.NbrActivePlace = 2;
            f.entr = EntrepriseManager.GetTableauEntreprisesFromDB();
            f.FnInitPanel(0);
            f.FnInitPanelHours();
            typeof(MainWindow).GetMethod("FnInittabPanelHoursEmp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f.tabPanelHoursEmp });
            f.FnInitPanel(1);
            f.FnLoadWeekNumberToShow(0);
            f.CreateEmployee("Martin", "Paul", "255:10:20:30", 0);
            f.emp[0].EmpID = "Paul.Martin";
            // A 4-hour shift from 9:00 to 13:00 at place 1 on Wednesday, period 0, marked as HSH.
            f.emp[0].TabHourDayN[1, 2, 0] = 4;
            f.emp[0].TabHourTTStartN[1, 2, 0] = 900;
            f.emp[0].TabHourTTEndN[1, 2, 0] = 1300;
            f.emp[0].TabHourTTHSH[1, 2, 0] = true;
            f.emp[0].ehd[0] = new EmpHoliday("Paul.Martin", "20310314", "203173", "", "");
            f.emp[0].ehd[0].Duration = 51;
            f.emp[0].Nbrehd = 1;
            f.CreateEmployee("Durand", "Zoe", "255:0:0:0", 0);
            f.emp[1].EmpID = "Zoe.Durand";
            f.DrawEmployee(0);
            f.DrawEmployee(1);
            // The week letter is set in its grid cell after drawing, since that cell is what gets
            // saved.
            f.CaseEmpHoraireNbr[0].Text = "B";
            // Status 0 means the second employee should not be read back, so only one employee is
            // expected after the reload.
            f.emp[1].setStatus(0);

            // The first save writes the current week and the second copies it into week 1;
            // FnReinitAll then empties the window before the first reload.
            f.FnSave(0, 1, false);
            f.FnSave(1, 1, false);
            f.FnReinitAll();
            f.FNLoadEmployee(0, 1);

            Assert.Equal(1, f.NbrEmployee);
            Assert.Equal("Paul", f.emp[0].FirstName);
            Assert.Equal("Martin", f.emp[0].LastName);
            Assert.Equal(new[] { 255, 10, 20, 30 }, new[] { f.emp[0].ColorA, f.emp[0].ColorR, f.emp[0].ColorG, f.emp[0].ColorB });
            Assert.Equal(4f, f.emp[0].TabHourDayN[1, 2, 0]);
            Assert.Equal(1300, f.emp[0].TabHourTTEndN[1, 2, 0]);
            Assert.True(f.emp[0].TabHourTTHSH[1, 2, 0]);
            Assert.Equal("B", f.CaseEmpHoraireNbr[0].Text);
            Assert.Equal("4", f.CaseHWeek[0].Text);
            Assert.Equal(1, f.emp[0].Nbrehd);
            Assert.Equal("203173", f.emp[0].ehd[0].IDBis);
            Assert.Equal(51, f.emp[0].ehd[0].Duration);

            f.FnReinitAll();
            f.FNLoadEmployee(1, 1);
            // Loading week 1 shows the copy, with the Wednesday shift in day column 2.
            Assert.Equal("20310317", f.TabDateWeekYYYYMMDD[0]);
            Assert.Equal("4", f.CaseHDaily[0, 2].Text);
            // The folder is removed only when every check passed, since a failed assert ends the
            // test before this line.
            Directory.Delete(dir, true);
        }
    }
}
