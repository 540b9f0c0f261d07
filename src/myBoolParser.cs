namespace horaire
{
    /// <summary>
    /// Flags as the database keeps them: "1" is true, anything else false; true is written "1".
    /// </summary>
    public static class myBoolParser
    {
        public static bool Parse(string s)
        {
            return s == "1" || (s ?? "").ToLower() == "true";
        }

        public static string Parse(bool b)
        {
            return b ? "1" : "0";
        }
    }
}
