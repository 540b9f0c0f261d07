namespace horaire
{
    using System;
    using System.Windows.Forms;

    public partial class MainWindow : Form
    {
        /// <summary>
        /// True when the employee is off the whole day yyyyDDD (year, then day of the year
        /// unpadded): a holiday of Duration 100 in the employee's file, or one of the cloud that
        /// is not a period within that day.
        /// </summary>
        internal bool FnCheckHolidayDay(int k, int yyyyDDD)
        {
            string s = yyyyDDD.ToString();
            DateTime day = new DateTime(int.Parse(s.Substring(0, 4)), 1, 1).AddDays(int.Parse(s.Substring(4)) - 1);
            for (int i = 0; i < this.emp[k].Nbrehd; i++)
            {
                if (this.emp[k].ehd[i].ID == day.ToString("yyyyMMdd") && this.emp[k].ehd[i].Duration == 100)
                    return true;
            }
            foreach (EmpHoliday eh in this.emp[k].list_EmpHoliday)
            {
                if (eh.DateHoliday.Date == day && (!eh.isPeriode || eh.PeriodeDebut.Date != eh.PeriodeFin.Date))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 0 when the employee has no half-day holiday of the kind type (51 or 52) on the day
        /// yyyyDDD; otherwise type, with the holiday's code in typePlage.
        /// </summary>
        internal int FnCheckHolidayPlageType(int k, int yyyyDDD, int type, out string typePlage)
        {
            string s = yyyyDDD.ToString();
            string yyyymmdd = new DateTime(int.Parse(s.Substring(0, 4)), 1, 1).AddDays(int.Parse(s.Substring(4)) - 1).ToString("yyyyMMdd");
            typePlage = string.Empty;
            int idx = 0;
            for (int i = 0; i < this.emp[k].Nbrehd; i++)
            {
                if (this.emp[k].ehd[i].ID == yyyymmdd)
                {
                    if (this.emp[k].ehd[i].Duration == type)
                    {
                        typePlage = this.emp[k].getTypeDay(yyyymmdd, idx);
                        return type;
                    }
                    idx++;
                }
            }
            return 0;
        }

        // S : weekly summary of the employee of the row (Name "BtnPrtHebdo|k")
        internal void BtnPrtHebdo_Click(object sender, EventArgs e)
        {
            if ((sender as Button).Name.Contains("|"))
            {
                int k = int.Parse((sender as Button).Name.Split('|')[1]);
                CalcHoursWeek(k);
                ResumeHourWeek resumeHourWeek = new ResumeHourWeek(this, k, 0, ReportToXLS);
                resumeHourWeek.ShowDialog();
            }
        }
    }
}
