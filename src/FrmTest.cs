/*
 * Shows the employees of emp in a grid, one row per non-null entry, with hours for seven days, the
 * week total, the first name and a letter from getHrLetter, each row tinted with that employee's
 * ARGB colour. The constructor adds five unbound columns (X, R, S and M buttons and a K check
 * box), then binds the Listing DataTable after them, so the bound columns start at index 5; the
 * rows are filled on Load. A cell click maps the grid row to its Listing row index k. Depending on
 * the column, it then deletes the employee, opens a weekly or monthly report, or opens the detail
 * or predefined schedule dialog. Each of these actions goes through the MainWindow given as
 * frmParent.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace horaire
{
    public partial class FrmTest : Form
    {
        /// <summary>
        /// Handlers read emp[k] for Listing row k, the row behind the clicked grid row, so the
        /// Listing rows must follow emp order; a sorted grid shows them in another order.
        /// </summary>
        private employe[] emp;
        /// <summary>
        /// Holds the single Listing table. DGVFillDataGridViewMain adds it, so that method must run
        /// only once per form, because a second table with the same name is refused.
        /// </summary>
        private DataSet dsList = new DataSet();

        /// <summary>
        /// These column indexes assume that the unbound columns come first: X 0, R 1, S 2, M 3, K
        /// 4, then Day-0..Day-6 at 5..11, Total 12, Travailleur 13 and H 14. Adding or reordering
        /// columns means updating these numbers.
        /// </summary>
        private int DGVColBTPRM = 1;
        private int DGVColBTPRW = 2;
        private int DGVColBTSM = 3;
        private int DGVColBTDel = 0;
        private int DGVColCHCKBOX = 4;
        private int DGVColD1 = 5;
        private int DGVColD2 = 6;
        private int DGVColD3 = 7;
        private int DGVColD4 = 8;
        private int DGVColD5 = 9;
        private int DGVColD6 = 10;
        private int DGVColD7 = 11;
        private int DGVColTotalHours = 12;
        private int DGVColEmpName = 13;
        private int DGVColHPredef = 14;
        /// <summary>
        /// Width of each of the five narrow columns, set to a fifth of lblPlaceWidth; for example,
        /// 200 gives 40 pixels.
        /// </summary>
        private int BTColWidth = 0;
        private int ColDayWidth = 0;
        /// <summary>
        /// Parent window passed to every dialog and used for saving, reloading and the week and
        /// month values.
        /// </summary>
        private MainWindow frmParent;
        /// <summary>
        /// Width given to each of the seven day columns.
        /// </summary>
        private int btDayWidth = 0;
        private int lblPlaceWidth = 0;

        public FrmTest(employe[] emp, MainWindow frmParent, int btDayWidth, int lblPlaceWidth)
        {
            // DGVMain only exists after InitializeComponent, so this must stay the first call.
            InitializeComponent();

            this.emp = emp;
            this.frmParent = frmParent;
            this.btDayWidth = btDayWidth;
            this.lblPlaceWidth = lblPlaceWidth;
            // Computed before DGVFillDataGridViewMain, which reads BTColWidth when sizing the
            // button and check box columns.
            BTColWidth = lblPlaceWidth / 5;
            ColDayWidth = btDayWidth;
            this.DGVFillDataGridViewMain(DGVMain);
            this.DGVMain.CellClick += new DataGridViewCellEventHandler(DGVFnOnClick_CellClick);
            DGVMain.CellValueChanged += new DataGridViewCellEventHandler(DGVMain_CellValueChanged);          

        }
        private void DGVMain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewTextBoxCell dgvtxtc;
         
            int k = e.RowIndex;

            try
            {

                dgvtxtc = (DataGridViewTextBoxCell)DGVMain.Rows[e.RowIndex].Cells[e.ColumnIndex];

            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Colours one cell for employee k. A cell showing "" or "0" becomes white on white, which
        /// hides the zero; any other value, null included, takes the employee colour.
        /// </summary>
        private void DGVRecolorCellBasedOnValue(int k, DataGridViewCell cell)
        {
            // k is used as an index into emp, so callers pass the Listing row index.
            Color c = Color.FromArgb(emp[k].ColorA, emp[k].ColorR, emp[k].ColorG, emp[k].ColorB);
            if (cell.Value != null)
            {
                if ((cell.Value.ToString() == "") || (cell.Value.ToString() == "0"))
                {
                    cell.Style.BackColor = Color.White;
                    cell.Style.ForeColor = Color.White;
                    return;
                }
            }

            cell.Style.BackColor = c;
            cell.Style.SelectionBackColor = c;
            // Text is black when any of red, green or blue exceeds 128, otherwise white; for
            // example, (20, 20, 200) has blue 200, so the text is black.
            if ((emp[k].ColorR > 128) || (emp[k].ColorG > 128) || (emp[k].ColorB > 128))
            {
                cell.Style.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                cell.Style.ForeColor = Color.White;
            }
            // Selection colours match the normal ones, so a selected cell looks unchanged; the
            // white-on-white branch returns before setting them.
            cell.Style.SelectionForeColor = cell.Style.ForeColor;
        }
        /// <summary>
        /// Creates the Listing table with ten text columns and binds the grid to its DefaultView.
        /// The grid then generates one column per DataColumn after the five unbound columns already
        /// added, which is the order the DGVCol index fields rely on.
        /// </summary>
        private void DGVFillDataGridViewMain(DataGridView DGVList)
        {
            DataView dv;

            DataGridViewButtonColumn DGVBtnColX;
            DataGridViewButtonColumn DGVBtnColR;
            DataGridViewButtonColumn DGVBtnColS;
            DataGridViewButtonColumn DGVBtnColM;

            // Create a new DataTable named Listing.
            dsList.Tables.Add("Listing");

            // Create a DataColumn and set various properties.
            DataColumn[] cols_days = new DataColumn[7];
            DataColumn cols_total = new DataColumn();
            DataColumn cols_fn = new DataColumn();
            DataColumn cols_hp = new DataColumn();
            DataGridViewCheckBoxColumn DGVChkCol = new DataGridViewCheckBoxColumn();

            DGVBtnColX = new DataGridViewButtonColumn();
            DGVBtnColX.HeaderText = "X";
            DGVBtnColX.Text = "X";
            DGVBtnColX.Name = "X";
            DGVBtnColX.Width = BTColWidth;
            // UseColumnTextForButtonValue makes every cell of the column show Text rather than a
            // cell value.
            DGVBtnColX.UseColumnTextForButtonValue = true;
            // AutoSizeMode None overrides the grid's Fill mode set in the designer, so the fixed
            // Width is kept.
            DGVBtnColX.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            DGVBtnColR = new DataGridViewButtonColumn();
            DGVBtnColR.HeaderText = "R";
            DGVBtnColR.Name = "R";
            DGVBtnColR.Text = "R";
            DGVBtnColR.Width = BTColWidth;
            DGVBtnColR.UseColumnTextForButtonValue = true;
            DGVBtnColR.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            DGVBtnColS = new DataGridViewButtonColumn();
            DGVBtnColS.HeaderText = "S";
            DGVBtnColS.Name = "S";
            DGVBtnColS.Text = "S";
            DGVBtnColS.Width = BTColWidth;
            DGVBtnColS.UseColumnTextForButtonValue = true;
            DGVBtnColS.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            DGVChkCol.HeaderText = "K";
            DGVChkCol.Width = BTColWidth;
            DGVChkCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            DGVBtnColM = new DataGridViewButtonColumn();
            DGVBtnColM.HeaderText = "M";
            DGVBtnColM.Name = "M";
            DGVBtnColM.Text = "M";
            DGVBtnColM.Width = BTColWidth;
            DGVBtnColM.UseColumnTextForButtonValue = true;
            DGVBtnColM.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            DGVBtnColR.UseColumnTextForButtonValue = true;
            DGVBtnColS.UseColumnTextForButtonValue = true;
            DGVBtnColM.UseColumnTextForButtonValue = true;
            // Added before DataSource is set, so these five keep indexes 0 to 4.
            DGVList.Columns.Add(DGVBtnColX);
            DGVList.Columns.Add(DGVBtnColR);
            DGVList.Columns.Add(DGVBtnColS);
            DGVList.Columns.Add(DGVBtnColM);
            DGVList.Columns.Add(DGVChkCol);
            //Create  Columns
            for (int i = 0; i < 7; i++)
            {
                cols_days[i] = new DataColumn();
                cols_days[i].ColumnName = "Day-" + i;
                // Read-only DataColumns make the matching bound grid columns read-only, while rows
                // can still be added with values.
                cols_days[i].ReadOnly = true;
                dsList.Tables["Listing"].Columns.Add(cols_days[i]);
            }
            cols_total.ColumnName = "Total";
            dsList.Tables["Listing"].Columns.Add(cols_total);
            cols_total.ReadOnly = true;
            cols_fn.ColumnName = "Travailleur";
            dsList.Tables["Listing"].Columns.Add(cols_fn);
            cols_fn.ReadOnly = true;
            cols_hp.ColumnName = "H";
            dsList.Tables["Listing"].Columns.Add(cols_hp);
            cols_hp.ReadOnly = true;



            dv = dsList.Tables["Listing"].DefaultView;
            // Setting DataSource generates the bound columns, so the width settings below can only
            // run after this line.
            DGVList.DataSource = dv;

            DataGridViewColumn DGVCol;

            for (int i = 0; i < 7; i++)
            {
                // DGVColD1 + i walks indexes 5 to 11, one per day column.
                DGVCol = DGVList.Columns[DGVColD1 + i];
                DGVCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                DGVCol.Width = btDayWidth;
            }

            DGVCol = DGVList.Columns[DGVColTotalHours];
            DGVCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // Total gets a fixed 100 pixels, H 64 and Travailleur 150.
            DGVCol.Width = 100;

            DGVCol = DGVList.Columns[DGVColHPredef];
            DGVCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            DGVCol.Width = 64;

            DGVCol = DGVList.Columns[DGVColEmpName];
            DGVCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            DGVCol.Width = 150;

            DGVList.AllowUserToAddRows = false;
            DGVList.AllowUserToDeleteRows = false;
            DGVList.AllowUserToOrderColumns = false;
            DGVList.AllowUserToResizeColumns = false;
            DGVList.AllowUserToResizeRows = false;
            // The grid stays editable so the K check box can be ticked; the bound text columns
            // remain read-only through their DataColumns.
            DGVList.ReadOnly = false;
        }

        /// <summary>
        /// Empties Listing and refills it from emp in array order, skipping null entries.
        /// </summary>
        internal void DGVRefreshTabEmployee()
        {
            // Runs backwards because Delete removes a newly added row from the collection at once,
            // which would shift the indexes in a forward loop.
            for (int o = dsList.Tables["Listing"].Rows.Count - 1; o >= 0; o--)
            {
                if (dsList.Tables["Listing"].Rows[o] != null)
                {
                    dsList.Tables["Listing"].Rows[o].Delete();
                }
            }

            //Remplissage du tableau - Filling the tab
            for (int j = 0; j < emp.Length; j++)
            {
                if (emp[j] != null)
                {
                    DGVFnAddLine(DGVMain, dsList, emp[j]);
                }
            }
        }

        /// <summary>
        /// Builds one Listing row for _employe and tints the grid row that appears for it.
        /// </summary>
        internal void DGVFnAddLine(DataGridView _dgv, DataSet _dsList, employe _employe)
        {
            string txt = "";
            for (int j = 0; j < 7; j++)
            {
                txt = txt + _employe.GetHoursPerDay(j).ToString() + ";";
            }
            txt = txt + _employe.HoursWeek.ToString() + ";";
            txt = txt + _employe.FirstName + ";";
            // The ';'-joined text splits into ten fields; for example,
            // "0;8;8;8;8;8;0;40;name;letter" fills Day-0..Day-6, Total, Travailleur and H in that
            // order.
            txt = txt + _employe.getHrLetter();


            string delimStr = ";";
            char[] delimiter = delimStr.ToCharArray();
            string[] arr_txt = txt.Split(delimiter);
            // Rows.Add with a string array fills the columns by position.
            _dsList.Tables["Listing"].Rows.Add(arr_txt);

            Color c = Color.FromArgb(_employe.ColorA, _employe.ColorR, _employe.ColorG, _employe.ColorB);

            // The new row is taken to be the last grid row; its default style tints the button and
            // check box cells.
            _dgv.Rows[_dgv.Rows.Count - 1].DefaultCellStyle.BackColor = c;
            _dgv.Rows[_dgv.Rows.Count - 1].DefaultCellStyle.SelectionBackColor = c;
            // Same text colour rule as DGVRecolorCellBasedOnValue: black if any RGB component
            // exceeds 128.
            if ((_employe.ColorR > 128) || (_employe.ColorG > 128) || (_employe.ColorB > 128))
            {
                _dgv.Rows[_dgv.Rows.Count - 1].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                _dgv.Rows[_dgv.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
            }
            _dgv.Rows[_dgv.Rows.Count - 1].DefaultCellStyle.SelectionForeColor = _dgv.Rows[_dgv.Rows.Count - 1].DefaultCellStyle.ForeColor;

            // Only text cells get per-value colouring, so zero-hour days show blank while the
            // buttons keep the row style.
            foreach (var cell in _dgv.Rows[_dgv.Rows.Count - 1].Cells)
            {
                if (cell is DataGridViewTextBoxCell)
                {
                    DGVRecolorCellBasedOnValue(_dgv.Rows.Count - 1, (DataGridViewTextBoxCell)cell);

                }
            }


        }

        private void DGVFnOnClick_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            // Header clicks, which have RowIndex -1, are ignored.
            if (e.RowIndex >= 0 )
            {
                // k is found through the DataRow bound to the clicked grid row, so it is the
                // Listing index rather than the on-screen position.
                int k = dsList.Tables["Listing"].Rows.IndexOf(((DataRowView)DGVMain.Rows[e.RowIndex].DataBoundItem).Row);

                // Only one action runs per click; clicks on the day, Total or K cells do nothing.
                if (e.ColumnIndex == DGVColBTDel)
                {
                    DGVFnDel(k);
                    return;
                }

                if (e.ColumnIndex == DGVColBTPRM)
                {
                    DGVFnPrtMensu(k);
                    return;
                }
                if (e.ColumnIndex == DGVColBTPRW)
                {
                    DGVFnPrtHebdo(k);
                    return;
                }
                if (e.ColumnIndex == DGVColBTSM)
                {
                    DGVFnPrtMensuHoraire(k);
                    return;
                }
                if (e.ColumnIndex == DGVColEmpName)
                {
                    // The detail dialog is modal, so recolouring runs only after it closes. Unlike
                    // DGVFnAddLine, every cell of the row is recoloured, including the buttons and
                    // the check box.
                    DetailEmployee frmDetailE = new DetailEmployee(this.frmParent, k);
                    frmDetailE.ShowDialog();
                    foreach (var cell in this.DGVMain.Rows[e.RowIndex].Cells)
                    {
                        DGVRecolorCellBasedOnValue(k, (DataGridViewCell)cell);
                    }
                    return;
                }
                if (e.ColumnIndex == DGVColHPredef)
                {
                    DGVFNShowPredefHoraire(k);
                    return;
                }

            }


        }
      
        /// <summary>
        /// The month name comes from frmParent.WeekMonth, 1..12, in the configured language. A
        /// month outside 1..12, or a language other than FR or EN, leaves the name empty. This
        /// opens the monthly summary; DGVFnPrtMensu opens the monthly report.
        /// </summary>
        private void DGVFnPrtMensuHoraire(int k)
        {
            string nametoprint = "";
            if (PgmConfig.Instance.getLanguage() == Language.FR)
            {

                switch (frmParent.WeekMonth)
                {
                    case 1:
                        {
                            nametoprint = "Janvier";
                            break;
                        }
                    case 2:
                        {
                            nametoprint = "Février";
                            break;
                        }
                    case 3:
                        {
                            nametoprint = "Mars";
                            break;
                        }
                    case 4:
                        {
                            nametoprint = "Avril";
                            break;
                        }
                    case 5:
                        {
                            nametoprint = "Mai";
                            break;
                        }
                    case 6:
                        {
                            nametoprint = "Juin";
                            break;
                        }
                    case 7:
                        {
                            nametoprint = "Juillet";
                            break;
                        }
                    case 8:
                        {
                            nametoprint = "Aout";
                            break;
                        }
                    case 9:
                        {
                            nametoprint = "Septembre";
                            break;
                        }
                    case 10:
                        {
                            nametoprint = "Octobre";
                            break;
                        }
                    case 11:
                        {
                            nametoprint = "Novembre";
                            break;
                        }
                    case 12:
                        {
                            nametoprint = "Décembre";
                            break;
                        }
                }
            }
            else if (PgmConfig.Instance.getLanguage() == Language.EN)
            {
                switch (frmParent.WeekMonth)
                {
                    case 1:
                        {
                            nametoprint = "January";
                            break;
                        }
                    case 2:
                        {
                            nametoprint = "February";
                            break;
                        }
                    case 3:
                        {
                            nametoprint = "March";
                            break;
                        }
                    case 4:
                        {
                            nametoprint = "April";
                            break;
                        }
                    case 5:
                        {
                            nametoprint = "May";
                            break;
                        }
                    case 6:
                        {
                            nametoprint = "June";
                            break;
                        }
                    case 7:
                        {
                            nametoprint = "July";
                            break;
                        }
                    case 8:
                        {
                            nametoprint = "August";
                            break;
                        }
                    case 9:
                        {
                            nametoprint = "September";
                            break;
                        }
                    case 10:
                        {
                            nametoprint = "October";
                            break;
                        }
                    case 11:
                        {
                            nametoprint = "November";
                            break;
                        }
                    case 12:
                        {
                            nametoprint = "December";
                            break;
                        }
                }
            }

            // DGVFnPrtMensu makes the same call with 1 in place of 0; that flag is the only
            // difference between the two.
            ResumeHourMonth frmRHM = new ResumeHourMonth(this.frmParent, k, this.frmParent.WeekMonth, this.frmParent.WeekYear, nametoprint, "Tous", 0, frmParent.ReportToXLS);
            frmRHM.ShowDialog();
        }

        /// <summary>
        /// Rows are filled on Load, after the constructor has built and bound the columns.
        /// </summary>
        private void FrmTest_Load(object sender, EventArgs e)
        {

            DGVRefreshTabEmployee();
        }

        /// <summary>
        /// Opens the modal predefined schedule dialog for employee k. It then refreshes the
        /// parent's day buttons and the label of each active place, indexes 0 to NbrActivePlace -
        /// 1. This grid itself is not refilled.
        /// </summary>
        private void DGVFNShowPredefHoraire(int k)
        {
            PreDefHoraire frm = new PreDefHoraire(this.frmParent, k);
            frm.ShowDialog();
            frmParent.setTextOnBTNDays();
            for (int i = 0; i < frmParent.NbrActivePlace; i++)
            {
                frmParent.setTextOnLBLPlace(i);
            }
        }

        /// <summary>
        /// Asks for confirmation, naming the employee in FR or EN; with any other language the
        /// prompt text is empty. On Yes, a cloud setup deletes through FnDelCloud. Otherwise the
        /// employee gets status 0 and the working week is saved, then reloaded.
        /// </summary>
        public void DGVFnDel(int ktodel)
        {
            string txt = "";

            if (PgmConfig.Instance.getLanguage() == Language.FR)
            {
                txt = "Voulez vous supprimer l'employé :" + emp[ktodel].FirstName + " " + emp[ktodel].LastName + " ?";
            }
            else if (PgmConfig.Instance.getLanguage() == Language.EN)
            {
                txt = "Do you want to delete the worker :" + emp[ktodel].FirstName + " " + emp[ktodel].LastName + " ?";
            }

            // The message box is modal, and nothing is deleted unless Yes is chosen.
            DialogResult res = MessageBox.Show(txt, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (res == DialogResult.Yes)
            {
                //effacement dans la base
                string name;
                // The name is captured before the parent saves and reloads, and is reused in the
                // closing message.
                name = emp[ktodel].FirstName + " " + emp[ktodel].LastName;
                // isCloud selects the delete path and also decides whether the local reload below
                // runs.
                if (frmParent.isCloud)
                {
                    this.frmParent.FnDelCloud(emp[ktodel]);
                }
                else
                {
                    emp[ktodel].setStatus(0);
                    // Here a delete is a status change to 0 followed by a save, not a row removal.
                    this.frmParent.FnSave(frmParent.WorkingWeek, 1, false);
                }
                //recharge
                if (!frmParent.isCloud)
                {
                    // The parent is reset and the working week reloaded, after which a non-zero
                    // ShowOnlySoc filter is applied again; this Listing is not rebuilt.
                    frmParent.FnReinitAll();
                    this.frmParent.FNLoadEmployee(frmParent.WorkingWeek, 1);
                    if (frmParent.ShowOnlySoc != 0)
                    {
                        this.frmParent.FnShowSocOnly(frmParent.ShowOnlySoc);
                    }
                }
                if (PgmConfig.Instance.getLanguage() == Language.FR)
                {
                    txt = "L'employé " + name + " a été supprimé.";
                }
                else if (PgmConfig.Instance.getLanguage() == Language.EN)
                {
                    txt = "The worker " + name + " has been deleted.";
                }
                MessageBox.Show(txt, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }



        }
        private void DGVFnPrtHebdo(int k)
        {
            // The parent recalculates employee k's week first, so the weekly report opens on
            // up-to-date totals.
            this.frmParent.CalcHoursWeek(k);
            ResumeHourWeek frm = new ResumeHourWeek(frmParent, k, 0, frmParent.ReportToXLS);
            frm.ShowDialog();


        }

        /// <summary>
        /// Uses the same month-name lookup as DGVFnPrtMensuHoraire; this opens the monthly report,
        /// passing 1 where that method passes 0.
        /// </summary>
        private void DGVFnPrtMensu(int k)
        {
            string nametoprint = "";
            if (PgmConfig.Instance.getLanguage() == Language.FR)
            {

                // WeekMonth 8 gives "Aout" in FR and "August" in EN.
                switch (frmParent.WeekMonth)
                {
                    case 1:
                        {
                            nametoprint = "Janvier";
                            break;
                        }
                    case 2:
                        {
                            nametoprint = "Février";
                            break;
                        }
                    case 3:
                        {
                            nametoprint = "Mars";
                            break;
                        }
                    case 4:
                        {
                            nametoprint = "Avril";
                            break;
                        }
                    case 5:
                        {
                            nametoprint = "Mai";
                            break;
                        }
                    case 6:
                        {
                            nametoprint = "Juin";
                            break;
                        }
                    case 7:
                        {
                            nametoprint = "Juillet";
                            break;
                        }
                    case 8:
                        {
                            nametoprint = "Aout";
                            break;
                        }
                    case 9:
                        {
                            nametoprint = "Septembre";
                            break;
                        }
                    case 10:
                        {
                            nametoprint = "Octobre";
                            break;
                        }
                    case 11:
                        {
                            nametoprint = "Novembre";
                            break;
                        }
                    case 12:
                        {
                            nametoprint = "Décembre";
                            break;
                        }
                }
            }
            else if (PgmConfig.Instance.getLanguage() == Language.EN)
            {
                switch (frmParent.WeekMonth)
                {
                    case 1:
                        {
                            nametoprint = "January";
                            break;
                        }
                    case 2:
                        {
                            nametoprint = "February";
                            break;
                        }
                    case 3:
                        {
                            nametoprint = "March";
                            break;
                        }
                    case 4:
                        {
                            nametoprint = "April";
                            break;
                        }
                    case 5:
                        {
                            nametoprint = "May";
                            break;
                        }
                    case 6:
                        {
                            nametoprint = "June";
                            break;
                        }
                    case 7:
                        {
                            nametoprint = "July";
                            break;
                        }
                    case 8:
                        {
                            nametoprint = "August";
                            break;
                        }
                    case 9:
                        {
                            nametoprint = "September";
                            break;
                        }
                    case 10:
                        {
                            nametoprint = "October";
                            break;
                        }
                    case 11:
                        {
                            nametoprint = "November";
                            break;
                        }
                    case 12:
                        {
                            nametoprint = "December";
                            break;
                        }
                }
            }

            ResumeHourMonth frmRHM = new ResumeHourMonth(this.frmParent, k, this.frmParent.WeekMonth, this.frmParent.WeekYear, nametoprint, "Tous", 1, frmParent.ReportToXLS);
            frmRHM.ShowDialog();
        }
    }
}
