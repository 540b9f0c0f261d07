using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace horaire
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Saves the displayed planning as the planning of week code week. Without the cloud it
        /// writes what FNLoadEmployee reads: with option 1 the employee list and files (fnSaveEmp)
        /// and the holidays, then each employee's seven day sheets and week letter. Employees set
        /// to status 0 are left out, which deletes them. In cloud mode each employee's stored
        /// hours of that week are replaced by the displayed ones.
        /// </summary>
        internal void FnSave(int week, int option, bool flag)
        {
            DateTime monday = FnGetMondayForWeek(week);
            if (isCloud)
            {
                for (int i = 0; i < NbrEmployee; i++)
                {
                    // With option 1 the list is saved too: an employee the cloud doesn't hold yet
                    // (the demo's) is created there, as NewEmployee does.
                    if (option == 1 && emp[i].DBID == null)
                    {
                        EmployeeManager.CreateOneEmployeeToDB(emp[i], CodeClient);
                        emp[i].DBID = EmployeeManager.GetDBIDforEmpID(emp[i].EmpID);
                    }
                    if (emp[i].DBID != null)
                    {
                        EZH_Planning_Horaire_Manager.ResetHoursForWeekAndEmp(monday, emp[i]);
                        EZH_Planning_Horaire_Manager.InsertListPlanningInDB(emp[i].GetListEZPlanningHoraireForCurrentData(monday));
                    }
                }
                return;
            }
            try
            {
                if (option == 1)
                {
                    fnSaveEmp(1);
                    FnWriteEmpHoliday();
                }
                for (int i = 0; i < NbrEmployee; i++)
                {
                    if (emp[i].getStatus() == 0)
                    {
                        continue;
                    }
                    // The letter shown for the displayed week, under the key of the target Monday.
                    string SW = monday.Year + monday.DayOfYear.ToString();
                    StreamWriter writepref = new StreamWriter(Path.Combine(SavedApplicationPath, "data\\predefweek\\" + SW + "." + emp[i].EmpID + ".def"), false, System.Text.Encoding.Default);
                    writepref.WriteLine("HORAIRE:" + CaseEmpHoraireNbr[i].Text);
                    writepref.Close();
                    for (int y = 0; y < 7; y++)
                    {
                        DateTime d = monday.AddDays(y);
                        SW = d.Year + d.DayOfYear.ToString();
                        StreamWriter wrfile = new StreamWriter(Path.Combine(SavedApplicationPath, "data\\historic\\" + SW + "." + emp[i].EmpID + ".cal"), false, System.Text.Encoding.Default);
                        // Per place: the 3 hours (":1" marks HSH hours), the 3 starts, the 3 stops.
                        for (int k = 0; k < NbrActivePlace; k++)
                        {
                            for (int tt = 0; tt < 3; tt++)
                            {
                                wrfile.WriteLine("Hours" + k + ":" + emp[i].TabHourDayN[k, y, tt] + (emp[i].TabHourTTHSH[k, y, tt] ? ":1" : ""));
                            }
                            for (int tt = 0; tt < 3; tt++)
                            {
                                wrfile.WriteLine("HoursStart" + k + ":" + emp[i].TabHourTTStartN[k, y, tt]);
                            }
                            for (int tt = 0; tt < 3; tt++)
                            {
                                wrfile.WriteLine("HoursStop" + k + ":" + emp[i].TabHourTTEndN[k, y, tt]);
                            }
                        }
                        wrfile.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                if (PgmConfig.Instance.getLanguage() == Language.FR)
                    MessageBox.Show("Erreur lors de la sauvegarde des données . " + "\r\n" + ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (PgmConfig.Instance.getLanguage() == Language.EN)
                    MessageBox.Show("Error while saving data . " + "\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes data\listeEmploye.dat ("NbrEmployee:N", then "filename:EmpID.emp") and, with
        /// option 1, each employee's file in the order FNLoadEmployee reads it: the first name on
        /// line 1 and the last name on line 2 (CreateEmployee takes them in that order), the colour
        /// as A:R:G:B, then the key:value lines of FnLoadEmpData. Status 0 employees are left out.
        /// </summary>
        internal void fnSaveEmp(int option)
        {
            List<int> kept = new List<int>();
            for (int i = 0; i < NbrEmployee; i++)
            {
                if (emp[i].getStatus() != 0)
                {
                    kept.Add(i);
                }
            }
            StreamWriter writelist = new StreamWriter(Path.Combine(SavedApplicationPath, "data\\listeEmploye.dat"), false, System.Text.Encoding.Default);
            writelist.WriteLine("NbrEmployee:" + kept.Count);
            foreach (int i in kept)
            {
                writelist.WriteLine("filename:" + emp[i].EmpID + ".emp");
            }
            writelist.Close();
            if (option != 1)
            {
                return;
            }
            foreach (int i in kept)
            {
                employe e = emp[i];
                StreamWriter w = new StreamWriter(Path.Combine(SavedApplicationPath, "data\\" + e.EmpID + ".emp"), false, System.Text.Encoding.Default);
                w.WriteLine("Prenom:" + e.FirstName);
                w.WriteLine("Nom:" + e.LastName);
                w.WriteLine("Telephone:" + e.getEmpPhone());
                w.WriteLine("Couleur:" + e.ColorA + ":" + e.ColorR + ":" + e.ColorG + ":" + e.ColorB);
                w.WriteLine("NumNat:" + e.NumNat);
                w.WriteLine("BirthDate:" + e.BirthDate);
                w.WriteLine("AddrStreet:" + e.AddrStreet);
                w.WriteLine("AddrNr:" + e.AddrNr);
                w.WriteLine("City:" + e.City);
                w.WriteLine("PostCode:" + e.PostCode);
                w.WriteLine("Transport:" + e.Transport);
                w.WriteLine("Telephone2:" + e.Telephone2);
                w.WriteLine("GSM:" + e.GSM);
                w.WriteLine("BirthPlace:" + e.BirthPlace);
                w.WriteLine("DateIn:" + e.DateIn);
                w.WriteLine("Langue:" + e.Langue);
                w.WriteLine("Nation:" + e.Nation);
                w.WriteLine("Sex:" + e.Sex);
                w.WriteLine("NoCardId:" + e.NoCardId);
                w.WriteLine("NoCompte:" + e.NoCompte);
                w.WriteLine("Extra:" + e.Extra);
                w.WriteLine("HrLetter:" + e.HrLetter);
                w.WriteLine("EMAIL:" + e.email);
                w.WriteLine("Etudiant:" + e.Etudiant);
                w.WriteLine("MaxHoursWeek:" + e.MaxHoursWeek);
                w.WriteLine("MaxHoursMonth:" + e.MaxHoursMonth);
                w.WriteLine("KM:" + e.KM);
                w.WriteLine("DateOut:" + e.DateOut);
                w.WriteLine("SISnr:" + e.SISnr);
                w.WriteLine("StartStuYear:" + e.StartStudentYear);
                w.WriteLine("StartStudentNbrDays:" + e.StartStudentNbrDays);
                w.WriteLine("StartStudentNbrDaysHoliday:" + e.StartStudentNbrDaysHoliday);
                w.WriteLine("PrimaryPlace:" + e.PrimaryPlace);
                w.WriteLine("NbrHolidayPerYear:" + e.NbrHolidayPerYear);
                w.WriteLine("PRINTCOL:" + e.PrintCol);
                w.WriteLine("rate:" + e.Rate);
                w.WriteLine("EmpID:" + e.EmpID);
                w.WriteLine("accompte:" + e.accompte);
                w.WriteLine("cohab:" + e.cohab);
                w.WriteLine("conjoint:" + e.conjoint);
                w.WriteLine("contrat:" + e.contrat);
                w.WriteLine("enfantACharge:" + e.enfantACharge);
                w.WriteLine("etatCivil:" + e.etatCivil);
                w.WriteLine("essai:" + e.essai);
                w.WriteLine("fonction:" + e.fonction);
                w.WriteLine("isOut:" + e.isOut);
                w.WriteLine("EXTRA_ETD:" + e.etudiantExtra);
                w.WriteLine("MANAGER:" + e.manager);
                w.WriteLine("MultiPOS:" + e.IsMultiPOS());
                w.Close();
            }
        }

        /// <summary>
        /// Writes data\calendar\employee_holidays.cal, one line per holiday of every employee:
        /// EmpID:ID(yyyyMMdd):IDBis(yyyyddd):WeekDay:TypeDay:HHMMStart:HHMMStop:Duration:TypeDayDetail
        /// (the free text last, since it may hold a ':').
        /// </summary>
        internal void FnWriteEmpHoliday()
        {
            StreamWriter w = new StreamWriter(Path.Combine(SavedApplicationPath, "data\\calendar\\employee_holidays.cal"), false, System.Text.Encoding.Default);
            for (int i = 0; i < NbrEmployee; i++)
            {
                for (int j = 0; j < emp[i].Nbrehd; j++)
                {
                    EmpHoliday h = emp[i].ehd[j];
                    w.WriteLine(emp[i].EmpID + ":" + h.ID + ":" + h.IDBis + ":" + h.WeekDay + ":" + h.TypeDay + ":" + h.HHMMStart + ":" + h.HHMMStop + ":" + h.Duration + ":" + h.TypeDayDetail);
                }
            }
            w.Close();
        }

        /// <summary>
        /// Employee i's holidays from data\calendar\employee_holidays.cal (FnWriteEmpHoliday).
        /// </summary>
        internal void FnLoadEmpHoliday(int i)
        {
            emp[i].Nbrehd = 0;
            foreach (string line in File.ReadAllLines(Path.Combine(SavedApplicationPath, "data\\calendar\\employee_holidays.cal"), System.Text.Encoding.Default))
            {
                string[] t = line.Split(new char[] { ':' }, 9);
                if (t.Length == 9 && t[0] == emp[i].EmpID)
                {
                    EmpHoliday h = new EmpHoliday(t[0], t[1], t[2], t[5], t[6]);
                    h.WeekDay = int.Parse(t[3]);
                    h.TypeDay = int.Parse(t[4]);
                    h.Duration = int.Parse(t[7]);
                    h.TypeDayDetail = t[8];
                    emp[i].ehd[emp[i].Nbrehd] = h;
                    emp[i].Nbrehd++;
                }
            }
        }

        /// <summary>
        /// Without a holiday file an employee starts with no holiday.
        /// </summary>
        internal void FnInitCalEmpHol(int i)
        {
            emp[i].Nbrehd = 0;
        }

        /// <summary>
        /// Clears period t of day d for every employee. Only the displayed week is held in memory,
        /// so each week number (FnCleanFullHoraire gives 1 and 2) clears that one.
        /// </summary>
        internal void FnCleanHoraire(int w, int d, int t)
        {
            for (int i = 0; i < NbrEmployee; i++)
            {
                for (int k = 0; k < NbrActivePlace; k++)
                {
                    emp[i].TabHourDayN[k, d, t] = 0;
                    emp[i].TabHourTTHSH[k, d, t] = false;
                }
                CalcHoursDaily(i, d);
            }
        }
    }
}
