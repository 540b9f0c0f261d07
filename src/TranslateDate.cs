using System;
using System.Globalization;

namespace horaire
{
    /// <summary>
    /// Date texts: the database writes yyyy-MM-dd, the employee record keeps ddMMyyyy, the week
    /// tables yyyyMMdd. A text that is no date (as the zero date 0000-00-00) gives DateTime.MinValue.
    /// </summary>
    public static class TranslateDate
    {
        private static readonly string[] Formats = { "yyyyMMdd", "yyyy-MM-dd", "dd-MM-yyyy", "yyyy-MM-dd HH:mm:ss" };

        /// <summary>
        /// "1990-05-17" gives "17051990", "0000-00-00" gives "00000000".
        /// </summary>
        public static string TranslateYYYYMMDDtoDDMMYYYYWithoutDashes(string yyyymmdd)
        {
            string[] t = yyyymmdd.Split(' ')[0].Split('-');
            if (t.Length < 3) return yyyymmdd;
            return t[2] + t[1] + t[0];
        }

        public static DateTime TranslateReversedStringToDate(string ddmmyyyy)
        {
            DateTime d;
            return DateTime.TryParseExact(ddmmyyyy, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
        }

        public static DateTime TranslateStringToDate(string s)
        {
            DateTime d;
            return DateTime.TryParseExact(s, Formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
        }
    }
}
