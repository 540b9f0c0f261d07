/*
 * Builds the main scheduling window when the form loads, then supplies the menu handlers and
 * helpers it wires up. MainWindow_Load runs a fixed sequence: version gate, cloud and QA flags,
 * login-marker file reset, licence dialog, user load and login dialog, then calendar tables,
 * company data, panels, employees, menus and weekly totals. Each exit path, early or normal, ends
 * in FnFinishLoad, which attaches click handlers, sets scrolling and in local mode blocks in
 * CheckLoggedIn until the login marker file appears. Menu items carry a "prefix|value" Name that
 * their click handlers split to recover a place index or zone name.
 */
using System;
using System.IO;
using System.Drawing;
using System.Globalization;
using System.Management;
using System.Diagnostics;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Linq;
using horaire.utils;

namespace horaire
{
    public partial class MainWindow : Form
    {
        private void MainWindow_Load(object sender, EventArgs e)
        {
            // Runs first, before any data or login work. Exit only posts a quit request, so the
            // method returns at once.
            if (VersionManager.IsUpdateRequired(int.Parse(this.ProgrammeVersion)))
            {
                this.Visible = false;
                MessageBox.Show("Une Mise à jour est nécessaire. Le programme va se fermer et ouvrir le site pour télécharger la mise à jour d'BrilaTro.", "Information");
                System.Diagnostics.Process.Start("http://planning-updates.example/");
                // ForceClose is set to 1 so that handlers reacting to the close can tell it is a
                // forced shutdown.
                this.ForceClose = 1;
                this.Close();
                System.Windows.Forms.Application.Exit();
                return;
            }

            if (isCloud)
            {
                this.ProgrammeVersion += " cloud";
                BTSyncHolToDB.Visible = false;
                btSyncHistoryHoraire.Visible = false;
                btSyncABCD.Visible = false;
                MnuSync.Visible = false;
            }

            // The iceberg and QA blocks can both apply; the version text then gets both suffixes
            // and the back colour ends as LightGreen, since the QA block runs last.
            if (isCloud && settingMgr.isIceBerg())
            {
                mnuImportFromDB.Visible = true;
                this.ProgrammeVersion += " iceberg";
                this.BackColor = Color.LightBlue;
            }

            if (isCloud && settingMgr.isQA())
            {
                mnuImportFromDB.Visible = true;
                this.ProgrammeVersion += " QA QA QA";
                this.BackColor = Color.LightGreen;
            }

            // The prefix alone is passed to the cleanup first, and only then is today's date
            // appended, giving a name such as prefix plus "20240131"-style yyyyMMdd digits.
            loggedInFileName = "EZH_loginCheck_";
            CleanUp cleanUp = new CleanUp();
            cleanUp.DoCleanUpLoginFiles(loggedInFileName, System.Windows.Forms.Application.StartupPath);
            loggedInFileName += DateTime.Today.ToString("yyyyMMdd");
            FileInfo bLogged = new FileInfo(loggedInFileName);

            // A marker left from earlier today is deleted so that CheckLoggedIn can only find a
            // file created during this session's login.
            if (bLogged.Exists)
            {
                bLogged.Delete();
            }

            // date is captured once and every year, month and day-of-year field below derives from
            // it, so all of them describe the same instant.
            date = DateTime.Now;
            year = date.Year;
            month = date.Month;
            today = date.DayOfYear;

            ACTUALYEAR = date.Year;
            ACTUALMONTH = date.Month;
            ACTUALDAY = date.Day;
            ACTUALHOUR = date.Hour;
            ACTUALDAYOFYEAR = date.DayOfYear;

            this.Visible = false;
            checkdir dirCheck = new checkdir();
            dirCheck.NewDirOk();
            AutoSave autoSave = new AutoSave();
            autoSave.SaveData();
            FileInfo f = new FileInfo("data\\control\\dummy.val");
            if (!f.Exists)
            {
                CheckDummy dummyCheck = new CheckDummy();
                dummyCheck.CheckCreateDummy();
            }

            licence d3b = new licence(this);
            d3b.ShowDialog();

            // Each early exit still calls FnFinishLoad, so the event handlers and scroll setup it
            // does are in place even when loading stops. The close is posted to run after Load: a
            // form closed inside its own Load is disposed at once under Mono, and showing it fails.
            if (lic == 1)
            {
                this.BeginInvoke(new MethodInvoker(this.Close));
                FnFinishLoad();
                return;
            }

            FnLoadUsers();

            // PWD is set to 2 before the login dialog starts; the test below stops loading only
            // when it reads 1.
            this.PWD = 2;
            this.Visible = false;
            cleanUp = new CleanUp();

            // The login dialog runs on its own thread with a modal loop of its own, and receives
            // the marker file name that CheckLoggedIn later polls for.
            new Thread(delegate () {
                new Password(this, 1, loggedInFileName).ShowDialog();
            }).Start();

            if (this.PWD == 1)
            {
                this.BeginInvoke(new MethodInvoker(this.Close));
                FnFinishLoad();
                return;
            }

            // A nonzero result from the input-file check stops loading through the same deferred
            // close.
            if(FnValidateInputFile() != 0)
            {
                this.BeginInvoke(new MethodInvoker(this.Close));
                FnFinishLoad();
                return;
            }

            if (demo == 1)
            {
                this.Text = "BrilaTro Version DEMO";
                MnuBuy.Visible = true;
                mnuCleanTests.Visible = true;
            }
          
            MnuBuy.Visible = settingMgr.isQA();
            this.VScroll = true;
            this.AutoScroll = true;
            // AutoScrollMinSize takes the form's size before it is stretched to the working area
            // just below, so scrolling is measured against that earlier size.
            this.AutoScrollMinSize = this.Size;
          
            rect = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            this.Left = 0;
            this.Top = 0;
            this.Size = new System.Drawing.Size(rect.Width, rect.Height);
          
            if (AutoCheckVersionUpdates)
            {
                FnCheckUpdates();
            }
            // Tested after the optional update check; a ForceClose of 1 stops loading in the same
            // way as the licence and login failures above.
            if (ForceClose == 1)
            {
                this.BeginInvoke(new MethodInvoker(this.Close));
                FnFinishLoad();
                return;
            }
            ToolTip toolTip = new ToolTip();
            if (PgmConfig.Instance.getLanguage() == Language.FR)
            {
                toolTip.SetToolTip(this.BTSize, "Agrandir ou rétrécir l'affichage (grands écrans)");
            }
            else if (PgmConfig.Instance.getLanguage() == Language.EN)
            {
                toolTip.SetToolTip(this.BTSize, "Enlarge or shrink the screen (big screens)");
            }

            // Zeroes the 7 by 3 counter tables and the 7 by 3 by 24 case grids before any planning
            // is loaded into them.
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    NbrEmpPerCaseInc[i, j] = 0;
                    OldSavenbrEmployeeTimeTableInc[i, j] = 0;
                    SavenbrEmployeeTimeTableInc[i, j] = 0;
                    NbrEmpPerCaseBO[i, j] = 0;
                    SavenbrEmployeeTimeTableBO[i, j] = 0;
                    for (int k = 0; k < 24; k++)
                    {
                        CaseIN[i, j, k] = 0;
                        CaseBON[i, j, k] = 0;
                    }
                }
            }
            // DayOfWeek counts Sunday as 0, so subtracting 1 makes Monday 0; Sunday gives -1 and
            // is mapped to 6. A Wednesday (3) gives dow 2.
            dow = (int)date.DayOfWeek - 1;

