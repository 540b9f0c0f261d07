/*
 * Holds application-wide settings in static fields, chiefly httpPath, the base address from which
 * the other methods build URLs and decide which environment is in use. setHttpPath overwrites that
 * field, so isIceBerg, isQA, getHTTPPath, getUpdateURL and GetURLForPlanning all depend on whether
 * it has already been called. Some values come instead from the GENERAL_SETTING table through
 * SQLQuery, and one check reads the C: volume serial through WMI.
 */
using System;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace horaire
{
    public static class settingMgr
    {
        /// <summary>
        /// Lowercases httpPath first, so the match ignores case; isQA works the same way.
        /// </summary>
        public static Boolean isIceBerg()
        {
            if (httpPath.ToLower().Contains("iceberg")){
                return true;
            }
            return false;
        }
        public static String GetEmailBureau()
        {
           
            // Reads only the row whose Client column equals the fixed value in the query.
            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT emailBureau FROM GENERAL_SETTING WHERE Client='elrevio' ;");
        }
        public static String GetURLForPlanning()
        {
            return settingMgr.httpPath + "interface/planning/OnlinePlanningV2.php";
        }
        static Boolean DEBUG = false;
        public static bool isCloud = true;
        internal static String httpPath = "http://qa.brilatro.example/";

        public static Boolean isPOSSnackTesting()
        {
            ManagementObject dsk = new ManagementObject(@"win32_logicaldisk.deviceid=""c:""");
            string DiskSerial = "";
            // If the WMI query or the property read throws, the exception is printed and
            // DiskSerial stays empty, so the method returns false.
            try
            {
                dsk.Get();
                DiskSerial = dsk["VolumeSerialNumber"].ToString();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            if (DiskSerial == "10A5B738" || DiskSerial == "02EAF416")//PC Snack
            {
                return true;
            }
            return false;
        }
        public static String getUpdateURL()
        {
           
            // Case-sensitive, unlike isIceBerg.
            if (httpPath.Contains("dradevia"))
            {
                return "http://dradevia.brilatro.example/exec/DradeviaMgr.exe";
            }

            return "http://www.brilatro.example/demo/BrilaTroManager.exe";
        }

        public static Boolean getDebugMode()
        {
            return DEBUG;
        }
        internal static string GetCodeUploadPlanningFromDB()
        {
            String sql = "SELECT CodeUploadPlanning FROM GENERAL_SETTING;";
            // Strips "|" and ";" and turns "." into ",", so a result such as "1.5;" becomes "1,5".
            String code = SQLQuery.FnExecSelectQuery(sql).Replace("|", "").Replace(";", "").Replace(".",",");
            return code;

        }


        public static string getHTTPPathForExportToIceBerg()
        {

            String httpPathForexportIceberg = "http://daldeniabrilatro.brilatro.example/";
            Random rnd = new Random();
            // Random.Next(1, 5) has an exclusive upper bound, so the host gets a suffix from 1 to
            // 4. For example "daldeniabrilatro" becomes "daldeniabrilatro3".
            httpPathForexportIceberg = httpPathForexportIceberg.Replace("daldeniabrilatro", "daldeniabrilatro" + rnd.Next(1,5 ));
            return httpPathForexportIceberg;
        }


        public static string getHTTPPath()
        {
            // The "daldeniabrilatro" check runs first, so an address that matches both names only
            // gets that replacement.
            if (httpPath.Contains("daldeniabrilatro"))
            {

                // A new Random is made on each call, so each call picks a suffix from 1 to 4 anew.
                Random rnd = new Random();
                return httpPath.Replace("daldeniabrilatro", "daldeniabrilatro" + rnd.Next(1, 5));
            }

            if (httpPath.Contains("iceberg"))
            {

                Random rnd = new Random();
                // Only the "daldeniaicebergebrilatro" host is numbered. Any other address
                // containing "iceberg" comes back unchanged.
                return httpPath.Replace("daldeniaicebergebrilatro", "daldeniaicebergebrilatro" + rnd.Next(1, 5));
            }
            return httpPath;

        }


        internal static bool setHttpPath(string s)
        {
            settingMgr.httpPath = "http://" + s + ".brilatro.example/";
            return true;
        }

        internal static bool isSetHttpPath()
        {
            // The field starts with an address and setHttpPath always adds a prefix, so this stays
            // true unless other code assigns the field directly.
            if (settingMgr.httpPath != "") return true;
            return false;
        }

        internal static Boolean isQA()
        {
            // This is a plain substring test, so "qa" anywhere in the address counts, not just in
            // the host name.
            if (httpPath.ToLower().Contains("qa"))
            {
                return true;
            }
            return false;
        }

        internal static int MaxEmpDALDENIA = 250;
    }
}
