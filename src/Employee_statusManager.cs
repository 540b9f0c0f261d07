/*
 * Reads and writes the Employee_status table of status names and rates through SQLQuery, and turns
 * status labels into SQL filter fragments on Employee flag columns. GetTabStatusFromDB returns a
 * 99-slot array whose unused tail stays null; UpdateNewValues and getRateForStatusFromCache take
 * arrays of that shape. Rates travel as text with '.' as the decimal point.
 */
using System;
using System.Threading;

namespace horaire
{
    public class Employee_status
    {
        public string ID;
        public string STATUSNAME;
        public double STATUSRATE;
        public Employee_status(string id, string statusName, double statusRate)
        {
            ID = id;
            STATUSNAME = statusName;
            STATUSRATE = statusRate;
        }
    }

    public static class Employee_statusManager
    {
        public static int GetAmountStatus()
        {
            return SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM Employee_status ;");
        }

        /// <summary>
        /// Compares the trimmed label case-sensitively, so " FLEXI " gives the Flexi test; any
        /// other label gives an empty string and so adds no filter.
        /// </summary>
        public static string getQueryForStatusForTaux( string input )
        {
          input = input.Trim();
          if( input == "EMPLOYE" )
             return " AND Employee.employe_statut='1' ";
          if( input == "EXTRA" )
             return " AND Employee.Extra='1' ";
          if( input == "OUVRIER" )
             return " AND Employee.ouvrier='1' ";
          if( input == "ETUDIANT" )
             return " AND Employee.Etudiant='1' ";
          if (input == "ETUDIANT EXTRA")
             return " AND Employee.etudiantExtra='1' ";
          if (input == "FLEXI")
             return " AND Employee.Flexi='1' ";
          if (input == "INTERIM")
             return " AND Employee.interim='1' ";
          if (input == "MANAGER PROD")
             return " AND Employee.isPRODMgr='1' ";
          if (input == "MANAGER")
             return " AND Employee.manager='1' ";
          return "";
        }

        public static Employee_status[] GetTabStatusFromDB()
        {
            Employee_status[] tab = new Employee_status[99];
            //Execution de la requête - Processing the request
            string s = SQLQuery.FnExecSelectQuery("SELECT ID, STATUSNAME, STATUSRATE FROM Employee_status  ORDER BY STATUSNAME ; ");
            string delimiter = ";";
            // Counts the ';' characters, so every record must end with one:
            // "1|EXTRA|12.5;2|FLEXI|10;" gives 2 records of ID|STATUSNAME|STATUSRATE.
            int nbrstatus = (s.Length - s.Replace(delimiter, "").Length) / delimiter.Length;
            for( int i = 0; i < nbrstatus; i++)
            {
               string id = s.Split(';')[i].Split('|')[0];
               string sname = s.Split(';')[i].Split('|')[1];
               // '.' becomes ',' before parsing, so the parse expects a comma decimal separator in
               // the current culture.
               double srate = double.Parse(s.Split(';')[i].Split('|')[2].Replace('.',','));
               tab[i] = new Employee_status(id, sname, srate);
            }


            return tab;
        }

        public static void UpdateNewValues(Employee_status[] employee_status, string codeClient)
        {
            bool saveToDB = true;
            // For these four client codes the update queries are still built, but none is
            // executed.
            if (codeClient == "10A5B738" || codeClient == "" || codeClient == "DEMO" || codeClient == "FD7E1FD0")
            {
                saveToDB = false;
            }
            // Stops at the first null entry, the end marker in arrays from GetTabStatusFromDB.
            for (int i = 0; employee_status[i] != null; i++)
            {
                // The rate is written with '.' as the decimal point, so 12,5 is sent as "12.5".
                string quer = "UPDATE `Employee_status` " +
                       "SET `STATUSRATE` = '" + employee_status[i].STATUSRATE.ToString().Replace(',', '.') + "'   WHERE `Employee_status`.`ID` = '" + EscapeSqlValue(employee_status[i].ID) + "';";
                if (saveToDB)
                {
                    SQLQuery.FnExecUpdateQuery(quer);
                    // Waits 50 ms after each executed update, so 10 statuses take at least half a
                    // second.
                    Thread.Sleep(50);
                }
            }
        }

        internal static double getRateForStatus(string txt)
        {
            //Match with the caractere
            string quer = "SELECT STATUSRATE FROM Employee_status WHERE STATUSNAME ='"+EscapeSqlValue(txt)+"' ; ";
            string ret = SQLQuery.FnExecSelectQueryOneRecordReturn(quer);
            // No matching name, or an empty or null result, yields a rate of 0.
            if (ret == "" || ret == null) return 0;
            return double.Parse(ret.Replace('.', ',')); 
        }
        //getRateForStatusFromCache
        internal static float getRateForStatusFromCache(string statusName, Employee_status[] _Employee_status )
        {
            // The first entry with an exactly equal name wins; null slots are skipped and no match
            // gives 0.
            for( int i = 0; i < _Employee_status.Length;i++ )
            {
                if( _Employee_status[i]!= null && _Employee_status[i].STATUSNAME == statusName)
                {
                    return ((float)_Employee_status[i].STATUSRATE);
                }
            }
            return 0f;
        }

        private static string EscapeSqlValue(string value)
        {
            if (value == null) return value;
            // Doubles backslashes and single quotes, so l'atelier becomes l''atelier; null is
            // returned as is.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }

    

}