            if (dow < 0)
            {
                dow = 6;
            }
            bisextile = bisextileprev = 0;
            MonthCalc = date.Month;
            DayPerMonth[0] = DayPerMonthPrev[0] = 31;
            DayPerMonth[1] = DayPerMonthPrev[1] = 28;

            // February gets 29 days for a leap current year and, independently, for a leap
            // previous year, since each table serves its own year.
            if (DateTime.IsLeapYear(year))
            {
                DayPerMonth[1] = 29;
                bisextile = 1;
            }
            if (DateTime.IsLeapYear(year - 1))
            {
                DayPerMonthPrev[1] = 29;
                bisextileprev = 1;
            }
            DayPerMonth[2] = DayPerMonthPrev[2] = 31;
            DayPerMonth[3] = DayPerMonthPrev[3] = 30;
            DayPerMonth[4] = DayPerMonthPrev[4] = 31;
            DayPerMonth[5] = DayPerMonthPrev[5] = 30;
            DayPerMonth[6] = DayPerMonthPrev[6] = 31;
            DayPerMonth[7] = DayPerMonthPrev[7] = 31;
            DayPerMonth[8] = DayPerMonthPrev[8] = 30;
            DayPerMonth[9] = DayPerMonthPrev[9] = 31;
            DayPerMonth[10] = DayPerMonthPrev[10] = 30;
            DayPerMonth[11] = DayPerMonthPrev[11] = 31;
            int monthIndex = 0;
            // In a common year only 365 slots get filled, so slot 365 is set to 0 to mark it as
            // having no day.
            if (bisextile == 1)
            {
                this.totalday = 366;
            }
            else
            {
                this.totalday = 365;
                this.tabDateCorr[365] = 0;
            }
            if (bisextileprev == 1)
            {
                this.totaldayprev = 366;
            }
            else
            {
                this.totaldayprev = 365;
                this.tabDateCorrPrev[365] = 0;
            }
            int s = 0;
            // Fills tabDateCorr with the day of the month and tabMonthCorr with the month (1 to
            // 12) for each zero-based day-of-year index. Index 59 gives 29 and 2 in a leap year,
            // but 1 and 3 in a common one.
            while (s < this.totalday && monthIndex < 12)
            {
                for (int i = 1; i <= DayPerMonth[monthIndex]; i++)
                {
                    this.tabDateCorr[s] = i;
                    this.tabMonthCorr[s] = monthIndex + 1;
                    s++;
                }
                monthIndex++;
            }
            monthIndex = 0;
            int ss = 0;
            while (ss < this.totaldayprev && monthIndex < 12)
            {
                for (int i = 1; i <= DayPerMonthPrev[monthIndex]; i++)
                {
                    this.tabDateCorrPrev[ss] = i;
                    this.tabMonthCorrPrev[ss] = monthIndex + 1;
                    ss++;
                }
                monthIndex++;
            }
            // today is a 1-based day of the year, so subtracting dow gives the day of the year of
            // this week's Monday; a Wednesday on day 100 gives 98. In the first days of January
            // the result can be zero or negative.
            this.DayCalc = today - dow;
            this.entr = EntrepriseManager.GetTableauEntreprisesFromDB();
            // The first four places give the company names, ONSS numbers and place names read by the envelopes.
            if (entr[0] != null) { NomSoc1 = entr[0].officialName; ONSS1 = entr[0].ONSSNumber; lblPlace1 = entr[0].usualName; }
            if (entr[1] != null) { NomSoc2 = entr[1].officialName; ONSS2 = entr[1].ONSSNumber; lblPlace2 = entr[1].usualName; }
            if (entr[2] != null) { NomSoc3 = entr[2].officialName; ONSS3 = entr[2].ONSSNumber; lblPlace3 = entr[2].usualName; }
            if (entr[3] != null) { NomSoc4 = entr[3].officialName; ONSS4 = entr[3].ONSSNumber; lblPlace4 = entr[3].usualName; }
            FNLoadCfg();
            FnChangeLanguage();
            FnTranslateRecursive(this);
            cleanUp.DoCleanUpAutoSave(10);
            if (this.AutoCleanUp)
            {
                cleanUp.DoCleanUp(this.AutoCleanUpAfterNDays);
            }
            if (this.CodeClientPerso == "")
            {
                this.CodeClientPerso = this.CodeClient;
            }
            // Place 0 is built before the hour panels, which read ButtonDays[0, i] widths; the
            // other places follow after.
            if (NbrActivePlace > 0)
            {
                FnInitPanel(0);
            }

