using System;

namespace horaire
{
    /// <summary>
    /// One shift of an employee's weekly template (letter A to D): the day (0 is Monday), the
    /// shift (0 to 2), the place index, the hours and the start and stop times.
    /// </summary>
    public class EZH_Planning_Horaire_Predef
    {
        public string DBID;
        public string HoraireLetter;
        public string DBIDEmp;
        public string IDMainPOS;
        public int DayOfWeek;
        public float HoursWorked;
        public DateTime TimeStart;
        public DateTime TimeStop;
        public int PlageHoraire;

        public EZH_Planning_Horaire_Predef(string DBID, string HoraireLetter, string DBIDEmp, string IDMainPOS, int DayOfWeek, float HoursWorked, DateTime TimeStart, DateTime TimeStop, int PlageHoraire)
        {
            this.DBID = DBID;
            this.HoraireLetter = HoraireLetter;
            this.DBIDEmp = DBIDEmp;
            this.IDMainPOS = IDMainPOS;
            this.DayOfWeek = DayOfWeek;
            this.HoursWorked = HoursWorked;
            this.TimeStart = TimeStart;
            this.TimeStop = TimeStop;
            this.PlageHoraire = PlageHoraire;
        }

        public int GetIDMainposInt()
        {
            return int.Parse(IDMainPOS);
        }
    }
}
