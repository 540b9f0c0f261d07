namespace horaire
{
    partial class FrmSummaryWeek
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
            this.TBDetail = new System.Windows.Forms.TextBox();
            this.BTPrint = new System.Windows.Forms.Button();
            this.BTClose = new System.Windows.Forms.Button();
            this.BTNote = new System.Windows.Forms.Button();
            this.BTExcelPrint = new System.Windows.Forms.Button();
            this.BTExcel = new System.Windows.Forms.Button();
            this.BTOnline = new System.Windows.Forms.Button();
            this.LinkPlanning = new System.Windows.Forms.LinkLabel();
            this.LBLCodeClient = new System.Windows.Forms.Label();
            this.LBLPlaceName = new System.Windows.Forms.Label();
            this.BTPrintHTML = new System.Windows.Forms.Button();
            this.BTPrintHTMLNoMgr = new System.Windows.Forms.Button();
            this.BTOpenOnlinePlanning = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TBDetail
            // 
            this.TBDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TBDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TBDetail.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TBDetail.Cursor = System.Windows.Forms.Cursors.Default;
            this.TBDetail.Font = new System.Drawing.Font("Courier New", 7.5F);
            this.TBDetail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TBDetail.Location = new System.Drawing.Point(12, 84);
            this.TBDetail.Multiline = true;
            this.TBDetail.Name = "TBDetail";
            this.TBDetail.ReadOnly = true;
            this.TBDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TBDetail.Size = new System.Drawing.Size(960, 518);
            this.TBDetail.TabIndex = 1;
            // 
            // BTPrint
            // 
            this.BTPrint.Location = new System.Drawing.Point(825, 549);
            this.BTPrint.Name = "BTPrint";
            this.BTPrint.Size = new System.Drawing.Size(104, 23);
            this.BTPrint.TabIndex = 4;
            this.BTPrint.Text = "Imprimer";
            this.BTPrint.Visible = false;
            this.BTPrint.Click += new System.EventHandler(this.BTPrint_Click);
            // 
            // BTClose
            // 
            this.BTClose.Location = new System.Drawing.Point(855, 9);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(74, 23);
            this.BTClose.TabIndex = 3;
            this.BTClose.Text = "Fermer";
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // BTNote
            // 
            this.BTNote.Location = new System.Drawing.Point(12, 2);
            this.BTNote.Name = "BTNote";
            this.BTNote.Size = new System.Drawing.Size(104, 23);
            this.BTNote.TabIndex = 2;
            this.BTNote.Text = "Note";
            this.BTNote.Click += new System.EventHandler(this.BTNote_Click);
            // 
            // BTExcelPrint
            // 
            this.BTExcelPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTExcelPrint.Location = new System.Drawing.Point(745, 9);
            this.BTExcelPrint.Name = "BTExcelPrint";
            this.BTExcelPrint.Size = new System.Drawing.Size(104, 23);
            this.BTExcelPrint.TabIndex = 19;
            this.BTExcelPrint.Text = "Excel > Imprimer";
            this.BTExcelPrint.UseVisualStyleBackColor = true;
            this.BTExcelPrint.Click += new System.EventHandler(this.BTExcelPrint_Click);
            // 
            // BTExcel
            // 
            this.BTExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTExcel.Location = new System.Drawing.Point(635, 9);
            this.BTExcel.Name = "BTExcel";
            this.BTExcel.Size = new System.Drawing.Size(104, 23);
            this.BTExcel.TabIndex = 18;
            this.BTExcel.Text = "Excel";
            this.BTExcel.UseVisualStyleBackColor = true;
            this.BTExcel.Click += new System.EventHandler(this.BTExcel_Click);
            // 
            // BTOnline
            // 
            this.BTOnline.Location = new System.Drawing.Point(12, 42);
            this.BTOnline.Name = "BTOnline";
            this.BTOnline.Size = new System.Drawing.Size(122, 23);
            this.BTOnline.TabIndex = 20;
            this.BTOnline.Text = "Planning > ONLINE";
            this.BTOnline.UseVisualStyleBackColor = true;
            this.BTOnline.Click += new System.EventHandler(this.BTOnline_Click);
            // 
            // LinkPlanning
            // 
            this.LinkPlanning.AutoSize = true;
            this.LinkPlanning.Location = new System.Drawing.Point(152, 42);
            this.LinkPlanning.Name = "LinkPlanning";
            this.LinkPlanning.Size = new System.Drawing.Size(55, 13);
            this.LinkPlanning.TabIndex = 21;
            this.LinkPlanning.TabStop = true;
            this.LinkPlanning.Text = "linkLabel1";
            this.LinkPlanning.Visible = false;
            this.LinkPlanning.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkPlanning_LinkClicked);
            // 
            // LBLCodeClient
            // 
            this.LBLCodeClient.AutoSize = true;
            this.LBLCodeClient.Location = new System.Drawing.Point(153, 63);
            this.LBLCodeClient.Name = "LBLCodeClient";
            this.LBLCodeClient.Size = new System.Drawing.Size(64, 13);
            this.LBLCodeClient.TabIndex = 23;
            this.LBLCodeClient.Text = "Code Client:";
            // 
            // LBLPlaceName
            // 
            this.LBLPlaceName.AutoSize = true;
            this.LBLPlaceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LBLPlaceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLPlaceName.Location = new System.Drawing.Point(249, 51);
            this.LBLPlaceName.Name = "LBLPlaceName";
            this.LBLPlaceName.Size = new System.Drawing.Size(49, 17);
            this.LBLPlaceName.TabIndex = 24;
            this.LBLPlaceName.Text = "label2";
            this.LBLPlaceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BTPrintHTML
            // 
            this.BTPrintHTML.Location = new System.Drawing.Point(230, 9);
            this.BTPrintHTML.Name = "BTPrintHTML";
            this.BTPrintHTML.Size = new System.Drawing.Size(145, 23);
            this.BTPrintHTML.TabIndex = 25;
            this.BTPrintHTML.Text = "Impression HTML";
            this.BTPrintHTML.UseVisualStyleBackColor = true;
            this.BTPrintHTML.Click += new System.EventHandler(this.BTPrintHTML_Click);
            // 
            // BTPrintHTMLNoMgr
            // 
            this.BTPrintHTMLNoMgr.Location = new System.Drawing.Point(381, 9);
            this.BTPrintHTMLNoMgr.Name = "BTPrintHTMLNoMgr";
            this.BTPrintHTMLNoMgr.Size = new System.Drawing.Size(248, 23);
            this.BTPrintHTMLNoMgr.TabIndex = 26;
            this.BTPrintHTMLNoMgr.Text = "Impression HTML SANS MANAGERS";
            this.BTPrintHTMLNoMgr.UseVisualStyleBackColor = true;
            this.BTPrintHTMLNoMgr.Click += new System.EventHandler(this.BTPrintHTMLNoMgr_Click);
            // 
            // BTOpenOnlinePlanning
            // 
            this.BTOpenOnlinePlanning.Location = new System.Drawing.Point(635, 42);
            this.BTOpenOnlinePlanning.Name = "BTOpenOnlinePlanning";
            this.BTOpenOnlinePlanning.Size = new System.Drawing.Size(214, 23);
            this.BTOpenOnlinePlanning.TabIndex = 27;
            this.BTOpenOnlinePlanning.Text = "Afficher les plannings en ligne";
            this.BTOpenOnlinePlanning.UseVisualStyleBackColor = true;
            this.BTOpenOnlinePlanning.Click += new System.EventHandler(this.BTOpenOnlinePlanning_Click);
            // 
            // FrmSummaryWeek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(984, 614);
            this.ControlBox = false;
            this.Controls.Add(this.BTOpenOnlinePlanning);
            this.Controls.Add(this.BTPrintHTMLNoMgr);
            this.Controls.Add(this.BTPrintHTML);
            this.Controls.Add(this.LBLPlaceName);
            this.Controls.Add(this.LBLCodeClient);
            this.Controls.Add(this.LinkPlanning);
            this.Controls.Add(this.BTOnline);
            this.Controls.Add(this.BTExcelPrint);
            this.Controls.Add(this.BTExcel);
            this.Controls.Add(this.BTPrint);
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.BTNote);
            this.Controls.Add(this.TBDetail);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSummaryWeek";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Planning de la semaine";
            this.Load += new System.EventHandler(this.FrmSummaryWeek_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox TBDetail;
        private System.Windows.Forms.Button BTPrint;
        private System.Windows.Forms.Button BTClose;
        private System.Windows.Forms.Button BTNote;
        private System.Windows.Forms.Button BTExcelPrint;
        private System.Windows.Forms.Button BTExcel;
        private System.Windows.Forms.Button BTOnline;
        private System.Windows.Forms.LinkLabel LinkPlanning;
        private System.Windows.Forms.Label LBLCodeClient;
        private System.Windows.Forms.Label LBLPlaceName;
        private System.Windows.Forms.Button BTPrintHTML;
        private System.Windows.Forms.Button BTPrintHTMLNoMgr;
        private System.Windows.Forms.Button BTOpenOnlinePlanning;
    }
}
