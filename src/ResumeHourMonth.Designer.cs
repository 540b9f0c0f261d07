namespace horaire
{
    partial class ResumeHourMonth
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
            this.TXTBRhm = new System.Windows.Forms.TextBox();
            this.BTPrint = new System.Windows.Forms.Button();
            this.BTClose = new System.Windows.Forms.Button();
            this.BTNote = new System.Windows.Forms.Button();
            this.BTExcelPrint = new System.Windows.Forms.Button();
            this.BTExcel = new System.Windows.Forms.Button();
            this.BTMail = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TXTBRhm
            // 
            this.TXTBRhm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXTBRhm.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TXTBRhm.Cursor = System.Windows.Forms.Cursors.Default;
            this.TXTBRhm.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXTBRhm.Location = new System.Drawing.Point(32, 72);
            this.TXTBRhm.Multiline = true;
            this.TXTBRhm.Name = "TXTBRhm";
            this.TXTBRhm.ReadOnly = true;
            this.TXTBRhm.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TXTBRhm.Size = new System.Drawing.Size(736, 480);
            this.TXTBRhm.TabIndex = 0;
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
            // BTMail
            // 
            this.BTMail.Location = new System.Drawing.Point(32, 43);
            this.BTMail.Name = "BTMail";
            this.BTMail.Size = new System.Drawing.Size(104, 23);
            this.BTMail.TabIndex = 2;
            this.BTMail.Text = "Envoyer par email";
            this.BTMail.UseVisualStyleBackColor = true;
            this.BTMail.Click += new System.EventHandler(this.BTMail_Click);
            // 
            // ResumeHourMonth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 564);
            this.ControlBox = false;
            this.Controls.Add(this.BTMail);
            this.Controls.Add(this.BTExcelPrint);
            this.Controls.Add(this.BTExcel);
            this.Controls.Add(this.BTPrint);
            this.Controls.Add(this.TXTBRhm);
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.BTNote);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 600);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "ResumeHourMonth";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Détail mensuel";
            this.Load += new System.EventHandler(this.ResumeHourMonth_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox TXTBRhm;
        private System.Windows.Forms.Button BTPrint;
        private System.Windows.Forms.Button BTClose;
        private System.Windows.Forms.Button BTNote;
        private System.Windows.Forms.Button BTExcelPrint;
        private System.Windows.Forms.Button BTExcel;
        private System.Windows.Forms.Button BTMail;
    }
}
