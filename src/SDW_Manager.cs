/*
 * Builds monthly hour reports and maintains employee code mappings by composing SQL text that is
 * run through SQLQuery. The report methods join planned shifts and leave records with POS,
 * Employee and EmpHolidayType and format each row as fixed fields. They turn the returned string
 * into lines by deleting '|' and replacing ';' with a line break. SDW_MAPPING_CODEEMP_manager
 * inserts, deletes and reads rows of the SDW_MAPPING_CODEEMP table, parsing results as ';'-ended
 * rows of '|'-separated fields into SDW_MAPPING_CODEEMP objects. TransformToSQLCompatible cleans
 * string arguments before they are embedded in that SQL text, and SingletonCaching holds
 * process-wide month and year values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace horaire
{
    /// <summary>
    /// Each report method returns one text line per result row, made of six fields written back to
    /// back: the POS number, an employee number left-padded with zeros to 7 characters, the letter
    /// K, the 8-digit day, the code from SDW_CODE_NUMBERS, and a four-digit hours value. Only
    /// non-interim employees and types with a non-empty code are included. Only rows whose date
    /// text starts with YearMonth formatted as yyyy-MM are kept, so the day and time of YearMonth
    /// are ignored.
    /// </summary>
    public static class SDW_Manager
    {
        /// <summary>
        /// Worked hours are split by the Employee.Extra flag. For Extra '1' the employee field
        /// comes from SDW_MAPPING_CODEEMP.CodeEmpSDW for the same employee, POS and day, so a shift
        /// with no mapping row for that day produces no line. For Extra '0' it comes from
        /// Employee.SDW_NumEmployee. Leave rows are not split by that flag. UNION ALL keeps
        /// duplicate rows, and the result is ordered by day, then by code descending.
        /// </summary>
        public static string GetReportForSDWPerDossierMultiCodes(string dossier, DateTime YearMonth)
        {
            // Escaping is needed because the dossier is pasted three times between quotes into the
            // SQL text.
            dossier = TransformToSQLCompatible.EscapeForSQL(dossier);
            // Hours are formatted as two digits of whole hours followed by two digits taken from
            // the hundredths: 7.50 gives "07" and "50", so "0750". For 8.00 the fractional part is
            // the text "0.00", which RPAD cuts to "0.", giving "080."; the REPLACE of '.' with '0'
            // turns it into "0800". The leave branch instead uses the minutes between PeriodeDebut
            // and PeriodeFin: 450 minutes is 7.5000 hours, so "07" and FLOOR(50.0000) = 50, giving
            // "0750". FLOOR leaves no '.', so that branch has no REPLACE.
            return SQLQuery.FnExecSelectQuery("SELECT POS.SDW_NumPOS, LPAD(SDW_MAPPING_CODEEMP.CodeEmpSDW , 7, '0'), 'K', DATE_FORMAT( SDW_MAPPING_CODEEMP.DateWork, '%Y%m%d') as DF, EmpHolidayType.SDW_CODE_NUMBERS,  REPLACE(CONCAT(" + 
                                                 @" LPAD(
			FLOOR(
					CAST( 
							 HoursWorked AS Decimal(7,2)
						  )
				)
	, 2, '0')
	, 
	RPAD(
			(100 * 
				( CAST(  HoursWorked AS Decimal(7,2) 
					)
				) - 100 * FLOOR(
								CAST(HoursWorked AS Decimal(7,2) 
									)
								)
			), 2, '0')
		),'.','0')   
		FROM `EZH_Planning_Horaire`, POS, Employee, EmpHolidayType , SDW_MAPPING_CODEEMP
		WHERE EmpHolidayType.ID = EZH_Planning_Horaire.TypeWork 
        AND SDW_MAPPING_CODEEMP.IDEMP=Employee.ID
        AND Employee.Extra='1'
        AND SDW_MAPPING_CODEEMP.DateWork=DATE_FORMAT(EZH_Planning_Horaire.DateTimeStart, '%Y%m%d') 
        AND SDW_MAPPING_CODEEMP.IDPOS=POS.ID 
        AND POS.ID = EZH_Planning_Horaire.IDMainPOS AND Employee.interim='0'
		AND Employee.ID = EZH_Planning_Horaire.DBIDEmp
		AND POS.SDW_NumPOS = '" + dossier + "' AND EmpHolidayType.SDW_CODE_NUMBERS != '' " +
		@" AND EZH_Planning_Horaire.DateTimeStart LIKE '" + YearMonth.ToString("yyyy-MM") + "%'" +

		
	@" UNION ALL 
		SELECT POS.SDW_NumPOS, LPAD(Employee.SDW_NumEmployee, 7, '0'), 'K', DATE_FORMAT(EZH_Planning_Horaire.DateTimeStart, '%Y%m%d') as DF, EmpHolidayType.SDW_CODE_NUMBERS,
		" + @" REPLACE(CONCAT(LPAD(FLOOR(CAST(HoursWorked AS Decimal(7, 2))), 2, '0'),
RPAD((100 *(CAST(HoursWorked AS Decimal(7, 2)))
      - 100 * FLOOR(CAST(HoursWorked
                         AS Decimal(7, 2)))), 2,
     '0')), '.','0')   FROM `EZH_Planning_Horaire`, POS, Employee, EmpHolidayType

		WHERE EmpHolidayType.ID = EZH_Planning_Horaire.TypeWork AND Employee.Extra = '0' AND Employee.interim='0'
		AND Employee.ID = EZH_Planning_Horaire.DBIDEmp 
		AND POS.SDW_NumPOS = '" + dossier + "' AND POS.ID = EZH_Planning_Horaire.IDMainPOS AND EmpHolidayType.SDW_CODE_NUMBERS != ''" +
		@" AND EZH_Planning_Horaire.DateTimeStart LIKE '" + YearMonth.ToString("yyyy-MM") + "%'" +
		@"
		UNION ALL 

		SELECT POS.SDW_NumPOS, LPAD(Employee.SDW_NumEmployee, 7, '0'), 'K', DATE_FORMAT(EmpHoliday.DateHoliday, '%Y%m%d') as DF , EmpHolidayType.SDW_CODE_NUMBERS,
		" + @" CONCAT(LPAD(FLOOR(TIMESTAMPDIFF(minute, PeriodeDebut, PeriodeFin) / 60), 2, '0')
      , RPAD(FLOOR((100 * TIMESTAMPDIFF(minute, PeriodeDebut, PeriodeFin) / 60
                   - 100 * FLOOR(TIMESTAMPDIFF(minute, PeriodeDebut, PeriodeFin) / 60))), 2,
             '0'))  
		FROM `EmpHoliday`, POS, Employee, EmpHolidayType 
WHERE EmpHolidayType.ID = EmpHoliday.TypeHoliday AND Employee.interim='0' 
AND Employee.ID = EmpHoliday.IDEmployee AND POS.SDW_NumPOS = '" + dossier + "' " +
		@" AND POS.ID = EmpHoliday.IDMainPOS AND EmpHolidayType.SDW_CODE_NUMBERS != ''" +
		@" AND EmpHoliday.DateHoliday LIKE '" + YearMonth.ToString("yyyy-MM") + "%' " +
		@"  ORDER BY DF, `SDW_CODE_NUMBERS` DESC; ")
                 .Replace("|", "").Replace(";", "\r\n");
            
        }

        /// <summary>
        /// Same row layout as GetReportForSDWPerDossierMultiCodes, but every worked-hours row uses
        /// Employee.SDW_NumEmployee whatever the Extra flag is, so it needs no SDW_MAPPING_CODEEMP
        /// rows.
        /// </summary>
        public static string GetReportForSDWPerDossier(string dossier, DateTime YearMonth)
        {
            dossier = TransformToSQLCompatible.EscapeForSQL(dossier);
            // The argument is matched against POS.SDW_NumPOS in both branches. Shift and leave
            // rows are merged by UNION ALL and sorted by day, then code descending, so a day's
            // shift and leave lines sit together.
            return SQLQuery.FnExecSelectQuery("SELECT POS.SDW_NumPOS, LPAD(Employee.SDW_NumEmployee, 7, '0'), 'K', DATE_FORMAT(EZH_Planning_Horaire.DateTimeStart, '%Y%m%d') as DF, EmpHolidayType.SDW_CODE_NUMBERS," +
		
		@" REPLACE(CONCAT(
	LPAD(
			FLOOR(
					CAST( 
							 HoursWorked AS Decimal(7,2)
						  )
				)
	, 2, '0')
	, 
	RPAD(
			(100 * 
				( CAST(  HoursWorked AS Decimal(7,2) 
					)
				) - 100 * FLOOR(
								CAST(HoursWorked AS Decimal(7,2) 
									)
								)
			), 2, '0')
		),'.','0')   FROM `EZH_Planning_Horaire`, POS, Employee, EmpHolidayType WHERE EmpHolidayType.ID = EZH_Planning_Horaire.TypeWork AND Employee.interim='0' AND Employee.ID = EZH_Planning_Horaire.DBIDEmp AND POS.SDW_NumPOS = '" + dossier + "' AND POS.ID = EZH_Planning_Horaire.IDMainPOS AND EmpHolidayType.SDW_CODE_NUMBERS != ''" +
		@" AND EZH_Planning_Horaire.DateTimeStart LIKE '" + YearMonth.ToString("yyyy-MM") + "%'" +
		@"
		UNION ALL 

		SELECT POS.SDW_NumPOS, LPAD(Employee.SDW_NumEmployee, 7, '0'), 'K', DATE_FORMAT(EmpHoliday.DateHoliday, '%Y%m%d') as DF , EmpHolidayType.SDW_CODE_NUMBERS, " +
		@" CONCAT(LPAD(FLOOR(TIMESTAMPDIFF(minute, PeriodeDebut, PeriodeFin) / 60), 2, '0')
      , RPAD(FLOOR((100 * TIMESTAMPDIFF(minute, PeriodeDebut, PeriodeFin) / 60
                   - 100 * FLOOR(TIMESTAMPDIFF(minute, PeriodeDebut, PeriodeFin) / 60))), 2,
             '0'))  FROM `EmpHoliday`, POS, Employee, EmpHolidayType 
WHERE EmpHolidayType.ID = EmpHoliday.TypeHoliday AND Employee.interim='0' 
AND Employee.ID = EmpHoliday.IDEmployee AND POS.SDW_NumPOS =  '" + dossier + "' " +
		@" AND POS.ID = EmpHoliday.IDMainPOS AND EmpHolidayType.SDW_CODE_NUMBERS != ''" +
		@" AND EmpHoliday.DateHoliday LIKE '" + YearMonth.ToString("yyyy-MM") + "%'" +
		" ORDER BY DF, `SDW_CODE_NUMBERS` DESC;")
                 .Replace("|", "").Replace(";", "\r\n");
            
        }
        
         /// <summary>
         /// Covers every POS with a non-empty SDW_NumPOS instead of one dossier; with no string
         /// argument there is nothing to escape.
         /// </summary>
         public static string GetReportForAllSDWDossier(DateTime YearMonth)
        {
            // Lines of all POS are interleaved, because the ORDER BY sorts only by day and code;
            // the leading SDW_NumPOS field is what tells them apart.
            return SQLQuery.FnExecSelectQuery("SELECT POS.SDW_NumPOS, LPAD(Employee.SDW_NumEmployee, 7, '0'), 'K', DATE_FORMAT(EZH_Planning_Horaire.DateTimeStart, '%Y%m%d') as DF, EmpHolidayType.SDW_CODE_NUMBERS, " +
		@" REPLACE(CONCAT(
	LPAD(
			FLOOR(
					CAST( 
							 HoursWorked AS Decimal(7,2)
						  )
				)
	, 2, '0')
	, 
	RPAD(
			(100 * 
				( CAST(  HoursWorked AS Decimal(7,2) 
					)
				) - 100 * FLOOR(
								CAST(HoursWorked AS Decimal(7,2) 
									)
								)
			), 2, '0')
		) ,'.','0')   FROM `EZH_Planning_Horaire`, POS, Employee, EmpHolidayType WHERE" +
		@" EmpHolidayType.ID = EZH_Planning_Horaire.TypeWork AND Employee.interim='0' AND Employee.ID = EZH_Planning_Horaire.DBIDEmp" +
		@" AND POS.SDW_NumPOS != ''" +
		@" AND POS.ID = EZH_Planning_Horaire.IDMainPOS AND EmpHolidayType.SDW_CODE_NUMBERS != ''" +
		@" AND EZH_Planning_Horaire.DateTimeStart LIKE '" + YearMonth.ToString("yyyy-MM") + "%'" +
		@"
		UNION ALL 

		SELECT POS.SDW_NumPOS, LPAD(Employee.SDW_NumEmployee, 7, '0'), 'K', DATE_FORMAT(EmpHoliday.DateHoliday, '%Y%m%d') as DF, " +
		@" EmpHolidayType.SDW_CODE_NUMBERS, CONCAT(LPAD(FLOOR(TIMESTAMPDIFF(minute, PeriodeDebut, PeriodeFin) / 60), 2, '0')
      , RPAD(FLOOR((100 * TIMESTAMPDIFF(minute, PeriodeDebut, PeriodeFin) / 60
                   - 100 * FLOOR(TIMESTAMPDIFF(minute, PeriodeDebut, PeriodeFin) / 60))), 2,
             '0'))  FROM `EmpHoliday`, POS, Employee, EmpHolidayType WHERE " +
		@" EmpHolidayType.ID = EmpHoliday.TypeHoliday AND Employee.interim='0' AND Employee.ID = EmpHoliday.IDEmployee AND POS.SDW_NumPOS != ''" +
		@" AND POS.ID = EmpHoliday.IDMainPOS AND EmpHolidayType.SDW_CODE_NUMBERS != ''" +
		@" AND EmpHoliday.DateHoliday LIKE '" + YearMonth.ToString("yyyy-MM") + "%' " +
		@"  ORDER BY DF , `SDW_CODE_NUMBERS` DESC;" )
           .Replace("|", "").Replace(";", "\r\n");

        }
         /// <summary>
         /// In both the worked-hours branch and the leave branch the argument is matched against
         /// POS.ID.
         /// </summary>
         public static string GetReportForSDWPerPOS(string dossier, DateTime YearMonth)
        {
            // The escaped value is compared with POS.ID, not with SDW_NumPOS, so callers pass a
            // POS identifier as text.
            dossier = TransformToSQLCompatible.EscapeForSQL(dossier);
            // Row layout and hour formatting are the same as in GetReportForSDWPerDossier; only
            // the POS filter differs.
            return SQLQuery.FnExecSelectQuery("SELECT POS.SDW_NumPOS, LPAD(Employee.SDW_NumEmployee, 7, '0'), 'K', DATE_FORMAT(EZH_Planning_Horaire.DateTimeStart, '%Y%m%d') as DF, EmpHolidayType.SDW_CODE_NUMBERS, " +
		@" REPLACE(CONCAT(
	LPAD(
			FLOOR(
					CAST( 
							 HoursWorked AS Decimal(7,2)
						  )
				)
	, 2, '0')
	, 
	RPAD(
			(100 * 
				( CAST(  HoursWorked AS Decimal(7,2) 
					)
				) - 100 * FLOOR(
								CAST(HoursWorked AS Decimal(7,2) 
									)
								)
			), 2, '0')
		),'.','0')  FROM `EZH_Planning_Horaire`, POS, Employee, EmpHolidayType WHERE EmpHolidayType.ID = EZH_Planning_Horaire.TypeWork AND Employee.interim='0' AND Employee.ID = EZH_Planning_Horaire.DBIDEmp AND POS.ID = '" + dossier + "' AND POS.ID = EZH_Planning_Horaire.IDMainPOS AND EmpHolidayType.SDW_CODE_NUMBERS != '' " +
		
	@" AND EZH_Planning_Horaire.DateTimeStart LIKE '" + YearMonth.ToString("yyyy-MM") + "%'" +
		@"
		UNION ALL 

		SELECT POS.SDW_NumPOS, LPAD(Employee.SDW_NumEmployee, 7, '0'), 'K', DATE_FORMAT(EmpHoliday.DateHoliday, '%Y%m%d') as DF , EmpHolidayType.SDW_CODE_NUMBERS, CONCAT(LPAD(FLOOR(TIMESTAMPDIFF(minute, PeriodeDebut, PeriodeFin) / 60), 2, '0')
      , RPAD(FLOOR((100 * TIMESTAMPDIFF(minute, PeriodeDebut, PeriodeFin) / 60
                   - 100 * FLOOR(TIMESTAMPDIFF(minute, PeriodeDebut, PeriodeFin) / 60))), 2,
             '0'))  FROM `EmpHoliday`, POS, Employee, EmpHolidayType WHERE EmpHolidayType.ID = EmpHoliday.TypeHoliday AND Employee.interim='0' AND Employee.ID = EmpHoliday.IDEmployee AND POS.ID =  '" + dossier + "' " +
		@" AND POS.ID = EmpHoliday.IDMainPOS AND EmpHolidayType.SDW_CODE_NUMBERS != ''" +
		@" AND EmpHoliday.DateHoliday LIKE '" + YearMonth.ToString("yyyy-MM") + "%'" +
		" ORDER BY DF, `SDW_CODE_NUMBERS` DESC;")
                 .Replace("|", "").Replace(";", "\r\n");
            
        }
       

	}

    /// <summary>
    /// One row of SDW_MAPPING_CODEEMP: the code that replaces Employee.SDW_NumEmployee in the
    /// multi-code report for that employee, POS and day. The fields follow the column order used by
    /// the readers below.
    /// </summary>
    public class SDW_MAPPING_CODEEMP
    {
        internal int ID;
        internal int IDEMP; 
        internal int IDPOS;
        internal DateTime DateWork;
        internal string CodeEmpSDW;



        /// <summary>
        /// Copies the values without checks; CodeEmpSDW may be any string, including an empty one.
        /// </summary>
        public SDW_MAPPING_CODEEMP(int ID,int IDEMP, int IDPOS, DateTime DateWork, string CodeEmpSDW)
        {
            this.ID = ID;
            this.IDEMP = IDEMP;
            this.IDPOS = IDPOS;
            this.DateWork = DateWork;
            this.CodeEmpSDW = CodeEmpSDW;
        }
    }

    /// <summary>
    /// Every method builds its SQL by string concatenation. Integer and DateTime arguments are
    /// formatted directly, and date ranges compare DateWork with both bounds as yyyy-MM-dd,
    /// inclusive.
    /// </summary>
    public static class SDW_MAPPING_CODEEMP_manager
    {
      
        /// <summary>
        /// Deletes the rows whose ID equals id; an unknown ID deletes nothing.
        /// </summary>
        internal static void DeleteLineForID(int id)
        {
            SQLQuery.FnExecDeleteQuery("DELETE FROM SDW_MAPPING_CODEEMP WHERE ID ='" + id + "' ; ");

        }

        /// <summary>
        /// Returns one employee's mappings, newest DateWork first. LIMIT counts rows, not calendar
        /// days, so two POS on one day make limitDays = 10 span fewer than 10 days.
        /// </summary>
        internal static List<SDW_MAPPING_CODEEMP> GetListSDWCodesForEmpLimited(int DBIDEMP, int limitDays)
        {
            List<SDW_MAPPING_CODEEMP> toReturn = new List<SDW_MAPPING_CODEEMP>();
            string ret = SQLQuery.FnExecSelectQuery(@"SELECT ID, IDEMP , IDPOS, DateWork, CodeEmpSDW FROM SDW_MAPPING_CODEEMP WHERE IDEMP='" + DBIDEMP + @"'  ORDER BY DateWork DESC LIMIT " + limitDays + " ;  ");

            // An empty result yields an empty list instead of being parsed.
            if (ret == "") { return toReturn; }
            string rowSeparator = ";";
            // The row count is the number of ';' characters. "1|2|3|d|A;4|5|6|d|B;" has two, so
            // two rows are read and the empty piece after the last ';' is skipped.
            int rowCount = (ret.Length - ret.Replace(rowSeparator, "").Length) /
                                rowSeparator.Length;
            for (int x = 0; x < rowCount; x++)
            {
                // Each field is taken by splitting the whole result again. Index 3 is the date;
                // indexes 0 to 2 must parse as int or int.Parse throws FormatException; index 4 is
                // kept as text.
                DateTime dtr = TranslateDate.TranslateStringToDate(ret.Split(';')[x].Split('|')[3]);
                SDW_MAPPING_CODEEMP mapping = new SDW_MAPPING_CODEEMP(
                    int.Parse(ret.Split(';')[x].Split('|')[0]),
                    int.Parse(ret.Split(';')[x].Split('|')[1]),
                        int.Parse(ret.Split(';')[x].Split('|')[2]),
                    dtr,
                    ret.Split(';')[x].Split('|')[4]
                    );
                toReturn.Add(mapping);
            }
            return toReturn;
        }

        /// <summary>
        /// Removes mappings of every POS whose DateWork falls between dtsta and dtsto inclusive;
        /// only the date part of each bound is used, so times are ignored.
        /// </summary>
        internal static void ClearSDWCodesForDatePeriodIceberg(DateTime dtsta, DateTime dtsto)
        {
            SQLQuery.FnExecDeleteQuery(@"DELETE FROM  SDW_MAPPING_CODEEMP WHERE DateWork>='" + dtsta.ToString("yyyy-MM-dd") + "' AND  DateWork<='" + dtsto.ToString("yyyy-MM-dd") + "'      ;  ");

        }

        /// <summary>
        /// Issues the same statement as ClearSDWCodesForDatePeriodAndPOSIceberg, limited to one
        /// POS.
        /// </summary>
        internal static void ClearSDWCodesForDatePeriodIcebergAndPOS(DateTime dtsta, DateTime dtsto, int iDMainPOS)
        {
            SQLQuery.FnExecDeleteQuery(@"DELETE FROM  SDW_MAPPING_CODEEMP WHERE DateWork>='" + dtsta.ToString("yyyy-MM-dd") + "' AND  DateWork<='" + dtsto.ToString("yyyy-MM-dd") + "'   AND IDPOS='" + iDMainPOS + @"'      ;  ");
        }

        /// <summary>
        /// Reads through FnExecSelectQueryToCloudForIceBerg rather than FnExecSelectQuery, with the
        /// same inclusive date bounds as the Clear methods and newest rows first. Parsing is the
        /// same as in GetListSDWCodesForEmpLimited.
        /// </summary>
        internal static List<SDW_MAPPING_CODEEMP> GetListSDWCodesForDatePeriodIceberg(DateTime dtsta, DateTime dtSto)
        {
            List<SDW_MAPPING_CODEEMP> toReturn = new List<SDW_MAPPING_CODEEMP>();
            string ret = SQLQuery.FnExecSelectQueryToCloudForIceBerg(@"SELECT ID, IDEMP , IDPOS, DateWork, CodeEmpSDW FROM SDW_MAPPING_CODEEMP WHERE DateWork>='" + dtsta.ToString("yyyy-MM-dd") + "' AND  DateWork<='" + dtSto.ToString("yyyy-MM-dd") + "'   ORDER BY DateWork DESC  ;  ");

            if (ret == "") { return toReturn; }
            string rowSeparator = ";";
            int rowCount = (ret.Length - ret.Replace(rowSeparator, "").Length) /
                                rowSeparator.Length;
            for (int x = 0; x < rowCount; x++)
            {
                DateTime dtr = TranslateDate.TranslateStringToDate(ret.Split(';')[x].Split('|')[3]);
                SDW_MAPPING_CODEEMP mapping = new SDW_MAPPING_CODEEMP(
                    int.Parse(ret.Split(';')[x].Split('|')[0]),
                    int.Parse(ret.Split(';')[x].Split('|')[1]),
                        int.Parse(ret.Split(';')[x].Split('|')[2]),
                    dtr,
                    ret.Split(';')[x].Split('|')[4]
                    );
                toReturn.Add(mapping);
            }
            return toReturn;
        }

        /// <summary>
        /// Inserts with no explicit ID: the empty string fails int.TryParse in the overload below,
        /// so the ID column receives NULL.
        /// </summary>
        internal static void AddLine(string empDBID, string posID, DateTime dt, string codeSDW)
        {
            AddLine(empDBID, posID, dt, codeSDW, "");
        }

        /// <summary>
        /// ID is written unquoted into VALUES, so it must be a number or NULL; the other three
        /// strings are escaped and quoted.
        /// </summary>
        internal static void AddLine(string empDBID, string posID, DateTime dt, string codeSDW, string ID)
        {

            int numericID;
            // Any text that is not an integer, including null or "", becomes the SQL keyword NULL;
            // a valid number is inserted as given.
            if (!int.TryParse(ID, out numericID)) { ID = "NULL"; }
            empDBID = TransformToSQLCompatible.EscapeForSQL(empDBID);
            posID = TransformToSQLCompatible.EscapeForSQL(posID);
            codeSDW = TransformToSQLCompatible.EscapeForSQL(codeSDW);
            // If the insert hits an existing unique key, only CodeEmpSDW is overwritten with the
            // new code, and the other columns keep their stored values. The DateTime is written as
            // yyyy-MM-dd, dropping its time.
            SQLQuery.FnExecInsertQuery(@"INSERT INTO `SDW_MAPPING_CODEEMP` (`ID`, `IDEMP`, `IDPOS`, `DateWork`, `CodeEmpSDW`) VALUES (" + ID + ", '" + empDBID + "', '" + posID + "', '" + dt.ToString("yyyy-MM-dd") + "', '" + codeSDW + @"')  ON DUPLICATE KEY UPDATE `CodeEmpSDW` = '" + codeSDW + "' ;");

        }

        /// <summary>
        /// Same DELETE as ClearSDWCodesForDatePeriodIcebergAndPOS: inclusive dates, one POS.
        /// </summary>
        internal static void ClearSDWCodesForDatePeriodAndPOSIceberg(DateTime dtsta, DateTime dtsto, int iDMainPOS)
        {
            SQLQuery.FnExecDeleteQuery(@"DELETE FROM  SDW_MAPPING_CODEEMP WHERE DateWork>='" + dtsta.ToString("yyyy-MM-dd") + "' AND  DateWork<='" + dtsto.ToString("yyyy-MM-dd") + "' AND IDPOS='" + iDMainPOS + @"'     ;  ");
        }

        /// <summary>
        /// Same as GetListSDWCodesForDatePeriodIceberg with an extra IDPOS filter; an empty result
        /// gives an empty list.
        /// </summary>
        internal static List<SDW_MAPPING_CODEEMP> GetListSDWCodesForDatePeriodAndPOSIceberg(DateTime dtsta, DateTime dtSto, int iDMainPOS)
        {
            List<SDW_MAPPING_CODEEMP> toReturn = new List<SDW_MAPPING_CODEEMP>();
            string ret = SQLQuery.FnExecSelectQueryToCloudForIceBerg(@"SELECT ID, IDEMP , IDPOS, DateWork, CodeEmpSDW FROM SDW_MAPPING_CODEEMP WHERE DateWork>='" + dtsta.ToString("yyyy-MM-dd") + "' AND  DateWork<='" + dtSto.ToString("yyyy-MM-dd") + "'  AND IDPOS='" + iDMainPOS + @"'   ORDER BY DateWork DESC  ;  ");

            if (ret == "") { return toReturn; }
            string rowSeparator = ";";
            int rowCount = (ret.Length - ret.Replace(rowSeparator, "").Length) /
                                rowSeparator.Length;
            for (int x = 0; x < rowCount; x++)
            {
                DateTime dtr = TranslateDate.TranslateStringToDate(ret.Split(';')[x].Split('|')[3]);
                SDW_MAPPING_CODEEMP mapping = new SDW_MAPPING_CODEEMP(
                    int.Parse(ret.Split(';')[x].Split('|')[0]),
                    int.Parse(ret.Split(';')[x].Split('|')[1]),
                        int.Parse(ret.Split(';')[x].Split('|')[2]),
                    dtr,
                    ret.Split(';')[x].Split('|')[4]
                    );
                toReturn.Add(mapping);
            }
            return toReturn;
        }
    }

    /// <summary>
    /// A lazily created single instance whose public fields are shared by all code in the process.
    /// The lock is taken on every read of Instance, so creation happens once even when several
    /// threads ask at the same time.
    /// </summary>
    public sealed class SingletonCaching
    {
        private SingletonCaching()
        {
        }

        private static SingletonCaching instance = null;
        private static readonly object padlock = new object();

        public static SingletonCaching Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new SingletonCaching();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// The lists and strings are plain public fields. The lock guards only creation, so readers
        /// and writers of these values get no synchronization from this class.
        /// </summary>
        public List<ListStringFloat> lsfMonth = new List<ListStringFloat>();
        /// <summary>
        /// Starts as "0000" for both month and year until a caller assigns a value.
        /// </summary>
        public string MonthhourMinutCaching = "0000";

        public List<ListStringFloat> lsfYear = new List<ListStringFloat>();
        public string YearhourMinutCaching = "0000";
    }

	/// <summary>
	/// Two string cleaners with different aims. RemoveWrongChar substitutes characters, while
	/// EscapeForSQL keeps the text and escapes it for a quoted SQL string literal. Both map null to
	/// "".
	/// </summary>
	public static class TransformToSQLCompatible
	{
		public static string RemoveWrongChar(string strInput)
		{
            if (strInput == null) { return "";  }

            // Each character is replaced, never removed, so the length is kept: "a:b;c<d" becomes
            // "a-b c-d". No replacement introduces a character handled by a later one, so the
            // order of the calls does not change the result.
            return strInput.Replace(":", "-").Replace("'", "`").Replace("&", "n").Replace("<", "-").Replace(">", " ").Replace(";", " ");            
        }

		public static string EscapeForSQL(string strInput)
		{
            if (strInput == null) { return ""; }

            // Backslashes and single quotes are each doubled, as MySQL reads both inside a quoted
            // literal: "l'heure" becomes "l''heure" and "a\b" becomes "a\\b".
            return strInput.Replace("\\", "\\\\").Replace("'", "''");
        }
	}
}
