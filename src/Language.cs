namespace horaire
{
    public enum Language { FR, EN }

    public static class LanguageExtension
    {
        /// <summary>
        /// The value of the configuration's LANGUAGE line: "EN" (any case) gives English, anything
        /// else French.
        /// </summary>
        public static Language getLanguageForString(string s)
        {
            if (s != null && s.Trim().ToUpper() == "EN")
            {
                return Language.EN;
            }
            return Language.FR;
        }
    }
}
