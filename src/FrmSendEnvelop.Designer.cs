namespace horaire
{
    partial class FrmSendEnvelop
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.TBTitle = new System.Windows.Forms.TextBox();
            this.TABCGen = new System.Windows.Forms.TabControl();
            this.TPSoc1 = new System.Windows.Forms.TabPage();
            this.TBDetail1 = new System.Windows.Forms.TextBox();
            this.TPSoc2 = new System.Windows.Forms.TabPage();
            this.TBDetail2 = new System.Windows.Forms.TextBox();
            this.TPSoc3 = new System.Windows.Forms.TabPage();
            this.TBDetail3 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TBDest = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.BTClose = new System.Windows.Forms.Button();
            this.BTSend = new System.Windows.Forms.Button();
            this.BTSendXLS = new System.Windows.Forms.Button();
            this.BTSendXLSBis = new System.Windows.Forms.Button();
            this.TABCGen.SuspendLayout();
            this.TPSoc1.SuspendLayout();
            this.TPSoc2.SuspendLayout();
            this.TPSoc3.SuspendLayout();
            this.SuspendLayout();
            // 
            // TBTitle
            // 
            this.TBTitle.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.TBTitle.Location = new System.Drawing.Point(93, 32);
            this.TBTitle.Name = "TBTitle";
            this.TBTitle.Size = new System.Drawing.Size(460, 22);
            this.TBTitle.TabIndex = 10;
            // 
            // TABCGen
            // 
            this.TABCGen.Controls.Add(this.TPSoc1);
            this.TABCGen.Controls.Add(this.TPSoc2);
            this.TABCGen.Controls.Add(this.TPSoc3);
            this.TABCGen.Location = new System.Drawing.Point(12, 61);
            this.TABCGen.Name = "TABCGen";
            this.TABCGen.SelectedIndex = 0;
            this.TABCGen.Size = new System.Drawing.Size(1042, 633);
            this.TABCGen.TabIndex = 1;
            this.TABCGen.TabStop = false;
            // 
            // TPSoc1
            // 
            this.TPSoc1.Controls.Add(this.TBDetail1);
            this.TPSoc1.Location = new System.Drawing.Point(4, 22);
            this.TPSoc1.Name = "TPSoc1";
            this.TPSoc1.Padding = new System.Windows.Forms.Padding(3);
            this.TPSoc1.Size = new System.Drawing.Size(1034, 607);
            this.TPSoc1.TabIndex = 0;
            this.TPSoc1.Text = "Soc1";
            this.TPSoc1.UseVisualStyleBackColor = true;
            // 
            // TBDetail1
            // 
            this.TBDetail1.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.TBDetail1.Location = new System.Drawing.Point(9, 10);
            this.TBDetail1.Multiline = true;
            this.TBDetail1.Name = "TBDetail1";
            this.TBDetail1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TBDetail1.Size = new System.Drawing.Size(1019, 596);
            this.TBDetail1.TabIndex = 0;
            this.TBDetail1.TabStop = false;
            // 
            // TPSoc2
            // 
            this.TPSoc2.Controls.Add(this.TBDetail2);
            this.TPSoc2.Location = new System.Drawing.Point(4, 22);
            this.TPSoc2.Name = "TPSoc2";
            this.TPSoc2.Padding = new System.Windows.Forms.Padding(3);
            this.TPSoc2.Size = new System.Drawing.Size(1034, 607);
            this.TPSoc2.TabIndex = 1;
            this.TPSoc2.Text = "Soc2";
            this.TPSoc2.UseVisualStyleBackColor = true;
            // 
            // TBDetail2
            // 
            this.TBDetail2.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.TBDetail2.Location = new System.Drawing.Point(7, 8);
            this.TBDetail2.Multiline = true;
            this.TBDetail2.Name = "TBDetail2";
            this.TBDetail2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TBDetail2.Size = new System.Drawing.Size(1019, 596);
            this.TBDetail2.TabIndex = 1;
            this.TBDetail2.TabStop = false;
            // 
            // TPSoc3
            // 
            this.TPSoc3.Controls.Add(this.TBDetail3);
            this.TPSoc3.Location = new System.Drawing.Point(4, 22);
            this.TPSoc3.Name = "TPSoc3";
            this.TPSoc3.Size = new System.Drawing.Size(1034, 607);
            this.TPSoc3.TabIndex = 2;
            this.TPSoc3.Text = "Soc3";
            this.TPSoc3.UseVisualStyleBackColor = true;
            // 
            // TBDetail3
            // 
            this.TBDetail3.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.TBDetail3.Location = new System.Drawing.Point(7, 8);
            this.TBDetail3.Multiline = true;
            this.TBDetail3.Name = "TBDetail3";
            this.TBDetail3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TBDetail3.Size = new System.Drawing.Size(1019, 596);
            this.TBDetail3.TabIndex = 1;
            this.TBDetail3.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Titre de l'email:";
            // 
            // TBDest
            // 
            this.TBDest.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.TBDest.Location = new System.Drawing.Point(93, 4);
            this.TBDest.Name = "TBDest";
            this.TBDest.Size = new System.Drawing.Size(460, 22);
            this.TBDest.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Destinataire:";
            // 
            // BTClose
            // 
            this.BTClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTClose.Location = new System.Drawing.Point(970, 8);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(74, 52);
            this.BTClose.TabIndex = 30;
            this.BTClose.Text = "Fermer";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // BTSend
            // 
            this.BTSend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTSend.Location = new System.Drawing.Point(886, 8);
            this.BTSend.Name = "BTSend";
            this.BTSend.Size = new System.Drawing.Size(78, 52);
            this.BTSend.TabIndex = 20;
            this.BTSend.Text = "Envoyer (texte)";
            this.BTSend.UseVisualStyleBackColor = true;
            this.BTSend.Click += new System.EventHandler(this.BTSend_Click);
            // 
            // BTSendXLS
            // 
            this.BTSendXLS.Location = new System.Drawing.Point(716, 8);
            this.BTSendXLS.Name = "BTSendXLS";
            this.BTSendXLS.Size = new System.Drawing.Size(164, 23);
            this.BTSendXLS.TabIndex = 31;
            this.BTSendXLS.Text = "Envoyer ( 1 Excel / société )";
            this.BTSendXLS.UseVisualStyleBackColor = true;
            this.BTSendXLS.Click += new System.EventHandler(this.BTSendXLS_Click);
            // 
            // BTSendXLSBis
            // 
            this.BTSendXLSBis.Location = new System.Drawing.Point(716, 37);
            this.BTSendXLSBis.Name = "BTSendXLSBis";
            this.BTSendXLSBis.Size = new System.Drawing.Size(164, 23);
            this.BTSendXLSBis.TabIndex = 32;
            this.BTSendXLSBis.Text = "Envoyer ( 1 Excel / document )";
            this.BTSendXLSBis.UseVisualStyleBackColor = true;
            this.BTSendXLSBis.Click += new System.EventHandler(this.BTSendXLSBis_Click);
            // 
            // FrmSendEnvelop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1066, 706);
            this.ControlBox = false;
            this.Controls.Add(this.BTSendXLSBis);
            this.Controls.Add(this.BTSendXLS);
            this.Controls.Add(this.BTSend);
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TABCGen);
            this.Controls.Add(this.TBDest);
            this.Controls.Add(this.TBTitle);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1082, 742);
            this.MinimumSize = new System.Drawing.Size(1082, 742);
            this.Name = "FrmSendEnvelop";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Envoi de l'enveloppe";
            this.Load += new System.EventHandler(this.FrmSendEnvelop_Load);
            this.TABCGen.ResumeLayout(false);
            this.TPSoc1.ResumeLayout(false);
            this.TPSoc1.PerformLayout();
            this.TPSoc2.ResumeLayout(false);
            this.TPSoc2.PerformLayout();
            this.TPSoc3.ResumeLayout(false);
            this.TPSoc3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox TBTitle;
        private System.Windows.Forms.TabControl TABCGen;
        private System.Windows.Forms.TabPage TPSoc1;
        private System.Windows.Forms.TabPage TPSoc2;
        private System.Windows.Forms.TabPage TPSoc3;
        private System.Windows.Forms.TextBox TBDetail1;
        private System.Windows.Forms.TextBox TBDetail2;
        private System.Windows.Forms.TextBox TBDetail3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TBDest;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button BTClose;
        private System.Windows.Forms.Button BTSend;
        private System.Windows.Forms.Button BTSendXLS;
        private System.Windows.Forms.Button BTSendXLSBis;
    }
}
