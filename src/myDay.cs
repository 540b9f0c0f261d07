// ------------------------------------------------
// CLASS/CORPS/TABLE JOURNEE DE PLANNING HORAIRE
// ------------------------------------------------
namespace horaire
{
    public class myDay
    {
        public myDay(string id, string idBis)
        {
            // A new day starts as type 5 with no detail text, WeekDay 0, and is neither a school
            // holiday nor a closed day.
            ID = id;
            IDBis = idBis;
            WeekDay = 0;
            TypeDay = 5;
            TypeDayDetail = "";
            SchoolHoliday = false;
            ClosedDay = false;
        }
        internal string ID;
        internal string IDBis;
        internal int WeekDay;
        internal int TypeDay; // 0.Absent, 1.Malade, 2.Formation, 3.Congé, 4.Férié, 5.Prestée, 6.Récup, 7.Colloque, 8.Tit-Repas, 9.Jour APP //
        internal string TypeDayDetail;
        internal bool SchoolHoliday;
        internal bool ClosedDay;
    }
}
