namespace horaire
{
    partial class FrmMailCom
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
            this.FLPList = new System.Windows.Forms.FlowLayoutPanel();
            this.TBDetail = new System.Windows.Forms.TextBox();
            this.TBTitle = new System.Windows.Forms.TextBox();
            this.BTClose = new System.Windows.Forms.Button();
            this.BTSend = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDest = new System.Windows.Forms.Label();
            this.TBDest = new System.Windows.Forms.TextBox();
            this.LBLCCMailInfo = new System.Windows.Forms.Label();
            this.CKBCheckAll = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // FLPList
            // 
            this.FLPList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.FLPList.AutoScroll = true;
            this.FLPList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FLPList.Location = new System.Drawing.Point(12, 51);
            this.FLPList.Name = "FLPList";
            this.FLPList.Size = new System.Drawing.Size(338, 530);
            this.FLPList.TabIndex = 0;
            this.FLPList.Visible = false;
            // 
            // TBDetail
            // 
            this.TBDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TBDetail.Location = new System.Drawing.Point(356, 84);
            this.TBDetail.Multiline = true;
            this.TBDetail.Name = "TBDetail";
            this.TBDetail.Size = new System.Drawing.Size(699, 496);
            this.TBDetail.TabIndex = 1;
            // 
            // TBTitle
            // 
            this.TBTitle.Location = new System.Drawing.Point(445, 51);
            this.TBTitle.Name = "TBTitle";
            this.TBTitle.Size = new System.Drawing.Size(422, 20);
            this.TBTitle.TabIndex = 2;
            // 
            // BTClose
            // 
            this.BTClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTClose.Location = new System.Drawing.Point(991, 14);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(62, 28);
            this.BTClose.TabIndex = 3;
            this.BTClose.Text = "Fermer";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // BTSend
            // 
            this.BTSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTSend.Location = new System.Drawing.Point(912, 14);
            this.BTSend.Name = "BTSend";
            this.BTSend.Size = new System.Drawing.Size(62, 28);
            this.BTSend.TabIndex = 3;
            this.BTSend.Text = "Envoyer";
            this.BTSend.UseVisualStyleBackColor = true;
            this.BTSend.Click += new System.EventHandler(this.BTSend_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(405, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Titre :";
            // 
            // lblDest
            // 
            this.lblDest.AutoSize = true;
            this.lblDest.Location = new System.Drawing.Point(373, 34);
            this.lblDest.Name = "lblDest";
            this.lblDest.Size = new System.Drawing.Size(66, 13);
            this.lblDest.TabIndex = 5;
            this.lblDest.Text = "Destinataire:";
            this.lblDest.Visible = false;
            // 
            // TBDest
            // 
            this.TBDest.Location = new System.Drawing.Point(445, 27);
            this.TBDest.Name = "TBDest";
            this.TBDest.Size = new System.Drawing.Size(422, 20);
            this.TBDest.TabIndex = 6;
            this.TBDest.Visible = false;
            // 
            // LBLCCMailInfo
            // 
            this.LBLCCMailInfo.AutoSize = true;
            this.LBLCCMailInfo.Location = new System.Drawing.Point(442, 9);
            this.LBLCCMailInfo.Name = "LBLCCMailInfo";
            this.LBLCCMailInfo.Size = new System.Drawing.Size(180, 13);
            this.LBLCCMailInfo.TabIndex = 7;
            this.LBLCCMailInfo.Text = "Une copie de ce mail sera envoyé à ";
            // 
            // CKBCheckAll
            // 
            this.CKBCheckAll.AutoSize = true;
            this.CKBCheckAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CKBCheckAll.Location = new System.Drawing.Point(17, 30);
            this.CKBCheckAll.Name = "CKBCheckAll";
            this.CKBCheckAll.Size = new System.Drawing.Size(125, 17);
            this.CKBCheckAll.TabIndex = 8;
            this.CKBCheckAll.Text = "Tout sélectionner";
            this.CKBCheckAll.UseVisualStyleBackColor = true;
            this.CKBCheckAll.CheckedChanged += new System.EventHandler(this.CKBCheckAll_CheckedChanged);
            // 
            // FrmMailCom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1067, 591);
            this.Controls.Add(this.CKBCheckAll);
            this.Controls.Add(this.LBLCCMailInfo);
            this.Controls.Add(this.TBDest);
            this.Controls.Add(this.lblDest);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BTSend);
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.TBTitle);
            this.Controls.Add(this.TBDetail);
            this.Controls.Add(this.FLPList);
            this.Name = "FrmMailCom";
            this.Text = "Communication au personnel via mail";
            this.Load += new System.EventHandler(this.FrmMailCom_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox[] CKBList = new System.Windows.Forms.CheckBox[settingMgr.MaxEmpDALDENIA];

        private System.Windows.Forms.FlowLayoutPanel FLPList;
        private System.Windows.Forms.TextBox TBDetail;
        private System.Windows.Forms.TextBox TBTitle;
        private System.Windows.Forms.Button BTClose;
        private System.Windows.Forms.Button BTSend;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblDest;
        private System.Windows.Forms.TextBox TBDest;
        private System.Windows.Forms.Label LBLCCMailInfo;
        private System.Windows.Forms.CheckBox CKBCheckAll;
    }
}
