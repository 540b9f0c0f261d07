/*
 * Models one employee absence, either a whole day or a timed period, and turns it into a display
 * line or into a row for the EmpHoliday table. The constructor used decides the form: the
 * date-only constructors leave isPeriode false and put both period bounds on the holiday date,
 * while the last constructor sets isPeriode and keeps real start and end times. getHours,
 * ToStringWeb and FnSaveToDB all branch on isPeriode. The string-based constructor fills the HHMM
 * fields and Duration, which getHours reads when isPeriode is false.
 */
using System;
using System.Windows.Forms;

namespace horaire
{
    public class EmpHoliday
    {
        internal string ID;//Raporter a la base de donnée
        internal string IDBis;//Raporter a la base de donnée
        #region DropDown
        internal System.DateTime PeriodeFin;
        internal System.DateTime PeriodeDebut;
        internal bool isPeriode;
        internal int WeekDay;
        internal int TypeDay;//0=fullday OFF 1= PartDay OFF without lunch duration 2 = Lunch / 3= parent // 4= presence at all
        /***
         * Type Detailed Condition : IfTypeDay=4 Presence at all if Morning / else Presence if is Evening
         * ******/
        internal string TypeDayDetail;//precision sur les jours specifique 
        internal string HHMMStart;//Start Absent if PartDay
        internal string HHMMStop;
        internal string EmpID;
        internal int Duration;//Duration
        internal System.DateTime DateHoliday;
        internal int IDMainPOS;
        internal string shortType;
        internal int IDTypeHoliday;
        #endregion
        /// <summary>
        /// Starts empty so that the padding and concatenation in ToStringWeb work for the
        /// constructor that never sets it.
        /// </summary>
        internal string typeHolidayWeb="";
        /// <summary>
        /// Hours shown for a multi-day period line; getHours does not read it.
        /// </summary>
        float fullDayHours = 8;
        public EmpHoliday(string EmpID, string IDyyymmdd, string IDyyyyddd,string HSta,string HSto)
        {
            this.EmpID = EmpID;
            this.ID = IDyyymmdd;
            this.IDBis = IDyyyyddd;
            this.WeekDay = 0;
            this.TypeDay = 0;
            this.TypeDayDetail = "";
            // Nonzero, so getHours returns 100 for this object, not the time difference, until
            // Duration is set to 0. If a start or stop time is null, getHours returns 8 instead.
            this.Duration = 100;
            HHMMStart = HSta;
            HHMMStop = HSto;
        }

        /// <summary>
        /// Whole-day entry without IDTypeHoliday or IDMainPOS; the period bounds equal the date,
        /// which matches isPeriode being false.
        /// </summary>
        public EmpHoliday(string EmpID, System.DateTime DateHoliday, string typeHolidayWeb)
        {
            this.EmpID = EmpID;
            this.DateHoliday = DateHoliday;
            this.ID = DateHoliday.ToString("yyyyMMdd");
            this.typeHolidayWeb = typeHolidayWeb;
            PeriodeDebut = DateHoliday;
            PeriodeFin = DateHoliday;
            isPeriode = false;
        }
       
