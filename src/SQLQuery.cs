/*
 * Every public method funnels into FnPostToCloud with a retry count of 0, and only the base
 * address differs: the Iceberg select uses its own export path. Selects turn a failed call into
 * "", and the one-record and count helpers parse that text further. Writes reduce the answer to
 * true only when it begins with "OK". The methods keep no state of their own.
 */
using horaire.Log;
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace horaire
{
    /// <summary>
    /// The cloud interface: each statement is posted to the interface/sql.php script of the cloud
    /// (field sql, and one field v[] per value bound to a ? of the statement). A select answers its
    /// rows as fields joined by '|', each row ending with ';' (NULL as empty text); a write answers
    /// "OK" or "ERROR: ...". A call never throws: a failure gives "", 0 or false.
    /// </summary>
    public static class SQLQuery
    {
        /// <summary>
        /// cpt counts the retries made so far, so one call posts at most 11 times, sleeping 250 ms
        /// before each retry.
        /// </summary>
        private static string FnPostToCloud(string baseUrl, string sql, object[] values, int cpt)
        {
            StringBuilder body = new StringBuilder("sql=" + WebUtility.UrlEncode(sql));
            foreach (object v in values)
            {
                // Values are appended in array order, so they must follow the order of the ?
                // marks. Dates use a fixed database format, and other values use the invariant
                // culture, so 1.5 is sent as "1.5" rather than "1,5".
                string s = v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(v, CultureInfo.InvariantCulture);
                body.Append("&v[]=" + WebUtility.UrlEncode(s));
            }
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(baseUrl + "interface/sql.php");
                byte[] data = Encoding.UTF8.GetBytes(body.ToString());
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
                httpWebRequest.ContentLength = data.Length;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                string responseString;
                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    responseString = reader.ReadToEnd();
                }
                // The match ignores case. After the tenth retry, a lost-connection answer falls
                // through to the ERROR check below like any other text.
                if (cpt < 10 && responseString.ToLower().Contains("lost connection"))
                {
                    Thread.Sleep(250);
                    return FnPostToCloud(baseUrl, sql, values, cpt + 1);
                }
                // An ERROR answer is logged with its statement and becomes null, which is the same
                // result as a network failure.
                if (responseString.StartsWith("ERROR"))
                {
                    Logger.FnLog(responseString + " : " + sql);
                    return null;
                }
                return responseString;
            }
            catch (Exception ex)
            {
                // Network or HTTP exceptions retry on the same 10-retry budget; only the last
                // failure is logged.
                if (cpt < 10)
                {
                    Thread.Sleep(250);
                    return FnPostToCloud(baseUrl, sql, values, cpt + 1);
                }
                Logger.FnLog("ERROR WARNING CONNECTION LOST " + ex.Message + " : " + sql);
                return null;
            }
        }

        public static string FnExecSelectQuery(string sql, params object[] values)
        {
            return FnPostToCloud(settingMgr.getHTTPPath(), sql, values, 0) ?? "";
        }

        public static string FnExecSelectQueryToCloudForIceBerg(string sql, params object[] values)
        {
            return FnPostToCloud(settingMgr.getHTTPPathForExportToIceBerg(), sql, values, 0) ?? "";
        }

        /// <summary>
        /// The first field of the first row, "" when there is none.
        /// </summary>
        public static string FnExecSelectQueryOneRecordReturn(string sql, params object[] values)
        {
            // The answer "12|abc;13|def;" gives "12". An empty answer splits to [""] and gives "".
            return FnExecSelectQuery(sql, values).Split(';')[0].Split('|')[0];
        }

        public static int FnExecSelectCount(string sql, params object[] values)
        {
            int count;
            // An empty or non-numeric first field gives 0, so a failure cannot be told apart from
            // a real count of 0.
            return int.TryParse(FnExecSelectQueryOneRecordReturn(sql, values), out count) ? count : 0;
        }

        public static bool FnExecInsertQuery(string sql, params object[] values)
        {
            return FnExecWriteQuery(sql, values);
        }

        public static bool FnExecUpdateQuery(string sql, params object[] values)
        {
            return FnExecWriteQuery(sql, values);
        }

        public static bool FnExecDeleteQuery(string sql, params object[] values)
        {
            return FnExecWriteQuery(sql, values);
        }

        private static bool FnExecWriteQuery(string sql, object[] values)
        {
            string res = FnPostToCloud(settingMgr.getHTTPPath(), sql, values, 0);
            // A null result from a failure or an ERROR answer gives false.
            return res != null && res.StartsWith("OK");
        }
    }
}
