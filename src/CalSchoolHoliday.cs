/*
 * Lets the user mark or clear school-holiday days within one year in the day table it shares with
 * the parent window (md, filled up to Nbrmd). It lists the marked days, prints that list and saves
 * through the parent on close. Loading sets the title, limits both date pickers to the year, makes
 * sure the table holds entries for that year and fills the list. The add and delete buttons both
 * go through FnSetSchoolHoliday, which sets the flag on each day of the picked range, appends any
 * day the table lacks at index Nbrmd, and rebuilds the list. Fermer writes the calendar through
 * FnWriteCalYear before closing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;

namespace horaire
{
    public class CalSchoolHoliday : Form
    {
        private DateTimePicker DTSto;
        private DateTimePicker DTSta;
        private Label LblTitre;
        private TextBox TXTBHoliday;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button BTAdd;
        private Button BTDel;
        private Button BTClose;
        private Button BTPrint;
        private Button BTNote;
        private Button BTCancel;
        /// <summary>
        /// Year being edited, taken from the constructor; it sets the picker bounds, the table
        /// check and the listing.
        /// </summary>
        private int year;
        private int thisYear;
        /// <summary>
        /// Shared between BTPrint_Click and the page handler, so each printed page goes on from
        /// where the last one stopped reading.
        /// </summary>
        private StringReader myReader = null;
        /// <summary>
        /// The md array and Nbrmd count are read and written directly on this parent window.
        /// </summary>
        private MainWindow frmParent;
        private System.ComponentModel.IContainer components;
        DateTime date = new DateTime();


        // *******************************************************************
        // Constructeur Destructeur
        // *******************************************************************
        #region constructor Destructor

        public CalSchoolHoliday(MainWindow frmParent,int year)
        {
           InitializeComponent();
           this.frmParent = frmParent;
           this.year = year;
           frmParent.FnTranslateRecursive(this);
        }

        #endregion

        // *******************************************************************
        // Evenements
        // *******************************************************************
        #region Evenements

        private void BTAdd_Click(object sender, EventArgs e)
        {
            FnSetSchoolHoliday(true);
        }

        private void BTDel_Click(object sender, EventArgs e)
        {
            FnSetSchoolHoliday(false);
        }

        /// <summary>
        /// The title "Calendrier : " becomes, for example, "Calendrier : 2024". Bounding both
        /// pickers to 1 January through 31 December keeps any chosen range inside the year. The
        /// table check runs before the refresh, so a year not yet in the table gets entries the
        /// listing can find.
        /// </summary>
        private void CalSchoolHoliday_Load(object sender, EventArgs e)
        {
            LblTitre.Text += this.year;
            date = DateTime.Now;
            DateTime minDate = new DateTime(year,1,1);
            DateTime maxDate = new DateTime(year,12,31);
            DTSta.MinDate = minDate;
            DTSto.MinDate = minDate;
            DTSta.MaxDate = maxDate;
            DTSto.MaxDate = maxDate;
            FnCheckCalForYear();
            FnRefreshTxtBoxCalYear();
        }

        /// <summary>
        /// Looks for any entry whose ID begins with the year's four digits, stopping at the first
        /// match. Only when none exists does it append a full year from 1 January to 31 December,
        /// 365 or 366 entries starting at index Nbrmd. For example, 1 February 2024 is built from
        /// "20240201" and "2024032". A year that has even one entry gets nothing here;
        /// FnSetSchoolHoliday adds missing days later.
        /// </summary>
        private void FnCheckCalForYear()
        {
            bool found = false;
            for (int i = 0; (i < frmParent.Nbrmd) && (!found); i++)
            {
                if (frmParent.md[i].ID.Substring(0, 4) == this.year.ToString())
                    found = true;
            }
            if (!found)
            {
                DateTime d1 = new DateTime(year, 1, 1);
                DateTime d2 = new DateTime(year + 1,1,1);
                int j = frmParent.Nbrmd;
                while(d1 < d2)
                {
                    frmParent.md[j] = new myDay(d1.ToString("yyyyMMdd"), d1.Year.ToString() + d1.DayOfYear.ToString("000"));
                    // DayOfWeek cast to int counts Sunday as 0 through Saturday as 6.
                    frmParent.md[j].WeekDay = (int)d1.DayOfWeek;
                    d1 = d1.AddDays(1);
                    frmParent.Nbrmd++;
                    j++;
                }
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch, so text typed after Note is lost on every add or delete.
        /// Each day of the year is looked up by its yyyyMMdd number, 15 March 2024 as 20240315.
        /// Days whose lookup returns 999998 are skipped, and only entries flagged SchoolHoliday are
        /// listed, as dd/MM/yyyy. The lines are gathered in a local string and appended after the
        /// year header in one step.
        /// </summary>
        private void FnRefreshTxtBoxCalYear()
        {
            TXTBHoliday.Text = "";
            TXTBHoliday.Text += "Année : " + year;
            string toBeAdded = "";
            DateTime start = new DateTime(year, 1, 1);
            DateTime end = new DateTime(year + 1, 1, 1);
            while(start.CompareTo(end) < 0)
            {
                int idx = frmParent.FnReturnIndiceForMD(int.Parse(start.ToString("yyyyMMdd")));
                if (idx != 999998)
                {
                    string st = "\r\n" + start.ToString("dd/MM/yyyy");
                    if (frmParent.md[idx].SchoolHoliday) { toBeAdded = toBeAdded + st + " : Congé scolaire"; }
                }
                start = start.AddDays(1);
            }
            TXTBHoliday.Text += toBeAdded;

        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            FnSaveCalendar();
            this.Close();
        }

        private void FnSaveCalendar()
        {
            frmParent.FnWriteCalYear();
        }

        /// <summary>
        /// Closes without calling FnWriteCalYear, but flags already set by add or delete stay in
        /// the parent's table. The designer hides this button.
        /// </summary>
        private void BTCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Makes the list editable so notes can be typed before printing; it stays editable until
        /// the form closes.
        /// </summary>
        private void BTNote_Click(object sender, EventArgs e)
        {
            TXTBHoliday.ReadOnly = false;
        }

        /// <summary>
        /// Sets the flag on each day from start to end inclusive, comparing dates only so the
        /// pickers' time of day is ignored; 3 to 5 March flags three days. A start after the end
        /// shows an error and changes nothing. Missing days are appended with the same ID and
        /// day-of-year shapes as in FnCheckCalForYear, PadLeft giving "032" for day 32. The list is
        /// refreshed at the end.
        /// </summary>
        private void FnSetSchoolHoliday(bool schoolholiday)
        {
            DateTime cursor = DTSta.Value.Date;
            if(cursor.CompareTo(DTSto.Value.Date) > 0)
            {
                MessageBox.Show("Dates incorrectes: date de début > date de fin","Attention",MessageBoxButtons.OK,MessageBoxIcon.Error);
                return;
            }
            while(cursor.CompareTo(DTSto.Value.Date) <= 0)
            {
                int idx = frmParent.FnReturnIndiceForMD(int.Parse(cursor.ToString("yyyyMMdd")));
                if (idx == 999998)
                {
                    frmParent.md[frmParent.Nbrmd] = new myDay(cursor.ToString("yyyyMMdd"), cursor.Year.ToString() + cursor.DayOfYear.ToString().PadLeft(3, '0'));
                    idx = frmParent.Nbrmd;
                    frmParent.Nbrmd++;
                }
                    frmParent.md[idx].SchoolHoliday = schoolholiday;
                    cursor = cursor.AddDays(1);
            }
            FnRefreshTxtBoxCalYear();
        }

        /// <summary>
        /// The reader is built from the current box text, so the latest list and any typed notes
        /// are printed. Print raises PrintPage once per page, and both objects are disposed
        /// afterwards.
        /// </summary>
        private void BTPrint_Click(object sender, EventArgs e)
        {
            PrintDocument myPrintDocument = new PrintDocument();
            PrintDialog myPrinterDialog = new PrintDialog();
            myPrinterDialog.Document = myPrintDocument;
            myPrintDocument.PrintPage += new PrintPageEventHandler(this.myPrintDocument_PrintPage);
            myReader = new StringReader(TXTBHoliday.Text);
            if (myPrinterDialog.ShowDialog() == DialogResult.OK)
            {
                myPrintDocument.Print();
            }
            myPrinterDialog.Dispose();
            myPrintDocument.Dispose();
        }

        private void myPrintDocument_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

            Font printFont = new Font("Courier New", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Graphics g = e.Graphics;
            string line;
            float yPos = 0;
            int nbrLines = TXTBHoliday.Lines.Length;
            line = null;
            float leftMargin;
            float topMargin;
            int count;
            leftMargin = e.MarginBounds.Left;
            topMargin = e.MarginBounds.Top;

            // The font shrinks as the list grows so that more lines fit on a printed page: under
            // 70 lines uses 10 pt, under 80 uses 8.25, under 90 uses 7.5, and otherwise 6. The
            // 9.75 pt font set above is always replaced. Lines past the bottom margin go on the
            // next pages.
            printFont.Dispose();
            if (nbrLines < 70)
            {
                printFont = new Font("Courier New", 10.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }
            else if (nbrLines < 80)
            {
                printFont = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }
            else if (nbrLines < 90)
            {
                printFont = new Font("Courier New", 7.50f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }
            else
            {
                printFont = new Font("Courier New", 6f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }

            StringFormat format = new StringFormat();
            // A page stops at the box's line count, at the first line that would pass the bottom
            // margin, or when the reader runs out. Line height comes from the font chosen above,
            // so smaller fonts fit more lines per page.
            for (count = 0; count < nbrLines && topMargin + (printFont.GetHeight(e.Graphics) * (count + 1)) <= e.MarginBounds.Bottom && (line = myReader.ReadLine()) != null; count++)
            {
                yPos = topMargin + (printFont.GetHeight(e.Graphics) * count);
                g.DrawString(line, printFont, Brushes.Black, leftMargin, yPos, format);
            }
            // Another page is asked for while the reader still holds text; the handler then
            // resumes from the same reader.
            e.HasMorePages = myReader.Peek() != -1;
            format.Dispose();
            printFont.Dispose();
        }

        /// <summary>
        /// Each change to the start date moves the end date to the same day. A range therefore
        /// starts as a single day, and the end has to be picked after the start.
        /// </summary>
        private void DTSta_ValueChanged(object sender, EventArgs e)
        {
            DTSto.Value = DTSta.Value;
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            components.Dispose();
            base.Dispose(disposing);
        }


        /// <summary>
        /// The equal minimum and maximum sizes fix the window at 800×678, and with ControlBox off
        /// there is no title-bar close, so the form is closed with Fermer. The list box is
        /// read-only until Note is used, and typed letters come out upper case.
        /// </summary>
        private void InitializeComponent()
        {
            DTSto = new DateTimePicker();
            DTSta = new DateTimePicker();
            LblTitre = new Label();
            TXTBHoliday = new TextBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            BTAdd = new Button();
            BTDel = new Button();
            BTClose = new Button();
            BTPrint = new Button();
            BTNote = new Button();
            BTCancel = new Button();
            SuspendLayout();
            // 
            // DTSto
            // 
            DTSto.Location = new Point(541, 98);
            DTSto.Name = "DTSto";
            DTSto.Size = new Size(186, 20);
            DTSto.TabIndex = 58;
            // 
            // DTSta
            // 
            DTSta.Location = new Point(541, 63);
            DTSta.Name = "DTSta";
            DTSta.Size = new Size(186, 20);
            DTSta.TabIndex = 59;
            DTSta.ValueChanged += DTSta_ValueChanged;
            // 
            // LblTitre
            // 
            LblTitre.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            LblTitre.ForeColor = Color.Blue;
            LblTitre.Location = new Point(23, 22);
            LblTitre.Name = "LblTitre";
            LblTitre.Size = new Size(408, 24);
            LblTitre.TabIndex = 49;
            LblTitre.Text = "Calendrier : ";
            LblTitre.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // TXTBHoliday
            // 
            TXTBHoliday.BackColor = Color.White;
            TXTBHoliday.BorderStyle = BorderStyle.None;
            TXTBHoliday.CharacterCasing = CharacterCasing.Upper;
            TXTBHoliday.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            TXTBHoliday.ForeColor = SystemColors.WindowText;
            TXTBHoliday.Location = new Point(23, 62);
            TXTBHoliday.Multiline = true;
            TXTBHoliday.Name = "TXTBHoliday";
            TXTBHoliday.ReadOnly = true;
            TXTBHoliday.ScrollBars = ScrollBars.Vertical;
            TXTBHoliday.Size = new Size(408, 568);
            TXTBHoliday.TabIndex = 47;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label1.ForeColor = Color.Blue;
            label1.Location = new Point(537, 26);
            label1.Name = "label1";
            label1.Size = new Size(185, 20);
            label1.TabIndex = 48;
            label1.Text = "Ajouter   -   Supprimer";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            label2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label2.ForeColor = Color.Blue;
            label2.Location = new Point(503, 62);
            label2.Name = "label2";
            label2.Size = new Size(32, 24);
            label2.TabIndex = 51;
            label2.Text = "Du";
            label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            label3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label3.ForeColor = Color.Blue;
            label3.Location = new Point(503, 94);
            label3.Name = "label3";
            label3.Size = new Size(32, 24);
            label3.TabIndex = 50;
            label3.Text = "Au";
            label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // BTAdd
            // 
            BTAdd.Location = new Point(541, 137);
            BTAdd.Name = "BTAdd";
            BTAdd.Size = new Size(56, 24);
            BTAdd.TabIndex = 56;
            BTAdd.Text = "Ajouter";
            BTAdd.Click += BTAdd_Click;
            // 
            // BTDel
            // 
            BTDel.Location = new Point(663, 137);
            BTDel.Name = "BTDel";
            BTDel.Size = new Size(64, 24);
            BTDel.TabIndex = 52;
            BTDel.Text = "Supprimer";
            BTDel.Click += BTDel_Click;
            // 
            // BTClose
            // 
            BTClose.Location = new Point(663, 598);
            BTClose.Name = "BTClose";
            BTClose.Size = new Size(64, 32);
            BTClose.TabIndex = 53;
            BTClose.Text = "Fermer";
            BTClose.Click += BTClose_Click;
            // 
            // BTPrint
            // 
            BTPrint.Location = new Point(463, 598);
            BTPrint.Name = "BTPrint";
            BTPrint.Size = new Size(64, 32);
            BTPrint.TabIndex = 55;
            BTPrint.Text = "Imprimer";
            BTPrint.Click += BTPrint_Click;
            // 
            // BTNote
            // 
            BTNote.Location = new Point(463, 550);
            BTNote.Name = "BTNote";
            BTNote.Size = new Size(64, 32);
            BTNote.TabIndex = 54;
            BTNote.Text = "Note";
            BTNote.Click += BTNote_Click;
            // 
            // BTCancel
            // 
            BTCancel.Location = new Point(583, 598);
            BTCancel.Name = "BTCancel";
            BTCancel.Size = new Size(64, 32);
            BTCancel.TabIndex = 57;
            BTCancel.Text = "Annuler";
            BTCancel.Visible = false;
            BTCancel.Click += BTCancel_Click;
            // 
            // CalSchoolHoliday
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(784, 643);
            ControlBox = false;
            Controls.Add(DTSto);
            Controls.Add(DTSta);
            Controls.Add(LblTitre);
            Controls.Add(TXTBHoliday);
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(label3);
            Controls.Add(BTAdd);
            Controls.Add(BTDel);
            Controls.Add(BTClose);
            Controls.Add(BTPrint);
            Controls.Add(BTNote);
            Controls.Add(BTCancel);
            MaximizeBox = false;
            MaximumSize = new Size(800, 678);
            MinimizeBox = false;
            MinimumSize = new Size(800, 678);
            Name = "CalSchoolHoliday";
            ShowInTaskbar = false;
            Text = "Congés scolaires";
            Load += CalSchoolHoliday_Load;
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
