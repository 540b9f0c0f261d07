namespace horaire {
    partial class FrmUnblockDayChoice {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent() {
            this.CBReasons = new System.Windows.Forms.ComboBox();
            this.BTOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.BTCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CBReasons
            // 
            this.CBReasons.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBReasons.FormattingEnabled = true;
            this.CBReasons.Location = new System.Drawing.Point(22, 44);
            this.CBReasons.Name = "CBReasons";
            this.CBReasons.Size = new System.Drawing.Size(303, 21);
            this.CBReasons.TabIndex = 0;
            // 
            // BTOK
            // 
            this.BTOK.Location = new System.Drawing.Point(236, 71);
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new System.Drawing.Size(89, 23);
            this.BTOK.TabIndex = 1;
            this.BTOK.Text = "Valider";
            this.BTOK.UseVisualStyleBackColor = true;
            this.BTOK.Click += new System.EventHandler(this.BTOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(162, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Veuilez choisir la raison et valider";
            // 
            // BTCancel
            // 
            this.BTCancel.Location = new System.Drawing.Point(236, 103);
            this.BTCancel.Name = "BTCancel";
            this.BTCancel.Size = new System.Drawing.Size(89, 23);
            this.BTCancel.TabIndex = 3;
            this.BTCancel.Text = "Annuler";
            this.BTCancel.UseVisualStyleBackColor = true;
            this.BTCancel.Click += new System.EventHandler(this.BTCancel_Click);
            // 
            // FrmUnblockDayChoice
            // 
            this.AcceptButton = this.BTOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(406, 134);
            this.ControlBox = false;
            this.Controls.Add(this.BTCancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BTOK);
            this.Controls.Add(this.CBReasons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmUnblockDayChoice";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Modification horaire";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox CBReasons;
        private System.Windows.Forms.Button BTOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BTCancel;
    }
}
