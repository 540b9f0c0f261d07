using System;
using System.IO;
using System.Windows.Forms;

namespace horaire
{
    /// <summary>
    /// Edits the header lines of the summaries in data\cfg\extralines.dat: the 3 weekly lines, then
    /// the 3 monthly ones, each written "label:text" since FnLoadXLines keeps only the text between
    /// the first and the second ':'.
    /// </summary>
    public partial class extralines : Form
    {
        private MainWindow frmParent;

        public extralines(MainWindow frmParent)
        {
            InitializeComponent();
            this.frmParent = frmParent;
            frmParent.FnTranslateRecursive(this);
        }

        private void extralines_Load(object sender, EventArgs e)
        {
            // Label, text box pairs: each label lands in column 0 beside its text box in column 1.
            for (int i = 0; i < 6; i++)
            {
                LblLines[i] = new Label();
                TBLines[i] = new TextBox();

                LblLines[i].AutoSize = true;
                TBLines[i].Size = new System.Drawing.Size(300, 20);
                TLPLines.Controls.Add(LblLines[i]);
                TLPLines.Controls.Add(TBLines[i]);
            }

            for (int k = 0; k < 3; k++)
            {
                LblLines[k].Text = "Entête hebdomadaire " + (k + 1);
                LblLines[k + 3].Text = "Entête mensuelle " + (k + 1);
                TBLines[k].Text = frmParent.TabTopWeekly[k];
                TBLines[k + 3].Text = frmParent.TabTopMonthly[k];
            }
        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BTOK_Click(object sender, EventArgs e)
        {
            if (FnSave())
            {
                Close();
            }
        }

        /// <summary>
        /// Writes the six lines, then has the main window read them back, so the next summaries
        /// print them. A ':' in a text would cut it when read, so it is written as a blank.
        /// </summary>
        internal bool FnSave()
        {
            try
            {
                StreamWriter wrfile = new StreamWriter(@"data//cfg//extralines.dat", false);
                for (int k = 0; k < 3; k++)
                {
                    wrfile.WriteLine("Hebdo" + (k + 1) + ":" + TBLines[k].Text.Replace(':', ' '));
                }
                for (int m = 0; m < 3; m++)
                {
                    wrfile.WriteLine("Mensuel" + (m + 1) + ":" + TBLines[m + 3].Text.Replace(':', ' '));
                }
                wrfile.Close();
            }
            catch (Exception em)
            {
                MessageBox.Show("Erreur pendant l'enregistrement du fichier Entetes\r\n" + em);
                return false;
            }
            frmParent.FnLoadXLines();
            return true;
        }
    }
}
