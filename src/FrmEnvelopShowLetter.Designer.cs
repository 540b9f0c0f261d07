namespace horaire
{
    partial class FrmEnvelopShowLetter
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.TBDetail = new System.Windows.Forms.TextBox();
            this.BTClose = new System.Windows.Forms.Button();
            this.BTNote = new System.Windows.Forms.Button();
            this.BTSave = new System.Windows.Forms.Button();
            this.BTDel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TBDetail
            // 
            this.TBDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TBDetail.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TBDetail.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.TBDetail.Location = new System.Drawing.Point(12, 71);
            this.TBDetail.Multiline = true;
            this.TBDetail.Name = "TBDetail";
            this.TBDetail.ReadOnly = true;
            this.TBDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TBDetail.Size = new System.Drawing.Size(948, 542);
            this.TBDetail.TabIndex = 0;
            this.TBDetail.TabStop = false;
            // 
            // BTClose
            // 
            this.BTClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTClose.Location = new System.Drawing.Point(878, 12);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(82, 33);
            this.BTClose.TabIndex = 30;
            this.BTClose.Text = "Fermer";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // BTNote
            // 
            this.BTNote.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTNote.Location = new System.Drawing.Point(12, 12);
            this.BTNote.Name = "BTNote";
            this.BTNote.Size = new System.Drawing.Size(82, 33);
            this.BTNote.TabIndex = 0;
            this.BTNote.Text = "Note";
            this.BTNote.UseVisualStyleBackColor = true;
            this.BTNote.Click += new System.EventHandler(this.BTNote_Click);
            // 
            // BTSave
            // 
            this.BTSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTSave.Location = new System.Drawing.Point(117, 12);
            this.BTSave.Name = "BTSave";
            this.BTSave.Size = new System.Drawing.Size(82, 33);
            this.BTSave.TabIndex = 10;
            this.BTSave.Text = "Enregistrer";
            this.BTSave.UseVisualStyleBackColor = true;
            this.BTSave.Click += new System.EventHandler(this.BTSave_Click);
            // 
            // BTDel
            // 
            this.BTDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTDel.Location = new System.Drawing.Point(222, 12);
            this.BTDel.Name = "BTDel";
            this.BTDel.Size = new System.Drawing.Size(82, 33);
            this.BTDel.TabIndex = 20;
            this.BTDel.Text = "Effacer";
            this.BTDel.UseVisualStyleBackColor = true;
            this.BTDel.Click += new System.EventHandler(this.BTDel_Click);
            // 
            // FrmEnvelopShowLetter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(977, 625);
            this.ControlBox = false;
            this.Controls.Add(this.BTDel);
            this.Controls.Add(this.BTSave);
            this.Controls.Add(this.BTNote);
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.TBDetail);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(993, 661);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(993, 661);
            this.Name = "FrmEnvelopShowLetter";
            this.ShowInTaskbar = false;
            this.Text = "Document";
            this.Load += new System.EventHandler(this.FrmEnvelopShowLetter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox TBDetail;
        private System.Windows.Forms.Button BTClose;
        private System.Windows.Forms.Button BTNote;
        private System.Windows.Forms.Button BTSave;
        private System.Windows.Forms.Button BTDel;
    }
}
