using System;

namespace horaire
{
    /// <summary>
    /// The planned shifts (EZH_Planning_Horaire) in the cloud. Periods are whole days, inclusive
    /// at both ends.
    /// </summary>
    public static class EZH_Planning_Horaire_Manager
    {
        private const string SumHours = "SELECT SUM(HoursWorked) FROM EZH_Planning_Horaire WHERE DBIDEmp = ? AND DATE(DateTimeStart) BETWEEN ? AND ? ";

        private static float FnSumHours(string sql, params object[] values)
        {
            string s = SQLQuery.FnExecSelectQueryOneRecordReturn(sql, values);
            return s == "" ? 0 : float.Parse(s.Replace(".", ","));
        }

        public static float GetTotalHoursWorkedForDaysPeriodInclusiveAndEmployee(DateTime start, DateTime end, employe e)
        {
            return FnSumHours(SumHours + ";", e.DBID, start.ToString("yyyy-MM-dd"), end.ToString("yyyy-MM-dd"));
        }

        public static float GetTotalHoursWorkedForDaysPeriodInclusiveAndEmployeeAndPOS(DateTime start, DateTime end, employe e, int place)
        {
            return FnSumHours(SumHours + "AND IDMainPOS = ? ;", e.DBID, start.ToString("yyyy-MM-dd"), end.ToString("yyyy-MM-dd"), place);
        }

        public static float GetTotalHoursHSHWorkedForDaysPeriodInclusiveAndEmployeeAndPOS(DateTime start, DateTime end, employe e, int place)
        {
            return FnSumHours(SumHours + "AND IDMainPOS = ? AND HSHHours = '1' ;", e.DBID, start.ToString("yyyy-MM-dd"), end.ToString("yyyy-MM-dd"), place);
        }
    }
}
