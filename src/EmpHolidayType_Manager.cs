using System;
using System.Collections.Generic;

namespace horaire
{
    /// <summary>
    /// The holiday types in the cloud, and the number of accepted holidays (EtatDemande 1) per
    /// employee and type over a range of days, both ends included.
    /// </summary>
    public static class EmpHolidayType_Manager
    {
        public static List<EmpHolidayType> GetListActiveHolidayType()
        {
            List<EmpHolidayType> list = new List<EmpHolidayType>();
            string select = SQLQuery.FnExecSelectQuery("SELECT ID, shortType, typeHoliday, SDW_CODE_NUMBERS FROM EmpHolidayType WHERE Active = '1' ORDER BY ID ;");
            string[] rows = select.Split(';');
            for (int i = 0; i < rows.Length - 1; i++)
            {
                string[] f = rows[i].Split('|');
                EmpHolidayType t = new EmpHolidayType(f[0], f[1], f[2]);
                t.SDW_CODE_NUMBERS = f[3];
                t.Active = true;
                list.Add(t);
            }
            return list;
        }

        /// <summary>
        /// One item per employee and active type, in the order of GetListActiveHolidayType, with
        /// a counter of 0 where the employee took none, so that each employee's counters fill the
        /// columns of the statistics in the same order as their header.
        /// </summary>
        public static List<EmpHolidayType> GetListHolidayTypeAndCounterForAllEmployeeForRange(DateTime start, DateTime stop)
        {
            List<EmpHolidayType> list = new List<EmpHolidayType>();
            string select = SQLQuery.FnExecSelectQuery("SELECT Employee.ID, EmpHolidayType.ID, EmpHolidayType.shortType, EmpHolidayType.typeHoliday, COUNT(EmpHoliday.ID) "
                + "FROM Employee JOIN EmpHolidayType LEFT JOIN EmpHoliday ON EmpHoliday.IDEmployee = Employee.ID AND EmpHoliday.TypeHoliday = EmpHolidayType.ID "
                + "AND EmpHoliday.EtatDemande = '1' AND EmpHoliday.DateHoliday >= ? AND EmpHoliday.DateHoliday <= ? "
                + "WHERE EmpHolidayType.Active = '1' GROUP BY Employee.ID, EmpHolidayType.ID ORDER BY Employee.ID, EmpHolidayType.ID ;", start.ToString("yyyy-MM-dd"), stop.ToString("yyyy-MM-dd"));
            string[] rows = select.Split(';');
            for (int i = 0; i < rows.Length - 1; i++)
            {
                string[] f = rows[i].Split('|');
                EmpHolidayType t = new EmpHolidayType(f[1], f[2], f[3]);
                t.Active = true;
                t.DBIDEmployeeForCounter = f[0];
                t.counter = int.Parse(f[4]);
                list.Add(t);
            }
            return list;
        }
    }
}
