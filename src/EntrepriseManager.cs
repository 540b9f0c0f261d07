/*
 * Reads and writes company records in the POS table through SQLQuery, using only rows whose ID is
 * below 99. A query result arrives as one string, where each row ends with ';' and columns are
 * split by '|'; the readers cut it apart by position. GetTableauEntreprisesFromDB fills a fixed
 * array of 99 slots and leaves the rest null. UpdateTableauEntreprisesToDB walks such an array up
 * to its first null slot and writes each entry back by ID.
 */
using horaire.Log;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace horaire
{
    public static class EntrepriseManager
    {
        public static int GetAmountEntreprise() {
            string request = "SELECT COUNT(*) FROM POS WHERE ID<99 ;";
            return SQLQuery.FnExecSelectCount(request);
        }
        /// <summary>
        /// Doubles backslashes and single quotes so the value stays inside a quoted SQL literal:
        /// O'Neil becomes O''Neil. A null value stays null, and it adds nothing when concatenated
        /// into the request.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null) return null;
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
        public static void UpdateTableauEntreprisesToDB(Entreprise[] tabEntr, string codeClient)
        {
            // Updates run only while this stays true, but the request text is still built for
            // every entry.
            bool enableUpdateFromNewPOS = true;
            //Ne permet pas d'updater le POS pour ces clients afin de préserver les données de TEST
            if(codeClient=="10A5B738" || codeClient == "" || codeClient == "DEMO") enableUpdateFromNewPOS=false;

            // Stops at the first null slot, which matches the array shape that
            // GetTableauEntreprisesFromDB returns.
            for (int i = 0; tabEntr[i] != null; i++)
            {
                #region CreationRequete
                // Every column is rewritten from the object, and the row is matched on the POS ID.
                // usualName is stored in LongName.
                string request = "UPDATE `POS` SET `LongName` = '"
                       + EscapeSql(tabEntr[i].usualName)
                       + "',`officialName` = '" + EscapeSql(tabEntr[i].officialName)
                       + "', `street` = '" + EscapeSql(tabEntr[i].street)
                       + "',   `streetNumber` = '" + EscapeSql(tabEntr[i].streetNumber)
                       + "', `Zone` = '" + EscapeSql(tabEntr[i].zone)
                       + "',    `postCode` = '" + EscapeSql(tabEntr[i].postCode)
                       + "',`city` = '" + EscapeSql(tabEntr[i].city)
                       + "', `phone` = '" + EscapeSql(tabEntr[i].phone)
                       + "', `fax`='" + EscapeSql(tabEntr[i].fax)
                       + "', `ONSSNumber` = '" + EscapeSql(tabEntr[i].ONSSNumber)
                       + "',  `Adresse` = '" + EscapeSql(tabEntr[i].adresseComplete)
                       + "',`TVA` = '" + EscapeSql(tabEntr[i].TVA)
                       + "'  WHERE `POS`.`ID` = '" + EscapeSql(tabEntr[i].DBID) + "';";
                #endregion
                if (enableUpdateFromNewPOS)
                {
                    SQLQuery.FnExecUpdateQuery(request);
                }
            }

        }
        public static Entreprise[] GetTableauEntreprisesFromDB()
        {


            // The fixed capacity matches the ID<99 filter. Slots past the rows that were read stay
            // null.
            int amountPOS = 99;
            Entreprise[] tabEntr = new Entreprise[amountPOS];


            string request = "SELECT ID, LongName, officialName, street, streetNumber, Zone, postCode, city, phone, fax, ONSSNumber, Adresse, TVA FROM POS WHERE ID<99 ; ";
            string select = SQLQuery.FnExecSelectQuery(request);

            string sepWord = ";";

            // Counts the ';' characters by how much the length drops when they are removed.
            // "1|A|...;2|B|...;" loses 2 characters, so it holds 2 rows.
            int count = (select.Length - select.Replace(sepWord, "").Length) / sepWord.Length;

            for (int i = 0; i < count; i++)
            {
                string usualName, officialName;
                // Column positions follow the SELECT list: 0 is ID, 1 is LongName, 2 is
                // officialName, and so on up to 12 for TVA.
                usualName = select.Split(';')[i].Split('|')[1];
                officialName = select.Split(';')[i].Split('|')[2];


                // The constructor takes officialName first, so the arguments are passed in that
                // order, not in the order they were read.
                tabEntr[i] = new Entreprise(officialName, usualName);

                tabEntr[i].DBID = select.Split(';')[i].Split('|')[0];
                tabEntr[i].street = select.Split(';')[i].Split('|')[3];
                tabEntr[i].streetNumber = select.Split(';')[i].Split('|')[4];
                tabEntr[i].zone = select.Split(';')[i].Split('|')[5];
                tabEntr[i].postCode = select.Split(';')[i].Split('|')[6];
                tabEntr[i].city = select.Split(';')[i].Split('|')[7];
                tabEntr[i].phone = select.Split(';')[i].Split('|')[8];
                tabEntr[i].fax = select.Split(';')[i].Split('|')[9];
                tabEntr[i].ONSSNumber = select.Split(';')[i].Split('|')[10];
                tabEntr[i].adresseComplete = select.Split(';')[i].Split('|')[11];
                tabEntr[i].TVA = select.Split(';')[i].Split('|')[12];
            }
            return tabEntr;
        }
        internal static List<string> GetListPOSCloud()
        {
            
            List<string> LCloudMainPOSList= new List<string>();

            string request = "SELECT ID, LongName FROM POS WHERE ID < '99' ORDER BY ID ; ";
            string select = SQLQuery.FnExecSelectQuery(request);

            string sepWord = ";";

            int count = (select.Length - select.Replace(sepWord, "").Length) / sepWord.Length;

            for (int i = 0; i < count; i++)
            {
               // Each entry has the form "ID:LongName", so the row "3|Shop;" gives "3:Shop". The
               // entries come in ID order.
               LCloudMainPOSList.Add(select.Split(';')[i].Split('|')[0] + ":" + select.Split(';')[i].Split('|')[1]);
            }
            return LCloudMainPOSList;
        }
    }
}
