namespace horaire {
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class MainWindow : Form {

        // BT/04 : Monthly report
        private void BTPGenReport_Click(Object sender, EventArgs e) {

            // As BTMGen_Click, with the report (legal format 1) instead of the summary.
            for (int k = 0; k < NbrEmployee; k++) {
                if (CaseEmpChkBxPrint[k].Checked == true) { // check for selected employee
                    ResumeHourMonth resumeHourMonth1 = new ResumeHourMonth(this, k, WeekMonth, WeekYear, FnGetStringMonth(WeekMonth), "Tous", 1, ReportToXLS);
                    resumeHourMonth1.ShowDialog();
                    Thread.Sleep(501);
                }
            }
        }

        // BT/05 : Mail monthly planning
        private void BTMailGenMonthlyPlanning_Click(Object sender, EventArgs e) {
            String strMail = "";
            int NbrEmpSelected = 0;
            // As BTMailGenWeeklyPlanning_Click: one mail per ticked employee with an address, one
            // warning naming those without.
            for (int k = 0; k < NbrEmployee; k++) {
                if (CaseEmpChkBxPrint[k].Checked == true) { // check for selected employee

                    NbrEmpSelected++;
                    if (emp[k].email != "") { // valid email
                        ResumeHourMonth resumeHourMonth1 = new ResumeHourMonth(this, k, WeekMonth, WeekYear, FnGetStringMonth(WeekMonth), "Tous", 0, false, true);
                        resumeHourMonth1.ShowDialog();
                    }
                    else {
                        if (PgmConfig.Instance.getLanguage() == Language.FR) {
                            strMail = strMail + "Email incomplet pour:" + emp[k].FirstName + " " + emp[k].LastName + "\r\n";
                        } else if (PgmConfig.Instance.getLanguage() == Language.EN) {
                            strMail = strMail + "Incomplet email address for :" + emp[k].FirstName + " " + emp[k].LastName + "\r\n";
                        }
                    }
                }
            }
            if (NbrEmpSelected == 0) {
                if (PgmConfig.Instance.getLanguage() == Language.FR) {
                    strMail = "Ce bouton permet d'envoyer l'horaire du mois affiché aux travailleurs sélectionnés.\r\nVeuillez remplir les adresses emails des travailleurs via leurs fiches.\r\nVeuillez ensuite cocher la case correspondant aux travailleurs";
                } else if (PgmConfig.Instance.getLanguage() == Language.EN) {
                    strMail = "This buttons allows you to send the monthly planning to the workers.\r\nPlease fill in the email address of the workers.\r\nThen, please select the workers and click on this button.";
                }
            }

            if (strMail != "") { // problem(s) were detected
                MessageBox.Show(strMail, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // "M" of an employee row (Name "BtnPrtMensu|i"): the monthly summary of that employee
        internal void BtnPrtMensu_Click(object sender, EventArgs e) {
            int k = int.Parse((sender as Button).Name.Split('|')[1]);
            ResumeHourMonth resumeHourMonth1 = new ResumeHourMonth(this, k, WeekMonth, WeekYear, FnGetStringMonth(WeekMonth), "Tous", 0, ReportToXLS);
            resumeHourMonth1.ShowDialog();
        }

        // "R" of an employee row (Name "BtnPrtReport|i"): the monthly report of that employee
        internal void BtnPrtReport_Click(object sender, EventArgs e) {
            int k = int.Parse((sender as Button).Name.Split('|')[1]);
            ResumeHourMonth resumeHourMonth1 = new ResumeHourMonth(this, k, WeekMonth, WeekYear, FnGetStringMonth(WeekMonth), "Tous", 1, ReportToXLS);
            resumeHourMonth1.ShowDialog();
        }
    }
}
