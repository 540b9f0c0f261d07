/*
 * Holds one employee's recurring activity for a day of the week: start and stop times kept as
 * strings, an availability flag and a free-text detail, all set once by the constructor.
 */
namespace horaire
{
    class EmpRecActivity
    {
        internal string EmpID;
        internal bool dispo;
        internal string DOW;
        internal string HHMMSta;//Start Absent if PartDay
        internal string HHMMSto;
        internal string detail;
        public EmpRecActivity(string EmpID, string DOW, string HHMMSta, string HHMMSto, bool dispo,string detail)
        {
            this.EmpID = EmpID;
            this.DOW = DOW;
            this.HHMMSta = HHMMSta;
            this.HHMMSto = HHMMSto;
            this.dispo = dispo;
            this.detail = detail;
        }

    }
}
