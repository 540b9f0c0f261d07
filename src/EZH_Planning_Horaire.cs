/*
 * Holds one work-schedule entry for an employee on a POS: start and stop times, a time-slot
 * number, hours worked and a flag. It also turns its times and hours into strings for SQL text.
 * The full constructor reads the hours from a string, and the empty one leaves every field at its
 * default.
 */
using horaire.Log;
using System;
using System.Globalization;

namespace horaire
{
    public class EZH_Planning_Horaire
    {
        public string DBID;
        public string DBIDEmp;
        public DateTime DateTimeStart;
        public DateTime DateTimeStop;
        public int PlageHoraire;
        public int IDMainPOS;
        public float HoursWorked;
        public bool HSHHours;
        public float rate;
        public EZH_Planning_Horaire(String DBID, string DBIDEmp, DateTime DateTimeStart, DateTime DateTimeStop, int PlageHoraire,int IDMainPOS, string HoursWorked, bool HSHHours)
        {
            this.DBID = DBID;
            this.DBIDEmp = DBIDEmp;
            this.DateTimeStart = DateTimeStart;
            this.DateTimeStop = DateTimeStop;
            this.PlageHoraire = PlageHoraire;
            this.IDMainPOS = IDMainPOS;
            // The database string uses a dot, a float written in a comma-decimal culture a
            // comma: both are read in any culture, so "7.5" and "7,5" give 7.5. A null string throws.
            this.HoursWorked = float.Parse(HoursWorked.Replace(",", "."), CultureInfo.InvariantCulture);
            this.HSHHours = HSHHours;
        }
        public EZH_Planning_Horaire()
        {
        }
        public string GetDateTimeStartForDBSQL()
        {
            // Minutes are kept and the seconds are written as a literal 00, so a start at 08:30:45
            // goes out as 08:30:00. HH is the 24-hour clock.
            return DateTimeStart.ToString("yyyy-MM-dd HH:mm:00");
        }
        public string GetDateTimeStopForDBSQL()
        {
            return DateTimeStop.ToString("yyyy-MM-dd HH:mm:00");
        }
        public string GetHoursWorkedForDBSQL()
        {
            // ToString follows the current culture, so 7.5 may print as "7,5". The replace turns
            // it back into "7.5", which the SQL text needs.
            return HoursWorked.ToString().Replace(",", ".");
        }
    }
}