        public EmpHoliday(string EmpID, System.DateTime DateHoliday, string typeHolidayWeb, int IDTypeHoliday,int IDMainPOS)//Day
        {
            this.EmpID = EmpID;
            this.DateHoliday = DateHoliday;
            this.ID = DateHoliday.ToString("yyyyMMdd");
            this.typeHolidayWeb = typeHolidayWeb;
            this.IDTypeHoliday = IDTypeHoliday;
            this.IDMainPOS = IDMainPOS;
            this.PeriodeDebut = DateHoliday;
            this.PeriodeFin = DateHoliday;
            this.isPeriode = false;
        }
        public EmpHoliday(string EmpID, System.DateTime DateHoliday, string typeHolidayWeb, int IDTypeHoliday, int IDMainPOS,System.DateTime PeriodeDebut, System.DateTime PeriodeFin)//partDay
        {
            this.EmpID = EmpID;
            this.DateHoliday = DateHoliday;
            this.ID = DateHoliday.ToString("yyyyMMdd");
            this.typeHolidayWeb = typeHolidayWeb;
            this.IDTypeHoliday = IDTypeHoliday;
            this.IDMainPOS = IDMainPOS;
            this.PeriodeDebut = PeriodeDebut;
            this.PeriodeFin = PeriodeFin;
            this.isPeriode = true;
        }
        public string ToStringWeb(bool showName)
        {
            string toValue = "";
            if (showName) { toValue = toValue + EmpID + ":"; }
            if (isPeriode)
            {
                // Compares day and month only, not the year. A match prints the period's own hours
                // and times; otherwise the line shows DateHoliday with the fixed full-day hours.
                if (PeriodeDebut.ToString("dd-MM") == PeriodeFin.ToString("dd-MM"))//jour unique
                {
                    // For example, a period from 09:00 to 12:30 gives 3.5 hours, padded to four
                    // characters here and shown again inside the brackets after the times.
                    toValue = toValue + PeriodeDebut.ToString("dd-MM-yyyy") + ":" + getHours().ToString().PadLeft(4) + "H:" + shortType.PadLeft(4) + ":" + typeHolidayWeb.PadRight(30)
                        + "[" + PeriodeDebut.ToString("HH:mm") + "-" + PeriodeFin.ToString("HH:mm") + ":" + getHours() + "H]";
                }
                else
                {
                    toValue = toValue + DateHoliday.ToString("dd-MM-yyyy") + ":" + getFullDayHours().ToString().PadLeft(4) + "H:" + shortType.PadLeft(4) + ":" + typeHolidayWeb;
                }
            }
            else
            {
                // Date-only entries carry no hours in the line.
                toValue = toValue + DateHoliday.ToString("dd-MM-yyyy") + ":" + shortType.PadLeft(4) + ":" + typeHolidayWeb;
            }
            return toValue;
        }
        public string ToStringWeb(bool showName,int padValue)
        {
            string toValue = "";
            // Same output as the overload above, except that the employee ID is right-padded to
            // padValue so names line up in columns.
            if (showName) { toValue = toValue + EmpID.PadRight(padValue) + ":"; }
            if (isPeriode)
            {
                if (PeriodeDebut.ToString("dd-MM") == PeriodeFin.ToString("dd-MM"))//jour unique
                {
                    toValue = toValue + PeriodeDebut.ToString("dd-MM-yyyy") + ":" + getHours().ToString().PadLeft(4) + "H:" + shortType.PadLeft(4) + ":" + typeHolidayWeb.PadRight(30) 
                        + "[" + PeriodeDebut.ToString("HH:mm") + "-" + PeriodeFin.ToString("HH:mm") + ":" + getHours() + "H]";
                }
                else
                {
                    toValue = toValue + DateHoliday.ToString("dd-MM-yyyy") + ":" + getFullDayHours().ToString().PadLeft(4) + "H:" + shortType.PadLeft(4) + ":" + typeHolidayWeb ;
                }
            }
            else
            {
                toValue = toValue + DateHoliday.ToString("dd-MM-yyyy") + ":" + shortType.PadLeft(4) + ":" + typeHolidayWeb;
            }
            return toValue;
        }
        public void SettypeHolidayWeb(string typeHolidayWeb)
        {
            this.typeHolidayWeb = typeHolidayWeb;
        }

        public float getFullDayHours()
       {
           return fullDayHours;
       }
       
        public float getHours()
        {
            if (isPeriode)
            {
                // Period length in fractional hours: 13:00 to 17:45 gives 4.75, and a span over
                // several days counts all of its hours.
                return (float)(PeriodeFin - PeriodeDebut).TotalHours;
            }
            else
            {
                // Without both times the entry counts as 8 hours. With both times, Duration 0
                // means stop minus start as parsed numbers ("12" and "8" give 4), and any other
                // Duration is returned as it is.
                if (HHMMStop == null || HHMMStart==null){  return 8; }
                if (Duration == 0) { return float.Parse(HHMMStop) - float.Parse(HHMMStart); }
                return Duration;
            }
        }
        public float getHoursForPartDay()
       {
           if (isPeriode)
           {
               return (float)(PeriodeFin - PeriodeDebut).TotalHours;
           }
           else
           {
               // Unlike getHours there is no fallback here: both time strings must be present and
               // parse as numbers.
               return float.Parse(HHMMStop) - float.Parse(HHMMStart);
           }
       }
        public bool FnSaveToDB()
        {
            // Doubles backslashes and single quotes so the ID stays inside the quoted literal of
            // the subquery.
            string safeEmpID = (EmpID ?? "").Replace("\\", "\\\\").Replace("'", "''");
            String CommandText="INSERT INTO `EmpHoliday` (`ID`, `DateHoliday`, `TypeHoliday`, `IDEmployee`,`DateDemande`,`IDMainPOS`,`EtatDemande`, `RepliedByMail`, `isPeriode`, `PeriodeDebut`, `PeriodeFin`  )  VALUES " ;
               // Finds the employee's row ID through a subquery on IDEmployee. The request date is
               // today, EtatDemande and RepliedByMail are fixed to 1, and the seconds in the
               // period bounds are written as 00.
               CommandText = CommandText + " (NULL, '" + DateHoliday.ToString("yyyy-MM-dd")
                   + "', '" + IDTypeHoliday + "', ( SELECT ID FROM Employee WHERE IDEmployee='" + safeEmpID + "') , '" + DateTime.Today.ToString("yyyy-MM-dd")
                   + "', '" + IDMainPOS + "' , '1', '1', " + this.isPeriode + ",  '" + PeriodeDebut.ToString("yyyy-MM-dd HH:mm:00")
                   + "', '" + PeriodeFin.ToString("yyyy-MM-dd HH:mm:00") + "' ) ,";
                // Strips the comma left after the single value tuple and ends the statement.
                CommandText=CommandText.TrimEnd(',');CommandText+=" ;";
               if ( SQLQuery.FnExecInsertQuery(CommandText))
               {
                   return true;
               }
               return false;
       }
        
    }
}
