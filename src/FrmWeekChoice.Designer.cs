namespace horaire
{
    partial class FrmWeekChoice
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DTPWeek = new System.Windows.Forms.DateTimePicker();
            this.BTOK = new System.Windows.Forms.Button();
            this.BTCancel = new System.Windows.Forms.Button();
            this.LBLWeek = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LBLWeek
            // 
            this.LBLWeek.Location = new System.Drawing.Point(12, 12);
            this.LBLWeek.Name = "LBLWeek";
            this.LBLWeek.Size = new System.Drawing.Size(250, 20);
            this.LBLWeek.TabIndex = 0;
            this.LBLWeek.Text = "Afficher la semaine du jour :";
            // 
            // DTPWeek
            // 
            this.DTPWeek.Location = new System.Drawing.Point(12, 36);
            this.DTPWeek.Name = "DTPWeek";
            this.DTPWeek.Size = new System.Drawing.Size(250, 20);
            this.DTPWeek.TabIndex = 1;
            // 
            // BTOK
            // 
            this.BTOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BTOK.Location = new System.Drawing.Point(12, 70);
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new System.Drawing.Size(120, 30);
            this.BTOK.TabIndex = 2;
            this.BTOK.Text = "Afficher";
            this.BTOK.UseVisualStyleBackColor = true;
            // 
            // BTCancel
            // 
            this.BTCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTCancel.Location = new System.Drawing.Point(142, 70);
            this.BTCancel.Name = "BTCancel";
            this.BTCancel.Size = new System.Drawing.Size(120, 30);
            this.BTCancel.TabIndex = 3;
            this.BTCancel.Text = "Annuler";
            this.BTCancel.UseVisualStyleBackColor = true;
            // 
            // FrmWeekChoice
            // 
            this.AcceptButton = this.BTOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BTCancel;
            this.ClientSize = new System.Drawing.Size(276, 112);
            this.Controls.Add(this.LBLWeek);
            this.Controls.Add(this.DTPWeek);
            this.Controls.Add(this.BTOK);
            this.Controls.Add(this.BTCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWeekChoice";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choix de la semaine";
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.DateTimePicker DTPWeek;
        private System.Windows.Forms.Button BTOK;
        private System.Windows.Forms.Button BTCancel;
        private System.Windows.Forms.Label LBLWeek;
    }
}