            FnInitPanelHours();
            FnInittabPanelHoursEmp(tabPanelHoursEmp);
            if (NbrActivePlace > 1)
            {
                for (int i = 1; i < NbrActivePlace; i++)
                {
                    FnInitPanel(i);
                }
            }
            FnInitPanelNotification();
            FnInitDay(0);
            FnInitYYYYDDD(0);
            MnuListMensuel.MenuItems.Clear();
            // Expects an entry in entr for every active place; each report item's Name holds its
            // zero-based index after the '|' that MenuItemReportMensu_click parses.
            for (int i = 0; i < NbrActivePlace; i++)
            {
                MnuReportSoc[i] = new MenuItem(entr[i].officialName);
                MnuReportSoc[i].Click += new System.EventHandler(this.MenuItemReportMensu_click);
                MnuReportSoc[i].Name = "MnuReportSoc|" + i;
                MnuListMensuel.MenuItems.Add(MnuReportSoc[i]);
            }
            FnFillInMenuFilter();
            // With a single schedule in use the size button and the extra place reports are hidden
            // and the hours panel gains 100 pixels of height.
            if (NbrHorairesMaxUse == 1)
            {
                BTSize.Visible = false;
                PanelHoursEmp.Height += 100;
                MnuReportSoc2.Visible = false;
                MnuReportSoc3.Visible = false;
                MnuReportSoc4.Visible = false;
                MnuDimonaSoc.Visible = false;
            }
            else if (NbrHorairesMaxUse == 2)
            {
                MnuReportSoc3.Visible = false;
            }

