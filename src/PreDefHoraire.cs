/*
 * Stores and reloads up to four predefined weekly schedules, lettered A to D, for the employee at
 * index k in the parent window's employee array, and can apply a letter to many employees at once,
 * preview the stored letters and clear the current week. Saving, loading, previewing, clearing and
 * closing each branch on frmParent.isCloud. Offline, one letter is seven text files per employee,
 * one per weekday, which this form writes and parses itself. In cloud mode, manager classes hold
 * predefined rows and letter-week rows. Loads copy values into the parent's per-employee hour
 * arrays, indexed by place, day and range, and ask the parent to recompute and redraw;
 * BTClose_Click then persists the week if a load or clear set horaireABCDLoaded.
 */
using System;

using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace horaire {
	/// <summary>
	/// Description résumée de PreDefHoraire.
	/// </summary>
	public class PreDefHoraire : System.Windows.Forms.Form {
		private System.ComponentModel.Container components=null;

		/// <summary>
		/// Owning main window. Every handler reads its employee array emp, its place array entr,
		/// its grid cells and its calculation helpers through this reference, so it must be set
		/// before any event fires.
		/// </summary>
		private MainWindow frmParent;
		private System.Windows.Forms.Button BTClose;

		private Label lblname;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Button BTSaveA;
		private Button BTSaveB;
		private Button BTSaveC;
		private Button BTSaveD;
		private Button BTLoadB;
		private Button BTLoadA;
		private Button BTLoadD;
		private Button BTLoadC;

		/// <summary>
		/// Index of this window's employee in frmParent.emp. FnShowResumeHoraire and the offline
		/// loaders declare local variables named k, so inside those loops the employee is reached
		/// only through this.k.
		/// </summary>
		private int k;
		/// <summary>
		/// Offline preview cells indexed [day 0–6, slot 0–8, letter 0–3 for A–D], where slot =
		/// place*3 + range for places 0 to 2. PreDefHoraire_Load creates all 252 before
		/// FnShowResumeHoraire styles them, and they are added to the form only for letters that
		/// get drawn.
		/// </summary>
		public Label[,,] TabLblHA = new Label[7,9,4];
		/// <summary>
		/// Horizontal preview grid lines per [slot, letter], created while the first day column of
		/// a letter is drawn.
		/// </summary>
		public Label[,] TabLblHALineH = new Label[10,4];
		/// <summary>
		/// Vertical preview grid lines per [day, letter], created while the first slot of each day
		/// column is drawn.
		/// </summary>
		public Label[,] TabLblHALineV = new Label[8,4];
		private Button BTSaveAllA;
		private Button BTLoadAllA;
		/// <summary>
		/// One tooltip object per letter for each button family, multi-load, save and load, all
		/// created in PreDefHoraire_Load.
		/// </summary>
		private ToolTip[] TTipMult = new ToolTip[4];
		private ToolTip[] TTipSave = new ToolTip[4];
		private ToolTip[] TTipLoad = new ToolTip[4];
		private Button BTLoadMA;
		private Button BTLoadMB;
		private Button BTLoadMC;
		private Button BTLoadMD;
        private int[,, ,] TabSchema = new int[4,3, 7, 3];
        private Label[,,] TabLabSchema = new Label[4,7,11];
        /// <summary>
        /// Scratch table for the offline preview of one letter at a time, [day, slot] with slot =
        /// place*3 + range, holding the hours of places 0 to 2 read from the day files. Each letter
        /// pass zeroes it first and refills it.
        /// </summary>
        public float[,] TabHoraireTemp = new float[7, 9];
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private Button BTDelHoraireEnCours;
        private ComboBox CBPlaceA;
        private Button BTMultiLoadA;
        private Button BTMultiLoadB;
        private ComboBox CBPlaceB;
        private Button BTMultiLoadC;
        private ComboBox CBPlaceC;
        private Button BTMultiLoadD;
        private ComboBox CBPlaceD;

        /// <summary>
        /// Cloud-mode preview grids, one per letter, with 7 day columns and 3 range rows, hidden by
        /// the designer. FnInitLoadHoraireButton shows those whose letter exists in the database,
        /// and FnShowResumeHoraireCloud fills only visible ones.
        /// </summary>
        private TableLayoutPanel TLPA;
        private TableLayoutPanel TLPB;
        private TableLayoutPanel TLPC;
        private TableLayoutPanel TLPD;
        /// <summary>
        /// Set by single loads, multi loads and the clear button. BTClose_Click writes the
        /// employee's week only when it is true, so opening and closing the window without any of
        /// these leaves stored data untouched.
        /// </summary>
        private bool horaireABCDLoaded = false;

		public PreDefHoraire(MainWindow frmParent, int k)
		{
			
			// Designer controls must exist before the parent processes the form on the lines
			// below.
			InitializeComponent();
			this.frmParent=frmParent;

			this.k=k;
			// Runs after the controls are created, so the parent sees the complete form.
			frmParent.FnTranslateRecursive(this);
		}

		/// <summary>
		/// Liberer les ressources utilisees.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            BTClose = new Button();
            lblname = new Label();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            BTSaveA = new Button();
            BTSaveB = new Button();
            BTSaveC = new Button();
            BTSaveD = new Button();
            BTLoadB = new Button();
            BTLoadA = new Button();
            BTLoadD = new Button();
            BTLoadC = new Button();
            BTSaveAllA = new Button();
            BTLoadAllA = new Button();
            BTLoadMA = new Button();
            BTLoadMB = new Button();
            BTLoadMC = new Button();
            BTLoadMD = new Button();
            groupBox1 = new GroupBox();
            BTMultiLoadA = new Button();
            CBPlaceA = new ComboBox();
            groupBox2 = new GroupBox();
            BTMultiLoadB = new Button();
            CBPlaceB = new ComboBox();
            groupBox3 = new GroupBox();
            BTMultiLoadC = new Button();
            CBPlaceC = new ComboBox();
            groupBox4 = new GroupBox();
            BTMultiLoadD = new Button();
            CBPlaceD = new ComboBox();
            BTDelHoraireEnCours = new Button();
            TLPA = new TableLayoutPanel();
            TLPB = new TableLayoutPanel();
            TLPC = new TableLayoutPanel();
            TLPD = new TableLayoutPanel();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            SuspendLayout();
            // 
            // BTClose
            // 
            BTClose.Location = new System.Drawing.Point(836, 10);
            BTClose.Name = "BTClose";
            BTClose.Size = new System.Drawing.Size(80, 40);
            BTClose.TabIndex = 9;
            BTClose.Text = "Fermer";
            BTClose.Click += new EventHandler(this.BTClose_Click);
            // 
            // lblname
            // 
            lblname.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblname.ForeColor = System.Drawing.Color.Blue;
            lblname.Location = new System.Drawing.Point(70, 10);
            lblname.Name = "lblname";
            lblname.Size = new System.Drawing.Size(496, 32);
            lblname.TabIndex = 7;
            lblname.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label1.ForeColor = System.Drawing.Color.Blue;
            label1.Location = new System.Drawing.Point(41, 63);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(36, 32);
            label1.TabIndex = 8;
            label1.Text = "A";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label2.ForeColor = System.Drawing.Color.Blue;
            label2.Location = new System.Drawing.Point(26, 199);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(36, 32);
            label2.TabIndex = 8;
            label2.Text = "B";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label3.ForeColor = System.Drawing.Color.Blue;
            label3.Location = new System.Drawing.Point(26, 327);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(36, 32);
            label3.TabIndex = 8;
            label3.Text = "C";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label4.ForeColor = System.Drawing.Color.Blue;
            label4.Location = new System.Drawing.Point(26, 439);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(36, 32);
            label4.TabIndex = 8;
            label4.Text = "D";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BTSaveA
            // 
            BTSaveA.Location = new System.Drawing.Point(83, 54);
            BTSaveA.Name = "BTSaveA";
            BTSaveA.Size = new System.Drawing.Size(128, 24);
            BTSaveA.TabIndex = 1;
            BTSaveA.Text = "Enregistrer";
            BTSaveA.Click += new EventHandler(this.BTSaveA_Click);
            // 
            // BTSaveB
            // 
            BTSaveB.Location = new System.Drawing.Point(74, 191);
            BTSaveB.Name = "BTSaveB";
            BTSaveB.Size = new System.Drawing.Size(128, 24);
            BTSaveB.TabIndex = 3;
            BTSaveB.Text = "Enregistrer";
            BTSaveB.Click += new EventHandler(this.BTSaveB_Click);
            // 
            // BTSaveC
            // 
            BTSaveC.Location = new System.Drawing.Point(74, 319);
            BTSaveC.Name = "BTSaveC";
            BTSaveC.Size = new System.Drawing.Size(128, 24);
            BTSaveC.TabIndex = 5;
            BTSaveC.Text = "Enregistrer";
            BTSaveC.Click += new EventHandler(this.BTSaveC_Click);
            // 
            // BTSaveD
            // 
            BTSaveD.Location = new System.Drawing.Point(74, 431);
            BTSaveD.Name = "BTSaveD";
            BTSaveD.Size = new System.Drawing.Size(128, 24);
            BTSaveD.TabIndex = 7;
            BTSaveD.Text = "Enregistrer";
            BTSaveD.Click += new EventHandler(this.BTSaveD_Click);
            // 
            // BTLoadB
            // 
            BTLoadB.Location = new System.Drawing.Point(74, 223);
            BTLoadB.Name = "BTLoadB";
            BTLoadB.Size = new System.Drawing.Size(128, 24);
            BTLoadB.TabIndex = 4;
            BTLoadB.Text = "Charger";
            BTLoadB.Click += new EventHandler(this.BTLoadB_Click);
            // 
            // BTLoadA
            // 
            BTLoadA.Location = new System.Drawing.Point(83, 84);
            BTLoadA.Name = "BTLoadA";
            BTLoadA.Size = new System.Drawing.Size(128, 24);
            BTLoadA.TabIndex = 2;
            BTLoadA.Text = "Charger";
            BTLoadA.Click += new EventHandler(this.BTLoadA_Click);
            // 
            // BTLoadD
            // 
            BTLoadD.Location = new System.Drawing.Point(74, 463);
            BTLoadD.Name = "BTLoadD";
            BTLoadD.Size = new System.Drawing.Size(128, 24);
            BTLoadD.TabIndex = 8;
            BTLoadD.Text = "Charger";
            BTLoadD.Click += new EventHandler(this.BTLoadD_Click);
            // 
            // BTLoadC
            // 
            BTLoadC.Location = new System.Drawing.Point(74, 351);
            BTLoadC.Name = "BTLoadC";
            BTLoadC.Size = new System.Drawing.Size(128, 24);
            BTLoadC.TabIndex = 6;
            BTLoadC.Text = "Charger";
            BTLoadC.Click += new EventHandler(this.BTLoadC_Click);
            // 
            // BTSaveAllA
            // 
            BTSaveAllA.Location = new System.Drawing.Point(821, 129);
            BTSaveAllA.Name = "BTSaveAllA";
            BTSaveAllA.Size = new System.Drawing.Size(80, 24);
            BTSaveAllA.TabIndex = 1;
            BTSaveAllA.Text = "Enregistrer";
            BTSaveAllA.Visible = false;
            BTSaveAllA.Click += new EventHandler(this.BTSaveAllA_Click);
            // 
            // BTLoadAllA
            // 
            BTLoadAllA.Location = new System.Drawing.Point(821, 166);
            BTLoadAllA.Name = "BTLoadAllA";
            BTLoadAllA.Size = new System.Drawing.Size(80, 24);
            BTLoadAllA.TabIndex = 2;
            BTLoadAllA.Text = "Charger";
            BTLoadAllA.Visible = false;
            // 
            // BTLoadMA
            // 
            BTLoadMA.AutoSize = true;
            BTLoadMA.Cursor = Cursors.Hand;
            BTLoadMA.Font = new Font("Courier New", 7F);
            BTLoadMA.Location = new System.Drawing.Point(6, 16);
            BTLoadMA.Name = "BTLoadMA";
            BTLoadMA.Size = new Size(277, 24);
            BTLoadMA.TabIndex = 10;
            BTLoadMA.Text = "A: Chargement Multiple: Toutes les sociétés";
            BTLoadMA.TextAlign = ContentAlignment.MiddleLeft;
            BTLoadMA.UseVisualStyleBackColor = true;
            BTLoadMA.Click += new EventHandler(this.BTLoadMA_Click);
            // 
            // BTLoadMB
            // 
            BTLoadMB.AutoSize = true;
            BTLoadMB.Cursor = Cursors.Hand;
            BTLoadMB.Font = new Font("Courier New", 7F);
            BTLoadMB.Location = new System.Drawing.Point(6, 16);
            BTLoadMB.Name = "BTLoadMB";
            BTLoadMB.Size = new Size(277, 24);
            BTLoadMB.TabIndex = 10;
            BTLoadMB.Text = "B: Chargement Multiple: Toutes les sociétés";
            BTLoadMB.TextAlign = ContentAlignment.MiddleLeft;
            BTLoadMB.UseVisualStyleBackColor = true;
            BTLoadMB.Click += new EventHandler(this.BTLoadMB_Click);
            // 
            // BTLoadMC
            // 
            BTLoadMC.AutoSize = true;
            BTLoadMC.Cursor = Cursors.Hand;
            BTLoadMC.Font = new Font("Courier New", 7F);
            BTLoadMC.Location = new System.Drawing.Point(6, 16);
            BTLoadMC.Name = "BTLoadMC";
            BTLoadMC.Size = new Size(273, 22);
            BTLoadMC.TabIndex = 10;
            BTLoadMC.Text = "C: Chargement Multiple: Toutes les sociétés";
            BTLoadMC.TextAlign = ContentAlignment.MiddleLeft;
            BTLoadMC.UseVisualStyleBackColor = true;
            BTLoadMC.Click += new EventHandler(this.BTLoadMC_Click);
            // 
            // BTLoadMD
            // 
            BTLoadMD.AutoSize = true;
            BTLoadMD.Cursor = Cursors.Hand;
            BTLoadMD.Font = new Font("Courier New", 7F);
            BTLoadMD.Location = new System.Drawing.Point(6, 16);
            BTLoadMD.Name = "BTLoadMD";
            BTLoadMD.Size = new Size(273, 22);
            BTLoadMD.TabIndex = 10;
            BTLoadMD.Text = "D: Chargement Multiple: Toutes les sociétés";
            BTLoadMD.TextAlign = ContentAlignment.MiddleLeft;
            BTLoadMD.UseVisualStyleBackColor = true;
            BTLoadMD.Click += new EventHandler(this.BTLoadMD_Click);
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(BTMultiLoadA);
            groupBox1.Controls.Add(CBPlaceA);
            groupBox1.Controls.Add(BTLoadMA);
            groupBox1.Location = new System.Drawing.Point(514, 54);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(285, 100);
            groupBox1.TabIndex = 12;
            groupBox1.TabStop = false;
            groupBox1.Text = "Horaire A: Chargement multiple";
            // 
            // BTMultiLoadA
            // 
            BTMultiLoadA.Font = new Font("Courier New", 7F);
            BTMultiLoadA.Location = new System.Drawing.Point(204, 71);
            BTMultiLoadA.Name = "BTMultiLoadA";
            BTMultiLoadA.Size = new System.Drawing.Size(75, 23);
            BTMultiLoadA.TabIndex = 13;
            BTMultiLoadA.Text = "Charger";
            BTMultiLoadA.UseVisualStyleBackColor = true;
            BTMultiLoadA.Click += new EventHandler(this.BTMultiLoadA_Click);
            // 
            // CBPlaceA
            // 
            CBPlaceA.DropDownStyle = ComboBoxStyle.DropDownList;
            CBPlaceA.Font = new Font("Courier New", 7F);
            CBPlaceA.FormattingEnabled = true;
            CBPlaceA.Location = new System.Drawing.Point(70, 50);
            CBPlaceA.Name = "CBPlaceA";
            CBPlaceA.Size = new Size(209, 20);
            CBPlaceA.TabIndex = 12;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(BTMultiLoadB);
            groupBox2.Controls.Add(BTLoadMB);
            groupBox2.Controls.Add(CBPlaceB);
            groupBox2.Location = new System.Drawing.Point(514, 169);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(285, 103);
            groupBox2.TabIndex = 13;
            groupBox2.TabStop = false;
            groupBox2.Text = "Horaire B: Chargement multiple";
            // 
            // BTMultiLoadB
            // 
            BTMultiLoadB.Font = new Font("Courier New", 7F);
            BTMultiLoadB.Location = new System.Drawing.Point(204, 77);
            BTMultiLoadB.Name = "BTMultiLoadB";
            BTMultiLoadB.Size = new System.Drawing.Size(75, 23);
            BTMultiLoadB.TabIndex = 13;
            BTMultiLoadB.Text = "Charger";
            BTMultiLoadB.UseVisualStyleBackColor = true;
            BTMultiLoadB.Click += new EventHandler(this.BTMultiLoadB_Click);
            // 
            // CBPlaceB
            // 
            CBPlaceB.DropDownStyle = ComboBoxStyle.DropDownList;
            CBPlaceB.Font = new Font("Courier New", 7F);
            CBPlaceB.FormattingEnabled = true;
            CBPlaceB.Location = new System.Drawing.Point(70, 52);
            CBPlaceB.Name = "CBPlaceB";
            CBPlaceB.Size = new Size(209, 20);
            CBPlaceB.TabIndex = 12;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(BTMultiLoadC);
            groupBox3.Controls.Add(BTLoadMC);
            groupBox3.Controls.Add(CBPlaceC);
            groupBox3.Location = new System.Drawing.Point(514, 290);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(285, 100);
            groupBox3.TabIndex = 13;
            groupBox3.TabStop = false;
            groupBox3.Text = "Horaire C: Chargement multiple";
            // 
            // BTMultiLoadC
            // 
            BTMultiLoadC.Font = new Font("Courier New", 7F);
            BTMultiLoadC.Location = new System.Drawing.Point(204, 71);
            BTMultiLoadC.Name = "BTMultiLoadC";
            BTMultiLoadC.Size = new System.Drawing.Size(75, 23);
            BTMultiLoadC.TabIndex = 13;
            BTMultiLoadC.Text = "Charger";
            BTMultiLoadC.UseVisualStyleBackColor = true;
            BTMultiLoadC.Click += new EventHandler(this.BTMultiLoadC_Click);
            // 
            // CBPlaceC
            // 
            CBPlaceC.DropDownStyle = ComboBoxStyle.DropDownList;
            CBPlaceC.Font = new Font("Courier New", 7F);
            CBPlaceC.FormattingEnabled = true;
            CBPlaceC.Location = new System.Drawing.Point(70, 46);
            CBPlaceC.Name = "CBPlaceC";
            CBPlaceC.Size = new Size(209, 20);
            CBPlaceC.TabIndex = 12;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(BTMultiLoadD);
            groupBox4.Controls.Add(BTLoadMD);
            groupBox4.Controls.Add(CBPlaceD);
            groupBox4.Location = new System.Drawing.Point(514, 410);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(285, 100);
            groupBox4.TabIndex = 13;
            groupBox4.TabStop = false;
            groupBox4.Text = "Horaire D: Chargement multiple";
            // 
            // BTMultiLoadD
            // 
            BTMultiLoadD.Font = new Font("Courier New", 7F);
            BTMultiLoadD.Location = new System.Drawing.Point(204, 64);
            BTMultiLoadD.Name = "BTMultiLoadD";
            BTMultiLoadD.Size = new System.Drawing.Size(75, 23);
            BTMultiLoadD.TabIndex = 13;
            BTMultiLoadD.Text = "Charger";
            BTMultiLoadD.UseVisualStyleBackColor = true;
            BTMultiLoadD.Click += new EventHandler(this.BTMultiLoadD_Click);
            // 
            // CBPlaceD
            // 
            CBPlaceD.DropDownStyle = ComboBoxStyle.DropDownList;
            CBPlaceD.Font = new Font("Courier New", 7F);
            CBPlaceD.FormattingEnabled = true;
            CBPlaceD.Location = new System.Drawing.Point(70, 39);
            CBPlaceD.Name = "CBPlaceD";
            CBPlaceD.Size = new Size(209, 20);
            CBPlaceD.TabIndex = 12;
            // 
            // BTDelHoraireEnCours
            // 
            BTDelHoraireEnCours.Location = new System.Drawing.Point(821, 410);
            BTDelHoraireEnCours.Name = "BTDelHoraireEnCours";
            BTDelHoraireEnCours.Size = new System.Drawing.Size(95, 93);
            BTDelHoraireEnCours.TabIndex = 14;
            BTDelHoraireEnCours.Text = "Effacer les horaires de la semaine en cours";
            BTDelHoraireEnCours.UseVisualStyleBackColor = true;
            BTDelHoraireEnCours.Click += new EventHandler(this.BTDelHoraireEnCours_Click);
            // 
            // TLPA
            // 
            TLPA.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            TLPA.ColumnCount = 7;
            TLPA.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28571F));
            TLPA.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPA.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPA.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPA.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPA.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPA.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPA.Location = new System.Drawing.Point(236, 45);
            TLPA.Name = "TLPA";
            TLPA.RowCount = 3;
            TLPA.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            TLPA.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            TLPA.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            TLPA.Size = new System.Drawing.Size(150, 75);
            TLPA.TabIndex = 15;
            TLPA.Visible = false;
            // 
            // TLPB
            // 
            TLPB.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            TLPB.ColumnCount = 7;
            TLPB.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28571F));
            TLPB.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPB.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPB.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPB.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPB.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPB.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPB.Location = new System.Drawing.Point(236, 166);
            TLPB.Name = "TLPB";
            TLPB.RowCount = 3;
            TLPB.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            TLPB.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            TLPB.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            TLPB.Size = new System.Drawing.Size(150, 75);
            TLPB.TabIndex = 15;
            TLPB.Visible = false;
            // 
            // TLPC
            // 
            TLPC.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            TLPC.ColumnCount = 7;
            TLPC.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28571F));
            TLPC.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPC.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPC.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPC.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPC.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPC.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPC.Location = new System.Drawing.Point(236, 290);
            TLPC.Name = "TLPC";
            TLPC.RowCount = 3;
            TLPC.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            TLPC.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            TLPC.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            TLPC.Size = new System.Drawing.Size(150, 75);
            TLPC.TabIndex = 15;
            TLPC.Visible = false;
            // 
            // TLPD
            // 
            TLPD.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            TLPD.ColumnCount = 7;
            TLPD.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28571F));
            TLPD.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPD.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPD.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPD.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPD.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPD.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572F));
            TLPD.Location = new System.Drawing.Point(236, 426);
            TLPD.Name = "TLPD";
            TLPD.RowCount = 3;
            TLPD.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            TLPD.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            TLPD.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            TLPD.Size = new System.Drawing.Size(150, 75);
            TLPD.TabIndex = 15;
            TLPD.Visible = false;
            // 
            // PreDefHoraire
            // 
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            ClientSize = new System.Drawing.Size(928, 542);
            ControlBox = false;
            Controls.Add(TLPD);
            Controls.Add(TLPC);
            Controls.Add(TLPB);
            Controls.Add(TLPA);
            Controls.Add(BTDelHoraireEnCours);
            Controls.Add(groupBox4);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(BTSaveA);
            Controls.Add(label1);
            Controls.Add(lblname);
            Controls.Add(BTClose);
            Controls.Add(label2);
            Controls.Add(label3);
            Controls.Add(label4);
            Controls.Add(BTSaveB);
            Controls.Add(BTSaveC);
            Controls.Add(BTSaveD);
            Controls.Add(BTLoadB);
            Controls.Add(BTLoadA);
            Controls.Add(BTLoadD);
            Controls.Add(BTLoadC);
            Controls.Add(BTSaveAllA);
            Controls.Add(BTLoadAllA);
            Name = "PreDefHoraire";
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Horaires prédéfinis";
            Load += new EventHandler(this.PreDefHoraire_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Builds the previews, tooltips and place lists. Order matters: the preview labels are
		/// created before FnShowResumeHoraire sets their colours, and FnInitLoadHoraireButton sets
		/// the grid visibility that FnShowResumeHoraireCloud checks, so the cloud preview runs
		/// after it.
		/// </summary>
		private void PreDefHoraire_Load(object sender, System.EventArgs e)
		{
			// Header shows the employee's first and last name and the short official and usual
			// names of the employee's primary place, PrimaryPlace being used as an index into
			// frmParent.entr, with 3 passed to both name helpers.
			lblname.Text="Horaires prédéfinis pour : "+frmParent.emp[k].FirstName+" "+frmParent.emp[k].LastName+" : "+frmParent.entr[frmParent.emp[k].PrimaryPlace].GetShortOfficialName(3) +" : "+frmParent.entr[frmParent.emp[k].PrimaryPlace].GetShortUsualName(3);
            
            // Creates 7*9*4 = 252 labels up front, so every [day, slot, letter] cell exists
            // whether or not that letter has files; drawing later only positions, colours and adds
            // them.
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 9; j++)
                {
                    for (int l = 0; l < 4; l++)
                    {
                        TabLblHA[i, j, l] = new System.Windows.Forms.Label();
                    }
   
                }
            }
            // Offline preview is drawn here from the day files; the cloud preview waits until the
            // grid visibility is known.
            if (!frmParent.isCloud)
            {
                FnShowResumeHoraire();
            }           

            // Four tooltip objects for each family, index 0 to 3 standing for letters A to D.
            for (int i = 0; i < 4; i++)
            {
                TTipMult[i] = new ToolTip();
                TTipLoad[i] = new ToolTip();
                TTipSave[i] = new ToolTip();
            }

            // Multi-load tooltips describe the all-places buttons, which load every non-extra
            // employee.
            TTipMult[0].SetToolTip(BTLoadMA, "Charger les horaires prédéfinis A pour tous les employés non-extra");
            TTipMult[1].SetToolTip(BTLoadMB, "Charger les horaires prédéfinis B pour tous les employés non-extra");
            TTipMult[2].SetToolTip(BTLoadMC, "Charger les horaires prédéfinis C pour tous les employés non-extra");
            TTipMult[3].SetToolTip(BTLoadMD, "Charger les horaires prédéfinis D pour tous les employés non-extra");
            // Load and save tooltips name this window's employee, since those buttons act on that
            // employee only.
            TTipLoad[0].SetToolTip(BTLoadA, "Charger les horaires prédéfinis A pour l'employé " + frmParent.emp[k].FirstName + " " + frmParent.emp[k].LastName);
            TTipLoad[1].SetToolTip(BTLoadB, "Charger les horaires prédéfinis B pour l'employé " + frmParent.emp[k].FirstName + " " + frmParent.emp[k].LastName);
            TTipLoad[2].SetToolTip(BTLoadC, "Charger les horaires prédéfinis C pour l'employé " + frmParent.emp[k].FirstName + " " + frmParent.emp[k].LastName);
            TTipLoad[3].SetToolTip(BTLoadD, "Charger les horaires prédéfinis D pour l'employé " + frmParent.emp[k].FirstName + " " + frmParent.emp[k].LastName);
            TTipSave[0].SetToolTip(BTSaveA, "Enregistrer les horaires prédéfinis A pour l'employé " + frmParent.emp[k].FirstName + " " + frmParent.emp[k].LastName);
            TTipSave[1].SetToolTip(BTSaveB, "Enregistrer les horaires prédéfinis B pour l'employé " + frmParent.emp[k].FirstName + " " + frmParent.emp[k].LastName);
            TTipSave[2].SetToolTip(BTSaveC, "Enregistrer les horaires prédéfinis C pour l'employé " + frmParent.emp[k].FirstName + " " + frmParent.emp[k].LastName);
            TTipSave[3].SetToolTip(BTSaveD, "Enregistrer les horaires prédéfinis D pour l'employé " + frmParent.emp[k].FirstName + " " + frmParent.emp[k].LastName);

            // Button captions are reset after the designer set them; the load-button state
            // follows.
            FnInitButtons();
            FnInitLoadHoraireButton();

            // Needs the TLP visibility just set by FnInitLoadHoraireButton.
            if (frmParent.isCloud)
            {
                FnShowResumeHoraireCloud();
            }

                //Combobox des sociétés
                foreach (Control ctr in Controls)
                {
                    // Searches one nesting level: only ComboBoxes inside group boxes placed
                    // directly on the form are filled, which reaches CBPlaceA to CBPlaceD.
                    if (ctr is GroupBox)
                    {
                        foreach (Control ctr1 in ctr.Controls)
                        {
                            if (ctr1 is ComboBox)
                                FnFillCBPlaces((ComboBox)ctr1);
                        }
                    }
                }



		}
         
        /// <summary>
        /// Redraws each visible cloud preview. A grid is emptied, then one blue cell is added per
        /// predefined row of this employee and letter, at column DayOfWeek and row PlageHoraire.
        /// Rows are not split by place, so rows of two places for the same day and range target the
        /// same cell. Hidden grids are neither queried nor cleared.
        /// </summary>
        private void FnShowResumeHoraireCloud()
        {
            if (TLPA.Visible)
            {
                // Emptied first, so calling this again after a save does not pile new cells on the
                // old ones.
                TLPA.Controls.Clear();
                // All stored rows of letter A for this employee, identified by its database id.
                List<EZH_Planning_Horaire_Predef> lstPred = EZH_Planning_Horaire_Predef_Manager.GetPredefPlanningForEmpAndLetter(frmParent.emp[k].DBID, "A");
                // An empty list leaves the grid blank after the clear above.
                if (lstPred.Count > 0)
                {
                    foreach (EZH_Planning_Horaire_Predef eph in lstPred)
                    {
                        Label lbl = new Label();
                        lbl.BackColor = Color.Blue;
                        lbl.Dock = DockStyle.Fill;
                        TLPA.Controls.Add(lbl, eph.DayOfWeek, eph.PlageHoraire);
                    }
                }
            }

            // Same steps as for A, for letter B.
            if (TLPB.Visible)
            {
                TLPB.Controls.Clear();
                List<EZH_Planning_Horaire_Predef> lstPred = EZH_Planning_Horaire_Predef_Manager.GetPredefPlanningForEmpAndLetter(frmParent.emp[k].DBID, "B");
                if (lstPred.Count > 0)
                {
                    foreach (EZH_Planning_Horaire_Predef eph in lstPred)
                    {
                        Label lbl = new Label();
                        lbl.BackColor = Color.Blue;
                        lbl.Dock = DockStyle.Fill;
                        TLPB.Controls.Add(lbl, eph.DayOfWeek, eph.PlageHoraire);
                    }
                }
            }

            // Same steps as for A, for letter C.
            if (TLPC.Visible)
            {
                TLPC.Controls.Clear();
                List<EZH_Planning_Horaire_Predef> lstPred = EZH_Planning_Horaire_Predef_Manager.GetPredefPlanningForEmpAndLetter(frmParent.emp[k].DBID, "C");
                if (lstPred.Count > 0)
                {
                    foreach (EZH_Planning_Horaire_Predef eph in lstPred)
                    {
                        Label lbl = new Label();
                        lbl.BackColor = Color.Blue;
                        lbl.Dock = DockStyle.Fill;
                        TLPC.Controls.Add(lbl, eph.DayOfWeek, eph.PlageHoraire);
                    }
                }
            }

            // Same steps as for A, for letter D.
            if (TLPD.Visible)
            {
                TLPD.Controls.Clear();
                List<EZH_Planning_Horaire_Predef> lstPred = EZH_Planning_Horaire_Predef_Manager.GetPredefPlanningForEmpAndLetter(frmParent.emp[k].DBID, "D");
                if (lstPred.Count > 0)
                {
                    foreach (EZH_Planning_Horaire_Predef eph in lstPred)
                    {
                        Label lbl = new Label();
                        lbl.BackColor = Color.Blue;
                        lbl.Dock = DockStyle.Fill;
                        TLPD.Controls.Add(lbl, eph.DayOfWeek, eph.PlageHoraire);
                    }
                }
            }
        }

        /// <summary>
        /// Cloud mode asks the database once per letter whether this employee has a stored
        /// schedule, and the answer enables the Load button and shows the preview grid together.
        /// Offline all four Load buttons are enabled, and FnLoad reports a missing day file when
        /// one is asked for.
        /// </summary>
        private void FnInitLoadHoraireButton()
        {
            if (frmParent.isCloud)
            {
                // Chained assignment: the query result goes to TLPA.Visible and from there to
                // BTLoadA.Enabled.
                BTLoadA.Enabled = TLPA.Visible = EZH_Planning_Horaire_Predef_Manager.IsPlanningPredefExistingForEmployeeAndLetter(frmParent.emp[k].DBID, "A");
                BTLoadB.Enabled = TLPB.Visible = EZH_Planning_Horaire_Predef_Manager.IsPlanningPredefExistingForEmployeeAndLetter(frmParent.emp[k].DBID, "B");
                BTLoadC.Enabled = TLPC.Visible = EZH_Planning_Horaire_Predef_Manager.IsPlanningPredefExistingForEmployeeAndLetter(frmParent.emp[k].DBID, "C");
                BTLoadD.Enabled = TLPD.Visible = EZH_Planning_Horaire_Predef_Manager.IsPlanningPredefExistingForEmployeeAndLetter(frmParent.emp[k].DBID, "D");
            }
            else
            {
                BTLoadA.Enabled = BTLoadB.Enabled = BTLoadC.Enabled = BTLoadD.Enabled = true;
            }
        }

        /// <summary>
        /// Items 0 to NbrActivePlace-1 are the official names of the active places in order, so
        /// SelectedIndex equals the place index. 'CHOIX' is appended last and preselected; with a
        /// DropDownList style, setting Text selects the matching item. Example: with 3 active
        /// places the items are places 0, 1, 2 and 'CHOIX' at index 3.
        /// </summary>
        private void FnFillCBPlaces(ComboBox cb)
        {
            for (int i = 0; i < frmParent.NbrActivePlace; i++)
            {
                cb.Items.Add(frmParent.entr[i].officialName);
            }
            cb.Items.Add("CHOIX");
            cb.Text = "CHOIX";
        }

        /// <summary>
        /// Replaces the designer captions of the four all-places buttons. The later assignments
        /// win, so each button ends as 'Toutes les sociétés' and its letter is given only by the
        /// surrounding group box title.
        /// </summary>
        private void FnInitButtons()
        {
            this.BTLoadMA.Text = "Chargement multiple";
            this.BTLoadMB.Text = "Chargement multiple";
            this.BTLoadMC.Text = "Chargement multiple";
            this.BTLoadMD.Text = "Chargement multiple";
            this.BTLoadMA.Text = "Toutes les sociétés";
            this.BTLoadMB.Text = "Toutes les sociétés";
            this.BTLoadMC.Text = "Toutes les sociétés";
            this.BTLoadMD.Text = "Toutes les sociétés";
        }

        /// <summary>
        /// Offline preview of all four letters. For each letter it reads the seven day files, takes
        /// the hours of places 0 to 2 (three ranges each) into TabHoraireTemp, then draws a column
        /// of nine small cells per day, coloured with the employee's colour where the value is
        /// non-zero. A letter is drawn only when at least one of its day files exists.
        /// </summary>
        private void FnShowResumeHoraire()
        {
            int i;
            int j;



            // Letter of the file currently read; the letter loop below sets it before any file
            // name is built.
            string letter = "H";

            for (int o = 0; o < 4; o++)
            {
                switch (o)
                {
                    case 0:
                        letter = "A";
                        break;
                    case 1:
                        letter = "B";
                        break;
                    case 2:
                        letter = "C";
                        break;
                    case 3:
                        letter = "D";
                        break;
                }
            }
                // Drawing origin. x restarts at 232 for each letter, and y is reset per day to 64
                // + letter*120, so the bands for A, B, C and D start at y 64, 184, 304 and 424.
                int x = 232;
                int y = 64;
                int p;
            // Local k is the letter index 0 to 3 and hides the field; the employee is this.k in
            // this loop.
            for (int k = 0; k < 4; k++)
            {
                x = 232;
                // p becomes 1 as soon as one day file of this letter exists, and drawing is
                // skipped while it stays 0.
                p = 0;

                switch (k)
                {
                    case 0:
                        letter = "A";
                        break;
                    case 1:
                        letter = "B";
                        break;
                    case 2:
                        letter = "C";
                        break;
                    case 3:
                        letter = "D";
                        break;
                }
                // Zeroed before reading, so days without a file show as empty cells.
                for (j = 0; j < 7; j++)
                {
                    for (i = 0; i < 9; i++) //Init à zéro des horaires temporaires
                    {
                        TabHoraireTemp[j, i] = 0;
                    }
                }
                // Cell foreground set to gray for every cell of this letter.
                for (j = 0; j < 7; j++)
                {
                    for (i = 0; i < 9; i++)
                    {
                        TabLblHA[j, i, k].ForeColor = Color.Gray;
                    }
                }

                for (j = 0; j < 7; j++)
                {
                    // Relative path data\predef\pre.<EmpID>.<letter>.<day>.cal, resolved against
                    // the current directory. FnSave, FnLoad and both multi loaders build the same
                    // name, day 0 to 6 matching the seven columns drawn here.
                    string fileNameHoraire = "data\\predef\\pre." + frmParent.emp[this.k].EmpID + "." + letter + "." + j + ".cal";
                    FileInfo fileInfoHoraire = new FileInfo(fileNameHoraire);

                    if (fileInfoHoraire.Exists)
                    {
                        p = 1;
                        FileStream fileHoraire = new FileStream(fileNameHoraire, FileMode.Open);
                        StreamReader readerHoraire = new StreamReader(fileHoraire);

                        // Per active place, FnSave writes three 'Hours<place>:' lines, three
                        // 'HoursStart<place>:' lines and three 'HoursStop<place>:' lines, nine
                        // lines per place; only the text after ':' is parsed and the key is not
                        // checked. This loop puts place 0's hours in slots 0 to 2.
                        for (int l = 0; l < 3; l++)
                        {
                            string line = readerHoraire.ReadLine();
                            string[] lineTab = line.Split(':');
                            TabHoraireTemp[j, l] = float.Parse(lineTab[1]);
                        }
                        // Passes over place 0's start lines; the preview shows only whether hours
                        // are non-zero.
                        for (int l = 0; l < 3; l++)
                        {
                            string line = readerHoraire.ReadLine();
                            string[] lineTab = line.Split(':');

                        }
                        // Passes over place 0's stop lines, leaving the reader at place 1's hours.
                        for (int l = 0; l < 3; l++)
                        {
                            string line = readerHoraire.ReadLine();
                            string[] lineTab = line.Split(':');

                        }

                        // From here a short file is tolerated: reading stops at the first missing
                        // line, and the slots not reached stay at zero. A file holding only one
                        // place ends before place 1.
                        Boolean eof = false;
                        // Place 1's hours go to slots 3 to 5.
                        for (int l = 3; !eof && l < 6; l++)
                        {
                            string line = readerHoraire.ReadLine();
                            if (line == null)
                                eof = true;
                            else
                            {
                                string[] lineTab = line.Split(':');
                                TabHoraireTemp[j, l] = float.Parse(lineTab[1]);
                            }
                        }

                        // Passes over place 1's start lines.
                        for (int l = 0; !eof && l < 3; l++)
                        {
                            string line = readerHoraire.ReadLine();
                            if (line == null)
                                eof = true;
                            else
                            {
                                string[] lineTab = line.Split(':');
                            }
                        }
                        // Passes over place 1's stop lines.
                        for (int l = 0; !eof && l < 3; l++)
                        {
                            string line = readerHoraire.ReadLine();
                            if (line == null)
                                eof = true;
                            else
                            {
                                string[] lineTab = line.Split(':');

                            }
                        }
                        // Place 2's hours go to slots 6 to 8. Lines for places beyond 2 are left
                        // unread, so the preview shows three places at most.
                        for (int l = 6; !eof && l < 9; l++)
                        {
                            string line = readerHoraire.ReadLine();
                            if (line == null)
                                eof = true;
                            else
                            {
                                string[] lineTab = line.Split(':');
                                TabHoraireTemp[j, l] = float.Parse(lineTab[1]);
                            }
                        }

                        // Reader and stream are closed here, on the path that opened them.
                        readerHoraire.Close();
                        fileHoraire.Close();
                    }
                    else
                    {
                        for (int m = 0; m < 7; m++) //Init à zéro des horaires temporaires
                        {
                            for (i = 0; i < 9; i++) //Init à zéro des horaires temporaires
                            {
                                TabHoraireTemp[m, i] = 0;
                            }
                        }
                    }
                }


                // Runs only when p == 1. Day i becomes column x = 232 + 12*i; for example, day 3
                // is drawn at x 268.
                for (i = 0; p == 1 && i < 7; i++)
                {
                    // Reset for every day so each column starts at the top of this letter's band.
                    y = 64 + k * (120);


                    // Nine 8×6 px cells. y advances 8 px per slot and 8 px more after slots 2 and
                    // 5 to separate the three places, giving offsets 0, 8, 16, 32, 40, 48, 64, 72
                    // and 80 from the band top.
                    for (int l = 0; l < 9; l++)
                    {
                        TabLblHA[i, l, k].Location = new System.Drawing.Point(x, y);
                        TabLblHA[i, l, k].Size = new System.Drawing.Size(8, 6);

                        if (i == 0)
                        {
                            TabLblHALineH[l, k] = new System.Windows.Forms.Label();
                            TabLblHALineH[l, k].Location = new System.Drawing.Point(x, y);
                            TabLblHALineH[l, k].Size = new System.Drawing.Size(80, 1);
                            TabLblHALineH[l, k].BackColor = Color.Black;
                            this.Controls.Add(TabLblHALineH[l, k]);
                            TabLblHALineH[l, k].Show();

                            if (l == 8)
                            {
                                TabLblHALineH[l, k] = new System.Windows.Forms.Label();
                                TabLblHALineH[l, k].Location = new System.Drawing.Point(x, y + 8);
                                TabLblHALineH[l, k].Size = new System.Drawing.Size(80, 1);
                                TabLblHALineH[l, k].BackColor = Color.Black;
                                this.Controls.Add(TabLblHALineH[l, k]);
                                TabLblHALineH[l, k].Show();
                            }
                        }
                        if (l == 0)
                        {

                            TabLblHALineV[i, k] = new System.Windows.Forms.Label();
                            TabLblHALineV[i, k].Location = new System.Drawing.Point(x, y);
                            TabLblHALineV[i, k].Size = new System.Drawing.Size(1, 90);
                            TabLblHALineV[i, k].BackColor = Color.Black;
                            
                            this.Controls.Add(TabLblHALineV[i, k]);
                            TabLblHALineV[i, k].Show();
                            if (i == 6)
                            {

                                TabLblHALineV[i, k] = new System.Windows.Forms.Label();
                                TabLblHALineV[i, k].Location = new System.Drawing.Point(x + 8, y);
                                TabLblHALineV[i, k].Size = new System.Drawing.Size(1, 90);
                                TabLblHALineV[i, k].BackColor = Color.Black;
                                this.Controls.Add(TabLblHALineV[i, k]);
                                TabLblHALineV[i, k].Show();

                            }
                        }
                        // Employee colour built from its stored alpha, red, green and blue parts.
                        Color col = Color.FromArgb(frmParent.emp[this.k].ColorA, frmParent.emp[this.k].ColorR, frmParent.emp[this.k].ColorG, frmParent.emp[this.k].ColorB);

                        // Any non-zero hour value marks the slot, whatever its size; zero gets the
                        // system control colour so it blends with the form.
                        if (TabHoraireTemp[i, l] != 0)
                        {
                            TabLblHA[i, l, k].BackColor = col;
                        }
                        else
                            TabLblHA[i, l, k].BackColor = System.Drawing.SystemColors.Control;

                        this.Controls.Add(TabLblHA[i, l, k]);
                        TabLblHA[i, l, k].Show();
                        // The extra step after slots 2 and 5 leaves the gap between places
                        // described above.
                        y = y + 8;
                        if (l == 2 || l == 5)
                            y = y + 8;



                    }
                    // Next day column, 12 px to the right.
                    x = x + 12;
                }



            }
        }
        /// <summary>
        /// The form has no control box, so this button is how the window closes after a load. A
        /// week is written only if horaireABCDLoaded is set. In cloud mode the employee's stored
        /// hours for the week whose first day is TabDateWeekYYYYMMDD[0] are deleted and replaced by
        /// rows built from the in-memory arrays, then the totals of all seven days, the weekly
        /// total and the grid colours are recomputed. Offline the parent's FnSave writes the
        /// working week.
        /// </summary>
        private void BTClose_Click(object sender, System.EventArgs e)
        {
            if (horaireABCDLoaded)
            {
                if (frmParent.isCloud)
                {
                    // Delete before insert, so the rows inserted next are the employee's only rows
                    // for that week.
                    EZH_Planning_Horaire_Manager.ResetHoursForWeekAndEmp(TranslateDate.TranslateStringToDate(frmParent.TabDateWeekYYYYMMDD[0]), frmParent.emp[k]);
                    List<EZH_Planning_Horaire> lstHDef = frmParent.emp[k].GetListEZPlanningHoraireForCurrentData(TranslateDate.TranslateStringToDate(frmParent.TabDateWeekYYYYMMDD[0]));
                    EZH_Planning_Horaire_Manager.InsertListPlanningInDB(lstHDef);

                    // Daily totals must be recomputed before the weekly total that is built from
                    // them.
                    for (int i = 0; i < 7; i++)
                    {
                        frmParent.CalcHoursDaily(k, i);
                    }
                    frmParent.CalcHoursWeek(k);
                    frmParent.FnColorGrid();

                }
                else
                {
                    frmParent.FnSave(frmParent.WorkingWeek, 1, false);
                }
            }
            // Closes whether or not anything was written.
            this.Close();
		}
		
		/// <summary>
		/// After confirmation, saves the displayed week as letter A and enables Load A, whatever
		/// the outcome of FnSave.
		/// </summary>
		private void BTSaveA_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Voulez vous enregistrer l'horaire affiché comme horaire A ?","Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) 
			{
				FnSave("A");
				BTLoadA.Enabled=true;
			}
		}

        /// <summary>
        /// Replaces the employee's stored schedule for this letter with rows built from the
        /// in-memory arrays of the displayed week, then replaces the letter-week row so that week
        /// is recorded with this letter. Each pair is delete then insert, so saving the same letter
        /// twice leaves one set of rows.
        /// </summary>
        private void FnSaveCloud(string HoraireLetter)
        {
            EZH_Planning_Horaire_Predef_Manager.ResetHoursForEmpAndLetter(frmParent.emp[k], HoraireLetter);
            // The week is identified by its first day, converted from the YYYYMMDD string.
            List<EZH_Planning_Horaire_Predef> lstHDef = frmParent.emp[k].GetListEZPlanningHorairePredefForCurrentData(TranslateDate.TranslateStringToDate(frmParent.TabDateWeekYYYYMMDD[0]), HoraireLetter);
            EZH_Planning_Horaire_Predef_Manager.InsertListNewHorairePredef(lstHDef);

            EZH_Planning_Horaire_Predef_LetterWeek_Manager.DeleteLetterForWeekAndEmp(HoraireLetter, TranslateDate.TranslateStringToDate(frmParent.TabDateWeekYYYYMMDD[0]), frmParent.emp[k].DBID);
            EZH_Planning_Horaire_Predef_LetterWeek_Manager.InsertLetterForWeekAndEmp(HoraireLetter, TranslateDate.TranslateStringToDate(frmParent.TabDateWeekYYYYMMDD[0]), frmParent.emp[k].DBID);
        }

		/// <summary>
		/// Saves the employee's current week as the given letter. Cloud: the rows go to the
		/// database, then the letter is shown and the cloud preview redrawn. Offline: seven day
		/// files are written, then the letter is recorded and the offline preview redrawn.
		/// </summary>
		private void FnSave(string HoraireLetter)
		{
            if (frmParent.isCloud)
            {
                FnSaveCloud(HoraireLetter);
                // The employee's letter and its grid cell are updated only after the database
                // writes.
                frmParent.emp[k].setHrLetter(HoraireLetter);
                frmParent.CaseEmpHoraireNbr[k].Text = HoraireLetter;
                FnShowResumeHoraireCloud();
            }
            else
            {
                try
                {
                    for (int j = 0; j < 7; j++)
                    {
                        // Same name scheme the loaders read, one file per day 0 to 6.
                        string fileNameHoraire = "data\\predef\\pre." + frmParent.emp[k].EmpID + "." + HoraireLetter + "." + j + ".cal";

                        FileInfo fileInfoHoraire = new FileInfo(fileNameHoraire);
                        // Opened with append false, so any earlier file for this day is replaced.
                        StreamWriter writerHoraire = new StreamWriter(fileNameHoraire, false, System.Text.Encoding.Default);

                        // One nine-line block per active place, in place order. Example with 2
                        // active places: 18 lines, from 'Hours0:…' to 'HoursStop1:…'. Values are
                        // written with the current culture's ToString, matching the float.Parse
                        // and int.Parse used when reading.
                        for (int i = 0; i < frmParent.NbrActivePlace; i++)
                        {
                            for (int l = 0; l < 3; l++)
                            {
                                // Hours worked per range, as floats.
                                writerHoraire.WriteLine("Hours" + i + ":" + frmParent.emp[k].TabHourDayN[i, j, l]);
                            }

                            for (int l = 0; l < 3; l++)
                            {
                                // Start and stop are times stored as HHmm integers; 1400 stands
                                // for 14:00.
                                writerHoraire.WriteLine("HoursStart" + i + ":" + frmParent.emp[k].TabHourTTStartN[i, j, l]);
                            }
                            for (int l = 0; l < 3; l++)
                            {
                                writerHoraire.WriteLine("HoursStop" + i + ":" + frmParent.emp[k].TabHourTTEndN[i, j, l]);
                            }



                        }




                        writerHoraire.Close();
                    }
                    // Reached only when all seven files were written; an exception leaves the
                    // files already written on disk and the letter unchanged.
                    frmParent.emp[k].setHrLetter(HoraireLetter);
                    frmParent.CaseEmpHoraireNbr[k].Text = HoraireLetter;
                }
                catch (Exception e)
                {
                    // The error is shown and the preview below is redrawn anyway.
                    MessageBox.Show("Erreur :" + e);
                }
                // Redrawn so the new or replaced letter appears in its band.
                FnShowResumeHoraire();
            }
		}


		/// <summary>
		/// Same as BTSaveA_Click, for letter B.
		/// </summary>
		private void BTSaveB_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Voulez vous enregistrer l'horaire affiché comme horaire B ?","Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) 
			{
				FnSave("B");
				BTLoadB.Enabled=true;
			}

		}

		/// <summary>
		/// Same as BTSaveA_Click, for letter C.
		/// </summary>
		private void BTSaveC_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Voulez vous enregistrer l'horaire affiché comme horaire C ?","Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) 
			{
				FnSave("C");
				BTLoadC.Enabled=true;
			}
		}

		/// <summary>
		/// Same as BTSaveA_Click, for letter D.
		/// </summary>
		private void BTSaveD_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Voulez vous enregistrer l'horaire affiché comme horaire D ?","Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) 
			{
				FnSave("D");
				BTLoadD.Enabled=true;
			}
		}

		/// <summary>
		/// After confirmation loads letter A for this employee; FnLoad sets horaireABCDLoaded so
		/// closing writes the week.
		/// </summary>
		private void BTLoadA_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Voulez vous charger l'horaire A ?","Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) 
			{
				this.FnLoad("A");
			}

		}

		/// <summary>
		/// Same as BTLoadA_Click, for letter B.
		/// </summary>
		private void BTLoadB_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Voulez vous charger l'horaire B ?","Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) 
			{
				this.FnLoad("B");
			}
		}

		/// <summary>
		/// Same as BTLoadA_Click, for letter C.
		/// </summary>
		private void BTLoadC_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Voulez vous charger l'horaire C ?","Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) 
			{
				this.FnLoad("C");
			}
		}

		/// <summary>
		/// Same as BTLoadA_Click, for letter D.
		/// </summary>
		private void BTLoadD_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Voulez vous charger l'horaire D ?","Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) 
			{
				this.FnLoad("D");
			}
		}

        #region Batch Load (all employees) (old mode not cloud)

        /// <summary>
        /// Offline batch load of one letter for every non-extra employee, with no place filter. It
        /// differs from the three-argument overload in gathering missing-file notices into one
        /// message shown at the end, and in leaving horaireABCDLoaded unchanged.
        /// </summary>
        private void FnMultiLoad(string HoraireLetter)
        {
            // Collects one line per employee without files for this letter.
            string err = string.Empty;
            string warning = string.Empty;
            string warninginfo = string.Empty;
            string warningstudentschool = string.Empty;
            string warningstudenthol = string.Empty;
            string warningextra = string.Empty;
            string warninghw = string.Empty;

            // Employees 0 to NbrEmployee-1; the checks after the load block run for each of them.
            for (int l = 0; l < frmParent.NbrEmployee; l++)
            {
                //horaire non extra
                if (frmParent.emp[l].Extra == 0)
                {
                    for (int j = 0; j < 7; j++)
                    {
                        string fileName = "data\\predef\\pre." + frmParent.emp[l].EmpID + "." + HoraireLetter + "." + j + ".cal";
                        FileInfo fileInfo = new FileInfo(fileName);
                        if (fileInfo.Exists)
                        {
                            // The employee's grid cell shows the letter once any of its day files
                            // exists.
                            frmParent.CaseEmpHoraireNbr[l].Text = HoraireLetter;
                            FileStream file = new FileStream(fileName, FileMode.Open);
                            StreamReader reader = new StreamReader(file);
                            // Date of day j from TabDateYear[j] and SwapTabDateWeek[j], whose
                            // characters 0–1 give the day and 3–4 the month. Its year and day of
                            // year go to the leave check.
                            DateTime holidayDate = new DateTime(frmParent.TabDateYear[j], int.Parse(frmParent.SwapTabDateWeek[j].Substring(3, 2)), int.Parse(frmParent.SwapTabDateWeek[j].Substring(0, 2)));
                            string temp = warning;
                            // FnCheckHolidayCopy returns the warning text; a changed text marks
                            // day j as a leave day, and the day is then cleared instead of loaded.
                            warning = frmParent.FnCheckHolidayCopy(l, holidayDate.Year, holidayDate.DayOfYear, warning);
                            if (temp == warning)
                            {
                                // Set when the file ends before all active places were read.
                                Boolean eof = false;
                                for (int i = 0; i < frmParent.NbrActivePlace; i++)
                                {
                                    // Places past the end of the file get zero hours and the
                                    // default times 1400 and 2000. Example: a file written with 2
                                    // active places, read with 3 active, resets place 2.
                                    if (eof)
                                    {
                                        for (int ja = 0; ja < 3; ja++)
                                        {
                                            frmParent.emp[l].TabHourDayN[i, j, ja] = 0;
                                            frmParent.emp[l].TabHourTTStartN[i, j, ja] = 1400;
                                            frmParent.emp[l].TabHourTTEndN[i, j, ja] = 2000;
                                        }

                                    }
                                    else
                                    {

                                        // Hours of place i; a missing line sets eof and stops
                                        // parsing for the rest of the file.
                                        for (int k = 0; k < 3; k++)
                                        {
                                            string line = reader.ReadLine();
                                            if (line == null)
                                            {
                                                eof = true;
                                            }
                                            else
                                            {
                                                string[] lineTab = line.Split(':');
                                                frmParent.emp[l].TabHourDayN[i, j, k] = float.Parse(lineTab[1]);
                                            }
                                        }
                                        if (!eof)
                                        {
                                            // Sum of the three ranges of place i for day j.
                                            float dayTotal = 0f;
                                            for (int k = 0; k < 3; k++)
                                            {
                                                dayTotal = dayTotal + frmParent.emp[l].TabHourDayN[i, j, k];
                                            }
                                            // The daily cell shows this sum; with several places,
                                            // each later place writes its own sum over it.
                                            frmParent.CaseHDaily[l, j].Text = dayTotal.ToString();
                                            frmParent.CalcHoursDaily(l, j);
                                            for (int k = 0; k < 3; k++)
                                            {
                                                // Start and stop lines are read with no end check,
                                                // so a file must hold all nine lines of every place
                                                // whose hours were read.
                                                string line = reader.ReadLine();
                                                string[] lineTab = line.Split(':');

                                                frmParent.emp[l].TabHourTTStartN[i, j, k] = int.Parse(lineTab[1]);
                                            }
                                            for (int k = 0; k < 3; k++)
                                            {
                                                string line = reader.ReadLine();
                                                string[] lineTab = line.Split(':');

                                                frmParent.emp[l].TabHourTTEndN[i, j, k] = int.Parse(lineTab[1]);
                                            }
                                        }
                                    }
                                }
                                // Recomputes day j once all places are read.
                                frmParent.CalcHoursDaily(l, j);
                            }
                            else//si congé
                            {
                                // Leave day: every active place gets zero hours and the default
                                // times.
                                for (int i = 0; i < frmParent.NbrActivePlace; i++)
                                {
                                    for (int k = 0; k < 3; k++)
                                    {
                                        frmParent.emp[l].TabHourDayN[i, j, k] = 0;
                                        frmParent.emp[l].TabHourTTStartN[i, j, k] = 1400;
                                        frmParent.emp[l].TabHourTTEndN[i, j, k] = 2000;
                                    }
                                    frmParent.CalcHoursDaily(l, j);
                                }
                            }
                            // The file is closed on both the load and the leave path.
                            reader.Close();
                            file.Close();
                        }
                        else//si fichier introuvable
                        {
                            // The employee's remaining days are not read.
                            err = err + "\r\nIl n'y a pas d'horaire prédéfini :" + HoraireLetter + ": pour : " + frmParent.emp[l].FirstName + " " + frmParent.emp[l].LastName;
                            // Setting j to 7 ends the day loop: days before j keep the loaded
                            // values, later days keep what they had.
                            j = 7;
                        }
                    }
                }






                //check apprenti
                if (frmParent.alertDayStudent && frmParent.emp[l].Etudiant)
                {
                    // Student check runs for every employee of the loop. Days worked in the year
                    // of the week's first day, mode 0, plus StartStudentNbrDays when that year is
                    // the student's start year; above alertSchoolDayStudent the employee is added
                    // to the list.
                    int nbrWorkDay = 0;
                    nbrWorkDay = frmParent.FnCalcNbrWorkDays(l, frmParent.TabDateYear[0], 0);
                    if (frmParent.TabDateYear[0] == frmParent.emp[l].StartStudentYear)
                        nbrWorkDay = nbrWorkDay + frmParent.emp[l].StartStudentNbrDays;
                    if (nbrWorkDay > frmParent.alertSchoolDayStudent)
                    {
                        // The header line is added only with the first student listed.
                        if (warningstudentschool == string.Empty)
                            warningstudentschool = "Les étudiants suivants dépassent la limite de jours ( scolaires : " + frmParent.alertSchoolDayStudent + " ) :";
                        warningstudentschool = warningstudentschool + "\r\n" + frmParent.emp[l].FirstName + " " + frmParent.emp[l].LastName + " : " + nbrWorkDay + " jours";
                    }
                    // Same count in mode 1, compared with the holiday limit and with
                    // StartStudentNbrDaysHoliday added in the start year.
                    int nbrWorkDayHoliday = 0;
                    nbrWorkDayHoliday = frmParent.FnCalcNbrWorkDays(l, frmParent.TabDateYear[0], 1);

                    if (frmParent.TabDateYear[0] == frmParent.emp[l].StartStudentYear)
                        nbrWorkDayHoliday = nbrWorkDayHoliday + frmParent.emp[l].StartStudentNbrDaysHoliday;

                    if (nbrWorkDayHoliday > frmParent.alertHolidayStudent)
                    {
                        if (warningstudenthol == string.Empty)
                            warningstudenthol = "Les étudiants suivants dépassent la limite de jours  ( congés scolaires : " + frmParent.alertHolidayStudent + " ) :";
                        warningstudenthol = warningstudenthol + "\r\n" + frmParent.emp[l].FirstName + " " + frmParent.emp[l].LastName + " : " + nbrWorkDayHoliday + " jours";
                    }
                }

                //check horaire max par jour
                if (frmParent.alert == 1)
                {
                    // Each call returns the accumulated text with this employee's contribution.
                    warningextra = frmParent.checkHourMax(l, warningextra);
                }

                //check horaire max par employé
                if (frmParent.alertHWMaxEmp)
                {
                    // Same accumulation for the per-employee maximum.
                    warninghw = frmParent.checkHourMaxInd(l, warninghw);
                }

            }

            // One message for all employees without files.
            if (err != "")
            {
                MessageBox.Show(err, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            frmParent.FnRefreshGrid();
            if (warninginfo != string.Empty)
            {
                MessageBox.Show(warninginfo, "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Called with NbrEmployee, one past the last employee index, zeros and the collected
            // text; checkHourMax and checkHourMaxInd below get the same pairing with their own
            // texts.
            frmParent.FnCheckHolidayCopy(frmParent.NbrEmployee, 0, 0, warning);
            if (warningstudentschool != string.Empty)
            {
                MessageBox.Show(warningstudentschool, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            if (warningstudenthol != string.Empty)
            {
                MessageBox.Show(warningstudenthol, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            if (frmParent.alert == 1)
            {
                frmParent.checkHourMax(frmParent.NbrEmployee, warningextra);
            }
            if (frmParent.alertHWMaxEmp)
            {
                frmParent.checkHourMaxInd(frmParent.NbrEmployee, warninghw);
            }
        }


        #endregion


        /// <summary>
        /// Appelé lors d'un chargement multiple des horaires prédéfinis
        /// cloud et offline
        /// </summary>
        private void FnMultiLoad(string HoraireLetter, int SocNr, string POSName)
        {
            // Set before the branch, so the window's employee's week is written on close after
            // either path.
            horaireABCDLoaded = true;

            if (frmParent.isCloud)
            {
                // Cloud mode queries rows by letter and place; SocNr and POSName are passed on.
                FnLoadCloudMultiEmployee(HoraireLetter, SocNr, POSName);
            }
            else
            {

                // Messages gathered across all employees and shown once after the loop.
                string warning = string.Empty;
                string warninginfo = string.Empty;
                string warningstudentschool = string.Empty;
                string warningstudenthol = string.Empty;
                string warningextra = string.Empty;
                string warninghw = string.Empty;

                for (int l = 0; l < frmParent.NbrEmployee; l++)
                {
                    //horaire non extra
                    if (frmParent.emp[l].Extra == 0 && (SocNr == 99 || frmParent.emp[l].PrimaryPlace == SocNr))
                    {
                        // Offline, only non-extra employees whose PrimaryPlace equals SocNr are
                        // loaded. SocNr is the place combo index, or 99 from the all-places
                        // buttons, which load every place.
                        for (int j = 0; j < 7; j++)
                        {
                            // Same per-day parsing as FnLoad, applied to employee l.
                            string fileName = "data\\predef\\pre." + frmParent.emp[l].EmpID + "." + HoraireLetter + "." + j + ".cal";
                            FileInfo fileInfo = new FileInfo(fileName);
                            if (fileInfo.Exists)
                            {
                                frmParent.CaseEmpHoraireNbr[l].Text = HoraireLetter;
                                FileStream file = new FileStream(fileName, FileMode.Open);
                                StreamReader reader = new StreamReader(file);
                                // Day and month come from SwapTabDateWeek[j] characters 0–1 and
                                // 3–4, the year from TabDateYear[j].
                                DateTime holidayDate = new DateTime(frmParent.TabDateYear[j], int.Parse(frmParent.SwapTabDateWeek[j].Substring(3, 2)), int.Parse(frmParent.SwapTabDateWeek[j].Substring(0, 2)));
                                string temp = warning;
                                // A changed warning text marks day j as a leave day for employee
                                // l.
                                warning = frmParent.FnCheckHolidayCopy(l, holidayDate.Year, holidayDate.DayOfYear, warning);
                                if (temp == warning)
                                {
                                    Boolean eof = false;
                                    for (int i = 0; i < frmParent.NbrActivePlace; i++)
                                    {
                                        if (eof)
                                        {
                                            // Places beyond the end of the file are reset to zero
                                            // hours and times 1400 and 2000.
                                            for (int ja = 0; ja < 3; ja++)
                                            {
                                                frmParent.emp[l].TabHourDayN[i, j, ja] = 0;
                                                frmParent.emp[l].TabHourTTStartN[i, j, ja] = 1400;
                                                frmParent.emp[l].TabHourTTEndN[i, j, ja] = 2000;
                                            }

                                        }
                                        else
                                        {

                                            // Hours of place i; a missing line sets eof.
                                            for (int k = 0; k < 3; k++)
                                            {
                                                string line = reader.ReadLine();
                                                if (line == null)
                                                {
                                                    eof = true;
                                                }
                                                else
                                                {
                                                    string[] lineTab = line.Split(':');
                                                    frmParent.emp[l].TabHourDayN[i, j, k] = float.Parse(lineTab[1]);
                                                }
                                            }
                                            if (!eof)
                                            {
                                                float dayTotal = 0f;
                                                for (int k = 0; k < 3; k++)
                                                {
                                                    dayTotal = dayTotal + frmParent.emp[l].TabHourDayN[i, j, k];
                                                }
                                                // Daily cell shows the sum of this place's three
                                                // ranges, overwritten by each later place.
                                                frmParent.CaseHDaily[l, j].Text = dayTotal.ToString();
                                                frmParent.CalcHoursDaily(l, j);
                                                // Start and stop lines are read without an end
                                                // check.
                                                for (int k = 0; k < 3; k++)
                                                {
                                                    string line = reader.ReadLine();
                                                    string[] lineTab = line.Split(':');

                                                    frmParent.emp[l].TabHourTTStartN[i, j, k] = int.Parse(lineTab[1]);
                                                }
                                                for (int k = 0; k < 3; k++)
                                                {
                                                    string line = reader.ReadLine();
                                                    string[] lineTab = line.Split(':');

                                                    frmParent.emp[l].TabHourTTEndN[i, j, k] = int.Parse(lineTab[1]);
                                                }
                                            }
                                        }
                                    }
                                    frmParent.CalcHoursDaily(l, j);
                                }
                                else//si congé
                                {
                                    // Leave day: all active places cleared and each one
                                    // recomputed.
                                    for (int i = 0; i < frmParent.NbrActivePlace; i++)
                                    {
                                        for (int k = 0; k < 3; k++)
                                        {
                                            frmParent.emp[l].TabHourDayN[i, j, k] = 0;
                                            frmParent.emp[l].TabHourTTStartN[i, j, k] = 1400;
                                            frmParent.emp[l].TabHourTTEndN[i, j, k] = 2000;
                                        }
                                        frmParent.CalcHoursDaily(l, j);
                                    }
                                }
                                reader.Close();
                                file.Close();
                            }
                            else//si fichier introuvable
                            {
                                // Here each employee without files gets its own message box during
                                // the loop.
                                MessageBox.Show("Il n'y a pas d'horaire prédéfini :" + HoraireLetter + ": pour : " + frmParent.emp[l].FirstName + " " + frmParent.emp[l].LastName);
                                // Ends the day loop for this employee; earlier days stay loaded.
                                j = 7;
                            }
                        }
                    }
                    //check apprenti
                    if (frmParent.alertDayStudent && frmParent.emp[l].Etudiant)
                    {
                        // These checks run for every employee in the loop, including extras and
                        // employees of other places.
                        int nbrWorkDay = 0;
                        nbrWorkDay = frmParent.FnCalcNbrWorkDays(l, frmParent.TabDateYear[0], 0);
                        if (frmParent.TabDateYear[0] == frmParent.emp[l].StartStudentYear)
                            nbrWorkDay = nbrWorkDay + frmParent.emp[l].StartStudentNbrDays;
                        if (nbrWorkDay > frmParent.alertSchoolDayStudent)
                        {
                            if (warningstudentschool == string.Empty)
                                warningstudentschool = "Les étudiants suivants dépassent la limite de jours ( scolaires : " + frmParent.alertSchoolDayStudent + " ) :";
                            warningstudentschool = warningstudentschool + "\r\n" + frmParent.emp[l].FirstName + " " + frmParent.emp[l].LastName + " : " + nbrWorkDay + " jours";
                        }
                        int nbrWorkDayHoliday = 0;
                        // Mode 1 count, compared with the holiday limit.
                        nbrWorkDayHoliday = frmParent.FnCalcNbrWorkDays(l, frmParent.TabDateYear[0], 1);

                        if (frmParent.TabDateYear[0] == frmParent.emp[l].StartStudentYear)
                            nbrWorkDayHoliday = nbrWorkDayHoliday + frmParent.emp[l].StartStudentNbrDaysHoliday;

                        if (nbrWorkDayHoliday > frmParent.alertHolidayStudent)
                        {
                            if (warningstudenthol == string.Empty)
                                warningstudenthol = "Les étudiants suivants dépassent la limite de jours  ( congés scolaires : " + frmParent.alertHolidayStudent + " ) :";
                            warningstudenthol = warningstudenthol + "\r\n" + frmParent.emp[l].FirstName + " " + frmParent.emp[l].LastName + " : " + nbrWorkDayHoliday + " jours";
                        }
                    }

                    //check horaire max par jour
                    if (frmParent.alert == 1)
                    {
                        // Accumulated across employees, then handed over below with NbrEmployee.
                        warningextra = frmParent.checkHourMax(l, warningextra);
                    }

                    //check horaire max par employé
                    if (frmParent.alertHWMaxEmp)
                    {
                        warninghw = frmParent.checkHourMaxInd(l, warninghw);
                    }
                }
                // Grid refreshed once before the collected warnings appear.
                frmParent.FnRefreshGrid();
                if (warninginfo != string.Empty)
                {
                    MessageBox.Show(warninginfo, "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Same end-of-batch pairing as in the other overload: NbrEmployee with the
                // collected text.
                frmParent.FnCheckHolidayCopy(frmParent.NbrEmployee, 0, 0, warning);
                if (warningstudentschool != string.Empty)
                {
                    MessageBox.Show(warningstudentschool, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (warningstudenthol != string.Empty)
                {
                    MessageBox.Show(warningstudenthol, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (frmParent.alert == 1)
                {
                    frmParent.checkHourMax(frmParent.NbrEmployee, warningextra);
                }
                if (frmParent.alertHWMaxEmp)
                {
                    frmParent.checkHourMaxInd(frmParent.NbrEmployee, warninghw);
                }
            }
        }

        /// <summary>
        /// Cloud batch load. Fetches the stored rows of one letter, for all places or for one,
        /// writes them into each matching employee's arrays and stores each employee's week at
        /// once. An empty result shows one warning and changes nothing.
        /// </summary>
        private void FnLoadCloudMultiEmployee(string HoraireLetter, int socNR, string POSName)
        {
            List<EZH_Planning_Horaire_Predef> lstPredef = new List<EZH_Planning_Horaire_Predef>();
            // 'tous' in any case selects the all-places query. The all-places buttons pass it; the
            // combo buttons pass the place name, so a place named 'tous' also takes this path.
            if (POSName.ToLower() == "tous")
            {
                lstPredef = EZH_Planning_Horaire_Predef_Manager.GetPredefPlanningForAllPOSAllEmpAndOneLetter(HoraireLetter);
            }
            else
            {
                // socNR is the combo's SelectedIndex, the position of the place in the
                // active-place list.
                lstPredef = EZH_Planning_Horaire_Predef_Manager.GetPredefPlanningForAllEmpAndLetterAndOnePOS(HoraireLetter, socNR);
            }
            if (lstPredef.Count > 0)
            {
                // Walks the employee array up to its first null entry, which must therefore follow
                // the last employee. Every employee with an entry in lstPredef gets the letter, a
                // replaced letter-week row and ResetHoursBeforeSyncForNonExtra; the others keep
                // their week, as offline.
                for (int i = 0; frmParent.emp[i] != null; i++)
                {
                    if (!lstPredef.Exists(predef => predef.DBIDEmp == frmParent.emp[i].DBID))
                        continue;
                    //Remplissage du traker
                    frmParent.CaseEmpHoraireNbr[i].Text = HoraireLetter;
                    // The employee's letter is recorded before its hours are replaced.
                    frmParent.emp[i].setHrLetter(HoraireLetter);

                    //suppression de l'ancien horaire affiché écran
                    EZH_Planning_Horaire_Predef_LetterWeek_Manager.DeleteLetterForWeekAndEmp(HoraireLetter, TranslateDate.TranslateStringToDate(frmParent.TabDateWeekYYYYMMDD[0]), frmParent.emp[i].DBID);
                    EZH_Planning_Horaire_Predef_LetterWeek_Manager.InsertLetterForWeekAndEmp(HoraireLetter, TranslateDate.TranslateStringToDate(frmParent.TabDateWeekYYYYMMDD[0]), frmParent.emp[i].DBID);

                    // Clears the employee's in-memory hours before the rows are applied, so ranges
                    // without a row end empty.
                    frmParent.emp[i].ResetHoursBeforeSyncForNonExtra();

                    foreach (EZH_Planning_Horaire_Predef predef in lstPredef)
                    {
                        // The full list is scanned for each employee, keeping only its own rows.
                        if (frmParent.emp[i].DBID == predef.DBIDEmp)
                        {
                            // GetIDMainposInt() gives the place index. Times are formatted as HHmm
                            // and parsed, so 08:15 becomes 815 and 14:00 becomes 1400, the same
                            // encoding the file loaders use.
                            frmParent.emp[i].TabHourDayN[predef.GetIDMainposInt(), predef.DayOfWeek, predef.PlageHoraire] = predef.HoursWorked;
                            frmParent.emp[i].TabHourTTStartN[predef.GetIDMainposInt(), predef.DayOfWeek, predef.PlageHoraire] = int.Parse(predef.TimeStart.ToString("HHmm"));
                            frmParent.emp[i].TabHourTTEndN[predef.GetIDMainposInt(), predef.DayOfWeek, predef.PlageHoraire] = int.Parse(predef.TimeStop.ToString("HHmm"));
                            // Recomputed per row, so a day with several rows is recomputed several
                            // times.
                            frmParent.CalcHoursDaily(i, predef.DayOfWeek);
                        }
                    }
                    // Each loaded week is stored at once: BTClose_Click stores only this window's
                    // employee.
                    EZH_Planning_Horaire_Manager.ResetHoursForWeekAndEmp(TranslateDate.TranslateStringToDate(frmParent.TabDateWeekYYYYMMDD[0]), frmParent.emp[i]);
                    EZH_Planning_Horaire_Manager.InsertListPlanningInDB(frmParent.emp[i].GetListEZPlanningHoraireForCurrentData(TranslateDate.TranslateStringToDate(frmParent.TabDateWeekYYYYMMDD[0])));

                }
                // One grid refresh after all employees.
                frmParent.FnRefreshGrid();

                // The message names this window's employee.
                MessageBox.Show("Horaire Chargé:" + HoraireLetter + ": pour : " + frmParent.emp[k].FirstName + " " + frmParent.emp[k].LastName, "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Il n'y a pas d'horaire prédéfini :" + HoraireLetter + ": pour : " + frmParent.emp[k].FirstName + " " + frmParent.emp[k].LastName, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        /// <summary>
        /// Loads this employee's stored rows for the letter into memory. The planning table is
        /// written later, by BTClose_Click, since FnLoad has set horaireABCDLoaded; the letter-week
        /// row is replaced here at once.
        /// </summary>
        private void FnLoadCloud(string HoraireLetter)
        {
            List<EZH_Planning_Horaire_Predef> lstHdef = EZH_Planning_Horaire_Predef_Manager.GetPredefPlanningForEmpAndLetter(frmParent.emp[k].DBID, HoraireLetter);
            // An empty list shows a warning and leaves the arrays, the letter and the grid
            // untouched.
            if (lstHdef.Count > 0)
            {
                frmParent.CaseEmpHoraireNbr[k].Text = HoraireLetter;
                frmParent.emp[k].setHrLetter(HoraireLetter);
                // All in-memory hours are cleared first, so places and ranges without a row end
                // empty.
                frmParent.emp[k].ResetHoursBeforeSync();

                foreach (EZH_Planning_Horaire_Predef eh in lstHdef)
                {
                    // Place index from GetIDMainposInt(), with day and range as stored; times
                    // become HHmm integers.
                    frmParent.emp[k].TabHourDayN[eh.GetIDMainposInt(), eh.DayOfWeek, eh.PlageHoraire] = (eh.HoursWorked);
                    frmParent.emp[k].TabHourTTStartN[eh.GetIDMainposInt(), eh.DayOfWeek, eh.PlageHoraire] = int.Parse(eh.TimeStart.ToString("HHmm"));
                    frmParent.emp[k].TabHourTTEndN[eh.GetIDMainposInt(), eh.DayOfWeek, eh.PlageHoraire] = int.Parse(eh.TimeStop.ToString("HHmm"));
                    frmParent.CalcHoursDaily(k, eh.DayOfWeek);
                }
                // Refresh after all rows are applied.
                frmParent.FnRefreshGrid();

                //suppression de l'ancien horaire affiché écran
                EZH_Planning_Horaire_Predef_LetterWeek_Manager.DeleteLetterForWeekAndEmp(HoraireLetter, TranslateDate.TranslateStringToDate(frmParent.TabDateWeekYYYYMMDD[0]), frmParent.emp[k].DBID); 
                EZH_Planning_Horaire_Predef_LetterWeek_Manager.InsertLetterForWeekAndEmp(HoraireLetter, TranslateDate.TranslateStringToDate(frmParent.TabDateWeekYYYYMMDD[0]), frmParent.emp[k].DBID);

                MessageBox.Show("Horaire Chargé:" + HoraireLetter + ": pour : " + frmParent.emp[k].FirstName + " " + frmParent.emp[k].LastName, "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Il n'y a pas d'horaire prédéfini :" + HoraireLetter + ": pour : " + frmParent.emp[k].FirstName + " " + frmParent.emp[k].LastName, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Loads one letter for this employee. Cloud mode delegates to FnLoadCloud. Offline it
        /// reads the seven day files like the batch loaders, clears leave days, then runs the
        /// student and maximum-hours checks for this employee only and shows their results.
        /// </summary>
        private void FnLoad(String HoraireLetter)
        {
            // Set before the branch, so closing writes the week even if the letter had no data.
            horaireABCDLoaded = true;

            if (frmParent.isCloud)
            {
                FnLoadCloud(HoraireLetter);
            }
            else
            {


                // Gathers leave-day notices for the final FnCheckHolidayCopy call.
                String warning = string.Empty;

                for (int j = 0; j < 7; j++)
                {


                    // Same file name scheme FnSave writes.
                    string fileName = "data\\predef\\pre." + frmParent.emp[this.k].EmpID + "." + HoraireLetter + "." + j + ".cal";
                    FileInfo fileInfo = new FileInfo(fileName);
                    if (fileInfo.Exists)
                    {
                        // The letter cell is set as soon as one day file exists.
                        frmParent.CaseEmpHoraireNbr[this.k].Text = HoraireLetter;
                        FileStream file = new FileStream(fileName, FileMode.Open);
                        StreamReader reader = new StreamReader(file);
                        // Characters 0–1 of SwapTabDateWeek[j] give the day and 3–4 the month, the
                        // year comes from TabDateYear[j].
                        DateTime holidayDate = new DateTime(frmParent.TabDateYear[j], int.Parse(frmParent.SwapTabDateWeek[j].Substring(3, 2)), int.Parse(frmParent.SwapTabDateWeek[j].Substring(0, 2)));
                        String temp = warning;
                        // A changed warning text marks day j as a leave day.
                        warning = frmParent.FnCheckHolidayCopy(this.k, holidayDate.Year, holidayDate.DayOfYear, warning);
                        if (temp == warning)
                        {
                            Boolean eof = false;
                            for (int i = 0; i < frmParent.NbrActivePlace; i++)
                            {
                                if (eof)
                                {
                                    // Places past the end of the file get zero hours and times
                                    // 1400 and 2000.
                                    for (int ja = 0; ja < 3; ja++)
                                    {
                                        frmParent.emp[this.k].TabHourDayN[i, j, ja] = 0;
                                        frmParent.emp[this.k].TabHourTTStartN[i, j, ja] = 1400;
                                        frmParent.emp[this.k].TabHourTTEndN[i, j, ja] = 2000;
                                    }

                                }
                                else
                                {

                                    // This loop's k is the range 0 to 2; the employee is this.k.
                                    for (int k = 0; k < 3; k++)
                                    {
                                        string line = reader.ReadLine();
                                        if (line == null)
                                        {
                                            eof = true;
                                        }
                                        else
                                        {
                                            string[] lineTab = line.Split(':');
                                            frmParent.emp[this.k].TabHourDayN[i, j, k] = float.Parse(lineTab[1]);
                                        }
                                    }
                                    if (!eof)
                                    {
                                        float dayTotal = 0f;
                                        for (int k = 0; k < 3; k++)
                                        {
                                            dayTotal = dayTotal + frmParent.emp[this.k].TabHourDayN[i, j, k];
                                        }
                                        // Daily cell shows the sum of this place's ranges,
                                        // overwritten by each later place.
                                        frmParent.CaseHDaily[this.k, j].Text = dayTotal.ToString();
                                        frmParent.CalcHoursDaily(this.k, j);
                                        // Start and stop lines follow the hours, three each, read
                                        // with no end check.
                                        for (int k = 0; k < 3; k++)
                                        {
                                            string line = reader.ReadLine();
                                            string[] lineTab = line.Split(':');

                                            frmParent.emp[this.k].TabHourTTStartN[i, j, k] = int.Parse(lineTab[1]);
                                        }
                                        for (int k = 0; k < 3; k++)
                                        {
                                            string line = reader.ReadLine();
                                            string[] lineTab = line.Split(':');

                                            frmParent.emp[this.k].TabHourTTEndN[i, j, k] = int.Parse(lineTab[1]);
                                        }
                                    }
                                }
                            }
                            frmParent.CalcHoursDaily(this.k, j);
                        }
                        else//si congé
                        {
                            // Leave day: every active place cleared and recomputed.
                            for (int i = 0; i < frmParent.NbrActivePlace; i++)
                            {
                                for (int k = 0; k < 3; k++)
                                {
                                    frmParent.emp[this.k].TabHourDayN[i, j, k] = 0;
                                    frmParent.emp[this.k].TabHourTTStartN[i, j, k] = 1400;
                                    frmParent.emp[this.k].TabHourTTEndN[i, j, k] = 2000;
                                }
                                frmParent.CalcHoursDaily(this.k, j);
                            }
                        }
                        reader.Close();
                        file.Close();
                    }
                    else//si fichier introuvable
                    {
                        // A missing day file is reported and the loop stops.
                        MessageBox.Show("Il n'y a pas d'horaire prédéfini :" + HoraireLetter + ": pour : " + frmParent.emp[this.k].FirstName + " " + frmParent.emp[this.k].LastName);
                        // Ending at j = 7 keeps days already loaded and leaves later days as they
                        // were.
                        j = 7;
                    }
                }
                if (frmParent.alertDayStudent)
                {
                    // Both texts start empty here, so each gets its header when its limit is
                    // exceeded.
                    string warningstudentschool = string.Empty;
                    string warningstudenthol = string.Empty;
                    if (frmParent.emp[this.k].Etudiant)
                    {
                        int nbrWorkDay = 0;
                        // Outside the loops above, k is the field, the window's employee.
                        nbrWorkDay = frmParent.FnCalcNbrWorkDays(k, frmParent.TabDateYear[0], 0);
                        if (frmParent.TabDateYear[0] == frmParent.emp[this.k].StartStudentYear)
                            nbrWorkDay = nbrWorkDay + frmParent.emp[this.k].StartStudentNbrDays;
                        if (nbrWorkDay > frmParent.alertSchoolDayStudent)
                        {
                            if (warningstudentschool == string.Empty)
                                warningstudentschool = "Les étudiants suivants dépassent la limite de jours ( scolaires : " + frmParent.alertSchoolDayStudent + " ) :";
                            warningstudentschool = warningstudentschool + "\r\n" + frmParent.emp[this.k].FirstName + " " + frmParent.emp[this.k].LastName + " : " + nbrWorkDay + " jours";
                        }
                        int nbrWorkDayHoliday = 0;
                        // Mode 1 count, compared with the holiday limit.
                        nbrWorkDayHoliday = frmParent.FnCalcNbrWorkDays(k, frmParent.TabDateYear[0], 1);
                        if (frmParent.TabDateYear[0] == frmParent.emp[this.k].StartStudentYear)
                            nbrWorkDayHoliday = nbrWorkDayHoliday + frmParent.emp[this.k].StartStudentNbrDaysHoliday;
                        if (nbrWorkDayHoliday > frmParent.alertHolidayStudent)
                        {
                            if (warningstudenthol == string.Empty)
                                warningstudenthol = "Les étudiants suivants dépassent la limite de jours  ( congés scolaires : " + frmParent.alertHolidayStudent + " ) :";
                            warningstudenthol = warningstudenthol + "\r\n" + frmParent.emp[this.k].FirstName + " " + frmParent.emp[this.k].LastName + " : " + nbrWorkDayHoliday + " jours";
                        }
                    }
                    if (warningstudentschool != string.Empty)
                    {
                        MessageBox.Show(warningstudentschool, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    if (warningstudenthol != string.Empty)
                    {
                        MessageBox.Show(warningstudenthol, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                    if (frmParent.alert == 1)
                    {
                        string warningextra = string.Empty;
                        // Accumulate this employee's text, then hand it over with NbrEmployee, the
                        // same pairing as the batch loaders.
                        warningextra = frmParent.checkHourMax(this.k, warningextra);
                        frmParent.checkHourMax(frmParent.NbrEmployee, warningextra);

                    }
                    if (frmParent.alertHWMaxEmp)
                    {
                        string warninghw = string.Empty;
                        // Same pairing for the per-employee maximum.
                        warninghw = frmParent.checkHourMaxInd(this.k, warninghw);
                        frmParent.checkHourMaxInd(frmParent.NbrEmployee, warninghw);

                    }

                // Grid refreshed before the leave-day summary.
                frmParent.FnRefreshGrid();
                frmParent.FnCheckHolidayCopy(frmParent.NbrEmployee, 0, 0, warning);
            }


        }
		/// <summary>
		/// Only marks the employee's letter cell as 'H'; hours and stored data are untouched.
		/// </summary>
		private void BTNonDef_Click(object sender, System.EventArgs e)
		{
			frmParent.CaseEmpHoraireNbr[this.k].Text="H";

		}

		private void BTSaveAllA_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// 99 matches every place offline, and 'tous' selects the all-places query in cloud mode.
		/// </summary>
		private void BTLoadMA_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Voulez vous charger les horaires A pour tous les employés non-extra ?","Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) 
			{
				this.FnMultiLoad("A", 99, "tous");
			}
		}

		/// <summary>
		/// Same as BTLoadMA_Click, for letter B.
		/// </summary>
		private void BTLoadMB_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Voulez vous charger les horaires B pour tous les employés non-extra ?","Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) 
			{
				this.FnMultiLoad("B", 99, "tous");

			}
		}

		/// <summary>
		/// Same as BTLoadMA_Click, for letter C.
		/// </summary>
		private void BTLoadMC_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Voulez vous charger les horaires C pour tous les employés non-extra ?","Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) 
			{
				this.FnMultiLoad("C", 99, "tous");
			}
		}

		/// <summary>
		/// Same as BTLoadMA_Click, for letter D.
		/// </summary>
		private void BTLoadMD_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Voulez vous charger les horaires D pour tous les employés non-extra ?","Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) 
			{
				this.FnMultiLoad("D", 99, "tous");
			}
		}

        /// <summary>
        /// Clears this employee's current week and closes directly, not through BTClose_Click.
        /// Cloud: the stored week rows are deleted, in-memory hours reset, then all seven daily
        /// totals, the weekly total and the grid colours recomputed. Offline the parent's
        /// FnClearHoraireAfficheForOneEmployee does the clearing.
        /// </summary>
        private void BTDelHoraireEnCours_Click(object sender, EventArgs e)
        {
            horaireABCDLoaded = true;
            if (frmParent.isCloud)
            {
                // The stored week is deleted here, since this path does not pass through
                // BTClose_Click.
                EZH_Planning_Horaire_Manager.ResetHoursForWeekAndEmp(TranslateDate.TranslateStringToDate(frmParent.TabDateWeekYYYYMMDD[0]), frmParent.emp[k]);
                frmParent.emp[k].ResetHoursBeforeSync();
                for (int i = 0; i < 7; i++)
                {
                    frmParent.CalcHoursDaily(k, i);
                }

                // Weekly total after the seven daily totals it is built from.
                frmParent.CalcHoursWeek(k);
                frmParent.FnColorGrid();
            }
            else
            {
                frmParent.FnClearHoraireAfficheForOneEmployee(k);
            }
            this.Close();
        }

        /// <summary>
        /// 'CHOIX' in any case means no place was chosen. Any other item's SelectedIndex is its
        /// place index, which FnMultiLoad compares with PrimaryPlace offline.
        /// </summary>
        private void BTMultiLoadA_Click(object sender, EventArgs e)
        {
            if (CBPlaceA.Text.ToLower() == "choix")
                return;
            if (MessageBox.Show("Voulez vous charger les horaires A pour tous les employés non-extra " + CBPlaceA.Text + " ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.FnMultiLoad("A", CBPlaceA.SelectedIndex, CBPlaceA.Text);
            }
        }

        /// <summary>
        /// Same as BTMultiLoadA_Click, for letter B and CBPlaceB.
        /// </summary>
        private void BTMultiLoadB_Click(object sender, EventArgs e)
        {
            if (CBPlaceB.Text.ToLower() == "choix")
                return;
            if (MessageBox.Show("Voulez vous charger les horaires B pour tous les employés non-extra " + CBPlaceB.Text + " ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.FnMultiLoad("B", CBPlaceB.SelectedIndex, CBPlaceB.Text);
            }
        }

        /// <summary>
        /// Same as BTMultiLoadA_Click, for letter C and CBPlaceC.
        /// </summary>
        private void BTMultiLoadC_Click(object sender, EventArgs e)
        {
            if (CBPlaceC.Text.ToLower() == "choix")
                return;
            if (MessageBox.Show("Voulez vous charger les horaires C pour tous les employés non-extra " + CBPlaceC.Text + " ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.FnMultiLoad("C", CBPlaceC.SelectedIndex , CBPlaceC.Text);
            }
        }

        /// <summary>
        /// Same as BTMultiLoadA_Click, for letter D and CBPlaceD.
        /// </summary>
        private void BTMultiLoadD_Click(object sender, EventArgs e)
        {
            if (CBPlaceD.Text.ToLower() == "choix")
                return;
            if (MessageBox.Show("Voulez vous charger les horaires D pour tous les employés non-extra " + CBPlaceD.Text + " ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.FnMultiLoad("D", CBPlaceD.SelectedIndex , CBPlaceD.Text);
            }
        }
	}
}
