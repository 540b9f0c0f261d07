using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.IO;

namespace horaire
{
	/// <summary>
	/// Description résumée de ResumeEmp.
	/// </summary>
	public class ResumeEmp : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox TXTBDetail;
		private System.Windows.Forms.Button BTPrint;
		private System.Windows.Forms.Button BTClose;
		
		private MainWindow frmParent;
		private int Emp_Number;
        /// <summary>
        /// This is fifty underscores, used as a separator line.
        /// </summary>
        private string underline = "_".PadRight(50, '_');
		
		private int nbrlines;
		private StringReader myReader;
		

		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.Windows.Forms.Button BTNote;
		private Label lblname;
		private Label LBLColor;
		private Label LBLColor2;
		private RichTextBox RTBDetail;
		private Button BTExcel;
		private Button BTPrintXLS;
		private Button BTPDFMail;
		private Button BTPDF;
		private System.ComponentModel.Container components;

		public string posName { get; set; }

		public ResumeEmp(MainWindow frmParent, int EN, string posName)
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();

			this.frmParent = frmParent;
			Emp_Number = EN;

            // Translation runs after InitializeComponent so that every child control already
            // exists when it is walked.
            frmParent.FnTranslateRecursive(this);

            this.posName = posName;
        }

		
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Code généré par le Concepteur Windows Form
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.TXTBDetail = new System.Windows.Forms.TextBox();
            this.BTPrint = new System.Windows.Forms.Button();
            this.BTClose = new System.Windows.Forms.Button();
            this.BTNote = new System.Windows.Forms.Button();
            this.lblname = new System.Windows.Forms.Label();
            this.LBLColor = new System.Windows.Forms.Label();
            this.LBLColor2 = new System.Windows.Forms.Label();
            this.RTBDetail = new System.Windows.Forms.RichTextBox();
            this.BTExcel = new System.Windows.Forms.Button();
            this.BTPrintXLS = new System.Windows.Forms.Button();
            this.BTPDFMail = new System.Windows.Forms.Button();
            this.BTPDF = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TXTBDetail
            // 
            this.TXTBDetail.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXTBDetail.Location = new System.Drawing.Point(24, 72);
            this.TXTBDetail.Multiline = true;
            this.TXTBDetail.Name = "TXTBDetail";
            this.TXTBDetail.ReadOnly = true;
            this.TXTBDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TXTBDetail.Size = new System.Drawing.Size(624, 472);
            this.TXTBDetail.TabIndex = 0;
            this.TXTBDetail.Visible = false;
            // 
            // BTPrint
            // 
            this.BTPrint.Location = new System.Drawing.Point(24, 12);
            this.BTPrint.Name = "BTPrint";
            this.BTPrint.Size = new System.Drawing.Size(80, 40);
            this.BTPrint.TabIndex = 1;
            this.BTPrint.Text = "Imprimer";
            this.BTPrint.Click += new System.EventHandler(this.BTPrint_Click);
            // 
            // BTClose
            // 
            this.BTClose.Location = new System.Drawing.Point(863, 16);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(80, 40);
            this.BTClose.TabIndex = 1;
            this.BTClose.Text = "Fermer";
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // BTNote
            // 
            this.BTNote.Location = new System.Drawing.Point(696, 16);
            this.BTNote.Name = "BTNote";
            this.BTNote.Size = new System.Drawing.Size(80, 40);
            this.BTNote.TabIndex = 1;
            this.BTNote.Text = "Note";
            this.BTNote.Visible = false;
            this.BTNote.Click += new System.EventHandler(this.BTNote_Click);
            // 
            // lblname
            // 
            this.lblname.AutoSize = true;
            this.lblname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblname.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblname.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblname.Location = new System.Drawing.Point(374, 16);
            this.lblname.Name = "lblname";
            this.lblname.Size = new System.Drawing.Size(2, 22);
            this.lblname.TabIndex = 2;
            this.lblname.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBLColor
            // 
            this.LBLColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLColor.ForeColor = System.Drawing.Color.Blue;
            this.LBLColor.Location = new System.Drawing.Point(972, -8);
            this.LBLColor.Name = "LBLColor";
            this.LBLColor.Size = new System.Drawing.Size(24, 576);
            this.LBLColor.TabIndex = 3;
            this.LBLColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBLColor2
            // 
            this.LBLColor2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLColor2.ForeColor = System.Drawing.Color.Blue;
            this.LBLColor2.Location = new System.Drawing.Point(0, -8);
            this.LBLColor2.Name = "LBLColor2";
            this.LBLColor2.Size = new System.Drawing.Size(16, 576);
            this.LBLColor2.TabIndex = 4;
            this.LBLColor2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // RTBDetail
            // 
            this.RTBDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RTBDetail.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RTBDetail.Location = new System.Drawing.Point(24, 72);
            this.RTBDetail.Name = "RTBDetail";
            this.RTBDetail.Size = new System.Drawing.Size(919, 472);
            this.RTBDetail.TabIndex = 5;
            this.RTBDetail.Text = "";
            // 
            // BTExcel
            // 
            this.BTExcel.Location = new System.Drawing.Point(782, 16);
            this.BTExcel.Name = "BTExcel";
            this.BTExcel.Size = new System.Drawing.Size(75, 40);
            this.BTExcel.TabIndex = 6;
            this.BTExcel.Text = "Excel";
            this.BTExcel.UseVisualStyleBackColor = true;
            this.BTExcel.Click += new System.EventHandler(this.BTExcel_Click);
            // 
            // BTPrintXLS
            // 
            this.BTPrintXLS.Location = new System.Drawing.Point(110, 12);
            this.BTPrintXLS.Name = "BTPrintXLS";
            this.BTPrintXLS.Size = new System.Drawing.Size(80, 40);
            this.BTPrintXLS.TabIndex = 7;
            this.BTPrintXLS.Text = "Imprimer (XLS)";
            this.BTPrintXLS.UseVisualStyleBackColor = true;
            this.BTPrintXLS.Click += new System.EventHandler(this.BTPrintXLS_Click);
            // 
            // BTPDFMail
            // 
            this.BTPDFMail.Location = new System.Drawing.Point(277, 12);
            this.BTPDFMail.Name = "BTPDFMail";
            this.BTPDFMail.Size = new System.Drawing.Size(75, 40);
            this.BTPDFMail.TabIndex = 8;
            this.BTPDFMail.Text = "PDF > MAIL";
            this.BTPDFMail.UseVisualStyleBackColor = true;
            this.BTPDFMail.Click += new System.EventHandler(this.BTPDFMail_Click);
            // 
            // BTPDF
            // 
            this.BTPDF.Location = new System.Drawing.Point(196, 12);
            this.BTPDF.Name = "BTPDF";
            this.BTPDF.Size = new System.Drawing.Size(75, 40);
            this.BTPDF.TabIndex = 9;
            this.BTPDF.Text = "PDF";
            this.BTPDF.UseVisualStyleBackColor = true;
            this.BTPDF.Click += new System.EventHandler(this.BTPDF_Click);
            // 
            // ResumeEmp
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1008, 561);
            this.ControlBox = false;
            this.Controls.Add(this.BTPDF);
            this.Controls.Add(this.BTPDFMail);
            this.Controls.Add(this.BTPrintXLS);
            this.Controls.Add(this.BTExcel);
            this.Controls.Add(this.RTBDetail);
            this.Controls.Add(this.LBLColor2);
            this.Controls.Add(this.LBLColor);
            this.Controls.Add(this.lblname);
            this.Controls.Add(this.BTPrint);
            this.Controls.Add(this.TXTBDetail);
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.BTNote);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 768);
            this.MinimumSize = new System.Drawing.Size(700, 600);
            this.Name = "ResumeEmp";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Information personnelles";
            this.Load += new System.EventHandler(this.ResumeEmp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

		private void BTClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void BTPrint_Click(object sender, System.EventArgs e)
		{
			PrintDocument printDocument = new PrintDocument();
			PrintDialog dialog = new PrintDialog();
			dialog.Document = printDocument;

			printDocument.PrintPage += new PrintPageEventHandler(this.myPrintDocument_PrintPage);
			// A fresh reader is made for each print job because PrintPage consumes it page by
			// page; a reader left drained by an earlier job would print nothing.
			myReader = new StringReader(RTBDetail.Text);
			
			//use DialogResult OK to start printing.
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				printDocument.Print();
			}
			dialog.Dispose();
			printDocument.Dispose();
		}

		/// <summary>
		/// This is called once per page, and the shared reader's position carries over from one
		/// page to the next.
		/// </summary>
		private void myPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			float yPos;
			int count;

			Font f = new Font("Courier New", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			Graphics g = e.Graphics;

			nbrlines = this.RTBDetail.Lines.Length;
			string LineInside = null;

			float xPos;
			xPos = e.MarginBounds.Left;
			float topMargin;
			topMargin = e.MarginBounds.Top;

			// Lines past the bottom margin go on the next pages.
			StringFormat format = new StringFormat();
			// ReadLine comes last in the condition, so a line is read only after the height check
			// shows it fits, and a line that does not fit stays in the reader for the next page.
			// With a line height of 15 and a margin box 900 high, 60 lines fit on a page.
			for(count = 0; count < nbrlines && topMargin + (f.GetHeight(e.Graphics) * (count + 1)) <= e.MarginBounds.Bottom && (LineInside = myReader.ReadLine()) != null; count++)
			{
				yPos =  topMargin + (f.GetHeight(e.Graphics) * count);  
				g.DrawString(LineInside, f, Brushes.Black, xPos, yPos, format);
			}
		
			// Another page is requested while any text is left unread.
			e.HasMorePages = myReader.Peek() != -1;
			format.Dispose();
			f.Dispose();
		}

		/// <summary>
		/// The label is padded to 30 characters and followed by a colon, so in the monospace fonts
		/// used here every value starts at column 32. "GSM" becomes 3 letters, 27 spaces and ":".
		/// Longer labels are not cut and push their value further right.
		/// </summary>
		private string FnPadString(string s)
		{
			return s.PadRight(30) + ":";
		}

		private void ResumeEmp_Load(object sender, System.EventArgs e)
		{
			// EN must be a valid index into frmParent.emp, because every line below reads that
			// entry.
			int EN = Emp_Number;
			lblname.Text = frmParent.emp[EN].FirstName + " " + frmParent.emp[EN].LastName;
			// Both side strips take the employee's colour, alpha included.
			Color ColorX = Color.FromArgb( frmParent.emp[EN].ColorA, frmParent.emp[EN].ColorR, frmParent.emp[EN].ColorG, frmParent.emp[EN].ColorB);
			LBLColor.BackColor = ColorX;
			LBLColor2.BackColor = ColorX;

			// All the text is built in the hidden TXTBDetail, which the Excel and PDF exports
			// read; RTBDetail only gets a copy at the end.
			TXTBDetail.Text += FnPadString("Nom, Prénom") + frmParent.emp[EN].LastName + "," + frmParent.emp[EN].FirstName;

			TXTBDetail.Text += "\r\n" + FnPadString("Point de vente") + posName;

            TXTBDetail.Text += "\r\n" + underline;

            TXTBDetail.Text += "\r\n" + FnPadString("Numéro National");
            // An 11-character number is shown as 2.2.2-3.2, so "12345678901" becomes
            // "12.34.56-789.01". Any other length is shown as stored.
            if (frmParent.emp[EN].getNumNat().Length == 11)
            {
                TXTBDetail.Text += frmParent.emp[EN].getNumNat().Substring(0, 2);
                TXTBDetail.Text += ".";
                TXTBDetail.Text += frmParent.emp[EN].getNumNat().Substring(2, 2);
                TXTBDetail.Text += ".";
                TXTBDetail.Text += frmParent.emp[EN].getNumNat().Substring(4, 2);
                TXTBDetail.Text += "-";
                TXTBDetail.Text += frmParent.emp[EN].getNumNat().Substring(6, 3);
                TXTBDetail.Text += ".";
                TXTBDetail.Text += frmParent.emp[EN].getNumNat().Substring(9, 2);
            }
            else
            {
                TXTBDetail.Text += frmParent.emp[EN].NumNat;
            }
			TXTBDetail.Text += "\r\n" + FnPadString("Numéro de compte") + frmParent.emp[EN].NoCompte;
            
            TXTBDetail.Text += "\r\n" + FnPadString("Numéro de carte d'identité") + frmParent.emp[EN].NoCardId;

			TXTBDetail.Text += "\r\n" + FnPadString("Numéro de carte SIS") + frmParent.emp[EN].SISnr;

			TXTBDetail.Text += "\r\n" + FnPadString("Temps de travail") + frmParent.emp[EN].MaxHoursWeek;
			
			TXTBDetail.Text += "\r\n" + FnPadString("Accompte") + frmParent.emp[EN].getAccompte();
			
			TXTBDetail.Text += "\r\n";
			TXTBDetail.Text += "\r\n" + FnPadString("Type") + frmParent.emp[EN].getTypePPL();


			TXTBDetail.Text += "\r\n" + FnPadString("Date de Naissance");
            // "01011950" marks an unset date and leaves the field blank. Any other value must have
            // at least 8 characters, split 2/2/4, so "15031990" gives "15/03/1990".
            if(frmParent.emp[EN].GetBirthDate() != "01011950")
            {
                TXTBDetail.Text += frmParent.emp[EN].GetBirthDate().Substring(0, 2);
			    TXTBDetail.Text += "/";
			    TXTBDetail.Text += frmParent.emp[EN].GetBirthDate().Substring(2, 2);
			    TXTBDetail.Text += "/";
			    TXTBDetail.Text += frmParent.emp[EN].GetBirthDate().Substring(4, 4);
            }
            
			TXTBDetail.Text += "\r\n" + FnPadString("Lieu de naissance") + frmParent.emp[EN].getBirthPlace();

			TXTBDetail.Text += "\r\n" + FnPadString("GSM") + frmParent.emp[EN].getGSM();

			TXTBDetail.Text += "\r\n" + FnPadString("Téléphone fixe") + frmParent.emp[EN].Telephone;
			
			if(frmParent.emp[EN].Telephone2.Length > 0)
				TXTBDetail.Text += "\r\n" + FnPadString("Téléphone parents") + frmParent.emp[EN].Telephone2;
		
			TXTBDetail.Text += "\r\n" + FnPadString("EMail") + frmParent.emp[EN].email;

			TXTBDetail.Text += "\r\n\r\n" + FnPadString("Adresse - Rue et Numéro");
			TXTBDetail.Text += frmParent.emp[EN].GetAddrStreet() + ", " + frmParent.emp[EN].GetAddrNr();

			TXTBDetail.Text += "\r\n" + FnPadString("Adresse - Code Postal") + frmParent.emp[EN].GetPostCode();

			TXTBDetail.Text += "\r\n" + FnPadString("Adresse - Ville") + frmParent.emp[EN].GetCity();
			
			TXTBDetail.Text += "\r\n" + FnPadString("Moyen de transport") + frmParent.emp[EN].GetTransport();			
			
			TXTBDetail.Text += "\r\n" + FnPadString("Distance (KM)") + frmParent.emp[EN].KM;


			TXTBDetail.Text += "\r\n" + FnPadString("Sexe") + frmParent.emp[EN].Sex;

			TXTBDetail.Text += "\r\n" + FnPadString("Langue") + frmParent.emp[EN].Langue;

			TXTBDetail.Text += "\r\n" + FnPadString("Nationalité") + frmParent.emp[EN].Nation;
			
			TXTBDetail.Text += "\r\n" + FnPadString("Cohabitant") + frmParent.emp[EN].getCohabString();
			
			TXTBDetail.Text += "\r\n" + FnPadString("conjoint/cohab. à charge") + frmParent.emp[EN].getConjointString();
			
			TXTBDetail.Text += "\r\n" + FnPadString("Contrat") + frmParent.emp[EN].getContratString();
			
			TXTBDetail.Text += "\r\n" + FnPadString("Date d'entrée");
            if (frmParent.emp[EN].getDateIn() != "01011950")
            {
                // The same unset marker applies here, and only values of exactly 8 characters are
                // split; any other value is shown as stored.
                if (frmParent.emp[EN].getDateIn().Length == 8)
                {
                    TXTBDetail.Text += frmParent.emp[EN].getDateIn().Substring(0, 2);
                    TXTBDetail.Text += "/";
                    TXTBDetail.Text += frmParent.emp[EN].getDateIn().Substring(2, 2);
                    TXTBDetail.Text += "/";
                    TXTBDetail.Text += frmParent.emp[EN].getDateIn().Substring(4, 4);
                }
                else
                {
                    TXTBDetail.Text += frmParent.emp[EN].getDateIn();
                }
            }

			TXTBDetail.Text += "\r\n" + FnPadString("Date de sortie prévue");
            // The planned exit date is filled in only when isOut is set.
            if (frmParent.emp[EN].isOut)
            {
                if (frmParent.emp[EN].DateOut.Length == 8)
                {
                    TXTBDetail.Text += frmParent.emp[EN].DateOut.Substring(0, 2);
                    TXTBDetail.Text += "/";
                    TXTBDetail.Text += frmParent.emp[EN].DateOut.Substring(2, 2);
                    TXTBDetail.Text += "/";
                    TXTBDetail.Text += frmParent.emp[EN].DateOut.Substring(4, 4);
                }
                else
                {
                    TXTBDetail.Text += frmParent.emp[EN].DateOut;
                }
            }

			TXTBDetail.Text += "\r\n" + FnPadString("Enfants à charge") + frmParent.emp[EN].enfantACharge;
			
			TXTBDetail.Text += "\r\n" + FnPadString("Essai") + frmParent.emp[EN].getEssaiString();

			TXTBDetail.Text += "\r\n" + FnPadString("Etat civil") + frmParent.emp[EN].getEtatCivilString();

			TXTBDetail.Text += "\r\n" + FnPadString("Fonction") + frmParent.emp[EN].getFonctionString();
			
			// Each flag is checked on its own, so one employee can get several Statut lines.
			if (frmParent.emp[EN].Etudiant)
				TXTBDetail.Text += "\r\n" + FnPadString("Statut") + "Etudiant";
			if (frmParent.emp[EN].etudiantExtra)
				TXTBDetail.Text += "\r\n" + FnPadString("Statut") + "Etudiant Extra";
			if (frmParent.emp[EN].ouvrier)
				TXTBDetail.Text += "\r\n" + FnPadString("Statut") + "Ouvrier";
			if (frmParent.emp[EN].employe_statut)
				TXTBDetail.Text += "\r\n" + FnPadString("Statut") + "Employé";
			if (frmParent.emp[EN].flexi)
				TXTBDetail.Text += "\r\n" + FnPadString("Statut") + "Flexi";
			if (frmParent.emp[EN].interim)
				TXTBDetail.Text += "\r\n" + FnPadString("Statut") + "Intérim";

			TXTBDetail.Text += "\r\n" + underline;

			// The text is copied last so that the visible box and the printout carry the full
			// text.
			RTBDetail.Text = TXTBDetail.Text;
        }

		/// <summary>
		/// This makes TXTBDetail editable and blocks a second click; those edits reach the exports,
		/// which read TXTBDetail and not RTBDetail.
		/// </summary>
		private void BTNote_Click(object sender, System.EventArgs e)
		{
			TXTBDetail.ReadOnly = false;
			BTNote.Enabled = false;
		}

		private void BTExcel_Click(object sender, EventArgs e)
		{
			bool PrintIt = false;
			bool openit = true;
			bool PrintLandscape = false;

			// The file is named "Fiche." plus the first and last names, joined with dots, and it
			// is opened but not printed.
			new TransformToExcel(Application.StartupPath,
				"Fiche." + frmParent.emp[Emp_Number].FirstName + "." + frmParent.emp[Emp_Number].LastName,
				TXTBDetail.Text,
				PrintIt,
				openit,
				PrintLandscape);
		}

		private void BTPrintXLS_Click(object sender, EventArgs e)
		{

			bool PrintIt = true;
			bool openit = false;
			bool PrintLandscape = false;

			// This is the same export as the Excel button, but it is printed instead of opened.
			new TransformToExcel(Application.StartupPath,
				"Fiche." + frmParent.emp[Emp_Number].FirstName + "." + frmParent.emp[Emp_Number].LastName,
				TXTBDetail.Text,
				PrintIt,
				openit,
				PrintLandscape);
		}

        private void BTPDFMail_Click(object sender, EventArgs e)
        {
            bool PrintIt = false;
            bool openit = false;
            bool PrintLandscape = false;

            TransformToExcel transformToExcel = new TransformToExcel(Application.StartupPath,
                "Fiche." + frmParent.emp[Emp_Number].FirstName + "." + frmParent.emp[Emp_Number].LastName,
                TXTBDetail.Text,
                PrintIt,
                openit,
                PrintLandscape,
                true,
                true
                );

            // An empty PDF path means no file was produced, and in that case no mail is sent.
            if (transformToExcel.getPDFPath() != "")
            {
                // The mail settings are fetched only once and then cached on the parent for later
                // sends.
                if (frmParent.MyEmail == null)
                {
                    frmParent.MyEmail = emailMgr.GetEmailInstanceAndConfigFromCloud();
                }
                emailMgr.SendEmail(frmParent.MyEmail.SecretariatSocial,
                           "[DALDENIA] Fiche travailleur",
                           "Veuillez trouver ci-joint la fiche travailleur pour " + frmParent.emp[Emp_Number].FirstName + " " + frmParent.emp[Emp_Number].LastName,
                           frmParent.MyEmail.addressManagerPersonnel,
                           transformToExcel.getPDFPath());
            }
        }

        /// <summary>
        /// This is the same PDF export as the mail button, but the file is opened locally instead
        /// of being sent.
        /// </summary>
        private void BTPDF_Click(object sender, EventArgs e)
        {
            bool PrintIt = false;
            bool openit = true;
            bool PrintLandscape = false;

            new TransformToExcel(Application.StartupPath,
                "Fiche." + frmParent.emp[Emp_Number].FirstName + "." + frmParent.emp[Emp_Number].LastName,
                TXTBDetail.Text,
                PrintIt,
                openit,
                PrintLandscape,
                true,
                true
                );
        }
	}

}