            FnInitSaison();
            if (!isCloud)
            {
                FNLoadEmployee(0, 1);
            }
            else
            {
                FnLoadWeekNumberToShow(0);
                CheckLoggedIn();

                // ShowOnlySoc is 1-based with 0 meaning all places, so it is lowered for the
                // employee load and raised back for FnShowSocOnly, the same numbering
                // MenuFilterSoc_click passes.
                if (ShowOnlySoc > 0)
                {
                     int socNbrs = ShowOnlySoc - 1;
                    emp = FnLoadEmployeeCloudForPOS(socNbrs); // var soc commence à 0
                    FnShowSocOnly(socNbrs + 1);
                }
                else
                {
                    emp = FnLoadEmployeeCloud();
                }

                FnDrawEmployeeCloud(emp);
                // The week's hours load from the first entry of TabDateWeekYYYYMMDD, the week's
                // first day, after the employees are drawn so the grid has rows to fill.
                FnLoadHorairesForWeekCloud(TranslateDate.TranslateStringToDate(TabDateWeekYYYYMMDD[0]));
                FnColorGrid();

            }

            FNBTShowHour(0);

            int yyyy = date.Year;

            // The current, previous and next years are loaded before FnInitCalYear builds on them.
            FnLoadCalYear(yyyy);
            FnLoadCalYear(yyyy - 1);
            FnLoadCalYear(yyyy + 1);
            FnInitCalYear();
            FnSwapTabDateWeek();

            if (!isCloud)
            {
                FnWriteDummyCal(0);
            }

            if (alertAnnif == 1)
            {
                FNCheckBirthday();
            }
            if (alertHoliday == 1)
            {
                FNCheckHoliday();
            }
            if (alertCalendar == 1)
            {
                FNCheckCal();
            }
            FnLoadXLines();
            // The menu captions get the week's first and last dates appended, from TabDateWeek[0]
            // and TabDateWeek[6].
            this.MnuSemSave.Text += " " + this.TabDateWeek[0] + " au " + TabDateWeek[6];
            this.MnuSemLoad.Text += " " + this.TabDateWeek[0] + " au " + TabDateWeek[6];
            this.MnuLoadCurr.Text += " : " + this.TabDateWeek[0] + " au " + TabDateWeek[6];
            this.MnuSaveWeek.Text += " : " + this.TabDateWeek[0] + " au " + TabDateWeek[6];
           
            FnInitMnu(1);
            FnInitMnu(2);
            FnInitMnu(3);
            FnInitMnu(4);
            FnInitMnu(999);
            FnInitMnu(998);
            FnInitMnu(997);
            FnInitMnu(996);
            FnInitMnu(0);
            if (PgmConfig.Instance.getLanguage() == Language.FR)
            {
                this.BTTotalMS.Text = "Total Semaine";
            }
            else if (PgmConfig.Instance.getLanguage() == Language.EN)
            {
                this.BTTotalMS.Text = "Total Week";
            }
            MyEmail = emailMgr.GetEmailInstanceAndConfigFromCloud();
            FnLoadEnvelop();
            if (isCloud)
            {
                FnInitMenuHoliday();
            }
            if (isCloud)
            {
                FnInitMenuSpecDay();
            }
            
            if (isCloud)
            {
                MnuImport.Enabled = false;
                MnuExport.Enabled = false;
            }
            else
            {
                MnuImport.Enabled = true;
                MnuExport.Enabled = true;
            }

            MnuUsers.Visible = !isCloud;
            MnuCal.Visible = !isCloud;
            if (!isCloud)
            {
                FnSetUserPrivileges();
            }
            else if (isCloud)
            {
                FnSetUserPrivilegesCloud();
            }
            
