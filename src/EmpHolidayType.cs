namespace horaire
{
    /// <summary>
    /// A type of holiday (table EmpHolidayType). In the statistics, counter holds the number of
    /// accepted holidays of this type that the employee DBIDEmployeeForCounter took in the range.
    /// </summary>
    public class EmpHolidayType
    {
        internal string ID;
        internal string shortType;
        internal string typeHoliday;
        internal string SDW_CODE_NUMBERS;
        internal bool Active;
        internal string DBIDEmployeeForCounter = "";
        internal int counter;

        public EmpHolidayType(string ID, string shortType, string typeHoliday)
        {
            this.ID = ID;
            this.shortType = shortType;
            this.typeHoliday = typeHoliday;
        }
    }
}
