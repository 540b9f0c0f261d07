/*
 * Builds a small read-only help window with two tabs, each holding a multiline text box filled
 * with French setup instructions when the form loads. InitializeComponent creates and lays out the
 * controls and wires the Load event. FrmTutorial_Load then writes the text, so the boxes stay
 * empty until the form is first shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace horaire
{
    public class FrmTutorial : Form
    {
        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TextBox TBStart;
        private TabPage tabPage2;
        private TextBox TBNext;

        public FrmTutorial()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each box is built by appending lines, and each break is written as "\r\n" because a
        /// multiline TextBox needs the full CR LF pair to start a new line. On this first tab, the
        /// extra "\r\n" lines put a blank line between most of the steps.
        /// </summary>
        private void FrmTutorial_Load(object sender, EventArgs e)
        {
            TBStart.Text = "Comment débuter ?";
            TBStart.Text += "\r\n";
            TBStart.Text += "\r\n-Configurez votre point de vente via le : menu \"Option\" > \"Configuration\" ";
            TBStart.Text += "\r\n";
            TBStart.Text += "\r\n-Créez vos employés via le bouton \"nouvel employé\"";
            TBStart.Text += "\r\n";
            TBStart.Text += "\r\n-Entrez les horaires de base et enregistrez les comme horaire prédéfini (\"A,B,C,D\") pour chaque employé";
            TBStart.Text += "\r\n";
            TBStart.Text += "\r\n-Familiarisez vous avec le voyage dans le temps (boutons \"Suivant\" et \"Précédent\")";
            TBStart.Text += "\r\n";
            TBStart.Text += "\r\n-Recopiez vos planning via le menu \"Horaire\" > \"Recopier\" ";
            TBStart.Text += "\r\n";
            TBStart.Text += "\r\n-Imprimez vos listings via les raccourcis \"M\", \"S\", \"R\" ";
            TBStart.Text += "\r\n-Envoyer vos planning en ligne et consultez les avec votre code client à l'adresse http://portal.example ";
            TBStart.Text += "\r\n";

            // On the second tab, the list items follow each other with no blank line between them.
            // Only the heading is followed by an empty line.
            TBNext.Text = "Que faire ensuite ?";
            TBNext.Text += "\r\n";
            TBNext.Text += "\r\n-Configurez vos plages horaires via les boutons \"jours\" (Lundi, ...) et le \"V\" rouge.";
            TBNext.Text += "\r\n-Entrez les jours fériés de l'année via le menu \"Calendrier\" > \"Jours spéciaux\"";
            TBNext.Text += "\r\n-Entrez les jours de congé scolaire via le menu \"Calendrier\" > \"Congés scolaires\"";
            TBNext.Text += "\r\n-Configurez votre compte mail via le menu \"Option\" > \"Emails\" > \"Configurer\"";
            TBNext.Text += "\r\n-Consultez vos horaire en cliquant sur le nom du point de vente dans l'écran principal";
            TBNext.Text += "\r\n-Imprimez et/ou distribuez les horaires sur papier ou par mail";
            TBNext.Text += "\r\n-Imprimez les rapport mensuels pour le secrétariat social ou envoyez les directement email";
            TBNext.Text += "\r\n-Imprimez vos listings DIMONA et entrez les dans le système prévu à cet effet";
            TBNext.Text += "\r\n-Entrez les jours de congés, maladie, activités annexe pour chaque employé";
            TBNext.Text += "\r\n-Consultez les statistiques d'activité via le menu \"Listing\" > \"Statistiques\" > \"Activités\" ";
        }

        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only when disposing is true, meaning it was
            // called through Dispose() and not from a finalizer. The base form then releases its
            // own controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are set up and resumed at the end. The four-side
        /// anchors stretch the tab control and both text boxes with the window, up to the 650×850
        /// maximum size.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.TBStart = new TextBox();
            this.TBNext = new TextBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(410, 590);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.TBStart);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(402, 564);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Débuter";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.TBNext);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(402, 564);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Ensuite...";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // TBStart
            // 
            this.TBStart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.TBStart.Location = new Point(6, 6);
            this.TBStart.Multiline = true;
            this.TBStart.Name = "TBStart";
            this.TBStart.ReadOnly = true;
            this.TBStart.Size = new Size(390, 552);
            this.TBStart.TabIndex = 0;
            // 
            // TBNext
            // 
            this.TBNext.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.TBNext.Location = new Point(6, 6);
            this.TBNext.Multiline = true;
            this.TBNext.Name = "TBNext";
            this.TBNext.ReadOnly = true;
            this.TBNext.Size = new Size(390, 552);
            this.TBNext.TabIndex = 1;
            // 
            // FrmTutorial
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(434, 614);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(650, 850);
            this.MinimizeBox = false;
            this.Name = "FrmTutorial";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "Tutoriel";
            this.Load += new EventHandler(this.FrmTutorial_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
