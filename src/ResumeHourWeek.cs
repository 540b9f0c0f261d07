/*
 * Builds a plain-text weekly schedule summary for one employee, or for a list of employees, from
 * the parent window's data and shows it in a text box. From there the summary can be printed,
 * exported to an Excel sheet or mailed. On load, the place labels and the colleague table are
 * prepared. FnGenerateListing then appends one block per employee to TXTBRhw, calling FnInitTabCol
 * for each day to collect the colleagues who share each place and slot. The print, Excel and mail
 * paths all read the finished text box, so its ':'-separated line layout is what links them. The
 * constructor arguments decide whether Load mails, prints or exports straight away.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;

namespace horaire
{
	/// <summary>
	/// Description résumée de resumeHourWeek.
	/// </summary>
	public partial class ResumeHourWeek : Form
	{
		private
			System.ComponentModel.Container components;

		/// <summary>
		/// The fixed-width Courier New font set in the designer keeps the padded columns aligned on
		/// screen.
		/// </summary>
		private TextBox TXTBRhw;
		private
			MainWindow frmParent;

		/// <summary>
		/// Index into frmParent.emp of the employee who is mailed and whose primary place names the
		/// Excel file; the value 99 adds a '*' line after each listing.
		/// </summary>
		private
			int Emp_Number = 0;
		private
			int nbrlines = 0;

		private string[] tabDayLbl = new string[7];
		/// <summary>
		/// Colleague names per [place, day, slot], where "|" means no colleague yet; it is sized by
		/// NbrHorairesMax, so NbrActivePlace must not exceed that.
		/// </summary>
		private string[, ,] tabCollegueN = new string[MainWindow.NbrHorairesMax, 7, 3];
		private int[] tabMaxColN = new int[MainWindow.NbrHorairesMax];

		private string line = "";

		/// <summary>
		/// Short place label per place, printed as a 3-wide column in day lines; it is empty when
		/// ShowPlaceListing is off, which drops that column.
		/// </summary>
		private
			string[] lbl = new string[MainWindow.NbrHorairesMax];
		private
			string[] lblLong = new string[MainWindow.NbrHorairesMax];
		private Button BTClose;
		private Button BTPrint;
		private Button BTNote;
		private Label LBLColor2;
		private Label LBLColor;
		/// <summary>
		/// Kept across PrintPage calls so each page resumes where the previous one stopped; FnPrint
		/// creates a new one for each print job.
		/// </summary>
		private
			StringReader myReader;
		/// <summary>
		/// With 0, Load prints or exports without a dialog; with 1, printing goes through the print
		/// dialog.
		/// </summary>
		private
			int showForm = 0;
		/// <summary>
		/// Employee indices to list one after another; null lists only Emp_Number, and entries
		/// equal to 99 are skipped.
		/// </summary>
		private int[] TabEmpPrnt;
		private
			int Maxcol = 0;
		/// <summary>
		/// Width that the full place names are padded to in total lines, so the ':' of every total
		/// lines up.
		/// </summary>
		private
			int MaxLenghtLBL = 0;
		/// <summary>
		/// Row count written by the last FnGenerateXLS; AutoFitColumn walks that many rows.
		/// </summary>
		private int NbrLinesInXLS = 0;
		private Button BTExcelPrint;
		private Button BTExcel;
		private bool ReportToXLS;
		private bool directPrint = false;
		private Button BTMail;
		private
			string XlsOutputFile;
		private Button button1;
		private bool sendEmail;
		private int[] ToEmpMail = new int[99];

		/// <summary>
		/// Without TabEmpPrnt the listing covers only Emp_Number, and unlike the other overloads no
		/// translation pass runs over the controls.
		/// </summary>
		public
			ResumeHourWeek(MainWindow frmParent, int Emp_Number, int s, bool ReportToXLS)
		{
			//Requis pour la prise en charge du Concepteur Windows Forms
			InitializeComponent();
			//Un appel à InitializeComponent est requis après l'ajout des composants


			this.frmParent = frmParent;
			this.Emp_Number = Emp_Number;

			showForm = s;
			this.ReportToXLS = ReportToXLS;
		}
		public ResumeHourWeek(MainWindow frmParent, int Emp_Number, int s, int[] TabEmpPrnt, bool ReportToXLS)
		{
			//Requis pour la prise en charge du Concepteur Windows Forms
			InitializeComponent();
			//Un appel à InitializeComponent est requis après l'ajout des composants


			this.frmParent = frmParent;
			this.Emp_Number = Emp_Number;

			showForm = s;
			this.TabEmpPrnt = TabEmpPrnt;
			this.ReportToXLS = ReportToXLS;

			frmParent.FnTranslateRecursive(this);
		}

		/// <summary>
		/// When sendEmail is set, Load mails the text and closes the form instead of printing or
		/// exporting.
		/// </summary>
		public
			ResumeHourWeek(MainWindow frmParent, int Emp_Number, int s, int[] TabEmpPrnt, bool ReportToXLS, bool sendEmail)
		{
			//Requis pour la prise en charge du Concepteur Windows Forms
			InitializeComponent();
			//Un appel à InitializeComponent est requis après l'ajout des composants

			this.Visible = false;

			this.frmParent = frmParent;
			this.Emp_Number = Emp_Number;

			showForm = s;
			this.TabEmpPrnt = TabEmpPrnt;
			this.ReportToXLS = ReportToXLS;
			this.sendEmail = sendEmail;

			frmParent.FnTranslateRecursive(this);
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			this.TXTBRhw = new System.Windows.Forms.TextBox();
			this.BTPrint = new System.Windows.Forms.Button();
			this.BTClose = new System.Windows.Forms.Button();
			this.BTNote = new System.Windows.Forms.Button();
			this.LBLColor2 = new System.Windows.Forms.Label();
			this.LBLColor = new System.Windows.Forms.Label();
			this.BTExcelPrint = new System.Windows.Forms.Button();
			this.BTExcel = new System.Windows.Forms.Button();
			this.BTMail = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// TXTBRhw
			// 
			this.TXTBRhw.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.TXTBRhw.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TXTBRhw.Cursor = System.Windows.Forms.Cursors.Default;
			this.TXTBRhw.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TXTBRhw.ForeColor = System.Drawing.SystemColors.ControlText;
			this.TXTBRhw.Location = new System.Drawing.Point(32, 72);
			this.TXTBRhw.Multiline = true;
			this.TXTBRhw.Name = "TXTBRhw";
			this.TXTBRhw.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TXTBRhw.Size = new System.Drawing.Size(736, 480);
			this.TXTBRhw.TabIndex = 0;
			// 
			// BTPrint
			// 
			this.BTPrint.Location = new System.Drawing.Point(32, 16);
			this.BTPrint.Name = "BTPrint";
			this.BTPrint.Size = new System.Drawing.Size(104, 23);
			this.BTPrint.TabIndex = 1;
			this.BTPrint.Text = "Imprimer";
			this.BTPrint.Click += new System.EventHandler(this.BTPrint_Click);
			// 
			// BTClose
			// 
			this.BTClose.Location = new System.Drawing.Point(654, 43);
			this.BTClose.Name = "BTClose";
			this.BTClose.Size = new System.Drawing.Size(114, 23);
			this.BTClose.TabIndex = 1;
			this.BTClose.Text = "Fermer";
			this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
			// 
			// BTNote
			// 
			this.BTNote.Location = new System.Drawing.Point(664, 12);
			this.BTNote.Name = "BTNote";
			this.BTNote.Size = new System.Drawing.Size(104, 23);
			this.BTNote.TabIndex = 1;
			this.BTNote.Text = "Note";
			this.BTNote.Visible = false;
			this.BTNote.Click += new System.EventHandler(this.BTNote_Click);
			// 
			// LBLColor2
			// 
			this.LBLColor2.BackColor = System.Drawing.Color.Black;
			this.LBLColor2.Font = new Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBLColor2.ForeColor = System.Drawing.Color.Blue;
			this.LBLColor2.Location = new System.Drawing.Point(0, 0);
			this.LBLColor2.Name = "LBLColor2";
			this.LBLColor2.Size = new System.Drawing.Size(16, 576);
			this.LBLColor2.TabIndex = 5;
			this.LBLColor2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LBLColor
			// 
			this.LBLColor.BackColor = System.Drawing.Color.Black;
			this.LBLColor.Font = new Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBLColor.ForeColor = System.Drawing.Color.Blue;
			this.LBLColor.Location = new System.Drawing.Point(776, 0);
			this.LBLColor.Name = "LBLColor";
			this.LBLColor.Size = new System.Drawing.Size(16, 576);
			this.LBLColor.TabIndex = 6;
			this.LBLColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// BTExcelPrint
			// 
			this.BTExcelPrint.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BTExcelPrint.Location = new System.Drawing.Point(142, 45);
			this.BTExcelPrint.Name = "BTExcelPrint";
			this.BTExcelPrint.Size = new System.Drawing.Size(104, 23);
			this.BTExcelPrint.TabIndex = 19;
			this.BTExcelPrint.Text = "Excel > Imprimer";
			this.BTExcelPrint.UseVisualStyleBackColor = true;
			this.BTExcelPrint.Click += new System.EventHandler(this.BTExcelPrint_Click);
			// 
			// BTExcel
			// 
			this.BTExcel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BTExcel.Location = new System.Drawing.Point(142, 16);
			this.BTExcel.Name = "BTExcel";
			this.BTExcel.Size = new System.Drawing.Size(104, 23);
			this.BTExcel.TabIndex = 18;
			this.BTExcel.Text = "Excel";
			this.BTExcel.UseVisualStyleBackColor = true;
			this.BTExcel.Click += new System.EventHandler(this.BTExcel_Click);
			// 
			// BTMail
			// 
			this.BTMail.Location = new System.Drawing.Point(32, 43);
			this.BTMail.Name = "BTMail";
			this.BTMail.Size = new System.Drawing.Size(104, 23);
			this.BTMail.TabIndex = 20;
			this.BTMail.Text = "Envoyer par email";
			this.BTMail.UseVisualStyleBackColor = true;
			this.BTMail.Click += new System.EventHandler(this.BTMail_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(343, 18);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 21;
			this.button1.Text = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Visible = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// ResumeHourWeek
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(784, 564);
			this.ControlBox = false;
			this.Controls.Add(this.button1);
			this.Controls.Add(this.BTMail);
			this.Controls.Add(this.BTExcelPrint);
			this.Controls.Add(this.BTExcel);
			this.Controls.Add(this.LBLColor);
			this.Controls.Add(this.LBLColor2);
			this.Controls.Add(this.BTPrint);
			this.Controls.Add(this.TXTBRhw);
			this.Controls.Add(this.BTClose);
			this.Controls.Add(this.BTNote);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(800, 600);
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "ResumeHourWeek";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Détail hebdomadaire";
			this.Load += new System.EventHandler(this.ResumeHourWeek_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		private void ResumeHourWeek_Load(object sender, EventArgs e)
		{
			for (int placeN = 0; placeN < frmParent.NbrActivePlace; placeN++)
			{
				lbl[placeN] = frmParent.entr[placeN].usualName;
				lblLong[placeN] = frmParent.entr[placeN].usualName;

				if ((lblLong[placeN]).Length > MaxLenghtLBL)
				{
					MaxLenghtLBL = (lblLong[placeN]).Length;
				}
			}

			// Padded to nine characters, but listing lines use only the first two letters, e.g.
			// "Lu".
			tabDayLbl[0] = "Lundi    ";
			tabDayLbl[1] = "Mardi    ";
			tabDayLbl[2] = "Mercredi ";
			tabDayLbl[3] = "Jeudi    ";
			tabDayLbl[4] = "Vendredi ";
			tabDayLbl[5] = "Samedi   ";
			tabDayLbl[6] = "Dimanche ";

			MaxLenghtLBL = 0;

			// With place listing on, day lines get a 3-letter short name and totals get the full
			// name; with it off both are empty, so the place column disappears and totals get zero
			// padding.
			if (frmParent.ShowPlaceListing)
			{
				for (int placeN = 0; placeN < frmParent.NbrActivePlace; placeN++)
				{
					lbl[placeN] = frmParent.entr[placeN].GetShortUsualName(3);
					lblLong[placeN] = frmParent.entr[placeN].usualName;

					if ((lblLong[placeN]).Length > MaxLenghtLBL)
					{
						MaxLenghtLBL = (lblLong[placeN]).Length;
					}
				}
			}
			else
			{
				for (int placeN = 0; placeN < frmParent.NbrActivePlace; placeN++)
				{
					lbl[placeN] = "";
					lblLong[placeN] = "";
				}
				MaxLenghtLBL = 0;
			}

			TXTBRhw.Text = "";

			for (int p = 0; p < frmParent.NbrActivePlace; p++)
			{
				for (int j = 0; j < 7; j++)
				{
					for (int k = 0; k < 3; k++)
						tabCollegueN[p, j, k] = "|";
				}
			}

			if (TabEmpPrnt == null)
			{
				FnGenerateListing(Emp_Number);
			}
			else
			{
				for (int i = 0; i < frmParent.NbrListingWeekPerPage; i++)
				{
					// 99 marks an unused entry; the loop reads NbrListingWeekPerPage entries, so
					// the array must be at least that long.
					if (TabEmpPrnt[i] != 99)
					{
						for (int p = 0; p < frmParent.NbrActivePlace; p++)
						{
							for (int j = 0; j < 7; j++)
							{
								for (int k = 0; k < 3; k++)
									tabCollegueN[p, j, k] = "|";
							}
						}



						TXTBRhw.Text += "\r\n" + line + "\r\n";
						FnGenerateListing(TabEmpPrnt[i]);
						TXTBRhw.Text += "\r\n**********";
					}
				}
			}

			// Mail takes precedence over print and export, and the form closes right after it.
			if (sendEmail)
			{
				FnSendByMail(Emp_Number);
				this.Close();
			}
			else
			{
				// showForm 0 without Excel prints straight to the default printer and closes; with
				// Excel the sheet for Emp_Number's primary place (stored 0-based, passed 1-based)
				// is printed and the form stays open.
				if ((showForm == 0) && (!ReportToXLS))
				{
					FnPrint();
					this.Close();
				}
				if ((ReportToXLS) && (showForm == 0))
				{
					directPrint = true;
					FnGenerateXLS(frmParent.emp[Emp_Number].PrimaryPlace + 1);
				}
			}
		}

		/// <summary>
		/// Appends one employee's block to TXTBRhw: a name header, up to three TabTopWeekly lines,
		/// one line per worked day (or per worked place and day when SplitPlaceListing is on), then
		/// optional totals. k indexes frmParent.emp. Day lines separate their fields with ':',
		/// which FnGenerateXLS uses to build cells.
		/// </summary>
		private void FnGenerateListing(int k)
		{
			string se = string.Empty;
			string tmpStr = string.Empty;
			se = se + this.line;
			tmpStr += "\r\n" + frmParent.emp[k].FirstName + " " + frmParent.emp[k].LastName;
			tmpStr += "\r\nRésumé hebdomadaire\r\n";

			for (int n = 0; n < 3; n++)
			{
				if (frmParent.TabTopWeekly[n] != "")
				{
					tmpStr += "\r\n" + frmParent.TabTopWeekly[n];
				}
			}


			for (int p = 0; p < frmParent.NbrActivePlace; p++)
			{
				for (int j = 0; j < 7; j++)
				{
					for (int m = 0; m < 3; m++)
						tabCollegueN[p, j, m] = "|";
				}
			}

			se = se + tmpStr;
			se = se + this.line;
			for (int i = 0; i < 7; i++)
			{
				// Days on which the employee is on holiday get no line; FnInitTabCol fills only
				// this day's column of tabCollegueN, and the reset above starts each employee from
				// "|".
				if (!frmParent.FnCheckHolidayDay(k, frmParent.TabDateWeekYYYYDay[i]))
				{
					this.FnInitTabCol(i, k);
					string text = string.Empty;

					if (frmParent.SplitPlaceListing)
					{
						for (int n = 0; n < frmParent.NbrActivePlace; n++)
						{
							if ((frmParent.emp[k].TabHourDayN[n, i, 0] != 0f) || (frmParent.emp[k].TabHourDayN[n, i, 1] != 0f) || (frmParent.emp[k].TabHourDayN[n, i, 2] != 0f))
							{
								string d = string.Empty;

								// A place line is built only if at least one of the two checks,
								// with 51 and 52, returns 0; slot 0 then also needs the 51 check
								// at 0, slot 2 needs the 52 check, and slot 1 needs both.
								if (frmParent.FnCheckHolidayPlageType(k, frmParent.TabDateWeekYYYYDay[i], 51, out d) == 0 || frmParent.FnCheckHolidayPlageType(k, frmParent.TabDateWeekYYYYDay[i], 52, out d) == 0)
								{

									string date = string.Empty;

									// A one-digit leading part gets a zero: "3/1" becomes "03/1",
									// and because that is 4 characters a space is appended, making
									// the date field 5 wide.
									if (frmParent.TabDateWeek[i].Substring(1, 1) == "/")
									{
										date = "0" + frmParent.TabDateWeek[i];
									}
									else
									{
										date = frmParent.TabDateWeek[i];
									}
									if (date.Length == 4)
									{
										date = date + " ";
									}
									text = "\r\n" + date + ":" + tabDayLbl[i].Substring(0, 2) + ":";

									if (lbl[n].Length > 0)
										text = text + lbl[n].PadRight(3) + ":";

									// Each slot is 11 characters, such as " 8h30-12h00", or 11
									// spaces when it is empty or excluded, which keeps the slot
									// columns aligned.
									for (int j = 0; j < 3; j++)
									{
										if (frmParent.emp[k].TabHourDayN[n, i, j] != 0f)
										{
											if ((j == 0) && (frmParent.FnCheckHolidayPlageType(k, frmParent.TabDateWeekYYYYDay[i], 51, out d) == 0)
												|| (j == 1) && (frmParent.FnCheckHolidayPlageType(k, frmParent.TabDateWeekYYYYDay[i], 51, out d) == 0) && (frmParent.FnCheckHolidayPlageType(k, frmParent.TabDateWeekYYYYDay[i], 52, out d) == 0)
												|| (j == 2) && (frmParent.FnCheckHolidayPlageType(k, frmParent.TabDateWeekYYYYDay[i], 52, out d) == 0))
											{
												text = text + this.AddHTime(frmParent.emp[k].TabHourTTStartN[n, i, j]) + "-" + this.AddHTime(frmParent.emp[k].TabHourTTEndN[n, i, j]) + ":";
											}
											else
											{
												text = text + "".PadRight(11) + ":";
											}
										}
										else
										{
											text = text + "".PadRight(11) + ":";
										}
									}


									text = text.PadRight(42);

									// PrintCol 1 appends the colleagues as one field, e.g. "|Anne"
									// + "|" + "|Bob,Eva" + "|" gives "|Anne||Bob,Eva|"; when all
									// three slots are still "|", they are set to "" and nothing is
									// appended.
									if (frmParent.emp[k].PrintCol == 1)
									{
										if (tabCollegueN[n, i, 0] == "|" && tabCollegueN[n, i, 1] == "|" && tabCollegueN[n, i, 2] == "|")
										{
											for (int p = 0; p < 3; p++)
											{
												tabCollegueN[n, i, p] = "";
											}
										}
										else
										{
											text = text + tabCollegueN[n, i, 0] + tabCollegueN[n, i, 1] + tabCollegueN[n, i, 2] + "|";
										}
									}

									text = text.TrimEnd(new char[]
									{
										' '
									});
								}
								se += text;
							}
						}
					}
					else if (!frmParent.SplitPlaceListing)
					{
						// Hours at any active place give the day a line here.
						if (Enumerable.Range(0, frmParent.NbrActivePlace).Any(p => (frmParent.emp[k].TabHourDayN[p, i, 0] != 0f) || (frmParent.emp[k].TabHourDayN[p, i, 1] != 0f) || (frmParent.emp[k].TabHourDayN[p, i, 2] != 0f)))
						{
							string date = string.Empty;
							if (frmParent.TabDateWeek[i].Substring(1, 1) == "/")
							{
								date = "0" + frmParent.TabDateWeek[i];
							}
							else
							{
								date = frmParent.TabDateWeek[i];
							}
							if (date.Length == 4)
							{
								date += " ";
							}
							text = "\r\n" + date + ":" + this.tabDayLbl[i].Substring(0, 2) + ":";
							// The merged line is labelled with the primary place, even when its
							// hours come from another place.
							if (this.lbl[frmParent.emp[k].PrimaryPlace].Length > 0)
							{
								text = text + this.lbl[frmParent.emp[k].PrimaryPlace].PadRight(3) + ":";
							}
							// For each slot, the first place in index order that has hours there
							// and passes the holiday rule supplies the times; later places are
							// ignored for that slot.
							for (int i2 = 0; i2 < 3; i2++)
							{
								bool slotFilled = false;
								string d = string.Empty;
								for (int j2 = 0; j2 < frmParent.NbrActivePlace; j2++)
								{
									if (!(slotFilled) && frmParent.emp[k].TabHourDayN[j2, i, i2] != 0f)
									{
										if (i2 == 0 && frmParent.FnCheckHolidayPlageType(k, frmParent.TabDateWeekYYYYDay[i], 51, out d) == 0
											|| (i2 == 1) && (frmParent.FnCheckHolidayPlageType(k, frmParent.TabDateWeekYYYYDay[i], 51, out d) == 0) && (frmParent.FnCheckHolidayPlageType(k, frmParent.TabDateWeekYYYYDay[i], 52, out d) == 0)
											|| (i2 == 2) && (frmParent.FnCheckHolidayPlageType(k, frmParent.TabDateWeekYYYYDay[i], 52, out d) == 0))
										{
											text = text + this.AddHTime(frmParent.emp[k].TabHourTTStartN[j2, i, i2]) + "-" + this.AddHTime(frmParent.emp[k].TabHourTTEndN[j2, i, i2]) + ":";
											slotFilled = true;
										}
									}
								}
								if (!slotFilled)
								{
									text = text + "".PadRight(11) + ":";
								}
							}
							text = text.TrimEnd(new char[]
							{
								' '
							});
							se += text;
						}
					}
				}
			}
			se = se + this.line;
			if (frmParent.ShowPlaceListing)
			{
				for (int i = 0; i < frmParent.NbrActivePlace; i++)
				{
					// Per-place totals need both ShowPlaceListing and ShowTotal, and places with
					// zero weekly hours are skipped.
					if ((frmParent.emp[k].TabHoursWeekN[i] != 0f) && (frmParent.ShowTotal))
					{
						se += "\r\n";
						se = se + "Total " + lblLong[i].PadRight(MaxLenghtLBL, ' ') + " : " + frmParent.emp[k].TabHoursWeekN[i] + " heures";
					}
				}
			}
			if (frmParent.ShowTotal)
			{
				// The overall total pads an empty label to the same width, so its ':' sits under
				// those of the per-place totals.
				se = se + "\r\nTotal " + "".PadRight(MaxLenghtLBL, ' ') + " : " + frmParent.emp[k].getEmpHours() + " heures";
				se = se + this.line;
			}
			if (Emp_Number == 99)
				se += "\r\n*\r\n";
			this.TXTBRhw.Text += se;
		}

		private void BTClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void BTPrint_Click(object sender, EventArgs e)
		{
			FnPrint();
		}

		/// <summary>
		/// Prints TXTBRhw's text: showForm 1 shows a print dialog first, and any other value prints
		/// straight to the default printer and reports failures in a message box. myReader must be
		/// created before Print, because the PrintPage handler consumes it page by page.
		/// </summary>
		private void FnPrint()
		{
			PrintDocument pd = new PrintDocument();
			myReader = new
				StringReader(TXTBRhw.Text);

			PrintDialog printDialog = new PrintDialog();
			printDialog.Document
				= pd;
			pd.PrintPage +=
				new PrintPageEventHandler(myPrintDocument_PrintPage);
			if (showForm == 1)
			{
				if (printDialog.ShowDialog() == DialogResult.OK)
				{
					pd.Print();

				}

			}
			else
			{
				try
				{
					pd.Print();
				}
				catch (Exception ex)
				{
					MessageBox.Show("L'imprimante par défaut est indisponible\r\n" + ex, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

			}
			// Print has already raised every PrintPage event by this point, so disposing here
			// comes after the job.
			printDialog.Dispose();
			pd.Dispose();
		}
		private void myPrintDocument_PrintPage(
			object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// Counted over the whole text rather than what remains, so every page of one job uses
			// the same font size.
			nbrlines = TXTBRhw.Lines.Length;
			Font printFont = new
				Font("Courier New", 9, FontStyle.Regular,
					   GraphicsUnit.Point);

			// The font shrinks as the line count grows, so that more lines fit on a page: under 70
			// lines it is 9 pt, under 80 it is 8.25 pt, under 90 it is 7.5 pt, otherwise 6 pt.
			// Lines past the bottom margin go on the next pages.
			printFont.Dispose();
			if (nbrlines < 70)
			{
				printFont = new
				Font("Courier New", 9, FontStyle.Regular,
					   GraphicsUnit.Point);
			}
			else if (nbrlines < 80)
			{
				printFont = new
				Font("Courier New", 8.25F, FontStyle.Regular,
					   GraphicsUnit.Point);
			}
			else if (nbrlines < 90)
			{
				printFont = new
				Font("Courier New", 7.5F, FontStyle.Regular,
					   GraphicsUnit.Point);
			}
			else
			{
				printFont = new
				Font("Courier New", 6, FontStyle.Regular,
					   GraphicsUnit.Point);
			}

			Graphics g = e.Graphics;
			string line = null;
			float y;
			float leftMargin;
			float topMargin;
			int count = 0;
			Rectangle printMarginBounds = e.MarginBounds;

			leftMargin = printMarginBounds.Left;
			topMargin = e.MarginBounds.Top;

			// Fixed 25-unit top and left margins replace the page's own; only the bottom margin
			// still limits a page.
			topMargin = 25;
			leftMargin = 25;

			StringFormat format = new StringFormat();
			// The fit test runs before ReadLine, so a line that would cross the bottom margin is
			// not read and starts the next page instead of being lost.
			for (count = 0; count < nbrlines && topMargin + (printFont.GetHeight(e.Graphics) * (count + 1)) <= e.MarginBounds.Bottom && (line = myReader.ReadLine()) != null; count++)
			{
				y = topMargin
					+ (printFont.GetHeight(e.Graphics)
					*
					count);

				g.DrawString(line, printFont,
					Brushes.Black,
					leftMargin, y, format);
			}
			// Peek returns -1 once the reader is exhausted, which ends the job.
			e.HasMorePages = myReader.Peek() != -1;
			format.Dispose();
			printFont.Dispose();
		}

		/// <summary>
		/// Formats an hhmm integer as five characters: 830 gives " 8h30", 45 gives " 0h45", 0 gives
		/// " 0h00" and 1215 gives "12h15". Values of 2400 or more lose 2400 first, so 2530 gives "
		/// 1h30". The fixed width keeps the slot columns aligned.
		/// </summary>
		private string AddHTime(int t)

		{
			string h = "";

			if (t >= 2400)
			{ t -= 2400; }

			if (t.ToString().Length == 3)
			{
				h += " " + t.ToString().Substring(0, 1) + "h" + t.ToString().Substring(1, 2);
			}
			else if (t > 0 && t < 100)
				h += " 0h" + t.ToString("00");
			else if (t == 0)
			{
				h += " 0h00";
			}
			else
				h += t.ToString().Substring(0, 2) + "h" + t.ToString().Substring(2, 2);

			return h;
		}

		/// <summary>
		/// Lets the user edit the summary; printing, Excel export and mail all read the edited
		/// text. The button is hidden by default.
		/// </summary>
		private void BTNote_Click(object sender, EventArgs e)
		{
			this.TXTBRhw.ReadOnly = false;
			this.BTNote.Enabled = false;
		}

		/// <summary>
		/// Leaves the Excel sheet open for the user; setting showForm to 1 also makes later prints
		/// from this form go through the dialog.
		/// </summary>
		private void BTExcel_Click(object sender, EventArgs e)
		{
			showForm = 1;
			directPrint = false;
			FnGenerateXLS(frmParent.emp[Emp_Number].PrimaryPlace + 1);
		}

		/// <summary>
		/// Prints the sheet and quits Excel; showForm is left unchanged.
		/// </summary>
		private void BTExcelPrint_Click(object sender, EventArgs e)
		{
			directPrint = true;
			FnGenerateXLS(frmParent.emp[Emp_Number].PrimaryPlace + 1);

		}

		/// <summary>
		/// Sets an 8-point font and continuous borders on the whole column, reads the text of its
		/// first NbrLinesInXLS cells, then fits the width. NbrLinesInXLS must already hold the row
		/// count from FnGenerateXLS.
		/// </summary>
		public void AutoFitColumn(Excel.Worksheet ws, int col)
		{
			((Excel.Range)ws.Cells[1, col]).EntireColumn.Font.Size = 8;
			((Excel.Range)ws.Cells[1, col]).EntireColumn.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;

			for (int i = 1; i <= NbrLinesInXLS; i++)
			{
				String txt = ((Excel.Range)ws.Cells[i, col]).Text;
			}

			((Excel.Range)ws.Cells[1, col]).EntireColumn.AutoFit();

		}

		/// <summary>
		/// Releases the COM reference when obj is a COM object, shows any failure in a message box,
		/// and forces a garbage collection either way.
		/// </summary>
		private void releaseObject(Object obj)
		{
			try
			{
				if (Marshal.IsComObject(obj))
					System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
				obj = null;
			}
			catch (Exception ex)
			{
				obj = null;
				MessageBox.Show("Exception Occured while releasing object " + ex.ToString());
			}
			finally
			{
				GC.Collect();
			}
		}

		/// <summary>
		/// Puts in tabCollegueN[place, i, slot] the first names of the other employees who work
		/// that place, day i and slot: "|" followed by the names joined with ",". A slot nobody else
		/// works keeps its "|".
		/// </summary>
		private void FnInitTabCol(int i, int k)
		{
			// Skips the employee being listed and any colleague on holiday that day; a colleague
			// with hours in several slots appears in each of them.
			for (int j = 0; j < frmParent.NbrEmployee; j++)
			{
				if (j != k && !frmParent.FnCheckHolidayDay(j, frmParent.TabDateWeekYYYYDay[i]))
				{
					for (int p = 0; p < frmParent.NbrActivePlace; p++)
					{
						for (int t = 0; t < 3; t++)
						{
							if (frmParent.emp[j].TabHourDayN[p, i, t] != 0f)
							{
								// The entries must start as "|" from a reset, or names from an
								// earlier call pile up.
								if (tabCollegueN[p, i, t] != "|")
									tabCollegueN[p, i, t] += ",";
								tabCollegueN[p, i, t] += frmParent.emp[j].FirstName;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// One row per line of the summary, one cell per ':'-separated part; the colleagues' part
		/// ("|...|") is kept only with ShowCollegueInXlsListing. The file is Hebdo.place.monday.xml
		/// in the program's folder; it is printed with directPrint, shown otherwise.
		/// </summary>
		private void FnGenerateXLS(int place)
		{
			Excel.Application xlApp = new Excel.Application();
			Excel.Workbook xlWorkBook = xlApp.Workbooks.Add();
			Excel.Worksheet xlWorkSheet = (Excel.Worksheet)xlWorkBook.Worksheets.get_Item(1);

			int nbrCol = 0;
			NbrLinesInXLS = 0;
			// Rows follow the text lines one to one, blank lines included, so the sheet keeps the
			// listing's layout.
			foreach (string txtLine in TXTBRhw.Text.Split(new string[] { "\r\n" }, StringSplitOptions.None))
			{
				NbrLinesInXLS++;
				string[] cells = txtLine.Split(':');
				int n = cells.Length;
				// Split always returns at least one part, so cells[n - 1] exists; the colleague
				// field is the part after the last ':' of a day line.
				if (!frmParent.ShowCollegueInXlsListing && cells[n - 1].StartsWith("|"))
					n--;
				for (int c = 0; c < n; c++)
				{
					((Excel.Range)xlWorkSheet.Cells[NbrLinesInXLS, c + 1]).Value2 = cells[c].Trim();
				}
				nbrCol = Math.Max(nbrCol, n);
			}
			for (int c = 1; c <= nbrCol; c++)
			{
				AutoFitColumn(xlWorkSheet, c);
			}

			// Exports for the same place and week get the same path.
			XlsOutputFile = Path.Combine(frmParent.SavedApplicationPath, "Hebdo." + place + "." + frmParent.TabDateWeekYYYYMMDD[0] + ".xml");
			xlWorkBook.SaveAs(XlsOutputFile, Excel.XlFileFormat.xlXMLSpreadsheet);
			// Direct print closes the workbook without saving further changes and quits Excel;
			// otherwise Excel stays open and visible.
			if (directPrint)
			{
				xlWorkSheet.PrintOut();
				xlWorkBook.Close(false);
				xlApp.Quit();
			}
			else
			{
				xlApp.Visible = true;
			}
			// The sheet and workbook are released before the application that owns them.
			releaseObject(xlWorkSheet);
			releaseObject(xlWorkBook);
			releaseObject(xlApp);
		}

		private void BTMail_Click(object sender, EventArgs e)
		{
			FnSendByMail(Emp_Number);
		}

		/// <summary>
		/// Mails the summary text to employee k only, since just the first entry of ToEmpMail is
		/// set; the subject carries the week's first date.
		/// </summary>
		private void FnSendByMail(int k)
		{
			ToEmpMail[0] = k;
			frmParent.FnSendEmail("[DALDENIA]Horaire pour la semaine du " + frmParent.TabDateWeek[0], TXTBRhw.Text, ToEmpMail, 1);
		}

		/// <summary>
		/// Hidden button; each click appends another copy of Emp_Number's listing to the text.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			FnGenerateListing(Emp_Number);
		}
	}
}
