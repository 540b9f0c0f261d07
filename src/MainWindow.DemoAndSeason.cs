/*
 * Builds a demo data set, fills the per-place, per-day shift tables for the week, and lays out the
 * row of action buttons under the employee grid. The demo routine adds employees through
 * CreateEmployee and saves the week. It then writes a historic .cal file for each employee and
 * day, and reloads everything through either the local or the cloud path. FnInitSaison fills
 * TabHoraireNStart and TabHoraireNStop from dummyweek.cal, or from season-based defaults when that
 * file is absent; the cloud variant always uses the defaults. The season and schedule tables, emp
 * and NbrEmployee are form state shared with the rest of MainWindow.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace horaire
{
    public partial class MainWindow : Form
    {

        //columns
        internal static int colR = 1, colS = 2, colM = 3, colMo = 5, colEmp = 13;

        /// <summary>
        /// Demo data: appends a fixed list of employees, each with a colour string in
        /// "alpha:red:green:blue" form, and saves the current week. It then writes historic
        /// calendar files for every employee and day, and finally resets and reloads the view.
        /// Employees are appended after any already in emp, so the historic loop below covers those
        /// too.
        /// </summary>
        private void FnGenerateDemo()
        {
            FNBTShowHour(1);

            int alpha = 255;
            int red = 5;
            int green = 218;
            int blue = 33;

            string nom, prenom;
            nom = "Dupond";
            prenom = "Paul";
            // CreateEmployee takes the last name first; the colour passed here becomes
            // "255:5:218:33" and the hours start at zero.
            CreateEmployee(nom, prenom, "" + alpha + ":" + red + ":" + green + ":" + blue, 0f);
            // The new employee sits at NbrEmployee - 1 because CreateEmployee has already raised
            // the counter.
            emp[NbrEmployee - 1].EmpID = emp[NbrEmployee - 1].FirstName + "." + emp[NbrEmployee - 1].LastName;

            red = 218;
            green = 5;
            blue = 5;
            nom = "Durant";
            prenom = "Roger";
            CreateEmployee(nom, prenom, "" + alpha + ":" + red + ":" + green + ":" + blue, 0f);
            emp[NbrEmployee - 1].EmpID = emp[NbrEmployee - 1].FirstName + "." + emp[NbrEmployee - 1].LastName;

            red = 5;
            green = 33;
            blue = 218;
            nom = "Dubois";
            prenom = "Marc";
            CreateEmployee(nom, prenom, "" + alpha + ":" + red + ":" + green + ":" + blue, 0f);
            emp[NbrEmployee - 1].EmpID = emp[NbrEmployee - 1].FirstName + "." + emp[NbrEmployee - 1].LastName;

            red = 239;
            green = 19;
            blue = 166;
            nom = "Sonnet";
            prenom = "Eric";
            CreateEmployee(nom, prenom, "" + alpha + ":" + red + ":" + green + ":" + blue, 0f);
            emp[NbrEmployee - 1].EmpID = emp[NbrEmployee - 1].FirstName + "." + emp[NbrEmployee - 1].LastName;

            red = 121;
            green = 84;
            blue = 169;
            nom = "Vanberg";
            prenom = "Jan";
            CreateEmployee(nom, prenom, "" + alpha + ":" + red + ":" + green + ":" + blue, 0f);
            emp[NbrEmployee - 1].EmpID = emp[NbrEmployee - 1].FirstName + "." + emp[NbrEmployee - 1].LastName;

            red = 241;
            green = 169;
            blue = 0;
            nom = "Jacob";
            prenom = "Andre";
            CreateEmployee(nom, prenom, "" + alpha + ":" + red + ":" + green + ":" + blue, 0f);
            emp[NbrEmployee - 1].EmpID = emp[NbrEmployee - 1].FirstName + "." + emp[NbrEmployee - 1].LastName;

            red = 48;
            green = 241;
            blue = 0;
            nom = "Dumont";
            prenom = "Gwen";
            CreateEmployee(nom, prenom, "" + alpha + ":" + red + ":" + green + ":" + blue, 0f);
            emp[NbrEmployee - 1].EmpID = emp[NbrEmployee - 1].FirstName + "." + emp[NbrEmployee - 1].LastName;

            red = 0;
            green = 0;
            blue = 0;
            nom = "Lambil";
            prenom = "Jessica";

            CreateEmployee(nom, prenom, "" + alpha + ":" + red + ":" + green + ":" + blue, 0f);
            emp[NbrEmployee - 1].EmpID = emp[NbrEmployee - 1].FirstName + "." + emp[NbrEmployee - 1].LastName;

            // The week is saved before the historic files are written and before FnReinitAll and
            // the reload run.
            FnSave(WorkingWeek, 1, false);

            string fileDummyHist;
            int i, j, h, z;
            System.IO.StreamWriter sw;
            for (i = 0; i < NbrEmployee; i++)
            {
                for (j = 0; j < 7; j++)
                {
                    // One file per employee and day, named from the day's TabDateWeekYYYYDay entry
                    // and the employee's names under the startup folder's data\historic directory;
                    // append is false, so an existing file is overwritten.
                    fileDummyHist = System.Windows.Forms.Application.StartupPath + @"\data\historic\" + TabDateWeekYYYYDay[j].ToString() + "." + emp[i].FirstName + "." + emp[i].LastName + ".cal";
                    sw = new System.IO.StreamWriter(fileDummyHist, false, Encoding.Default);
                    // Each file gets three blocks of nine lines: three Hours values, then three
                    // start and three stop values. Only the first block (h == 0) can carry
                    // non-zero hours; the other two are written with zeros.
                    for (h = 0; h < 3; h++)
                    {
                        for (z = 0; z < 3; z++)
                        {
                            if (h == 0)
                            {
                                // Which slot gets 3 hours depends on the employee's position i.
                                // Positions 0–2 get slot 0, 4–5 get slot 1, and 7 and above get
                                // slot 2; positions 3 and 6 match no rule and stay at 0. For
                                // example, i = 4 with z = 1 gives 3, while i = 4 with z = 0 gives
                                // 0.
                                int inc = 0;
                                if (i < 3 && z == 0) inc = 3;
                                if (i > 3 && i < 6 && z == 1) inc = 3;
                                if (i > 6 && z == 2) inc = 3;

                                // Day index 2 clears slot 1 for everyone, so positions 4 and 5 get
                                // no hours on that day.
                                if (j == 2 && z == 1) inc = 0;

                                if (z == 0) sw.WriteLine("Hours" + z + ":" + inc);
                                else if (z == 1) sw.WriteLine("Hours" + z + ":" + inc);
                                else if (z == 2) sw.WriteLine("Hours" + z + ":" + inc);
                            }
                            else
                            {
                                sw.WriteLine("Hours" + z + ":" + 0);
                            }
                        }
                        // The same start and stop values follow every block, whatever hours were
                        // written above them.
                        sw.WriteLine("HoursStart0:" + 1000);
                        sw.WriteLine("HoursStart1:" + 1400);
                        sw.WriteLine("HoursStart2:" + 1800);
                        sw.WriteLine("HoursStop0:" + 1300);
                        sw.WriteLine("HoursStop1:" + 1700);
                        sw.WriteLine("HoursStop2:" + 2100);
                    }
                    sw.Close();
                }
            }

            // Local mode reloads employees from files. Cloud mode first picks the week, then loads
            // either one place or all employees, replaces emp with the result and redraws from it.
            FnReinitAll();
            if (!isCloud)
                FNLoadEmployee(0, 1);
            else
            {
                FnLoadWeekNumberToShow(0);
                if (ShowOnlySoc > 0)
                {
                    // ShowOnlySoc is one-based, with 0 meaning all places: ShowOnlySoc = 2 loads
                    // place index 1 and passes 2 on to FnShowSocOnly.
                    int ipl = ShowOnlySoc - 1;
                    emp = FnLoadEmployeeCloudForPOS(ipl);
                    FnShowSocOnly(ipl + 1);
                }
                else
                    emp = FnLoadEmployeeCloud();

                FnDrawEmployeeCloud(emp);
            }
        }

        /// <summary>
        /// Steps a colour component by 37, and any result above 255 restarts at 75. For example,
        /// 100 gives 137, 218 gives 255, and 219 gives 256, which becomes 75.
        /// </summary>
        private int FnCycleColor(int a)
        {
            a += 37;
            if (a > 255) a = 75;
            return a;
        }


        /// <summary>
        /// Cloud version of the season setup: builds the default schedule for every active place
        /// and day, without reading or writing dummyweek.cal. It calls FnSwapTabDateWeek first,
        /// because the month of each day is read from SwapTabDateWeek.
        /// </summary>
        public void FnInitSaisonCloud()
        {
            FnSwapTabDateWeek();

            int pl, j, m;
            for (pl = 0; pl < NbrActivePlace; pl++)
            {
                for (j = 0; j < 7; j++)
                {
                    // The month comes from characters 3 and 4 of the day's date string; months 4
                    // to 9 give season 2 and all others season 1. If those characters are "06", m
                    // = 6 and the day is season 2; "10" gives season 1. int.Parse throws if they
                    // are not digits.
                    m = int.Parse(SwapTabDateWeek[j].Substring(3, 2));
                    if (m > 3 && m < 10)
                    {
                        TabSaison[j] = 2;
                        // saison is overwritten on every pass, so it ends with the season of day 6
                        // of the last place. With NbrActivePlace = 0, neither saison nor TabSaison
                        // changes.
                        saison = 2;
                    }
                    else
                    {
                        TabSaison[j] = 1;
                        saison = 1;
                    }

                    // The last index picks one of three slots per day; the slot-2 stop set here is
                    // always replaced by the season rule below.
                    TabHoraireNStart[pl, j, 0] = 1000;
                    TabHoraireNStop[pl, j, 0] = 1400;
                    TabHoraireNStart[pl, j, 1] = 1430;
                    TabHoraireNStop[pl, j, 1] = 1730;
                    TabHoraireNStart[pl, j, 2] = 1800;
                    TabHoraireNStop[pl, j, 2] = 2200;

                    // Season 1 ends slot 2 at 2100, or at 2200 on day indexes 4 and 5; season 2
                    // ends it at 2200, or at 2300 on those days.
                    if (TabSaison[j] == 1)
                    {
                        TabHoraireNStop[pl, j, 2] = 2100;
                        if (j == 4 || j == 5)
                            TabHoraireNStop[pl, j, 2] = 2200;
                    }
                    else
                    {
                        TabHoraireNStop[pl, j, 2] = 2200;
                        if (j == 4 || j == 5)
                            TabHoraireNStop[pl, j, 2] = 2300;
                    }
                }
            }
        }


        /// <summary>
        /// Fills the week's schedule tables; in cloud mode it hands off entirely to
        /// FnInitSaisonCloud. Otherwise it reads dummyweek.cal if present, or builds season
        /// defaults and calls FnWriteDummyCalWeek. The place-specific override at the end applies
        /// after either local branch.
        /// </summary>
        public void FnInitSaison()
        {
            if (isCloud)
            {
                FnInitSaisonCloud();
                return;
            }

            // The file is looked up under SavedApplicationPath, while FnGenerateDemo writes its
            // historic files under Application.StartupPath.
            string fileCal = System.IO.Path.Combine(SavedApplicationPath, @"data\historic\dummyweek.cal");
            System.IO.FileInfo InfoFileCal = new System.IO.FileInfo(fileCal);
            if (InfoFileCal.Exists)
            {
                System.IO.StreamReader readFile = null;
                try
                {
                    System.IO.FileStream readerFile = new System.IO.FileStream(fileCal, System.IO.FileMode.Open);
                    readFile = new System.IO.StreamReader(readerFile);
                    string line;
                    string[] words;
                    bool theEND = false;
                    // The file is read as nine lines per place and day, with places outer and days
                    // inner. The first three lines of each group are skipped, and the next six
                    // give start slots 0–2, then stop slots 0–2, in the same layout as each block
                    // FnGenerateDemo writes.
                    for (int pl = 0; !theEND && pl < NbrActivePlace; pl++)
                    {
                        for (int j = 0; !theEND && j < 7; j++)
                        {
                            // break only leaves the day loop, so theEND is also tested in the
                            // place loop's condition to stop once the file runs short; slots not
                            // reached keep their earlier values.
                            line = readFile.ReadLine();
                            if (line == null) { theEND = true; break; } //read empty line

                            line = readFile.ReadLine(); if (line == null) { theEND = true; break; }
                            line = readFile.ReadLine(); if (line == null) { theEND = true; break; }
                            line = readFile.ReadLine(); if (line == null) { theEND = true; break; }

                            // Each parsed line needs a colon followed by an integer. A missing
                            // colon or a non-numeric value throws into the catch, and the slots
                            // filled so far stay as they are.
                            words = line.Split(':');
                            TabHoraireNStart[pl, j, 0] = Int32.Parse(words[1]);

                            line = readFile.ReadLine(); if (line == null) { theEND = true; break; }

                            words = line.Split(':');
                            TabHoraireNStart[pl, j, 1] = Int32.Parse(words[1]);

                            line = readFile.ReadLine(); if (line == null) { theEND = true; break; }

                            words = line.Split(':');
                            TabHoraireNStart[pl, j, 2] = Int32.Parse(words[1]);

                            line = readFile.ReadLine(); if (line == null) { theEND = true; break; }

                            words = line.Split(':');
                            TabHoraireNStop[pl, j, 0] = Int32.Parse(words[1]);

                            line = readFile.ReadLine(); if (line == null) { theEND = true; break; }

                            words = line.Split(':');
                            TabHoraireNStop[pl, j, 1] = Int32.Parse(words[1]);

                            line = readFile.ReadLine(); if (line == null) { theEND = true; break; }

                            words = line.Split(':');
                            TabHoraireNStop[pl, j, 2] = Int32.Parse(words[1]);
                        }
                    }
                    // If parsing throws, the finally below closes the reader and stream.
                    readFile.Close();
                    readerFile.Close();

                }
                catch (Exception)
                {
                    // Only French and English get a message; under any other language setting the
                    // error shows nothing.
                    if (PgmConfig.Instance.getLanguage() == Language.FR)
                        System.Windows.Forms.MessageBox.Show(
					"Erreur pendant l'ouverture des calendriers " + fileCal + ".\r\nVeuillez quitter l'application et la relancer.",
					"Attention", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Asterisk);
                    else if (PgmConfig.Instance.getLanguage() == Language.EN)
                        System.Windows.Forms.MessageBox.Show(
                    "Error opening calendars.\r\n" +
                    "Please restart the software.", "Attention",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                finally
                {
                    if (readFile != null) readFile.Close();
                }
            }
            else
            {
                // Default path when dummyweek.cal is missing: the same season rules as
                // FnInitSaisonCloud, with the result then passed to FnWriteDummyCalWeek.
                FnSwapTabDateWeek();
                for (int pl = 0; pl < NbrActivePlace; pl++)
                {
                    for (int j = 0; j < 7; j++)
                    {
                        int m = int.Parse(SwapTabDateWeek[j].Substring(3, 2));
                        if (m > 3 && m < 10)
                        {
                            TabSaison[j] = 2;
                            saison = 2;
                        }
                        else
                        {
                            TabSaison[j] = 1;
                            saison = 1;
                        }

                        TabHoraireNStart[pl, j, 0] = 1000;
                        TabHoraireNStop[pl, j, 0] = 1400;
                        TabHoraireNStart[pl, j, 1] = 1430;
                        TabHoraireNStop[pl, j, 1] = 1730;
                        TabHoraireNStart[pl, j, 2] = 1800;
                        TabHoraireNStop[pl, j, 2] = 2200;

                        if (TabSaison[j] == 1)
                        {
                            TabHoraireNStop[pl, j, 2] = 2100;
                            if (j == 4 || j == 5)
                                TabHoraireNStop[pl, j, 2] = 2200;
                        }
                        else
                        {
                            TabHoraireNStop[pl, j, 2] = 2200;
                            if (j == 4 || j == 5)
                                TabHoraireNStop[pl, j, 2] = 2300;
                        }
                    }
                }
                FnWriteDummyCalWeek();
            }

            // When ONSS1 and ONSS2 equal these two exact strings, the slot-2 stop on day indexes 4
            // and 5 of places 0 and 1 is set from the season of day 5, and FnWriteDummyCalWeek
            // runs again. This needs at least two places in the tables. In the file branch this
            // method does not set TabSaison, so day 5's season is whatever was stored there
            // before.
            if (ONSS1 == "100000001" && ONSS2 == "100000002")
            {
                // Season 1 gives 2200 and any other value gives 2300, the same values the defaults
                // use for day indexes 4 and 5.
                if (TabSaison[5] == 1)
                {
                    TabHoraireNStop[0, 4, 2] = 2200;
                    TabHoraireNStop[1, 4, 2] = 2200;
                    TabHoraireNStop[0, 5, 2] = 2200;
                    TabHoraireNStop[1, 5, 2] = 2200;
                }
                else
                {
                    TabHoraireNStop[0, 4, 2] = 2300;
                    TabHoraireNStop[1, 4, 2] = 2300;
                    TabHoraireNStop[0, 5, 2] = 2300;
                    TabHoraireNStop[1, 5, 2] = 2300;
                }
                FnWriteDummyCalWeek();
            }
        }

        /// <summary>
        /// Passes true for stillWorking.
        /// </summary>
        public int CreateEmployee(string lnam, string fnam, string col, float hrs)
        {
            return CreateEmployee(lnam, fnam, col, hrs, true);
        }

        /// <summary>
        /// Appends at index NbrEmployee, raises the count by one and returns the old count as the
        /// new index. With 3 employees at indexes 0–2, the new one lands at 3, NbrEmployee becomes
        /// 4 and 3 is returned. If indexing past the end of emp throws, the count is left
        /// unchanged.
        /// </summary>
        public int CreateEmployee(string lnam, string fnam, string col, float hrs, bool stillWorking)
        {
            emp[NbrEmployee] = new employe(lnam, fnam, col, hrs);
            int rep = NbrEmployee;
            NbrEmployee++;
            return rep;
        }

        /// <summary>
        /// Styles the new-employee, print and mail buttons and places them in tabPanelHoursEmp on
        /// row NbrEmployee, the row just after the last employee, with an empty label in the row
        /// below. RowStyles must already hold index NbrEmployee, or the height assignment throws.
        /// Each call creates new ToolTip objects.
        /// </summary>
        public void SetNewEmployeeButtons()
        {
            // BtnNewEmp
            this.BtnNewEmp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnNewEmp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNewEmp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnNewEmp.Name = "BtnNewEmp";
            this.BtnNewEmp.TabIndex = 2;
            this.BtnNewEmp.TabStop = false;
            this.BtnNewEmp.Text = "Nouvel Employé";

            this.BtnNewEmp.Dock = System.Windows.Forms.DockStyle.Fill;

            // BTPGen
            this.BTPGen.Text = "S";
            this.BTPGen.Name = "BTPGen";
            this.BTPGen.Font = new System.Drawing.Font("Courier New", 7, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTPGen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTPGen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTPGen.Visible = true;
            this.BTPGen.TabStop = false;
            // Tooltip text is chosen by the configured language; any other language leaves the
            // button without one.
            System.Windows.Forms.ToolTip tp = new System.Windows.Forms.ToolTip();
            this.BTPGen.Dock = System.Windows.Forms.DockStyle.Fill;
            if (PgmConfig.Instance.getLanguage() == Language.FR)
                tp.SetToolTip(this.BTPGen, "Imprimer les résumés hebdomadaires pour les employés selectionnés");
            else if (PgmConfig.Instance.getLanguage() == Language.EN)
                tp.SetToolTip(this.BTPGen, "Print the weekly work summary for the selected workers");

            // BTPGenReport
            this.BTPGenReport.Text = "R";
            this.BTPGenReport.Name = "BTPGenReport";
            this.BTPGenReport.Font = new System.Drawing.Font("Courier New", 7, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTPGenReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTPGenReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTPGenReport.Visible = true;
            this.BTPGenReport.TabStop = false;
            System.Windows.Forms.ToolTip tpReport = new System.Windows.Forms.ToolTip();
            this.BTPGenReport.Dock = System.Windows.Forms.DockStyle.Fill;
            if (PgmConfig.Instance.getLanguage() == Language.FR)
                tpReport.SetToolTip(this.BTPGenReport, "Imprimer le rapport mensuel pour les employés selectionnés");
            else if (PgmConfig.Instance.getLanguage() == Language.EN)
                tpReport.SetToolTip(this.BTPGenReport, "Print the monthly report for the selected workers");

            // BTMGen
            this.BTMGen.Text = "M";
            this.BTMGen.Name = "BTMGen";
            this.BTMGen.Font = new System.Drawing.Font("Microsoft Sans Serif", 7, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            System.Windows.Forms.ToolTip tp2 = new System.Windows.Forms.ToolTip();
            this.BTMGen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTMGen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTMGen.Visible = true;
            this.BTMGen.TabStop = false;
            this.BTMGen.Dock = System.Windows.Forms.DockStyle.Fill;
            if (PgmConfig.Instance.getLanguage() == Language.FR)
                tp2.SetToolTip(this.BTMGen, "Imprimer les résumés mensuels pour les employés selectionnés " +
                       "\r\nPour le mois correspondant à Lundi");
            else if (PgmConfig.Instance.getLanguage() == Language.EN)
                tp2.SetToolTip(this.BTMGen, "Print the monthly summaries of the selected workers" +
                       "\r\nFor the Monday's month");

            //Mail to send weekly planning
            this.BTMailGenWeeklyPlanning.Name = "BTMailGenWeeklyPlanning";
            this.BTMailGenWeeklyPlanning.Text = "MailSemaine";

            //Mail to send monthly planning
            this.BTMailGenMonthlyPlanning.Name = "BTMailGenMonthlyPlanning";
            this.BTMailGenMonthlyPlanning.Text = "MailMois";

            // BTMailGenWeeklyPlanning
            this.BTMailGenWeeklyPlanning.Font = new System.Drawing.Font("Microsoft Sans Serif", 7, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTMailGenWeeklyPlanning.Visible = true;
            this.BTMailGenWeeklyPlanning.TabStop = false;
            this.BTMailGenWeeklyPlanning.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTMailGenWeeklyPlanning.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            System.Windows.Forms.ToolTip tp3 = new System.Windows.Forms.ToolTip();
            this.BTMailGenWeeklyPlanning.Dock = System.Windows.Forms.DockStyle.Fill;

            // BTMailGenMonthlyPlanning
            this.BTMailGenMonthlyPlanning.Font = new System.Drawing.Font("Microsoft Sans Serif", 7, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTMailGenMonthlyPlanning.Visible = true;
            this.BTMailGenMonthlyPlanning.TabStop = false;
            this.BTMailGenMonthlyPlanning.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTMailGenMonthlyPlanning.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            System.Windows.Forms.ToolTip tp4 = new System.Windows.Forms.ToolTip();
            this.BTMailGenMonthlyPlanning.Dock = System.Windows.Forms.DockStyle.Fill;

            // tooltip texts
            if (PgmConfig.Instance.getLanguage() == Language.FR)
                tp3.SetToolTip(this.BTMailGenWeeklyPlanning,
                    "Envoyer par MAIL les horaires hebdomadaires pour les employés selectionnés");
            else if (PgmConfig.Instance.getLanguage() == Language.EN)
                tp3.SetToolTip(this.BTMailGenWeeklyPlanning,
                "Send per email the weekly plannings for the selected workers");

            if (PgmConfig.Instance.getLanguage() == Language.FR)
                tp4.SetToolTip(this.BTMailGenMonthlyPlanning,
                    "Envoyer par MAIL les horaires mensuels pour les employés selectionnés");

            // Positions come from the static column fields, so colMo and colMo + 1 put the two
            // mail buttons side by side, in columns 5 and 6.
            this.tabPanelHoursEmp.RowStyles[NbrEmployee].Height = 25;

            this.tabPanelHoursEmp.Controls.Add(this.BtnNewEmp, colEmp, NbrEmployee);
            this.tabPanelHoursEmp.Controls.Add(this.BTPGenReport, colR, NbrEmployee);
            this.tabPanelHoursEmp.Controls.Add(this.BTPGen, colS, NbrEmployee);
            this.tabPanelHoursEmp.Controls.Add(this.BTMGen, colM, NbrEmployee);
            this.tabPanelHoursEmp.Controls.Add(this.BTMailGenWeeklyPlanning, colMo, NbrEmployee);
            this.tabPanelHoursEmp.Controls.Add(this.BTMailGenMonthlyPlanning, colMo + 1, NbrEmployee);

            // The empty label takes the new-employee column in the row after the buttons.
            System.Windows.Forms.Label EmptyLabel = new System.Windows.Forms.Label();
            this.tabPanelHoursEmp.Controls.Add(EmptyLabel, colEmp, NbrEmployee + 1);
        }
    }
}
