/*
 * Edits an employee's recurring weekly availability with one grid per weekday, each row holding a
 * start time, an end time, an available flag and a detail text. On load, the form builds the seven
 * grids and gives each ten default rows. It then overwrites the leading rows with the employee's
 * existing entries for that day and remembers which entry each row came from. Applying checks that
 * no row starts after it ends, writes loaded rows back to their entries and appends the changed
 * new rows to the employee's list. The grids and the row-to-entry map are shared by these steps,
 * so building must come before filling and filling before saving.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace horaire
{
    public class FrmEmpRecAct : Form
    {
        /// <summary>
        /// Number of weekdays, one grid, label and data set each; index 0 is Lundi and 6 is
        /// Dimanche, and the same index as a string is the DOW value stored in each entry.
        /// </summary>
        internal static int NbrD = 7;

        /// <summary>
        /// Column positions inside every day grid. The first three are the combo columns added in
        /// FnFillDGVGrid. Index 3 expects the bound Détail column to follow them.
        /// </summary>
        internal static int CaseNrHHMMSta = 0;
        internal static int CaseNrHHMMSto = 1;
        internal static int CaseNrDispo = 2;
        internal static int CaseNrDetail = 3;

        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel FLPGen;
        private Button BTClose;
        private Label LBLInfo;
        private Label LBLPPLInfo;
        private FlowLayoutPanel FLPGen2;
        private Button BTOK;

        // Controls
        internal DataGridView[] DGVDay = new DataGridView[NbrD];

        internal DataSet[] dsList = new DataSet[NbrD];
        internal DataView[] dvSample = new DataView[NbrD];
        /// <summary>
        /// Next grid row to fill while loading existing entries for each day.
        /// </summary>
        internal int[] NbrRows = new int[NbrD];
        /// <summary>
        /// For each day, maps a grid row number to the index of the employee entry shown in that
        /// row, so FnSave can write edits back to the right entry; each day has 99 slots.
        /// </summary>
        private int[,] TabDispo = new int[NbrD, 99];
        /// <summary>
        /// Count of rows per day that came from existing entries. Rows below this count are new
        /// rows that FnSave may append.
        /// </summary>
        private int[] NbrTabDispo = new int[NbrD];

        // Declarations Cells
        internal DataGridViewComboBoxColumn[] ColHHMMSta = new DataGridViewComboBoxColumn[NbrD];
        internal DataGridViewComboBoxColumn[] ColHHMMSto = new DataGridViewComboBoxColumn[NbrD];
        internal DataGridViewComboBoxColumn[] ColDispo = new DataGridViewComboBoxColumn[NbrD];
        internal DataColumn[] ColDetail = new DataColumn[NbrD];

        // Labels
        private Label[] LBLDay = new Label[NbrD];

        // Variables
        private MainWindow frmParent;

        /// <summary>
        /// Index of the edited employee in the parent window's emp array.
        /// </summary>
        private int PPLNR;

        /// <summary>
        /// InitializeComponent must run first so the controls exist before the parent walks and
        /// translates them.
        /// </summary>
        public FrmEmpRecAct(MainWindow frmParent, int PPLNR)
        {
            InitializeComponent();
            this.frmParent = frmParent;
            this.PPLNR = PPLNR;

            frmParent.FnTranslateRecursive(this);
        }

        /// <summary>
        /// The order matters: FnInitLayout creates the grids, FnFillDGVGrid adds their columns and
        /// ten default rows, and FnFillTableau then overwrites those rows with saved entries.
        /// </summary>
        private void FrmEmpRecAct_Load(object sender, EventArgs e)
        {
            LBLPPLInfo.Text = frmParent.emp[PPLNR].FirstName + " " + frmParent.emp[PPLNR].LastName;

            if (frmParent.emp[PPLNR].Etudiant)
            {
                LBLInfo.Text = "Etudiant : indisponible par défaut";
            }
            else if (frmParent.emp[PPLNR].Extra == 1)
            {
                LBLInfo.Text = "Extra : disponible par défaut";
            }
            else
            {
                LBLInfo.Text = "Employé : disponible par défaut";
            }
            FnInitLayout();
            FnFillDGVGrid();

            FnFillTableau();
        }

        internal void FnResizeDailyPanel()
        {
        }

        /// <summary>
        /// Rebuilds the row-to-entry map from scratch. Each day's counters and map slots are reset
        /// before scanning all of the employee's entries.
        /// </summary>
        private void FnFillTableau()
        {
            for (int a = 0; a < NbrD; a++)
            {
                NbrRows[a] = 0;
                NbrTabDispo[a] = 0;
                for (int j = 0; j < 99; j++)
                {
                    TabDispo[a, j] = 0;
                }

                // Scans every entry for every day, so an entry is placed only in the grid whose
                // index string equals its DOW.
                for (int c = 0; c < frmParent.emp[PPLNR].NbrERAct; c++)
                {
                    if (a.ToString() == frmParent.emp[PPLNR].ERAct[c].DOW)
                    {
                        // Entries for a day fill rows 0, 1, 2… in the order they appear in the
                        // employee's list, replacing the default values in those rows.
                        DGVDay[a].Rows[NbrRows[a]].Cells[CaseNrHHMMSta].Value = frmParent.emp[PPLNR].ERAct[c].HHMMSta;
                        DGVDay[a].Rows[NbrRows[a]].Cells[CaseNrHHMMSto].Value = frmParent.emp[PPLNR].ERAct[c].HHMMSto;
                        if (frmParent.emp[PPLNR].ERAct[c].dispo)
                        {
                            DGVDay[a].Rows[NbrRows[a]].Cells[CaseNrDispo].Value = "OUI";
                        }
                        else
                        {
                            DGVDay[a].Rows[NbrRows[a]].Cells[CaseNrDispo].Value = "NON";
                        }
                        DGVDay[a].Rows[NbrRows[a]].Cells[CaseNrDetail].Value = frmParent.emp[PPLNR].ERAct[c].detail;
                        FnColorRow(a, NbrRows[a]);

                        // Records which entry this row shows. For example, if entries 4 and 9 fall
                        // on day 2, TabDispo[2,0]=4 and TabDispo[2,1]=9, and NbrTabDispo[2] ends
                        // at 2.
                        TabDispo[a, NbrTabDispo[a]] = c;
                        NbrTabDispo[a]++;
                        NbrRows[a]++;
                    }
                }
            }
        }

        /// <summary>
        /// Colors the whole row green when Dispo is "OUI" and red for any other value.
        /// </summary>
        private void FnColorRow(int d, int row)
        {
            if ((string)DGVDay[d].Rows[row].Cells[CaseNrDispo].Value == "OUI")
            {
                DGVDay[d].Rows[row].Cells[CaseNrHHMMSta].Style.ForeColor = Color.Green;
                DGVDay[d].Rows[row].Cells[CaseNrHHMMSto].Style.ForeColor = Color.Green;
                DGVDay[d].Rows[row].Cells[CaseNrDispo].Style.ForeColor = Color.Green;
                DGVDay[d].Rows[row].Cells[CaseNrDetail].Style.ForeColor = Color.Green;
            }
            else
            {
                DGVDay[d].Rows[row].Cells[CaseNrHHMMSta].Style.ForeColor = Color.Red;
                DGVDay[d].Rows[row].Cells[CaseNrHHMMSto].Style.ForeColor = Color.Red;
                DGVDay[d].Rows[row].Cells[CaseNrDispo].Style.ForeColor = Color.Red;
                DGVDay[d].Rows[row].Cells[CaseNrDetail].Style.ForeColor = Color.Red;
            }
        }

        #region Form Building

        /// <summary>
        /// Creates the day labels and grids. Days 0–3 go in the upper panel and days 4–6 in the
        /// lower one.
        /// </summary>
        private void FnInitLayout()
        {
            int b, c;

            for (b = 0; b < NbrD; b++)
            {
                LBLDay[b] = new Label();

                switch (b)
                {
                    case 0:
                        LBLDay[b].Text = "Lundi";
                        break;

                    case 1:
                        LBLDay[b].Text = "Mardi";
                        break;

                    case 2:
                        LBLDay[b].Text = "Mercredi";
                        break;

                    case 3:
                        LBLDay[b].Text = "Jeudi";
                        break;

                    case 4:
                        LBLDay[b].Text = "Vendredi";
                        break;

                    case 5:
                        LBLDay[b].Text = "Samedi";
                        break;

                    case 6:
                        LBLDay[b].Text = "Dimanche";
                        break;
                }

                if (b < 4)
                {
                    FLPGen.Controls.Add(LBLDay[b]);
                }
                else
                {
                    FLPGen2.Controls.Add(LBLDay[b]);
                }

                // The size is set after the label is added because it is computed from Parent,
                // which is only set once the label is in a panel.
                if (b < 4)
                {
                    // With a 1436-pixel panel, an upper label is 1436/4-20 = 339 wide and a lower
                    // one is 1436/3-20 = 458.
                    LBLDay[b].Size = new Size(LBLDay[b].Parent.Size.Width / 4 - 20, 15);
                }
                else
                {
                    LBLDay[b].Size = new Size(LBLDay[b].Parent.Size.Width / 3 - 20, 15);
                }
            }

            for (c = 0; c < NbrD; c++)
            {
                DGVDay[c] = new DataGridView();
                if (c < 4)
                {
                    FLPGen.Controls.Add(DGVDay[c]);
                }
                else
                {
                    FLPGen2.Controls.Add(DGVDay[c]);
                }
                if (c < 4)
                {
                    // Grids take four fifths of the panel height: 333*4/5 = 266 pixels.
                    DGVDay[c].Size = new Size(DGVDay[c].Parent.Size.Width / 4 - 20, DGVDay[c].Parent.Size.Height * 4 / 5);
                }
                else
                {
                    DGVDay[c].Size = new Size(DGVDay[c].Parent.Size.Width / 3 - 20, DGVDay[c].Parent.Size.Height * 4 / 5);
                }
                DGVDay[c].RowHeadersVisible = false;
                // The day index is written into the grid name after a '|' so the shared
                // CellValueChanged handler can find which day raised the event.
                DGVDay[c].Name = "DGVDay|" + c;
                DGVDay[c].CellValueChanged += FrmEmpRecAct_CellValueChanged;
            }
        }

        /// <summary>
        /// Recolors a row whenever its Dispo cell changes. Changes in other columns are ignored.
        /// </summary>
        private void FrmEmpRecAct_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == CaseNrDispo)
            {
                string TabID = ((DataGridView)sender).Name;
                string[] Tabz = TabID.Split('|');
                // For a grid named "DGVDay|5" the split gives day 5.
                int d = int.Parse(Tabz[1]);

                FnColorRow(d, e.RowIndex);
            }
        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns true once an invalid row is found. It then stops scanning and shows one message,
        /// which gives the 0-based day index.
        /// </summary>
        private bool FnCheckHours()
        {
            bool ERROR = false;
            for (int day = 0; !ERROR && day < NbrD; day++)
            {
                int i = 0;
                for (; !ERROR && i < NbrTabDispo[day]; i++)
                {
                    // Times are "HHMM" strings compared as integers; for example "0930" gives 930
                    // and "1700" gives 1700, so 1700 > 930 rejects a row that starts at 17:00 and
                    // ends at 09:30.
                    if (int.Parse((string)DGVDay[day].Rows[i].Cells[CaseNrHHMMSta].Value) > int.Parse((string)DGVDay[day].Rows[i].Cells[CaseNrHHMMSto].Value))
                    {
                        ERROR = true;
                        MessageBox.Show("Les heures sont incorrectes pour le jour " + day + " : " + (string)DGVDay[day].Rows[i].Cells[CaseNrHHMMSta].Value + " > " + (string)DGVDay[day].Rows[i].Cells[CaseNrHHMMSto].Value, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // New rows continue after the loaded ones. A row whose start equals its end, like
                // the default "0000"/"0000", is never an error.
                for (i = NbrTabDispo[day]; !ERROR && i < DGVDay[day].Rows.Count; i++)
                {
                    if (((string)DGVDay[day].Rows[i].Cells[CaseNrHHMMSta].Value != (string)DGVDay[day].Rows[i].Cells[CaseNrHHMMSto].Value) && int.Parse((string)DGVDay[day].Rows[i].Cells[CaseNrHHMMSta].Value) > int.Parse((string)DGVDay[day].Rows[i].Cells[CaseNrHHMMSto].Value))
                    {
                        ERROR = true;
                        MessageBox.Show("Les heures sont incorrectes pour le jour " + day + " : " + (string)DGVDay[day].Rows[i].Cells[CaseNrHHMMSta].Value + " > " + (string)DGVDay[day].Rows[i].Cells[CaseNrHHMMSto].Value, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            return ERROR;
        }

        /// <summary>
        /// Loaded rows are always written back, even if unchanged. A new row is appended only when
        /// its start differs from its end.
        /// </summary>
        private void FnSave()
        {
            for (int day = 0; day < NbrD; day++)
            {
                for (int i = 0; i < NbrTabDispo[day]; i++)
                {
                    bool dispo = false;

                    // Any Dispo value other than "OUI" saves as not available.
                    if ((string)DGVDay[day].Rows[i].Cells[CaseNrDispo].Value == "OUI")
                    {
                        dispo = true;
                    }

                    // Convert.ToString is used for the detail because the bound cell may hold a
                    // non-string value, unlike the combo cells.
                    this.frmParent.emp[PPLNR].ERAct[TabDispo[day, i]].detail = Convert.ToString(DGVDay[day].Rows[i].Cells[CaseNrDetail].Value);
                    this.frmParent.emp[PPLNR].ERAct[TabDispo[day, i]].HHMMSta = (string)DGVDay[day].Rows[i].Cells[CaseNrHHMMSta].Value;
                    this.frmParent.emp[PPLNR].ERAct[TabDispo[day, i]].HHMMSto = (string)DGVDay[day].Rows[i].Cells[CaseNrHHMMSto].Value;
                    this.frmParent.emp[PPLNR].ERAct[TabDispo[day, i]].dispo = dispo;
                }
                for (int i = NbrTabDispo[day]; i < DGVDay[day].Rows.Count; i++)
                {
                    if ((string)DGVDay[day].Rows[i].Cells[CaseNrHHMMSta].Value != (string)DGVDay[day].Rows[i].Cells[CaseNrHHMMSto].Value)
                    {
                        bool dispo = false;

                        if ((string)DGVDay[day].Rows[i].Cells[CaseNrDispo].Value == "OUI")
                        {
                            dispo = true;
                        }

                        string DOW = day.ToString();

                        // Appends at position NbrERAct and then increments it, so each saved new
                        // row takes the next free slot in the employee's entry array.
                        this.frmParent.emp[PPLNR].ERAct[this.frmParent.emp[PPLNR].NbrERAct] = new EmpRecActivity(frmParent.emp[PPLNR].EmpID, DOW, (string)DGVDay[day].Rows[i].Cells[CaseNrHHMMSta].Value, (string)DGVDay[day].Rows[i].Cells[CaseNrHHMMSto].Value, dispo, Convert.ToString(DGVDay[day].Rows[i].Cells[CaseNrDetail].Value));
                        this.frmParent.emp[PPLNR].NbrERAct++;
                    }
                }
            }
        }

        /// <summary>
        /// Fills a combo column's choices by its Name: start and end columns get times, the Dispo
        /// column gets OUI/NON, and any other name gets nothing.
        /// </summary>
        private void FnFillCB(DataGridViewComboBoxColumn CB)
        {
            if (CB.Name == "Début" || CB.Name == "Fin")
            {
                for (int i = 0; i < 24; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        // Builds 96 quarter-hour values from "0000" to "2345". Hours are
                        // left-padded and minutes are right-padded, so i=9, j=0 gives "09"+"00" =
                        // "0900" and j=2 gives "0930".
                        string tmp = i.ToString().PadLeft(2, '0') + (j * 15).ToString().PadRight(2, '0');

                        CB.Items.Add(tmp);
                    }
                }
            }
            else if (CB.Name == "Dispo")
            {
                CB.Items.Add("OUI");
                CB.Items.Add("NON");
            }
        }

        /// <summary>
        /// Builds each day's columns and ten default rows. Names must be set before FnFillCB, which
        /// picks choices by name.
        /// </summary>
        private void FnFillDGVGrid()
        {
            for (int i = 0; i < NbrD; i++)
            {
                // Data
                this.dsList[i] = new DataSet();
                this.dvSample[i] = new DataView();
                
                // The "Listing" table only holds the Détail column. The time and Dispo columns are
                // unbound combo columns on the grid.
                this.dsList[i].Tables.Add("Listing");

                this.ColHHMMSta[i] = new System.Windows.Forms.DataGridViewComboBoxColumn();
                this.ColHHMMSta[i].Name = "Début";
                FnFillCB(this.ColHHMMSta[i]);
                this.DGVDay[i].Columns.Add(this.ColHHMMSta[i]);

                this.ColHHMMSto[i] = new System.Windows.Forms.DataGridViewComboBoxColumn();
                this.ColHHMMSto[i].Name = "Fin";
                FnFillCB(this.ColHHMMSto[i]);
                this.DGVDay[i].Columns.Add(this.ColHHMMSto[i]);

                this.ColDispo[i] = new System.Windows.Forms.DataGridViewComboBoxColumn();
                this.ColDispo[i].Name = "Dispo";
                FnFillCB(this.ColDispo[i]);
                this.DGVDay[i].Columns.Add(this.ColDispo[i]);

                // Detail
                this.ColDetail[i] = new System.Data.DataColumn();
                this.ColDetail[i].ColumnName = "Détail";
                this.dsList[i].Tables["Listing"].Columns.Add(this.ColDetail[i]);

                // Bind the DataGridView control to a DataView control.
                this.dvSample[i] = this.dsList[i].Tables["Listing"].DefaultView;

                this.DGVDay[i].AllowUserToAddRows = false;
                this.DGVDay[i].AllowUserToDeleteRows = false;
                this.DGVDay[i].AllowUserToOrderColumns = false;
                this.DGVDay[i].AllowUserToResizeColumns = false;
                this.DGVDay[i].AllowUserToResizeRows = false;

                Font font = new System.Drawing.Font("Arial", 7, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                // Binding adds the Détail column from the table after the three combo columns,
                // which makes it column CaseNrDetail.
                this.DGVDay[i].DataSource = this.dvSample[i];

                DataGridViewComboBoxColumn CB = new DataGridViewComboBoxColumn();
                CB = (DataGridViewComboBoxColumn)this.DGVDay[i].Columns[CaseNrHHMMSta];
                // Splits the grid width evenly over its columns. For a 339-wide grid with 4
                // columns each column is 339/4-1 = 83 pixels.
                CB.Width = this.DGVDay[i].Width / this.DGVDay[i].ColumnCount - 1;
                CB.DefaultCellStyle.Font = font;
                CB.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
                CB = new DataGridViewComboBoxColumn();

                CB = (DataGridViewComboBoxColumn)this.DGVDay[i].Columns[CaseNrHHMMSto];
                CB.Width = this.DGVDay[i].Width / this.DGVDay[i].ColumnCount - 1;
                CB.DefaultCellStyle.Font = font;
                CB.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
                CB = new DataGridViewComboBoxColumn();

                CB = (DataGridViewComboBoxColumn)this.DGVDay[i].Columns[CaseNrDispo];
                CB.Width = this.DGVDay[i].Width / this.DGVDay[i].ColumnCount - 1;
                CB.DefaultCellStyle.Font = font;
                CB.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;

                DataGridViewColumn CL = new DataGridViewColumn();
                CL = this.DGVDay[i].Columns[CaseNrDetail];
                CL.Width = this.DGVDay[i].Width / this.DGVDay[i].ColumnCount - 1;
                CL.DefaultCellStyle.Font = font;

                // Every day always starts with ten rows. Adding a table row creates the matching
                // grid row, which is then given default times and availability.
                for (int j = 0; j < 10; j++)
                {
                    this.dsList[i].Tables["Listing"].Rows.Add(new object[] { ""});
                    this.DGVDay[i].Rows[j].Cells[CaseNrHHMMSta].Value = "0000";
                    this.DGVDay[i].Rows[j].Cells[CaseNrHHMMSto].Value = "0000";

                    // Students default to "NON" and everyone else to "OUI", matching the text
                    // shown in LBLInfo.
                    if (frmParent.emp[this.PPLNR].Etudiant == true)
                    {
                        this.DGVDay[i].Rows[j].Cells[CaseNrDispo].Value = "NON";
                    }
                    else
                    {
                        if (frmParent.emp[this.PPLNR].Extra == 1)
                        {
                            this.DGVDay[i].Rows[j].Cells[CaseNrDispo].Value = "OUI";
                        }
                        else
                        {
                            this.DGVDay[i].Rows[j].Cells[CaseNrDispo].Value = "OUI";
                        }
                    }
                }
            }
        }

        #endregion Form Building

        /// <summary>
        /// Saves and closes only when FnCheckHours finds no error; otherwise the form stays open
        /// with the edits intact.
        /// </summary>
        private void BTOK_Click(object sender, EventArgs e)
        {
            // Check HH
            if (!this.FnCheckHours())
            {
                // Save
                FnSave();

                // Close
                Close();
            }
        }

        private void Window_Resize(object sender, EventArgs e)
        {
            FnResizeDailyPanel();
        }

        /// <summary>
        /// Disposes designer components only when called from Dispose(), not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form has no control box, so Fermer (close without saving) and Appliquer (validate,
        /// save and close) are the ways out. Both SizeChanged and ResizeEnd go to Window_Resize.
        /// </summary>
        private void InitializeComponent()
        {
            this.FLPGen = new System.Windows.Forms.FlowLayoutPanel();
            this.BTClose = new System.Windows.Forms.Button();
            this.LBLInfo = new System.Windows.Forms.Label();
            this.LBLPPLInfo = new System.Windows.Forms.Label();
            this.FLPGen2 = new System.Windows.Forms.FlowLayoutPanel();
            this.BTOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // FLPGen
            // 
            this.FLPGen.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.FLPGen.Location = new System.Drawing.Point(3, 52);
            this.FLPGen.Name = "FLPGen";
            this.FLPGen.Size = new System.Drawing.Size(1436, 333);
            this.FLPGen.TabIndex = 0;
            // 
            // BTClose
            // 
            this.BTClose.Location = new System.Drawing.Point(12, 12);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(75, 23);
            this.BTClose.TabIndex = 1;
            this.BTClose.Text = "Fermer";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // LBLInfo
            // 
            this.LBLInfo.AutoSize = true;
            this.LBLInfo.Location = new System.Drawing.Point(508, 12);
            this.LBLInfo.Name = "LBLInfo";
            this.LBLInfo.Size = new System.Drawing.Size(35, 13);
            this.LBLInfo.TabIndex = 2;
            this.LBLInfo.Text = "label1";
            // 
            // LBLPPLInfo
            // 
            this.LBLPPLInfo.AutoSize = true;
            this.LBLPPLInfo.Location = new System.Drawing.Point(258, 12);
            this.LBLPPLInfo.Name = "LBLPPLInfo";
            this.LBLPPLInfo.Size = new System.Drawing.Size(35, 13);
            this.LBLPPLInfo.TabIndex = 2;
            this.LBLPPLInfo.Text = "label1";
            // 
            // FLPGen2
            // 
            this.FLPGen2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.FLPGen2.Location = new System.Drawing.Point(3, 391);
            this.FLPGen2.Name = "FLPGen2";
            this.FLPGen2.Size = new System.Drawing.Size(1436, 333);
            this.FLPGen2.TabIndex = 3;
            // 
            // BTOK
            // 
            this.BTOK.Location = new System.Drawing.Point(102, 12);
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new System.Drawing.Size(75, 23);
            this.BTOK.TabIndex = 4;
            this.BTOK.Text = "Appliquer";
            this.BTOK.UseVisualStyleBackColor = true;
            this.BTOK.Click += new System.EventHandler(this.BTOK_Click);
            // 
            // FrmEmpRecAct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1441, 740);
            this.ControlBox = false;
            this.Controls.Add(this.BTOK);
            this.Controls.Add(this.FLPGen2);
            this.Controls.Add(this.LBLPPLInfo);
            this.Controls.Add(this.LBLInfo);
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.FLPGen);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEmpRecAct";
            this.ShowInTaskbar = false;
            this.Text = "Tableau de disponibilité";
            this.Load += new System.EventHandler(this.FrmEmpRecAct_Load);
            this.SizeChanged += new System.EventHandler(this.Window_Resize);
            this.ResizeEnd += new System.EventHandler(this.Window_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
