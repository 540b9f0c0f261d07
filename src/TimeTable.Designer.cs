namespace horaire {
    partial class TimeTable {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent() {
            this.LBLDay = new System.Windows.Forms.Label();
            this.DGVTimeTable = new System.Windows.Forms.DataGridView();
            this.ColEmp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColChk0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColSta0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSto0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColChk1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColSta1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSto1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColChk2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColSta2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSto2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BTOK = new System.Windows.Forms.Button();
            this.BTCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DGVTimeTable)).BeginInit();
            this.SuspendLayout();
            // 
            // LBLDay
            // 
            this.LBLDay.AutoSize = true;
            this.LBLDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLDay.Location = new System.Drawing.Point(12, 9);
            this.LBLDay.Name = "LBLDay";
            this.LBLDay.Size = new System.Drawing.Size(0, 16);
            this.LBLDay.TabIndex = 0;
            // 
            // DGVTimeTable
            // 
            this.DGVTimeTable.AllowUserToAddRows = false;
            this.DGVTimeTable.AllowUserToDeleteRows = false;
            this.DGVTimeTable.AllowUserToResizeRows = false;
            this.DGVTimeTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGVTimeTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVTimeTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColEmp,
            this.ColChk0,
            this.ColSta0,
            this.ColSto0,
            this.ColChk1,
            this.ColSta1,
            this.ColSto1,
            this.ColChk2,
            this.ColSta2,
            this.ColSto2});
            this.DGVTimeTable.Location = new System.Drawing.Point(12, 35);
            this.DGVTimeTable.Name = "DGVTimeTable";
            this.DGVTimeTable.RowHeadersVisible = false;
            this.DGVTimeTable.Size = new System.Drawing.Size(660, 380);
            this.DGVTimeTable.TabIndex = 1;
            this.DGVTimeTable.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVTimeTable_CellValueChanged);
            this.DGVTimeTable.CurrentCellDirtyStateChanged += new System.EventHandler(this.DGVTimeTable_CurrentCellDirtyStateChanged);
            // 
            // ColEmp
            // 
            this.ColEmp.HeaderText = "Travailleur";
            this.ColEmp.Name = "ColEmp";
            this.ColEmp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColEmp.ReadOnly = true;
            this.ColEmp.Width = 150;
            // 
            // ColChk0
            // 
            this.ColChk0.HeaderText = "Matin";
            this.ColChk0.Name = "ColChk0";
            this.ColChk0.Width = 70;
            // 
            // ColSta0
            // 
            this.ColSta0.HeaderText = "Début";
            this.ColSta0.Name = "ColSta0";
            this.ColSta0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColSta0.Width = 55;
            // 
            // ColSto0
            // 
            this.ColSto0.HeaderText = "Fin";
            this.ColSto0.Name = "ColSto0";
            this.ColSto0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColSto0.Width = 55;
            // 
            // ColChk1
            // 
            this.ColChk1.HeaderText = "Après-midi";
            this.ColChk1.Name = "ColChk1";
            this.ColChk1.Width = 70;
            // 
            // ColSta1
            // 
            this.ColSta1.HeaderText = "Début";
            this.ColSta1.Name = "ColSta1";
            this.ColSta1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColSta1.Width = 55;
            // 
            // ColSto1
            // 
            this.ColSto1.HeaderText = "Fin";
            this.ColSto1.Name = "ColSto1";
            this.ColSto1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColSto1.Width = 55;
            // 
            // ColChk2
            // 
            this.ColChk2.HeaderText = "Soir";
            this.ColChk2.Name = "ColChk2";
            this.ColChk2.Width = 70;
            // 
            // ColSta2
            // 
            this.ColSta2.HeaderText = "Début";
            this.ColSta2.Name = "ColSta2";
            this.ColSta2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColSta2.Width = 55;
            // 
            // ColSto2
            // 
            this.ColSto2.HeaderText = "Fin";
            this.ColSto2.Name = "ColSto2";
            this.ColSto2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColSto2.Width = 55;
            // 
            // BTOK
            // 
            this.BTOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTOK.Location = new System.Drawing.Point(488, 424);
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new System.Drawing.Size(89, 23);
            this.BTOK.TabIndex = 2;
            this.BTOK.Text = "Valider";
            this.BTOK.UseVisualStyleBackColor = true;
            this.BTOK.Click += new System.EventHandler(this.BTOK_Click);
            // 
            // BTCancel
            // 
            this.BTCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTCancel.Location = new System.Drawing.Point(583, 424);
            this.BTCancel.Name = "BTCancel";
            this.BTCancel.Size = new System.Drawing.Size(89, 23);
            this.BTCancel.TabIndex = 3;
            this.BTCancel.Text = "Annuler";
            this.BTCancel.UseVisualStyleBackColor = true;
            this.BTCancel.Click += new System.EventHandler(this.BTCancel_Click);
            // 
            // TimeTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BTCancel;
            this.ClientSize = new System.Drawing.Size(684, 459);
            this.Controls.Add(this.BTCancel);
            this.Controls.Add(this.BTOK);
            this.Controls.Add(this.DGVTimeTable);
            this.Controls.Add(this.LBLDay);
            this.Name = "TimeTable";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Modification horaire";
            this.Load += new System.EventHandler(this.TimeTable_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGVTimeTable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LBLDay;
        private System.Windows.Forms.DataGridView DGVTimeTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColEmp;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColChk0;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSta0;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSto0;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColChk1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSta1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSto1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColChk2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSta2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSto2;
        private System.Windows.Forms.Button BTOK;
        private System.Windows.Forms.Button BTCancel;
    }
}
