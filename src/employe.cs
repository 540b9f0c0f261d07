/*
 * Holds one employee's record for a scheduling program: identity and contact strings, category
 * flags, colour components, holiday records and week grids indexed by schedule slot, day (0 to 6)
 * and shift (0 to 2). Both constructors fill the French label lists, and the integer codes such as
 * fonction or contrat are indexes into those lists. Week grids store hours as floats and shift
 * bounds as HHMM integers. The two GetListEZ methods turn each slot with positive hours into dated
 * planning rows counted from a given Monday. Daily worked hours come either from
 * EZH_Planning_Horaire_Manager when isCloud is set, or from a per-day text file under
 * data\historic, with the hours of matching holiday part-days taken off each shift through the ehd
 * array and its Nbrehd count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;

namespace horaire
{
    /// <summary>
    /// Mostly a mutable data holder: other code sets the internal and public fields directly, and
    /// the get/set methods below read and write them without any checks.
    /// </summary>
    public class employe
    {
        internal string LastName;
        internal string FirstName;

        internal string Color;
        /// <summary>
        /// Weekly hour totals, changed by AddHours, SetHoursWeek and their BO and Inc variants; the
        /// second constructor sets HoursWeek from its hrs argument and the other two to 0.
        /// </summary>
        internal float HoursWeek;
        internal float HoursWeekBO;
        internal float HoursWeekInc;
        internal int Status;
        internal int PrintCol;
        internal bool listingSecSocial_HasWorkedInMonth;
        /// <summary>
        /// Read and written only through SetMultiPOS and IsMultiPOS.
        /// </summary>
        private bool multiPOS;
        /// <summary>
        /// These integer codes are list indexes: 0 selects "non défini" in each list, and a code
        /// past the end of its list makes the matching get*String call throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public int cohab { get; set; }
        public int conjoint { get; set; }
        public int contrat { get; set; }
        public int essai { get; set; }
        public int etatCivil { get; set; }
        public int fonction { get; set; }
        public int enfantACharge { get; set; }
        internal bool manager;
        public bool EZH_Is_Admin;
        /// <summary>
        /// Number of filled entries at the front of ehd; every holiday lookup below scans only
        /// indexes 0 to Nbrehd-1.
        /// </summary>
        internal int Nbrehd;
        internal string BirthPlace;
        internal string Langue;
        internal string Nation;
        internal string NoCardId;
        internal string Telephone2;
        internal string GSM;
        /// <summary>
        /// Stored as DDMMYYYY with no separators, the layout getFormattedDateIn slices into
        /// DD/MM/YYYY.
        /// </summary>
        internal string DateIn;
        internal string Sex;
        internal string NoCompte;
        /// <summary>
        /// Checked against 1 by the category methods and against 0 by
        /// ResetHoursBeforeSyncForNonExtra, so any other value is neither Extra there nor non-Extra
        /// there.
        /// </summary>
        internal int Extra;
        internal bool Etudiant;
        internal float Rate;
        internal float MaxHoursWeek;
        internal float MaxHoursMonth;
        internal float KM;
        internal int StartStudentYear;
        internal int StartStudentNbrDays;
        internal int StartStudentNbrDaysHoliday;
        /// <summary>
        /// Returned as is by GetIDMainPOSForDB; the second constructor sets it to 0.
        /// </summary>
        internal int PrimaryPlace;
        internal bool flexi;
        /// <summary>
        /// Alpha, red, green and blue, each parsed from one part of the "A:R:G:B" string given to
        /// the second constructor.
        /// </summary>
        internal int ColorA;
        internal int ColorR;
        internal int ColorG;
        internal int ColorB;
        /// <summary>
        /// Part of each historic file name and passed to the database holiday query; FnReverseEmpID
        /// expects it to contain a dot.
        /// </summary>
        internal string EmpID;
        /// <summary>
        /// Copied into every planning row that the GetListEZ methods build.
        /// </summary>
        internal string DBID;
        /// <summary>
        /// Count of used entries in ERAct; FnReturnActivityDetail loops only over indexes 0 to
        /// NbrERAct-1.
        /// </summary>
        internal int NbrERAct;
        /// <summary>
        /// Yearly allowance that FnCountSoldeHoliday starts from before it takes off the days
        /// already used.
        /// </summary>
        internal float NbrHolidayPerYear;
        internal float accompte;
        //listes des fonctions
        public List<string> lstFonction
        {
            get; private set;
        }

        //listes des etats civils
        public List<string> lstEtatCivil
        {
            get; private set;
        }

        /// <summary>
        /// The category flags are tested in a fixed order by getTypePPL and getStatusTitle:
        /// employe_statut, then Extra == 1, ouvrier, Etudiant, etudiantExtra and interim. The first
        /// one that holds gives the label.
        /// </summary>
        internal bool ouvrier;
        internal bool employe_statut;
        internal bool interim;

        internal bool etudiantExtra;

        /// <summary>
        /// Only when set does getFormattedDateOut return a formatted date.
        /// </summary>
        public bool isOut;
        public bool isPRODMgr;

        /// <summary>
        /// Four labels, so essai must stay between 0 and 3.
        /// </summary>
        public List<string> lstEssai
        {
            get; private set;
        }
        /// <summary>
        /// Three labels, so conjoint must stay between 0 and 2.
        /// </summary>
        public List<string> lstConjoint
        {
            get; private set;
        }
        /// <summary>
        /// Four labels, so contrat must stay between 0 and 3.
        /// </summary>
        public List<string> lstContrat
        {
            get; private set;
        }
        /// <summary>
        /// Three labels, so cohab must stay between 0 and 2.
        /// </summary>
        public List<string> lstCohab
        {
            get; private set;
        }
        /// <summary>
        /// Each init method makes a new list instead of adding to the old one, so calling it twice
        /// does not duplicate labels. The label order fixes what each integer code means.
        /// </summary>
        public void initListFonction()
        {
            lstFonction = new List<string>();
            lstFonction.Add("non défini");
            lstFonction.Add("FRITURIER");
            lstFonction.Add("FRITURIER ETUDIANT");
        }
        /// <summary>
        /// The setter and getter here are the only code that reads or writes multiPOS.
        /// </summary>
        public void SetMultiPOS(bool m)
        {
            multiPOS = m;
        }
        public bool IsMultiPOS()
        {
            return multiPOS;
        }

        /// <summary>
        /// Holiday cache read by the three CloudCached methods; it is separate from the ehd array
        /// used by the file-based and part-day lookups.
        /// </summary>
        internal List<EmpHoliday> list_EmpHoliday = new List<EmpHoliday>();
        /// <summary>
        /// Color.FromArgb throws ArgumentException unless each of ColorA, ColorR, ColorG and ColorB
        /// is between 0 and 255.
        /// </summary>
        public KnownColor getKnowColor()
        {
            return System.Drawing.Color.FromArgb(ColorA, ColorR, ColorG, ColorB).ToKnownColor();
        }
        /// <summary>
        /// Alpha is left out. For example, R=255, G=0, B=128 gives "#FF0080", since X2 writes each
        /// byte as two upper-case hex digits.
        /// </summary>
        public string getHexColor()
        {
            return "#" + ColorR.ToString("X2") + ColorG.ToString("X2") + ColorB.ToString("X2");
        }
        /// <summary>
        /// Indexes lstFonction with the fonction code, so it needs an initialised list and a code
        /// in range.
        /// </summary>
        public string getFonctionString()
        {
            return lstFonction[fonction];
        }

        /// <summary>
        /// Counts cached holidays of one type whose DateHoliday lies between the two bounds, both
        /// ends included. Because it compares full ticks, a stop bound at 00:00 leaves out holidays
        /// stored later that same day.
        /// </summary>
        public int GetAmountHolidayRangeTypeCloudCached(DateTime yyyymmddsta, DateTime yyyymmddsto, int IDHolidayType)
        {
            int nbr = 0;
            foreach (EmpHoliday eHoliday in list_EmpHoliday)
            {
                //dont use date time here, use ticks , we dont need more
                if (eHoliday.DateHoliday.Ticks >= yyyymmddsta.Ticks && eHoliday.DateHoliday.Ticks <= yyyymmddsto.Ticks && eHoliday.IDTypeHoliday == IDHolidayType)
                {
                    nbr++;
                }
            }
            return nbr;
        }
        /// <summary>
        /// Same inclusive tick comparison as the typed version, but it counts cached holidays of
        /// every type.
        /// </summary>
        public int GetAmountHolidayRangeCloudCached(DateTime yyyymmddsta, DateTime yyyymmddsto)
        {
            int nbr = 0;
            foreach (EmpHoliday eHoliday in list_EmpHoliday)
            {
                //dont use date time here, use ticks , we dont need more
                if (eHoliday.DateHoliday.Ticks >= yyyymmddsta.Ticks && eHoliday.DateHoliday.Ticks <= yyyymmddsto.Ticks)
                {
                    nbr++;
                }
            }
            return nbr;
        }
        /// <summary>
        /// Compares only the yyyy-MM-dd text of each date, so the time of day is ignored, and it
        /// returns true at the first cached holiday on that calendar day.
        /// </summary>
        public bool IsInHolidayCloudCached(DateTime yyyymmdd)
        {
            foreach (EmpHoliday eHoliday in list_EmpHoliday)
            {
                if (eHoliday.DateHoliday.ToString("yyyy-MM-dd") == yyyymmdd.ToString("yyyy-MM-dd"))
                    return true;

            }
            return false;
        }

        public void initListCohab()
        {
            lstCohab = new List<string>();
            lstCohab.Add("non défini");
            lstCohab.Add("OUI");
            lstCohab.Add("NON");
        }
        /// <summary>
        /// Like the other get*String methods, it throws for a cohab code outside 0 to 2.
        /// </summary>
        public string getCohabString()
        {
            return lstCohab[cohab];
        }


        public void initListEtatCivil()
        {
            lstEtatCivil = new List<string>();
            lstEtatCivil.Add("non défini");
            lstEtatCivil.Add("Célibataire");
            lstEtatCivil.Add("Marié(e)");
        }
        public string getEtatCivilString()
        {
            return lstEtatCivil[etatCivil];
        }
        public void initListEssai()
        {
            lstEssai = new List<string>();
            lstEssai.Add("non défini");
            lstEssai.Add("Non");
            lstEssai.Add("Oui -  7 jours");
            lstEssai.Add("Oui - 14 jours");
        }
        public string getEssaiString()
        {
            return lstEssai[essai];
        }
        public void initListConjoint()
        {
            lstConjoint = new List<string>();
            lstConjoint.Add("non défini");
            lstConjoint.Add("Pas de conjoint/cohab");
            lstConjoint.Add("avec revenus prof.");
        }
        public string getConjointString()
        {
            return lstConjoint[conjoint];
        }

        public void initListContrat()
        {
            lstContrat = new List<string>();
            lstContrat.Add("non défini");
            lstContrat.Add("C. OUVRIER ORDINAIRE DUREE DETERMINEE");
            lstContrat.Add("C.OCC. ETUDIANT OUVRIER DUREE DETERMINEE");
            lstContrat.Add("C. TRAVAILLEUR ORDINAIRE DUREE INDETERMINEE");
        }
        public string getContratString()
        {
            return lstContrat[contrat];
        }
        /// <summary>
        /// General form of the get*String methods; it throws ArgumentOutOfRangeException when idx
        /// is outside the list.
        /// </summary>
        public string getListElemStringForIndex(List<string> l, int idx)
        {
            return l[idx];
        }


        /// <summary>
        /// Sets the first dimension of every N grid and the slot bound of every loop over those
        /// grids, so changing it resizes all of them together.
        /// </summary>
        internal static int NbrHorairesMax = 99;
        private string password = "";

        /// <summary>
        /// One slot per day for up to 31 days; index 30 is the last slot.
        /// </summary>
        internal float[] listingSecSocial_nbrHoursWorkedPerDay = new float[31];
        internal float[] listingSecSocial_nbrHoursWorkedPerDaySHS = new float[31];
        internal string[] MonthHol = new string[13];
        internal string[] MonthHolNext = new string[13];
        internal string[] MonthHolPrev = new string[13];

        //array of today's activity
        internal int[,] TabAct = new int[7, 3];
        /// <summary>
        /// The Inc and BO grids have the same [day, shift] layout. The Day grids hold hours, and
        /// the Start/End grids hold HHMM integers through the get/setEmpTabHourTT accessors.
        /// </summary>
        internal float[,] TabHourDayInc = new float[7, 3];
        internal float[,] TabHourDayBO = new float[7, 3];
        internal int[,] TabHourTTStartInc = new int[7, 3];
        internal int[,] TabHourTTEndInc = new int[7, 3];
        internal int[,] TabHourTTStartBO = new int[7, 3];
        internal int[,] TabHourTTEndBO = new int[7, 3];
        internal bool active = true;
        public int ordre = 999;
        /// <summary>
        /// Fixed capacity of 99999 entries. Only the first Nbrehd are filled and scanned, and most
        /// lookups below read ehd[i].ID without a null test, so those slots must be filled.
        /// </summary>
        internal EmpHoliday[] ehd = new EmpHoliday[99999];

        /// <summary>
        /// These strings start as "" so their getters return empty text until set, while fields
        /// such as BirthPlace or DateIn stay null until assigned.
        /// </summary>
        internal string NumNat = "";
        internal string BirthDate = "";
        internal string Telephone = "";
        internal string AddrStreet = "";
        internal string AddrNr = "";
        internal string City = "";
        internal string PostCode = "";
        internal string Transport = "";
        internal string HrLetter = "";
        internal string email = "";
        internal string DateOut = "";
        internal string SISnr = "";
        /// <summary>
        /// Per-slot flags copied into EZH_Planning_Horaire rows; none of the ResetHoursBeforeSync
        /// methods clear them.
        /// </summary>
        internal bool[,,] TabHourTTHSH = new bool[NbrHorairesMax, 7, 3];
        /// <summary>
        /// Hours per schedule slot, day and shift. A cell counts as scheduled only when it is
        /// greater than 0.
        /// </summary>
        internal float[,,] TabHourDayN = new float[NbrHorairesMax, 7, 3];
        /// <summary>
        /// Start and end of each shift as HHMM integers, for example 930 for 09:30, which the
        /// GetListEZ methods pad to four digits before splitting.
        /// </summary>
        internal int[,,] TabHourTTStartN = new int[NbrHorairesMax, 7, 3];
        internal int[,,] TabHourTTEndN = new int[NbrHorairesMax, 7, 3];
        /// <summary>
        /// Weekly hours per slot, zeroed only by the second constructor.
        /// </summary>
        internal float[] TabHoursWeekN = new float[NbrHorairesMax];
        /// <summary>
        /// Fixed capacity of 999 activity records, with NbrERAct as the count in use.
        /// </summary>
        internal EmpRecActivity[] ERAct = new EmpRecActivity[999];

        //constructor of employee
        //this one should be called at each server request
        public employe(string EmpID)
        {
            // Server-side constructor: it sets only the ID, order and label lists, then zeroes
            // every N grid. DateIn stays null and DateOut stays "", so they must be filled before
            // getFormattedDateIn or isFired can slice them.
            this.EmpID = EmpID;
            ordre = 999;
            initListConjoint();
            initListContrat();
            initListEssai();
            initListEtatCivil();
            initListFonction();
            initListCohab();
            // Clears hours, start and end for all 99 slots, 7 days and 3 shifts; TabHourTTHSH is
            // left as is.
            ResetHoursBeforeSync();
        }

        public int GetIDMainPOSForDB()
        {
            return PrimaryPlace;
        }

        //constructor of employee
        //this one should be called when creating an employee in interface
        public employe(string lnam, string fnam, string col, float hrs)
        {
            // Constructor for a new employee: it gives every field a default, parses the colour
            // string, fills default shift times and resets each code to 0 before building the
            // label lists.
            ordre = 999;
            LastName = lnam;
            FirstName = fnam;
            HoursWeek = hrs;
            HoursWeekBO = 0;
            HoursWeekInc = 0;
            Status = 1;
            StartStudentYear = 2010;
            StartStudentNbrDays = 0;
            StartStudentNbrDaysHoliday = 0;
            PrimaryPlace = 0;
            // Same DDMMYYYY layout as DateIn and DateOut, so getFormattedBirthDate and isFired can
            // slice these defaults.
            BirthDate = "01011950";
            EmpID = string.Empty;
            DateIn = "01011950";
            DateOut = "31122999";
            NbrERAct = 0;
            Nbrehd = 0;
            // col must hold at least four colon-separated integers. For example, "255:10:20:30"
            // gives A=255, R=10, G=20, B=30; fewer parts throw IndexOutOfRangeException, and
            // non-numeric parts throw FormatException.
            ColorA = Int32.Parse(col.Split(':')[0]);
            ColorR = Int32.Parse(col.Split(':')[1]);
            ColorG = Int32.Parse(col.Split(':')[2]);
            ColorB = Int32.Parse(col.Split(':')[3]);
            for (int day = 0; day < 7; day++)
            {
                for (int tt = 0; tt < 3; tt++)
                {
                    TabHourDayInc[day, tt] = 0;
                    TabHourDayBO[day, tt] = 0;
                }
            }
            Etudiant = false;
            Rate = 0;
            MaxHoursWeek = 0;
            MaxHoursMonth = 160;
            email = "";
            KM = 0;
            SISnr = "";
            // For each slot and each of the 7 days, shift 0 runs from 1000 to 1400, shift 1 from
            // 1400 to 1800 and shift 2 from 1800 to 2200 in HHMM form. TabHourDayN stays 0, so no
            // planning row is made until hours are set.
            for (int n = 0; n < NbrHorairesMax; n++)
            {
                //initial hours week
                TabHoursWeekN[n] = 0;
                //initial hours

                TabHourTTStartN[n, 0, 0] = 1000; //1000
                TabHourTTEndN[n, 0, 0] = 1400;

                TabHourTTStartN[n, 0, 1] = 1400;
                TabHourTTEndN[n, 0, 1] = 1800;

                TabHourTTStartN[n, 0, 2] = 1800;
                TabHourTTEndN[n, 0, 2] = 2200;


                TabHourTTStartN[n, 1, 0] = 1000; //1000
                TabHourTTEndN[n, 1, 0] = 1400;

                TabHourTTStartN[n, 1, 1] = 1400;
                TabHourTTEndN[n, 1, 1] = 1800;

                TabHourTTStartN[n, 1, 2] = 1800;
                TabHourTTEndN[n, 1, 2] = 2200;


                TabHourTTStartN[n, 2, 0] = 1000; //1000
                TabHourTTEndN[n, 2, 0] = 1400;

                TabHourTTStartN[n, 2, 1] = 1400;
                TabHourTTEndN[n, 2, 1] = 1800;

                TabHourTTStartN[n, 2, 2] = 1800;
                TabHourTTEndN[n, 2, 2] = 2200;


                TabHourTTStartN[n, 3, 0] = 1000; //1000
                TabHourTTEndN[n, 3, 0] = 1400;

                TabHourTTStartN[n, 3, 1] = 1400;
                TabHourTTEndN[n, 3, 1] = 1800;

                TabHourTTStartN[n, 3, 2] = 1800;
                TabHourTTEndN[n, 3, 2] = 2200;


                TabHourTTStartN[n, 4, 0] = 1000; //1000
                TabHourTTEndN[n, 4, 0] = 1400;

                TabHourTTStartN[n, 4, 1] = 1400;
                TabHourTTEndN[n, 4, 1] = 1800;

                TabHourTTStartN[n, 4, 2] = 1800;
                TabHourTTEndN[n, 4, 2] = 2200;


                TabHourTTStartN[n, 5, 0] = 1000; //1000
                TabHourTTEndN[n, 5, 0] = 1400;

                TabHourTTStartN[n, 5, 1] = 1400;
                TabHourTTEndN[n, 5, 1] = 1800;

                TabHourTTStartN[n, 5, 2] = 1800;
                TabHourTTEndN[n, 5, 2] = 2200;


                TabHourTTStartN[n, 6, 0] = 1000; //1000
                TabHourTTEndN[n, 6, 0] = 1400;

                TabHourTTStartN[n, 6, 1] = 1400;
                TabHourTTEndN[n, 6, 1] = 1800;

                TabHourTTStartN[n, 6, 2] = 1800;
                TabHourTTEndN[n, 6, 2] = 2200;
            }
            // Code 0 selects "non défini" in each label list.
            cohab = 0;
            conjoint = 0;
            contrat = 0;
            enfantACharge = 0;
            essai = 0;
            etatCivil = 0;
            fonction = 0;

            initListConjoint();
            initListContrat();
            initListEssai();
            initListEtatCivil();
            initListFonction();
            initListCohab();
        }

       
        #region functions

        /// <summary>
        /// Yearly balance: allowance minus the amount the database reports for the year starting
        /// 01-01 of the given year. With NbrHolidayPerYear 20 and 7 taken it returns 13, and the
        /// result can go below zero.
        /// </summary>
        internal float FnCountSoldeHoliday(string year)
        {
            float res = NbrHolidayPerYear;

            DateTime dtMonth = TranslateDate.TranslateStringToDate("01-01-" + year);

            res -= EmployeeManager.GetEmployeeAmountHolidayTakenPerYearFromDB(dtMonth,this.EmpID);

            return res;
        }

        public string getONSSCode()
        {
            if (employe_statut)
            {
                return ""; //employé
            }
            if (Extra == 1)  //it's an Extra
            {
                return ""; //extra
            }

            if (ouvrier)
            {
                return ""; //ouvrier
            }

            if (Etudiant)//it'sa a student
            {
                return ""; //etudiant
            }
            if (etudiantExtra)
            {
                return ""; //etudiant extra
            }

            if (interim)
            {
                return ""; //intérimaire
            }

            return "";
        }
        /// <summary>
        /// First matching flag wins, in the order listed on the category fields, so an employee
        /// with both ouvrier and Etudiant set gets "Ouvrier". Flexi is checked last, and with no
        /// flag set the result is "".
        /// </summary>
        public string getTypePPL()
        {
            if (employe_statut)
            {
                return "Employé";
            }
            if (Extra == 1)  //it's an Extra
            {
                return "Extra";
            }

            if (ouvrier)
            {
                return "Ouvrier";
            }

            if (Etudiant)//it'sa a student
            {
                return "Etudiant";
            }
            if (etudiantExtra)
            {
                return "Etudiant Extra";
            }

            if (interim)
            {
                return "Intérimaire";
            }
            if (flexi)
            {
                return "Flexi";
            }

            return "";
        }
        public string getCPAR()
        {
            return "302.00";
        }
        /// <summary>
        /// Same order as getTypePPL, but flexi is not tested, so a flexi-only employee gets "____".
        /// </summary>
        public string getStatusTitle()
        {
            if (employe_statut)
            {
                return "EMPLOYE";
            }
            if (Extra == 1)  //it's an Extra
            {
                return "EXTRA";
            }

            if (ouvrier)
            {
                return "OUVRIER";
            }

            if (Etudiant)//it'sa a student
            {
                return "ETUDIANT";
            }
            if (etudiantExtra)
            {
                return "ETUDIANT EXTRA";
            }

            if (interim)
            {
                return "INTERIM";
            }

            return "____";
        }

        public bool hasCutPlanning(string basePath, DateTime yyyymmdd)
        {
                return true;
        }

        public float getFraisTransport(string basePath, DateTime startDate, DateTime endDate, int activePlace, float frais, bool isCloud)
        {
            float fRetFraisTransport = 0;

            return fRetFraisTransport;
        }

        /// <summary>
        /// Walks all 99 slots, 7 days and 3 shifts, and adds one predefined-schedule row for each
        /// cell with positive hours. Each row is dated on the Monday given plus the day index.
        /// </summary>
        public List<EZH_Planning_Horaire_Predef> GetListEZPlanningHorairePredefForCurrentData(DateTime mondayWeek, string horaireLetter)
        {
            List<EZH_Planning_Horaire_Predef> listEZPlanningHoray = new List<EZH_Planning_Horaire_Predef>();

            // Keeps the original Monday so each slot's day loop starts from the same week; without
            // the reset below, later slots would be dated weeks later.
            DateTime mondayLoopWeek = mondayWeek;
            for (int NumHor = 0; NumHor < NbrHorairesMax; NumHor++)
            {
                mondayWeek = mondayLoopWeek;
                for (int day = 0; day < 7; day++)
                {
                    for (int tt = 0; tt < 3; tt++)
                    {
                        if (this.TabHourDayN[NumHor, day, tt] > 0)
                        {
                            // HHMM to time: 930 becomes "0930", which gives hour 9 and minute 30.
                            // A value above 2359 or with minutes above 59 makes the DateTime
                            // constructor throw.
                            DateTime sta = new DateTime(mondayWeek.Year, mondayWeek.Month, mondayWeek.Day, int.Parse(this.TabHourTTStartN[NumHor, day, tt].ToString().PadLeft(4, '0').Substring(0, 2)), int.Parse(this.TabHourTTStartN[NumHor, day, tt].ToString().PadLeft(4, '0').Substring(2, 2)), 0);
                            DateTime end = new DateTime(mondayWeek.Year, mondayWeek.Month, mondayWeek.Day, int.Parse(this.TabHourTTEndN[NumHor, day, tt].ToString().PadLeft(4, '0').Substring(0, 2)), int.Parse(this.TabHourTTEndN[NumHor, day, tt].ToString().PadLeft(4, '0').Substring(2, 2)), 0);

                            listEZPlanningHoray.Add(new EZH_Planning_Horaire_Predef("NULL", horaireLetter, this.DBID, NumHor.ToString(), day, this.TabHourDayN[NumHor, day, tt], sta, end, tt));
                        }
                    }
                    mondayWeek = mondayWeek.AddDays(1);
                }
            }
            return listEZPlanningHoray;
        }
        /// <summary>
        /// Same walk as the predefined version, but each row also carries the slot number, the
        /// hours as text and the HSH flag of its cell.
        /// </summary>
        public List<EZH_Planning_Horaire> GetListEZPlanningHoraireForCurrentData(DateTime mondayWeek)
        {
            List<EZH_Planning_Horaire> listEZPlanningHoray = new List<EZH_Planning_Horaire>();

            DateTime mondayLoopWeek = mondayWeek;
            for (int NumHor = 0; NumHor < NbrHorairesMax; NumHor++)
            {
                mondayWeek = mondayLoopWeek;
                for (int day = 0; day < 7; day++)
                {
                    for (int tt = 0; tt < 3; tt++)
                    {
                        if (this.TabHourDayN[NumHor, day, tt] > 0)
                        {
                            DateTime sta = new DateTime(mondayWeek.Year, mondayWeek.Month, mondayWeek.Day, int.Parse(this.TabHourTTStartN[NumHor, day, tt].ToString().PadLeft(4, '0').Substring(0, 2)), int.Parse(this.TabHourTTStartN[NumHor, day, tt].ToString().PadLeft(4, '0').Substring(2, 2)), 0);
                            DateTime end = new DateTime(mondayWeek.Year, mondayWeek.Month, mondayWeek.Day, int.Parse(this.TabHourTTEndN[NumHor, day, tt].ToString().PadLeft(4, '0').Substring(0, 2)), int.Parse(this.TabHourTTEndN[NumHor, day, tt].ToString().PadLeft(4, '0').Substring(2, 2)), 0);
                            bool isHSH = this.TabHourTTHSH[NumHor, day, tt];
                            listEZPlanningHoray.Add(new EZH_Planning_Horaire("NULL", this.DBID, sta, end, tt, NumHor, this.TabHourDayN[NumHor, day, tt].ToString(), isHSH));
                        }
                    }
                    mondayWeek = mondayWeek.AddDays(1);
                }
            }
            return listEZPlanningHoray;
        }

        /// <summary>
        /// Adds getNbrHoursPerDay for each day from startDate to endDate, both included, whatever
        /// the span. When startDate is after endDate the loop does not run and the result is 0.
        /// </summary>
        public float getNbrHoursWorkedPerMonth(string basePath, DateTime startDate, DateTime endDate, int activePlace, bool isCloud)
        {
            float fRetTotalHoursPerPeriod = 0;
            while (startDate.CompareTo(endDate) <= 0)
            {
                fRetTotalHoursPerPeriod += getNbrHoursPerDay(basePath, startDate, activePlace, isCloud);
                startDate = startDate.AddDays(1);
            }
            return fRetTotalHoursPerPeriod;
        }
        /// <summary>
        /// Counts the days in the inclusive range whose hours are not 0. Each day repeats a file
        /// read or a manager call.
        /// </summary>
        public float getNbrDaysWorkedPerMonth(string basePath, DateTime startDate, DateTime endDate, int activePlace, bool isCloud)
        {
            float fRetTotalDaysWorked = 0;
            while (startDate.CompareTo(endDate) <= 0)
            {
                if ( getNbrHoursPerDay(basePath, startDate, activePlace,isCloud)!=0 )
                    fRetTotalDaysWorked++;
                startDate = startDate.AddDays(1);
            }
            return fRetTotalDaysWorked;
        }

        /// <summary>
        /// The hours of one day (0 is Monday) over every place and shift.
        /// </summary>
        public float GetHoursPerDay(int day)
        {
            float fRetHours = 0;
            for (int n = 0; n < NbrHorairesMax; n++)
            {
                fRetHours += getNbrHoursPerDayCloud(day, n);
            }
            return fRetHours;
        }
        /// <summary>
        /// Despite its name, activePlace selects the first dimension of TabHourDayN, the schedule
        /// slot; the method sums the three shifts of one day.
        /// </summary>
        public float getNbrHoursPerDayCloud(int dow, int activePlace)
        {
            float fRetHours = 0;
            for (int i = 0; i < 3; i++)
            {
                fRetHours += TabHourDayN[activePlace, dow, i];
            }
            return fRetHours;
        }

        /// <summary>
        /// In cloud mode the manager query over the single day gives the hours. Otherwise the hours
        /// are read from that day's historic file, with each shift's holiday part-day hours taken
        /// off.
        /// </summary>
        public float getNbrHoursPerDay(string basePath, DateTime yyyymmdd, int activePlace, bool isCloud)
        {
            if (isCloud)
                return EZH_Planning_Horaire_Manager.GetTotalHoursWorkedForDaysPeriodInclusiveAndEmployeeAndPOS(yyyymmdd, yyyymmdd, this, activePlace);
            else
            {
                float nbrH = 0;
                int yyyymmddInt;
                String fileToRead;
                string line;
                string[] tmp;
                // Year and day of year are joined with no padding. For example, 5 February 2024
                // has day of year 36, which gives 202436 and the file
                // data\historic\202436.<EmpID>.cal.
                yyyymmddInt = int.Parse(yyyymmdd.Year.ToString() + yyyymmdd.DayOfYear.ToString());
                fileToRead = System.IO.Path.Combine(basePath, "data\\historic\\" + yyyymmddInt + "." + EmpID + ".cal");
                System.IO.FileInfo fileTest = new System.IO.FileInfo(fileToRead);
                // A missing file counts as 0 hours.
                if (fileTest.Exists)
                {
                    //read the file in place
                    System.IO.FileStream fileReader = new System.IO.FileStream(fileToRead, System.IO.FileMode.Open);
                    System.IO.StreamReader dayReader = new System.IO.StreamReader(fileReader);
                    try
                    {
                    //Place in file to read
                    bool EODay = false;
                    // Skips 9 lines for each earlier place. If the file ends first, or a skipped
                    // line has no colon, EODay stops the read and the day counts 0 hours.
                    for (int i = 0; EODay == false && i < activePlace * 9; i++)
                    {
                        line = dayReader.ReadLine();
                        if (line == null || !line.Contains(":"))
                            EODay = true;
                    }
                    if (EODay == false)
                    {
                        //for each tt
                        for (int i = 0; i < 3; i++)
                        {
                            float nbrHForTT = 0;
                            line = dayReader.ReadLine();
                            if (line != null && line.Contains(":"))
                            {
                                tmp = line.Split(':');
                                if (tmp.Length > 1)
                                {

                                    // float.Parse uses the current culture, so the decimal
                                    // separator in the file must match it, or FormatException is
                                    // raised; the finally block still closes both readers.
                                    nbrHForTT = float.Parse(tmp[1]);
                                    //don't forget to substract holiday
                                    nbrHForTT = nbrHForTT - FnGetHourPerDayAndHolidayPlageType(yyyymmdd.ToString("yyyyMMdd"), 31 + i);
                                    // The holiday hours can exceed the shift, so negative results
                                    // are clamped to 0.
                                    if (nbrHForTT < 0)
                                        nbrHForTT = 0;
                                }
                            }
                            nbrH += nbrHForTT;
                        }
                    }
                    }
                    finally
                    {
                    // Closed on every path, an exception from float.Parse included.
                    dayReader.Close();
                    fileReader.Close();
                    }
                }
                return nbrH;
            }
        }
        /// <summary>
        /// Same file layout and skipping as getNbrHoursPerDay, but only shift lines whose third
        /// colon field is exactly "1" are counted. The cloud branch uses the manager's HSH query
        /// instead.
        /// </summary>
        public float getNbrHoursSupHSHPerDay(string basePath, DateTime yyyymmdd, int activePlace, bool isCloud)
        {
            if (isCloud)
                return EZH_Planning_Horaire_Manager.GetTotalHoursHSHWorkedForDaysPeriodInclusiveAndEmployeeAndPOS(yyyymmdd, yyyymmdd, this, activePlace);
            else
            {
                float nbrH = 0;
                int yyyymmddInt;
                String fileToRead;
                string line;
                string[] tmp;
                yyyymmddInt = int.Parse(yyyymmdd.Year.ToString() + yyyymmdd.DayOfYear.ToString());
                fileToRead = System.IO.Path.Combine(basePath, "data\\historic\\" + yyyymmddInt + "." + EmpID + ".cal");
                System.IO.FileInfo fileTest = new System.IO.FileInfo(fileToRead);
                if (fileTest.Exists)
                {
                    //read the file in place
                    System.IO.FileStream fileReader = new System.IO.FileStream(fileToRead, System.IO.FileMode.Open);
                    System.IO.StreamReader dayReader = new System.IO.StreamReader(fileReader);
                    try
                    {
                    //Place in file to read
                    bool EODay = false;
                    for (int i = 0; EODay == false && i < activePlace * 9; i++)
                    {
                        line = dayReader.ReadLine();
                        if (line == null || !line.Contains(":"))
                            EODay = true;
                    }
                    if (EODay == false)
                    {
                        //for each tt
                        for (int i = 0; i < 3; i++)
                        {
                            float nbrHForTT = 0;
                            line = dayReader.ReadLine();
                            if (line != null && line.Contains(":"))
                            {
                                tmp = line.Split(':');
                                // A line such as "x:3:1" counts 3 hours, while "x:3" or "x:3:0"
                                // counts 0.
                                if (tmp.Length >= 3 && tmp[2] == "1")
                                {

                                    nbrHForTT = float.Parse(tmp[1]);
                                    //don't forget to substract holiday
                                    nbrHForTT = nbrHForTT - FnGetHourPerDayAndHolidayPlageType(yyyymmdd.ToString("yyyyMMdd"), 31 + i);
                                    if (nbrHForTT < 0)
                                        nbrHForTT = 0;
                                }
                            }
                            nbrH += nbrHForTT;
                        }
                    }
                    }
                    finally
                    {
                    dayReader.Close();
                    fileReader.Close();
                    }
                }
                return nbrH;
            }
        }



        /// <summary>
        /// Returns the part-day hours of the first holiday entry whose ID equals the yyyyMMdd
        /// string and whose Duration equals the range code. Entries that match but give 0 hours do
        /// not stop the search.
        /// </summary>
        internal float FnGetHourPerDayAndHolidayPlageType(string YYYYMMDD, int plage)
        {
            float flHours = 0;

            // The flHours == 0 test ends the loop at the first nonzero result, and null slots are
            // skipped.
            for (int i = 0; (flHours == 0) && i < (this.Nbrehd); i++)
            {
                if ((this.ehd[i] != null) && (this.ehd[i].ID == YYYYMMDD) && (this.ehd[i].Duration == plage))
                {
                    flHours = this.ehd[i].getHoursForPartDay();
                }
            }

            return flHours;
        }


        /// <summary>
        /// Number of holiday entries among the first Nbrehd whose ID equals the yyyyMMdd string;
        /// getHoursPerTypeDay and getTypeDay take idx values from 0 to this count minus 1.
        /// </summary>
        public int getNbrTypeDay(string yyyymmdd)
        {
            int nbrt = 0;
            for (int i = 0; i < this.Nbrehd; i++)
                if (ehd[i].ID == yyyymmdd)
                    nbrt++;
            return (nbrt);
        }
        /// <summary>
        /// Picks the idx-th matching entry counting from 0. For example, with matches at positions
        /// 2 and 5, idx 1 reads position 5. When idx is not less than the match count, it returns
        /// 0.
        /// </summary>
        public float getHoursPerTypeDayPartDay(string yyyymmdd, int idx)
        {
            bool found = false;
            float res = 0;
            int j = 0;
            for (int i = 0; i < this.Nbrehd && !found; i++)
            {
                if (ehd[i].ID == yyyymmdd)
                {
                    if (j == idx)
                    {
                        found = true;
                        res = ehd[i].getHoursForPartDay();
                    }
                    j++;
                }
            }
            return res;
        }
        /// <summary>
        /// Same selection as getHoursPerTypeDayPartDay, but it returns getHours() instead of the
        /// part-day hours.
        /// </summary>
        public float getHoursPerTypeDay(string yyyymmdd, int idx)
        {
            bool found = false;
            float res = 0;
            int j = 0;
            for (int i = 0; i < this.Nbrehd && !found; i++)
            {
                if (ehd[i].ID == yyyymmdd)
                {
                    if (j == idx)
                    {
                        found = true;
                        res = ehd[i].getHours();
                    }
                    j++;
                }
            }
            return res;
        }
        /// <summary>
        /// Same idx-th selection, turned into a short code. Public holiday, vacation and work
        /// stoppage all give VA; sickness gives MA; attendance gives EX. A type outside these
        /// cases, or no match, leaves "".
        /// </summary>
        public string getTypeDay(string yyyymmdd, int idx)
        {
            bool found = false;
            string res = "";
            int j = 0;
            for (int i = 0; i < this.Nbrehd && !found; i++)
                if (ehd[i].ID == yyyymmdd)
                {
                    if (j == idx)
                    {
                        found = true;
                        switch (ehd[i].TypeDay)
                        {
                            case (int)TypeEmpHoliday.Jour_Ferie:
                                res += TypeEmpHoliday.VA.ToString();
                                break;
                            case (int)TypeEmpHoliday.Jour_de_Vacance:
                                res += TypeEmpHoliday.VA.ToString();
                                break;
                            case (int)TypeEmpHoliday.Jour_de_Maladie:
                                res += TypeEmpHoliday.MA.ToString();
                                break;
                            case (int)TypeEmpHoliday.Arret_de_Travail:
                                res += TypeEmpHoliday.VA.ToString();
                                break;
                            case (int)TypeEmpHoliday.Jour_Exceptionnel:
                                // For exceptional days the detail text is mapped to a code, and
                                // when the mapping gives "" the raw detail text is returned
                                // instead.
                                string code = TypeEmpHolidayExtensions.getCodeForString(ehd[i].TypeDayDetail);
                                if (code != "")
                                    res += code;
                                else
                                    res += ehd[i].TypeDayDetail;
                                break;
                            case (int)TypeEmpHoliday.Jour_Assiduitee:
                                res += TypeEmpHoliday.EX.ToString();
                                break;

                        }
                    }
                    j++;
                }
            return res;
        }

        /// <summary>
        /// Uses only the first entry for that date. Durations 51, 52, 0 and 100 are returned as
        /// they are, and any other Duration, or no match, returns 0.
        /// </summary>
        public float getNbrHourTypeDay(string yyyymmdd)
        {

            bool found = false;
            float res = 0;
            for (int i = 0; i < this.Nbrehd && !found; i++)
                if (ehd[i].ID == yyyymmdd)
                {
                    found = true;
                    int duration = ehd[i].Duration;
                    switch (duration)
                    {
                        case 51:
                            res = 51;
                            break;
                        case 52:
                            res = 52;
                            break;
                        case 0:
                            res = 0;
                            break;
                        case 100:
                            res = 100;
                            break;
                    }
                }
            return (res);
        }

        /// <summary>
        /// Same mapping as the indexed getTypeDay, applied to the first entry for that date.
        /// </summary>
        public string getTypeDay(string yyyymmdd)
        {
            bool found = false;
            string res = "";
            for (int i = 0; i < this.Nbrehd && !found; i++)
                if (ehd[i].ID == yyyymmdd)
                {
                    found = true;
                    switch (ehd[i].TypeDay)
                    {
                        case (int)TypeEmpHoliday.Jour_Ferie:
                            res += TypeEmpHoliday.VA.ToString();
                            break;
                        case (int)TypeEmpHoliday.Jour_de_Vacance:
                            res += TypeEmpHoliday.VA.ToString();
                            break;
                        case (int)TypeEmpHoliday.Jour_de_Maladie:
                            res += TypeEmpHoliday.MA.ToString();
                            break;
                        case (int)TypeEmpHoliday.Arret_de_Travail:
                            res += TypeEmpHoliday.VA.ToString();
                            break;
                        case (int)TypeEmpHoliday.Jour_Exceptionnel:
                            string code = TypeEmpHolidayExtensions.getCodeForString(ehd[i].TypeDayDetail);
                            if (code != "")
                                res += code;
                            else
                                res += ehd[i].TypeDayDetail;
                            break;
                        case (int)TypeEmpHoliday.Jour_Assiduitee:
                            res += TypeEmpHoliday.EX.ToString();
                            break;

                    }
                }
            return res;
        }
        public float getRate()
        {
            return Rate;
        }
        public float getAccompte()
        {
            return accompte;
        }

        public bool FnReturnDispo(String DOW, string HHMMSta, string HHMMSto, out string TypeDayDetail)
        {
            TypeDayDetail = "";
            return true;
        }

        /// <summary>
        /// Parses each time as an int in HHMM form and looks for activity records on the same DOW.
        /// The last matching record's detail wins, because the loop does not stop at a match.
        /// </summary>
        public string FnReturnActivityDetail(String DOW, string HHMMSta, string HHMMSto)
        {
            bool found = false;
            String TypeDayDetail = string.Empty;
            for (int i = 0; i < NbrERAct; i++)
            {
                if (this.ERAct[i].DOW == DOW)
                {
                    // A record matches when the requested start or end falls within its range,
                    // both ends included. A request that encloses a record with neither end inside
                    // it does not match.
                    if (int.Parse(HHMMSta) >= int.Parse(this.ERAct[i].HHMMSta) && int.Parse(HHMMSta) <= int.Parse(this.ERAct[i].HHMMSto) ||
                        int.Parse(HHMMSto) >= int.Parse(this.ERAct[i].HHMMSta) && int.Parse(HHMMSto) <= int.Parse(this.ERAct[i].HHMMSto))
                    {
                        found = true;
                        TypeDayDetail = this.ERAct[i].detail;
                    }
                }
            }
            if (found == true)
            {
                return TypeDayDetail;
            }
            else if (found == false && this.Etudiant == true)
            {
                found = true;
                TypeDayDetail = "Etudiant indisponible pour cette plage horaire";
            }
            else
                found = true;

            return TypeDayDetail;
        }
        /// <summary>
        /// Swaps the first two dot-separated parts: "a.b" becomes "b.a", and "a.b.c" becomes "b.a".
        /// An ID without a dot throws IndexOutOfRangeException.
        /// </summary>
        public string FnReverseEmpID()
        {
            return this.EmpID.Split('.')[1] + "." + this.EmpID.Split('.')[0];
        }
        public string getEmpFName()
        {
            return FirstName;
        }
        public string getEmpLName()
        {
            return LastName;
        }
        public string getEmpColor()
        {
            return Color;
        }
        public void setEmpColor(string col)
        {
            Color = col;
        }

        public string getEmpPhone()
        {
            return Telephone;
        }
        public void setEmpPhone(string t)
        {
            Telephone = t;
        }
        public string getNumNat()
        {
            return NumNat;
        }
        public void setNumNat(string n)
        {
            NumNat = n;
        }
        public void setAddrStreet(string a)
        {
            AddrStreet = a;
        }
        public void setAddrNr(string n)
        {
            AddrNr = n;
        }
        public void setPostCode(string PC)
        {
            PostCode = PC;
        }
        public void setTransport(string t)
        {
            Transport = t;
        }
        public float getEmpHours()
        {
            return HoursWeek;
        }
        public float getEmpHoursBO()
        {
            return HoursWeekBO;
        }
        public float getEmpHoursInc()
        {
            return HoursWeekInc;
        }
        public int getStatus()
        {
            return (Status);
        }
        public void setStatus(int s)
        {
            Status = s;
        }
        public void SetBirthDate(string b)
        {
            BirthDate = b;
        }
        public void setCity(string c)
        {
            City = c;
        }
        /// <summary>
        /// A null or empty BirthDate is reported as the same "01011950" default that the second
        /// constructor stores.
        /// </summary>
        public string GetBirthDate()
        {
            if (BirthDate == null || BirthDate == "")
                return ("01011950");
            else
                return BirthDate;
        }

        /// <summary>
        /// Slices DDMMYYYY into DD/MM/YYYY, so a non-empty BirthDate shorter than 8 characters
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public string getFormattedBirthDate()
        {
            if (BirthDate == null || BirthDate == "")
                return "";
            else
            {
                return BirthDate.Substring(0, 2) + "/" + BirthDate.Substring(2, 2) + "/" + BirthDate.Substring(4, 4);
            }
        }

        /// <summary>
        /// Has no empty check, so DateIn must be an 8-character DDMMYYYY string.
        /// </summary>
        public string getFormattedDateIn()
        {
            return DateIn.Substring(0, 2) + "/" + DateIn.Substring(2, 2) + "/" + DateIn.Substring(4, 4);
        }

        /// <summary>
        /// Formats DateOut only while isOut is set; otherwise it returns "".
        /// </summary>
        public string getFormattedDateOut()
        {
            if (this.isOut)
            {
                return DateOut.Substring(0, 2) + "/" + DateOut.Substring(2, 2) + "/" + DateOut.Substring(4, 4);
            }
            else
                return "";
        }

        public string GetAddrStreet()
        {
            return AddrStreet;
        }
        public string GetAddrNr()
        {
            return AddrNr;
        }
        public string GetCity()
        {
            return City;
        }
        public string GetPostCode()
        {
            return PostCode;
        }
        public string GetTransport()
        {
            return Transport;
        }
        public void setBirthPlace(string bp)
        {
            BirthPlace = bp;
        }
        public void setLangue(string l)
        {
            Langue = l;
        }
        public void setNation(string n)
        {
            Nation = n;
        }
        public void setNoCardId(string n)
        {
            NoCardId = n;
        }
        public void setTelephone2(string t)
        {
            Telephone2 = t;
        }
        public void setGSM(string g)
        {
            GSM = g;
        }
        public void setNoCompte(string n)
        {
            NoCompte = n;
        }
        public void setDateIn(string d)
        {
            DateIn = d;
        }
        public void setSex(string s)
        {
            Sex = s;
        }
        public string getBirthPlace()
        {
            return BirthPlace;
        }
        public string getLangue()
        {
            return Langue;
        }
        public string getNation()
        {
            return Nation;
        }
        public string getNoCardId()
        {
            return NoCardId;
        }
        public string getTelephone2()
        {
            return Telephone2;
        }
        public string getGSM()
        {
            return GSM;
        }
        public string getNoCompte()
        {
            return NoCompte;
        }
        public string getDateIn()
        {
            return DateIn;
        }
        public string getSex()
        {
            return Sex;
        }


        /// <summary>
        /// Formats the date as yyyyMMdd and hands it to the string overload.
        /// </summary>
        public bool isFired(DateTime d)
        {
            string YYYYMMDD = d.ToString("yyyyMMdd");
            return isFired(YYYYMMDD);
        }

        /// <summary>
        /// True only when the date is strictly after DateOut, so on the DateOut day itself the
        /// employee is not fired.
        /// </summary>
        public bool isFired(string YYYYMMDD)
        {
            //string date is in DDMMYYYY but datetime sorts by YYYYMMDD
            DateTime dtd= TranslateDate.TranslateStringToDate(YYYYMMDD);
            // DDMMYYYY is rearranged to YYYYMMDD. For example, the default "31122999" becomes
            // "29991231", so with that default no realistic date counts as fired.
            string DateOut2 = DateOut.Substring(4, 4) + DateOut.Substring(2, 2) + DateOut.Substring(0, 2);
            
            DateTime dtOutEmp = TranslateDate.TranslateStringToDate(DateOut2);
            // Both dates are compared as yyyyMMdd integers, so larger means later and the time of
            // day is ignored.
            if ( int.Parse(dtOutEmp.ToString("yyyyMMdd")) < int.Parse(dtd.ToString("yyyyMMdd")))
                return true;
            return false;
        }

        public void AddHours(float h)
        {
            HoursWeek += h;
        }
        public void AddHoursBO(float h)
        {
            HoursWeekBO += h;
        }
        public void AddHoursInc(float h)
        {
            HoursWeekInc += h;
        }
        public void SetHoursWeek(float h)
        {
            HoursWeek = h;
        }
        public void SetHoursWeekBO(float h)
        {
            HoursWeekBO = h;
        }
        public void SetHoursWeekInc(float h)
        {
            HoursWeekInc = h;
        }

        /// <summary>
        /// Clears one day of one slot for all three shifts.
        /// </summary>
        public void ResetHoursBeforeSync(int day, int n)
        {
            for (int tt = 0; tt < 3; tt++)
            {
                this.TabHourDayN[n, day, tt] = 0;
                this.TabHourTTStartN[n, day, tt] = 0;
                this.TabHourTTEndN[n, day, tt] = 0;
            }
        }
        public void ResetHoursBeforeSync()
        {
            for (int n = 0; n < NbrHorairesMax; n++)
            {
                for (int day = 0; day < 7; day++)
                {
                    for (int tt = 0; tt < 3; tt++)
                    {
                        this.TabHourDayN[n, day, tt] = 0;
                        this.TabHourTTStartN[n, day, tt] = 0;
                        this.TabHourTTEndN[n, day, tt] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Clears all slots only when Extra is 0 and etudiantExtra is false; Extra and
        /// student-extra employees keep their grids.
        /// </summary>
        public void ResetHoursBeforeSyncForNonExtra()
        {
            if (this.Extra == 0 )
            {
                if (!this.etudiantExtra)
                {
                    for (int n = 0; n < NbrHorairesMax; n++)
                    {
                        for (int day = 0; day < 7; day++)
                        {
                            for (int tt = 0; tt < 3; tt++)
                            {
                                this.TabHourDayN[n, day, tt] = 0;
                                this.TabHourTTStartN[n, day, tt] = 0;
                                this.TabHourTTEndN[n, day, tt] = 0;
                            }
                        }
                    }
                }
            }
        }

        public void ResetHours()
        {
        }
        /// <summary>
        /// These accessors index the 7 x 3 grids directly: d must be 0 to 6 and tt 0 to 2, or
        /// IndexOutOfRangeException is thrown.
        /// </summary>
        public float getEmpDailyHourInc(int d, int tt)
        {
            return this.TabHourDayInc[d, tt];
        }
        public float getEmpDailyHourBO(int d, int tt)
        {
            return this.TabHourDayBO[d, tt];
        }
        public void setEmpDailyHourInc(int d, int tt, float newhour)
        {
            this.TabHourDayInc[d, tt] = newhour;
        }
        public void setEmpDailyHourBO(int d, int tt, float newhour)
        {
            this.TabHourDayBO[d, tt] = newhour;
        }
        public int getEmpTabHourTTStartInc(int d, int tt)
        {
            return this.TabHourTTStartInc[d, tt];
        }
        public int getEmpTabHourTTStartBO(int d, int tt)
        {
            return this.TabHourTTStartBO[d, tt];
        }
        public int getEmpTabHourTTStopInc(int d, int tt)
        {
            return this.TabHourTTEndInc[d, tt];
        }
        public int getEmpTabHourTTStopBO(int d, int tt)
        {
            return this.TabHourTTEndBO[d, tt];
        }
        public void setEmpTabHourTTStartInc(int d, int tt, int newhour)
        {
            this.TabHourTTStartInc[d, tt] = newhour;
        }
        public void setEmpTabHourTTStartBO(int d, int tt, int newhour)
        {
            this.TabHourTTStartBO[d, tt] = newhour;
        }
        public void setEmpTabHourTTStopInc(int d, int tt, int newhour)
        {
            this.TabHourTTEndInc[d, tt] = newhour;
        }
        public void setEmpTabHourTTStopBO(int d, int tt, int newhour)
        {
            this.TabHourTTEndBO[d, tt] = newhour;
        }
        /// <summary>
        /// Reads and writes TabAct with the same [day, shift] bounds.
        /// </summary>
        public int getActiv(int d, int tt)
        {
            return this.TabAct[d, tt];
        }
        public void setActiv(int d, int tt, int val)
        {
            this.TabAct[d, tt] = val;
        }
        public int getExtra()
        {
            return Extra;
        }
        public void setExtra(int e)
        {
            Extra = e;
        }
        public string getHrLetter()
        {
            return HrLetter;
        }
        public void setHrLetter(string s)
        {
            HrLetter = s;
        }
        #endregion

        public string CodeBarre
        {
            get;
            set;
        }

        /// <summary>
        /// Sums the 21 day-and-shift cells of one slot of TabHourDayN.
        /// </summary>
        internal float GetNbrHourPerPosPerWeek(int activePlace)
        {
            float fRet = 0;
            for (int day = 0; day < 7; day++)
            {
                for (int tt = 0; tt < 3; tt++)
                {
                    fRet += this.TabHourDayN[activePlace, day, tt];
                }
            }
            return fRet;
        }

        /// <summary>
        /// Gives the same result as getNbrHoursPerDayCloud: the three shifts of one day in one
        /// slot.
        /// </summary>
        internal float GetNbrHourPerPosPerDay(int dow, int activePlace)
        {
            float fRet = 0;
            for (int tt = 0; tt < 3; tt++)
            {
                fRet += this.TabHourDayN[activePlace, dow, tt];
            }
            return fRet;
        }

        internal string GetPassword()
        {
            return this.password;
        }

        internal void SetPassword(string p)
        {
            this.password = p;
        }
    }
}
