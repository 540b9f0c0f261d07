/*
 * Reads, sums, deletes and inserts planned shifts through SQLQuery with ? placeholders, sending
 * dates as yyyy-MM-dd. The hour totals share one SUM query; extra conditions are appended to it,
 * and their values are added after the employee, start and end values in the same order. Row lists
 * come back as one string with ';' between rows and '|' between fields. The unblock helpers read
 * the reason table and record who unblocked a day, then look up the ID of the new record.
 */
using System;
using System.Collections.Generic;

namespace horaire
{
    /// <summary>
    /// The planned shifts (EZH_Planning_Horaire) in the cloud. Periods are whole days, inclusive
    /// at both ends.
    /// </summary>
    public static class EZH_Planning_Horaire_Manager
    {
        /// <summary>
        /// Ends with a space so callers can append further conditions, or just the closing ';',
        /// directly to it.
        /// </summary>
        private const string SumHours = "SELECT SUM(HoursWorked) FROM EZH_Planning_Horaire WHERE DBIDEmp = ? AND DATE(DateTimeStart) BETWEEN ? AND ? ";

        private static float FnSumHours(string sql, params object[] values)
        {
            string s = SQLQuery.FnExecSelectQueryOneRecordReturn(sql, values);
            // An empty answer counts as 0 hours. Otherwise '.' becomes ',' before parsing, so a
            // returned "7.5" is parsed from "7,5".
            return s == "" ? 0 : float.Parse(s.Replace(".", ","));
        }

        public static float GetTotalHoursWorkedForDaysPeriodInclusiveAndEmployee(DateTime start, DateTime end, employe e)
        {
            return FnSumHours(SumHours + ";", e.DBID, start.ToString("yyyy-MM-dd"), end.ToString("yyyy-MM-dd"));
        }

        public static float GetTotalHoursWorkedForDaysPeriodInclusiveAndEmployeeAndPOS(DateTime start, DateTime end, employe e, int place)
        {
            // Values fill the placeholders in order: employee, start day, end day, then place.
            return FnSumHours(SumHours + "AND IDMainPOS = ? ;", e.DBID, start.ToString("yyyy-MM-dd"), end.ToString("yyyy-MM-dd"), place);
        }

        public static float GetTotalHoursWorkedForDaysPeriodInclusiveAndPOS(DateTime start, DateTime end, int place)
        {
            return FnSumHours("SELECT SUM(HoursWorked) FROM EZH_Planning_Horaire WHERE IDMainPOS = ? AND DATE(DateTimeStart) BETWEEN ? AND ? ;", place, start.ToString("yyyy-MM-dd"), end.ToString("yyyy-MM-dd"));
        }

        public static float GetTotalHoursHSHWorkedForDaysPeriodInclusiveAndEmployeeAndPOS(DateTime start, DateTime end, employe e, int place)
        {
            // Counts only shifts whose HSHHours column is '1', within the same employee, place and
            // days.
            return FnSumHours(SumHours + "AND IDMainPOS = ? AND HSHHours = '1' ;", e.DBID, start.ToString("yyyy-MM-dd"), end.ToString("yyyy-MM-dd"), place);
        }

        public static List<EZH_Planning_Horaire> GetListPlanningHoraireForDaysPeriod(DateTime start, DateTime end)
        {
            List<EZH_Planning_Horaire> list = new List<EZH_Planning_Horaire>();
            string select = SQLQuery.FnExecSelectQuery("SELECT ID, DBIDEmp, DateTimeStart, DateTimeStop, PlageHoraire, IDMainPOS, HoursWorked, HSHHours FROM EZH_Planning_Horaire WHERE DATE(DateTimeStart) BETWEEN ? AND ? ORDER BY DateTimeStart ;", start.ToString("yyyy-MM-dd"), end.ToString("yyyy-MM-dd"));
            // RemoveEmptyEntries drops the empty piece after a final ';' as well as any empty
            // rows.
            foreach (string row in select.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] f = row.Split('|');
                // Fields 4 and 5 (shift and place) must parse as ints or this throws. HoursWorked
                // (field 6) is kept as text, and field 7 goes through myBoolParser.
                list.Add(new EZH_Planning_Horaire(f[0], f[1], TranslateDate.TranslateStringToDate(f[2]), TranslateDate.TranslateStringToDate(f[3]), int.Parse(f[4]), int.Parse(f[5]), f[6], myBoolParser.Parse(f[7])));
            }
            return list;
        }

