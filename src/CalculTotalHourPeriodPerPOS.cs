using System;

namespace horaire
{
    /// <summary>
    /// Hours worked at one place over [start, stop], both days included, for one employee or
    /// for every one (statistics "Heures prestées par point de vente").
    /// </summary>
    class CalculTotalHourPeriodPerPOS
    {
        public float FnCalculTotalHourPeriodPerPOS(MainWindow frmParent, int EmpNo, int place, DateTime start, DateTime stop)
        {
            // Reads only the place's 9-line block of each day file, less its part-day holidays.
            return frmParent.emp[EmpNo].getNbrHoursWorkedPerMonth("", start, stop, place, frmParent.isCloud);
        }

        public float GetTotalHoursWorkedForDaysPeriodInclusiveAndPOS(MainWindow frmParent, DateTime start, DateTime stop, int place)
        {
            return EZH_Planning_Horaire_Manager.GetTotalHoursWorkedForDaysPeriodInclusiveAndPOS(start, stop, place);
        }

        public float GetTotalHoursWorkedForDaysPeriodInclusiveAndEmployeeAndPOS(MainWindow frmParent, int EmpNo, DateTime start, DateTime stop, int place)
        {
            return EZH_Planning_Horaire_Manager.GetTotalHoursWorkedForDaysPeriodInclusiveAndEmployeeAndPOS(start, stop, frmParent.emp[EmpNo], place);
        }
    }
}
