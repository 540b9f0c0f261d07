/*
 * Reads and writes the employees' weekly template rows through SQLQuery. Every read shares one
 * column list and one parser, so the order of the SELECT columns and the constructor arguments
 * must stay in step. Replacing an employee's template means calling ResetHoursForEmpAndLetter
 * before InsertListNewHorairePredef. Inserting on its own adds rows alongside any that already
 * exist for that letter.
 */
using System;
using System.Collections.Generic;

namespace horaire
{
    /// <summary>
    /// The weekly templates (letters A to D) of the employees in the cloud, one row per shift.
    /// </summary>
    public static class EZH_Planning_Horaire_Predef_Manager
    {
        /// <summary>
        /// Columns 5 and 6 are PlageHoraire then HoursWorked, while the constructor takes hours
        /// before shift, so FnParsePredef swaps them.
        /// </summary>
        private const string SelectPredef = "SELECT ID, HoraireLetter, DBIDEmp, IDMainPOS, DayOfWeek, PlageHoraire, HoursWorked, TimeStart, TimeStop FROM EZH_Planning_Horaire_Predef ";

        private static List<EZH_Planning_Horaire_Predef> FnParsePredef(string select)
        {
            List<EZH_Planning_Horaire_Predef> list = new List<EZH_Planning_Horaire_Predef>();
            string[] rows = select.Split(';');
            // Skips the last piece after the final ';', and an empty result gives an empty list.
            for (int i = 0; i < rows.Length - 1; i++)
            {
                string[] f = rows[i].Split('|');
                // HoursWorked has '.' replaced by ',' before parsing, so "8.5" reads from "8,5".
                // The times are parsed with TranslateStringToDate.
                list.Add(new EZH_Planning_Horaire_Predef(f[0], f[1], f[2], f[3], int.Parse(f[4]), float.Parse(f[6].Replace(".", ",")), TranslateDate.TranslateStringToDate(f[7]), TranslateDate.TranslateStringToDate(f[8]), int.Parse(f[5])));
            }
            return list;
        }

        public static List<EZH_Planning_Horaire_Predef> GetPredefPlanningForEmpAndLetter(string dbidEmp, string letter)
        {
            return FnParsePredef(SQLQuery.FnExecSelectQuery(SelectPredef + "WHERE DBIDEmp = ? AND HoraireLetter = ? ;", dbidEmp, letter));
        }

        public static bool IsPlanningPredefExistingForEmployeeAndLetter(string dbidEmp, string letter)
        {
            return SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM EZH_Planning_Horaire_Predef WHERE DBIDEmp = ? AND HoraireLetter = ? ;", dbidEmp, letter) > 0;
        }

        public static void ResetHoursForEmpAndLetter(employe emp, string letter)
        {
            // Removes every shift of that letter for the employee, across all days and places.
            SQLQuery.FnExecDeleteQuery("DELETE FROM EZH_Planning_Horaire_Predef WHERE DBIDEmp = ? AND HoraireLetter = ? ;", emp.DBID, letter);
        }

        public static void InsertListNewHorairePredef(List<EZH_Planning_Horaire_Predef> l)
        {
            foreach (EZH_Planning_Horaire_Predef ehp in l)
            {
                SQLQuery.FnExecInsertQuery("INSERT INTO EZH_Planning_Horaire_Predef (ID, HoraireLetter, DBIDEmp, IDMainPOS, DayOfWeek, PlageHoraire, HoursWorked, TimeStart, TimeStop) VALUES (NULL, ?, ?, ?, ?, ?, ?, ?, ?) ;",
                    ehp.HoraireLetter, ehp.DBIDEmp, ehp.IDMainPOS, ehp.DayOfWeek, ehp.PlageHoraire, ehp.HoursWorked, ehp.TimeStart, ehp.TimeStop);
            }
        }

        public static List<EZH_Planning_Horaire_Predef> GetPredefPlanningForAllPOSAllEmpAndOneLetter(string letter)
        {
            return FnParsePredef(SQLQuery.FnExecSelectQuery(SelectPredef + "WHERE HoraireLetter = ? ;", letter));
        }

        /// <summary>
        /// The templates of the employees whose main place is this one, as the offline multi-load
        /// keeps the employees of the chosen place.
        /// </summary>
        public static List<EZH_Planning_Horaire_Predef> GetPredefPlanningForAllEmpAndLetterAndOnePOS(string letter, int place)
        {
            // Filters by the employee's main place in the Employee table, not by the IDMainPOS of
            // each template row.
            return FnParsePredef(SQLQuery.FnExecSelectQuery(SelectPredef + "WHERE HoraireLetter = ? AND DBIDEmp IN ( SELECT ID FROM Employee WHERE IDMainPos = ? ) ;", letter, place));
        }
    }
}
