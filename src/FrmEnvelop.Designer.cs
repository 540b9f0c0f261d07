namespace horaire
{
    partial class FrmEnvelop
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
            this.FLPGen = new System.Windows.Forms.FlowLayoutPanel();
            this.BTSend = new System.Windows.Forms.Button();
            this.BTClose = new System.Windows.Forms.Button();
            this.BTClear = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // FLPGen
            // 
            this.FLPGen.Location = new System.Drawing.Point(29, 30);
            this.FLPGen.Name = "FLPGen";
            this.FLPGen.Size = new System.Drawing.Size(863, 533);
            this.FLPGen.TabIndex = 0;
            // 
            // BTSend
            // 
            this.BTSend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTSend.Location = new System.Drawing.Point(966, 41);
            this.BTSend.Name = "BTSend";
            this.BTSend.Size = new System.Drawing.Size(93, 38);
            this.BTSend.TabIndex = 1;
            this.BTSend.Text = "Envoyer";
            this.BTSend.UseVisualStyleBackColor = true;
            this.BTSend.Click += new System.EventHandler(this.BTSend_Click);
            // 
            // BTClose
            // 
            this.BTClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTClose.Location = new System.Drawing.Point(978, 525);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(93, 38);
            this.BTClose.TabIndex = 1;
            this.BTClose.Text = "Fermer";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // BTClear
            // 
            this.BTClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTClear.Location = new System.Drawing.Point(966, 103);
            this.BTClear.Name = "BTClear";
            this.BTClear.Size = new System.Drawing.Size(93, 38);
            this.BTClear.TabIndex = 1;
            this.BTClear.Text = "Effacer";
            this.BTClear.UseVisualStyleBackColor = true;
            this.BTClear.Click += new System.EventHandler(this.BTClear_Click);
            // 
            // FrmEnvelop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1083, 585);
            this.ControlBox = false;
            this.Controls.Add(this.BTClear);
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.BTSend);
            this.Controls.Add(this.FLPGen);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1099, 621);
            this.MinimumSize = new System.Drawing.Size(1099, 621);
            this.Name = "FrmEnvelop";
            this.ShowInTaskbar = false;
            this.Text = "Enveloppe de documents";
            this.Load += new System.EventHandler(this.FrmEnvelop_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel FLPGen;
        private System.Windows.Forms.Button BTSend;
        private System.Windows.Forms.Button BTClose;
        private System.Windows.Forms.Button BTClear;
    }
}
