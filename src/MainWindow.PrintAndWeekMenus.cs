/*
 * Runs the main window's print and mail buttons, labels the week copy and load menus, formats
 * times, and reads or writes small schedule text files. The print and mail handlers walk the
 * employees by index, keep those whose print checkbox is ticked, and open ResumeHourWeek or
 * ResumeHourMonth dialogs one at a time. Each dialog is opened with ShowDialog, so the next one
 * opens only after the current one closes. FnInitMnu shifts the current week by a week offset and
 * writes the resulting start date into one pair of Save/Load menu items. FnLoadXLines fills the
 * weekly and monthly header tables from extralines.dat. FnWriteDummyCal and FnWriteDummyCalWeek
 * write the TabHoraireNStart and TabHoraireNStop values, for one day or all seven, as text lines
 * under data/historic.
 */
namespace horaire {
    using System;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Threading;

    public partial class MainWindow : Form {

        // BT/03 : Mail Planning
        private void BTMailGenWeeklyPlanning_Click(Object sender, EventArgs e) {
            int[] tmpEmpToReport;
            // Collects one warning line per ticked employee whose email is empty. It stays empty
            // when there is nothing to report, and the check before the message box relies on
            // that.
            String strMail = "";
            // The buffer is sized by settingMgr.MaxEmpDALDENIA and must hold at least two
            // entries. Only indexes 0 and 1 are written here.
            tmpEmpToReport = new int[settingMgr.MaxEmpDALDENIA];
            // Counts every ticked employee, with or without an email, so that an empty selection
            // can be told apart from a selection whose addresses are all missing.
            int NbrEmpSelected = 0;
            // CaseEmpChkBxPrint and emp are read with the same index k, so the checkbox at
            // position k belongs to employee k.
            for (int k = 0; k < NbrEmployee; k++) {
                if (CaseEmpChkBxPrint[k].Checked == true) { // check for selected employee

                    NbrEmpSelected++;
                    // Only an empty string counts as missing here; any other text is taken as an
                    // address and the weekly dialog is opened.
                    if (emp[k].email != "") { // valid email
                        tmpEmpToReport[0] = k;
                        tmpEmpToReport[1] = 99; // dummy! if tbl bigger, no functionality
                        // Opens one modal weekly dialog per employee who has an email, passing k
                        // directly and null for the employee list. Because of ShowDialog,
                        // employees are handled strictly in index order, one dialog after another.
                        ResumeHourWeek resumeHourWeek1 = new ResumeHourWeek(this, k, 0, null, false, true);
                        resumeHourWeek1.ShowDialog();
                    }
                    else {
                        // Only FR and EN add a warning line. With any other language setting, a
                        // missing email adds nothing and no warning appears for that employee.
                        if (PgmConfig.Instance.getLanguage() == Language.FR) {
                            strMail = strMail + "Email incomplet pour:" + emp[k].FirstName + " " + emp[k].LastName + "\r\n";
                        } else if (PgmConfig.Instance.getLanguage() == Language.EN) {
                            strMail = strMail + "Incomplet email address for :" + emp[k].FirstName + " " + emp[k].LastName + "\r\n";
                        }
                    }

                }
            }
            // When nothing is ticked, strMail is still empty at this point, so it is replaced by a
            // usage hint. The same warning box then serves as help for the button.
            if (NbrEmpSelected == 0) {
                if (PgmConfig.Instance.getLanguage() == Language.FR) {
                    strMail = "Ce bouton permet d'envoyer l'horaire de la semaine affichée aux travailleurs sélectionnés.\r\nVeuillez remplir les adresses emails des travailleurs via leurs fiches.\r\nVeuillez ensuite cocher la case correspondant aux travailleurs";
                } else if (PgmConfig.Instance.getLanguage() == Language.EN) {
                    strMail = "This buttons allows you to send the weekly planning to the workers.\r\nPlease fill in the email address of the workers.\r\nThen, please select the workers and click on this button.";
                }
            }


            if (strMail != "") { // problem(s) were detected
                MessageBox.Show(strMail, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }


        // BT/02 : Monthly print
        private void BTMGen_Click(Object sender, EventArgs e) {

            // Stays empty if WeekMonth is outside 1 to 12 or the language is neither FR nor EN.
            // The empty name is still passed to the monthly report.
            string monthName = "";
            // WeekMonth is read as a 1-based month number. For example, 3 gives "Mars" in French
            // or "March" in English, and 8 gives "Aout" or "August".
            switch (WeekMonth) {
                case 1:
                    if (PgmConfig.Instance.getLanguage() == Language.FR)
                        monthName = "Janvier";
                    else if (PgmConfig.Instance.getLanguage() == Language.EN)
                        monthName = "January";
                    break;
                case 2:
                    if (PgmConfig.Instance.getLanguage() == Language.FR)
                        monthName = "Février";
                    else if (PgmConfig.Instance.getLanguage() == Language.EN)
                        monthName = "February";
                    break;
                case 3:
                    if (PgmConfig.Instance.getLanguage() == Language.FR)
                        monthName = "Mars";
                    else if (PgmConfig.Instance.getLanguage() == Language.EN)
                        monthName = "March";
                    break;
                case 4:
                    if (PgmConfig.Instance.getLanguage() == Language.FR)
                        monthName = "Avril";
                    else if (PgmConfig.Instance.getLanguage() == Language.EN)
                        monthName = "April";
                    break;
                case 5:
                    if (PgmConfig.Instance.getLanguage() == Language.FR)
                        monthName = "Mai";
                    else if (PgmConfig.Instance.getLanguage() == Language.EN)
                        monthName = "May";
                    break;
                case 6:
                    if (PgmConfig.Instance.getLanguage() == Language.FR)
                        monthName = "Juin";
                    else if (PgmConfig.Instance.getLanguage() == Language.EN)
                        monthName = "June";
                    break;
                case 7:
                    if (PgmConfig.Instance.getLanguage() == Language.FR)
                        monthName = "Juillet";
                    else if (PgmConfig.Instance.getLanguage() == Language.EN)
                        monthName = "July";
                    break;
                case 8:
                    if (PgmConfig.Instance.getLanguage() == Language.FR)
                        monthName = "Aout";
                    else if (PgmConfig.Instance.getLanguage() == Language.EN)
                        monthName = "August";
                    break;
                case 9:
                    if (PgmConfig.Instance.getLanguage() == Language.FR)
                        monthName = "Septembre";
                    else if (PgmConfig.Instance.getLanguage() == Language.EN)
                        monthName = "September";
                    break;
                case 10:
                    if (PgmConfig.Instance.getLanguage() == Language.FR)
                        monthName = "Octobre";
                    else if (PgmConfig.Instance.getLanguage() == Language.EN)
                        monthName = "October";
                    break;
                case 11:
                    if (PgmConfig.Instance.getLanguage() == Language.FR)
                        monthName = "Novembre";
                    else if (PgmConfig.Instance.getLanguage() == Language.EN)
                        monthName = "November";
                    break;
                case 12:
                    if (PgmConfig.Instance.getLanguage() == Language.FR)
                        monthName = "Décembre";
                    else if (PgmConfig.Instance.getLanguage() == Language.EN)
                        monthName = "December";
                    break;
            }

            // One monthly dialog is opened per ticked employee, in index order. Employees who are
            // not ticked are skipped without any message.
            for (int k = 0; k < NbrEmployee; k++) {
                if (CaseEmpChkBxPrint[k].Checked == true) { // check for selected employee
                    // The same month, year, month name, "Tous", 0 and ReportToXLS values go to
                    // every employee's report; only the employee index k changes.
                    ResumeHourMonth resumeHourMonth1 = new ResumeHourMonth(this, k, WeekMonth, WeekYear, monthName, "Tous", 0, ReportToXLS);
                    resumeHourMonth1.ShowDialog();
                    // Waits about half a second after each monthly dialog closes, before the next
                    // ticked employee's dialog is opened.
                    Thread.Sleep(501);
                }
            }

        }

        // BT/01 : Weekly print (new)
        private void BTPGen_Click(Object sender, EventArgs e) {

            // Counts employees queued for the current page only. It is reset to zero each time a
            // page is printed, so it is never the overall total.
            int NbrEmpSelected = 0;
            int[] tmpEmpToReport;
            // Each slot holds an employee index, and 99 marks an empty slot. Only the first
            // NbrListingWeekPerPage slots are reset, so that count must not exceed MaxEmpDALDENIA
            // or this loop runs past the array.
            tmpEmpToReport = new int[settingMgr.MaxEmpDALDENIA];
            for (int j = 0; j < NbrListingWeekPerPage; j++) {
                tmpEmpToReport[j] = 99;
            }


            for (int k = 0; k < NbrEmployee; k++) {
                if (CaseEmpChkBxPrint[k].Checked == true) { // check for selected employee

                    // Stores the employee index in the next free slot before the counter moves on,
                    // so slots 0 to NbrEmpSelected-1 always hold the queued employees.
                    tmpEmpToReport[NbrEmpSelected] = k;
                    NbrEmpSelected++;

                    // Prints a page when it is full or when the last employee is reached. For
                    // example, with 3 per page and employees 0, 2, 5 and 6 ticked out of 7, the
                    // first page holds 0, 2 and 5, and employee 6 is printed alone when k is 6.
                    if (NbrEmpSelected == NbrListingWeekPerPage || k == NbrEmployee - 1) { // has selected the max number of listing per page

                        // Passes k, the last employee placed on this page, together with the whole
                        // slot array. Slots that were not filled still hold 99.
                        ResumeHourWeek resumeHourWeek = new ResumeHourWeek(this, k, 0, tmpEmpToReport, ReportToXLS);
                        resumeHourWeek.ShowDialog();

                        // After a page is printed, the counter and slots are reset so the next
                        // page starts empty.
                        NbrEmpSelected = 0; // re_init those variables
                        for (int j = 0; j < NbrListingWeekPerPage; j++) {
                            tmpEmpToReport[j] = 99;
                        }
                    }

                }
            }

            // Prints a partial last page when the last employee in the list was not ticked,
            // because then the flush inside the loop never fires for it. For example, with 7
            // employees, 3 per page and only 0 and 2 ticked, both are printed here, with slot 0
            // passed as the employee.
            if (NbrEmpSelected > 0) { // plusieurs dans le dernier print du while
                ResumeHourWeek resumeHourWeek1 = new ResumeHourWeek(this, tmpEmpToReport[0], 0, tmpEmpToReport, ReportToXLS);
                resumeHourWeek1.ShowDialog();
                Thread.Sleep(501);
            }

        }

        // BTTest
        private void BTTest_Click(Object sender, EventArgs e) {
        }

        private void FnCleanFullHoraire() {

            // k takes the values 1 and 2, j runs over the 7 days and i over 3 events, so
            // FnCleanHoraire is called 2 × 7 × 3 = 42 times.
            for (int k = 1; k <= 2; k++) {  // boucle sur les semaines
                for (int j = 0; j < 7; j++) {  // boucle sur les 7 jours de la semaine
                    for (int i = 0; i < 3; i++) { // boucle sur les 3 X 2 événements" d'horaire
                        FnCleanHoraire(k, j, i);
                    }
                }
            }
        }

        private int FNCheckWeekNbr() {
            // Uses integer division, so the remainder is dropped. For example, 45 gives 6 and 6
            // gives 0.
            return ACTUALDAYOFYEAR / 7;

        }

        /// <summary>
        /// week is an offset from the current week. Values 0 to 4 mean this week up to four weeks
        /// ahead, and 999 down to 996 mean one to four weeks back, read as 1000 minus week. Only
        /// the menu pair for that offset gets new text.
        /// </summary>
        private void FnInitMnu(int week) {
            int tempday; //= 0;
            int tmpYear = year;
            MonthCalc = date.Month;
            int currDayOfYear;
            // Starts from today minus dow; the same week offset is then applied to this
            // day-of-year counter and to the date taken from the table.
            currDayOfYear = today - dow;
            DateTime[] tmpTabDateCorr = new DateTime[7];

            // Runs only once. Only the first day of the week, entry 0, is converted and shifted,
            // and only that entry is read below.
            for (int k = 0; k < 1; k++) {
                tmpTabDateCorr[k] = TranslateDate.TranslateStringToDate(TabDateWeekYYYYMMDD[k]);
                if (week > 500) {
                    // Backward offsets go back in steps of seven days. For example, 998 gives 1000
                    // - 998 = 2, so AddDays(-14).
                    tmpTabDateCorr[k] = tmpTabDateCorr[k].AddDays((-7) * (1000 - (week)));
                }
                else tmpTabDateCorr[k] = tmpTabDateCorr[k].AddDays((7) * (week));
            }
            if (week > 500) {
                // Applies the same shift to the day-of-year counter. For example, week 3 adds 21
                // and week 999 subtracts 7.
                currDayOfYear = currDayOfYear - 7 * (1000 - (week));
            }
            else
                currDayOfYear = currDayOfYear + 7 * (week);



            // Moves the counter into the 0 to totalday-1 range checked below, which is also the
            // index range used for tabDateCorr and tabMonthCorr.
            currDayOfYear = currDayOfYear - 1;
            // Wraps back into the previous year. For example, with totaldayprev 365 and a counter
            // of -3, the result is 365 - 3 + 1 = 363 and tmpYear drops by one.
            if (currDayOfYear < 0) {
                currDayOfYear = totaldayprev + currDayOfYear + 1;
                tmpYear = tmpYear - 1;
            }
            else if (currDayOfYear > totalday - 1) {
                // Wraps forward into the next year, only once. For example, with totalday 365 and
                // a counter of 370, the result is 5.
                currDayOfYear = currDayOfYear - totalday;
                tmpYear = tmpYear + 1;
            }
            tempday = currDayOfYear;

            // Only cloud mode in French uses the real date from TabDateWeekYYYYMMDD, shown as
            // dd-MM-yyyy. Cloud mode in English falls to the else branch and uses the day and
            // month lookup tables.
            if (isCloud && PgmConfig.Instance.getLanguage() == Language.FR) {


                String LabelCopyText, LabelLoadText;
                LabelCopyText = "Recopier pour la semaine du   ";
                LabelLoadText = "Afficher pour la semaine du   ";
                MnuSaveWeek.Text = LabelCopyText + ":" + tmpTabDateCorr[0].ToString("dd-MM-yyyy");
                MnuLoadCurr.Text = LabelLoadText + ":" + tmpTabDateCorr[0].ToString("dd-MM-yyyy");


                // Each listed offset maps to one Save item and one Load item; 999 to 996 are the
                // backward offsets.
                switch (week) {
                    case 0:
                        MnuSaveWeek.Text = LabelCopyText + ":" + tmpTabDateCorr[0].ToString("dd-MM-yyyy");
                        MnuLoadCurr.Text = LabelLoadText + ":" + tmpTabDateCorr[0].ToString("dd-MM-yyyy");
                        break;
                    case 1:
                        MnuSaveNextWeek.Text = LabelCopyText + ":" + tmpTabDateCorr[0].ToString("dd-MM-yyyy");
                        MnuLoadNextWeek.Text = LabelLoadText + ":" + tmpTabDateCorr[0].ToString("dd-MM-yyyy");
                        break;
                    case 2:
                        MnuSaveNext2Week.Text = LabelCopyText + ":" + tmpTabDateCorr[0].ToString("dd-MM-yyyy");
                        MnuLoadNext2Week.Text = LabelLoadText + ":" + tmpTabDateCorr[0].ToString("dd-MM-yyyy");
                        break;
                    case 3:
                        MnuSaveNext3Week.Text = LabelCopyText + ":" + tmpTabDateCorr[0].ToString("dd-MM-yyyy");
                        MnuLoadNext3Week.Text = LabelLoadText + ":" + tmpTabDateCorr[0].ToString("dd-MM-yyyy");
                        break;
                    case 4:
                        MnuSaveNext4Week.Text = LabelCopyText + ":" + tmpTabDateCorr[0].ToString("dd-MM-yyyy");
                        MnuLoadNext4Week.Text = LabelLoadText + ":" + tmpTabDateCorr[0].ToString("dd-MM-yyyy");
                        break;
                    // affichage de la semaine precedente , puis la 2, puis2eme mois. pour copier ou affficher
                    case 999:
                        MnuSavePrec.Text = LabelCopyText + ":" + tmpTabDateCorr[0].ToString("dd-MM-yyyy");
                        MnuLoadPrev.Text = LabelLoadText + ":" + tmpTabDateCorr[0].ToString("dd-MM-yyyy");
                        break;
                    case 998:
                        MnuSaveMin2.Text = LabelCopyText + ":" + tmpTabDateCorr[0].ToString("dd-MM-yyyy");
                        MnuLoadPrev2Week.Text = LabelLoadText + ":" + tmpTabDateCorr[0].ToString("dd-MM-yyyy");
                        break;
                    case 997:
                        MnuSaveMin3.Text = LabelCopyText + ":" + tmpTabDateCorr[0].ToString("dd-MM-yyyy");
                        MnuLoadPrev3Week.Text = LabelLoadText + ":" + tmpTabDateCorr[0].ToString("dd-MM-yyyy");
                        break;
                    case 996:
                        MnuSaveMin4.Text = LabelCopyText + ":" + tmpTabDateCorr[0].ToString("dd-MM-yyyy");
                        MnuLoadPrev4Week.Text = LabelLoadText + ":" + tmpTabDateCorr[0].ToString("dd-MM-yyyy");
                        break;



                }

            }
            else {
                if (PgmConfig.Instance.getLanguage() == Language.FR) {

                    String LabelCopyText, LabelLoadText;
                    LabelCopyText = "Recopier pour la semaine du   ";
                    LabelLoadText = "Afficher pour la semaine du   ";

                    switch (week) {
                        case 0:
                            // Day and month come from two parallel tables read at the same tempday
                            // index, shown as day/month and followed by a relative label.
                            MnuSaveWeek.Text = LabelCopyText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : cette semaine ";
                            MnuLoadCurr.Text = LabelLoadText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : cette semaine ";
                            break;

                        case 1:
                            MnuSaveNextWeek.Text = LabelCopyText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : semaine prochaine ";
                            MnuLoadNextWeek.Text = LabelLoadText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : semaine prochaine ";
                            break;
                        case 2:
                            MnuSaveNext2Week.Text = LabelCopyText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : dans 2 semaines ";
                            MnuLoadNext2Week.Text = LabelLoadText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : dans 2 semaines ";
                            break;
                        case 3:
                            MnuSaveNext3Week.Text = LabelCopyText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : dans 3 semaines ";
                            MnuLoadNext3Week.Text = LabelLoadText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : dans 3 semaines ";
                            break;
                        case 4:
                            MnuSaveNext4Week.Text = LabelCopyText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : dans 4 semaines ";
                            MnuLoadNext4Week.Text = LabelLoadText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : dans 4 semaines ";
                            break;
                        // affichage de la semaine precedente , puis la 2, puis2eme mois. pour copier ou affficher
                        case 999:
                            MnuSavePrec.Text = LabelCopyText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : semaine précédente ";
                            MnuLoadPrev.Text = LabelLoadText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : semaine précédente ";
                            break;
                        case 998:
                            MnuSaveMin2.Text = LabelCopyText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : il y a 2 semaines ";
                            MnuLoadPrev2Week.Text = LabelLoadText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : il y a 2 semaines  ";
                            break;
                        case 997:
                            MnuSaveMin3.Text = LabelCopyText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : il y a 3 semaines ";
                            MnuLoadPrev3Week.Text = LabelLoadText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : il y a 3 semaines ";
                            break;
                        case 996:
                            MnuSaveMin4.Text = LabelCopyText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : il y a 4 semaines ";
                            MnuLoadPrev4Week.Text = LabelLoadText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : il y a 4 semaines ";
                            break;
                    }
                }

                else if (PgmConfig.Instance.getLanguage() == Language.EN) {

                    String LabelCopyText, LabelLoadText;
                    LabelCopyText = "Copy for the week   ";
                    LabelLoadText = "Load for the week   ";
                    switch (week) {
                        case 0:
                            MnuSaveWeek.Text = LabelCopyText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : This week";
                            MnuLoadCurr.Text = LabelLoadText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : This week ";
                            break;

                        case 1:
                            MnuSaveNextWeek.Text = LabelCopyText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : next week   ";
                            MnuLoadNextWeek.Text = LabelLoadText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : nextweek   ";
                            break;
                        case 2:
                            MnuSaveNext2Week.Text = LabelCopyText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : in 2 weeks ";
                            MnuLoadNext2Week.Text = LabelLoadText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : in 2 weeks ";
                            break;
                        case 3:
                            MnuSaveNext3Week.Text = LabelCopyText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : in 3 weeks ";
                            MnuLoadNext3Week.Text = LabelLoadText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : in 3 weeks ";
                            break;
                        case 4:
                            MnuSaveNext4Week.Text = LabelCopyText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : in 4 weeks ";
                            MnuLoadNext4Week.Text = LabelLoadText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : in 4 weeks ";
                            break;
                        // affichage de la semaine precedente , puis la 2, puis2eme mois. pour copier ou affficher
                        case 999:
                            MnuSavePrec.Text = LabelCopyText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : last week   ";
                            MnuLoadPrev.Text = LabelLoadText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : last week   ";
                            break;
                        case 998:
                            MnuSaveMin2.Text = LabelCopyText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : 2 weeks ago";
                            MnuLoadPrev2Week.Text = LabelLoadText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : 2 weeks ago ";
                            break;
                        case 997:
                            MnuSaveMin3.Text = LabelCopyText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : 3 weeks ago ";
                            MnuLoadPrev3Week.Text = LabelLoadText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : 3 weeks ago ";
                            break;
                        case 996:
                            MnuSaveMin4.Text = LabelCopyText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : 4 weeks ago";
                            MnuLoadPrev4Week.Text = LabelLoadText + tabDateCorr[tempday] + "/" + tabMonthCorr[tempday] + "   : 4 weeks ago";
                            break;
                    }

                }
            }


        }

        // convert time from XXXX into XX:XX
        private string FnFormatTime(int t) {
            string tmp = "";

            // Subtracts 2400 only once. For example, 2530 becomes 130, which then gives "0130".
            if (t >= 2400) {
                t = t - 2400;
            }

            // The result is four digits with no separator. For example, 745 gives "0" + "7" + "45"
            // = "0745".
            if (t.ToString().Length == 3) { // for eg 745
                tmp = "0" + t.ToString().Substring(0, 1) + t.ToString().Substring(1, 2);
            }
            else if (t.ToString().Length == 2) { // for eg 55 ( ie 55 minutes, eg 8h = 800
                // Two-digit values are minutes past midnight. For example, 55 gives "0055".
                tmp = "00" + t.ToString().Substring(0, 2);
            }
            else
                if (t.ToString().Length == 1) { // for eg 0 or 5
                    // One-digit values are padded with three zeros. For example, 5 gives "0005"
                    // and 0 gives "0000".
                    tmp = "000" + t.ToString();
                }
                else {
                    // Four-digit values keep their first two and next two digits. For example,
                    // 1830 stays "1830".
                    tmp = t.ToString().Substring(0, 2) + t.ToString().Substring(2, 2);
                }
            return tmp;
        }

        // saveweek
        private void MnuSemSave_Click(object sender, EventArgs e) {
            // Menu handler that passes the week being edited, WorkingWeek, to FnSave.
            FnSave(WorkingWeek, 1, false);
        }

        // extralines.dat : management
        private void MnuXLines_Click(Object sender, EventArgs e) {
            // Opens the extralines editor modally and passes this window to it.
            extralines f_extralines = new extralines(this);
            f_extralines.ShowDialog();
        }

        // function qui charge le fichier extralines.dat
        internal void FnLoadXLines() {

            string line;
            string[] splitString;
            string fcexline = "";    // path of the extralines.dat file
            // Relative path, so it is resolved against the process's current directory. The dummy
            // files below are placed under SavedApplicationPath instead.
            fcexline = @"data//cfg//extralines.dat";     // path + filename of the extra lines file

            FileInfo myFile = new FileInfo(fcexline);
            if (myFile.Exists) {
                StreamReader srcalfile = null;
                try {

                    FileStream finfile = new FileStream(fcexline, FileMode.Open);
                    srcalfile = new StreamReader(finfile);

                    // The file is expected to hold three weekly lines, then three monthly lines.
                    // From each line only the text between the first and second colon is kept.
                    for (int k = 0; k < 3; k++) { // 3 weekly lines
                        line = srcalfile.ReadLine();
                        // A line without a colon makes index 1 fail, and a file with fewer than
                        // six lines makes ReadLine return null. Both cases end in the catch below.
                        splitString = line.Split(':');
                        TabTopWeekly[k] = splitString[1];
                    }
                    for (int m = 0; m < 3; m++) { // 3 monthly lines
                        line = srcalfile.ReadLine();
                        splitString = line.Split(':');
                        TabTopMonthly[m] = splitString[1];
                    }

                    srcalfile.Close();
                    finfile.Close();

                }
                catch (Exception em) {
                    // On failure, the entries already read stay in the tables and the remaining
                    // ones keep their earlier values. The message includes the exception text.
                    MessageBox.Show("Erreur pendant le chargement du fichier Entetes\r\n" + em);

                }
                finally {
                    // Runs on every path, including after an exception part-way through reading.
                    // Closing the reader also closes the FileStream under it.
                    if (srcalfile != null) srcalfile.Close();
                }
            } // fin du if myfile.exists
            else {
                // Without the file, all six header entries are set to empty strings, so later
                // printing finds text in every slot.
                for (int k = 0; k < 3; k++) { // 3 weekly lines
                    TabTopWeekly[k] = "";
                }
                for (int m = 0; m < 3; m++) { // 3 monthly lines
                    TabTopMonthly[m] = "";
                }
            }

        }

        // cration d'un historique pour echanges cloud / stand alone
        internal void FnWriteDummyCal(int d) {
            try {
                string filename = "";
                // Built from SavedApplicationPath, so the file lands in the application's
                // data\historic folder whatever the current directory is.
                filename = Path.Combine(SavedApplicationPath, "data\\historic\\dummy.cal");




                // false overwrites any existing dummy.cal. Encoding.Default writes in the
                // platform's default encoding.
                StreamWriter wrfile = new StreamWriter(filename, false, System.Text.Encoding.Default);  // false : overwrite

                // Writes a nine-line block for each active place k: three "Hours" lines set to 0,
                // then the three start times and three stop times for day d. Keys repeat within a
                // block, so a reader must rely on line order. With 2 places the file has 18 lines.
                for (int k = 0; k < NbrActivePlace; k++) { // boucle sur les lignes
                    wrfile.WriteLine("Hours" + k + ":0");
                    wrfile.WriteLine("Hours" + k + ":0");
                    wrfile.WriteLine("Hours" + k + ":0");
                    // first number :position, second number day, third is event1
                    wrfile.WriteLine("HoursStart" + k + ":" + TabHoraireNStart[k, d, 0]);
                    wrfile.WriteLine("HoursStart" + k + ":" + TabHoraireNStart[k, d, 1]);
                    wrfile.WriteLine("HoursStart" + k + ":" + TabHoraireNStart[k, d, 2]);
                    wrfile.WriteLine("HoursStop" + k + ":" + TabHoraireNStop[k, d, 0]);
                    wrfile.WriteLine("HoursStop" + k + ":" + TabHoraireNStop[k, d, 1]);
                    wrfile.WriteLine("HoursStop" + k + ":" + TabHoraireNStop[k, d, 2]);



                }



                wrfile.Close();

            }
            catch (Exception ew) {
                // Any failure, such as a missing data\historic folder, is shown in a message box
                // and not passed on to the caller.
                MessageBox.Show("Erreur durant l ecriture de dummy.cal : \r\n" + ew);
            }


        }

        // pour les copies pour le cloud : dummyweek
        internal void FnWriteDummyCalWeek() {
            try {
                // Uses forward slashes, which Windows paths also accept. The existing file is
                // overwritten.
                string filename = Path.Combine(SavedApplicationPath, "data/historic/dummyweek.cal");


                StreamWriter wrfile = new StreamWriter(filename, false, System.Text.Encoding.Default);

                // Places form the outer loop and days the inner one. Each place gets seven
                // nine-line blocks, for days 0 to 6, which is 63 lines per place, so 3 places give
                // 189 lines.
                for (int k = 0; k < NbrActivePlace; k++) { // boucle sur les lignes
                    for (int j = 0; j < 7; j++) {
                        wrfile.WriteLine("Hours" + k + ":0");
                        wrfile.WriteLine("Hours" + k + ":0");
                        wrfile.WriteLine("Hours" + k + ":0");
                        wrfile.WriteLine("HoursStart" + k + ":" + TabHoraireNStart[k, j, 0]);
                        wrfile.WriteLine("HoursStart" + k + ":" + TabHoraireNStart[k, j, 1]);
                        wrfile.WriteLine("HoursStart" + k + ":" + TabHoraireNStart[k, j, 2]);
                        wrfile.WriteLine("HoursStop" + k + ":" + TabHoraireNStop[k, j, 0]);
                        wrfile.WriteLine("HoursStop" + k + ":" + TabHoraireNStop[k, j, 1]);
                        wrfile.WriteLine("HoursStop" + k + ":" + TabHoraireNStop[k, j, 2]);

                    }

                }



                wrfile.Close();

            }
            catch (Exception e) {
                // As with dummy.cal, a write failure is reported in a message box and not
                // rethrown.
                MessageBox.Show("Erreur durant l ecriture de dummyweek.cal : \r\n" + e);
            }


        }


    }
};
