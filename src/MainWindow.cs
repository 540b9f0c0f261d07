/*
 * Holds the state of the main scheduling form: setting flags, calendar counters, menu items, and
 * large arrays of controls and counters that describe each place's week. Most grid arrays are
 * indexed by place (sized by NbrHorairesMax), by the seven days of the week, by one of three
 * periods matching the three period labels, and by 24 cells. Per-employee arrays share one
 * employee index. The field initializers run before the constructor body, so every array is
 * allocated and settingMgr and EntrepriseManager are called before InitializeComponent builds the
 * controls.
 */
namespace horaire
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.Management;
    using System.Net.Mail;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class MainWindow : Form
    {
        private bool AutoCheckVersionUpdates = false;
        internal bool debug = false;
        internal int NbrActivePlace;
        public Language LANGUAGE;
        internal employe EZH_User_login;
        internal bool AutoSyncDBEmployee;
        private PgmConfig _pgmConfig;
        private string loggedInFileName;
        internal bool OnlineColorBackground;
        internal bool OnlineColorNames;
        internal bool autoUploadPlanning;
        internal bool fetchedCAForCurrentWeek;
        internal int NbrUsers;
        internal int CurrentUser;
        internal int ShowOnlySoc;
        internal bool showOnlyOneZone;
        internal bool thisWit;
        internal bool ReportToXLS;
        private int mySize;
        internal int NbrActiveHours;
        internal int NbrEnvelop;
        internal email MyEmail;
        internal int Nbrmd;
        internal int ForceClose;
        internal float NumFraisVetements;
        internal float NumFraisDeplacement;
        internal bool alertDayExtra;
        internal bool AutoCleanUp;
        internal bool AutoCleanUpOnline;
        internal int demo;
        internal int WorkingWeek;
        internal int showallday;
        internal int tempEmpNo;
        internal int ACTUALYEAR;
        internal int ACTUALMONTH;
        internal int ACTUALDAY;
        internal int ACTUALHOUR;
        internal int ACTUALDAYOFYEAR;
        internal int WeekMonth;
        internal int WeekYear;
        internal int TTPlace;
        private int year;
        private int month;
        private int today;
        private int dow;
        private int bisextile;
        private int bisextileprev;
        private int totalday;
        private int totaldayprev;
        private int MonthCalc;
        private int DayCalc;
        internal DateTime date;
        private MainMenu MainWinMnu;
        private MenuItem MnuFile;
        private MenuItem MnuQuit;
        private MenuItem MnuOpt;
        private MenuItem MnuConf;
        private MenuItem MnuPerso;
        private MenuItem MnuGerer;
        private MenuItem MnuHelp;
        public int NbrEmployee;
        public int NbrDrawedEmployee;
        private myLabel CaseTotalWeek;
        private MenuItem mnuHoraire;
        private MenuItem MnuSaveWeek;
        private MenuItem MnuSaveNextWeek;
        private MenuItem MnuLoadCurr;
        private MenuItem MnuLoadNextWeek;
        private myLabel LBLWEEK;
        private MenuItem MnuLoadNext2Week;
        private MenuItem MnuLoadNext3Week;
        private MenuItem MnuSaveNext2Week;
        private MenuItem MnuSaveNext3Week;
        private MenuItem MnuLoadPrev;
        private Button BTPrev;
        private Button BTNext;
        private MenuItem mnuLoad;
        private MenuItem mnuCopy;
        private MenuItem MnuPrint;
        private MenuItem MnuSaveCurr;
        private MenuItem MnuAnnif;
        private MenuItem MnuSavePrec;
        private MenuItem MnuSaveMin2;
        private MenuItem MnuSaveMin3;
        private MenuItem MnuSaveMin4;
        private MenuItem MnuLoadPrev2Week;
        private MenuItem MnuLoadPrev3Week;
        private MenuItem MnuLoadPrev4Week;
        private MenuItem MnuSemSave;
        private MenuItem MnuSemLoad;
        private MenuItem MnuAbout;
        private MenuItem MnuCal;
        private MenuItem menuItem4;
        private MenuItem menuItem5;
        private MenuItem menuItem6;
        private MenuItem MnuSaveNext4Week;
        private MenuItem MnuLoadNext4Week;
        private MenuItem MnuDimona1;
        private MenuItem MnuDimona;
        private MenuItem menuItem7;
        private MenuItem menuItem8;
        private MenuItem menuItem9;
        private MenuItem menuItem10;
        private MenuItem MnuXLines;
        private MenuItem MnuOrder;
        private Button BTTotalMS;
        private MenuItem MnuBackup;
        private MenuItem MnuRestore;
        private MenuItem MnuGuide;
        private MenuItem MnuLic;
        private MenuItem MnuSchoolHoliday;
        private MenuItem MnuSpecDay;
        private MenuItem MnuListMensuel;
        internal MenuItem MnuReportSoc2;
        internal MenuItem MnuReportSoc1;
        private MenuItem MnuMail;
        private MenuItem MnuMailCfg;
        private MenuItem MnuMailCom;
        internal MenuItem MnuReportSoc3;
        private MenuItem MnuEnv;
        private MenuItem menuItem12;
        private MenuItem menuItem13;
        private Button BTSize;
        private MenuItem menuItem14;
        private MenuItem MnuDimonaSoc;
        private MenuItem menuItem15;
        private MenuItem menuItem16;
        private MenuItem menuItem17;
        private MenuItem menuItem18;
        private Panel PanOpt;
        private MenuItem MnuExport;
        private MenuItem MnuImport;
        private MenuItem menuItem19;
        private MenuItem MenuFilterSoc;
        private MenuItem MnuShowAllSoc;
        private MenuItem MnuShowSoc1;
        private MenuItem MnuShowSoc2;
        private MenuItem MnuShowSoc3;
        private MenuItem menuItem21;
        private MenuItem MnuStats;
        private MenuItem menuItem22;
        private MenuItem menuItem23;
        private MenuItem menuItem24;
        private MenuItem MnuUsers;
        private MenuItem menuItem20;
        private MenuItem menuItem25;
        private Button BTToday;
        private MenuItem menuItem26;
        private MenuItem MnuBuy;
        private MenuItem mnuCleanTests;
        private MenuItem mnuListingSecretariatSocial;
        private MenuItem menuItem27;
        private MenuItem menuItem28;
        private MenuItem menuItem11;
        private MenuItem menuItem29;
        private MenuItem menuItem30;
        private MenuItem mnuDisableOnlinePlanning;
        internal MenuItem mnuCodeCli;
        private MenuItem menuItem31;
        private MenuItem menuItem33;
        private MenuItem menuItem34;
        private MenuItem menuItem35;
        private MenuItem menuItem36;
        private MenuItem MnuSync;
        private MenuItem MnuSyncHours;
        private MenuItem menuItem32;
        private MenuItem menuItem37;
        private MenuItem menuItem38;
        private MenuItem menuItem39;
        private MenuItem mnuClear;
        private MenuItem mnuClearHoraire;
        private MenuItem menuItem43;
        private MenuItem mnuLoadWeekChoice;
        internal MenuItem MnuShowSoc4;
        internal MenuItem MnuReportSoc4;
        private Panel panelNotification;
        private MenuItem MenuFilterZone;
        private MenuItem BTSyncHolToDB;
        private MenuItem btSyncHistoryHoraire;
        private MenuItem btSyncABCD;
        private MenuItem mnuImportFromDB;
        private FlowLayoutPanel flpBkground;
        private FlowLayoutPanel FLPMain;
        private IContainer components;
        internal string ProgrammeVersion = "20200328";
        /// <summary>
        /// The flag is copied into this field once, when the form is constructed. Because bool is a
        /// value type, a later change to settingMgr.isCloud is not reflected here.
        /// </summary>
        public bool isCloud = settingMgr.isCloud;
        internal bool SpecialLimit = true;
        /// <summary>
        /// EntrepriseManager.GetAmountEntreprise is called once per MainWindow instance during
        /// construction. If that call throws, the form is never created.
        /// </summary>
        internal int NbrActivePlaceDALDENIA = EntrepriseManager.GetAmountEntreprise();
        private Label lblNotification = new Label();
        internal List<EZHCA> list_EZHCA = new List<EZHCA>();
        /// <summary>
        /// Fixed capacity of 99 entries. Every element starts as null until assigned, and any index
        /// of 99 or above throws IndexOutOfRangeException.
        /// </summary>
        internal user[] myUser = new user[99];
        /// <summary>
        /// NbrHorairesMax appears in instance field initializers, so it must be a static or const
        /// member. All per-place arrays below take their length from it.
        /// </summary>
        internal Entreprise[] entr = new Entreprise[NbrHorairesMax];
        internal List<int> listSocForZoneFiltering = new List<int>();
        internal int NbrListingWeekPerPage = 3;
        internal string SavedApplicationPath = Application.StartupPath;
        internal string CodeClient = string.Empty;
        internal string CodeClientPerso = string.Empty;
        internal bool CheckDispo = true;
        internal bool ShowTotal = true;
        /// <summary>
        /// default(Rectangle) is the empty rectangle: X, Y, Width and Height are all zero.
        /// </summary>
        internal Rectangle rect = default(Rectangle);
        /// <summary>
        /// This count is kept separately from NbrHorairesMax, which is the value that sizes the
        /// per-place arrays. Any loop bounded by this value indexes those arrays, so it must stay
        /// no greater than NbrHorairesMax to avoid IndexOutOfRangeException.
        /// </summary>
        internal int NbrHorairesMaxUse = 11;
        /// <summary>
        /// Only the array is created here, and its slots stay null until panels are assigned.
        /// PanelHoursEmp and tabPanelHoursEmp on the next lines, by contrast, are real instances
        /// created with the form.
        /// </summary>
        internal myPanel[] TabViewPan = new myPanel[NbrHorairesMax];
        internal myPanel PanelHoursEmp = new myPanel();
        internal myTableLayoutPanel tabPanelHoursEmp = new myTableLayoutPanel();
        /// <summary>
        /// Indexed [place, day]. ChkBoxDay, TabCADaily and TabMontantDaily further down use the
        /// reversed order [day, place], so the index order must match each array's declaration.
        /// </summary>
        internal Button[,] ButtonDays = new Button[NbrHorairesMax, 7];
        internal Label[] LBLWeekPOSTotal = new Label[NbrHorairesMax];
        internal Label[,] LabelPlageHoraire = new Label[NbrHorairesMax, 7];
        internal LabelSum[] LabelPlace = new LabelSum[NbrHorairesMax];
        private MenuItem[] MnuReportSoc = new MenuItem[NbrHorairesMax];
        private MenuItem[] MnuShowSoc = new MenuItem[NbrHorairesMax];
        private MenuItem[] MnuImportSoc = new MenuItem[NbrHorairesMax];
        /// <summary>
        /// These three arrays share the shape [place, day]. Rendement and turnover-style values use
        /// decimal in the first array, while the other two use float. Mixing them in one expression
        /// requires an explicit cast.
        /// </summary>
        private decimal[,] tabRendementPerPOSPerDay = new decimal[NbrHorairesMax, 7];
        private float[,] tabHoursPerPOSPerDay = new float[NbrHorairesMax, 7];
        private float[,] tabCAPerPOSPerDay = new float[NbrHorairesMax, 7];
        internal string LblPlage0 = "Matin";
        internal string LblPlage1 = "Après-midi";
        internal string LblPlage2 = "Soir";
        /// <summary>
        /// Reversed dimensions compared with ButtonDays: the first index is the day (0 to 6) and
        /// the second is the place.
        /// </summary>
        private CheckBox[,] ChkBoxDay = new CheckBox[7, NbrHorairesMax];
        /// <summary>
        /// Four dimensions give 7 × 3 × 24 = 504 label slots per place. CaseNN on the next line has
        /// the same shape, so a label and its integer counter are addressed with the same four
        /// indices.
        /// </summary>
        public Label[,,,] CaseN = new Label[NbrHorairesMax, 7, 3, 24];
        public int[,,,] CaseNN = new int[NbrHorairesMax, 7, 3, 24];
        /// <summary>
        /// Same [place, day, period] shape as OldSavenbrEmployeeTimeTableN, NbrEmpPerCaseN and the
        /// start/stop tables. One index triple therefore addresses the matching entry in each of
        /// them.
        /// </summary>
        public int[,,] SavenbrEmployeeTimeTableN = new int[NbrHorairesMax, 7, 3];
        public int[,,] OldSavenbrEmployeeTimeTableN = new int[NbrHorairesMax, 7, 3];
        public int[,,] NbrEmpPerCaseN = new int[NbrHorairesMax, 7, 3];
        /// <summary>
        /// Start and stop values are stored in two parallel arrays rather than as pairs. Any write
        /// to one for a given [place, day, period] needs the matching write to the other.
        /// </summary>
        internal int[,,] TabHoraireNStart = new int[NbrHorairesMax, 7, 3];
        internal int[,,] TabHoraireNStop = new int[NbrHorairesMax, 7, 3];
        internal Place[] place = new Place[NbrHorairesMax];
        /// <summary>
        /// One entry per weekday, indexed 0 to 6, in parallel with TabDateWeekYYYYMMDD on the next
        /// line.
        /// </summary>
        internal int[] TabDateWeekYYYYDay = new int[7];
        internal string[] TabDateWeekYYYYMMDD = new string[7];
        /// <summary>
        /// Fixed capacity of 999 envelopes, and elements stay null until assigned.
        /// </summary>
        internal Envelop[] myEnvelop = new Envelop[999];
        internal int MaxEmp = 100;
        internal string owner = "";
        internal string lblPlace1 = " Lieu 1";
        internal string lblPlace2 = " Lieu 2";
        internal string lblPlace3 = " Lieu 3";
        internal string lblPlace4 = " Lieu 4";
        /// <summary>
        /// The eight-hour figure is stored in the hour component of a DateTime rather than in a
        /// number or a TimeSpan. The calendar part of the value is fixed.
        /// </summary>
        internal DateTime averageHoursPerDay = new DateTime(2013, 1, 1, 8, 0, 0);
        internal string nomGestionnaire = "Gestionnaire";
        internal string NomSoc1 = " Soc 1";
        internal string NomSoc2 = " Soc 2";
        internal string NomSoc3 = " Soc 3";
        internal string NomSoc4 = " Soc 4";
        internal bool ShowPlaceListing = true;
        internal bool SplitPlaceListing = true;
        internal int alertNbrDayExtra = 45;
        internal bool alertDayStudent = true;
        internal int alertSchoolDayStudent = 23;
        internal int alertHolidayStudent = 23;
        internal bool ShowCollegueInXlsListing = true;
        internal int AutoCleanUpAfterNDays = 60;
        internal int AutoCleanUpAfterNWeeksOnline = 8;
        internal string ONSS1 = "";
        internal string ONSS2 = "";
        internal string ONSS3 = "";
        internal string ONSS4 = "";
        internal string lblPeriod1 = "Matin";
        internal string lblPeriod2 = "Après-midi";
        internal string lblPeriod3 = "Soirée";
        internal int alert = 1;
        internal float hrSemMax = 46f;
        internal int alertCalendar = 1;
        internal int alertHoliday = 1;
        internal int alertAnnif = 1;
        internal bool alertHWMaxEmp = true;
        /// <summary>
        /// Both arrays have three entries each, and those entries start as null strings.
        /// </summary>
        internal string[] TabTopWeekly = new string[3];
        internal string[] TabTopMonthly = new string[3];
        /// <summary>
        /// Fixed capacity of 9999 myDay entries, all initially null.
        /// </summary>
        internal myDay[] md = new myDay[9999];
        internal int HrsEvening = 4;
        internal int HrsEveningInc = 4;
        internal int HrsEveningBO = 4;
        internal int ShowHourLbl = 1;
        internal int saison = 1;
        /// <summary>
        /// TabSaison, TabDateWeek and TabDateYear each have seven entries, one per weekday, and
        /// share the day index used by the other weekly tables.
        /// </summary>
        internal int[] TabSaison = new int[7];
        internal string[] TabDateWeek = new string[7];
        internal int[] TabDateYear = new int[7];
        private int OptTotal = 1;
        /// <summary>
        /// These [day, period] arrays have no place dimension, unlike the TabHoraireN tables. They
        /// hold a single start/stop set for each of the two separate grids defined by CaseI and
        /// CaseBO below.
        /// </summary>
        internal int[,] TabHoraireIncourtStart = new int[7, 3];
        internal int[,] TabHoraireIncourtStop = new int[7, 3];
        internal int[,] TabHoraireBurgerOneStart = new int[7, 3];
        internal int[,] TabHoraireBurgerOneStop = new int[7, 3];
        internal decimal[,] TabCADaily = new decimal[7, NbrHorairesMax];
        internal float[,] TabMontantDaily = new float[7, NbrHorairesMax];
        /// <summary>
        /// Twelve entries, one per month, indexed 0 to 11.
        /// </summary>
        private int[] DayPerMonth = new int[12];
        private int[] DayPerMonthPrev = new int[12];
        /// <summary>
        /// 366 entries cover every day of a leap year. The Prev variants are sized the same, so
        /// either year's tables accept the same day-of-year index.
        /// </summary>
        private int[] tabDateCorr = new int[366];
        private int[] tabMonthCorr = new int[366];
        private int[] tabMonthCorrPrev = new int[366];
        private int[] tabDateCorrPrev = new int[366];
        internal int PWD = 1;
        internal int lic = 1;
        internal string password = "12345";
        internal string[] TabMonthCal = new string[12];
        internal string[] TabMonthCalNext = new string[12];
        internal string[] TabMonthCalPrev = new string[12];
        internal string[] SwapTabDateWeek = new string[7];
        /// <summary>
        /// CaseI, CaseIN, CaseBO and CaseBON use the shape [day, period, cell] with no place index:
        /// 7 × 3 × 24 = 504 slots each. A label array and its integer array are addressed with the
        /// same three indices.
        /// </summary>
        public myLabel[,,] CaseI = new myLabel[7, 3, 24];
        public int[,,] CaseIN = new int[7, 3, 24];
        public int[,,] CaseBON = new int[7, 3, 24];
        /// <summary>
        /// The current and Old copies for the two separate grids all use the shape [day, period]
        /// with no place index.
        /// </summary>
        public int[,] SavenbrEmployeeTimeTableInc = new int[7, 3];
        public int[,] SavenbrEmployeeTimeTableBO = new int[7, 3];
        public int[,] OldSavenbrEmployeeTimeTableInc = new int[7, 3];
        public int[,] OldSavenbrEmployeeTimeTableBO = new int[7, 3];
        public myLabel[,,] CaseBO = new myLabel[7, 3, 24];
        /// <summary>
        /// Every per-employee array from here on, including emp, has length
        /// settingMgr.MaxEmpDALDENIA and shares the same employee index. MaxEmp sizes none of them.
        /// </summary>
        public myLabel[] CaseEmp = new myLabel[settingMgr.MaxEmpDALDENIA];
        public myLabel[] CaseEmpHoraireNbr = new myLabel[settingMgr.MaxEmpDALDENIA];
        public ToolTip[] TTipHoraireNbr = new ToolTip[settingMgr.MaxEmpDALDENIA];
        public CheckBox[] CaseEmpChkBxPrint = new CheckBox[settingMgr.MaxEmpDALDENIA];
        public myLabel[,] CaseHDaily = new myLabel[settingMgr.MaxEmpDALDENIA, 7];
        public myLabel[] CaseHWeek = new myLabel[settingMgr.MaxEmpDALDENIA];
        public Button[] BtnDel = new Button[settingMgr.MaxEmpDALDENIA];
        public Button[] BtnPrtHebdo = new Button[settingMgr.MaxEmpDALDENIA];
        public Button[] BtnPrtMensu = new Button[settingMgr.MaxEmpDALDENIA];
        public Button[] BtnPrtReport = new Button[settingMgr.MaxEmpDALDENIA];
        public Button[] BTOptionEmployee = new Button[settingMgr.MaxEmpDALDENIA];
        public ToolTip[] TTipDel = new ToolTip[settingMgr.MaxEmpDALDENIA];
        public ToolTip[] TTipPrtHebdo = new ToolTip[settingMgr.MaxEmpDALDENIA];
        public ToolTip[] TTipPrtMensu = new ToolTip[settingMgr.MaxEmpDALDENIA];
        public ToolTip[] TTipPrtReport = new ToolTip[settingMgr.MaxEmpDALDENIA];
        /// <summary>
        /// These buttons are created as instances together with the form, unlike the per-employee
        /// button arrays above, whose slots start as null.
        /// </summary>
        private Button BTMailGenWeeklyPlanning = new Button();
        private Button BTMailGenMonthlyPlanning = new Button();
        private Button BTMGen = new Button();
        private Button BtnNewEmp = new Button();
        private Button BTPGen = new Button();
        private Button BTPGenReport = new Button();
        public employe[] emp = new employe[settingMgr.MaxEmpDALDENIA];
        /// <summary>
        /// Per-case employee counts for the two separate grids, in the same [day, period] shape as
        /// NbrEmpPerCaseN without its place index.
        /// </summary>
        public int[,] NbrEmpPerCaseInc = new int[7, 3];
        public int[,] NbrEmpPerCaseBO = new int[7, 3];

        /// <summary>
        /// By the time this body runs, every field initializer has already executed. The arrays
        /// exist, but their control and object slots are null until code fills them.
        /// InitializeComponent then builds the designer-defined controls and menus.
        /// </summary>
        public MainWindow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// When disposing is true, the call comes from Dispose() rather than a finalizer, so
        /// managed resources may be released. components stays null when no designer component
        /// registered with it, which is why it is checked before use. base.Dispose runs in either
        /// case so the form's own handle and child controls are released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
