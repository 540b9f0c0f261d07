using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace horaire
{
    /// <summary>
    /// Week planning per place, statistics and envelopes: the main window's part of them.
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Click on a place's name: its week planning (text, print, Excel, HTML).
        /// </summary>
        internal void LabelPlace_Click(object sender, EventArgs e)
        {
            int p = int.Parse(((Control)sender).Name.Split('|')[1]);
            FrmSummaryWeek frm = new FrmSummaryWeek(this, p, true);
            frm.ShowDialog();
        }

        /// <summary>
        /// The client's page on the cloud (/code/planning.php, as the weekly pages link it), where
        /// the weekly pages are sent.
        /// </summary>
        internal string getPlanningPHP()
        {
            return settingMgr.httpPath + CodeClientPerso + "/planning.php";
        }

        /// <summary>
        /// Type (EmpHoliday.TypeDay, TypeEmpHoliday) of the employee's day off on yyyyDDD (year and
        /// unpadded day of year), 0 when there is none.
        /// </summary>
        internal int FnCheckHolidayDayType(int k, int yyyyddd)
        {
            string s = yyyyddd.ToString();
            string yyyymmdd = new DateTime(int.Parse(s.Substring(0, 4)), 1, 1).AddDays(int.Parse(s.Substring(4)) - 1).ToString("yyyyMMdd");
            for (int i = 0; i < emp[k].Nbrehd; i++)
            {
                if (emp[k].ehd[i].ID == yyyymmdd)
                {
                    return emp[k].ehd[i].TypeDay;
                }
            }
            return 0;
        }

        /// <summary>
        /// Label of the type of the employee's day off ehd[i], e.g. "Jour de Vacance".
        /// </summary>
        internal string FnReturnTypeDayHoliday(int k, int i)
        {
            return ((TypeEmpHoliday)emp[k].ehd[i].TypeDay).ToString().Replace('_', ' ');
        }

        /// <summary>
        /// Name of a day off's Duration: 100 the whole day, 51 the morning, 52 the afternoon, 0 hours.
        /// </summary>
        internal string FnReturnDurationName(int duration)
        {
            if (PgmConfig.Instance.getLanguage() == Language.EN)
            {
                if (duration == 100) { return "Full day"; }
                if (duration == 51) { return "Morning"; }
                if (duration == 52) { return "Afternoon"; }
                return "Hours";
            }
            if (duration == 100) { return "Journée"; }
            if (duration == 51) { return "Matin"; }
            if (duration == 52) { return "Après-midi"; }
            return "Heures";
        }

        /// <summary>
        /// Reads the envelopes and their letters from data\envelop\envelop.dat: a line
        /// "ENVELOP:YYYY:MM" for each envelope, then "LETTRE:Type:SocNr:EmpType:PNom:Nom" for
        /// each of its letters, whose text file the Lettre names.
        /// </summary>
        private void FnLoadEnvelop()
        {
            NbrEnvelop = 0;
            FileInfo fi = new FileInfo(Path.Combine("data", "envelop", "envelop.dat"));
            fi.Directory.Create();
            if (!fi.Exists)
            {
                return;
            }
            StreamReader sr = new StreamReader(fi.FullName, Encoding.Default);
            string texte;
            while ((texte = sr.ReadLine()) != null)
            {
                string[] c = texte.Split(':');
                if (c[0] == "ENVELOP")
                {
                    myEnvelop[NbrEnvelop] = new Envelop(c[1], c[2]);
                    NbrEnvelop++;
                }
                else if (c[0] == "LETTRE" && NbrEnvelop > 0)
                {
                    if (c[1] == "0")
                    {
                        myEnvelop[NbrEnvelop - 1].FnCreateLetter(int.Parse(c[2]), int.Parse(c[3]));
                    }
                    else
                    {
                        myEnvelop[NbrEnvelop - 1].FnCreateLetter(c[4], c[5], int.Parse(c[3]), int.Parse(c[2]));
                    }
                }
            }
            sr.Close();
        }

        /// <summary>
        /// Files a document of the month for the social secretariat as the employee's letter in
        /// the month's envelope (made when there is none), for company SocNr: the letter's text
        /// file is written anew and the envelopes are saved. The envelope window has three
        /// company panels, so a later company gets no letter.
        /// </summary>
        internal void FnFileLetter(int month, int year, int SocNr, employe em, string text)
        {
            if (SocNr > 2)
            {
                return;
            }
            string MM = month < 10 ? "0" + month : month.ToString();
            int a = 0;
            while (a < NbrEnvelop && !(myEnvelop[a] != null && myEnvelop[a].YYYY == year.ToString() && myEnvelop[a].MM == MM))
            {
                a++;
            }
            if (a == NbrEnvelop)
            {
                myEnvelop[NbrEnvelop] = new Envelop(year.ToString(), MM);
                NbrEnvelop++;
            }
            // Staff type of the letter: 1 students, 2 extras, 0 the others (Temps plein).
            int l = myEnvelop[a].FnCreateLetter(em.FirstName, em.LastName, em.Etudiant ? 1 : (em.Extra == 1 ? 2 : 0), SocNr);
            StreamWriter sw = new StreamWriter(myEnvelop[a].myLettre[l].path, false, Encoding.Default);
            sw.WriteLine(text);
            sw.Close();
            FnWriteEnvelop();
        }

        internal void FnWriteEnvelop()
        {
            StreamWriter sw = new StreamWriter(Path.Combine("data", "envelop", "envelop.dat"), false, Encoding.Default);
            for (int a = 0; a < NbrEnvelop; a++)
            {
                if (myEnvelop[a] != null)
                {
                    sw.WriteLine("ENVELOP:" + myEnvelop[a].YYYY + ":" + myEnvelop[a].MM);
                    for (int l = 0; l < myEnvelop[a].NbrLettre; l++)
                    {
                        Lettre lt = myEnvelop[a].myLettre[l];
                        sw.WriteLine("LETTRE:" + lt.Type + ":" + lt.SocNr + ":" + lt.EmpType + ":" + lt.PNom + ":" + lt.Nom);
                    }
                }
            }
            sw.Close();
        }
    }
}
