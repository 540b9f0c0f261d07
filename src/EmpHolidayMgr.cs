/*
 * Builds lists of accepted holidays from one shared joined query, optionally narrowed to a day
 * range and one employee. Each rows string is parsed into EmpHoliday objects, with period bounds
 * only for period holidays. The Iceberg variant sends the same SQL through a different SQLQuery
 * method.
 */
using System;
using System.Collections.Generic;

namespace horaire
{
    /// <summary>
    /// Accepted holidays (EtatDemande 1) of the employees, read from the cloud, each with the label
    /// and short code of its type.
    /// </summary>
    public static class EmpHolidayMgr
    {
        /// <summary>
        /// The LEFT JOIN keeps holidays whose type has no row in EmpHolidayType. Field order
        /// matters to FnParseHolidays: index 5 is isPeriode, indexes 6 and 7 are the period bounds,
        /// and index 8 is the short type.
        /// </summary>
        private const string SelectAccepted = "SELECT Employee.IDEmployee, EmpHoliday.DateHoliday, EmpHolidayType.typeHoliday, EmpHoliday.TypeHoliday, "
            + "EmpHoliday.IDMainPOS, EmpHoliday.isPeriode, EmpHoliday.PeriodeDebut, EmpHoliday.PeriodeFin, EmpHolidayType.shortType "
            + "FROM EmpHoliday JOIN Employee ON Employee.ID = EmpHoliday.IDEmployee LEFT JOIN EmpHolidayType ON EmpHolidayType.ID = EmpHoliday.TypeHoliday "
            + "WHERE EmpHoliday.EtatDemande = '1' ";
        /// <summary>
        /// Compares yyyy-MM-dd values, and both ends are included.
        /// </summary>
        private const string InRange = "AND EmpHoliday.DateHoliday >= ? AND EmpHoliday.DateHoliday <= ? ";
        private const string Order = "ORDER BY EmpHoliday.DateHoliday, Employee.IDEmployee ;";

        public static List<EmpHoliday> GetListAcceptedHolidays()
        {
            return FnParseHolidays(SQLQuery.FnExecSelectQuery(SelectAccepted + Order));
        }

        public static List<EmpHoliday> GetListAcceptedHolidaysIceberg(DateTime start, DateTime stop)
        {
            return FnParseHolidays(SQLQuery.FnExecSelectQueryToCloudForIceBerg(SelectAccepted + InRange + Order, start.ToString("yyyy-MM-dd"), stop.ToString("yyyy-MM-dd")));
        }

        public static List<EmpHoliday> GetListAcceptedHolidaysForDateRange(DateTime start, DateTime stop)
        {
            return FnParseHolidays(SQLQuery.FnExecSelectQuery(SelectAccepted + InRange + Order, start.ToString("yyyy-MM-dd"), stop.ToString("yyyy-MM-dd")));
        }

        public static List<EmpHoliday> GetListAcceptedHolidaysForDateRangeAndEmployeeID(DateTime start, DateTime stop, string EmpID)
        {
            // Values go start, stop, then employee ID, matching the order of the ? placeholders.
            return FnParseHolidays(SQLQuery.FnExecSelectQuery(SelectAccepted + InRange + "AND Employee.IDEmployee = ? " + Order, start.ToString("yyyy-MM-dd"), stop.ToString("yyyy-MM-dd"), EmpID));
        }

        private static List<EmpHoliday> FnParseHolidays(string select)
        {
            List<EmpHoliday> list = new List<EmpHoliday>();
            string[] rows = select.Split(';');
            for (int i = 0; i < rows.Length - 1; i++)
            {
                string[] f = rows[i].Split('|');
                DateTime day = TranslateDate.TranslateStringToDate(f[1]);
                EmpHoliday eh;
                // Only period holidays get the constructor that takes the start and end bounds.
                // For other holidays, fields 6 and 7 are not read.
                if (myBoolParser.Parse(f[5]))
                    eh = new EmpHoliday(f[0], day, f[2], int.Parse(f[3]), int.Parse(f[4]), TranslateDate.TranslateStringToDate(f[6]), TranslateDate.TranslateStringToDate(f[7]));
                else
                    eh = new EmpHoliday(f[0], day, f[2], int.Parse(f[3]), int.Parse(f[4]));
                // shortType is set after construction because neither constructor takes it.
                eh.shortType = f[8];
                list.Add(eh);
            }
            return list;
        }
    }
}
