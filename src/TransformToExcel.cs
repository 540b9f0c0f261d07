using System;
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

        internal TransformToExcel(string StartupPath, string FileName, string str, bool print,
            bool show, bool PrintLandscape)
        {
            new TransformToExcel(StartupPath, FileName, str, print, show, PrintLandscape, false, false);
        }

        private void FnGenerateXLS(string str, int f)
        { }

        //Function to release object
        private void releaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                Console.WriteLine("Exception Occured while releasing object " + ex.ToString());
            }
            finally
            {
                // Runs whether or not the release threw, so a collection follows every call.
                GC.Collect();
            }
        }

        /// <summary>
        /// Font and borders are set before AutoFit so the width is measured with the 7-point
        /// Verdana text; col is 1-based, as Excel cells are.
        /// </summary>
        public void AutoFitColumn(Excel.Worksheet ws, int col)
        {
            ((Excel.Range)ws.Cells[1, col]).EntireColumn.Font.Size = 7;
            ((Excel.Range)ws.Cells[1, col]).EntireColumn.Font.Name = (object)("Verdana");
            ((Excel.Range)ws.Cells[1, col]).EntireColumn.Borders.LineStyle = (object)Excel.XlLineStyle.xlContinuous;
            ((Excel.Range)ws.Cells[1, col]).EntireColumn.AutoFit();
        }

        /// <summary>
        /// Returns true for even numbers, including zero and negative even values.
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
            // Stays an empty string until a PDF path is assigned.
            return PDFPath;
        }
        internal string getFilePath()
        {
            // Null until an output file is assigned, since the field has no initialiser.
            return XlsOutputFile;
        }
    }
}
