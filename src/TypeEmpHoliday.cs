namespace horaire
{
    /// <summary>
    /// Types of an employee's day off (EmpHoliday.TypeDay), and the short codes the listings print
    /// for them (VA holiday, MA sickness, EX attendance).
    /// </summary>
    public enum TypeEmpHoliday
    {
        Jour_Ferie = 0,
        Jour_de_Vacance = 1,
        Arret_de_Travail = 2,
        Jour_de_Maladie = 3,
        Jour_Exceptionnel = 4,
        Jour_Assiduitee = 5,
        VA = 10,
        MA = 11,
        EX = 12
    }

    public static class TypeEmpHolidayExtensions
    {
        /// <summary>
        /// The code of an exceptional day whose detail names one (" ma " gives "MA"), else "".
        /// </summary>
        public static string getCodeForString(string detail)
        {
            string s = (detail ?? "").Trim().ToUpper();
            foreach (TypeEmpHoliday t in new[] { TypeEmpHoliday.VA, TypeEmpHoliday.MA, TypeEmpHoliday.EX })
            {
                if (s == t.ToString()) return s;
            }
            return "";
        }
    }
}
