namespace horaire
{
    partial class ResumeMonthlySoc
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
            this.TXTBRms = new System.Windows.Forms.TextBox();
            this.BTPrint = new System.Windows.Forms.Button();
            this.BTClose = new System.Windows.Forms.Button();
            this.BTNote = new System.Windows.Forms.Button();
            this.BTExcelPrint = new System.Windows.Forms.Button();
            this.BTExcel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TXTBRms
            // 
            this.TXTBRms.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXTBRms.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TXTBRms.Cursor = System.Windows.Forms.Cursors.Default;
            this.TXTBRms.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXTBRms.Location = new System.Drawing.Point(32, 72);
            this.TXTBRms.Multiline = true;
            this.TXTBRms.Name = "TXTBRms";
            this.TXTBRms.ReadOnly = true;
            this.TXTBRms.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TXTBRms.Size = new System.Drawing.Size(736, 480);
            this.TXTBRms.TabIndex = 0;
            // 
            // BTPrint
            // 
            this.BTPrint.Location = new System.Drawing.Point(32, 16);
            this.BTPrint.Name = "BTPrint";
            this.BTPrint.Size = new System.Drawing.Size(104, 23);
            this.BTPrint.TabIndex = 1;
            this.BTPrint.Text = "Imprimer";
            this.BTPrint.UseVisualStyleBackColor = true;
            this.BTPrint.Click += new System.EventHandler(this.BTPrint_Click);
            // 
            // BTClose
            // 
            this.BTClose.Location = new System.Drawing.Point(654, 43);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(114, 23);
            this.BTClose.TabIndex = 6;
            this.BTClose.Text = "Fermer";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // BTNote
            // 
            this.BTNote.Location = new System.Drawing.Point(664, 12);
            this.BTNote.Name = "BTNote";
            this.BTNote.Size = new System.Drawing.Size(104, 23);
            this.BTNote.TabIndex = 5;
            this.BTNote.Text = "Note";
            this.BTNote.UseVisualStyleBackColor = true;
            this.BTNote.Click += new System.EventHandler(this.BTNote_Click);
            // 
            // BTExcelPrint
            // 
            this.BTExcelPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTExcelPrint.Location = new System.Drawing.Point(142, 45);
            this.BTExcelPrint.Name = "BTExcelPrint";
            this.BTExcelPrint.Size = new System.Drawing.Size(104, 23);
            this.BTExcelPrint.TabIndex = 4;
            this.BTExcelPrint.Text = "Excel > Imprimer";
            this.BTExcelPrint.UseVisualStyleBackColor = true;
            this.BTExcelPrint.Click += new System.EventHandler(this.BTExcelPrint_Click);
            // 
            // BTExcel
            // 
            this.BTExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTExcel.Location = new System.Drawing.Point(142, 16);
            this.BTExcel.Name = "BTExcel";
            this.BTExcel.Size = new System.Drawing.Size(104, 23);
            this.BTExcel.TabIndex = 3;
            this.BTExcel.Text = "Excel";
            this.BTExcel.UseVisualStyleBackColor = true;
            this.BTExcel.Click += new System.EventHandler(this.BTExcel_Click);
            // 
            // ResumeMonthlySoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 564);
            this.ControlBox = false;
            this.Controls.Add(this.BTExcelPrint);
            this.Controls.Add(this.BTExcel);
            this.Controls.Add(this.BTPrint);
            this.Controls.Add(this.TXTBRms);
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.BTNote);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 600);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "ResumeMonthlySoc";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Rapport mensuel";
            this.Load += new System.EventHandler(this.ResumeMonthlySoc_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox TXTBRms;
        private System.Windows.Forms.Button BTPrint;
        private System.Windows.Forms.Button BTClose;
        private System.Windows.Forms.Button BTNote;
        private System.Windows.Forms.Button BTExcelPrint;
        private System.Windows.Forms.Button BTExcel;
    }
}
