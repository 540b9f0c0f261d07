/*
 * Sums an employee's worked hours for one calendar month. In cloud mode the sum comes from
 * EZH_Planning_Horaire_Manager over the month's first to last day. Otherwise it walks each day,
 * skips days that FnCheckHolidayDay flags, and reads that day's per-employee ".cal" file from the
 * data\historic folder under SavedApplicationPath. Each file holds a block per active place, and
 * up to three hour values per block are added, depending on the holiday slot codes for that day.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace horaire
{
    class CalculTotalHourMonthly
    {
        public float FnCalculTotalHourMonthlyCloud(MainWindow frmParent, int EmpNo, int month, int year)
        {
            DateTime CurrentDate = new DateTime(year, month, 1);
            DateTime EndDate = new DateTime();
            // Last day of the month, inclusive: February 2024 gives 2024-02-01 to 2024-02-29.
            EndDate = CurrentDate.AddMonths(1).AddDays(-1);

           float totalHour =  EZH_Planning_Horaire_Manager.GetTotalHoursWorkedForDaysPeriodInclusiveAndEmployee(CurrentDate, EndDate, frmParent.emp[EmpNo]);
            
            return totalHour;
        }
        public float FnCalculTotalHourMonthly(MainWindow frmParent, int EmpNo, int month, int year)
        {
           
            // Cloud mode returns early, so the local file layout below is never read in that mode.
            if (frmParent.isCloud)
            {
                return FnCalculTotalHourMonthlyCloud(frmParent, EmpNo, month, year);
            }
            DateTime CurrentDate = new DateTime(year, month, 1);
            DateTime EndDate = new DateTime();
            // Here the end is the first day of the next month and is excluded by the loop.
            // February 2024 stops before 2024-03-01, so 29 days are visited.
            EndDate = CurrentDate.AddMonths(1);
            
            float totalHour = 0f;
            // yyyyMMdd integers sort in date order, so this compares calendar days and ignores the
            // time of day.
            while (int.Parse(CurrentDate.ToString("yyyyMMdd")) < int.Parse(EndDate.ToString("yyyyMMdd")))
            {

                // The key is the year followed by the unpadded day of year, so 5 January 2024
                // gives 20245. The same key feeds the holiday checks and the file name.
                int dayKey = int.Parse(CurrentDate.ToString("yyyy") + CurrentDate.DayOfYear);
                if (frmParent.FnCheckHolidayDay(EmpNo, dayKey) == false)
                {
                    StreamReader sr = null;
                    // Any read or parse error ends that day's file quietly. Hours added before the
                    // error stay in the total.
                    try
                    {
                        string texte;

                        string[] sArray;
                        // opens a file for the employee
                        string fileHoraire = Path.Combine(frmParent.SavedApplicationPath, "data\\historic\\" + CurrentDate.ToString("yyyy") + CurrentDate.DayOfYear + "." + frmParent.emp[EmpNo].EmpID + ".cal");

                        FileInfo fiHoraire = new FileInfo(fileHoraire);

                        // A day with no file adds nothing.
                        if (fiHoraire.Exists)
                        {
                            FileStream fsHoraire = new FileStream(fileHoraire, FileMode.Open);

                            sr = new StreamReader(fsHoraire);

                            // Set when the file runs out, which stops the rest of the place
                            // blocks.
                            bool endZone = false;

                            // zone journaliere par departement
                            for (int d = 0; endZone == false && d < frmParent.NbrActivePlace; d++)
                            {
                                if (endZone == false)
                                {
                                    string typePlage = "0";

                                    // Three slot lines per place, each split on ':' with the hour
                                    // value at index 1.
                                    for (int p = 0; p < 3; p++)
                                    {
                                        texte = sr.ReadLine();

                                        if (texte == null)
                                            endZone = true;
                                        else
                                        {
                                            sArray = texte.Split(':');

                                            typePlage = string.Empty;

                                            // The first slot counts unless holiday code 51 is set
                                            // for the day.
                                            if (p == 0 && frmParent.FnCheckHolidayPlageType(EmpNo, int.Parse(CurrentDate.ToString("yyyy") + CurrentDate.DayOfYear), 51, out typePlage) == 0)
                                                totalHour = totalHour + float.Parse(sArray[1]);


                                            // The middle slot counts only when neither code 51 nor
                                            // code 52 is set.
                                            if (p == 1 &&
                                                frmParent.FnCheckHolidayPlageType(EmpNo, int.Parse(CurrentDate.ToString("yyyy") + CurrentDate.DayOfYear), 51, out typePlage) == 0 &&
                                                frmParent.FnCheckHolidayPlageType(EmpNo, int.Parse(CurrentDate.ToString("yyyy") + CurrentDate.DayOfYear), 52, out typePlage) == 0)
                                                totalHour = totalHour + float.Parse(sArray[1]);

                                            // The last slot counts unless code 52 is set.
                                            if (p == 2 && frmParent.FnCheckHolidayPlageType(EmpNo, int.Parse(CurrentDate.ToString("yyyy") + CurrentDate.DayOfYear), 52, out typePlage) == 0)
                                                totalHour = totalHour + float.Parse(sArray[1]);

                                        }

                                    }
                                    // p1,p2,p3
                                    for (int p = 0; endZone == false && p < 3; p++)
                                    {
                                        // Skips two more groups of three lines, so each place
                                        // block is nine lines long.
                                        texte = sr.ReadLine();
                                    }

                                    // p1,p2,p3
                                    for (int p = 0; endZone == false && p < 3; p++)
                                    {
                                        texte = sr.ReadLine();
                                    }

                                }

                            } // zone


                            fsHoraire.Close();
                            sr.Close();

                        }

                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        if (sr != null) sr.Close();
                    }
                }



                // Moves on to the next day, which includes days skipped as holidays.
                CurrentDate = CurrentDate.AddDays(1);
            } //fin while


            return (totalHour);
        }
    }
}