        /// <summary>
        /// Deletes the employee's shifts of the week that starts on this Monday, Sunday included.
        /// </summary>
        public static void ResetHoursForWeekAndEmp(DateTime monday, employe e)
        {
            // The range runs from the Monday through AddDays(6), the Sunday, so seven days are
            // cleared.
            SQLQuery.FnExecDeleteQuery("DELETE FROM EZH_Planning_Horaire WHERE DBIDEmp = ? AND DATE(DateTimeStart) BETWEEN ? AND ? ;", e.DBID, monday.ToString("yyyy-MM-dd"), monday.AddDays(6).ToString("yyyy-MM-dd"));
        }

        public static void InsertListPlanningInDB(List<EZH_Planning_Horaire> l)
        {
            foreach (EZH_Planning_Horaire eph in l)
            {
                // Each shift is a separate insert with ID NULL. Start, stop and hours go through
                // the object's DB-format helpers, and HSHHours through myBoolParser.
                SQLQuery.FnExecInsertQuery("INSERT INTO EZH_Planning_Horaire (ID, DBIDEmp, DateTimeStart, DateTimeStop, PlageHoraire, IDMainPOS, HoursWorked, HSHHours) VALUES (NULL, ?, ?, ?, ?, ?, ?, ?) ;",
                    eph.DBIDEmp, eph.GetDateTimeStartForDBSQL(), eph.GetDateTimeStopForDBSQL(), eph.PlageHoraire, eph.IDMainPOS, eph.GetHoursWorkedForDBSQL(), myBoolParser.Parse(eph.HSHHours));
            }
        }

        /// <summary>
        /// The reasons a blocked day may be changed for, in the order of their IDs.
        /// </summary>
        public static List<string> GetListUnblockReasons()
        {
            List<string> list = new List<string>();
            string[] rows = SQLQuery.FnExecSelectQuery("SELECT Reason FROM EZH_Unblock_Reason ORDER BY ID ;").Split(';');
            // Stops before the last piece, which is the text after the final ';', so only complete
            // rows become reasons.
            for (int i = 0; i < rows.Length - 1; i++)
            {
                list.Add(rows[i]);
            }
            return list;
        }

        public static int GetIDForUnblockReason(string text)
        {
            int id;
            // A failed parse leaves id at 0, so text that matches no reason returns 0.
            int.TryParse(SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT ID FROM EZH_Unblock_Reason WHERE Reason = ? ;", text), out id);
            return id;
        }

        /// <summary>
        /// Records who unblocked one day of one place and why, and returns the ID of that record
        /// (0 when it could not be written).
        /// </summary>
        public static int UnblockDayPerPOS(DateTime day, string idPos, string idEmploye, int idReason)
        {
            // Captured once so that the insert and the lookup that follows use the same creation
            // timestamp.
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if (!SQLQuery.FnExecInsertQuery("INSERT INTO EZH_Unblock_Day_POS (ID, DateUnblock, IDPOS, IDEmploye, IDReason, DateCreation) VALUES (NULL, ?, ?, ?, ?, ?) ;", day.ToString("yyyy-MM-dd"), idPos, idEmploye, idReason, now))
            {
                return 0;
            }
            int id;
            // MAX(ID) picks the newest row if several rows share the same day, place, employee and
            // second. A failed parse returns 0.
            int.TryParse(SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT MAX(ID) FROM EZH_Unblock_Day_POS WHERE DateUnblock = ? AND IDPOS = ? AND IDEmploye = ? AND DateCreation = ? ;", day.ToString("yyyy-MM-dd"), idPos, idEmploye, now), out id);
            return id;
        }
    }
}