            // For each place, the sum is reset at the first day (jh 0) and each day button's value
            // from setTextOnBTNDays is added; a place whose first day button is null gets no
            // reset.
            for (int jh = 0; jh < 7; jh++)
            {
                for (int kk = 0; kk < NbrActivePlace; kk++)
                {
                    if (this.ButtonDays[kk, jh]!=null)
                    {
                        float res = setTextOnBTNDays(kk, jh);
                        if (jh == 0)
                            LabelPlace[kk].initSum();
                        LabelPlace[kk].addToSum(res);
                    }
                }
              
            }
            // Each place label shows the total gathered in the loop above.
            for (int k = 0; k < NbrActivePlace; k++)
            {
                LabelPlace[k].Text = LabelPlace[k].getLabelText();
            }

            if (PgmConfig.Instance.getLanguage() == Language.FR)
            {
                LBLWEEK.Text = "Horaire pour : \r\nCETTE SEMAINE";
                LBLWEEK.Text += "\r\nsemaine n°" + getWeekOfYear();
            }
            else if (PgmConfig.Instance.getLanguage() == Language.EN)
            {
                LBLWEEK.Text = "Planning for : \r\nTHIS WEEK";
                LBLWEEK.Text += "\r\nWeek n°" + getWeekOfYear();               
            }
            mnuCodeCli.Text = "Code Client:" + this.CodeClientPerso;
            if (!autoUploadPlanning)
            {
                mnuDisableOnlinePlanning.Enabled = false;
            }

