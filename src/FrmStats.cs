/*
 * Builds a plain-text report over a date range for one employee or for all of them, shows it in a
 * multiline text box, and can print it or export it to an Excel sheet. The option passed to the
 * constructor picks one of four listings: activity counts, absence detail, cost per employee or
 * hours per point of sale. Load and the Generate button both dispatch on that same value. Each
 * builder reads employees, places and day types from the parent MainWindow, and its isCloud flag
 * decides whether data comes from manager classes or from per-day files and per-employee arrays.
 * The text box is the shared state: printing reads it through a reader that FnPrint creates before
 * the page handler runs, and the export splits it on line breaks and colons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace horaire
{
	public partial class FrmStats : Form
	{
		/// <summary>
		/// Working area of the primary screen, captured by FnSetupScreen and used to size the form
		/// 50 pixels smaller in each direction.
		/// </summary>
		internal System.Drawing.Rectangle rect = new Rectangle();

		/// <summary>
		/// Source of employees (emp, NbrEmployee), places (entr, NbrActivePlace), the md day table,
		/// the isCloud flag and translation. Combo indexes are used directly as emp indexes, so the
		/// combo order must follow emp order.
		/// </summary>
		private MainWindow frmParent;

		/// <summary>
		/// Pad width of the name column. It is recomputed only when the last, all-employees entry
		/// is selected; for a single employee it keeps its last value, starting at 0, which means
		/// no padding.
		/// </summary>
		private int NameLength;

		/// <summary>
		/// Width of the dash separator lines. It is set by FnGenerateHeader, then overwritten by
		/// the title length or the cloud header length in some listings.
		/// </summary>
		private int headerLenght;

		private int legendLength;

		/// <summary>
		/// Set by the two Excel buttons just before FnGenerateXLS: true prints the sheet and quits
		/// Excel, false leaves Excel open and visible.
		/// </summary>
		private bool directPrint;

		/// <summary>
		/// Line count of the listing when a page is printed; it chooses the font size, the margins
		/// and how many lines are drawn.
		/// </summary>
		private int NbrLines;

		/// <summary>
		/// Reader over the listing text, created in FnPrint and consumed line by line in
		/// myPrintDocument_PrintPage.
		/// </summary>
		private StringReader myReader;

		private string XlsOutputFile;

		/// <summary>
		/// Number of rows written by FnGenerateXLS; AutoFitColumn scans rows 1 to this value.
		/// </summary>
		private int NbrLinesInXLS;

		/// <summary>
		/// 0 selects activity counts, 1 absences, 2 costs and 3 hours per place; any other value
		/// sets no title and builds no listing.
		/// </summary>
		private int option;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.TextBox TBListing;

		private System.Windows.Forms.DateTimePicker DTPStart;

		private System.Windows.Forms.DateTimePicker DTPStop;

		private System.Windows.Forms.ComboBox CBPPL;

		private System.Windows.Forms.Button BTGen;

		private System.Windows.Forms.Button BTClose;

		private System.Windows.Forms.Button BTPrint;

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.Button BTExcel;

		private System.Windows.Forms.Button BTExcelPrint;

		/// <summary>
		/// Shown only for option 1; when checked, the local absence listing keeps only entries with
		/// Duration 100.
		/// </summary>
		private CheckBox CBFullDayOnly;

		public FrmStats(MainWindow frmParent, int option)
		{
			this.InitializeComponent();
			// Translation runs after InitializeComponent because it walks the controls that call
			// creates.
			this.frmParent = frmParent;
			this.option = option;
			frmParent.FnTranslateRecursive(this);
		}

		private void FnSetupScreen()
		{
			this.VScroll = true;
			this.AutoScroll = true;
			// AutoScrollMinSize takes the size from before the resize below. With a 1920 by 1040
			// working area, the form becomes 1870 by 990 at position (10,10).
			this.AutoScrollMinSize = base.Size;
			this.rect = Screen.PrimaryScreen.WorkingArea;
			base.Left = 10;
			base.Top = 10;
			base.Size = new System.Drawing.Size(this.rect.Width - 50, this.rect.Height - 50);
		}

		private void BTGen_Click(object sender, EventArgs e)
		{
			// Dates compare as yyyyMMdd integers, so the time of day is ignored. The fixed-width,
			// year-first digits order the same way as the calendar, and equal dates pass.
			if (int.Parse(this.DTPStart.Value.ToString("yyyyMMdd")) <= int.Parse(this.DTPStop.Value.ToString("yyyyMMdd")))
			{
				this.BTGen.Enabled = false;
				if (this.option == 0)
				{
					this.FnGenerateListing();
				}
				else if (this.option == 1)
				{
					this.FnGenerateListingHolidays();
				}
				else if (this.option == 2)
				{
					this.FnGenerateListingRates();
				}
				else if (this.option == 3)
				{
					this.FnGenerateListingActPOS();
				}
				this.BTGen.Enabled = true;
				return;
			}
			// Start later than stop: nothing is generated and the old listing stays.
			MessageBox.Show("Veuillez vérifier les dates de début et fin", "Attention", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
		}

		private void BTClose_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Adds employees in emp order and then "TOUS" last, which is selected. Index i means
		/// emp[i], and index NbrEmployee means every employee.
		/// </summary>
		private void FnFillCBPPL()
		{
			for (int i = 0; i < this.frmParent.NbrEmployee; i++)
			{
				this.CBPPL.Items.Add(this.frmParent.emp[i].FirstName + " " + this.frmParent.emp[i].LastName);
			}
			this.CBPPL.Items.Add("TOUS");
			this.CBPPL.SelectedIndex = this.CBPPL.Items.Count - 1;
		}

		/// <summary>
		/// Longest "First Last" length, with 1 counted for the space; it is 0 when there are no
		/// employees.
		/// </summary>
		private int FnCalculateNameLenght()
		{
			int length = 0;
			for (int i = 0; i < this.frmParent.NbrEmployee; i++)
			{
				if (length < this.frmParent.emp[i].FirstName.Length + 1 + this.frmParent.emp[i].LastName.Length)
				{
					length = this.frmParent.emp[i].FirstName.Length + 1 + this.frmParent.emp[i].LastName.Length;
				}
			}
			return length;
		}

		private string FnGenerateHeader()
		{
			string listingHeader = string.Empty;
			if (this.option == 1 || this.option == 0)
			{
				// The two line-break characters count toward the padded width, so the visible
				// header column is two characters narrower than the name cells padded to the same
				// NameLength.
				listingHeader = (
					"\r\nTravailleur".PadRight(this.NameLength, ' ') + "   :  JT :  DT :  FT :  A  :  C  :  M  ");
			}
			else if (this.option == 2)
			{
				listingHeader = ("\r\nTravailleur".PadRight(this.NameLength, ' ') + "   :  Coût (euros) ");
			}
			// Options 3 and above get an empty header and a headerLenght of 0.
			this.headerLenght = listingHeader.Length;
			return listingHeader;
		}

		/// <summary>
		/// Three fixed entries plus one per holiday type, in the order of the list that also built
		/// the cloud header columns in FnGenerateListing.
		/// </summary>
		private string FnGenerateLegendCloud(List<EmpHolidayType> listEmpHolidayType)
		{
			string listingLegend = string.Empty;
			listingLegend = "\r\nLégende";
			listingLegend += "\r\n(JT)Jour Travaillé";
			listingLegend += "\r\n(DT)Dimanche Travaillé";
			listingLegend += "\r\n(FT)Férié Travaillé";
			foreach (EmpHolidayType item in listEmpHolidayType)
			{
				listingLegend += "\r\n(" + item.shortType + ")" + item.typeHoliday;
			}
			this.legendLength = listingLegend.Length;
			return listingLegend;
		}

		/// <summary>
		/// One entry for each of the six columns of the header built by FnGenerateHeader for
		/// options 0 and 1.
		/// </summary>
		private string FnGenerateLegend()
		{
			string listingLegend = string.Empty;
			listingLegend = "\r\nLégende";
			listingLegend += "\r\n(JT)Jour Travaillé";
			listingLegend += "\r\n(DT)Dimanche Travaillé";
			listingLegend += "\r\n(FT)Férié Travaillé";
			listingLegend += "\r\n(A)Absence";
			listingLegend += "\r\n(C)Congé";
			listingLegend += "\r\n(M)Maladie";
			this.legendLength = listingLegend.Length;
			return listingLegend;
		}

		private void FnGenerateListingHolidays()
		{
			this.TBListing.Text = string.Empty;
			// Builds a half-open range [iMin, iMax). With 5 employees the combo has 6 items:
			// selecting index 2 gives 2 to 3, one employee; selecting "TOUS" at index 5 gives 0 to
			// 5, all five.
			int iMin = this.CBPPL.SelectedIndex;
			int iMax = this.CBPPL.SelectedIndex;
			if (iMin == this.CBPPL.Items.Count - 1)
			{
				iMin = 0;
				this.NameLength = this.FnCalculateNameLenght();
			}
			else
			{
				iMax++;
			}
			string tLine = ("Résumé des absences pour la période du " + this.DTPStart.Value.ToString("dd/MM/yyyy") + " au " + this.DTPStop.Value.ToString("dd/MM/yyyy"));
			this.TBListing.Text = tLine;
			// The dash line is padded to the title length including "\r\n", so it shows two dashes
			// fewer than the title.
			this.TBListing.Text += "\r\n".PadRight(tLine.Length, '-');
			List<EmpHoliday> ListHolidayToPrint = new List<EmpHoliday>();
			// The lowercase compare matches the "TOUS" item. In the other branch iMin still equals
			// the selected index, which identifies the employee.
			if (this.CBPPL.Text.ToLower() == "tous")
			{
				ListHolidayToPrint = EmpHolidayMgr.GetListAcceptedHolidaysForDateRange(this.DTPStart.Value, this.DTPStop.Value);
			}
			else
			{
				ListHolidayToPrint = EmpHolidayMgr.GetListAcceptedHolidaysForDateRangeAndEmployeeID(this.DTPStart.Value, this.DTPStop.Value, this.frmParent.emp[iMin].EmpID);
			}
			foreach (EmpHoliday empHoliday in ListHolidayToPrint)
			{
				this.TBListing.Text += "\r\n" + empHoliday.ToStringWeb(true, this.NameLength);
			}
			// Only the local mode walks the per-employee day entries; in cloud mode the loop just
			// advances iMin and adds nothing.
			while (iMin < iMax)
			{
				if (!this.frmParent.isCloud)
				{
					string name = this.frmParent.emp[iMin].FirstName + " " + this.frmParent.emp[iMin].LastName;
					name = name.PadRight(this.NameLength, ' ');
					int days = 0;
					// Each ehd ID is an eight-character yyyyMMdd string. It is tested as an
					// integer against the range, inclusive at both ends, and shown as dd/MM/yyyy
					// through its substrings.
					while (days < this.frmParent.emp[iMin].Nbrehd)
					{
						if (this.CBFullDayOnly.Checked)
						{
							if (this.frmParent.emp[iMin].ehd[days].Duration == 100 && int.Parse(this.DTPStart.Value.ToString("yyyyMMdd")) <= int.Parse(this.frmParent.emp[iMin].ehd[days].ID) && int.Parse(this.DTPStop.Value.ToString("yyyyMMdd")) >= int.Parse(this.frmParent.emp[iMin].ehd[days].ID))
							{
								this.TBListing.Text += "\r\n" + name;
								this.TBListing.Text += " : " + this.frmParent.emp[iMin].ehd[days].ID.Substring(6, 2) + "/" + this.frmParent.emp[iMin].ehd[days].ID.Substring(4, 2) + "/" + this.frmParent.emp[iMin].ehd[days].ID.Substring(0, 4);
								this.TBListing.Text += " : " + this.frmParent.FnReturnTypeDayHoliday(iMin, days);
								this.TBListing.Text += " [ " + this.frmParent.FnReturnDurationName(this.frmParent.emp[iMin].ehd[days].Duration) + " ] ";
							}
						}
						else if (int.Parse(this.DTPStart.Value.ToString("yyyyMMdd")) <= int.Parse(this.frmParent.emp[iMin].ehd[days].ID) && int.Parse(this.DTPStop.Value.ToString("yyyyMMdd")) >= int.Parse(this.frmParent.emp[iMin].ehd[days].ID))
						{
							this.TBListing.Text += "\r\n" + name;
							this.TBListing.Text += " : " + this.frmParent.emp[iMin].ehd[days].ID.Substring(6, 2) + "/" + this.frmParent.emp[iMin].ehd[days].ID.Substring(4, 2) + "/" + this.frmParent.emp[iMin].ehd[days].ID.Substring(0, 4);
							this.TBListing.Text += " : " + this.frmParent.FnReturnTypeDayHoliday(iMin, days);
							// Duration 0 shows the start and stop times; any other duration is
							// shown by the name returned from FnReturnDurationName.
							if (this.frmParent.emp[iMin].ehd[days].Duration == 0)
							{
								this.TBListing.Text += " [ " + this.frmParent.emp[iMin].ehd[days].HHMMStart + " - " + this.frmParent.emp[iMin].ehd[days].HHMMStop + " ] ";
							}
							else
							{
								this.TBListing.Text += " [ " + this.frmParent.FnReturnDurationName(this.frmParent.emp[iMin].ehd[days].Duration) + " ] ";
							}
						}
						days++;
					}
				}
				iMin++;
			}
			this.TBListing.Text += "\r\n".PadRight(tLine.Length, '-');
		}

		/// <summary>
		/// Cost is the hours for the period multiplied by the employee's Rate and summed into a
		/// total; for example, 35.5 hours at a rate of 12 gives 426. Cloud and local mode use
		/// different hour calculations.
		/// </summary>
		private void FnGenerateListingRates()
		{
			this.TBListing.Text = string.Empty;
			int iMin = this.CBPPL.SelectedIndex;
			int iMax = this.CBPPL.SelectedIndex;
			if (iMin == this.CBPPL.Items.Count - 1)
			{
				iMin = 0;
				this.NameLength = this.FnCalculateNameLenght();
			}
			else
			{
				iMax++;
			}
			string listingHeader = this.FnGenerateHeader();
			string title = "\r\nCoûts personnel pour la période du " + this.DTPStart.Value.ToString("dd/MM/yyyy") + " au " + this.DTPStop.Value.ToString("dd/MM/yyyy");
			// FnGenerateHeader has already set headerLenght, but the title length replaces it, so
			// the separators follow the title.
			this.headerLenght = title.Length;
			this.TBListing.Text = "".PadRight(this.headerLenght, '-');
			this.TBListing.Text += title;
			this.TBListing.Text += "\r\n".PadRight(this.headerLenght, '-');
			this.TBListing.Text += listingHeader;
			this.TBListing.Text += "\r\n".PadRight(this.headerLenght, '-');
			float totalCost = 0f;
			while (iMin < iMax)
			{
				string name = this.frmParent.emp[iMin].FirstName + " " + this.frmParent.emp[iMin].LastName;
				name = name.PadRight(this.NameLength, ' ');
				CalculTotalHourPeriod cTHP = new CalculTotalHourPeriod();
				float cost;
				if (this.frmParent.isCloud)
				{
					cost = cTHP.FnCalculTotalHourPeriodCloud(this.frmParent, iMin, this.DTPStart.Value.Date, this.DTPStop.Value.Date) * this.frmParent.emp[iMin].Rate;
				}
				else
				{
					cost = cTHP.FnCalculTotalHourPeriod(this.frmParent, iMin, this.DTPStart.Value.Date, this.DTPStop.Value.Date) * this.frmParent.emp[iMin].Rate;
				}
				// The cost is formatted in the current culture; PadRight(3) only widens values
				// shorter than three characters.
				this.TBListing.Text += "\r\n" + name + " :  " + cost.ToString().PadRight(3, ' ');
				totalCost += cost;
				iMin++;
			}
			this.TBListing.Text += "\r\n".PadRight(this.headerLenght, '-');
			this.TBListing.Text += "\r\nCoût total: " + totalCost + " euros";
			this.TBListing.Text += "\r\n".PadRight(this.headerLenght, '-');
		}

		/// <summary>
		/// Prints one line per place with the hours worked there by the selected employee or
		/// employees. FnGenerateHeader returns an empty header for option 3, so an empty line is
		/// printed in its place.
		/// </summary>
		private void FnGenerateListingActPOS()
		{
			this.TBListing.Text = string.Empty;
			string listingHeader = this.FnGenerateHeader();
			string title = "\r\nSTATISTIQUES pour la période du " + this.DTPStart.Value.ToString("dd/MM/yyyy") + " au " + this.DTPStop.Value.ToString("dd/MM/yyyy");
			this.headerLenght = title.Length;
			this.TBListing.Text = "".PadRight(this.headerLenght, '-');
			this.TBListing.Text += title;
			this.TBListing.Text += "\r\n".PadRight(this.headerLenght, '-');
			this.TBListing.Text += listingHeader;
			this.TBListing.Text += "\r\n".PadRight(this.headerLenght, '-');
			// A first pass finds the longest non-empty place name, so the hour columns line up.
			int maxNameLen = 0;
			for (int k = 0; k < this.frmParent.NbrActivePlace; k++)
			{
				if (this.frmParent.entr[k] != null && this.frmParent.entr[k].usualName != "" && this.frmParent.entr[k].usualName.Length > maxNameLen)
				{
					maxNameLen = this.frmParent.entr[k].usualName.Length;
				}
			}
			for (int k = 0; k < this.frmParent.NbrActivePlace; k++)
			{
				// The range is rebuilt for each place because the local loop below advances iMin.
				int iMin = this.CBPPL.SelectedIndex;
				int iMax = this.CBPPL.SelectedIndex;
				if (iMin == this.CBPPL.Items.Count - 1)
				{
					iMin = 0;
				}
				else
				{
					iMax++;
				}
				float totalHoursWorked = 0f;
				CalculTotalHourPeriodPerPOS pOS = new CalculTotalHourPeriodPerPOS();
				while (!this.frmParent.isCloud & iMin < iMax)
				{
					totalHoursWorked += pOS.FnCalculTotalHourPeriodPerPOS(this.frmParent, iMin, k, this.DTPStart.Value.Date, this.DTPStop.Value.Date);
					iMin++;
				}
				if (this.frmParent.isCloud)
				{
					if (this.CBPPL.Text.ToLower() == "tous")
					{
						totalHoursWorked += pOS.GetTotalHoursWorkedForDaysPeriodInclusiveAndPOS(this.frmParent, this.DTPStart.Value.Date, this.DTPStop.Value.Date, k);
					}
					else
					{
						// For a single employee iMin is still the selected index, because the
						// local loop did not run in cloud mode.
						totalHoursWorked += pOS.GetTotalHoursWorkedForDaysPeriodInclusiveAndEmployeeAndPOS(this.frmParent, iMin, this.DTPStart.Value.Date, this.DTPStop.Value.Date, k);
					}
				}
				// For a null place no new line is started, so its hours are appended to the
				// previous line.
				if (this.frmParent.entr[k] != null)
				{
					this.TBListing.Text += "\r\n" + this.frmParent.entr[k].usualName.PadRight(maxNameLen);
				}
				this.TBListing.Text += " : " + totalHoursWorked.ToString().PadRight(5) + " heures";
				this.TBListing.Text += "\r\n".PadRight(this.headerLenght, '-');
			}
		}

		/// <summary>
		/// Counts, per employee, the days worked, Sundays worked and public holidays worked, then
		/// absence columns. In cloud mode the absence columns are one per active holiday type;
		/// locally they are the fixed A, C and M columns.
		/// </summary>
		private void FnGenerateListing()
		{
			this.TBListing.Text = string.Empty;
			int iMin = this.CBPPL.SelectedIndex;
			int iMax = this.CBPPL.SelectedIndex;
			if (iMin == this.CBPPL.Items.Count - 1)
			{
				iMin = 0;
				this.NameLength = this.FnCalculateNameLenght();
			}
			else
			{
				iMax++;
			}
			string listingHeader = "";
			List<EmpHolidayType> ListEmpHolidayType = new List<EmpHolidayType>();
			if (this.frmParent.isCloud)
			{
				ListEmpHolidayType = EmpHolidayType_Manager.GetListActiveHolidayType();
				// One three-character column per active holiday type; headerLenght follows this
				// header.
				listingHeader = "\r\nTravailleur".PadRight(this.NameLength, ' ') + "   :  JT :  DT :  FT :";
				foreach (EmpHolidayType item in ListEmpHolidayType)
				{
					listingHeader = listingHeader + " " + item.shortType.PadLeft(3) + ":";
				}
				this.headerLenght = listingHeader.Length;
			}
			else
			{
				listingHeader = this.FnGenerateHeader();
			}
			this.TBListing.Text = "".PadRight(this.headerLenght, '-');
			this.TBListing.Text += "\r\nSTATISTIQUES pour la période du " + this.DTPStart.Value.ToString("dd/MM/yyyy") + " au " + this.DTPStop.Value.ToString("dd/MM/yyyy");
			this.TBListing.Text += "\r\n".PadRight(this.headerLenght, '-');
			this.TBListing.Text += listingHeader;
			this.TBListing.Text += "\r\n".PadRight(this.headerLenght, '-');
			List<EmpHoliday> ListHoliday = new List<EmpHoliday>();
			if (!this.frmParent.isCloud)
			{
				if (this.CBPPL.Text.ToLower() == "tous")
				{
					ListHoliday = EmpHolidayMgr.GetListAcceptedHolidaysForDateRange(this.DTPStart.Value, this.DTPStop.Value);
				}
				else
				{
					ListHoliday = EmpHolidayMgr.GetListAcceptedHolidaysForDateRangeAndEmployeeID(this.DTPStart.Value, this.DTPStop.Value, this.frmParent.emp[iMin].EmpID);
				}
			}
			List<EmpHolidayType> ListEmployeeHoliday = new List<EmpHolidayType>();
			if (this.frmParent.isCloud)
			{
				ListEmployeeHoliday = EmpHolidayType_Manager.GetListHolidayTypeAndCounterForAllEmployeeForRange(this.DTPStart.Value, this.DTPStop.Value);
			}
			List<EZH_Planning_Horaire> list = new List<EZH_Planning_Horaire>();
			if (this.frmParent.isCloud)
			{
				list = EZH_Planning_Horaire_Manager.GetListPlanningHoraireForDaysPeriod(this.DTPStart.Value, this.DTPStop.Value);
			}
			while (this.frmParent.isCloud && iMin < iMax)
			{
				int joursTotaux = 0;
				int dimanchesTotaux = 0;
				int ferieTotaux = 0;
				// JT, DT and FT count the employee's days with hours in the period: all of them,
				// the Sundays and the public holidays (md TypeDay 4), as outside cloud mode.
				List<DateTime> daysWorked = new List<DateTime>();
				foreach (EZH_Planning_Horaire h in list)
				{
					// daysWorked ensures several planning entries on the same date count once, and
					// entries with zero hours are skipped.
					if (h.DBIDEmp == this.frmParent.emp[iMin].DBID && h.HoursWorked != 0f && !daysWorked.Contains(h.DateTimeStart.Date))
					{
						daysWorked.Add(h.DateTimeStart.Date);
						joursTotaux++;
						if (h.DateTimeStart.DayOfWeek == DayOfWeek.Sunday)
						{
							dimanchesTotaux++;
						}
						int MDIndice = this.frmParent.FnReturnIndiceForMD(int.Parse(h.DateTimeStart.ToString("yyyyMMdd")));
						if (MDIndice != 999998 && this.frmParent.md[MDIndice].TypeDay == 4)
						{
							ferieTotaux++;
						}
					}
				}
				string name = this.frmParent.emp[iMin].FirstName + " " + this.frmParent.emp[iMin].LastName;
				name = name.PadRight(this.NameLength, ' ');
				this.TBListing.Text += "\r\n" + name + " :  " + joursTotaux.ToString().PadRight(3, ' ') + ":  " + dimanchesTotaux.ToString().PadRight(3, ' ') + ":  " + ferieTotaux.ToString().PadRight(3, ' ');
				// Adds one column for each counter whose employee DBID matches, in the order the
				// list returns them.
				foreach (EmpHolidayType empHolidayType in ListEmployeeHoliday)
				{
					if (empHolidayType.DBIDEmployeeForCounter == this.frmParent.emp[iMin].DBID)
					{
						this.TBListing.Text += ":  " + empHolidayType.counter.ToString().PadRight(3, ' ');
					}
				}
				// Writes the whole listing so far to the console on every iteration.
				Console.WriteLine(this.TBListing.Text);
				iMin++;
			}
			while (!this.frmParent.isCloud && iMin < iMax)
			{
				DateTime startDate = this.DTPStart.Value;
				// Rebuilding the date from its year, month and day drops the time of day.
				DateTime aDate = new DateTime(int.Parse(startDate.ToString("yyyy")), int.Parse(startDate.ToString("MM")), int.Parse(startDate.ToString("dd")));
				int absencesTotaux = 0;
				int joursTotaux = 0;
				int dimanchesTotaux = 0;
				int ferieTotaux = 0;
				int maladiesTotaux = 0;
				int congesTotaux = 0;
				// The stop date is examined too, as in the cost listing.
				while (int.Parse(aDate.ToString("yyyyMMdd")) <= int.Parse(this.DTPStop.Value.ToString("yyyyMMdd")))
				{
					// The key is the year followed by the day of the year without padding, so day
					// 45 gives the four year digits followed by 45. This key also names the
					// historic file.
					int mydaytobelooked = int.Parse(aDate.Year.ToString() + aDate.DayOfYear.ToString());
					bool counted = false;
					// Each matching accepted holiday record adds one absence and one congé.
					// counted then keeps the day from also being checked against the employee's
					// own holiday days and the historic file.
					foreach (EmpHoliday holiday in ListHoliday)
					{
						if (holiday.DateHoliday.Date == aDate.Date && holiday.EmpID == this.frmParent.emp[iMin].EmpID)
						{
							absencesTotaux++;
							congesTotaux++;
							counted = true;
						}
					}
					if (!counted)
					{
						if (this.frmParent.FnCheckHolidayDay(iMin, mydaytobelooked))
						{
							absencesTotaux++;
							int Typeday = this.frmParent.FnCheckHolidayDayType(iMin, mydaytobelooked);
							// Type 3 counts as maladie, type 0 only as an absence, and any other
							// type as congé.
							if (Typeday != 3 && Typeday != 0)
							{
								congesTotaux++;
							}
							else if (Typeday == 3)
							{
								maladiesTotaux++;
							}
						}
						else
						{
							StreamReader reader = null;
							try
							{
								// The relative path resolves against the current directory. A
								// missing file counts nothing, and any read or parse error is
								// swallowed by the catch, so that day adds nothing more.
								string casesFilePath = "data\\historic\\" + mydaytobelooked + "." + this.frmParent.emp[iMin].EmpID + ".cal";
								FileInfo fileInfo = new FileInfo(casesFilePath);
								if (fileInfo.Exists)
								{
									FileStream fileStream = new FileStream(casesFilePath, FileMode.Open);
									reader = new StreamReader(fileStream);
									bool endOfFile = false;
									bool WorkedToday = false;
									// Each place takes a block of nine lines. The first three
									// lines are read, and the day counts as worked if the number
									// after ':' is non-zero on any of them; the search stops at
									// the first such line.
									for (int h = 0; !WorkedToday && h < this.frmParent.NbrActivePlace; h++)
									{
										for (int i = 0; !WorkedToday && !endOfFile && i < 3; i++)
										{
											string line = reader.ReadLine();
											if (line != null)
											{
												string[] array = line.Split(':');
												if (float.Parse(array[1]) != 0f)
												{
													WorkedToday = true;
													joursTotaux++;
													if (aDate.DayOfWeek == DayOfWeek.Sunday)
													{
														dimanchesTotaux++;
													}
													int MDIndice = this.frmParent.FnReturnIndiceForMD(int.Parse(aDate.ToString("yyyyMMdd")));
													if (MDIndice != 999998 && this.frmParent.md[MDIndice].TypeDay == 4)
													{
														ferieTotaux++;
													}
												}
											}
											else
											{
												endOfFile = true;
											}
										}
										// Skips the remaining six lines of this place's block to
										// reach the next place.
										if (!WorkedToday && !endOfFile)
										{
											for (int j = 0; !WorkedToday && j < 3; j++)
											{
												reader.ReadLine();
											}
											for (int j = 0; !WorkedToday && j < 3; j++)
											{
												reader.ReadLine();
											}
										}
									}
									reader.Close();
								}
							}
							catch (Exception)
							{
							}
							finally
							{
								if (reader != null)
									reader.Close();
							}
						}
					}
					aDate = aDate.AddDays(1.0);
				}
				string name = this.frmParent.emp[iMin].FirstName + " " + this.frmParent.emp[iMin].LastName;
				name = name.PadRight(this.NameLength, ' ');
				// Six columns in the order of the local header: JT, DT, FT, A, C, M.
				this.TBListing.Text += "\r\n" + name + " :  " + joursTotaux.ToString().PadRight(3, ' ') + ":  " + dimanchesTotaux.ToString().PadRight(3, ' ') + ":  " + ferieTotaux.ToString().PadRight(3, ' ')
					+ ":  " + absencesTotaux.ToString().PadRight(3, ' ') + ":  " + congesTotaux.ToString().PadRight(3, ' ') + ":  " + maladiesTotaux.ToString().PadRight(3, ' ');
				iMin++;
			}
			this.TBListing.Text += "\r\n".PadRight(this.headerLenght, '-');
			if (!this.frmParent.isCloud)
			{
				this.TBListing.Text += this.FnGenerateLegend();
			}
			if (this.frmParent.isCloud)
			{
				this.TBListing.Text += this.FnGenerateLegendCloud(ListEmpHolidayType);
			}
			this.TBListing.Text += "\r\n".PadRight(this.headerLenght, '-');
		}

		private void FrmStats_Load(object sender, EventArgs e)
		{
			if (this.option == 0)
			{
				base.Text = "Statistiques de l'activité";
				this.CBFullDayOnly.Visible = false;
			}
			else if (this.option == 1)
			{
				base.Text = "Résumé des absences";
				this.CBFullDayOnly.Visible = true;
			}
			else if (this.option == 2)
			{
				base.Text = "Coûts liés aux travailleurs";
				this.CBFullDayOnly.Visible = false;
			}
			else if (this.option == 3)
			{
				base.Text = "Heures prestées par point de vente";
				this.CBFullDayOnly.Visible = false;
			}
			this.FnFillCBPPL();
			// Defaults to the month of the picker's current value. Stop moves to the first of the
			// month, forward one month, then back one day, which gives the last day for any month
			// length.
			this.DTPStart.Value = new DateTime(this.DTPStart.Value.Year, this.DTPStart.Value.Month, 1);
			this.DTPStop.Value = new DateTime(this.DTPStop.Value.Year, this.DTPStop.Value.Month, 1);
			this.DTPStop.Value = this.DTPStop.Value.AddMonths(1);
			this.DTPStop.Value = this.DTPStop.Value.AddDays(-1.0);
			// The first listing is generated on load, with the Generate button disabled meanwhile.
			this.BTGen.Enabled = false;
			if (this.option == 0)
			{
				this.FnGenerateListing();
			}
			else if (this.option == 1)
			{
				this.FnGenerateListingHolidays();
			}
			else if (this.option == 2)
			{
				this.FnGenerateListingRates();
			}
			else if (this.option == 3)
			{
				this.FnGenerateListingActPOS();
			}
			this.BTGen.Enabled = true;
		}

		private void DTPStop_ValueChanged(object sender, EventArgs e)
		{
		}

		private void DTPStart_ValueChanged(object sender, EventArgs e)
		{
		}

		private void BTPrint_Click(object sender, EventArgs e)
		{
			this.FnPrint();
		}

		private void FnPrint()
		{
			PrintDocument printDoc = new PrintDocument();
			PrintDialog printDlg = new PrintDialog();
			printDlg.Document = printDoc;
			printDoc.PrintPage += new PrintPageEventHandler(this.myPrintDocument_PrintPage);
			// The reader is created before the dialog; printing then consumes it from the first
			// line.
			this.myReader = new StringReader(this.TBListing.Text);
			if (printDlg.ShowDialog() == DialogResult.OK)
			{
				printDoc.Print();
			}
		}

		/// <summary>
		/// Everything is drawn on a single page. Under 70 lines uses 10 pt, under 80 uses 8.25 pt,
		/// under 90 uses 7.5 pt, and anything else 6 pt. Above 60 lines the margins shrink to 10;
		/// for example, 75 lines print at 8.25 pt from (10,10).
		/// </summary>
		private void myPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			this.NbrLines = this.TBListing.Lines.Length;
			Font printFont;
			if (this.NbrLines < 70)
			{
				printFont = new System.Drawing.Font("Courier New", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			}
			else if (this.NbrLines < 80)
			{
				printFont = new System.Drawing.Font("Courier New", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			}
			else if (this.NbrLines < 90)
			{
				printFont = new System.Drawing.Font("Courier New", 7.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			}
			else
			{
				printFont = new System.Drawing.Font("Courier New", 6f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			}
			Graphics g = e.Graphics;
			string line = this.myReader.ReadLine();
			float yPos = 0f;
			float leftMargin = e.MarginBounds.Left;
			float topMargin = e.MarginBounds.Top;
			if (this.NbrLines > 60)
			{
				topMargin = 10f;
				leftMargin = 10f;
			}
			for (int i = 0; i < this.NbrLines; i++)
			{
				yPos = topMargin + printFont.GetHeight(e.Graphics) * i;
				g.DrawString(line, printFont, Brushes.Black, leftMargin, yPos, new StringFormat());
				line = this.myReader.ReadLine();
			}
			// No further pages are requested, so lines that fall below the page edge are not
			// printed.
			e.HasMorePages = false;
		}

		private void BTExcel_Click(object sender, EventArgs e)
		{
			this.directPrint = false;
			this.BTExcel.Enabled = false;
			this.FnGenerateXLS();
			this.BTExcel.Enabled = true;
		}

		private void BTExcelPrint_Click(object sender, EventArgs e)
		{
			this.directPrint = true;
			this.BTExcelPrint.Enabled = false;
			this.FnGenerateXLS();
			this.BTExcelPrint.Enabled = true;
		}

		/// <summary>
		/// The listing as a sheet: one row per line, one cell per ':'-separated part. Printed with
		/// directPrint, shown otherwise.
		/// </summary>
		private void FnGenerateXLS()
		{
			// Starts an Excel instance through COM interop and writes into the first sheet of a
			// new workbook.
			Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
			Microsoft.Office.Interop.Excel.Workbook xlWorkBook = xlApp.Workbooks.Add();
			Microsoft.Office.Interop.Excel.Worksheet xlWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlWorkBook.Worksheets.get_Item(1);
			int nbrCol = 0;
			this.NbrLinesInXLS = 0;
			// The leading "\r\n" of many lines yields empty rows. Each part is trimmed before it
			// is written.
			foreach (string txtLine in this.TBListing.Text.Split(new string[] { "\r\n" }, StringSplitOptions.None))
			{
				this.NbrLinesInXLS++;
				string[] cells = txtLine.Split(':');
				for (int c = 0; c < cells.Length; c++)
				{
					((Microsoft.Office.Interop.Excel.Range)xlWorkSheet.Cells[this.NbrLinesInXLS, c + 1]).Value2 = cells[c].Trim();
				}
				// nbrCol is the widest row, so every filled column gets formatted.
				nbrCol = Math.Max(nbrCol, cells.Length);
			}
			for (int c = 1; c <= nbrCol; c++)
			{
				this.AutoFitColumn(xlWorkSheet, c);
			}
			// The file is named from the option and both dates, for example Stats.2 followed by
			// the two yyyyMMdd dates, and saved as an XML spreadsheet under SavedApplicationPath.
			this.XlsOutputFile = Path.Combine(this.frmParent.SavedApplicationPath, "Stats." + this.option + "." + this.DTPStart.Value.ToString("yyyyMMdd") + "." + this.DTPStop.Value.ToString("yyyyMMdd") + ".xml");
			xlWorkBook.SaveAs(this.XlsOutputFile, Microsoft.Office.Interop.Excel.XlFileFormat.xlXMLSpreadsheet);
			if (this.directPrint)
			{
				// When printing, the workbook closes without saving again and Excel quits;
				// otherwise Excel stays open for the user.
				xlWorkSheet.PrintOut();
				xlWorkBook.Close(false);
				xlApp.Quit();
			}
			else
			{
				xlApp.Visible = true;
			}
			// The COM references are released sheet first, then workbook, then application.
			this.releaseObject(xlWorkSheet);
			this.releaseObject(xlWorkBook);
			this.releaseObject(xlApp);
		}

		/// <summary>
		/// Releases the COM wrapper when the object is one, shows any error in a message box, and
		/// forces a collection in every case.
		/// </summary>
		private void releaseObject(object obj)
		{
			try
			{
				if (Marshal.IsComObject(obj))
					Marshal.ReleaseComObject(obj);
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
		/// Sets font size 9 and continuous borders for the whole column, bolds any row whose cell
		/// in this column contains one of the title words, centres every column after the first,
		/// then autofits. It is called once per column, so a row is bolded if any of its cells
		/// matches.
		/// </summary>
		public void AutoFitColumn(Microsoft.Office.Interop.Excel.Worksheet ws, int col)
		{
			((Microsoft.Office.Interop.Excel.Range)ws.Cells[1, col]).EntireColumn.Font.Size = 9;
			((Microsoft.Office.Interop.Excel.Range)ws.Cells[1, col]).EntireColumn.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
			for (int i = 1; i <= this.NbrLinesInXLS; i++)
			{
				string cellContent = (string)((Microsoft.Office.Interop.Excel.Range)ws.Cells[i, col]).Text;
				if (cellContent.Contains("RÉSUMÉ") || cellContent.Contains("STATISTIQUES") || cellContent.Contains("TRAVAILLEUR") || cellContent.Contains("LÉGENDE"))
				{
					((Microsoft.Office.Interop.Excel.Range)ws.Cells[i, col]).EntireRow.Font.Bold = true;
					((Microsoft.Office.Interop.Excel.Range)ws.Cells[i, col]).EntireRow.Font.Size = 9;
				}
			}
			if (col > 1)
			{
				((Microsoft.Office.Interop.Excel.Range)ws.Cells[1, col]).EntireColumn.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
			}
			((Microsoft.Office.Interop.Excel.Range)ws.Cells[1, col]).EntireColumn.AutoFit();
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer components container only during an explicit dispose, then the
			// base form.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the listing box uses a fixed-width font so padded columns line up, with
		/// upper-case character casing and anchoring on all four sides. The control box is hidden,
		/// so the window is closed with the Fermer button.
		/// </summary>
		private void InitializeComponent()
		{
			this.TBListing = new System.Windows.Forms.TextBox();
			this.DTPStart = new System.Windows.Forms.DateTimePicker();
			this.DTPStop = new System.Windows.Forms.DateTimePicker();
			this.CBPPL = new System.Windows.Forms.ComboBox();
			this.BTGen = new System.Windows.Forms.Button();
			this.BTClose = new System.Windows.Forms.Button();
			this.BTPrint = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.BTExcel = new System.Windows.Forms.Button();
			this.BTExcelPrint = new System.Windows.Forms.Button();
			this.CBFullDayOnly = new System.Windows.Forms.CheckBox();
			base.SuspendLayout();
			this.TBListing.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.TBListing.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.TBListing.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TBListing.Cursor = System.Windows.Forms.Cursors.Default;
			this.TBListing.Font = new System.Drawing.Font("Courier New", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.TBListing.ForeColor = System.Drawing.SystemColors.ControlText;
			this.TBListing.Location = new System.Drawing.Point(12, 100);
			this.TBListing.Multiline = true;
			this.TBListing.Name = "TBListing";
			this.TBListing.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TBListing.Size = new System.Drawing.Size(699, 573);
			this.TBListing.TabIndex = 999;
			this.TBListing.TabStop = false;
			this.DTPStart.Location = new System.Drawing.Point(75, 33);
			this.DTPStart.Name = "DTPStart";
			this.DTPStart.Size = new System.Drawing.Size(200, 20);
			this.DTPStart.TabIndex = 20;
			this.DTPStart.ValueChanged += new System.EventHandler(DTPStart_ValueChanged);
			this.DTPStop.Location = new System.Drawing.Point(75, 59);
			this.DTPStop.Name = "DTPStop";
			this.DTPStop.Size = new System.Drawing.Size(200, 20);
			this.DTPStop.TabIndex = 30;
			this.DTPStop.ValueChanged += new System.EventHandler(DTPStop_ValueChanged);
			this.CBPPL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CBPPL.FormattingEnabled = true;
			this.CBPPL.Location = new System.Drawing.Point(75, 6);
			this.CBPPL.Name = "CBPPL";
			this.CBPPL.Size = new System.Drawing.Size(200, 21);
			this.CBPPL.TabIndex = 10;
			this.BTGen.Location = new System.Drawing.Point(281, 6);
			this.BTGen.Name = "BTGen";
			this.BTGen.Size = new System.Drawing.Size(66, 73);
			this.BTGen.TabIndex = 40;
			this.BTGen.Text = "Générer";
			this.BTGen.UseVisualStyleBackColor = true;
			this.BTGen.Click += new System.EventHandler(BTGen_Click);
			this.BTClose.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.BTClose.Location = new System.Drawing.Point(585, 62);
			this.BTClose.Name = "BTClose";
			this.BTClose.Size = new System.Drawing.Size(114, 23);
			this.BTClose.TabIndex = 80;
			this.BTClose.Text = "Fermer";
			this.BTClose.Click += new System.EventHandler(BTClose_Click);
			this.BTPrint.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.BTPrint.Location = new System.Drawing.Point(585, 33);
			this.BTPrint.Name = "BTPrint";
			this.BTPrint.Size = new System.Drawing.Size(114, 23);
			this.BTPrint.TabIndex = 70;
			this.BTPrint.Text = "Imprimer";
			this.BTPrint.UseVisualStyleBackColor = true;
			this.BTPrint.Click += new System.EventHandler(BTPrint_Click);
			this.label2.AutoSize = true;
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label2.Location = new System.Drawing.Point(40, 63);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(26, 15);
			this.label2.TabIndex = 26;
			this.label2.Text = "Fin:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label3.AutoSize = true;
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label3.Location = new System.Drawing.Point(7, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(62, 15);
			this.label3.TabIndex = 25;
			this.label3.Text = "Personnes:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label1.AutoSize = true;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Location = new System.Drawing.Point(25, 37);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 15);
			this.label1.TabIndex = 24;
			this.label1.Text = "Début:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.BTExcel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.BTExcel.Location = new System.Drawing.Point(465, 35);
			this.BTExcel.Name = "BTExcel";
			this.BTExcel.Size = new System.Drawing.Size(114, 23);
			this.BTExcel.TabIndex = 50;
			this.BTExcel.Text = "Excel";
			this.BTExcel.UseVisualStyleBackColor = true;
			this.BTExcel.Click += new System.EventHandler(BTExcel_Click);
			this.BTExcelPrint.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.BTExcelPrint.Location = new System.Drawing.Point(465, 61);
			this.BTExcelPrint.Name = "BTExcelPrint";
			this.BTExcelPrint.Size = new System.Drawing.Size(114, 23);
			this.BTExcelPrint.TabIndex = 60;
			this.BTExcelPrint.Text = "Excel > Imprimer";
			this.BTExcelPrint.UseVisualStyleBackColor = true;
			this.BTExcelPrint.Click += new System.EventHandler(BTExcelPrint_Click);
			this.CBFullDayOnly.AutoSize = true;
			this.CBFullDayOnly.Location = new System.Drawing.Point(353, 6);
			this.CBFullDayOnly.Name = "CBFullDayOnly";
			this.CBFullDayOnly.Size = new System.Drawing.Size(143, 17);
			this.CBFullDayOnly.TabIndex = 1000;
			this.CBFullDayOnly.Text = "Jours entiers uniquement";
			this.CBFullDayOnly.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(723, 685);
			base.ControlBox = false;
			base.Controls.Add(this.CBFullDayOnly);
			base.Controls.Add(this.BTExcelPrint);
			base.Controls.Add(this.BTExcel);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.BTPrint);
			base.Controls.Add(this.BTClose);
			base.Controls.Add(this.BTGen);
			base.Controls.Add(this.CBPPL);
			base.Controls.Add(this.DTPStop);
			base.Controls.Add(this.DTPStart);
			base.Controls.Add(this.TBListing);
			base.MinimizeBox = false;
			base.MinimumSize = new System.Drawing.Size(739, 721);
			base.Name = "FrmStats";
			base.ShowInTaskbar = false;
			this.Text = "Statistiques";
			base.Load += new System.EventHandler(FrmStats_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
