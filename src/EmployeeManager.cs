/*
 * Reads and writes rows of the Employee table through SQLQuery, turning each result record into an
 * employe object and each employe back into UPDATE or INSERT text. Query results arrive as one
 * string, with records separated by ';' and fields by '|', in the column order of the SELECT.
 * EnrichEmployee reads fields by that position, so every SELECT list here must keep the same
 * order. The list loaders fill a 999-slot array and leave the unused slots null, and the holiday
 * and bulk-save methods stop at the first null. The write methods pass text values through
 * EscapeSql and, for some client codes outside QA, print the statement with the password masked
 * instead of running it. After employees are stored, FnGenerateBarCode posts to a remote endpoint
 * with retries.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Management;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Net;
using System.Text;
using System.Linq;
using System.Globalization;

namespace horaire
{
   /// <summary>
   /// Has no fields of its own. Every method builds a query string, hands it to SQLQuery (checking
   /// settingMgr where needed) and works only on what comes back.
   /// </summary>
   public static class EmployeeManager
    {
        /// <summary>
        /// Doubles each backslash and each single quote so a value can sit inside a quoted SQL
        /// literal. For example, l'eau becomes l''eau and a\b becomes a\\b. A null value is
        /// returned as null, and the later string concatenation turns it into an empty literal ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Masks the password in a statement before it is printed. It looks for the escaped
        /// password wrapped in single quotes and replaces every such occurrence with '****'. A null
        /// or empty password returns the query unchanged. Any other quoted value equal to the
        /// password is masked too, because the match is on text only.
        /// </summary>
        private static string HidePassword(string query, string password)
        {
            return string.IsNullOrEmpty(password) ? query : query.Replace("'" + EscapeSql(password) + "'", "'****'");
        }

        /// <summary>
        /// Maps the external employee code (IDEmployee column) to the table's own ID column. That
        /// ID is the key that HISTORY_Badging_Employee and EmpHoliday join on in this class. The
        /// single value comes back from SQLQuery as a string.
        /// </summary>
        public static string GetDBIDforEmpID(string EmpID)
        {
            string query = "SELECT Employee.ID FROM Employee WHERE Employee.IDEmployee = '" + EscapeSql(EmpID) + "' ;";
            return SQLQuery.FnExecSelectQueryOneRecordReturn(query);
        }
   
        /// <summary>
        /// Uses the same column list, in the same order, as the bulk loaders, because
        /// EnrichEmployee reads fields by position. If several rows matched, only the first record
        /// before ';' would be used.
        /// </summary>
        public static employe GetEmployeeForEmpID(string EmpID)
        {
            string query = "SELECT `ID`, `IDEmployee`, `IDMainPos`, `Nom`, `Prenom`, `Active`, `CodeBarre`, `email`, `QteHolidayDaysPerYear`, `multiPOS`, `manager`,\r\n"
            + "`NumNat`, `BirthDate`, `Telephone`, `AddrStreet`, `AddrNr`, `City`, `PostCode`, `Transport`, `BirthPlace`, `Langue`,\r\n"
            + "`Nation`, `NoCardId`, `Telephone2`, `GSM`, `DateIn`, `Sex`, `NoCompte`, `Extra`, `Etudiant`, `Rate`, `MaxHoursWeek`, \r\n"
            + "`MaxHoursMonth`, `KM`, `DateOut`, `SISnr`, `StartStudentYear`, `StartStudentNbrDays`, `StartStudentNbrDaysHoliday`, `ColorA`, `ColorR`, \r\n"
            + "`ColorG`, `ColorB`, `isOut`, `accompte`, `ouvrier`, `employe_statut`, `interim`, `etudiantExtra`, `cohab`, \r\n"
            + "`conjoint`, `contrat`, `essai`, `etatCivil`, `fonction`, `enfantACharge`, `Ordre`, " 
                + "  `EZH_Is_Admin` ,`PrintCol` , `EZH_password`, `isPRODMgr` , `Flexi` " 
                + "     FROM Employee WHERE Employee.IDEmployee = '" + EscapeSql(EmpID) + "'  ; ";

            string haystack = SQLQuery.FnExecSelectQuery(query);
            // An unknown code gives no row, and no employee.
            if (haystack == "") return null;
            // Field 1 is the IDEmployee column and goes to the employe constructor. Field 0, the
            // database ID, is set afterwards by EnrichEmployee.
            string empNum = haystack.Split(';')[0].Split('|')[1];
            employe emp = new employe(empNum);
            emp = EnrichEmployee(emp, haystack.Split(';')[0]);    // split on the 1st employee, since we only have 1 now
            return emp;
        }

         /// <summary>
         /// Loads the employees visible at one POS for the week and attaches each accepted holiday
         /// whose EmpID equals the employee's code. Every employee is compared with every holiday,
         /// so n employees and m holidays cost n times m comparisons. A holiday is added once for
         /// each matching employee.
         /// </summary>
         public static employe[] GetTableauEmployeFromDBWithHolidaysAndPOS(DateTime dateMonday, int IDMainPOS)
        {
            employe[] empList = GetTableauEmployeFromDBAndPOS(dateMonday, IDMainPOS);

            // GetListAcceptedHolidays takes no date, so every accepted holiday is a candidate, not
            // only those of the week.
            List<EmpHoliday> listHoliday = EmpHolidayMgr.GetListAcceptedHolidays();

            // The loader fills slots 0 to count-1 one after another, so the first null slot marks
            // the end of the list.
            for (int i = 0; empList[i] != null; i++)
            {
                foreach (EmpHoliday eh in listHoliday)
                {
                    // Matching is on the employee code (EmpID), not on the database ID.
                    if (empList[i].EmpID == eh.EmpID)
                    {
                        empList[i].list_EmpHoliday.Add(eh);
                    }
                }
            }

            return empList;
        }

        /// <summary>
        /// Does the same attaching step as the POS variant, with two differences. Employees come
        /// from the cloud query of GetTableauEmployeFromDBIceberg, and holidays are limited to
        /// those accepted between dtpStart and dtpStop. Here dateMonday only filters out who has
        /// left.
        /// </summary>
        public static employe[] GetTableauEmployeFromDBWithHolidaysIceberg(DateTime dateMonday, DateTime dtpStart, DateTime dtpStop)
        {
            employe[] empList = GetTableauEmployeFromDBIceberg(dateMonday);

            List<EmpHoliday> listHoliday = EmpHolidayMgr.GetListAcceptedHolidaysIceberg(dtpStart, dtpStop);

            for (int i = 0; empList[i] != null; i++)
            {
                foreach (EmpHoliday eh in listHoliday)
                {
                    if (empList[i].EmpID == eh.EmpID)
                    {
                        empList[i].list_EmpHoliday.Add(eh);
                    }
                }
            }

            return empList;
        }

        /// <summary>
        /// Variant with no POS filter. It takes all active employees with IDMainPOS below 99 for
        /// the week and gives each one the accepted holidays whose EmpID matches.
        /// </summary>
        public static employe[] GetTableauEmployeFromDBWithHolidays(DateTime dateMonday)
        {
            employe[] empList = GetTableauEmployeFromDB(dateMonday);

            List<EmpHoliday> listHoliday = EmpHolidayMgr.GetListAcceptedHolidays();

            for (int i = 0; empList[i] != null; i++)
            {
                foreach (EmpHoliday eh in listHoliday)
                {
                    if (empList[i].EmpID == eh.EmpID)
                    {
                        empList[i].list_EmpHoliday.Add(eh);
                    }
                }
            }

            return empList;
        }

        /// <summary>
        /// Returns the employees for one POS's schedule in the week starting dateMonday, ordered by
        /// Ordre. A row is kept when it is active and either has this POS as main POS or is
        /// multi-POS with a main POS in the same Zone. It must also not have left before that
        /// Monday.
        /// </summary>
        public static employe[] GetTableauEmployeFromDBAndPOS(DateTime dateMonday, int IDMainPOS)
        {
            // Fixed capacity of 999. Slots beyond the last record stay null, and callers use that
            // null as the end marker.
            employe[] empList = new employe[999];
            // The subqueries find the Zone of the given POS, then every POS in that Zone.
            // Multi-POS employees whose main POS is one of those are included. For example, if POS
            // 5 and POS 7 are both in zone 2, a multi-POS employee of POS 7 appears on POS 5's
            // list.
            string extra = "  AND Employee.IDMainPOS IN ( SELECT ID FROM POS WHERE POS.Zone=" +
                "(SELECT POS.Zone FROM POS WHERE POS.ID='" + IDMainPOS + "') ) ";
            // An employee who has left stays listed while isOut is 0, or while isOut is 1 and
            // DateOut is still the zero date or later than dateMonday. So someone leaving during
            // the week still shows for that week.
            string query = "SELECT `ID`, `IDEmployee`, `IDMainPos`, `Nom`, `Prenom`, `Active`, `CodeBarre`, `email`, `QteHolidayDaysPerYear`, `multiPOS`, `manager`,\r\n"
            + "`NumNat`, `BirthDate`, `Telephone`, `AddrStreet`, `AddrNr`, `City`, `PostCode`, `Transport`, `BirthPlace`, `Langue`,\r\n"
            + "`Nation`, `NoCardId`, `Telephone2`, `GSM`, `DateIn`, `Sex`, `NoCompte`, `Extra`, `Etudiant`, `Rate`, `MaxHoursWeek`, \r\n"
            + "`MaxHoursMonth`, `KM`, `DateOut`, `SISnr`, `StartStudentYear`, `StartStudentNbrDays`, `StartStudentNbrDaysHoliday`, `ColorA`, `ColorR`, \r\n"
            + "`ColorG`, `ColorB`, `isOut`, `accompte`, `ouvrier`, `employe_statut`, `interim`, `etudiantExtra`, `cohab`, \r\n"
            + "`conjoint`, `contrat`, `essai`, `etatCivil`, `fonction`, `enfantACharge`, `Ordre`,"
                + "   `EZH_Is_Admin` ,`PrintCol` , `EZH_password` , `isPRODMgr` , `Flexi` "
                +"FROM Employee WHERE Active='1' "
            + "AND ( IDMainPOS='" + IDMainPOS + "' OR ( multiPOS='1' " + extra + " ))   "
            + "AND ( IsOut='0' OR  (  IsOut='1' AND ( DateOut = '0000-00-00' OR DateOut > '" + dateMonday.ToString("yyyy-MM-dd") + "' )) ) ORDER BY Ordre  ; ";

            string haystack = SQLQuery.FnExecSelectQuery(query);                // Récupère tous les employés et informations dans un string
            string delimeter = ";";                                 // The delimiting string & other declarations
            string empNum;                                          // The numero of the employe we are building
            // Counts records by counting ';' characters. For "1|A|...;2|B|...;" the length drops
            // by 2 when they are removed, giving 2 employees. This relies on each record ending
            // with ';' and on no field value containing ';'.
            int countOfEmployee = (haystack.Length - haystack.Replace(delimeter, "").Length) / delimeter.Length;        // The amount of employees in the string

            for (int i = 0; i < countOfEmployee; i++)
            {                                    // Loop through all the employees and put into array
                // Field 1 of record i is the IDEmployee code, passed to the constructor before
                // EnrichEmployee fills in the rest.
                empNum = haystack.Split(';')[i].Split('|')[1];      // Retrieve the empNum for the employee [i]
                empList[i] = new employe(empNum);                   // Create this new employee & put into array
                // EnrichEmployee returns the same object it was given, so the slot keeps pointing
                // to the now-filled employee.
                empList[i] = EnrichEmployee(empList[i], haystack.Split(';')[i]);    // Enrich the employee with informmation

            }

            return empList;
        }

        /// <summary>
        /// Copies one '|'-separated record into empl by fixed index. Index 0 is ID and the rest
        /// follow the SELECT column order up to Flexi at 61. Index 1 is skipped because the
        /// constructor already received it. Numbers go through int.Parse or float.Parse, flags
        /// through myBoolParser, and dates through TranslateDate. A record with fewer than 62
        /// fields, or a non-numeric value in a numeric column, throws.
        /// </summary>
        public static employe EnrichEmployee(employe empl, string haystack)
        {
            empl.DBID = haystack.Split('|')[0];                       // Le ID Unique en base de données
            // PrimaryPlace takes IDMainPos, and the write methods send GetIDMainPOSForDB() back
            // into that column.
            empl.PrimaryPlace = int.Parse(haystack.Split('|')[2]);    // ID du POS ou total_primaryplace est le primaryPlace de l'employé
            empl.LastName = haystack.Split('|')[3];                 // Le nom de l'employé
            empl.FirstName = haystack.Split('|')[4];                // Le prénom de l'employé
            empl.active = myBoolParser.Parse(haystack.Split('|')[5]);                 // L'employé est Actif O/N
            empl.CodeBarre = haystack.Split('|')[6];            // Le Code Barre unique de l'employé
            empl.email = haystack.Split('|')[7];                // L'e-mail de l'employé
            // Commas are turned into dots before parsing with the invariant culture, so both
            // "20,5" and "20.5" give 20.5. The write methods format these floats with the
            // invariant culture, which produces the dot form.
            empl.NbrHolidayPerYear = float.Parse(haystack.Split('|')[8].Replace(",", "."), CultureInfo.InvariantCulture); //.Nombre de jour off per an.Chaque employé peut en avoir  un nombre différent              
            empl.SetMultiPOS(myBoolParser.Parse(haystack.Split('|')[9]) );                       // L'employé peut travailler dans n'importe quel POS            
            empl.manager = myBoolParser.Parse(haystack.Split('|')[10]);  // L'employé est un manager qui pourra voir tous les totaux et toutes les heures      
            empl.NumNat = haystack.Split('|')[11];                // Le numero national unique de l'employé
            // Database dates are converted by TranslateDate here. The update and insert methods
            // turn them back with TranslateReversedStringToDate before formatting them as
            // yyyy-MM-dd.
            empl.BirthDate = TranslateDate.TranslateYYYYMMDDtoDDMMYYYYWithoutDashes(haystack.Split('|')[12]);           // La date de la naissance
            empl.Telephone = haystack.Split('|')[13];           // Le numéro de téléphone principal de l'employé
            empl.AddrStreet = haystack.Split('|')[14];          // L'adresse postale de l'employé - la rue
            empl.AddrNr = haystack.Split('|')[15];              // L'adresse postale de l'employé - le numero
            empl.City = haystack.Split('|')[16];                // La ville
            empl.PostCode = haystack.Split('|')[17];            // Le code postal
            empl.Transport = haystack.Split('|')[18];           // Transport de/vers le travail
            empl.BirthPlace = haystack.Split('|')[19];          // Le lieu de naissance
            empl.Langue = haystack.Split('|')[20];              // La langue de l'employé
            empl.Nation = haystack.Split('|')[21];              // Sa nationalité
            empl.NoCardId = haystack.Split('|')[22];            // Le numero de carte d'identité
            empl.Telephone2 = haystack.Split('|')[23];          // Le numéro de téléphone secondaire de l'employé
            empl.GSM = haystack.Split('|')[24];                 // Le numéro de GSM de l'employé
            empl.DateIn = TranslateDate.TranslateYYYYMMDDtoDDMMYYYYWithoutDashes(haystack.Split('|')[25]);              // La date d'entrée de l'employé
            empl.Sex = haystack.Split('|')[26];                 // Sexe de l'employé
            empl.NoCompte = haystack.Split('|')[27];            // Le numero de compte en banque de l'employé
            // The int fields use int.Parse with no fallback, so an empty value in any of these
            // columns throws.
            empl.Extra = int.Parse(haystack.Split('|')[28]);                  // Pour complétion du tableau
            empl.Etudiant = myBoolParser.Parse(haystack.Split('|')[29]);              // Flag True/False
            empl.Rate = float.Parse(haystack.Split('|')[30].Replace(",", "."), CultureInfo.InvariantCulture);                 // Taux horaire
            empl.MaxHoursWeek = float.Parse(haystack.Split('|')[31].Replace(",", "."), CultureInfo.InvariantCulture);         // Nombre maximum d'heures par semaine selon le contrat ou la loi
            empl.MaxHoursMonth = float.Parse(haystack.Split('|')[32].Replace(",", "."), CultureInfo.InvariantCulture);        // Nombre maximum d'heures par mois selon le contrat ou la loi
            empl.KM = float.Parse(haystack.Split('|')[33].Replace(",", "."), CultureInfo.InvariantCulture);                   // KM/FTE Enfant à charge pour le calcul de la paye
            empl.DateOut = TranslateDate.TranslateYYYYMMDDtoDDMMYYYYWithoutDashes(haystack.Split('|')[34]);             // La date de sortie de l'employé
            empl.SISnr = haystack.Split('|')[35];               // Numero d'identification dans le syndicat
            empl.StartStudentYear = int.Parse(haystack.Split('|')[36]);       // Début du contrat d'étudiant: année
            empl.StartStudentNbrDays = int.Parse(haystack.Split('|')[37]);    // Début du contrat d'étudiant: nombre de jours
            empl.StartStudentNbrDaysHoliday = int.Parse(haystack.Split('|')[38]);     // Début du contrat d'étudiant: nombre de jours de vacances pour l'année
            empl.ColorA = int.Parse(haystack.Split('|')[39]);                 // Couleur affichage barre de couleurs
            empl.ColorR = int.Parse(haystack.Split('|')[40]);                 // Couleur affichage barre de couleurs
            empl.ColorG = int.Parse(haystack.Split('|')[41]);                 // Couleur affichage barre de couleurs
            empl.ColorB = int.Parse(haystack.Split('|')[42]);                 // Couleur affichage barre de couleurs
            empl.isOut = myBoolParser.Parse(haystack.Split('|')[43]);                  // Flag True/False - Si la date de sortie est atteinte, il sort sur l'horaire
            empl.accompte = float.Parse(haystack.Split('|')[44].Replace(",", "."), CultureInfo.InvariantCulture);             // Le montant des accomptes déjà payés
            empl.ouvrier = myBoolParser.Parse(haystack.Split('|')[45]);               // Caractère de l'employé
            empl.employe_statut = myBoolParser.Parse(haystack.Split('|')[46]);       // Caractère de l'employé
            empl.interim = myBoolParser.Parse(haystack.Split('|')[47]);              // Caractère de l'employé
            empl.etudiantExtra = myBoolParser.Parse(haystack.Split('|')[48]);            // Caractère de l'employé
            empl.cohab = int.Parse(haystack.Split('|')[49]);                  // Caractère de l'employé
            empl.conjoint = int.Parse(haystack.Split('|')[50]);               // Caractère de l'employé
            empl.contrat = int.Parse(haystack.Split('|')[51]);                // Caractère de l'employé
            empl.essai = int.Parse(haystack.Split('|')[52]);                  // Caractère de l'employé
            empl.etatCivil = int.Parse(haystack.Split('|')[53]);              // Caractère de l'employé
            empl.fonction = int.Parse(haystack.Split('|')[54]);               // Caractère de l'employé
            empl.enfantACharge = int.Parse(haystack.Split('|')[55]);              // Caractère de l'employé
            // Ordre is index 56. SendEmployeeToDB treats a value of 999 as unset and replaces it
            // with the array position.
            empl.ordre = int.Parse(haystack.Split('|')[56]);                  // Ordre de l'employé dans l'affichage de l'horaire

            // Indexes 57 to 61 are the columns listed after Ordre in each SELECT. Adding a column
            // before them would shift all these positions.
            empl.EZH_Is_Admin = myBoolParser.Parse(haystack.Split('|')[57]);  // Can employee Enter admin by software, may view and edit logs / 
            empl.PrintCol = int.Parse(haystack.Split('|')[58]);        //  " Quel numéro de colone pour ticket PrintPaper
            // The password field is handed to SetPassword rather than assigned. GetPassword is
            // what the write methods send back to EZH_password.
            empl.SetPassword(haystack.Split('|')[59]);
            empl.isPRODMgr = myBoolParser.Parse(haystack.Split('|')[60]);     // Can employee Enter Production Mode without being in EZH admin mode 
            empl.flexi = myBoolParser.Parse(haystack.Split('|')[61]);


            return empl;
        }
     
        
        /// <summary>
        /// Uses the same selection and parsing as GetTableauEmployeFromDB: active, main POS below
        /// 99, not gone before dateMonday, ordered by Ordre. The difference is that the query goes
        /// through SQLQuery's Iceberg cloud call instead of the local one.
        /// </summary>
        public static employe[] GetTableauEmployeFromDBIceberg(DateTime dateMonday)
        {
            employe[] empList = new employe[999];

            string query = "SELECT `ID`, `IDEmployee`, `IDMainPos`, `Nom`, `Prenom`, `Active`, `CodeBarre`, `email`, `QteHolidayDaysPerYear`, `multiPOS`, `manager`,\r\n"
                + "`NumNat`, `BirthDate`, `Telephone`, `AddrStreet`, `AddrNr`, `City`, `PostCode`, `Transport`, `BirthPlace`, `Langue`,\r\n"
                + "`Nation`, `NoCardId`, `Telephone2`, `GSM`, `DateIn`, `Sex`, `NoCompte`, `Extra`, `Etudiant`, `Rate`, `MaxHoursWeek`, \r\n"
                + "`MaxHoursMonth`, `KM`, `DateOut`, `SISnr`, `StartStudentYear`, `StartStudentNbrDays`, `StartStudentNbrDaysHoliday`, `ColorA`, `ColorR`, \r\n"
                + "`ColorG`, `ColorB`, `isOut`, `accompte`, `ouvrier`, `employe_statut`, `interim`, `etudiantExtra`, `cohab`, \r\n"
                + "`conjoint`, `contrat`, `essai`, `etatCivil`, `fonction`, `enfantACharge`, `Ordre` ,"
                + "   `EZH_Is_Admin` ,`PrintCol` , `EZH_password`, `isPRODMgr` , `Flexi` "

                + "FROM Employee WHERE Active='1' AND IDMainPOS<99 "
                + "AND ( IsOut='0' OR  (  IsOut='1' AND ( DateOut = '0000-00-00' OR DateOut > '" + dateMonday.ToString("yyyy-MM-dd") + "' )) ) ORDER BY Ordre  ; ";

            string haystack = SQLQuery.FnExecSelectQueryToCloudForIceBerg(query);                // Récupère tous les employés et informations dans un string
            string delimeter = ";";                                 // The delimiting string & other declarations
            string empNum;                                          // The numero of the employe we are building
            int countOfEmployee = (haystack.Length - haystack.Replace(delimeter, "").Length) / delimeter.Length;        // The amount of employees in the string

            for (int i = 0; i < countOfEmployee; i++)
            {                                    // Loop through all the employees and put into array
                empNum = haystack.Split(';')[i].Split('|')[1];      // Retrieve the empNum for the employee [i]
                empList[i] = new employe(empNum);                   // Create this new employee & put into array
                empList[i] = EnrichEmployee(empList[i], haystack.Split(';')[i]);    // Enrich the employee with informmation

            }

            return empList;
        }
        /// <summary>
        /// Accepts the Monday as text, converts it with TranslateDate.TranslateStringToDate and
        /// delegates to the DateTime overload.
        /// </summary>
        public static employe[] GetTableauEmployeFromDB(string dateMonday) { return GetTableauEmployeFromDB(TranslateDate.TranslateStringToDate(dateMonday)); }
        /// <summary>
        /// Loads every active employee whose IDMainPOS is below 99 and who is still present on
        /// dateMonday, in Ordre order. The records go into a 999-slot array, each parsed by
        /// EnrichEmployee.
        /// </summary>
        public static employe[] GetTableauEmployeFromDB(DateTime dateMonday)
        {
            employe[] empList = new employe[999];

            string query = "SELECT `ID`, `IDEmployee`, `IDMainPos`, `Nom`, `Prenom`, `Active`, `CodeBarre`, `email`, `QteHolidayDaysPerYear`, `multiPOS`, `manager`,\r\n"
                + "`NumNat`, `BirthDate`, `Telephone`, `AddrStreet`, `AddrNr`, `City`, `PostCode`, `Transport`, `BirthPlace`, `Langue`,\r\n"
                + "`Nation`, `NoCardId`, `Telephone2`, `GSM`, `DateIn`, `Sex`, `NoCompte`, `Extra`, `Etudiant`, `Rate`, `MaxHoursWeek`, \r\n"
                + "`MaxHoursMonth`, `KM`, `DateOut`, `SISnr`, `StartStudentYear`, `StartStudentNbrDays`, `StartStudentNbrDaysHoliday`, `ColorA`, `ColorR`, \r\n"
                + "`ColorG`, `ColorB`, `isOut`, `accompte`, `ouvrier`, `employe_statut`, `interim`, `etudiantExtra`, `cohab`, \r\n"
                + "`conjoint`, `contrat`, `essai`, `etatCivil`, `fonction`, `enfantACharge`, `Ordre` ,"
                + "   `EZH_Is_Admin` ,`PrintCol`   , `EZH_password`, `isPRODMgr`, `Flexi` "
                + " FROM Employee WHERE Active='1' AND IDMainPOS<99 "
                + "AND ( IsOut='0' OR  (  IsOut='1' AND ( DateOut = '0000-00-00' OR DateOut > '" + dateMonday.ToString("yyyy-MM-dd") + "' )) ) ORDER BY Ordre  ; ";

            string haystack = SQLQuery.FnExecSelectQuery(query);                // Récupère tous les employés et informations dans un string
            string delimeter = ";";                                 // The delimiting string & other declarations
            string empNum;                                          // The numero of the employe we are building
            int countOfEmployee = (haystack.Length - haystack.Replace(delimeter, "").Length) / delimeter.Length;        // The amount of employees in the string

            for (int i = 0; i < countOfEmployee; i++)
            {                                    // Loop through all the employees and put into array
                empNum = haystack.Split(';')[i].Split('|')[1];      // Retrieve the empNum for the employee [i]
                empList[i] = new employe(empNum);                   // Create this new employee & put into array
                empList[i] = EnrichEmployee(empList[i], haystack.Split(';')[i]);    // Enrich the employee with informmation

            }

            return empList;
        }

             

        /// <summary>
        /// Returns the raw result string of valid badgings on one date. Each record holds the
        /// employee code and TimeCreation, sorted by internal employee ID then by time, so one
        /// employee's badgings are consecutive and in time order. No parsing happens here; the
        /// caller splits on ';' and '|'.
        /// </summary>
        internal static string GetDailyBadging(DateTime date)
        {
            string query = "SELECT Employee.IDEmployee, HISTORY_Badging_Employee.TimeCreation FROM Employee, HISTORY_Badging_Employee WHERE "
            + "HISTORY_Badging_Employee.IDEmployee=Employee.ID AND HISTORY_Badging_Employee.DateCreation='" + date.ToString("yyyy-MM-dd") + "'   AND HISTORY_Badging_Employee.BadgingValid='1'  ORDER BY HISTORY_Badging_Employee.IDEmployee, HISTORY_Badging_Employee.TimeCreation ;";

           
            return SQLQuery.FnExecSelectQuery(query);
        }

        /// <summary>
        /// Same as GetDailyBadging, limited to badgings whose IDBadgingPos equals the given POS.
        /// </summary>
        internal static string GetDailyBadgingForPOS(DateTime date, int IDMainPOS)
        {
            string query = "SELECT Employee.IDEmployee, HISTORY_Badging_Employee.TimeCreation FROM Employee, HISTORY_Badging_Employee WHERE "
            + "HISTORY_Badging_Employee.IDEmployee=Employee.ID AND HISTORY_Badging_Employee.DateCreation='" + date.ToString("yyyy-MM-dd") + "'  AND HISTORY_Badging_Employee.IDBadgingPos='" + IDMainPOS + "'  AND HISTORY_Badging_Employee.BadgingValid='1'  ORDER BY HISTORY_Badging_Employee.IDEmployee, HISTORY_Badging_Employee.TimeCreation ;";

            return SQLQuery.FnExecSelectQuery(query);
        }

        /// <summary>
        /// Counts the accepted holiday rows (EtatDemande 1) of types 1, 21 or 10 that fall in the
        /// calendar year of the year argument, for the employee with the given code. Only the year
        /// part of the DateTime matters. The format patterns keep yyyy and copy -01-01 and -12-31
        /// literally, so any date in a year gives that year's first and last day.
        /// </summary>
        internal static int GetEmployeeAmountHolidayTakenPerYearFromDB(DateTime year, string empID)
        {
            // Check pour vérifier que l'on n'a pas donné trop de jours de vacances par an

                string query = "SELECT COUNT(*) FROM EmpHoliday, Employee WHERE EmpHoliday.DateHoliday>='" + year.ToString("yyyy-01-01")
               + "' AND EmpHoliday.DateHoliday<='" + year.ToString("yyyy-12-31") + "'  "
               + "AND ( EmpHoliday.TypeHoliday='1' OR EmpHoliday.TypeHoliday='21' OR EmpHoliday.TypeHoliday='10' )     "
               + "AND EmpHoliday.EtatDemande='1' AND EmpHoliday.IDEmployee=Employee.ID and Employee.IDEmployee='" + EscapeSql(empID) + "' ; ";

               // Each matching holiday row counts once, so the result is a number of rows, not of
               // distinct dates.
               return SQLQuery.FnExecSelectCount(query);
            }

        internal static string GetEmployeeHoursFromDB(employe[] emp, int MaxEmp, string codeClient)
        {
            return "";
        }

        /// <summary>
        /// Writes only the Ordre column for the employee's code and returns SQLQuery's update
        /// result. Unlike the other writers, it sends the statement whatever the client code.
        /// </summary>
        internal static bool UpdateEmployeeOrderForOneEmployeeToDB(employe emp)
        {
            string query = "";
            query = "UPDATE `Employee` SET `Ordre` = '"+emp.ordre+ "'  WHERE `Employee`.`IDEmployee` = '" + EscapeSql(emp.EmpID) + "';";
            return  SQLQuery.FnExecUpdateQuery(query);
        }

        /// <summary>
        /// Writes every editable column of one employee from the employe object, keyed on
        /// IDEmployee. Ordre, CodeBarre and EZH_Is_Admin are not in the SET list, so they keep
        /// their stored values.
        /// </summary>
        internal static bool UpdateOneEmployeeToDB(employe emp, string codeClient)
        {

            bool send = true;
            // For the three listed client codes, one of which is the empty string, the statement
            // is only printed unless settingMgr.isQA() is true. Any other code sends it.
            if (codeClient == "10A5B738" || codeClient == "" || codeClient == "DEMO")
            {
                if (!settingMgr.isQA())
                {

                    send = false;
                }
            }

            string query = "";
            // Day-first dates are turned back into DateTime by TranslateReversedStringToDate and
            // written as yyyy-MM-dd. Floats use the invariant culture, so the decimal separator
            // written is always a dot.
            query = "UPDATE `Employee` SET `IDMainPos` = '" + emp.GetIDMainPOSForDB() + "',`Nom` = '" + EscapeSql(emp.LastName) + "', `Prenom` = '" + EscapeSql(emp.FirstName)
                + "', `Active`='" + myBoolParser.Parse(emp.active) + "', `email` = '" + EscapeSql(emp.email) + "', `QteHolidayDaysPerYear` = '" + emp.NbrHolidayPerYear.ToString(CultureInfo.InvariantCulture)
                + "',    `multiPOS` = '" + myBoolParser.Parse(emp.IsMultiPOS()) + "',`manager` = '" + myBoolParser.Parse(emp.manager) + "', `NumNat` = '" + EscapeSql(emp.NumNat) + "', `BirthDate`='"
                + TranslateDate.TranslateReversedStringToDate(emp.BirthDate).ToString("yyyy-MM-dd") + "', `Telephone` = '" + EscapeSql(emp.Telephone) + "', `AddrStreet` = '" + EscapeSql(emp.AddrStreet)
                + "', `AddrNr` = '" + EscapeSql(emp.AddrNr) + "',`City` = '" + EscapeSql(emp.City) + "', `PostCode` = '" + EscapeSql(emp.PostCode) + "', `Transport`='" + EscapeSql(emp.Transport) + "', `BirthPlace` = '"
                + EscapeSql(emp.BirthPlace) + "', `Langue` = '" + EscapeSql(emp.Langue) + "', `Nation` = '" + EscapeSql(emp.Nation) + "',`NoCardId` = '" + EscapeSql(emp.NoCardId) + "', `Telephone2` = '" + EscapeSql(emp.Telephone2) + "', `GSM`='"
                + EscapeSql(emp.GSM) + "',  `DateIn` =  '" + TranslateDate.TranslateReversedStringToDate(emp.DateIn).ToString("yyyy-MM-dd") + "', `Sex` = '" + EscapeSql(emp.Sex) + "', `NoCompte` = '" + EscapeSql(emp.NoCompte)
                + "',`Extra` = '" + emp.Extra + "', `Etudiant` = '" + myBoolParser.Parse(emp.Etudiant) + "', `Rate`='" + emp.Rate.ToString(CultureInfo.InvariantCulture)
                + "', `MaxHoursWeek` = '" + emp.MaxHoursWeek.ToString(CultureInfo.InvariantCulture) + "', `MaxHoursMonth` = '" + emp.MaxHoursMonth.ToString(CultureInfo.InvariantCulture) + "', `KM` = '" + emp.KM.ToString(CultureInfo.InvariantCulture)
                + "',`DateOut` = '" + TranslateDate.TranslateReversedStringToDate(emp.DateOut).ToString("yyyy-MM-dd") + "', `SISnr` = '"
                + EscapeSql(emp.SISnr) + "' , `StartStudentYear` = '" + emp.StartStudentYear + "',`StartStudentNbrDays` = '" + emp.StartStudentNbrDays + "', `StartStudentNbrDaysHoliday` = '" + emp.StartStudentNbrDaysHoliday
                + "' , `ColorA` = '" + emp.ColorA + "',`ColorR` = '" + emp.ColorR + "', `ColorG` = '" + emp.ColorG + "' , `ColorB` = '" + emp.ColorB + "',`isOut` = '" + myBoolParser.Parse(emp.isOut)
                + "', `accompte` = '" + emp.accompte.ToString(CultureInfo.InvariantCulture) + "' , `ouvrier` = '" + myBoolParser.Parse(emp.ouvrier) + "',`employe_statut` = '" + myBoolParser.Parse(emp.employe_statut)
                + "', `interim` = '" + myBoolParser.Parse(emp.interim) + "' , `conjoint` = '" + emp.conjoint + "',`cohab` = '" + emp.cohab + "', `etudiantExtra` = '" + myBoolParser.Parse(emp.etudiantExtra) + "' ,`contrat` = '" + emp.contrat
                + "',`essai` = '" + emp.essai + "', `etatCivil` = '" + emp.etatCivil + "' , `enfantACharge` = '" + emp.enfantACharge
                + "', `fonction` = '" + emp.fonction + "', `PrintCol` = '" + emp.PrintCol + "'   ," +  " `EZH_password` = '" + EscapeSql(emp.GetPassword()) + "', `isPRODMgr` = '" + myBoolParser.Parse(emp.isPRODMgr)
                + "' , `Flexi` = '" + myBoolParser.Parse(emp.flexi)
                + "'  WHERE `Employee`.`IDEmployee` = '" + EscapeSql(emp.EmpID) + "';";

            if (send)
            {
                // A failed update returns false at once. After a success the method pauses 50 ms
                // before returning true.
                if (!SQLQuery.FnExecUpdateQuery(query)) return false;
                Thread.Sleep(50);

            }
            else
            {
                // In print mode the statement goes to the console with the password masked, and
                // the method still reports success.
                Console.WriteLine(HidePassword(query, emp.GetPassword()));
            }

                
            return true;

        }

        /// <summary>
        /// Reactivates one employee by code. It sets Active to 1, sets isOut to 0 and moves DateOut
        /// to a far-future date, so the schedule filters keep the row. When POS snack testing is on
        /// outside QA, the statement is printed instead and true is returned.
        /// </summary>
        internal static bool SetEmployeeActive(string EmpID)
        {
            bool send = true;
            if (settingMgr.isPOSSnackTesting() && !settingMgr.isQA())
            {
                send = false;
            }
            string query = "";
            query = "UPDATE `Employee` SET  `Active`='1' ,`DateOut` = '2099-01-01',  `isOut` = '0'  WHERE `Employee`.`IDEmployee` = '" + EscapeSql(EmpID) + "';";

            if (send)
            {
                if (!SQLQuery.FnExecUpdateQuery(query)) return false;
                Thread.Sleep(50);

            }
            else
            {
                Console.WriteLine(query);
            }

            return true;

        }

        /// <summary>
        /// Inserts a new employee with ID passed as NULL, leaving that value to the database.
        /// Ordre, CodeBarre and EZH_Is_Admin are not in the column list, so their values are left
        /// to the table. The same client-code rule as UpdateOneEmployeeToDB decides whether to send
        /// or print.
        /// </summary>
        internal static bool CreateOneEmployeeToDB(employe emp, string codeClient)
        {
            bool send = true;
            if (codeClient == "10A5B738" || codeClient == "" || codeClient == "DEMO")
            {
                if (!settingMgr.isQA())
                {
                    send = false;
                }
            }
            string query = "";
            query = "INSERT INTO `Employee` (`ID`, `IDEmployee`, `IDMainPos`, `Nom`, `Prenom`, `Active`,  `email`, `QteHolidayDaysPerYear`, `multiPOS`, `manager`, `NumNat`, `BirthDate`, "
                + "`Telephone`, `AddrStreet`, `AddrNr`, `City`, `PostCode`, `Transport`, `BirthPlace`, `Langue`, `Nation`, `NoCardId`, `Telephone2`, `GSM`, `DateIn`, `Sex`, `NoCompte`, `Extra`, `Etudiant`, "
                + "`Rate`, `MaxHoursWeek`, `MaxHoursMonth`, `KM`, `DateOut`, `SISnr`,"
                + "`StartStudentYear`, `StartStudentNbrDays`, `StartStudentNbrDaysHoliday`, "
                + "`ColorA`, `ColorR`, `ColorG`, `ColorB`, `isOut`, `accompte`, `ouvrier`, `employe_statut`, `interim`, `etudiantExtra`, `cohab`, `conjoint`, `contrat`, `essai`, `etatCivil`, `fonction`, `enfantACharge`"
                + " ,  `PrintCol` ,  `EZH_password` , `isPRODMgr`, `Flexi` " + " )  VALUES (NULL, '" 
                + EscapeSql(emp.EmpID) + "', '" + emp.GetIDMainPOSForDB()
                + "', '" + EscapeSql(emp.LastName) + "', '" + EscapeSql(emp.FirstName) + "', '" + myBoolParser.Parse(emp.active) + "', '" + EscapeSql(emp.email) + "' , '" + emp.NbrHolidayPerYear.ToString(CultureInfo.InvariantCulture) + "', '" + myBoolParser.Parse(emp.IsMultiPOS())
                + "', '" + myBoolParser.Parse(emp.manager) + "', '" + EscapeSql(emp.NumNat) + "', '"
                + TranslateDate.TranslateReversedStringToDate(emp.BirthDate).ToString("yyyy-MM-dd") + "', '" + EscapeSql(emp.Telephone) + "', '" + EscapeSql(emp.AddrStreet) + "', '" + EscapeSql(emp.AddrNr) + "', '" + EscapeSql(emp.City) + "', '" + EscapeSql(emp.PostCode)
                + "', '" + EscapeSql(emp.Transport) + "', '" + EscapeSql(emp.BirthPlace) + "', '" + EscapeSql(emp.Langue) + "', '" + EscapeSql(emp.Nation) + "', '" + EscapeSql(emp.NoCardId) + "', '" + EscapeSql(emp.Telephone2) + "', '" + EscapeSql(emp.GSM) + "', '"
                + TranslateDate.TranslateReversedStringToDate(emp.DateIn).ToString("yyyy-MM-dd") + "', '" + EscapeSql(emp.Sex) + "', '" + EscapeSql(emp.NoCompte) + "', '" + emp.Extra + "', '" + myBoolParser.Parse(emp.Etudiant) + "', '" + emp.Rate.ToString(CultureInfo.InvariantCulture) + "', '" + emp.MaxHoursWeek.ToString(CultureInfo.InvariantCulture)
                + "', '" + emp.MaxHoursMonth.ToString(CultureInfo.InvariantCulture) + "', '" + emp.KM.ToString(CultureInfo.InvariantCulture) + "', '" + TranslateDate.TranslateReversedStringToDate(emp.DateOut).ToString("yyyy-MM-dd")
                + "', '" + EscapeSql(emp.SISnr) + "', '" + emp.StartStudentYear + "', '" + emp.StartStudentNbrDays + "', '" + emp.StartStudentNbrDaysHoliday + "', '" + emp.ColorA + "', '" + emp.ColorR + "', '" + emp.ColorG
                + "', '" + emp.ColorB + "', '" + myBoolParser.Parse(emp.isOut) + "', '" + emp.accompte.ToString(CultureInfo.InvariantCulture) + "', '" + myBoolParser.Parse(emp.ouvrier)
                + "', '" + myBoolParser.Parse(emp.employe_statut) + "', '" + myBoolParser.Parse(emp.interim) + "', '" + myBoolParser.Parse(emp.etudiantExtra) + "', '" + emp.cohab + "', '" + emp.conjoint + "', '" + emp.contrat
                + "', '" + emp.essai + "', '" + emp.etatCivil + "', '" + emp.fonction + "', '" + emp.enfantACharge + "', '" + emp.PrintCol + "' , '" + EscapeSql(emp.GetPassword()) + "', '" + myBoolParser.Parse(emp.isPRODMgr)
                + "'   , '" + myBoolParser.Parse(emp.flexi)
                + "'         );";

            if (send)
            {
                // A failed insert returns false before FnGenerateBarCode runs, so the remote call
                // only follows a stored row.
                if (!SQLQuery.FnExecInsertQuery(query)) return false;
                Thread.Sleep(50);

            }
            else
            {
                Console.WriteLine(HidePassword(query, emp.GetPassword()));
            }
            // This second check on send skips the remote call in print mode.
            if (send)
            {
                // The text returned by the remote call is discarded, so the method returns true
                // whatever that call reports.
                FnGenerateBarCode(0);
            }
            
            return true;

        }

        /// <summary>
        /// Saves the whole schedule list in four steps. It marks every Employee row inactive, then
        /// inserts each listed employee with its DBID. It then updates each listed employee by code
        /// with Active='1', and finally reactivates rows whose Prenom is ' Autre'. As a result,
        /// only employees in the array and the ' Autre' rows stay active. No statement result is
        /// checked and nothing is returned.
        /// </summary>
        internal static void SendEmployeeToDB(employe[] emp, int MaxEmp, string codeClient)
        {
            bool send = true;
            // Unlike the single-employee writers, the Iceberg setting also enables sending for the
            // listed client codes.
            if (codeClient == "10A5B738" || codeClient == "" || codeClient == "DEMO")
            {
                if (!settingMgr.isQA() && !settingMgr.isIceBerg())
                {
                    send = false;
                }
            }
            // Runs before both passes, so the Active='1' written by each insert and update decides
            // which rows end up active.
            string query = "UPDATE Employee SET Active='0';";
            if (send)
            {
                SQLQuery.FnExecUpdateQuery(query);
            }
            else
            {
                Console.WriteLine(query);
            }


            // Pour des raisons de sécurité, je vais désactiver les EmpID qui ne sont plus sur l'horaire. Il faut les supprimer manuellement dans EasyAdmin

            for (int cptEmp = 0; emp[cptEmp] != null && cptEmp < MaxEmp; cptEmp++)
            {
               // An ordre of 999 counts as unset and becomes the array position; for example, the
               // employee at index 3 gets ordre 3. The object itself is changed, so the update
               // pass sees the new value and leaves it alone.
               if (emp[cptEmp].ordre == 999) { emp[cptEmp].ordre = cptEmp; }

                // The insert carries the existing DBID as ID and Active '1'. The following update
                // pass writes the same values by IDEmployee, so an employee is refreshed whether
                // or not the insert is applied.
                query = "INSERT INTO `Employee` (`ID`, `IDEmployee`, `IDMainPos`, `Nom`, `Prenom`, `Active`,  `email`, `QteHolidayDaysPerYear`, `multiPOS`, `manager`, `NumNat`, `BirthDate`, "
                    + "`Telephone`, `AddrStreet`, `AddrNr`, `City`, `PostCode`, `Transport`, `BirthPlace`, `Langue`, `Nation`, `NoCardId`, `Telephone2`, `GSM`, `DateIn`, `Sex`, `NoCompte`, `Extra`, `Etudiant`, "
                    + "`Rate`, `MaxHoursWeek`, `MaxHoursMonth`, `KM`, `DateOut`, `SISnr`,"
                    + "`StartStudentYear`, `StartStudentNbrDays`, `StartStudentNbrDaysHoliday`, "
                    + "`ColorA`, `ColorR`, `ColorG`, `ColorB`, `isOut`, `accompte`, `ouvrier`, `employe_statut`, `interim`, `etudiantExtra`, `cohab`, `conjoint`, `contrat`, `essai`, `etatCivil`, `fonction`, `enfantACharge`, `Ordre`"
                    + " , `PrintCol` , `EZH_password`  ,`isPRODMgr`  ,`Flexi`" + " )  VALUES ( '"
                    + EscapeSql(emp[cptEmp].DBID) + "', '"
                    + EscapeSql(emp[cptEmp].EmpID) + "', '" + emp[cptEmp].GetIDMainPOSForDB() + "', '" + EscapeSql(emp[cptEmp].LastName) + "', '" + EscapeSql(emp[cptEmp].FirstName) + "','1', '" + EscapeSql(emp[cptEmp].email) + "' , '" + emp[cptEmp].NbrHolidayPerYear.ToString(CultureInfo.InvariantCulture) + "', '" + myBoolParser.Parse(emp[cptEmp].IsMultiPOS())
                    + "', '" + myBoolParser.Parse(emp[cptEmp].manager) + "', '" + EscapeSql(emp[cptEmp].NumNat) + "', '"
                    + TranslateDate.TranslateReversedStringToDate(emp[cptEmp].BirthDate).ToString("yyyy-MM-dd") + "', '" + EscapeSql(emp[cptEmp].Telephone) + "', '" + EscapeSql(emp[cptEmp].AddrStreet) + "', '" + EscapeSql(emp[cptEmp].AddrNr) + "', '" + EscapeSql(emp[cptEmp].City) + "', '" + EscapeSql(emp[cptEmp].PostCode)
                    + "', '" + EscapeSql(emp[cptEmp].Transport) + "', '" + EscapeSql(emp[cptEmp].BirthPlace) + "', '" + EscapeSql(emp[cptEmp].Langue) + "', '" + EscapeSql(emp[cptEmp].Nation) + "', '" + EscapeSql(emp[cptEmp].NoCardId) + "', '" + EscapeSql(emp[cptEmp].Telephone2) + "', '" + EscapeSql(emp[cptEmp].GSM) + "', '"
                    + TranslateDate.TranslateReversedStringToDate(emp[cptEmp].DateIn).ToString("yyyy-MM-dd") + "', '" + EscapeSql(emp[cptEmp].Sex) + "', '" + EscapeSql(emp[cptEmp].NoCompte) + "', '" + emp[cptEmp].Extra + "', '" + myBoolParser.Parse(emp[cptEmp].Etudiant) + "', '" + emp[cptEmp].Rate.ToString(CultureInfo.InvariantCulture) + "', '" + emp[cptEmp].MaxHoursWeek.ToString(CultureInfo.InvariantCulture)
                    + "', '" + emp[cptEmp].MaxHoursMonth.ToString(CultureInfo.InvariantCulture) + "', '" + emp[cptEmp].KM.ToString(CultureInfo.InvariantCulture) + "', '" + TranslateDate.TranslateReversedStringToDate(emp[cptEmp].DateOut).ToString("yyyy-MM-dd")
                    + "', '" + EscapeSql(emp[cptEmp].SISnr) + "', '" + emp[cptEmp].StartStudentYear + "', '" + emp[cptEmp].StartStudentNbrDays + "', '" + emp[cptEmp].StartStudentNbrDaysHoliday + "', '" + emp[cptEmp].ColorA + "', '" + emp[cptEmp].ColorR + "', '" + emp[cptEmp].ColorG
                    + "', '" + emp[cptEmp].ColorB + "', '" + myBoolParser.Parse(emp[cptEmp].isOut) + "', '" + emp[cptEmp].accompte.ToString(CultureInfo.InvariantCulture) + "', '" + myBoolParser.Parse(emp[cptEmp].ouvrier)
                    + "', '" + myBoolParser.Parse(emp[cptEmp].employe_statut) + "', '" + myBoolParser.Parse(emp[cptEmp].interim) + "', '" + myBoolParser.Parse(emp[cptEmp].etudiantExtra) + "', '" + emp[cptEmp].cohab + "', '" + emp[cptEmp].conjoint + "', '" + emp[cptEmp].contrat
                    + "', '" + emp[cptEmp].essai + "', '" + emp[cptEmp].etatCivil + "', '" + emp[cptEmp].fonction + "', '" + emp[cptEmp].enfantACharge + "', '" + emp[cptEmp].ordre + "', '" + emp[cptEmp].PrintCol + "', '" + EscapeSql(emp[cptEmp].GetPassword()) + "' , '" + myBoolParser.Parse(emp[cptEmp].isPRODMgr)
                    + "'  , '" + myBoolParser.Parse(emp[cptEmp].flexi)
                    + "'   );";


                if (send)
                {
                    // Insert results are not checked, so a row that is not inserted does not stop
                    // the loop.
                    SQLQuery.FnExecInsertQuery(query);
                    Thread.Sleep(50);

                }
                else
                {
                    Console.WriteLine(HidePassword(query, emp[cptEmp].GetPassword()));
                }
            }

            // Second pass over the same slots, with the same stop conditions. It updates each
            // employee by code with Active='1' and the editable columns including Ordre. PrintCol
            // and EZH_Is_Admin are not in this SET list.
            for (int cptEmp = 0; emp[cptEmp] != null && cptEmp < MaxEmp; cptEmp++)
            {
                if (emp[cptEmp].ordre == 999) { emp[cptEmp].ordre = cptEmp; }

                
                
                query = "UPDATE `Employee` SET `IDMainPos` = '" + emp[cptEmp].GetIDMainPOSForDB() + "',`Nom` = '" + EscapeSql(emp[cptEmp].LastName) +"', `Prenom` = '" + EscapeSql(emp[cptEmp].FirstName) 
                + "', `Active`='1', `email` = '" + EscapeSql(emp[cptEmp].email) + "', `QteHolidayDaysPerYear` = '" + emp[cptEmp].NbrHolidayPerYear.ToString(CultureInfo.InvariantCulture) 
                + "',    `multiPOS` = '" + myBoolParser.Parse(emp[cptEmp].IsMultiPOS())+ "',`manager` = '" + myBoolParser.Parse(emp[cptEmp].manager) + "', `NumNat` = '" + EscapeSql(emp[cptEmp].NumNat) + "', `BirthDate`='"
                + TranslateDate.TranslateReversedStringToDate(emp[cptEmp].BirthDate).ToString("yyyy-MM-dd") + "', `Telephone` = '" + EscapeSql(emp[cptEmp].Telephone) + "', `AddrStreet` = '" + EscapeSql(emp[cptEmp].AddrStreet)
                + "', `AddrNr` = '" + EscapeSql(emp[cptEmp].AddrNr) + "',`City` = '" + EscapeSql(emp[cptEmp].City) + "', `PostCode` = '" + EscapeSql(emp[cptEmp].PostCode) + "', `Transport`='" + EscapeSql(emp[cptEmp].Transport) + "', `BirthPlace` = '"
                + EscapeSql(emp[cptEmp].BirthPlace) + "', `Langue` = '" + EscapeSql(emp[cptEmp].Langue) + "', `Nation` = '" + EscapeSql(emp[cptEmp].Nation) + "',`NoCardId` = '" + EscapeSql(emp[cptEmp].NoCardId) + "', `Telephone2` = '" + EscapeSql(emp[cptEmp].Telephone2) + "', `GSM`='"
                + EscapeSql(emp[cptEmp].GSM) + "',  `DateIn` =  '" + TranslateDate.TranslateReversedStringToDate(emp[cptEmp].DateIn).ToString("yyyy-MM-dd") + "', `Sex` = '" + EscapeSql(emp[cptEmp].Sex) + "', `NoCompte` = '" + EscapeSql(emp[cptEmp].NoCompte) 
                + "',`Extra` = '" + emp[cptEmp].Extra + "', `Etudiant` = '" + myBoolParser.Parse(emp[cptEmp].Etudiant) + "', `Rate`='" + emp[cptEmp].Rate.ToString(CultureInfo.InvariantCulture) 
                + "', `MaxHoursWeek` = '" + emp[cptEmp].MaxHoursWeek.ToString(CultureInfo.InvariantCulture) + "', `MaxHoursMonth` = '" + emp[cptEmp].MaxHoursMonth.ToString(CultureInfo.InvariantCulture) + "', `KM` = '" + emp[cptEmp].KM.ToString(CultureInfo.InvariantCulture) 
                + "',`DateOut` = '" + TranslateDate.TranslateReversedStringToDate(emp[cptEmp].DateOut).ToString("yyyy-MM-dd") + "', `SISnr` = '"
                + EscapeSql(emp[cptEmp].SISnr) + "' , `StartStudentYear` = '" + emp[cptEmp].StartStudentYear + "',`StartStudentNbrDays` = '" + emp[cptEmp].StartStudentNbrDays+"', `StartStudentNbrDaysHoliday` = '" + emp[cptEmp].StartStudentNbrDaysHoliday
                + "' , `ColorA` = '" + emp[cptEmp].ColorA + "',`ColorR` = '" + emp[cptEmp].ColorR + "', `ColorG` = '" + emp[cptEmp].ColorG + "' , `ColorB` = '" + emp[cptEmp].ColorB + "',`isOut` = '" + myBoolParser.Parse(emp[cptEmp].isOut)
                + "', `accompte` = '" + emp[cptEmp].accompte.ToString(CultureInfo.InvariantCulture) + "' , `ouvrier` = '" + myBoolParser.Parse(emp[cptEmp].ouvrier) + "',`employe_statut` = '" + myBoolParser.Parse(emp[cptEmp].employe_statut)
                + "', `interim` = '" + myBoolParser.Parse(emp[cptEmp].interim) + "' , `conjoint` = '" + emp[cptEmp].conjoint + "',`cohab` = '" + emp[cptEmp].cohab + "', `etudiantExtra` = '" + myBoolParser.Parse(emp[cptEmp].etudiantExtra) + "' ,`contrat` = '" + emp[cptEmp].contrat
                + "',`essai` = '" + emp[cptEmp].essai + "', `etatCivil` = '" + emp[cptEmp].etatCivil + "' , `enfantACharge` = '" + emp[cptEmp].enfantACharge
                + "', `fonction` = '" + emp[cptEmp].fonction + "', `Ordre` = '" + emp[cptEmp].ordre + "', `EZH_password` = '" + EscapeSql(emp[cptEmp].GetPassword()) + "', `isPRODMgr` = '" + myBoolParser.Parse(emp[cptEmp].isPRODMgr)
                + "' , `Flexi` = '" + myBoolParser.Parse(emp[cptEmp].flexi)
                + "'     WHERE `Employee`.`IDEmployee` = '" + EscapeSql(emp[cptEmp].EmpID) + "';";

                if (send)
                {
                    // As with the inserts, update results are ignored and every slot is visited.
                    SQLQuery.FnExecUpdateQuery(query);
                    Thread.Sleep(50);

                }
                else
                {
                    Console.WriteLine(HidePassword(query, emp[cptEmp].GetPassword()));
                }

            }
				
            // Rows whose first name is ' Autre', including the leading space, are set active again
            // after the mass deactivation even though they are not in the array.
            query = "UPDATE Employee SET Active='1' WHERE Employee.Prenom=' Autre';";
            if (send)
            {
                SQLQuery.FnExecUpdateQuery(query);
            }
            else
            {
                Console.WriteLine(query);
            }
            if (send)
            {
                // The remote call runs once, after all passes, and only when statements were sent.
                FnGenerateBarCode(0);
            }
        }

        /// <summary>
        /// Posts an empty form body to a fixed remote address and reads the reply. If the reply
        /// contains "lost connection", or getting the response throws, it waits 250 ms and calls
        /// itself with cpt + 1. Starting from 0, that gives at most 11 attempts. After the last
        /// attempt, an exception yields "ERROR WARNING CONNECTION LOST", while a lost-connection
        /// reply yields "" like a success.
        /// </summary>
        internal static string FnGenerateBarCode(int cpt)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("http://barcode.example/interface/generate_employe_barcode.php");
            string postData = "";
            byte[] data = Encoding.UTF8.GetBytes(postData);
            httpWebRequest.Method = "POST";
            httpWebRequest.ContentType = "application/x-www-form-urlencoded";
            httpWebRequest.ContentLength = data.Length;
            httpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";

            // The body is written before the try, so an exception while opening the request stream
            // is not retried and reaches the caller.
            using (Stream stream = httpWebRequest.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }


            try
            {
                // Get the response
                string responseString;
                using (var response = (HttpWebResponse)httpWebRequest.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    responseString = reader.ReadToEnd();
                }

                // ToLower makes the check case-insensitive, so "Lost Connection" also triggers a
                // retry. Once cpt reaches 10, such a reply falls through to the success return.
                if (cpt < 10 && responseString.ToLower().Contains("lost connection"))
                {
                    Thread.Sleep(250);
                    return FnGenerateBarCode(cpt + 1);
                }

                return "";
            }
            catch (Exception)
            {
                if (cpt < 10)
                {
                    Thread.Sleep(250);
                    return FnGenerateBarCode(cpt + 1);
                }
                return "ERROR WARNING CONNECTION LOST";
            }
        }

        /// <summary>
        /// Returns true when at least one row has this code and exactly this stored EZH_password
        /// value. Both strings are escaped and compared against the stored text.
        /// </summary>
        internal static bool CheckPassword(string EmpID, string password)
        {
            string q = "SELECT COUNT(*) FROM Employee WHERE IDEmployee='" + EscapeSql(EmpID) + "' AND EZH_password='" + EscapeSql(password) + "' ;";
            return SQLQuery.FnExecSelectCount(q) > 0;
        }

        /// <summary>
        /// Lists employee codes for a login choice, sorted by IDEmployee and taken from field 0 of
        /// each record. With chosenPOS such as "3:Shop", the part before ':' is the POS. The result
        /// is then the active employees of POS 3 plus every admin whose Active is 0 or 1. Without
        /// ':', the result is every admin whose Active is 0 or 1.
        /// </summary>
        internal static List<string> GetListUsersCloud(string chosenPOS)
        {
            string query = "", limiter = "", manager = "";
           
            if (chosenPOS.Contains(":")) { string pos = chosenPOS.Split(':')[0];limiter = " AND ( IDMainPos='" + EscapeSql(pos) + "' OR EZH_Is_Admin ='1' ) "; manager = " OR  (     Active='0' AND      EZH_Is_Admin ='1'   ) "; }
            else { limiter = " AND   EZH_Is_Admin ='1'  "; manager = " OR  (     Active='0' AND      EZH_Is_Admin ='1'   ) "; }

            List<string> list = new List<string>();
            // The manager clause sits inside the parentheses with Active='1', so the limiter after
            // them applies to both the active employees and the inactive admins.
            query = "SELECT IDEmployee FROM Employee WHERE ( Active='1' " + manager + "    )" + limiter + " ORDER BY IDEmployee ; ";
            string haystack = SQLQuery.FnExecSelectQuery(query);                // Récupère tous les employés et informations dans un string
            string delimeter = ";";                                 // The delimiting string & other declarations
            int countOfEmployee = (haystack.Length - haystack.Replace(delimeter, "").Length) / delimeter.Length;        // The amount of employees in the string

            for (int i = 0; i < countOfEmployee; i++)
            {                                    // Loop through all the employees and put into array
                
                list.Add(haystack.Split(';')[i].Split('|')[0]);
                
            }
            return list;
        }
        /// <summary>
        /// Lists the codes of all employees whose main POS is POSID, active or not, sorted by code.
        /// </summary>
        internal static List<string> GetListIDEmployeeForPOS(int POSID)
        {
            List<string> list = new List<string>();
            string query = "SELECT IDEmployee FROM Employee WHERE Employee.IDMainPOS ='" + POSID + "' ORDER BY IDEmployee   ; ";
            string haystack = SQLQuery.FnExecSelectQuery(query);                // Récupère tous les employés et informations dans un string
            string delimeter = ";";                                 // The delimiting string & other declarations
            int countOfEmployee = (haystack.Length - haystack.Replace(delimeter, "").Length) / delimeter.Length;        // The amount of employees in the string

            for (int i = 0; i < countOfEmployee; i++)
            {                                    // Loop through all the employees and put into array

                list.Add(haystack.Split(';')[i].Split('|')[0]);

            }
            return list;
        }
        /// <summary>
        /// Lists every employee code in the table regardless of status, sorted by code. An empty
        /// result string has no ';', so it gives an empty list.
        /// </summary>
        internal static List<string> GetListIDEmployee()
        {
            List<string> list = new List<string>();
            string query = "SELECT IDEmployee FROM Employee ORDER BY IDEmployee ; ";
            string haystack = SQLQuery.FnExecSelectQuery(query);                // Récupère tous les employés et informations dans un string
            string delimeter = ";";                                 // The delimiting string & other declarations
            int countOfEmployee = (haystack.Length - haystack.Replace(delimeter, "").Length) / delimeter.Length;        // The amount of employees in the string

            for (int i = 0; i < countOfEmployee; i++)
            {                                    // Loop through all the employees and put into array

                list.Add(haystack.Split(';')[i].Split('|')[0]);

            }
            return list;
        }
    }
}
