/*
 * Shows the documents of one month and year as buttons and lets the user open, edit, remove or
 * send them. FrmEnvelop finds the entries of frmParent.myEnvelop whose YYYY and MM match its month
 * and year, and puts each matching letter as a button into one of three panels chosen by the
 * letter's SocNr. A button's Name holds the envelope and letter indices, which BTLetter_Click
 * passes to FrmEnvelopShowLetter. That dialog reads and writes the letter's file, and a removal
 * there shifts the parent's letter array and then calls FnClearEnvelop and FnFillEnvelop on this
 * form, so the buttons match the new indices.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace horaire
{
    public partial class FrmEnvelop : Form
    {
        /// <summary>
        /// Owner of the shared envelope data: myEnvelop, NbrEnvelop, the NomSoc names and the write
        /// and translate helpers are all reached through it.
        /// </summary>
        private MainWindow frmParent;

        /// <summary>
        /// Month and year select the envelope shown; month is compared after padding to two digits,
        /// year as its plain string.
        /// </summary>
        private int month;
        private int year;
        private string stringmonth;

        /// <summary>
        /// One row per SocNr value 0 to 2, with at most 99 buttons per row; a SocNr outside 0..2 or
        /// a 100th letter in one row would index past the array and throw.
        /// </summary>
        private Button[,] BTLetter = new Button[3,99];
        /// <summary>
        /// Count of buttons placed so far in each row, which is also the next free column in
        /// BTLetter; FnFillEnvelop resets it to zero.
        /// </summary>
        private int[] NbrBTLetter = new int[3];

        /// <summary>
        /// One scrolling panel per SocNr, created by FnFillEnvelop inside FLPGen and disposed by
        /// FnClearEnvelop.
        /// </summary>
        private FlowLayoutPanel[] FLPSoc = new FlowLayoutPanel[3];

        public FrmEnvelop(MainWindow frmParent, int month, int year, string stringmonth)
        {
            InitializeComponent();
            this.frmParent = frmParent;
            this.month = month;
            this.year = year;
            this.stringmonth = stringmonth;
            // Runs after InitializeComponent so the designer controls already exist when the
            // parent's FnTranslateRecursive gets the form.
            frmParent.FnTranslateRecursive(this);
        }
        /// <summary>
        /// Disposes the panels and buttons of the last fill so FnFillEnvelop can build new ones;
        /// the array slots keep their disposed objects until the next fill overwrites them.
        /// </summary>
        internal void FnClearEnvelop()
        {
            for (int a = 0; a < 3; a++)
            {
                if(FLPSoc[a] != null)
                {
                    FLPSoc[a].Controls.Clear();
                    FLPSoc[a].Dispose();
                }
                for (int b = 0; b < 99; b++)
                {
                    if(BTLetter[a,b] != null)
                    {
                        BTLetter[a, b].Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Builds the three panels and then one button per letter of each matching envelope;
        /// FnClearEnvelop must run first when refilling, or older panels stay in FLPGen.
        /// </summary>
        internal void FnFillEnvelop()
        {
            int a;

            for (a = 0; a < 3; a++)
            {
                NbrBTLetter[a] = 0;
                FLPSoc[a] = new FlowLayoutPanel();
                FLPSoc[a].BorderStyle = BorderStyle.FixedSingle;
                // With the designer's 863 by 533 FLPGen this gives (863 - 20) / 3 = 281 by 513, so
                // three panels fit side by side.
                FLPSoc[a].Size = new Size((FLPGen.Size.Width - 20) / 3, FLPGen.Size.Height - 20);
                FLPSoc[a].AutoScroll = true;
                FLPGen.Controls.Add(FLPSoc[a]);
            }

            int b, d;
            string k;

            for (a = 0; a < frmParent.NbrEnvelop; a++)
            {
                // Pads the month to the stored two-digit form: 3 becomes "03", while 11 stays
                // "11".
                k = month.ToString();
                if(month < 10)
                {
                    k = "0" + k;
                }

                // Every matching envelope is shown, not only the first, and null slots are
                // skipped.
                if(frmParent.myEnvelop[a] != null &&
                    frmParent.myEnvelop[a].YYYY == year.ToString() &&
                    frmParent.myEnvelop[a].MM == k)
                {
                    // First pass takes only Type 0 letters, so within one envelope they come
                    // before the Type 1 letters added by the second pass.
                    for (d = 0; (frmParent.myEnvelop[a].myLettre != null) && d < frmParent.myEnvelop[a].NbrLettre; d++)
                    {
                        if(frmParent.myEnvelop[a].myLettre[d].Type == 0)
                        {
                            BTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr]] = new Button();
                            BTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr]].Size = new Size(100, 50);
                            BTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr]].AutoSize = true;
                            BTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr]].AutoSizeMode = AutoSizeMode.GrowOnly;
                            // MM is parsed as an integer to get the month name, so a non-numeric
                            // MM throws here; the year follows after a space.
                            BTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr]].Text = frmParent.FnGetStringMonth(Int32.Parse(frmParent.myEnvelop[a].myLettre[d].MM)) + " " + frmParent.myEnvelop[a].myLettre[d].YYYY;
                            if (frmParent.myEnvelop[a].myLettre[d].SocNr == 0)
                            {
                                // Type 0 buttons show the name matching their SocNr on a second
                                // line.
                                BTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr]].Text += "\r\n" + frmParent.NomSoc1;
                            }
                            else if (frmParent.myEnvelop[a].myLettre[d].SocNr == 1)
                            {
                                BTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr]].Text += "\r\n" + frmParent.NomSoc2;
                            }
                            else if (frmParent.myEnvelop[a].myLettre[d].SocNr == 2)
                            {
                                BTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr]].Text += "\r\n" + frmParent.NomSoc3;
                            }

                            // A third line names the employee category; an EmpType other than 0, 1
                            // or 2 adds nothing.
                            if (frmParent.myEnvelop[a].myLettre[d].EmpType == 0)
                            {
                                BTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr]].Text += "\r\nTemps plein";
                            }
                            else if (frmParent.myEnvelop[a].myLettre[d].EmpType == 1)
                            {
                                BTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr]].Text += "\r\nEtudiants";
                            }
                            else if (frmParent.myEnvelop[a].myLettre[d].EmpType == 2)
                            {
                                BTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr]].Text += "\r\nExtras";
                            }

                            // Encodes the envelope and letter indices, for example "2|5", which
                            // BTLetter_Click splits back; they stay valid only until the parent's
                            // arrays are shifted.
                            BTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr]].Name = a+"|" + d;
                            BTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr]].Click += BTLetter_Click;
                            FLPSoc[frmParent.myEnvelop[a].myLettre[d].SocNr].Controls.Add(BTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr]]);
                            // Moves the row's next free column only after the button is stored and
                            // added to its panel.
                            NbrBTLetter[frmParent.myEnvelop[a].myLettre[d].SocNr]++;
                        }

                    }

                    // Second pass for Type 1 letters, whose buttons show first name and last name
                    // instead of the SocNr name.
                    for (b = 0; (frmParent.myEnvelop[a].myLettre != null) && b < frmParent.myEnvelop[a].NbrLettre; b++)
                    {
                        if (frmParent.myEnvelop[a].myLettre[b].Type == 1)
                        {
                            BTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr]] = new Button();
                            BTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr]].Size = new Size(100, 50);
                            BTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr]].AutoSize = true;
                            BTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr]].AutoSizeMode = AutoSizeMode.GrowOnly;
                            BTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr]].Text = frmParent.FnGetStringMonth(Int32.Parse(frmParent.myEnvelop[a].myLettre[b].MM)) + " " + frmParent.myEnvelop[a].myLettre[b].YYYY;
                            BTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr]].Text += "\r\n" + frmParent.myEnvelop[a].myLettre[b].PNom;
                            BTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr]].Text += "\r\n" + frmParent.myEnvelop[a].myLettre[b].Nom;

                            if (frmParent.myEnvelop[a].myLettre[b].EmpType == 0)
                            {
                                BTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr]].Text += "\r\nTemps plein";
                            }
                            else if (frmParent.myEnvelop[a].myLettre[b].EmpType == 1)
                            {
                                BTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr]].Text += "\r\nEtudiants";
                            }
                            else if (frmParent.myEnvelop[a].myLettre[b].EmpType == 2)
                            {
                                BTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr]].Text += "\r\nExtras";
                            }

                            BTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr]].Name = a + "|" + b;
                            BTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr]].Click += BTLetter_Click;
                            FLPSoc[frmParent.myEnvelop[a].myLettre[b].SocNr].Controls.Add(BTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr, NbrBTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr]]);
                            NbrBTLetter[frmParent.myEnvelop[a].myLettre[b].SocNr]++;
                        }
                    }
                }
            }
        }
        private void FrmEnvelop_Load(object sender, EventArgs e)
        {
            FnFillEnvelop();
        }

        private void BTLetter_Click(object sender, EventArgs e)
        {
            Button BT = (Button)sender;
            // Recovers the "envelope|letter" pair written into Name by FnFillEnvelop.
            string[] indx = BT.Name.Split('|');

            // Passes this form so the dialog can rebuild the buttons after it removes a letter.
            FrmEnvelopShowLetter frm = new FrmEnvelopShowLetter(frmParent, frmParent.myEnvelop[Int32.Parse(indx[0])].myLettre[Int32.Parse(indx[1])].path, Int32.Parse(indx[0]), Int32.Parse(indx[1]), this);
            frm.ShowDialog();
            // A form shown with ShowDialog is hidden rather than disposed when it closes, so it is
            // disposed here.
            frm.Dispose();
        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            // Removals made in this form and in FrmEnvelopShowLetter change only
            // frmParent.myEnvelop in memory; the parent's FnWriteEnvelop is called before the form
            // closes.
            frmParent.FnWriteEnvelop();
            this.Close();
        }

        private void BTClear_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show("Voulez vous supprimer les documents repris dans cette enveloppe ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                bool found = false;
                int indexFound = 0;
                string k = month.ToString();
                if (month < 10)
                {
                    k = "0" + k;
                }

                // Linear search for the first envelope with this year and padded month; only that
                // one is removed.
                while(!found && indexFound < frmParent.NbrEnvelop)
                {
                    if(frmParent.myEnvelop[indexFound] != null &&
                    frmParent.myEnvelop[indexFound].YYYY == year.ToString() &&
                    frmParent.myEnvelop[indexFound].MM == k)
                    {
                        found = true;
                    }
                    else
                    {
                        indexFound++;
                    }
                }
                if(found)
                {
                    // Count is lowered first so the loop stops one short and each slot takes its
                    // right neighbour: with NbrEnvelop 4 and a match at 1, slots 1 and 2 take 2
                    // and 3, and slot 3 is set to null.
                    frmParent.NbrEnvelop--;
                    for(;indexFound < frmParent.NbrEnvelop;indexFound++)
                    {
                        frmParent.myEnvelop[indexFound] = frmParent.myEnvelop[indexFound + 1];
                    }
                    frmParent.myEnvelop[indexFound] = null;
                }

                for(int xy = 0; xy < 3; xy++)
                {
                    // Each Dispose removes the control from its parent's collection, which is what
                    // lets this loop end; the columns are emptied even when no envelope was found.
                    while (FLPSoc[xy].Controls.Count > 0)
                        FLPSoc[xy].Controls[0].Dispose();
                    FLPSoc[xy].Controls.Clear();
                }
            }
        }

        private void BTSend_Click(object sender, EventArgs e)
        {
            // Only month and year are handed over, so the send dialog works on the same envelope
            // selection as this form.
            FrmSendEnvelop frm = new FrmSendEnvelop(frmParent, month, year);
            frm.ShowDialog();
            frm.Dispose();
        }
    }
    public partial class FrmEnvelopShowLetter : Form
    {
        private string path;
        private MainWindow frmParent;
        private FrmEnvelop frmEnv;
        /// <summary>
        /// Indices into frmParent.myEnvelop and into that envelope's myLettre, taken from the
        /// clicked button's Name.
        /// </summary>
        private int EnvIndex;
        private int LetterIndex;
        public FrmEnvelopShowLetter(MainWindow frmParent,string path, int EnvIndex, int LetterIndex, FrmEnvelop frmEnv)
        {
            InitializeComponent();
            this.frmParent = frmParent;
            this.path = path;
            this.EnvIndex = EnvIndex;
            this.LetterIndex = LetterIndex;
            this.frmEnv = frmEnv;
            frmParent.FnTranslateRecursive(this);
        }
        private void FrmEnvelopShowLetter_Load(object sender, EventArgs e)
        {
            // Loads the text when the dialog opens; a path with no file leaves the box empty and
            // shows no message.
            FnOpenFile(path);
        }
        private void FnOpenFile(string path)
        {
            FileInfo myfile = new FileInfo(path);
            if (myfile.Exists)
            {
                try
                {
                    FileStream MyStream = new FileStream(path, FileMode.Open);
                    // Encoding.Default is also what BTSave_Click writes with, so text keeps the
                    // same encoding when saved back.
                    StreamReader reader = new StreamReader(MyStream, System.Text.Encoding.Default);
                    TBDetail.Text = reader.ReadToEnd();
                    reader.Close();
                    MyStream.Close();
                }
                catch (Exception ex)
                {
                    // A read failure is only reported; the dialog stays open with an empty box.
                    MessageBox.Show("Erreur pendant l'ouverture de " + path + "\r\n" + ex);
                }
            }
        }
        private void BTClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BTNote_Click(object sender, EventArgs e)
        {
            // The designer sets the box read-only, so the text can only be edited after Note is
            // pressed; nothing here locks it again.
            TBDetail.ReadOnly = false;
        }

        private void BTSave_Click(object sender, EventArgs e)
        {
            try
            {
                FileInfo myFile = new FileInfo(path);

                // false overwrites the file with the text as shown, so a save adds no line break.
                StreamWriter sw = new StreamWriter(myFile.ToString(), false, System.Text.Encoding.Default);
                sw.Write(TBDetail.Text);
                sw.Close();
            }
            catch (Exception ex)
            {
                // A write failure is only reported, and the text stays in the box so the user can
                // try again.
                MessageBox.Show("Erreur pendant l'ecriture du document\r\n" + path + "\r\n" + ex);
            }
        }

        private void BTDel_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show("Voulez vous supprimer le document affiché de l'enveloppe ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // Same shift as the envelope removal: with NbrLettre 3 and LetterIndex 0, slots 0
                // and 1 take 1 and 2, and slot 2 is set to null; the file at path is not touched.
                frmParent.myEnvelop[EnvIndex].NbrLettre--;
                int a;
                for(a = LetterIndex;a < frmParent.myEnvelop[EnvIndex].NbrLettre; a++)
                {
                    frmParent.myEnvelop[EnvIndex].myLettre[a] = frmParent.myEnvelop[EnvIndex].myLettre[a + 1];
                }
                frmParent.myEnvelop[EnvIndex].myLettre[a] = null;
                MessageBox.Show("Document supprimé de l'enveloppe", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Rebuilds the caller's buttons because those after the removed letter now carry
                // indices one too high in their Name.
                frmEnv.FnClearEnvelop();
                frmEnv.FnFillEnvelop();
                this.Close();
            }
        }
    }
}
