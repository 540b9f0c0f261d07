namespace horaire
{
    /// <summary>
    /// The program's settings shared by every form: the language of the texts, French unless the
    /// configuration's LANGUAGE line says otherwise.
    /// </summary>
    public class PgmConfig
    {
        private static PgmConfig instance;
        private Language language = Language.FR;

        public static PgmConfig Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PgmConfig();
                }
                return instance;
            }
        }

        public Language getLanguage()
        {
            return language;
        }

        public void setLanguage(Language l)
        {
            language = l;
        }
    }
}
