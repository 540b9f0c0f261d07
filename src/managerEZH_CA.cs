/*
 * Stores and reads the expected revenue per POS and day in the EZH_CA table. SetCAAttendu writes
 * one value and replaces the amount when the row's unique key already exists. GetListCAForWeek
 * reads the seven days from a given Monday and turns each row of the '|' and ';' separated reply
 * into an EZHCA.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace horaire
{
    public class EZHCA
    {
        public int ID;
        public int IDMainPOS;
        public DateTime DateCA;
        public float MontantCAAttendu;

        public EZHCA(int ID, int IDMainPOS, DateTime DateCA, float MontantCAAttendu)
        {
            this.ID = ID;
            this.IDMainPOS =IDMainPOS;
            this.DateCA=DateCA ;
            this.MontantCAAttendu = MontantCAAttendu;
        }

    }
    public static class EZHCA_Manager
    {
        private static string EscapeSql(string value)
        {
            if (value == null) return null;
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
        public static bool SetCAAttendu(DateTime yyyymmdd, string POSID, float newCAValue)
        {
            // ID is sent as NULL, and on a duplicate key only MontantCAAttendu changes. The amount
            // is written with a dot in any culture, so 1500,5 becomes '1500.5'. The result is
            // whatever FnExecInsertQuery reports.
            string request = "INSERT INTO `EZH_CA` (`ID`, `IDMainPOS`, `DateCA`, `MontantCAAttendu`) VALUES (NULL, '"+ EscapeSql(POSID) +"', '"+yyyymmdd.ToString("yyyy-MM-dd")+"', '"+ newCAValue.ToString().Replace(",", ".")+"')   ON DUPLICATE KEY UPDATE `MontantCAAttendu` = '"+ newCAValue.ToString().Replace(",", ".")+"'   ;";
            return SQLQuery.FnExecInsertQuery(request);

        }
        public static List<EZHCA> GetListCAForWeek(DateTime dateMonday)
        {
            List<EZHCA> result = new List<EZHCA>();
            // The range includes the given Monday and stops before the next one, so it covers
            // exactly seven dates. The yyyy-MM-dd format drops the time of day from both bounds.
            DateTime dateNextMonday = dateMonday.AddDays(7);
            string request = "SELECT ID, IDMainPOS, DateCA, MontantCAAttendu FROM EZH_CA   WHERE EZH_CA.DateCA >='" + dateMonday.ToString("yyyy-MM-dd") + "' AND EZH_CA.DateCA <'" + dateNextMonday.ToString("yyyy-MM-dd") + "'  ORDER BY  EZH_CA.DateCA ;";
            string select = SQLQuery.FnExecSelectQuery(request);
            // An empty reply returns the empty list at once.
            if (select == "") return result;

            string sepWord = ";";

            int count = (select.Length - select.Replace(sepWord, "").Length) / sepWord.Length;

            for (int i = 0; i < count; i++)
            {
                // int.Parse throws on a non-numeric field, which ends the whole read.
                int ID = int.Parse(select.Split(';')[i].Split('|')[0]);
                int IDMainPOS = int.Parse(select.Split(';')[i].Split('|')[1]);
                DateTime DateCA = TranslateDate.TranslateStringToDate(select.Split(';')[i].Split('|')[2]);
                // The dot from SQL is read as the decimal separator in any culture, so "12.5"
                // parses as 12.5.
                float MontantCAAttendu = float.Parse(select.Split(';')[i].Split('|')[3], CultureInfo.InvariantCulture);
                result.Add(new EZHCA(ID, IDMainPOS, DateCA, MontantCAAttendu));

            }
            return result;

        }
    }
}
