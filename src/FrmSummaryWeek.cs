/*
 * Builds a one-week schedule summary for one place from the parent window's employee data. The
 * constructor normalizes the week's dates, measures the longest name, fills the per-day,
 * per-section tables and the text grid, then derives the HTML file name. Those tables are state
 * shared by the text box, the printer, the spreadsheet export and the HTML writer, so
 * FnFillTBDetail must run before any of them. The no-manager button refills the tables without
 * managers and refills them with managers afterwards. HTML is written either as a cookie-gated PHP
 * page passed to ThreadUploadWeeklyHTML, or as a plain local page opened through the shell.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Net;
using System.Drawing.Printing;
using Excel =  Microsoft.Office.Interop.Excel; 
using System.Diagnostics;

namespace horaire
{
    public partial class FrmSummaryWeek : Form
    {
        /// <summary>
        /// Set by the two Excel buttons just before FnGenerateXLS: true prints the sheet and quits
        /// Excel, false leaves Excel open and visible.
        /// </summary>
        bool directPrint = false;
        /// <summary>
        /// Full path under SavedApplicationPath, built from HTMOutputFile with ".php" replaced by
        /// ".xml".
        /// </summary>
        private string XlsOutputFile;
        /// <summary>
        /// Set once by FnInitHTM as "&lt;place without accents&gt;_yyyy-MM-dd.php" for the Monday.
        /// Uploads, local pages, week links and the spreadsheet name all derive from it.
        /// </summary>
        private string HTMOutputFile;
        /// <summary>
        /// Relative path, so files are written under the process's current directory.
        /// </summary>
        private string HTMOutputDir;
        /// <summary>
        /// The seven week dates, Monday first, normalized to five-character "dd/MM" by the
        /// constructor. FnInitHTM and FnGenerateHTM slice them at fixed positions.
        /// </summary>
        public string[] HolTabDateWeek = new string[7];
        /// <summary>
        /// Largest row count of any day and section in the last fill. FnGenerateHTM gives every
        /// section this many rows.
        /// </summary>
        private int maxEmpPerCase;
        /// <summary>
        /// Index of the place; it selects entr and the first dimension of the employees' hour
        /// arrays.
        /// </summary>
        private int Place;
        MainWindow frmParent;

        /// <summary>
        /// Place name set by FnInitHTM, shown in LBLPlaceName and in the HTML header cell.
        /// </summary>
        private string lblPlace = string.Empty;
        /// <summary>
        /// Kept as a field so each PrintPage call resumes reading where the previous page stopped.
        /// </summary>
        System.IO.StringReader myReader;
        int indice;
        /// <summary>
        /// Longest "First Last" over all of the parent's employees, raised to at least 13. It sets
        /// the text column width, the form width and the print font.
        /// </summary>
        int MaxNameLenght = 0;
        private int Option;

        /// <summary>
        /// Starts with a line break, and frames the text grid top and bottom.
        /// </summary>
        private string line = "\r\n_____________________________________________________________________________________________";
        /// <summary>
        /// Opens each section of the text grid.
        /// </summary>
        private string tiret = "----------------------------------------------------------------------------------";

        /// <summary>
        /// Employee names indexed [day 0 = Monday..6, section 0..2, row 0..98]; rows past
        /// myTableCpt hold "".
        /// </summary>
        private string[,,] myTable = new string[7, 3, 99];
        /// <summary>
        /// "start-end" strings built with FnFormatTime, same indexing as myTable.
        /// </summary>
        private string[,,] myTableHours = new string[7, 3, 99];
        /// <summary>
        /// HTML fragment opening an entry's colour, "" when no colour mode is on.
        /// </summary>
        private string[, ,] myTableColorStart = new string[7, 3, 99];
        /// <summary>
        /// Closes the nested table of name-colour mode; stays "" in background mode.
        /// </summary>
        private string[, ,] myTableColorEnd = new string[7, 3, 99];
        private string[] tabDayLbl = new string[] { "Lundi", "Mardi", "Mercredi", "Jeudi", "Vendredi", "Samedi", "Dimanche" };
        /// <summary>
        /// Entries filled per day and section, never above 99.
        /// </summary>
        private int[,] myTableCpt = new int[7, 3];


        public FrmSummaryWeek(MainWindow frmParent,int Place,bool showForm)
        {
            // Hiding the form when showForm is false lets the constructor upload the planning
            // without showing anything.
            if (!showForm) { this.Visible = showForm; }

            InitializeComponent();
            this.frmParent = frmParent;
            this.Place = Place;
            HTMOutputDir = "data\\htm\\";

            // Brings each parent date to "dd/MM". A date of any length other than 3, 4 or 5 leaves
            // its entry null.
            for (int y = 0; y < 7; y++)
            {
                if (frmParent.TabDateWeek[y].Length == 5)
                {
                    HolTabDateWeek[y] = frmParent.TabDateWeek[y];
                }
                if (frmParent.TabDateWeek[y].Length == 3)
                {
                    // Length 3 is "d/M": "3/7" gives "0" + "3/" + "0" + "7" = "03/07".
                    HolTabDateWeek[y] = "0" + frmParent.TabDateWeek[y].Substring(0, 2) + "0" + frmParent.TabDateWeek[y].Substring(2, 1);

                }
                if (frmParent.TabDateWeek[y].Length == 4)
                {
                    // A slash at index 1 means "d/MM": "3/12" becomes "03/12".
                    if (frmParent.TabDateWeek[y].Substring(1, 1) == "/")
                    {
                        HolTabDateWeek[y] = "0" + frmParent.TabDateWeek[y];
                    }
                    else
                    {
                        // Otherwise "dd/M": "12/3" gives "12/" + "0" + "3" = "12/03".
                        HolTabDateWeek[y] = frmParent.TabDateWeek[y].Substring(0, 3) + "0" + frmParent.TabDateWeek[y].Substring(3, 1);
                    }

                }
            }

            /* on récupère la longueur max du texte à imprimer */
            for (int i = 0; i < frmParent.NbrEmployee; i++)
            {
                // Every employee of the parent is measured, not only those working at this place.
                String nom = frmParent.emp[i].FirstName + " " + frmParent.emp[i].LastName;
                if (nom.Length > MaxNameLenght) { MaxNameLenght = nom.Length; }
            }
            if (MaxNameLenght < 13) { MaxNameLenght = 13; }
       
            // Fills the tables and the text with managers included; the no-manager HTML refills
            // them temporarily.
            FnFillTBDetail(true);
            // Must follow the date normalization, since it slices HolTabDateWeek[0]. It sets
            // HTMOutputFile and lblPlace, which the upload and the exports need.
            FnInitHTM();

			// lblPlace is only set by FnInitHTM, so this line must come after it.
			LBLPlaceName.Text = lblPlace;

            // The widenings add up: a 26-character name adds 350 pixels, a 31-character name adds
            // 500.
            if (MaxNameLenght > 20) { this.Width = this.Width + 200; }
            if (MaxNameLenght > 25) { this.Width = this.Width + 150; }
            if (MaxNameLenght > 30) { this.Width = this.Width + 150; }

            // A hidden form uploads during construction, so its caller receives a form whose page
            // is already written and handed to the upload.
            if (!showForm) {
                sendPlanningOnline();
            };

            frmParent.FnTranslateRecursive(this);
        
        }

        /// <summary>
        /// Fills the tables of the week (per day, section and row: name, hours, colour tags, count)
        /// from the hours of the place, and TBDetail with the same grid as text, one column per
        /// day. A day off gives no entry, a half day off (51 morning, 52 evening) clears the
        /// sections it covers, as in ResumeHourWeek. withManagers false leaves the managers out.
        /// </summary>
        private void FnFillTBDetail(bool withManagers)
        {
            // Labels of the three sections, indexed like the section dimension of the tables.
            string[] tabPlageLbl = new string[] { frmParent.LblPlage0, frmParent.LblPlage1, frmParent.LblPlage2 };
            string typePlage;
            // Reset because the no-manager button fills again on the same instance.
            maxEmpPerCase = 0;
            for (int d = 0; d < 7; d++)
            {
                for (int s = 0; s < 3; s++)
                {
                    myTableCpt[d, s] = 0;
                    for (int r = 0; r < 99; r++)
                    {
                        // Every slot is cleared, not just the used ones, because the HTML and
                        // sheet writers read rows past a day's count. A refill with fewer entries
                        // must leave no stale names.
                        myTable[d, s, r] = myTableHours[d, s, r] = myTableColorStart[d, s, r] = myTableColorEnd[d, s, r] = "";
                    }
                    // The 99 cap matches the array size; employees beyond it are dropped for that
                    // day and section.
                    for (int k = 0; k < frmParent.NbrEmployee && myTableCpt[d, s] < 99; k++)
                    {
                        // Section 2 skips the morning half-day check and section 0 the evening
                        // one, so section 1 is cleared by either half-day type. Zero hours at this
                        // place also gives no entry.
                        if ((withManagers || !frmParent.emp[k].manager) && frmParent.emp[k].TabHourDayN[Place, d, s] != 0f
                            && !frmParent.FnCheckHolidayDay(k, frmParent.TabDateWeekYYYYDay[d])
                            && (s == 2 || frmParent.FnCheckHolidayPlageType(k, frmParent.TabDateWeekYYYYDay[d], 51, out typePlage) == 0)
                            && (s == 0 || frmParent.FnCheckHolidayPlageType(k, frmParent.TabDateWeekYYYYDay[d], 52, out typePlage) == 0))
                        {
                            // Post-increment: r is the free slot and the count grows by one.
                            int r = myTableCpt[d, s]++;
                            myTable[d, s, r] = frmParent.emp[k].FirstName + " " + frmParent.emp[k].LastName;
                            // FnFormatTime pads times before 10:00 with a space, so 830 and 1745
                            // give " 8:30-17:45".
                            myTableHours[d, s, r] = FnFormatTime(frmParent.emp[k].TabHourTTStartN[Place, d, s]) + "-" + FnFormatTime(frmParent.emp[k].TabHourTTEndN[Place, d, s]);
                            // Name mode colours a cell nested in the day's cell, background mode
                            // the day's cell itself (FnGenerateHTM).
                            if (frmParent.OnlineColorNames)
                            {
                                myTableColorStart[d, s, r] = "<table><tr><td bgcolor=\"" + frmParent.emp[k].getHexColor() + "\">";
                                myTableColorEnd[d, s, r] = "</td></tr></table>";
                            }
                            else if (frmParent.OnlineColorBackground)
                            {
                                // Background mode stores no end fragment: the "</td>" that
                                // FnGenerateHTM writes closes this cell.
                                myTableColorStart[d, s, r] = "<td bgcolor=\"" + frmParent.emp[k].getHexColor() + "\">";
                            }
                        }
                    }
                    // maxEmpPerCase ends as the highest count over all 21 day-section pairs.
                    if (myTableCpt[d, s] > maxEmpPerCase) { maxEmpPerCase = myTableCpt[d, s]; }
                }
            }

            // A column is as wide as the longest name, and at least as "Mercredi dd/MM".
            int width = Math.Max(MaxNameLenght, 14);
            // Header: place name, separator, then a blank cell over the label column.
            string text = frmParent.entr[Place].usualName + line + "\r\n" + "".PadRight(width) + "|";
            for (int d = 0; d < 7; d++)
            {
                text += (tabDayLbl[d] + " " + HolTabDateWeek[d]).PadRight(width) + "|";
            }
            for (int s = 0; s < 3; s++)
            {
                text += "\r\n" + tiret;
                // The section takes as many rows as its fullest day, at least one for its label.
                int rows = 1;
                for (int d = 0; d < 7; d++) { rows = Math.Max(rows, myTableCpt[d, s]); }
                for (int r = 0; r < rows; r++)
                {
                    // Each row becomes two text lines, names then hours. Only the first row
                    // carries the section label.
                    string names = "\r\n" + (r == 0 ? tabPlageLbl[s] : "").PadRight(width) + "|";
                    string hours = "\r\n" + "".PadRight(width) + "|";
                    for (int d = 0; d < 7; d++)
                    {
                        names += myTable[d, s, r].PadRight(width) + "|";
                        hours += myTableHours[d, s, r].PadRight(width) + "|";
                    }
                    text += names + hours;
                }
            }
            // Any edits made after BTNote are replaced here on every refill.
            TBDetail.Text = text + line;
        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Prints the text grid landscape after the user confirms the printer dialog; pages come
        /// from myPrintDocument_PrintPage.
        /// </summary>
        private void BTPrint_Click(object sender, EventArgs e)
        {
            PrintDocument docToPrint = new PrintDocument();
            PrintDialog opSettingsDialog = new PrintDialog();
            opSettingsDialog.Document = docToPrint;
            //page en paysage
            docToPrint.DefaultPageSettings.Landscape = true;

            docToPrint.PrintPage += new PrintPageEventHandler(myPrintDocument_PrintPage);
            // A fresh reader over the current text, including any edits made through BTNote, so
            // every print starts at the first line.
            myReader = new System.IO.StringReader(TBDetail.Text);
            indice = 0;
            if (opSettingsDialog.ShowDialog() == DialogResult.OK)
            {
                // Print raises PrintPage once per page until HasMorePages is false.
                docToPrint.Print();
            }
            opSettingsDialog.Dispose();
            docToPrint.Dispose();
        }

        /// <summary>
        /// Draws as many text lines as fit on one page, preceded by a week title; the shared reader
        /// carries the rest to later pages.
        /// </summary>
        private void myPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // taille du texte à imprimer en fonction de la taile du nom le plus long 
            Font printFont;
            // The font shrinks with the longest name: under 20 characters 9 pt, under 25 8 pt,
            // under 30 7 pt, otherwise 6.5 pt.
            if (MaxNameLenght < 20) { printFont = new Font("Courier New", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); }
            else if (MaxNameLenght < 25) { printFont = new Font("Courier New", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); }
            else if (MaxNameLenght < 30) { printFont = new Font("Courier New", 7, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); }
            else { printFont = new Font("Courier New", 6.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); }


            StringFormat format = new StringFormat();
            Graphics g = e.Graphics;
            float leftMargin, topMargin, yPos, nbLine;
            string line = null;

            nbLine = TBDetail.Lines.Length;

            // Drawing begins 10 units from the page corner. Only the bottom limit still comes from
            // MarginBounds.
            leftMargin = e.MarginBounds.Left;
            topMargin = e.MarginBounds.Top;
            topMargin = 10;
            leftMargin = 10;
            
            //parcoure les lignes à imprimer, jusqu'au bas de la page (la suite sur les pages suivantes)
            for (int i = 0; i <= nbLine && topMargin + (printFont.GetHeight(e.Graphics) * (i == 0 ? 2 : i + 1)) <= e.MarginBounds.Bottom && (line = myReader.ReadLine()) != null; i++)
            {  
                //première ligne : titre de la semaine
                if (i == 0)
                {
                        // The title takes row 0; i is then bumped so the line just read lands on
                        // row 1.
                        yPos = topMargin + (printFont.GetHeight(e.Graphics) * i);
                        g.DrawString("PLANNING POUR LA SEMAINE DU " + HolTabDateWeek[0] + " AU " + HolTabDateWeek[6], printFont,  Brushes.Black, leftMargin, yPos, format);
                        i++;
                }
                yPos = topMargin + (printFont.GetHeight(e.Graphics) * i);
                g.DrawString(line, printFont, Brushes.Black, leftMargin, yPos, format);
            }
            // Lines past the bottom margin are carried to the next page, under the title again.
            e.HasMorePages = myReader.Peek() != -1;
            // The font is created anew on each page and disposed here.
            format.Dispose();
            printFont.Dispose();
        }

        /// <summary>
        /// Unlocks the text once for free notes; they are printed by BTPrint but lost at the next
        /// refill.
        /// </summary>
        private void BTNote_Click(object sender, EventArgs e)
        {
            TBDetail.ReadOnly = false;
            BTNote.Enabled = false;
        }

        /// <summary>
        /// Turns an hhmm integer into "h:mm" padded to five characters. Values of 2400 or more lose
        /// 2400 once: 2530 gives 130, " 1:30". 45 gives " 0:45", 0 gives " 0:00", 1745 gives
        /// "17:45".
        /// </summary>
        private String FnFormatTime(int t)
        {
            String hor = "";

            if (t >= 2400) { t = t - 2400; }
            if (t.ToString().Length == 3) { hor = hor + " " + t.ToString().Substring(0, 1) + ":" + t.ToString().Substring(1, 2); }
            else if (t > 0 && t < 100) { hor = hor + " 0:" + t.ToString("00"); }
            else if (t == 0) { hor = hor + " 0:00"; }
            else { hor = hor + t.ToString().Substring(0, 2) + ":" + t.ToString().Substring(2, 2); }

            return hor;
        }

        private void BTExcel_Click(object sender, EventArgs e)
        {
            directPrint = false;
            FnGenerateXLS(this.Place);
        }

        private void BTExcelPrint_Click(object sender, EventArgs e)
        {
            directPrint = true;
            FnGenerateXLS(this.Place);
        }

        
        /// <summary>
        /// The week grid of the tables as a sheet: row 1 the place and the days, then for each
        /// section as many rows as its fullest day, one employee and his hours per cell, the
        /// section's label in column 1. Printed with directPrint, shown otherwise.
        /// </summary>
        private void FnGenerateXLS(int place)
        {
            // Each export starts a new Excel instance through COM interop.
            Excel.Application xlApp = new Excel.Application();
            Excel.Workbook xlWorkBook = xlApp.Workbooks.Add();
            Excel.Worksheet xlWorkSheet = (Excel.Worksheet)xlWorkBook.Worksheets.get_Item(1);
            string[] tabPlageLbl = new string[] { frmParent.LblPlage0, frmParent.LblPlage1, frmParent.LblPlage2 };

            xlWorkSheet.Cells[1, 1].Value2 = frmParent.entr[place].usualName;
            for (int d = 0; d < 7; d++)
            {
                xlWorkSheet.Cells[1, d + 2].Value2 = tabDayLbl[d] + " " + HolTabDateWeek[d];
            }
            // Row 1 is the header; each section row increments first, so the first section starts
            // at row 2.
            int row = 1;
            for (int s = 0; s < 3; s++)
            {
                int rows = 1;
                // Same row rule as the text grid: an empty section still takes one row, to carry
                // its label.
                for (int d = 0; d < 7; d++) { rows = Math.Max(rows, myTableCpt[d, s]); }
                for (int r = 0; r < rows; r++)
                {
                    row++;
                    xlWorkSheet.Cells[row, 1].Value2 = (r == 0 ? tabPlageLbl[s] : "");
                    for (int d = 0; d < 7; d++)
                    {
                        // An empty slot gives "", since both parts are blank and the result is
                        // trimmed.
                        xlWorkSheet.Cells[row, d + 2].Value2 = (myTable[d, s, r] + " " + myTableHours[d, s, r].Trim()).Trim();
                    }
                }
            }
            // Column 1 holds the labels, columns 2 to 8 the seven days.
            for (int c = 1; c <= 8; c++)
            {
                AutoFitColumn(xlWorkSheet, c);
            }
            xlWorkSheet.PageSetup.Orientation = Excel.XlPageOrientation.xlLandscape;

            // Depends on HTMOutputFile, which FnInitHTM sets in the constructor.
            XlsOutputFile = Path.Combine(frmParent.SavedApplicationPath, HTMOutputFile.Replace(".php", ".xml"));
            xlWorkBook.SaveAs(XlsOutputFile, Excel.XlFileFormat.xlXMLSpreadsheet);
            // The print path closes without saving again and quits Excel; the display path leaves
            // Excel running for the user.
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
            // The COM references are released sheet first, then workbook, then application.
            releaseObject(xlWorkSheet);
            releaseObject(xlWorkBook);
            releaseObject(xlApp);
        }

        /// <summary>
        /// Styles one column: 8 pt font, continuous borders, then a width fit done after the size
        /// change. Only the call for column 1 bolds row 1, which covers every column.
        /// </summary>
        public void AutoFitColumn(Excel.Worksheet ws, int col)
        {
            if (col == 1)
                ws.Cells[1, col].EntireRow.Font.Bold = true;
            ws.Cells[1, col].EntireColumn.Font.Size = 8;
            ws.Cells[1, col].EntireColumn.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            ws.Cells[1, col].EntireColumn.AutoFit();
        }

        /// <summary>
        /// Releases a COM reference. A failure is shown in a message box rather than thrown, so the
        /// remaining releases still run, and the collection in finally runs either way.
        /// </summary>
        private void releaseObject(object obj)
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


        internal void sendPlanningOnline()
        {
            // The PHP page is fully written and closed before the upload starts.
            this.FnGenerateHTM(this.HTMOutputDir + this.HTMOutputFile, true);

            // Receives the directory and file name separately, the client code and the parent's
            // getPlanningPHP result.
            ThreadUploadWeeklyHTML UploadToWeeklyHttp = new ThreadUploadWeeklyHTML(this.HTMOutputDir,this.HTMOutputFile,frmParent.CodeClientPerso,frmParent.getPlanningPHP());
            UploadToWeeklyHttp.FnStartThread();

        }

        private void showPlanningColored()
        {
            // The plain version has no PHP gate and no navigation links; its name takes "html" in
            // place of "php".
            this.FnGenerateHTM(this.HTMOutputDir + this.HTMOutputFile.Replace("php","html"), false);
            // Opens the written page with whatever program the shell associates with it.
            System.Diagnostics.Process.Start(this.HTMOutputDir + this.HTMOutputFile.Replace("php", "html"));
        }

        private void BTOnline_Click(object sender, EventArgs e)
        {
            // Disabled while the page is generated and the upload is started.
            BTOnline.Enabled = false;
            sendPlanningOnline();
            BTOnline.Enabled = true;
        }

        
        private void FnInitHTM()
        {
            // Rebuilt from empty on each call.
            this.HTMOutputFile = "";

            this.lblPlace = frmParent.entr[this.Place].usualName;
            // The prefix is the place name lowercased and stripped of accents. The date is the
            // year of the first day, then the MM and dd slices of HolTabDateWeek[0], giving
            // "name_yyyy-MM-dd.php".
            this.HTMOutputFile += this.FnRemoveAccent(this.lblPlace) + "_" + frmParent.TabDateYear[0] + "-" + this.HolTabDateWeek[0].Replace('/', '-').Substring(3, 2) + "-" + this.HolTabDateWeek[0].Replace('/', '-').Substring(0, 2) + ".php";

            LinkPlanning.Text = "http://planning.example/";
            // The link and client code show only off the cloud setting; on the cloud, the link
            // text comes from GetURLForPlanning and the open button is shown instead.
            LinkPlanning.Visible = LBLCodeClient.Visible = !settingMgr.isCloud;

            if ( settingMgr.isCloud) { 
                LinkPlanning.Text = settingMgr.GetURLForPlanning();
            }

            BTOpenOnlinePlanning.Visible = settingMgr.isCloud;

            LBLCodeClient.Text = "Votre code client: "+ frmParent.CodeClientPerso;
        }

        private void FnGenerateHTM(string fichout, bool addAuthenticationAndPHP)
        {

            // Rebuilds Monday from the year and the "dd/MM" slices; the dates must be normalized.
            DateTime date_formateDT = new DateTime(frmParent.TabDateYear[0], Int32.Parse(HolTabDateWeek[0].Substring(3, 2)), Int32.Parse(HolTabDateWeek[0].Substring(0, 2)));


            /* date pour la semaine suivante */
            date_formateDT = date_formateDT.AddDays(7);

            // The neighbour names reuse the text before the first '_' and the FnInitHTM date
            // format, so the links match the names of other weeks' uploads. DateTime handles month
            // and year rollover.
            String semaineSuivanteFilename = HTMOutputFile.Split('_')[0] + "_" + date_formateDT.ToString("yyyy-MM-dd") + ".php";
            /* -14 pour la semaine précedente */
            date_formateDT = date_formateDT.AddDays(-14);


            String semainePrec = HTMOutputFile.Split('_')[0] + "_" + date_formateDT.ToString("yyyy-MM-dd") + ".php";

            FileInfo newFile = new FileInfo(fichout);

            // false overwrites any earlier file of the same name.
            StreamWriter fichierOut = new StreamWriter(fichout, false, Encoding.Default);

            if (addAuthenticationAndPHP)
            {
                // Opens a PHP brace that only the "<?php } ?>" written at the end closes. Both
                // depend on the same flag and must stay paired. The content shows only to the
                // cookie of the client's own code.
                fichierOut.WriteLine("<?php  if(  $_COOKIE['brilatro_CodeClient']!=='" + frmParent.CodeClientPerso.Replace("\\", "\\\\").Replace("'", "\\'") + "' ){	 if ($CodeClient=='')   {    	   echo 'Code client manquant';		}  } else { $CodeClient=$_COOKIE['brilatro_CodeClient'];  ?> ");
            }

            // Makes WebKit browsers print the cell background colours.
            fichierOut.WriteLine("<style> body{-webkit-print-color-adjust:exact;} </style>");

            // Navigation row; without PHP the link cells stay empty and keep the layout.
            fichierOut.WriteLine("<table width=\"50%\" border=\"0\">");
            fichierOut.WriteLine("<tr>");
            fichierOut.WriteLine("	<td>");

            if (addAuthenticationAndPHP)
            {
                // Links are rooted at the client code's directory on the server.
                fichierOut.WriteLine("<a href=\"/" + WebUtility.HtmlEncode(frmParent.CodeClientPerso) + "/planning.php\">MENU</a>");
            }
            fichierOut.WriteLine("	</td>");
            fichierOut.WriteLine("</tr>");
            fichierOut.WriteLine("<tr>");
            fichierOut.WriteLine("	<td align=left>");

            if (addAuthenticationAndPHP)
            {
                fichierOut.WriteLine("<a href=\"/" + WebUtility.HtmlEncode(frmParent.CodeClientPerso) + "/" + WebUtility.HtmlEncode(semainePrec) + "\">Semaine Pr&eacutec&eacutedente</a>");
            }
            fichierOut.WriteLine("	</td>");
            fichierOut.WriteLine("	<td align=right>");
            if (addAuthenticationAndPHP)
            {
                fichierOut.WriteLine("<a href=\"/" + WebUtility.HtmlEncode(frmParent.CodeClientPerso) + "/" + WebUtility.HtmlEncode(semaineSuivanteFilename) + "\">Semaine Suivante</a>");
            }
            fichierOut.WriteLine("	</td>");
            fichierOut.WriteLine("</tr>");
            fichierOut.WriteLine("</table>");
            fichierOut.WriteLine("<br/>");

            fichierOut.WriteLine("<FONT face=\"Calibri\" size=5> ");
            fichierOut.WriteLine("<table width=\"100%\" border=\"0\">");
            fichierOut.WriteLine("    <tr>");
            // FnReplaceAccent also lowercases, so the place name appears in lower case; day
            // headers are fixed French labels.
            fichierOut.WriteLine("	<td bgcolor=\"Black\" align=center><b><font color=\"white\">" + this.FnReplaceAccent(this.lblPlace) + "</font></b></td>");
            fichierOut.WriteLine("	<td bgcolor=\"LightGrey\" align=center><b>Lundi " + this.HolTabDateWeek[0] + " </b></td>");
            fichierOut.WriteLine("	<td bgcolor=\"LightGrey\" align=center><b>Mardi " + this.HolTabDateWeek[1] + "</b></td>");
            fichierOut.WriteLine("	<td bgcolor=\"LightGrey\" align=center><b>Mercredi " + this.HolTabDateWeek[2] + "</b></td>");
            fichierOut.WriteLine("	<td bgcolor=\"LightGrey\" align=center><b>Jeudi " + this.HolTabDateWeek[3] + "</b></td>");
            fichierOut.WriteLine("	<td bgcolor=\"LightGrey\" align=center><b>Vendredi " + this.HolTabDateWeek[4] + "</b></td>");
            fichierOut.WriteLine("	<td bgcolor=\"LightGrey\" align=center><b>Samedi " + this.HolTabDateWeek[5] + "</b></td>");
            fichierOut.WriteLine("	<td bgcolor=\"LightGrey\" align=center><b>Dimanche " + this.HolTabDateWeek[6] + "</b></td>");
            fichierOut.WriteLine("</tr>");

            // One background colour per section, indexed by i.
            string[] rowColors = new string[] { "#B0E0E6", "#E6E6FA", "#FFF0F5" };


            for (int i = 0; i < 3; i++)	/* 3 sections */
            {
                // Every section gets maxEmpPerCase rows, unlike the text and the sheet, which use
                // each section's own fullest day. If no one works all week, no rows are written at
                // all.
                for (int j = 0; j < maxEmpPerCase; j++)
                {
                    fichierOut.WriteLine("<tr align=center bgcolor=" + rowColors[i] + ">");
                    fichierOut.WriteLine("<td >");
                    if (j == 0)
                    {
                        if (i == 0) { fichierOut.WriteLine("<b>" + this.FnReplaceAccent(this.frmParent.LblPlage0) + "</b>"); }
                        else if (i == 1) { fichierOut.WriteLine("<b>" + this.FnReplaceAccent(this.frmParent.LblPlage1) + "</b>"); }
                        else if (i == 2) { fichierOut.WriteLine("<b>" + this.FnReplaceAccent(this.frmParent.LblPlage2) + "</b>"); }
                    }
                    fichierOut.WriteLine("</td>");

                    for (int e = 0; e < 7; e++)	/* nb de jour par tableau = 7 */
                    {

                        bool baliseEcrite = false;

                        // Both colour modes store a fragment containing "td": name mode a nested
                        // table, background mode the day's own cell.
                        if (myTableColorStart[e, i, j] != null && myTableColorStart[e, i, j].Contains("td"))
                        {
                            // couleur trouvé
                            if (frmParent.OnlineColorBackground && !frmParent.OnlineColorNames)
                            {
                                fichierOut.WriteLine(myTableColorStart[e, i, j]);   // on colore uniquement le background du td
                                baliseEcrite = true;
                            }
                            else if (frmParent.OnlineColorNames)
                            {
                                fichierOut.WriteLine("<td>"); // si on colore le nom il faut pas imprimer la couleur dans le td
                                fichierOut.WriteLine(myTableColorStart[e, i, j]);      // et colorer uniquement le nom
                                baliseEcrite = true;
                            }
                            else
                            {
                                // A stored fragment under settings that now match neither mode
                                // falls back to a plain cell.
                                fichierOut.WriteLine("<td>");                      // pas de couleur voulu mais on imprime le td
                                baliseEcrite = true;
                            }
                        }
                        else
                        {
                            fichierOut.WriteLine("<td>");                      // pas de couleur voulu mais on imprime le td
                            baliseEcrite = true;
                        }

                        if (!baliseEcrite)
                        {
                            fichierOut.WriteLine("<td>");                      // pas de couleur voulu mais on imprime le td
                        }

                        // nom
                        fichierOut.WriteLine(WebUtility.HtmlEncode(myTable[e, i, j].Replace('|', ' ')));

                        // nouvelle ligne
                        fichierOut.WriteLine("<br/>");

                        // heures
                        fichierOut.WriteLine(WebUtility.HtmlEncode(myTableHours[e, i, j].Replace('|', ' ')));

                        // In name mode this closes the nested table; the following "</td>" closes
                        // the day's cell in every mode.
                        fichierOut.WriteLine(myTableColorEnd[e, i, j]);
                        fichierOut.WriteLine("</td>");
                    }

                    fichierOut.WriteLine("</tr>");
                }
            }


            fichierOut.WriteLine("</table>");
            fichierOut.WriteLine("</font>");

            if (addAuthenticationAndPHP)
            {
                // Closes the brace opened by the cookie check at the top.
                fichierOut.WriteLine("<?php } ?>");
            }
            // Close flushes the file, which the upload in sendPlanningOnline relies on.
            fichierOut.Close();
        }

        /* parcours la chaine et remplace les accents par leur code html */
        private String FnReplaceAccent(String chaine)
        {
            // Lowercases first. '&' is escaped before the entities below are added, so their own
            // '&' is not escaped again. Only these five accented letters are converted.
            chaine = chaine.ToLower();
            chaine = chaine.Replace("&", "&amp;");
            chaine = chaine.Replace("<", "&lt;");
            chaine = chaine.Replace(">", "&gt;");
            chaine = chaine.Replace("\"", "&quot;");
            chaine = chaine.Replace("é", "&eacute;");
            chaine = chaine.Replace("è", "&egrave;");
            chaine = chaine.Replace("à", "&agrave;");
            chaine = chaine.Replace("ê", "&ecirc;");
            chaine = chaine.Replace("ç", "&ccedil;");
            return chaine;
        }


        /* parcours la chaine et remplace les lettres accentuées par leur lettre sans accent */
        private String FnRemoveAccent(String chaine)
        {
            // Lowercases and strips the same five accents; spaces and other characters are kept,
            // as the result becomes a file name prefix.
            chaine = chaine.ToLower();
            chaine = chaine.Replace("é", "e");
            chaine = chaine.Replace("è", "e");
            chaine = chaine.Replace("à", "a");
            chaine = chaine.Replace("ê", "e");
            chaine = chaine.Replace("ç", "c");
            return chaine;
        }

        private void LinkPlanning_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            // Hands the link text to the shell, which opens a URL in the default browser.
            System.Diagnostics.Process.Start(LinkPlanning.Text);
                 
        }

        private void BTPrintHTML_Click(object sender, EventArgs e)
        {
            // Opens the full local page, managers included.
            showPlanningColored();
        }

        // REDUIRE AU MINIMUM LA SECTION DES MANAGERS DANS PLANNING
        private void BTPrintHTMLNoMgr_Click(object sender, EventArgs e)
        {
            // Refills without managers for the page, then refills with them so the text, printing
            // and Excel return to the full list. This also discards any notes typed after BTNote.
            FnFillTBDetail(false);
            showPlanningColored();
            FnFillTBDetail(true);
        }

        private void FrmSummaryWeek_Load(object sender, EventArgs e)
        {
            // On the cloud setting the upload button is hidden; BTOpenOnlinePlanning, shown by
            // FnInitHTM, takes its place.
            if (settingMgr.isCloud) { 
                BTOnline.Visible = false;
            }
        }

        private void BTOpenOnlinePlanning_Click(object sender, EventArgs e)
        {
            // Opens the cloud planning URL through the shell.
            System.Diagnostics.Process.Start(settingMgr.GetURLForPlanning());
        }
    }
}
