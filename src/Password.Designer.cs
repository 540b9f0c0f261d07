namespace horaire
{
    partial class Password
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
            this.LBLPOS = new System.Windows.Forms.Label();
            this.CBPOS = new System.Windows.Forms.ComboBox();
            this.LBLUser = new System.Windows.Forms.Label();
            this.CBUser = new System.Windows.Forms.ComboBox();
            this.LBLPassword = new System.Windows.Forms.Label();
            this.TBPassword = new System.Windows.Forms.TextBox();
            this.BTOK = new System.Windows.Forms.Button();
            this.BTCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LBLPOS
            // 
            this.LBLPOS.Location = new System.Drawing.Point(12, 20);
            this.LBLPOS.Name = "LBLPOS";
            this.LBLPOS.Size = new System.Drawing.Size(110, 21);
            this.LBLPOS.TabIndex = 0;
            this.LBLPOS.Text = "Point de vente :";
            this.LBLPOS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CBPOS
            // 
            this.CBPOS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPOS.Location = new System.Drawing.Point(128, 20);
            this.CBPOS.Name = "CBPOS";
            this.CBPOS.Size = new System.Drawing.Size(200, 21);
            this.CBPOS.TabIndex = 1;
            this.CBPOS.SelectedIndexChanged += new System.EventHandler(this.CBPOS_SelectedIndexChanged);
            // 
            // LBLUser
            // 
            this.LBLUser.Location = new System.Drawing.Point(12, 55);
            this.LBLUser.Name = "LBLUser";
            this.LBLUser.Size = new System.Drawing.Size(110, 21);
            this.LBLUser.TabIndex = 2;
            this.LBLUser.Text = "Utilisateur :";
            this.LBLUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CBUser
            // 
            this.CBUser.Location = new System.Drawing.Point(128, 55);
            this.CBUser.Name = "CBUser";
            this.CBUser.Size = new System.Drawing.Size(200, 21);
            this.CBUser.TabIndex = 3;
            // 
            // LBLPassword
            // 
            this.LBLPassword.Location = new System.Drawing.Point(12, 90);
            this.LBLPassword.Name = "LBLPassword";
            this.LBLPassword.Size = new System.Drawing.Size(110, 21);
            this.LBLPassword.TabIndex = 4;
            this.LBLPassword.Text = "Mot de passe :";
            this.LBLPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TBPassword
            // 
            this.TBPassword.Location = new System.Drawing.Point(128, 90);
            this.TBPassword.Name = "TBPassword";
            this.TBPassword.PasswordChar = '*';
            this.TBPassword.Size = new System.Drawing.Size(200, 20);
            this.TBPassword.TabIndex = 5;
            // 
            // BTOK
            // 
            this.BTOK.Location = new System.Drawing.Point(128, 130);
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new System.Drawing.Size(97, 30);
            this.BTOK.TabIndex = 6;
            this.BTOK.Text = "Valider";
            this.BTOK.UseVisualStyleBackColor = true;
            this.BTOK.Click += new System.EventHandler(this.BTOK_Click);
            // 
            // BTCancel
            // 
            this.BTCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTCancel.Location = new System.Drawing.Point(231, 130);
            this.BTCancel.Name = "BTCancel";
            this.BTCancel.Size = new System.Drawing.Size(97, 30);
            this.BTCancel.TabIndex = 7;
            this.BTCancel.Text = "Quitter";
            this.BTCancel.UseVisualStyleBackColor = true;
            this.BTCancel.Click += new System.EventHandler(this.BTCancel_Click);
            // 
            // Password
            // 
            this.AcceptButton = this.BTOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BTCancel;
            this.ClientSize = new System.Drawing.Size(350, 180);
            this.Controls.Add(this.BTCancel);
            this.Controls.Add(this.BTOK);
            this.Controls.Add(this.TBPassword);
            this.Controls.Add(this.LBLPassword);
            this.Controls.Add(this.CBUser);
            this.Controls.Add(this.LBLUser);
            this.Controls.Add(this.CBPOS);
            this.Controls.Add(this.LBLPOS);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Password";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Identification";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LBLPOS;
        private System.Windows.Forms.ComboBox CBPOS;
        private System.Windows.Forms.Label LBLUser;
        private System.Windows.Forms.ComboBox CBUser;
        private System.Windows.Forms.Label LBLPassword;
        private System.Windows.Forms.TextBox TBPassword;
        private System.Windows.Forms.Button BTOK;
        private System.Windows.Forms.Button BTCancel;
    }
}
