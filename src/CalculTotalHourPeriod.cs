using System;
using System.IO;

namespace horaire
{
    /// <summary>
    /// Hours of one employee over [start, stop], both days included: the period counterpart of
    /// CalculTotalHourMonthly, with the same holiday rules.
    /// </summary>
    class CalculTotalHourPeriod
    {
        public float FnCalculTotalHourPeriodCloud(MainWindow frmParent, int EmpNo, DateTime start, DateTime stop)
        {
            return EZH_Planning_Horaire_Manager.GetTotalHoursWorkedForDaysPeriodInclusiveAndEmployee(start, stop, frmParent.emp[EmpNo]);
        }

        public float FnCalculTotalHourPeriod(MainWindow frmParent, int EmpNo, DateTime start, DateTime stop)
        {
            if (frmParent.isCloud)
            {
                return FnCalculTotalHourPeriodCloud(frmParent, EmpNo, start, stop);
            }
            float totalHour = 0f;
            for (DateTime CurrentDate = start.Date; CurrentDate <= stop.Date; CurrentDate = CurrentDate.AddDays(1))
            {
                // Same day key and file as CalculTotalHourMonthly: year and unpadded day of year.
                int dayKey = int.Parse(CurrentDate.ToString("yyyy") + CurrentDate.DayOfYear);
                string fileHoraire = "data\\historic\\" + dayKey + "." + frmParent.emp[EmpNo].EmpID + ".cal";
                if (frmParent.FnCheckHolidayDay(EmpNo, dayKey) || !new FileInfo(fileHoraire).Exists)
                {
                    continue;
                }
                try
                {
                    string typePlage;
                    // Line 0 counts when half day 51 is clear, line 2 when 52 is clear, line 1
                    // needs both.
                    bool clear51 = frmParent.FnCheckHolidayPlageType(EmpNo, dayKey, 51, out typePlage) == 0;
                    bool clear52 = frmParent.FnCheckHolidayPlageType(EmpNo, dayKey, 52, out typePlage) == 0;
                    using (StreamReader sr = new StreamReader(fileHoraire))
                    {
                        // Each place takes 9 lines: 3 hour lines, then 3 starts and 3 stops.
                        string texte = sr.ReadLine();
                        for (int n = 0; texte != null && n < frmParent.NbrActivePlace * 9; n++, texte = sr.ReadLine())
                        {
                            int p = n % 9;
                            if ((p == 0 && clear51) || (p == 1 && clear51 && clear52) || (p == 2 && clear52))
                                totalHour = totalHour + float.Parse(texte.Split(':')[1]);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            return totalHour;
        }
    }
}
