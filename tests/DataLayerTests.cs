using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using Xunit;

namespace horaire.Tests
{
    /// <summary>
    /// The data layer through the cloud stand-in (stubs/services.sh, stubs/run.sh).
    /// </summary>
    public class DataLayerTests
    {
        // Runs the step where a dot is the decimal separator and a comma groups digits.
        private static T UnderDotCulture<T>(Func<T> step)
        {
            // The culture is restored in finally, so a failing step cannot leave later tests
            // running under en-US.
            CultureInfo was = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                return step();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = was;
            }
        }

        [Fact]
        public void SelectAnswersRowsAndFieldsWithNullAsEmptyText()
        {
            // Fields are joined by '|' and every row ends with ';'. The NULL column leaves an
            // empty last field.
            Assert.Equal("0|Centre|;1|Gare|;", SQLQuery.FnExecSelectQuery("SELECT ID, LongName, NULL FROM POS ORDER BY ID ;"));
            Assert.Equal("Gare", SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT LongName FROM POS WHERE ID = ? ;", 1));
            Assert.Equal(2, SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM POS WHERE ID<99 ;"));
        }

        [Fact]
        public void WritesAnswerTrueAndAFailingStatementFalse()
        {
            Assert.True(SQLQuery.FnExecInsertQuery("INSERT INTO EZH_CA (IDMainPOS, DateCA, MontantCAAttendu) VALUES (?, ?, ?) ;", 1, "2026-01-05", "10.5"));
            Assert.True(SQLQuery.FnExecUpdateQuery("UPDATE EZH_CA SET MontantCAAttendu = '12.25' WHERE IDMainPOS = '1' AND DateCA = '2026-01-05' ;"));
            Assert.Equal(12.25f, EZHCA_Manager.GetListCAForWeek(new DateTime(2026, 1, 5)).Single().MontantCAAttendu);
            // The read is repeated under en-US, so the stored text "12.25" must parse the same
            // whatever the thread culture is.
            Assert.Equal(12.25f, UnderDotCulture(() => EZHCA_Manager.GetListCAForWeek(new DateTime(2026, 1, 5))).Single().MontantCAAttendu);
            // A failing statement gives false, and a failing select gives empty text; neither
            // throws.
            Assert.False(SQLQuery.FnExecInsertQuery("INSERT INTO NoSuchTable VALUES (1) ;"));
            Assert.Equal("", SQLQuery.FnExecSelectQuery("SELECT * FROM NoSuchTable ;"));
        }

        [Fact]
        public void EmployeeIsCreatedReadBackAndUpdated()
        {
            employe e = new employe("claire.dupont");
            e.FirstName = "Claire";
            e.LastName = "Dupont";
            e.Rate = 12.5f;
            e.BirthDate = "17051990";
            Assert.True(EmployeeManager.CreateOneEmployeeToDB(e, "QA01"));

            employe read = EmployeeManager.GetEmployeeForEmpID("claire.dupont");
            Assert.Equal("Claire", read.FirstName);
            Assert.Equal(12.5f, read.Rate);
            Assert.Equal("17051990", read.BirthDate);
            // CodeBarre is never set by the test, so creation must fill it.
            Assert.NotEqual("", read.CodeBarre);
            // An unknown ID gives null, not an empty employee.
            Assert.Null(EmployeeManager.GetEmployeeForEmpID("claire.absente"));

            read.LastName = "Durand";
            read.MaxHoursWeek = 37.5f;
            Assert.True(EmployeeManager.UpdateOneEmployeeToDB(read, "QA01"));
            Assert.Equal("Durand", EmployeeManager.GetEmployeeForEmpID("claire.dupont").LastName);
            // Both numbers come back from the store written with a dot.
            Assert.Equal("12.5|37.5", SQLQuery.FnExecSelectQuery("SELECT Rate, MaxHoursWeek FROM Employee WHERE IDEmployee = ? ;", "claire.dupont").TrimEnd(';'));
            Assert.Equal(37.5f, UnderDotCulture(() => EmployeeManager.GetEmployeeForEmpID("claire.dupont")).MaxHoursWeek);
        }

        [Fact]
        public void AcceptedHolidayIsListedWithItsType()
        {
            employe e = new employe("marc.lenoir");
            EmployeeManager.CreateOneEmployeeToDB(e, "QA01");
            EmpHoliday eh = new EmpHoliday("marc.lenoir", new DateTime(2026, 3, 2), "Vacances", 1, 0);
            Assert.True(eh.FnSaveToDB());

            EmpHoliday listed = EmpHolidayMgr.GetListAcceptedHolidaysForDateRangeAndEmployeeID(new DateTime(2026, 3, 1), new DateTime(2026, 3, 31), "marc.lenoir").Single();
            Assert.Equal(new DateTime(2026, 3, 2), listed.DateHoliday);
            Assert.Equal("marc.lenoir:02-03-2026:  VA:Vacances", listed.ToStringWeb(true));
            Assert.Contains(EmpHolidayMgr.GetListAcceptedHolidays(), h => h.EmpID == "marc.lenoir");
            // A single accepted day counts as 1 for the year starting on 1 January 2026.
            Assert.Equal(1, EmployeeManager.GetEmployeeAmountHolidayTakenPerYearFromDB(new DateTime(2026, 1, 1), "marc.lenoir"));
        }

        [Fact]
        public void HoursOfAPeriodAreSummedWithBothEndsIncluded()
        {
            employe e = new employe("lea.martin");
            EmployeeManager.CreateOneEmployeeToDB(e, "QA01");
            e.DBID = EmployeeManager.GetDBIDforEmpID("lea.martin");
            string insert = "INSERT INTO EZH_Planning_Horaire (DBIDEmp, DateTimeStart, DateTimeStop, PlageHoraire, IDMainPOS, HoursWorked, HSHHours) VALUES (?, ?, ?, ?, ?, ?, ?) ;";
            SQLQuery.FnExecInsertQuery(insert, e.DBID, "2026-02-02 09:00:00", "2026-02-02 16:30:00", 0, 0, "7.5", 0);
            SQLQuery.FnExecInsertQuery(insert, e.DBID, "2026-02-28 18:00:00", "2026-02-28 22:00:00", 2, 1, "4", 1);
            SQLQuery.FnExecInsertQuery(insert, e.DBID, "2026-03-01 09:00:00", "2026-03-01 12:00:00", 0, 0, "3", 0);

            // 7.5 + 4 = 11.5. The 28 February row counts even though it starts at 18:00 on the end
            // day, and the 3 h row of 1 March falls outside.
            Assert.Equal(11.5f, EZH_Planning_Horaire_Manager.GetTotalHoursWorkedForDaysPeriodInclusiveAndEmployee(new DateTime(2026, 2, 1), new DateTime(2026, 2, 28), e));
            // Only the 2 February row counts here. The 28 February row differs from it in
            // PlageHoraire, IDMainPOS and HSHHours.
            Assert.Equal(7.5f, e.getNbrHoursWorkedPerMonth("", new DateTime(2026, 2, 1), new DateTime(2026, 2, 28), 0, true));
            Assert.Equal(4f, e.getNbrHoursSupHSHPerDay("", new DateTime(2026, 2, 28), 1, true));
            Assert.Equal(7.5f, UnderDotCulture(() => EZH_Planning_Horaire_Manager.GetListPlanningHoraireForDaysPeriod(new DateTime(2026, 2, 2), new DateTime(2026, 2, 2))).Single(h => h.DBIDEmp == e.DBID).HoursWorked);
        }

        [Fact]
        public void ThePayrollReportOfASiteHoldsItsWorkedHoursAndItsLeave()
        {
            employe e = new employe("paul.paie");
            EmployeeManager.CreateOneEmployeeToDB(e, "QA01");
            e.DBID = EmployeeManager.GetDBIDforEmpID("paul.paie");
            SQLQuery.FnExecInsertQuery("INSERT INTO EmpHolidayType (ID, shortType, typeHoliday, SDW_CODE_NUMBERS, Active) VALUES (40, 'PP', 'Paie', '140', 0) ;");
            SQLQuery.FnExecInsertQuery("INSERT INTO EZH_Planning_Horaire (DBIDEmp, DateTimeStart, DateTimeStop, PlageHoraire, IDMainPOS, HoursWorked, TypeWork) VALUES (?, '2026-04-06 09:00:00', '2026-04-06 16:30:00', 0, 1, '7.5', 40) ;", e.DBID);
            SQLQuery.FnExecInsertQuery("INSERT INTO EmpHoliday (DateHoliday, TypeHoliday, IDEmployee, DateDemande, IDMainPOS, EtatDemande, PeriodeDebut, PeriodeFin) VALUES ('2026-04-07', 40, ?, '2026-04-01', 1, 1, '2026-04-07 09:00:00', '2026-04-07 13:00:00') ;", e.DBID);

            // Each day gives one line ended by "\r\n": first the worked day of 6 April, then the
            // leave of 7 April. Both use type 40, which is inserted with Active 0 and still shows,
            // along with its code 140.
            Assert.Equal("D20000000K202604061400750\r\nD20000000K202604071400400\r\n", SDW_Manager.GetReportForSDWPerPOS("1", new DateTime(2026, 4, 1)));
        }
    }
}