            // The demo data offer appears only in demo mode with no employees loaded; the usage
            // hint follows whether or not data was generated.
            if (demo == 1 && NbrEmployee == 0)
            {
                string msg = "";
                if (PgmConfig.Instance.getLanguage() == Language.FR)
                {
                    msg = "Voulez-vous générer des données de démonstration ?";
                }
                else if (PgmConfig.Instance.getLanguage() == Language.EN)
                {
                    msg = "Do you want to generate demonstration data ?";
                }
                if (MessageBox.Show(msg, "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    FnGenerateDemo();
                }
                if (PgmConfig.Instance.getLanguage() == Language.FR)
                {
                    MessageBox.Show("Pour ajuster les horaires, cliquez sur les boutons correspondant au jour et au point de vente.\r\nCommencez par cliquer sur le bouton 'Lundi'\r\n, et choisissez ensuite les travailleurs et leurs tranches horaires", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (PgmConfig.Instance.getLanguage() == Language.EN)
                {
                    MessageBox.Show("To update plannings, use the buttons corresponding to the day and point of sales.\r\nStart by clicking on the button Monday\r\n, then choose the workers and their work periods", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            loadCheckBoxStatus();
            // Employees are pushed to the database only with three or more places and auto sync
            // on, the same threshold below which FnFinishLoad hides the sync menus.
            if(NbrActivePlace >= 3 && AutoSyncDBEmployee)
                EmployeeManager.SendEmployeeToDB(emp, MaxEmp, CodeClient);

            FnFinishLoad();
        }
        /// <summary>
        /// Runs once on each path out of MainWindow_Load; since it adds click and SizeChanged
        /// handlers with +=, a second call would make each handler fire twice.
        /// </summary>
        private void FnFinishLoad()
        {
            if (NbrActivePlace < 3)
            {
                MnuSyncHours.Visible = MnuSync.Visible = false;
            }
            BtnNewEmp.Click += new System.EventHandler(this.BtnNewEmp_Click);
            BTPGenReport.Click += new System.EventHandler(this.BTPGenReport_Click);
            BTPGen.Click += new System.EventHandler(this.BTPGen_Click);
            BTMailGenWeeklyPlanning.Click += new System.EventHandler(this.BTMailGenWeeklyPlanning_Click);
            BTMailGenMonthlyPlanning.Click += new System.EventHandler(this.BTMailGenMonthlyPlanning_Click);
            BTMGen.Click += new System.EventHandler(this.BTMGen_Click);
            this.SizeChanged += new System.EventHandler(this.MainWindow_SizeChanged);
            // The scroll bars are set while AutoScroll is off and it is then turned back on, so
            // the window keeps a vertical bar and hides the horizontal one.
            this.AutoScroll = false;
            this.HorizontalScroll.Maximum = 0;
            this.HorizontalScroll.Visible = false;
            this.VerticalScroll.Visible = true;
            this.AutoScroll = true;
            // With the licence refused no login dialog was opened, so none is waited for.
            if (!isCloud && lic != 1)
            {
                // In cloud mode the login wait already ran during MainWindow_Load, so it runs here
                // only in local mode and just once per load.
                CheckLoggedIn();
            }
            this.Visible = true;
        }
        /// <summary>
        /// Polls for the login marker file once a second, up to 120 tries, about two minutes, on
        /// the calling thread, which blocks the UI meanwhile. The sleep follows each check, so even
        /// a file found at once costs one second. Without the file it asks the application to exit;
        /// both paths return true, so the outcome shows only in whether the program goes on.
        /// </summary>
        private bool CheckLoggedIn()
        {
            bool exist = false;

            int timeout = 120;

            for (int index = 0; !exist && index < timeout; index++){

                FileInfo bLogged = new FileInfo(loggedInFileName);
                exist = bLogged.Exists;
                System.Threading.Thread.Sleep(1000);
            }

            if (!exist)
            {
                System.Windows.Forms.Application.Exit();
            }

            return true;
        }
        private void FnInittabPanelHoursEmp(myTableLayoutPanel t)
        {
            if (this.debug)
            {
                t.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            }
            t.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            // Fifteen columns: five of 20 pixels, one per day sized to that day's button of place
            // 0 plus 5, then 50, 100 and 20 pixels.
            t.ColumnCount = 15;
            t.AutoSize = true;
            int yt = 0;
            t.AutoScroll = false;
            t.HorizontalScroll.Maximum = 0;
            t.HorizontalScroll.Visible = false;
            t.VerticalScroll.Visible = true;
            t.AutoScroll = true;
            while (yt < 5)
            {
                t.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
                yt++;
            }
            for (int i = 0; i < 7; i++)
            {
                // Requires ButtonDays[0, 0..6] to exist, which is why FnInitPanel(0) runs before
                // this method in MainWindow_Load.
                t.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, this.ButtonDays[0, i].Width + 5));
            }
            t.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50f));
            t.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
            t.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            if (this.debug)
            {
                t.BackColor = Color.Green;
            }
            t.Location = new Point(16, 1);
            yt = 0;
            // One 25-pixel row for each of MaxEmpDALDENIA employees plus one extra row.
            while (yt < settingMgr.MaxEmpDALDENIA + 1)
            {
                t.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
                yt++;
            }
             this.PanelHoursEmp.Controls.Add(t);
            this.PanelHoursEmp.AutoScroll = true;
            // Needs the Add above to have run first, since t.Parent is unset until the table is
            // placed in PanelHoursEmp; the width leaves 100 pixels of the parent free.
            t.Size = new Size(t.Parent.Width - 100, 400);

        }
        private void MenuImportHorairesForSoc_click(object sender, EventArgs e)
        {
            if ((sender as MenuItem).Name.Contains("|"))
            {
                string s = (sender as MenuItem).Name;
                string[] strr = s.Split('|');
                string str1 = strr[1];
                int mem = int.Parse(str1);
                mem++;
            }
        }
        /// <summary>
        /// Clears any zone filter, then reads the zero-based index after '|' and adds 1, because
        /// FnShowSocOnly takes a 1-based place number.
        /// </summary>
        private void MenuFilterSoc_click(object sender, EventArgs e)
        {
            if ((sender as MenuItem).Name.Contains("|"))
            {
                 listSocForZoneFiltering.Clear();
                showOnlyOneZone = false;
                string s = (sender as MenuItem).Name;
                string[] strr = s.Split('|');
                string str1 = strr[1];
                 int mem = int.Parse(str1);
                mem++;
                FnShowSocOnly(mem);
            }
        }
        /// <summary>
        /// Builds one import item per active place, tagged with its zero-based index after '|'.
        /// </summary>
        private void FnFillMenuImport()
        {
            for (int i = 0; i < NbrActivePlace; i++)
            {
                MnuImportSoc[i] = new MenuItem(entr[i].officialName);
                MnuImportSoc[i].Click += new System.EventHandler(this.MenuImportHorairesForSoc_click);
                MnuImportSoc[i].Name = "MnuImportSoc|" + i;
            }
        }
        /// <summary>
        /// Rebuilds both filter menus from scratch, each opening with a "show all" item and a
        /// separator, then one POS item per active place.
        /// </summary>
        private void FnFillInMenuFilter()
        {
            MenuFilterSoc.Text = "Affichage POS";
            MenuFilterSoc.MenuItems.Clear();

            MenuFilterSoc.MenuItems.Add("AFFICHER TOUS LES POS", new EventHandler(MnuShowAllSocAndZone_Click));
            MenuFilterSoc.MenuItems.Add("-");
            for (int i = 0; i < NbrActivePlace; i++)
            {
                MnuShowSoc[i] = new MenuItem(entr[i].officialName);
                MnuShowSoc[i].Click += new System.EventHandler(this.MenuFilterSoc_click);
                MnuShowSoc[i].Name = "MnuShowSoc|" + i;
                MenuFilterSoc.MenuItems.Add(MnuShowSoc[i]);
            }
            MenuFilterZone.Text = "Affichage ZONE";
            MenuFilterZone.MenuItems.Clear();
            MenuFilterZone.MenuItems.Add("AFFICHER TOUTES LES ZONES", new EventHandler(MnuShowAllSocAndZone_Click));
            MenuFilterZone.MenuItems.Add("-");
            for (int i = 0; i < NbrActivePlace; i++)
            {
                bool exist = false;

                // A zone already listed is skipped by comparing item text, so places sharing a
                // zone give one zone item.
                foreach(var item in MenuFilterZone.MenuItems)
                {
                    if((item as MenuItem).Text == entr[i].zone)
                    {
                        exist = true;
                    }
                }

                if(!exist){
                    // The zone item reuses the MnuShowSoc slot of the place; the POS item made
                    // above stays in its own menu.
                    MnuShowSoc[i] = new MenuItem(entr[i].zone);
                    MnuShowSoc[i].Click += new System.EventHandler(this.MenuFilterZone_click);
                    MnuShowSoc[i].Name = "MnuShowZone|" + entr[i].zone;
                    MenuFilterZone.MenuItems.Add(MnuShowSoc[i]);
                }
            }
        }
        private void MenuFilterZone_click(object sender, EventArgs e)
        {
            if ((sender as MenuItem).Name.Contains("|"))
            {
                showOnlyOneZone = false;
                string s = (sender as MenuItem).Name;
                string[] strr = s.Split('|');
                // Takes the text after the first '|', so a zone name that itself holds '|' is cut
                // at that point.
                string str1 = strr[1];
                // Resetting ShowOnlySoc to 0 drops any single-place filter before the zone filter
                // applies.
                ShowOnlySoc = 0;
                FnShowZoneOnly(str1);
            }
        }
      
        private void MenuItemReportMensu_click(object sender, EventArgs e)
        {
            if ((sender as MenuItem).Name.Contains("|"))
            {
                string s = (sender as MenuItem).Name;
                string[] strr = s.Split('|');
                string str1 = strr[1];
                int mem = int.Parse(str1);
                bool isSess = false ;
                int legalFormat = 1;
                // Opens the monthly summary for the place index in the item Name, using the
                // current WeekMonth and WeekYear, with "Tous" as filter and format 1.
                string monthFR = FnGetStringMonth(WeekMonth);
                ResumeMonthlySoc rMs = new ResumeMonthlySoc(this, mem, WeekMonth, WeekYear, monthFR, "Tous", legalFormat, isSess);
                rMs.ShowDialog();
            }
        }
      
       
        private void MainWindow_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the main panel at the parent's width and its height minus the options panel
            // and 20 pixels; a parent 800 high with PanOpt at 100 gives 680.
            this.FLPMain.Width = this.FLPMain.Parent.Width;
            this.FLPMain.Height = this.FLPMain.Parent.Height - (PanOpt.Height + 20);
        }
        /// <summary>
        /// The week number of the displayed week's first day, with weeks starting Monday and week 1
        /// being the first with four or more days in the new year.
        /// </summary>
        private int getWeekOfYear()
        {
            CultureInfo myCI = CultureInfo.CurrentCulture;
            Calendar myCal = myCI.Calendar;
            return myCal.GetWeekOfYear(getDateForStringYYYYMMDD(this.TabDateWeekYYYYMMDD[0]), CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }
        /// <summary>
        /// Same rule for any date; this .NET rule can differ from ISO 8601 week numbers for a few
        /// days at year end.
        /// </summary>
        internal int getWeekOfYear(DateTime dt)
        {
            CultureInfo myCI = CultureInfo.CurrentCulture;
            Calendar myCal = myCI.Calendar;
            return myCal.GetWeekOfYear(dt, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }

    }
   
}
