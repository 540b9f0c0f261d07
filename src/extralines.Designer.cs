namespace horaire
{
    partial class extralines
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
            this.TLPLines = new System.Windows.Forms.TableLayoutPanel();
            this.BTClose = new System.Windows.Forms.Button();
            this.BTOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TLPLines
            // 
            this.TLPLines.ColumnCount = 2;
            this.TLPLines.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.TLPLines.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.TLPLines.Location = new System.Drawing.Point(25, 60);
            this.TLPLines.Name = "TLPLines";
            this.TLPLines.RowCount = 6;
            this.TLPLines.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPLines.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPLines.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPLines.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPLines.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPLines.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPLines.Size = new System.Drawing.Size(500, 180);
            this.TLPLines.TabIndex = 0;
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
            this.BTOK.TabIndex = 2;
            this.BTOK.Text = "Valider";
            this.BTOK.UseVisualStyleBackColor = true;
            this.BTOK.Click += new System.EventHandler(this.BTOK_Click);
            // 
            // extralines
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 260);
            this.ControlBox = false;
            this.Controls.Add(this.BTOK);
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.TLPLines);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "extralines";
            this.ShowInTaskbar = false;
            this.Text = "Entêtes des résumés";
            this.Load += new System.EventHandler(this.extralines_Load);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel TLPLines;
        internal System.Windows.Forms.TextBox[] TBLines = new System.Windows.Forms.TextBox[6];
        internal System.Windows.Forms.Label[] LblLines = new System.Windows.Forms.Label[6];
        private System.Windows.Forms.Button BTClose;
        private System.Windows.Forms.Button BTOK;
    }
}
