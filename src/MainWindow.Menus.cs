/*
 * Handles the main window's menu items and week buttons. Navigation items pass a week code to
 * FnShowWeek, and the "Recopier" items pass one to FnSave; WorkingWeek is read as the code of the
 * displayed week. The remaining items open modal windows, giving them the main window and, where
 * needed, the month and year of the displayed week. Printing first captures the planning panel
 * from the screen into a bitmap file, then opens the print window.
 */
namespace horaire
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    public partial class MainWindow : Form
    {
        // Week codes as FnInitMnu gives them: 0 this week, 1 to 4 weeks ahead, 999 to 996 one to
        // four weeks back.
        private void BTPrev_Click(object sender, EventArgs e)
        {
            // Code 0 has no code below it, so the week before this one is 999 (1000 minus one).
            // Every other code steps down by one: 1 gives 0, 999 gives 998, and 996 gives 995,
            // which is five weeks back in the same 1000 - n scheme.
            if (WorkingWeek == 0)
            {
                FnShowWeek(999);
            }
            else
            {
                FnShowWeek(WorkingWeek - 1);
            }
        }

        private void BTNext_Click(object sender, EventArgs e)
        {
            // This mirrors BTPrev_Click: 999 + 1 would give 1000, so one week back returns to 0.
            // Other codes step up by one: 998 gives 999, 3 gives 4, and 4 goes on to 5.
            if (WorkingWeek == 999)
            {
                FnShowWeek(0);
            }
            else
            {
                FnShowWeek(WorkingWeek + 1);
            }
        }

        private void BTToday_Click(object sender, EventArgs e)
        {
            FnShowWeek(0);
        }

        private void MnuLoadCurr_Click(object sender, EventArgs e)
        {
            FnShowWeek(0);
        }

        private void MnuLoadNextWeek_Click(object sender, EventArgs e)
        {
            FnShowWeek(1);
        }

        private void MnuLoadNext2Week_Click(object sender, EventArgs e)
        {
            FnShowWeek(2);
        }

        private void MnuLoadNext3Week_Click(object sender, EventArgs e)
        {
            FnShowWeek(3);
        }

        private void MnuLoadNext4Week_Click(object sender, EventArgs e)
        {
            FnShowWeek(4);
        }

        private void MnuLoadPrev_Click(object sender, EventArgs e)
        {
            FnShowWeek(999);
        }

        private void MnuLoadPrev2Week_Click(object sender, EventArgs e)
        {
            FnShowWeek(998);
        }

        private void MnuLoadPrev3Week_Click(object sender, EventArgs e)
        {
            FnShowWeek(997);
        }

        private void MnuLoadPrev4Week_Click(object sender, EventArgs e)
        {
            FnShowWeek(996);
        }

        private void mnuLoadWeekChoice_Click(object sender, EventArgs e)
        {
            FrmWeekChoice frmWeekChoice = new FrmWeekChoice();
            // Only OK changes the week; cancelling the dialog leaves the display as it is.
            if (frmWeekChoice.ShowDialog() == DialogResult.OK)
            {
                FnShowWeek(FnWeekCodeForDate(frmWeekChoice.DTPWeek.Value));
            }
        }

        // Weeks between the Monday of d and the Monday of this week: n ahead gives n, n back
        // gives 1000 - n.
        internal int FnWeekCodeForDate(DateTime d)
        {
            // (DayOfWeek + 6) % 7 counts the days since Monday: Monday gives 0, Wednesday 2 and
            // Sunday 6, because DayOfWeek.Sunday is 0. A Sunday therefore belongs to the week of
            // the Monday six days before it, and .Date drops the time of day.
            DateTime mondayChosen = d.Date.AddDays(-(((int)d.DayOfWeek + 6) % 7));
            DateTime mondayToday = FnGetMondayForWeek(0);
            // This is integer division of the day difference, e.g. 14 days gives 2 and -21 days
            // gives -3.
            int n = (mondayChosen - mondayToday).Days / 7;
            if (n < 0)
            {
                // For example, -3 becomes 997, the same code MnuLoadPrev3Week_Click passes.
                return 1000 + n;
            }
            return n;
        }

        // The "Recopier" items copy the displayed week into the week of their code. MnuSaveMin2 is
        // two weeks back, as FnInitMnu labels it.
        private void MnuSaveWeek_Click(object sender, EventArgs e)
        {
            // The nine copy items differ only in the first argument, the target week code; the
            // other two arguments are the same for all of them.
            FnSave(0, 1, false);
        }

        private void MnuSaveNextWeek_Click(object sender, EventArgs e)
        {
            FnSave(1, 1, false);
        }

        private void MnuSaveNext2Week_Click(object sender, EventArgs e)
        {
            FnSave(2, 1, false);
        }

        private void MnuSaveNext3Week_Click(object sender, EventArgs e)
        {
            FnSave(3, 1, false);
        }

        private void MnuSaveNext4Week_Click(object sender, EventArgs e)
        {
            FnSave(4, 1, false);
        }

        private void MnuSavePrec_Click(object sender, EventArgs e)
        {
            FnSave(999, 1, false);
        }

        private void MnuSaveMin2_Click(object sender, EventArgs e)
        {
            FnSave(998, 1, false);
        }

        private void MnuSaveMin3_Click(object sender, EventArgs e)
        {
            FnSave(997, 1, false);
        }

        private void MnuSaveMin4_Click(object sender, EventArgs e)
        {
            FnSave(996, 1, false);
        }

        // reload the displayed week
        private void MnuSemLoad_Click(object sender, EventArgs e)
        {
            FnShowWeek(WorkingWeek);
        }

        // The displayed week without hours; "Enregistrer la semaine" stores it.
        private void mnuClearHoraire_Click(object sender, EventArgs e)
        {
            // FnCleanFullHoraire changes the data only, so FnRefreshGrid must follow to redraw the
            // grid and show the emptied week.
            FnCleanFullHoraire();
            FnRefreshGrid();
        }

        // The copy is made once the click is over, so that the menu is closed by then.
        private void MnuPrint_Click(object sender, EventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(this.FnPrintPlanning));
        }

        // The planning as shown on screen is copied into the picture that PrintHoraire loads and
        // prints. The pending paints are done first, so that the closed menu leaves nothing over
        // it.
        private void FnPrintPlanning()
        {
            Bitmap bmp = new Bitmap(FLPMain.Width, FLPMain.Height);
            Graphics g = Graphics.FromImage(bmp);
            Application.DoEvents();
            // CopyFromScreen copies the screen pixels at the panel's screen position rather than
            // drawing the control itself. Anything lying over the panel on screen, or any part of
            // it off screen, ends up in the picture as it appears.
            g.CopyFromScreen(FLPMain.PointToScreen(Point.Empty), Point.Empty, FLPMain.Size);
            g.Dispose();
            // The path is relative, so it is resolved against the current working directory, and
            // an older picture there is overwritten. The file is written and the bitmap released
            // before PrintHoraire is created.
            bmp.Save("data\\print\\horaire.bmp", ImageFormat.Bmp);
            bmp.Dispose();
            PrintHoraire printHoraire = new PrintHoraire();
            printHoraire.ShowDialog();
        }

        private void MnuImport_Click(object sender, EventArgs e)
        {
            // The second argument picks the direction: 0 here for import, 1 in MnuExport_Click.
            FrmImportExportData frmImport = new FrmImportExportData(this, 0);
            frmImport.ShowDialog();
        }

        private void MnuExport_Click(object sender, EventArgs e)
        {
            FrmImportExportData frmExport = new FrmImportExportData(this, 1);
            frmExport.ShowDialog();
        }

        private void MnuQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MnuStatsActivity_Click(object sender, EventArgs e)
        {
            // The second argument selects the statistic: 0 for activity, 1 for holidays, 2 for
            // rates and 3 for MnuStatsActPOS, as the four handlers pair them.
            FrmStats frmStats = new FrmStats(this, 0);
            frmStats.ShowDialog();
        }

        private void MnuStatsHolidays_Click(object sender, EventArgs e)
        {
            FrmStats frmStats = new FrmStats(this, 1);
            frmStats.ShowDialog();
        }

        private void MnuStatsRates_Click(object sender, EventArgs e)
        {
            FrmStats frmStats = new FrmStats(this, 2);
            frmStats.ShowDialog();
        }

        private void MnuStatsActPOS_Click(object sender, EventArgs e)
        {
            FrmStats frmStats = new FrmStats(this, 3);
            frmStats.ShowDialog();
        }

        private void MnuEnv_Click(object sender, EventArgs e)
        {
            // The month, year and month name come from the displayed week, not from today's date.
            FrmEnvelop frmEnvelop = new FrmEnvelop(this, WeekMonth, WeekYear, FnGetStringMonth(WeekMonth));
            frmEnvelop.ShowDialog();
        }

        private void MnuAnnif_Click(object sender, EventArgs e)
        {
            Birthday birthday = new Birthday(this);
            birthday.ShowDialog();
        }

        // The school holidays of the year of the displayed week.
        private void MnuSchoolHoliday_Click(object sender, EventArgs e)
        {
            CalSchoolHoliday calSchoolHoliday = new CalSchoolHoliday(this, WeekYear);
            calSchoolHoliday.ShowDialog();
        }

        private void MnuMailCfg_Click(object sender, EventArgs e)
        {
            FrmMailCfg frmMailCfg = new FrmMailCfg(this);
            frmMailCfg.ShowDialog();
        }

        private void MnuMailCom_Click(object sender, EventArgs e)
        {
            // The mail window receives the window's current place filtering list and its
            // ShowOnlySoc flag.
            FrmMailCom frmMailCom = new FrmMailCom(this, listSocForZoneFiltering, ShowOnlySoc);
            frmMailCom.ShowDialog();
        }

        private void MnuGuide_Click(object sender, EventArgs e)
        {
            FrmTutorial frmTutorial = new FrmTutorial();
            frmTutorial.ShowDialog();
        }

        private void MnuAbout_Click(object sender, EventArgs e)
        {
            // If the language is neither FR nor EN, no box is shown at all.
            if (PgmConfig.Instance.getLanguage() == Language.FR)
            {
                MessageBox.Show("Version : " + ProgrammeVersion, "À propos", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (PgmConfig.Instance.getLanguage() == Language.EN)
            {
                MessageBox.Show("Version : " + ProgrammeVersion, "About", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void MnuLic_Click(object sender, EventArgs e)
        {
            licence lic = new licence(this);
            lic.ShowDialog();
        }

        // the purchase page of the licence window's "Acheter" button
        private void MnuBuy_Click(object sender, EventArgs e)
        {
            // Process.Start with a web address opens it in the system's default browser.
            System.Diagnostics.Process.Start("http://www.vendor.example/?page_id=35");
        }
    }
}
