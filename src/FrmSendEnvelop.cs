/*
 * Builds a mail to the social secretariat from the parent window's letters for one month. On load,
 * each matching envelope's letters are read from disk into one text box per company, with all Type
 * 0 letters of an envelope placed ahead of its Type 1 letters, and tabs left empty are removed.
 * Three send buttons hand the content to the parent's mail routine: as plain text, as one Excel
 * workbook per company tab, or as one workbook per letter. Workbooks are built through Excel
 * interop, with one row per line and one cell per colon-separated part, and are saved in the
 * program's folder before being attached.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.IO;

namespace horaire
{
    public partial class FrmSendEnvelop : Form
    {
        /// <summary>
        /// Supplies company names, envelopes, mail settings, the save folder and the send routine.
        /// </summary>
        MainWindow frmParent;
        /// <summary>
        /// Month and year select envelopes; both are compared as text against the envelope's MM and
        /// YYYY.
        /// </summary>
        int month;
        int year;

        /// <summary>
        /// Path of the last workbook saved by FnGenerateXLS(string, string); each call overwrites
        /// it.
        /// </summary>
        string XlsOutputFile;
        /// <summary>
        /// Row count of the workbook being built. FnGenerateXLS sets it and AutoFitColumn reads it,
        /// so columns must be formatted only after all rows are written.
        /// </summary>
        int NbrLinesInXLS;

        public FrmSendEnvelop(MainWindow frmParent, int month, int year)
        {
            InitializeComponent();
            this.frmParent = frmParent;
            this.month = month;
            this.year = year;

            // Runs after InitializeComponent so the controls exist; Load later overwrites the tab
            // titles and recipient with the parent's values.
            frmParent.FnTranslateRecursive(this);
        }

        private void FrmSendEnvelop_Load(object sender, EventArgs e)
        {
            TPSoc1.Text = frmParent.NomSoc1;
            TPSoc2.Text = frmParent.NomSoc2;
            TPSoc3.Text = frmParent.NomSoc3;

            // The recipient is only prefilled; every send reads TBDest.Text, so the user's edits
            // are used.
            TBDest.Text = frmParent.MyEmail.SecretariatSocial;

            // Filling happens in Load, so empty tabs are removed before the form is first shown.
            FnGenerateEmailContent();
        }

        private void FnGenerateEmailContent()
        {
            // Two-digit month to match the envelope's MM text, e.g. 3 becomes "03" while 11 stays
            // "11".
            String MM = month.ToString();
            if (month < 10)
                MM = "0" + MM;

            for (int i = 0; i < frmParent.NbrEnvelop; i++)
            {
                // Null envelopes are skipped; the year is compared as its decimal string.
                if (frmParent.myEnvelop[i] != null && frmParent.myEnvelop[i].YYYY == year.ToString() && frmParent.myEnvelop[i].MM == MM)
                {
                    // Two passes per envelope put every Type 0 letter ahead of the Type 1 letters
                    // in each company's text. Letters of other types, or with a SocNr outside 0 to
                    // 2, are not shown.
                    for (int t = 0; t < frmParent.myEnvelop[i].NbrLettre; t++)
                    {
                        if (frmParent.myEnvelop[i].myLettre[t].Type == 0)
                        {
                            if (frmParent.myEnvelop[i].myLettre[t].SocNr == 0)
                                TBDetail1.Text += FnOpenFile(frmParent.myEnvelop[i].myLettre[t].path);
                            else if (frmParent.myEnvelop[i].myLettre[t].SocNr == 1)
                                TBDetail2.Text += FnOpenFile(frmParent.myEnvelop[i].myLettre[t].path);
                            else if (frmParent.myEnvelop[i].myLettre[t].SocNr == 2)
                                TBDetail3.Text += FnOpenFile(frmParent.myEnvelop[i].myLettre[t].path);
                        }
                    }

                    for (int t = 0; t < frmParent.myEnvelop[i].NbrLettre; t++)
                    {
                        if (frmParent.myEnvelop[i].myLettre[t].Type == 1)
                        {
                            if (frmParent.myEnvelop[i].myLettre[t].SocNr == 0)
                                TBDetail1.Text += FnOpenFile(frmParent.myEnvelop[i].myLettre[t].path);
                            else if (frmParent.myEnvelop[i].myLettre[t].SocNr == 1)
                                TBDetail2.Text += FnOpenFile(frmParent.myEnvelop[i].myLettre[t].path);
                            else if (frmParent.myEnvelop[i].myLettre[t].SocNr == 2)
                                TBDetail3.Text += FnOpenFile(frmParent.myEnvelop[i].myLettre[t].path);
                        }
                    }
                }
            }

            // Removing the page only hides it; its text box keeps an empty Text, which the send
            // buttons test in order to skip that company.
            if (TBDetail1.Text == String.Empty)
                TABCGen.Controls.Remove(TPSoc1);

            if (TBDetail2.Text == String.Empty)
                TABCGen.Controls.Remove(TPSoc2);

            if (TBDetail3.Text == String.Empty)
                TABCGen.Controls.Remove(TPSoc3);
        }

        private String FnOpenFile(String path)
        {
            // Stays empty when the file is missing or reading fails, so such a letter adds nothing
            // to the tab text.
            String ret = String.Empty;
            System.IO.FileInfo fi = new System.IO.FileInfo(path);
            if (fi.Exists)
            {
                try
                {
                    FileStream fs = new FileStream(path, FileMode.Open);
                    StreamReader sr = new StreamReader(fs, System.Text.Encoding.Default);

                    ret = sr.ReadToEnd();

                    sr.Close();
                    fs.Close();
                }
                catch (Exception ex)
                {
                    // The message includes the exception details. ret stays empty and the caller
                    // carries on.
                    MessageBox.Show("Erreur pendant l'ouverture de " + path + "\r\n" + ex);
                }
            }

            return ret;
        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// FileToAttach serves the per-company send (slots 0 to 2), and FileToAttachPath the
        /// per-letter send. Each array is passed whole to the send routine.
        /// </summary>
        String[] FileToAttach = new String[99];
        String[] FileToAttachPath = new String[99];
        private void BTSend_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Voulez vous envoyer les informations ci-dessous au secrétariat social par email ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                String ToSend = String.Empty;

                // Each non-empty company text is prefixed by a line break, so two filled tabs give
                // "\r\n" + text1 + "\r\n" + text2.
                if (TBDetail1.Text != String.Empty)
                    ToSend += "\r\n" + TBDetail1.Text;

                if (TBDetail2.Text != String.Empty)
                    ToSend += "\r\n" + TBDetail2.Text;

                if (TBDetail3.Text != String.Empty)
                    ToSend += "\r\n" + TBDetail3.Text;

                if (ToSend != String.Empty)
                {
                    // The plain-text send passes an empty attachment list.
                    frmParent.FnSendEmailEnvelop(TBTitle.Text, ToSend, TBDest.Text, new String[0]);
                }
                else
                {
                    MessageBox.Show("Il n'y a rien à envoyer", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Sets a 9-point font and continuous borders on the whole column, bolds heading rows, then
        /// sizes the column to its content.
        /// </summary>
        public void AutoFitColumn(Microsoft.Office.Interop.Excel.Worksheet ws, int col)
        {
            ws.Cells[1, col].EntireColumn.Font.Size = 9;
            ws.Cells[1, col].EntireColumn.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;

            for (int i = 1; i <= NbrLinesInXLS; i++)
            {
                String content = ws.Cells[i, col].Text;
                // Row 1, and rows containing "DIMANCHE" but not "DIMANCHES", "DATE", or "résumé"
                // in any case, are bolded across the whole row. Because the scan repeats for each
                // column, a row is bolded if any of its columns matches.
                if ((content.Contains("DIMANCHE") && !content.Contains("DIMANCHES")) || content.Contains("DATE") || content.ToLower().Contains("résumé") || i == 1)
                {
                    ws.Cells[i, col].EntireRow.Font.Bold = true;
                    ws.Cells[i, col].EntireRow.Font.Size = 9;
                }
            }
           
            // AutoFit comes last, so widths reflect the final font size and bolding.
            ws.Cells[1, col].EntireColumn.AutoFit();
        }

        /// <summary>
        /// The text of the company's tab as a workbook named after the company; returns its path.
        /// </summary>
        private string FnGenerateXLS(int soc)
        {
            // soc 0 and 1 pick the first two tabs; any other value falls through to the third.
            if (soc == 0)
                return FnGenerateXLS(TBDetail1.Text, frmParent.NomSoc1);
            else if (soc == 1)
                return FnGenerateXLS(TBDetail2.Text, frmParent.NomSoc2);
            return FnGenerateXLS(TBDetail3.Text, frmParent.NomSoc3);
        }

        /// <summary>
        /// The text of one letter as a workbook named baseName; returns its path.
        /// </summary>
        private string FnGenerateEmailXLSFile(int SocNr, string letterPath, string baseName)
        {
            return FnGenerateXLS(FnOpenFile(letterPath), baseName);
        }

        /// <summary>
        /// One row per line of text, one cell per ':'-separated part, saved beside the program as
        /// baseName.xml for the mail.
        /// </summary>
        private string FnGenerateXLS(string text, string baseName)
        {
            // Starts a new Excel instance for each workbook; it is quit and its objects released
            // before returning.
            Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook xlWorkBook = xlApp.Workbooks.Add();
            Microsoft.Office.Interop.Excel.Worksheet xlWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlWorkBook.Worksheets.get_Item(1);
            int nbrCol = 0;
            NbrLinesInXLS = 0;
            // Splits on CRLF only and keeps empty entries, so blank lines become empty rows. For
            // example, "A : 8h : B" fills columns 1 to 3 with "A", "8h" and "B".
            foreach (string txtLine in text.Split(new string[] { "\r\n" }, StringSplitOptions.None))
            {
                NbrLinesInXLS++;
                string[] cells = txtLine.Split(':');
                for (int c = 0; c < cells.Length; c++)
                {
                    xlWorkSheet.Cells[NbrLinesInXLS, c + 1].Value2 = cells[c].Trim();
                }
                // Tracks the widest line, so every column that received a value gets formatted.
                nbrCol = Math.Max(nbrCol, cells.Length);
            }
            for (int c = 1; c <= nbrCol; c++)
            {
                AutoFitColumn(xlWorkSheet, c);
            }
            // The file name is baseName with surrounding spaces trimmed, and the workbook is
            // written in XML Spreadsheet format under a .xml extension.
            XlsOutputFile = Path.Combine(frmParent.SavedApplicationPath, baseName.Trim() + ".xml");
            xlWorkBook.SaveAs(XlsOutputFile, Microsoft.Office.Interop.Excel.XlFileFormat.xlXMLSpreadsheet);
            // Closed without saving again, since SaveAs has already written the file.
            xlWorkBook.Close(false);
            xlApp.Quit();
            // Released in reverse order of creation: sheet, then workbook, then application.
            releaseObject(xlWorkSheet);
            releaseObject(xlWorkBook);
            releaseObject(xlApp);
            return XlsOutputFile;
        }

        /// <summary>
        /// Releases the wrapper when obj is a COM object and reports any failure in a message box.
        /// A garbage collection is forced in every case.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(obj))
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
        
        private void BTSendXLS_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Voulez vous envoyer les informations ci-dessous au secrétariat social par email ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                // Clears the first ten slots so files from an earlier click are dropped; slots 0
                // to 2 are then refilled only for companies that have text.
                for (int i = 0; i < 10; i++)
                    FileToAttach[i] = string.Empty;

                String ToSend = String.Empty;

                // The body is a fixed greeting; the monthly content travels only in the
                // attachments.
                ToSend += "\r\nBonjour,\r\nVeuillez trouver nos rapports mensuels ci-joints à ce mail";

                if (TBDetail1.Text != String.Empty)
                {
                    // Each company's workbook goes into the slot of its index, so the slots of
                    // empty companies stay empty strings.
                    FileToAttach[0] = FnGenerateXLS(0);
                }

                 if (TBDetail2.Text != String.Empty)
                 {
                    FileToAttach[1] = FnGenerateXLS(1);
                 }

                 if (TBDetail3.Text != String.Empty)
                 {
                     FileToAttach[2] = FnGenerateXLS(2);
                }

                // ToSend always holds the greeting; a mail goes out only with a company's file.
                if (FileToAttach[0] + FileToAttach[1] + FileToAttach[2] != String.Empty)
                {
                    frmParent.FnSendEmailEnvelop(TBTitle.Text, ToSend, TBDest.Text, FileToAttach);
                }
                else
                {
                    MessageBox.Show("Il n'y a rien à envoyer", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

        }

        /// <summary>
        /// Generates one workbook per letter of the selected month, filling FileToAttachPath from
        /// slot 0 onward with no gaps; indexMail counts the files written.
        /// </summary>
        private void FnGenerateEmailXLS()
        {
            String MM = month.ToString();
            if (month < 10)
                MM = "0" + MM;

            // All 99 slots are reset, so unused ones are empty strings when the array is sent.
            for (int j = 0; j < 99; j++)
                FileToAttachPath[j] = string.Empty;

            Int32 indexMail = 0;
            for (int i = 0; i < frmParent.NbrEnvelop; i++)
            {
                if (frmParent.myEnvelop[i] != null && frmParent.myEnvelop[i].YYYY == year.ToString() && frmParent.myEnvelop[i].MM == MM)
                {
                    for (int t = 0; t < frmParent.myEnvelop[i].NbrLettre; t++)
                    {
                        // Type 0 letters are named after their company plus a suffix taken from
                        // the third dot-separated part of the path. For example, a path splitting
                        // into "a", "b", "1", "txt" adds "_Etudiants".
                        if (frmParent.myEnvelop[i].myLettre[t].Type == 0)
                        {
                            String base_soc = String.Empty;
                            if (frmParent.myEnvelop[i].myLettre[t].SocNr == 0)
                                base_soc = frmParent.NomSoc1;
                            else if (frmParent.myEnvelop[i].myLettre[t].SocNr == 1)
                                base_soc = frmParent.NomSoc2;
                            else if (frmParent.myEnvelop[i].myLettre[t].SocNr == 2)
                                base_soc = frmParent.NomSoc3;

                            if (frmParent.myEnvelop[i].myLettre[t].path.Split('.')[2] == "0")
                                base_soc += "_Employes";
                            else if (frmParent.myEnvelop[i].myLettre[t].path.Split('.')[2] == "1")
                                base_soc += "_Etudiants";
                            else if (frmParent.myEnvelop[i].myLettre[t].path.Split('.')[2] == "2")
                                base_soc += "_Extras";

                            FileToAttachPath[indexMail] = FnGenerateEmailXLSFile( frmParent.myEnvelop[i].myLettre[t].SocNr,frmParent.myEnvelop[i].myLettre[t].path, base_soc);
                            indexMail++;
                        }

                    }

                    for (int t = 0; t < frmParent.myEnvelop[i].NbrLettre; t++)
                    {
                        // Type 1 letters are named from PNom and Nom, then a suffix from the
                        // fourth dot-separated part of the path, then the company name. They are
                        // handled after all Type 0 letters of the same envelope.
                        if (frmParent.myEnvelop[i].myLettre[t].Type == 1)
                        {
                            String base_soc = frmParent.myEnvelop[i].myLettre[t].PNom + "_" + frmParent.myEnvelop[i].myLettre[t].Nom;
                            if (frmParent.myEnvelop[i].myLettre[t].path.Split('.')[3] == "0")
                                base_soc += "_Employe";
                            else if (frmParent.myEnvelop[i].myLettre[t].path.Split('.')[3] == "1")
                                base_soc += "_Etudiant";
                            else if (frmParent.myEnvelop[i].myLettre[t].path.Split('.')[3] == "2")
                                base_soc += "_Extra";
                            
                            if (frmParent.myEnvelop[i].myLettre[t].SocNr == 0)
                                base_soc += "_" + frmParent.NomSoc1;
                            else if (frmParent.myEnvelop[i].myLettre[t].SocNr == 1)
                                base_soc += "_" + frmParent.NomSoc2;
                            else if (frmParent.myEnvelop[i].myLettre[t].SocNr == 2)
                                base_soc += "_" + frmParent.NomSoc3;

                            FileToAttachPath[indexMail] = FnGenerateEmailXLSFile(frmParent.myEnvelop[i].myLettre[t].SocNr, frmParent.myEnvelop[i].myLettre[t].path, base_soc);
                            indexMail++;
                        }
                    }
                }
            }
        }

        private void BTSendXLSBis_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Voulez vous envoyer les informations ci-dessous au secrétariat social par email ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                FnGenerateEmailXLS();
                
                    String ToSend = String.Empty;
                    ToSend += "\r\nBonjour,\r\nVeuillez trouver nos rapports mensuels ci-joints à ce mail";
                // Slots fill consecutively from 0, so slot 0 is non-empty exactly when at least
                // one letter produced a workbook.
                if (FileToAttachPath[0] != String.Empty)
                {
                    frmParent.FnSendEmailEnvelop(TBTitle.Text, ToSend, TBDest.Text, FileToAttachPath);
                }
                else
                {
                    MessageBox.Show("Il n'y a rien à envoyer", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                
            }
        }
    }
}
