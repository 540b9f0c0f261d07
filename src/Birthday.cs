/*
 * Shows a read-only summary of each employee of the parent window, with birth date and age, and
 * prints the box's current text. The user can unlock the box to type notes before printing. On
 * load, the summary is built from the parent's employee array (count NbrEmployee, birth dates as
 * ddMMyyyy strings) between 80-underscore rules. Printing puts the text into a StringReader field
 * before the print dialog opens. The page handler then draws from that same reader page after
 * page, so the reader has to be set before Print is called.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;

namespace horaire
{
    public class Birthday : Form
    {
        private Button BTClose;
        private System.ComponentModel.Container components = null;
        private TextBox TXTBAnnif;
        private Button BTNote;
        private Button BTPrint;
        /// <summary>
        /// Owning window, passed to the constructor; the employee array and count are read from it.
        /// </summary>
        private MainWindow frmParent;
        /// <summary>
        /// Shared between BTPrint_Click and the page handler; each page goes on reading where the
        /// previous page stopped.
        /// </summary>
        StringReader myReader = null;
        int nbrlines = 0;
        private Label label1;
        /// <summary>
        /// 80 underscores, used as the top, second and closing rule lines of the summary.
        /// </summary>
        private string maxLine = "".PadRight(80, '_');

        #region Constructor / Destructor
        public Birthday(MainWindow frmParent)
        {
            InitializeComponent();
            this.frmParent = frmParent;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer

        /// <summary>
        /// TXTBAnnif uses the fixed-width Courier New, so the 25-character name padding lines up
        /// the " : " column, and typed notes come out upper case. ControlBox is false, so the
        /// Fermer button is how the form is closed.
        /// </summary>
        private void InitializeComponent()
        {
            this.BTClose = new System.Windows.Forms.Button();
            this.TXTBAnnif = new System.Windows.Forms.TextBox();
            this.BTNote = new System.Windows.Forms.Button();
            this.BTPrint = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BTClose
            // 
            this.BTClose.Location = new System.Drawing.Point(720, 24);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(80, 32);
            this.BTClose.TabIndex = 0;
            this.BTClose.Text = "Fermer";
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // TXTBAnnif
            // 
            this.TXTBAnnif.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TXTBAnnif.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXTBAnnif.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXTBAnnif.Location = new System.Drawing.Point(24, 120);
            this.TXTBAnnif.Multiline = true;
            this.TXTBAnnif.Name = "TXTBAnnif";
            this.TXTBAnnif.ReadOnly = true;
            this.TXTBAnnif.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TXTBAnnif.Size = new System.Drawing.Size(784, 392);
            this.TXTBAnnif.TabIndex = 1;
            this.TXTBAnnif.Text = "";
            // 
            // BTNote
            // 
            this.BTNote.Location = new System.Drawing.Point(600, 24);
            this.BTNote.Name = "BTNote";
            this.BTNote.Size = new System.Drawing.Size(80, 32);
            this.BTNote.TabIndex = 0;
            this.BTNote.Text = "Note";
            this.BTNote.Click += new System.EventHandler(this.BTNote_Click);
            // 
            // BTPrint
            // 
            this.BTPrint.Location = new System.Drawing.Point(496, 24);
            this.BTPrint.Name = "BTPrint";
            this.BTPrint.Size = new System.Drawing.Size(80, 32);
            this.BTPrint.TabIndex = 0;
            this.BTPrint.Text = "Imprimer";
            this.BTPrint.Click += new System.EventHandler(this.BTPrint_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(24, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(224, 32);
            this.label1.TabIndex = 2;
            this.label1.Text = "Résumé des anniversaires";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Birthday
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(848, 550);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TXTBAnnif);
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.BTNote);
            this.Controls.Add(this.BTPrint);
            this.MaximizeBox = false;
            this.Name = "Birthday";
            this.Text = "Anniversaires";
            this.Load += new System.EventHandler(this.Birthday_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #region Evenements

        private void BTClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds one line per employee: the name padded to 25, then " : dd/mm/yyyy" and an age
        /// tag. For "15031980" seen on 10 February 2024, the date shows as 15/03/1980 and the age
        /// starts at 2024 - 1980 = 44. Because month 2 is before month 3, the last test lowers it
        /// to 43, since the birthday has not come yet.
        /// </summary>
        private void Birthday_Load(object sender, EventArgs e)
        {
            DateTime today = DateTime.Now;
            TXTBAnnif.Text = maxLine + "\r\nRésumé des anniversaires\r\n" + maxLine;
            nbrlines = 3;
            int age = 0;
            string name = "";
            string ageText = "";
            for (int i = 0; i < frmParent.NbrEmployee; i++)
            {
                name = frmParent.emp[i].FirstName + " " + frmParent.emp[i].LastName;
                TXTBAnnif.Text += "\r\n" + name;
                // Names shorter than 25 characters get spaces up to 25; a 10-character name gets
                // 15. Longer names are left whole and push their date to the right.
                if (name.Length < 25)
                {
                    for (int j = 0; j < (25 - name.Length); j++)
                    {
                        TXTBAnnif.Text += " ";
                    }
                }
                // A birth date equal to this string is shown as unknown, and no age is worked out.
                if (frmParent.emp[i].GetBirthDate() != "01011950")
                {
                    TXTBAnnif.Text += " : " + frmParent.emp[i].GetBirthDate().Substring(0, 2) + "/"
                                                + frmParent.emp[i].GetBirthDate().Substring(2, 2) + "/"
                                                + frmParent.emp[i].GetBirthDate().Substring(4, 4);
                    age = DateTime.Now.Year - int.Parse(frmParent.emp[i].GetBirthDate().Substring(4, 4));
                    // The five month and day tests below exclude each other and cover every case,
                    // so exactly one of them sets ageText for this employee.
                    if (today.Month > int.Parse(frmParent.emp[i].GetBirthDate().Substring(2, 2)))
                    {
                        ageText = " -->         " + age + " ans";
                    }
                    if ((today.Month == int.Parse(frmParent.emp[i].GetBirthDate().Substring(2, 2))) && (today.Day > int.Parse(frmParent.emp[i].GetBirthDate().Substring(0, 2))))
                    {
                        ageText = " -->         " + age + " ans";
                    }
                    if ((today.Month == int.Parse(frmParent.emp[i].GetBirthDate().Substring(2, 2))) && (today.Day == int.Parse(frmParent.emp[i].GetBirthDate().Substring(0, 2))))
                    {
                        ageText = " --> Annif : " + age + " ans";
                    }
                    // Later in the birth month, the age is not lowered, so "bientôt" shows the age
                    // about to be reached. On 10 March 2024, someone born 15 March 1980 shows
                    // "bientôt 44 ans".
                    if ((today.Month == int.Parse(frmParent.emp[i].GetBirthDate().Substring(2, 2))) && (today.Day < int.Parse(frmParent.emp[i].GetBirthDate().Substring(0, 2))))
                    {
                        ageText = " --> bientôt " + age + " ans";
                    }
                    if (today.Month < int.Parse(frmParent.emp[i].GetBirthDate().Substring(2, 2)))
                    {
                        age--;
                        ageText = " -->         " + age + " ans";
                    }
                    TXTBAnnif.Text += ageText;
                }
                else
                {
                    TXTBAnnif.Text += " : Date d'anniversaire non connue";
                }
                nbrlines++;
            }
            TXTBAnnif.Text += "\r\n" + maxLine;
            nbrlines++;
            frmParent.FnTranslateRecursive(this);
        }

        /// <summary>
        /// Editing can only be switched on: the box stays editable and the button stays disabled
        /// until the form closes. Typed text becomes part of what BTPrint_Click prints.
        /// </summary>
        private void BTNote_Click(object sender, System.EventArgs e)
        {
            TXTBAnnif.ReadOnly = false;
            BTNote.Enabled = false;
        }

        /// <summary>
        /// The reader is built from the box text at click time, so notes typed before printing are
        /// included. Print raises PrintPage once per page until HasMorePages is false. Both objects
        /// are disposed after the dialog, whether or not printing ran.
        /// </summary>
        private void BTPrint_Click(object sender, System.EventArgs e)
        {
            PrintDocument myPrintDocument = new PrintDocument();
            PrintDialog myPrinterDialog = new PrintDialog();
            myPrinterDialog.Document = myPrintDocument;
            myPrintDocument.PrintPage += new PrintPageEventHandler(this.myPrintDocument_PrintPage);
            myReader = new StringReader(TXTBAnnif.Text);
            if (myPrinterDialog.ShowDialog() == DialogResult.OK)
            {
                myPrintDocument.Print();
            }
            myPrinterDialog.Dispose();
            myPrintDocument.Dispose();
        }

        private void myPrintDocument_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Draws the text down to the bottom margin, each row lower by one line height of the
            // font, and the rest on the next pages. The line count is read again from the box so
            // that typed lines are included.
            Font printFont = new Font("Courier New", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            StringFormat format = new StringFormat();
            Graphics g = e.Graphics;
            nbrlines = TXTBAnnif.Lines.Length;
            string line = null;
            float yPos, leftMargin, topMargin;
            int count;
            leftMargin = e.MarginBounds.Left;
            topMargin = e.MarginBounds.Top;
            System.Windows.Forms.MessageBox.Show(" nbrlines:" + nbrlines);
            // A page stops when the box's line count is reached, when the next line would pass the
            // bottom margin, or when the reader is empty. With 1000 units of margin height and a
            // 15-unit line height, 66 lines fit, since 15 × 67 is more than 1000.
            for (count = 0; count < nbrlines && topMargin + (printFont.GetHeight(e.Graphics) * (count + 1)) <= e.MarginBounds.Bottom && (line = myReader.ReadLine()) != null; count++)
            {
                yPos = topMargin + (printFont.GetHeight(e.Graphics) * count);
                g.DrawString(line, printFont, Brushes.Black, leftMargin, yPos, format);
            }
            // Peek gives -1 only when the reader is used up. Otherwise another page is asked for,
            // and this handler runs again on the same reader.
            e.HasMorePages = myReader.Peek() != -1;
            format.Dispose();
            printFont.Dispose();
        }
        #endregion

    }
}
