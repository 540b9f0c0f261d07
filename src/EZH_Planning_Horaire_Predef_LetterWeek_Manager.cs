using System;

namespace horaire
{
    /// <summary>
    /// Which template letter was applied to an employee for the week that starts on a Monday.
    /// </summary>
    public static class EZH_Planning_Horaire_Predef_LetterWeek_Manager
    {
        public static void DeleteLetterForWeekAndEmp(string letter, DateTime monday, string dbidEmp)
        {
            SQLQuery.FnExecDeleteQuery("DELETE FROM EZH_Planning_Horaire_Predef_LetterWeek WHERE HoraireLetter = ? AND DateMonday = ? AND DBIDEmp = ? ;", letter, monday.ToString("yyyy-MM-dd"), dbidEmp);
        }

        public static void InsertLetterForWeekAndEmp(string letter, DateTime monday, string dbidEmp)
        {
            SQLQuery.FnExecInsertQuery("INSERT INTO EZH_Planning_Horaire_Predef_LetterWeek (ID, HoraireLetter, DateMonday, DBIDEmp) VALUES (NULL, ?, ?, ?) ;", letter, monday.ToString("yyyy-MM-dd"), dbidEmp);
        }
    }
}
