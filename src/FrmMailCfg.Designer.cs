namespace horaire
{
    partial class FrmMailCfg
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
        /// <summary>
        /// /// Required method for Designer support - do not modify
        /// </summary>
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.TLPMail = new System.Windows.Forms.TableLayoutPanel();
            this.BTClose = new System.Windows.Forms.Button();
            this.BTOK = new System.Windows.Forms.Button();
            this.BTTest = new System.Windows.Forms.Button();
            this.BTModif = new System.Windows.Forms.Button();
            this.BTDefault = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TLPMail
            // 
            this.TLPMail.ColumnCount = 2;
            this.TLPMail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.70041F));
            this.TLPMail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 58.29959F));
            this.TLPMail.Location = new System.Drawing.Point(25, 80);
            this.TLPMail.Name = "TLPMail";
            this.TLPMail.RowCount = 8;
            this.TLPMail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPMail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPMail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPMail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPMail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPMail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPMail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPMail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPMail.Size = new System.Drawing.Size(334, 288);
            this.TLPMail.TabIndex = 0;
            // 
            // BTClose
            // 
            this.BTClose.Location = new System.Drawing.Point(25, 12);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(67, 36);
            this.BTClose.TabIndex = 1;
            this.BTClose.Text = "Fermer";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // BTOK
            // 
            this.BTOK.Location = new System.Drawing.Point(98, 12);
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new System.Drawing.Size(67, 36);
            this.BTOK.TabIndex = 1;
            this.BTOK.Text = "Valider";
            this.BTOK.UseVisualStyleBackColor = true;
            this.BTOK.Click += new System.EventHandler(this.BTOK_Click);
            // 
            // BTTest
            // 
            this.BTTest.Location = new System.Drawing.Point(233, 12);
            this.BTTest.Name = "BTTest";
            this.BTTest.Size = new System.Drawing.Size(126, 36);
            this.BTTest.TabIndex = 2;
            this.BTTest.Text = "Effectuer un test";
            this.BTTest.UseVisualStyleBackColor = true;
            this.BTTest.Click += new System.EventHandler(this.BTTest_Click);
            // 
            // BTModif
            // 
            this.BTModif.Location = new System.Drawing.Point(25, 374);
            this.BTModif.Name = "BTModif";
            this.BTModif.Size = new System.Drawing.Size(140, 23);
            this.BTModif.TabIndex = 3;
            this.BTModif.Text = "Modifier les champs";
            this.BTModif.UseVisualStyleBackColor = true;
            this.BTModif.Click += new System.EventHandler(this.BTModif_Click);
            // 
            // BTDefault
            // 
            this.BTDefault.Location = new System.Drawing.Point(242, 376);
            this.BTDefault.Name = "BTDefault";
            this.BTDefault.Size = new System.Drawing.Size(117, 23);
            this.BTDefault.TabIndex = 4;
            this.BTDefault.Text = "Valeurs par défaut";
            this.BTDefault.UseVisualStyleBackColor = true;
            this.BTDefault.Click += new System.EventHandler(this.BTDefault_Click);
            // 
            // FrmMailCfg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 411);
            this.ControlBox = false;
            this.Controls.Add(this.BTDefault);
            this.Controls.Add(this.BTModif);
            this.Controls.Add(this.BTTest);
            this.Controls.Add(this.BTOK);
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.TLPMail);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(430, 450);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(430, 450);
            this.Name = "FrmMailCfg";
            this.ShowInTaskbar = false;
            this.Text = "Email: Configuration";
            this.Load += new System.EventHandler(this.FrmMailCfg_Load);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel TLPMail;
        internal System.Windows.Forms.TextBox[] TBDetails = new System.Windows.Forms.TextBox[8];
        internal System.Windows.Forms.Label[] LblDetails = new System.Windows.Forms.Label[9];
        private System.Windows.Forms.Button BTClose;
        private System.Windows.Forms.Button BTOK;
        internal System.Windows.Forms.CheckBox CKBSSL;
        private System.Windows.Forms.Button BTTest;
        private System.Windows.Forms.Button BTModif;
        private System.Windows.Forms.Button BTDefault;
    }
}
