/*
 * Turns text into an Excel worksheet by COM automation, with one row per CRLF line and one cell
 * per ':'-separated part. The constructor does all the work: it records the flags and output
 * paths, then FnGenerateXLS fills and formats the sheet through AutoFitColumn. That method saves
 * the sheet as an XML Spreadsheet, optionally exports a PDF, prints or shows it, and passes each
 * COM object to releaseObject.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;

namespace horaire
{
    partial class TransformToExcel
    {
        private string PDFPath = "";
        private string XlsOutputFile;
        private int option;
        private int NbrLinesInXLS;
        private bool print;
        private bool show;
        private bool PrintLandscape;
        private bool pdf;

        internal TransformToExcel(string StartupPath, string FileName, string str, bool print,
            bool show, bool PrintLandscape)
            : this(StartupPath, FileName, str, print, show, PrintLandscape, false, false)
        {
        }

        /// <summary>
        /// The file is written under StartupPath as FileName.xml; with pdf, a PDF of it goes beside
        /// it as FileName.pdf, and show then opens the PDF instead of the workbook.
        /// </summary>
        internal TransformToExcel(string StartupPath, string FileName, string str, bool print,
            bool show, bool PrintLandscape, bool pdf, bool log)
        {
            this.print = print;
            this.show = show;
            this.PrintLandscape = PrintLandscape;
            this.pdf = pdf;
            XlsOutputFile = Path.Combine(StartupPath, FileName + ".xml");
            if (pdf)
            {
                PDFPath = Path.Combine(StartupPath, FileName + ".pdf");
            }
            // Every field the method reads must be set before this call, since the whole workbook
            // is built here.
            FnGenerateXLS(str, option);
        }

        /// <summary>
        /// One row per line of str, one cell per ':'-separated part (the blanks that align the
        /// text on screen are trimmed).
        /// </summary>
        private void FnGenerateXLS(string str, int f)
        {
            Excel.Application xlApp = new Excel.Application();
            Excel.Workbook xlWorkBook = xlApp.Workbooks.Add();
            Excel.Worksheet xlWorkSheet = (Excel.Worksheet)xlWorkBook.Worksheets.get_Item(1);

            int nbrCol = 0;
            NbrLinesInXLS = 0;
            // Splits on CRLF only and keeps empty entries, so "a : b\r\nc\r\n" yields three rows:
            // "a" and "b", then "c", then one empty cell, and nbrCol ends at 2.
            foreach (string line in str.Split(new string[] { "\r\n" }, StringSplitOptions.None))
            {
                NbrLinesInXLS++;
                string[] cells = line.Split(':');
                for (int c = 0; c < cells.Length; c++)
                {
                    ((Excel.Range)xlWorkSheet.Cells[NbrLinesInXLS, c + 1]).Value2 = cells[c].Trim();
                }
                nbrCol = Math.Max(nbrCol, cells.Length);
            }
            for (int c = 1; c <= nbrCol; c++)
            {
                AutoFitColumn(xlWorkSheet, c);
            }
            if (PrintLandscape)
            {
                xlWorkSheet.PageSetup.Orientation = Excel.XlPageOrientation.xlLandscape;
            }

            xlWorkBook.SaveAs(XlsOutputFile, Excel.XlFileFormat.xlXMLSpreadsheet);
            if (pdf)
            {
                // With show set, the exported PDF opens in the default viewer, which is why show
                // then no longer keeps Excel open below.
                xlWorkBook.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF, PDFPath, OpenAfterPublish: show);
            }
            if (print)
            {
                xlWorkSheet.PrintOut();
            }
            // Excel stays running and visible only when the workbook itself is to be shown;
            // otherwise the workbook closes without saving again, since the file is already
            // written, and Excel quits.
            if (show && !pdf)
            {
                xlApp.Visible = true;
            }
            else
            {
                xlWorkBook.Close(false);
                xlApp.Quit();
            }
            releaseObject(xlWorkSheet);
            releaseObject(xlWorkBook);
            releaseObject(xlApp);
        }

        //Function to release object
        private void releaseObject(object obj)
        {
            try
            {
                // Non-COM objects are skipped, and ReleaseComObject lowers the runtime wrapper's
                // reference count.
                if (Marshal.IsComObject(obj))
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                // Failures are written to the console and swallowed, so cleanup never stops the
                // caller.
                Console.WriteLine("Exception Occured while releasing object " + ex.ToString());
            }
            finally
            {
                // Runs a full collection on every call, three times per generated file.
                GC.Collect();
            }
        }

        /// <summary>
        /// Applies 7-point Verdana and continuous borders to the whole column before AutoFit, so
        /// the width is measured with the final font.
        /// </summary>
        public void AutoFitColumn(Excel.Worksheet ws, int col)
        {
            ((Excel.Range)ws.Cells[1, col]).EntireColumn.Font.Size = 7;
            ((Excel.Range)ws.Cells[1, col]).EntireColumn.Font.Name = "Verdana";
            ((Excel.Range)ws.Cells[1, col]).EntireColumn.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            ((Excel.Range)ws.Cells[1, col]).EntireColumn.AutoFit();
        }

        /// <summary>
        /// Returns true for even numbers, negative ones included, since -4 % 2 is 0 while -3 % 2 is
        /// -1.
        /// </summary>
        private bool CheckOddEven(int num)
        {
            if (num % 2 == 0)
                return true;
            else
                return false;
    }

        internal string getPDFPath()
        {
            return PDFPath;
        }
        internal string getFilePath()
        {
            return XlsOutputFile;
        }
    }
}
