/*
 * Runs a dialog that copies schedule files (names ending in cal, under data\historic\) and
 * employee files (listeEmploye.dat and the files it lists, under data\) between the program's data
 * folders and a folder the user picks. The constructor's Option picks the direction: 0 imports, 1
 * exports. BTStart_Click does all the work, branching first on the Employés checkbox and then on
 * Option. Schedule files are read as consecutive 9-line blocks, one per place, and the place
 * combo's selected index chooses the block. A successful import sets RestartPGM, so BTClose_Click
 * then closes the main window instead of only this form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace horaire
{
    /// <summary>
    /// Modal-style form with no control box: the Fermer button is the only way out, and it decides
    /// between closing the form and shutting the main window down.
    /// </summary>
    public class FrmImportExportData : Form
    {
        /// <summary>
        /// Direction chosen at construction: 0 imports into the local data folders, 1 exports out
        /// of them; any other value leaves BTStart_Click doing nothing beyond the empty-path check.
        /// </summary>
        private int Option;
        /// <summary>
        /// Main window that supplies the place list, the active place count used to size schedule
        /// files, translation, and the ForceClose flag set before shutdown.
        /// </summary>
        private MainWindow frmParent;
        private DateTime date;
        /// <summary>
        /// Set only after an import reports success; BTClose_Click reads it to decide whether the
        /// whole program must close so the imported files are reloaded on restart.
        /// </summary>
        private bool RestartPGM;
        /// <summary>
        /// Cleared at the start of a schedule import and set to 1 when a copy throws; the employee
        /// import also sets it in its catch.
        /// </summary>
        private int theError;
        private System.ComponentModel.IContainer components;
        private FolderBrowserDialog FBDImportExport;
        private Button BTClose;
        private TextBox TXTBSummary;
        private Button BTStart;
        private TextBox TBPath;
        private Button BTSelectPath;
        private ComboBox CBPlace;
        private DateTimePicker DTPStart;
        private DateTimePicker DTPStop;
        private Label LBLDebut;
        private Label LBLFin;
        private Label label3;
        private CheckBox CKBCopyALL;
        private CheckBox CKBEmp;
        private GroupBox GBHoraire;
        private string LogFileDesktop = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "easyhour_backup_log.txt");

        /// <param name="Option"></param>
        /// 0 for import
        /// 1 for export
        public FrmImportExportData(MainWindow frmParent, int Option)
        {
            // Controls must exist before the combo is filled and before the parent walks the
            // control tree to translate texts.
            this.InitializeComponent();
            this.frmParent = frmParent;
            this.Option = Option;
            this.FnFillCBPlace();
            // Translation runs after the combo is filled, so the tree it walks already contains
            // the place names.
            this.frmParent.FnTranslateRecursive(this);
        }

        /// <summary>
        /// Fills the place combo from the parent's entr array, stopping at the active place count
        /// and skipping indexes past the array end or holding null.
        /// </summary>
        private void FnFillCBPlace()
        {
            this.CBPlace.Items.Clear();
            // Because null entries are skipped, a combo index equals the entr index only when no
            // earlier entry is null; the combo index is what BTStart_Click uses as the block
            // number.
            for (int i = 0; i < this.frmParent.NbrActivePlaceDALDENIA; i++)
            {
                if (i < this.frmParent.entr.Length && this.frmParent.entr[i] != null)
                {
                    this.CBPlace.Items.Add(this.frmParent.entr[i].officialName);
                }
            }
            // Needs at least one item; with an empty combo, setting index 0 throws.
            this.CBPlace.SelectedIndex = 0;
        }

        /// <summary>
        /// Closing the form only hides this dialog, unless an import has finished, in which case
        /// the program must restart to pick up the new files.
        /// </summary>
        private void BTClose_Click(object sender, EventArgs e)
        {
            if (this.RestartPGM)
            {
                if (MessageBox.Show("Importation terminées. Le programme va maintenant être fermé\r\nVeuillez ensuite le relancer", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.OK)
                {
                    // ForceClose is set before Close so the main window can tell this shutdown
                    // apart from an ordinary one.
                    this.frmParent.ForceClose = 1;
                    this.frmParent.Close();
                }
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Shows full day names in the date pickers and adapts the form to the direction, since
        /// only export uses a date range.
        /// </summary>
        private void FrmImportExportData_Load(object sender, EventArgs e)
        {
            this.DTPStart.CustomFormat = "dd MMMM yyyy";
            this.DTPStart.Format = DateTimePickerFormat.Custom;
            this.DTPStop.CustomFormat = "dd MMMM yyyy";
            this.DTPStop.Format = DateTimePickerFormat.Custom;

            #region Select Export or import
            if(this.Option == 0)
            {
                this.BTSelectPath.Text = "Source";
                this.BTStart.Text = "Importer";
                // Import never reads the dates, so the pickers and their labels are hidden.
                this.DTPStart.Visible = false;
                this.DTPStop.Visible = false;
                this.LBLDebut.Visible = false;
                this.LBLFin.Visible = false;
            }
            else if (this.Option == 1)
            {
                this.BTSelectPath.Text = "Destination";
                this.BTStart.Text = "Exporter";
                this.DTPStart.Visible = true;
                this.DTPStop.Visible = true;
                this.LBLDebut.Visible = true;
                this.LBLFin.Visible = true;
            }

            #endregion

        }

        /// <summary>
        /// The dialog result is not checked; a cancel copies whatever SelectedPath already held,
        /// empty at first, and BTStart_Click rejects an empty path.
        /// </summary>
        private void BTSelectPath_Click(object sender, EventArgs e)
        {
            this.FBDImportExport.ShowDialog();
            this.TBPath.Text = this.FBDImportExport.SelectedPath;
        }

        /// <summary>
        /// Four branches: schedule import, schedule export, employee import and employee export,
        /// chosen by CKBEmp and Option. The checkbox CKBCopyALL switches schedule transfers between
        /// whole files and a single place block.
        /// </summary>
        private void BTStart_Click(object sender, EventArgs e)
        {
            // TBPath is read-only, so it is empty only when no folder has been picked yet.
            if (this.TBPath.Text == "")
            {
                string what = string.Empty;
                if (this.Option == 0)
                {
                    what = "source";
                }
                else if (this.Option == 1)
                {
                    what = "destination";
                }
                MessageBox.Show("Veuillez vérifier la " + what, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (!this.CKBEmp.Checked)
            {
                if (this.Option == 0)
                {
                    if (MessageBox.Show("Les données actuelles vont être remplacées par les données contenues dans " + this.TBPath.Text + " ! \r\nVeuillez confirmer.", "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The pattern matches names ending in cal in the top level of the chosen
                        // folder only; subfolders are not searched.
                        string SearchPattern = "*cal";
                        // A relative path, so it resolves against the process working directory.
                        string Destination = "data\\historic\\";
                        string Path = this.TBPath.Text;
                        ArrayList MyFiles = new ArrayList();
                        DirectoryInfo di = new DirectoryInfo(Path); 
                        GetFiles(di, SearchPattern, ref MyFiles);

                        this.TXTBSummary.Text = "Liste d'erreurs";
                        theError = 0;

                        foreach (string s in MyFiles)
                        {
                            FileInfo fi = new FileInfo(s);
                            // Whole-file mode: each source file must hold at least one 9-line
                            // block per active place before it overwrites the local file of the
                            // same name.
                            if (this.CKBCopyALL.Checked)
                            {
                                #region Check
                                FileStream fs = new FileStream(System.IO.Path.Combine(Path, fi.Name), FileMode.Open);
                                StreamReader sr = new StreamReader(fs);

                                    bool theEnd = false;
                                    // For example, with 3 active places the loop reads 27 lines; a
                                    // 26-line file returns null on the 27th read and is rejected.
                                    // Longer files pass, and extra lines are copied too.
                                    for (int i = 0; !theEnd && i < this.frmParent.NbrActivePlace * 9; i++)
                                    {
                                        string line = sr.ReadLine();
                                        if (line == null)
                                        {
                                            theEnd = true;
                                        }
                                    }
                                    sr.Close();
                                    fs.Close();

                                    if (theEnd == true)
                                    {
                                        // Content errors are only listed in the summary box; they
                                        // do not touch theError, so the import can still be
                                        // reported as finished.
                                        this.TXTBSummary.Text = this.TXTBSummary.Text + "\r\n" + fi.Name + ": Erreur : Contenu incorrect";
                                    }
                                    else
                                    {
                                        fi.CopyTo(System.IO.Path.Combine(Destination, fi.Name), true);
                                    }

                                #endregion
                            }
                            else
                            {
                                // Declared outside the try so the finally block can close them
                                // whatever branch threw.
                                StreamReader srSource = null;
                                StreamWriter sw = null;
                                try
                                {
                                    bool existeDest = false;
                                    FileInfo f = new FileInfo(System.IO.Path.Combine(Destination, fi.Name));

                                    // Single-place mode: the source is expected to hold just one
                                    // 9-line block, as written by a single-place export, and it
                                    // replaces the block at the selected index in the local file.
                                    if (f.Exists)
                                    {
                                        #region Write a existing file
                                        FileStream fs = new FileStream(System.IO.Path.Combine(Destination, fi.Name), FileMode.Open);
                                        StreamReader sr = new StreamReader(fs);
                                        FileStream fsSource = new FileStream(System.IO.Path.Combine(Path, fi.Name), FileMode.Open);
                                        srSource = new StreamReader(fsSource);

                                        // The new content goes to a _temp file next to the
                                        // original, so the original is only overwritten once the
                                        // whole new file has been written.
                                        string target = System.IO.Path.Combine(Destination, fi.Name + "_temp");

                                            // existeDest is false here, so the temp file is always
                                            // created fresh rather than appended to.
                                            sw = new StreamWriter(target, existeDest, System.Text.Encoding.Default);

                                            bool theEnd = false;
                                            for (int i = 0; !theEnd && i < this.CBPlace.SelectedIndex * 9; i++)
                                            {
                                                string line = sr.ReadLine();
                                                sw.WriteLine(line);
                                            }
                                            theEnd = false;
                                            // Takes up to the first 9 lines of the source file,
                                            // which become the selected place's new block; a
                                            // shorter source leaves a short block.
                                            for (int i = 0; !theEnd && i < 9; i++)
                                            {
                                                string line = srSource.ReadLine();
                                                if (line == null)
                                                {
                                                    theEnd = true;
                                                }
                                                else
                                                {
                                                    sw.WriteLine(line);
                                                }

                                            }
                                            theEnd = false;
                                            // Reads and drops the old 9-line block of the selected
                                            // place so it is not written twice.
                                            for (int i = 0; !theEnd && i < 9; i++)
                                            {
                                                string line = sr.ReadLine();
                                                if (line == null)
                                                {
                                                    theEnd = true;
                                                }
                                            }
                                            theEnd = false;
                                            // Copies every remaining line, i.e. the blocks of the
                                            // places after the selected one.
                                            while (!theEnd)
                                            {
                                                string line = sr.ReadLine();
                                                if (line == null)
                                                {
                                                    theEnd = true;
                                                }
                                                else
                                                {
                                                    sw.WriteLine(line);
                                                }

                                            }

                                            // All streams must be closed before the temp file is
                                            // copied over the original, which is still open for
                                            // reading until here.
                                            srSource.Close();
                                            sr.Close();
                                            fsSource.Close();
                                            fs.Close();
                                            sw.Close();

                                            string targetName = fi.Name + "_temp";
                                            FileInfo f2 = new FileInfo(System.IO.Path.Combine(Destination, targetName));

                                            // Strips _temp to get back the original name; a name
                                            // that itself contains _temp would lose that part too.
                                            targetName = targetName.Replace("_temp", "");

                                            f2.CopyTo(System.IO.Path.Combine(Destination, targetName), true);

                                            f2.Delete();

                                        #endregion
                                    }
                                    else
                                    {
                                        #region Creates a non-existing file
                                        // No local file yet: a complete file is built, padding
                                        // every other place with the first 9 lines of dummy.cal
                                        // from the same historic folder.
                                        FileStream fsSource = new FileStream(System.IO.Path.Combine(Path, fi.Name), FileMode.Open);
                                        srSource = new StreamReader(fsSource);
                                        string target = System.IO.Path.Combine(Destination, fi.Name);

                                        sw = new StreamWriter(target, existeDest, System.Text.Encoding.Default);

                                        bool theEnd = false;
                                        // dummy.cal is reopened for each earlier place, so every
                                        // padding block is the same 9 lines; a missing dummy.cal
                                        // throws and lands in the catch.
                                        for (int i = 0; !theEnd && i < this.CBPlace.SelectedIndex; i++)
                                        {
                                            FileStream fsSourcedum = new FileStream(System.IO.Path.Combine(Destination, "dummy.cal"), FileMode.Open);
                                            StreamReader srSourcedum = new StreamReader(fsSourcedum);
                                            for (int j = 0; j < 9; j++)
                                            {
                                                string line = srSourcedum.ReadLine();
                                                sw.WriteLine(line);
                                            }
                                            fsSourcedum.Close();
                                            srSourcedum.Close();
                                        }
                                        theEnd = false;
                                        for (int i = 0; !theEnd && i < 9; i++)
                                        {
                                            string line = srSource.ReadLine();
                                            if (line == null)
                                            {
                                                theEnd = true;
                                            }
                                            else
                                            {
                                                sw.WriteLine(line);
                                            }
                                        }
                                        // Trailing padding runs only when the source supplied a
                                        // full 9 lines. For example, with 4 active places and
                                        // index 1, the file gets one dummy block, the source
                                        // block, then two dummy blocks: 36 lines.
                                        for (int i = this.CBPlace.SelectedIndex + 1; !theEnd && i < this.frmParent.NbrActivePlace; i++)
                                        {
                                            FileStream fsSourcedum = new FileStream(System.IO.Path.Combine(Destination, "dummy.cal"), FileMode.Open);
                                            StreamReader srSourcedum = new StreamReader(fsSourcedum);
                                            for (int j = 0; j < 9; j++)
                                            {
                                                string line = srSourcedum.ReadLine();
                                                sw.WriteLine(line);
                                            }
                                            fsSourcedum.Close();
                                            srSourcedum.Close();
                                        }

                                        srSource.Close();
                                        fsSource.Close();
                                        sw.Close();
                                        #endregion
                                    }
                                }
                                catch (Exception _e)
                                {
                                    // The error is shown and flagged, and the loop moves on to the
                                    // next file.
                                    MessageBox.Show("Erreur pendant la copie : " + fi.Name + "\r\n" + _e, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    theError = 1;
                                }
                                finally
                                {
                                    if (srSource != null) srSource.Close();
                                    if (sw != null) sw.Close();
                                }
                                
                            }
                        }
                        // theError is a field, cleared when this import starts and set on copy
                        // failures.
                        if (theError == 0)
                        {
                            MessageBox.Show("Importation terminée", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.RestartPGM = true;
                        }
                    }
                }
                else if (this.Option == 1)
                {
                    // Rebuilding the DateTime from year, month and day keeps only the calendar
                    // day, so the time part of the picker value does not affect the comparison or
                    // the day loop.
                    DateTime dateDebut = new DateTime(Int32.Parse(this.DTPStart.Value.ToString("yyyy")), Int32.Parse(this.DTPStart.Value.ToString("MM")), Int32.Parse(this.DTPStart.Value.ToString("dd")));
                    DateTime dateFin = new DateTime(Int32.Parse(this.DTPStop.Value.ToString("yyyy")), Int32.Parse(this.DTPStop.Value.ToString("MM")), Int32.Parse(this.DTPStop.Value.ToString("dd")));
                    // Dates are compared as yyyyMMdd integers, which orders them like calendar
                    // days; a start later than the end aborts before any folder is created.
                    if (Int32.Parse(dateDebut.ToString("yyyyMMdd")) > Int32.Parse(dateFin.ToString("yyyyMMdd")))
                    {
                        MessageBox.Show("Veuillez vérifier les dates, date de début: " + dateDebut.ToString("dd/MM/yyyy") + " > " + dateFin.ToString("dd/MM/yyyy"), "Attention", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    string SearchPattern = "*cal";
                    string Source = "data\\historic\\";
                    // Folder name is start and end in yyyyMMdd joined by an underscore, followed
                    // by the place name for a single place or _complet for all places.
                    string Destination = this.TBPath.Text + @"\" + dateDebut.ToString("yyyyMMdd") + @"_" + dateFin.ToString("yyyyMMdd");
                    if (!this.CKBCopyALL.Checked)
                    {
                        Destination += "_" + this.CBPlace.Text;
                    }
                    else
                    {
                        Destination += "_complet";
                    }
                    ArrayList MyFiles = new ArrayList();
                    // Creating the folder and then deleting its cal files means a repeated export
                    // over the same range and place starts from an empty set.
                    DirectoryInfo di = new DirectoryInfo(Destination);

                    if (!di.Exists)
                    {
                        di.Create();
                    }

                    GetFiles(di, SearchPattern, ref MyFiles);

                    foreach (string s in MyFiles)
                    {
                        FileInfo f = new FileInfo(s);
                        f.Delete();
                    }

                    // Same day-only value as dateDebut, used as the loop cursor.
                    DateTime Workingdate = new DateTime(Int32.Parse(this.DTPStart.Value.ToString("yyyy")), Int32.Parse(this.DTPStart.Value.ToString("MM")), Int32.Parse(this.DTPStart.Value.ToString("dd")));

                    this.TXTBSummary.Text = "Liste d'erreurs";
                    while (Int32.Parse(Workingdate.ToString("yyyyMMdd")) <= Int32.Parse(dateFin.ToString("yyyyMMdd")))
                    {
                        // Day of year is not zero-padded. For example, day 32 of year YYYY gives
                        // YYYY32.*cal; the literal dot keeps day 3 from also matching days 30 to
                        // 39.
                        SearchPattern = Workingdate.Year + "" + Workingdate.DayOfYear + ".*cal";
                        Source = "data\\historic\\";

                        MyFiles = new ArrayList();
                        di = new DirectoryInfo(Source);
                        GetFiles(di, SearchPattern, ref MyFiles);
                        foreach (string s in MyFiles)
                        {
                            FileInfo fi = new FileInfo(s);
                            if (this.CKBCopyALL.Checked)
                            {
                                // Whole-file mode copies each day's file unchanged, overwriting
                                // any file of the same name in the export folder.
                                fi.CopyTo(System.IO.Path.Combine(Destination, fi.Name), true);
                            }
                            else
                            {
                                try
                                {
                                    FileStream fs = new FileStream(System.IO.Path.Combine(Source, fi.Name), FileMode.Open);
                                    StreamReader sr = new StreamReader(fs);

                                    string target = System.IO.Path.Combine(Destination, fi.Name);
                                    StreamWriter sw = new StreamWriter(target, false, System.Text.Encoding.Default);

                                    for (int i = 0; i < this.CBPlace.SelectedIndex * 9; i++)
                                    {
                                        string line = sr.ReadLine();
                                    }
                                    bool theEnd = false;
                                    // Writes up to 9 lines, so the exported file holds only that
                                    // place's block, the shape single-place import expects.
                                    for (int i = 0; !theEnd && i < 9; i++)
                                    {
                                        string line = sr.ReadLine();
                                        if (line == null)
                                        {
                                            theEnd = true;
                                        }
                                        else
                                        {
                                            sw.WriteLine(line);
                                        }
                                    }
                                    sr.Close();
                                    fs.Close();
                                    sw.Close();
                                }
                                catch (Exception _e)
                                {
                                    // Errors here are shown but not counted, and the final message
                                    // is shown regardless.
                                    MessageBox.Show("Erreur pendant la copie : " + fi.Name + "\r\n" + _e, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                        // Advancing one day at a time covers the range inclusively on both ends.
                        Workingdate = Workingdate.AddDays(1);
                    }

                    MessageBox.Show("Exportation terminée", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {  // Employés...
                if (this.Option == 0)
                {
                    if (MessageBox.Show("Les données EMPLOYÉES actuelles vont être fusionées avec les données contenues dans " + this.TBPath.Text + " ! \r\nVeuillez confirmer.", "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                    {
                        try
                        {
                            // Holds the file names already listed locally; more than 99 entries
                            // would throw inside the try and end in the catch.
                            string[] nonCopy = new string[99];
                            string Path = this.TBPath.Text;
                            string liste_employes = "listeEmploye.dat";
                            FileInfo fliste = new FileInfo(System.IO.Path.Combine(Path, liste_employes));
                            string Destination = "data\\";

                            // listeEmploye.dat starts with a header whose part after the colon is
                            // the entry count, followed by one line per employee whose part after
                            // the colon is that employee's file name.
                            FileStream fLstDest = new FileStream(System.IO.Path.Combine(Destination, liste_employes), FileMode.Open);
                            StreamReader sr = new StreamReader(fLstDest);
                            string line = sr.ReadLine();
                            int localNbt = 0;
                            if (line != null)
                            {
                                localNbt = int.Parse(line.Split(':')[1]);
                            }
                            // Reads exactly the header count of lines; a line without a colon or a
                            // missing line throws and aborts the import.
                            for (int i = 0; i < localNbt; i++)
                            {
                                line = sr.ReadLine();
                                nonCopy[i] = line.Split(':')[1];
                            }
                            // The local list must be closed before the append writer below opens
                            // the same file.
                            fLstDest.Close();
                            sr.Close();

                            // Ajoute tous les nouveaux employes
                            StreamWriter sW2 = new StreamWriter(System.IO.Path.Combine(Destination, liste_employes), true, System.Text.Encoding.Default);

                            // Lecture du fichier source
                            FileStream fLstImpo = new FileStream(System.IO.Path.Combine(Path, liste_employes), FileMode.Open);
                            StreamReader srImpo = new StreamReader(fLstImpo);


                            FileInfo empFile;
                            // Starts at the local count and grows by one for each newly added
                            // employee; it becomes the new header value.
                            int nbrEmp = localNbt;

                            int impoNbt = 0;
                            line = srImpo.ReadLine();
                            if (line != null)
                            {
                                impoNbt = int.Parse(line.Split(':')[1]);
                            }
                            for (int i = 0; i < impoNbt; i++)
                            {
                                line = srImpo.ReadLine();
                                bool exist = false;
                                // An employee already listed locally only has the file overwritten
                                // with the imported copy; the list itself is not changed for it.
                                for (int j = 0; !exist && j < localNbt; j++)
                                {
                                    if (line.Split(':')[1] == nonCopy[j])
                                    {
                                        empFile = new FileInfo(System.IO.Path.Combine(Path, nonCopy[j]));
                                        empFile.CopyTo(System.IO.Path.Combine(Destination, empFile.Name), true);
                                        exist = true;
                                    }
                                }
                                // A new employee is copied and appended to the local list, after
                                // the existing lines, which leaves the header count stale until
                                // the rewrite below.
                                if (!exist)
                                {
                                    empFile = new FileInfo(System.IO.Path.Combine(Path, line.Split(':')[1]));
                                    empFile.CopyTo(System.IO.Path.Combine(Destination, empFile.Name), true);
                                    sW2.WriteLine("filename:" + empFile.Name);
                                    nbrEmp++;
                                }
                            }
                            fLstImpo.Close();
                            srImpo.Close();
                            // The append writer must be flushed and closed before the list is
                            // reopened for the header rewrite.
                            sW2.Close();

                            // Modifier le nombre d'emp
                            sW2 = new StreamWriter(System.IO.Path.Combine(Destination, liste_employes + "_temp"), false, System.Text.Encoding.Default);

                            FileStream fLstLoc = new FileStream(System.IO.Path.Combine(Destination, liste_employes), FileMode.Open);
                            StreamReader srLoc = new StreamReader(fLstLoc);

                            // The old header line is dropped so that the new count replaces it.
                            srLoc.ReadLine(); // skip the first line
                            sW2.WriteLine("NbrEmployee:" + nbrEmp);

                            line = srLoc.ReadLine();
                            while (line != null)
                            {
                                sW2.WriteLine(line);
                                line = srLoc.ReadLine();
                            }

                            fLstLoc.Close();
                            srLoc.Close();
                            sW2.Close();

                            // The temp copy replaces the list only after it has been fully
                            // written, and is then removed.
                            FileInfo f2 = new FileInfo(System.IO.Path.Combine(Destination, liste_employes + "_temp"));
                            f2.CopyTo(System.IO.Path.Combine(Destination, liste_employes), true);
                            f2.Delete();

                            MessageBox.Show("Importation terminée", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Employee files are only read at start-up, hence the restart request
                            // on close.
                            this.RestartPGM = true;
                        }
                        catch (Exception aei)
                        {
                            // One failure ends the whole merge, and files copied before it stay in
                            // place.
                            theError = 1;
                            MessageBox.Show("Erreur lors de l'importation+" + "\r\n" + aei, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else if (this.Option == 1)
                {
                    string Source = "data\\";
                    string liste_employes = "listeEmploye.dat";

                    FileInfo fi = new FileInfo(System.IO.Path.Combine(Source, liste_employes));
                    DateTime workingDate = DateTime.Now;
                    string Filter = "*.emp";
                    // Export folder is named after today's date as yyyyMMdd with _employes, so
                    // exports made on the same day share and refresh one folder.
                    string Destination = this.TBPath.Text + @"\" + workingDate.ToString("yyyyMMdd") + "_employes";
                    ArrayList MyFiles = new ArrayList();
                    DirectoryInfo di = new DirectoryInfo(Destination);

                    if (!di.Exists)
                    {
                        di.Create();
                    }
                    // Clearing the old emp files and list first leaves only the current employees
                    // in the folder.
                    GetFiles(di, Filter, ref MyFiles);
                    foreach (string s in MyFiles)
                    {
                        FileInfo f = new FileInfo(s);
                        f.Delete();
                    }

                    FileInfo f2;
                    f2 = new FileInfo(Destination + "\\listeemploye.dat");
                    if (f2.Exists)
                    {
                        f2.Delete();
                    }

                    // The list is copied first, then each file it names, read from the local data
                    // folder.
                    fi.CopyTo(System.IO.Path.Combine(Destination, fi.Name), true);

                    this.TXTBSummary.Text = this.TXTBSummary.Text + "\r\n" + fi.Name;
                    int localNbt = 0;
                    FileStream fileListeEmpLocal = new FileStream(System.IO.Path.Combine(Source, liste_employes), FileMode.Open);
                    StreamReader srListEmpLocal = new StreamReader(fileListeEmpLocal);
                    string lineLocal = srListEmpLocal.ReadLine();
                    if (lineLocal != null)
                    {
                        localNbt = int.Parse(lineLocal.Split(':')[1]);
                    }
                    // Uses the same header-count format as the import; each listed name is copied,
                    // overwriting any file of the same name.
                    for (int i = 0; i < localNbt; i++)
                    {
                        lineLocal = srListEmpLocal.ReadLine();
                        FileInfo fEmploye = new FileInfo(System.IO.Path.Combine(Source, lineLocal.Split(':')[1]));
                        fEmploye.CopyTo(System.IO.Path.Combine(Destination, fEmploye.Name), true);
                    }

                    fileListeEmpLocal.Close();
                    srListEmpLocal.Close();
                }
            }
        }

        /// <summary>
        /// Appends the full path of each file in the folder's top level that matches the pattern,
        /// adding to whatever the list already holds.
        /// </summary>
        private void GetFiles(DirectoryInfo di, string searchPattern, ref ArrayList MyFiles)
        {
            foreach (FileInfo fi in di.GetFiles(searchPattern))
            {
                MyFiles.Add(fi.FullName);
            }
        }

        /// <summary>
        /// The schedule group (place, dates, all-places box) is disabled in employee mode because
        /// that mode ignores those controls.
        /// </summary>
        private void CKBEmp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.CKBEmp.Checked)
            {
                this.GBHoraire.Enabled = false;
            }
            else
            {
                this.GBHoraire.Enabled = true;
            }
        }

        /// <summary>
        /// Standard form disposal: the component container is released only when disposing from
        /// code, then the base form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. Minimum and maximum sizes are equal, which fixes the window size;
        /// the path box is read-only, so the folder dialog is the only way to set it.
        /// </summary>
        private void InitializeComponent()
        {
            this.FBDImportExport = new System.Windows.Forms.FolderBrowserDialog();
            this.BTClose = new System.Windows.Forms.Button();
            this.TXTBSummary = new System.Windows.Forms.TextBox();
            this.BTStart = new System.Windows.Forms.Button();
            this.TBPath = new System.Windows.Forms.TextBox();
            this.BTSelectPath = new System.Windows.Forms.Button();
            this.CBPlace = new System.Windows.Forms.ComboBox();
            this.DTPStart = new System.Windows.Forms.DateTimePicker();
            this.DTPStop = new System.Windows.Forms.DateTimePicker();
            this.LBLDebut = new System.Windows.Forms.Label();
            this.LBLFin = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.CKBCopyALL = new System.Windows.Forms.CheckBox();
            this.CKBEmp = new System.Windows.Forms.CheckBox();
            this.GBHoraire = new System.Windows.Forms.GroupBox();
            this.GBHoraire.SuspendLayout();
            this.SuspendLayout();
            // 
            // FBDImportExport
            // 
            this.FBDImportExport.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // BTClose
            // 
            this.BTClose.Location = new System.Drawing.Point(393, 10);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(58, 30);
            this.BTClose.TabIndex = 9;
            this.BTClose.Text = "Fermer";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // TXTBSummary
            // 
            this.TXTBSummary.Location = new System.Drawing.Point(12, 226);
            this.TXTBSummary.Multiline = true;
            this.TXTBSummary.Name = "TXTBSummary";
            this.TXTBSummary.ReadOnly = true;
            this.TXTBSummary.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TXTBSummary.Size = new System.Drawing.Size(439, 226);
            this.TXTBSummary.TabIndex = 8;
            // 
            // BTStart
            // 
            this.BTStart.Location = new System.Drawing.Point(12, 192);
            this.BTStart.Name = "BTStart";
            this.BTStart.Size = new System.Drawing.Size(94, 28);
            this.BTStart.TabIndex = 7;
            this.BTStart.Text = "Démarrer";
            this.BTStart.UseVisualStyleBackColor = true;
            this.BTStart.Click += new System.EventHandler(this.BTStart_Click);
            // 
            // TBPath
            // 
            this.TBPath.Location = new System.Drawing.Point(12, 46);
            this.TBPath.Name = "TBPath";
            this.TBPath.ReadOnly = true;
            this.TBPath.Size = new System.Drawing.Size(439, 20);
            this.TBPath.TabIndex = 6;
            // 
            // BTSelectPath
            // 
            this.BTSelectPath.Location = new System.Drawing.Point(12, 12);
            this.BTSelectPath.Name = "BTSelectPath";
            this.BTSelectPath.Size = new System.Drawing.Size(94, 28);
            this.BTSelectPath.TabIndex = 5;
            this.BTSelectPath.Text = "Destination";
            this.BTSelectPath.UseVisualStyleBackColor = true;
            this.BTSelectPath.Click += new System.EventHandler(this.BTSelectPath_Click);
            // 
            // CBPlace
            // 
            this.CBPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPlace.FormattingEnabled = true;
            this.CBPlace.Location = new System.Drawing.Point(90, 19);
            this.CBPlace.Name = "CBPlace";
            this.CBPlace.Size = new System.Drawing.Size(228, 21);
            this.CBPlace.TabIndex = 10;
            // 
            // DTPStart
            // 
            this.DTPStart.Location = new System.Drawing.Point(90, 43);
            this.DTPStart.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.DTPStart.Name = "DTPStart";
            this.DTPStart.Size = new System.Drawing.Size(228, 20);
            this.DTPStart.TabIndex = 11;
            // 
            // DTPStop
            // 
            this.DTPStop.Location = new System.Drawing.Point(90, 69);
            this.DTPStop.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.DTPStop.Name = "DTPStop";
            this.DTPStop.Size = new System.Drawing.Size(228, 20);
            this.DTPStop.TabIndex = 11;
            // 
            // LBLDebut
            // 
            this.LBLDebut.AutoSize = true;
            this.LBLDebut.Location = new System.Drawing.Point(48, 43);
            this.LBLDebut.Name = "LBLDebut";
            this.LBLDebut.Size = new System.Drawing.Size(36, 13);
            this.LBLDebut.TabIndex = 12;
            this.LBLDebut.Text = "Début";
            this.LBLDebut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBLFin
            // 
            this.LBLFin.AutoSize = true;
            this.LBLFin.Location = new System.Drawing.Point(63, 69);
            this.LBLFin.Name = "LBLFin";
            this.LBLFin.Size = new System.Drawing.Size(21, 13);
            this.LBLFin.TabIndex = 12;
            this.LBLFin.Text = "Fin";
            this.LBLFin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Emplacement";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CKBCopyALL
            // 
            this.CKBCopyALL.AutoSize = true;
            this.CKBCopyALL.Location = new System.Drawing.Point(324, 19);
            this.CKBCopyALL.Name = "CKBCopyALL";
            this.CKBCopyALL.Size = new System.Drawing.Size(50, 17);
            this.CKBCopyALL.TabIndex = 13;
            this.CKBCopyALL.Text = "Tous";
            this.CKBCopyALL.UseVisualStyleBackColor = true;
            // 
            // CKBEmp
            // 
            this.CKBEmp.AutoSize = true;
            this.CKBEmp.Location = new System.Drawing.Point(12, 71);
            this.CKBEmp.Name = "CKBEmp";
            this.CKBEmp.Size = new System.Drawing.Size(71, 17);
            this.CKBEmp.TabIndex = 14;
            this.CKBEmp.Text = "Employés";
            this.CKBEmp.UseVisualStyleBackColor = true;
            this.CKBEmp.CheckedChanged += new System.EventHandler(this.CKBEmp_CheckedChanged);
            // 
            // GBHoraire
            // 
            this.GBHoraire.Controls.Add(this.label3);
            this.GBHoraire.Controls.Add(this.CBPlace);
            this.GBHoraire.Controls.Add(this.CKBCopyALL);
            this.GBHoraire.Controls.Add(this.DTPStart);
            this.GBHoraire.Controls.Add(this.LBLFin);
            this.GBHoraire.Controls.Add(this.DTPStop);
            this.GBHoraire.Controls.Add(this.LBLDebut);
            this.GBHoraire.Location = new System.Drawing.Point(12, 94);
            this.GBHoraire.Name = "GBHoraire";
            this.GBHoraire.Size = new System.Drawing.Size(439, 92);
            this.GBHoraire.TabIndex = 15;
            this.GBHoraire.TabStop = false;
            this.GBHoraire.Text = "Horaires";
            // 
            // FrmImportExportData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(468, 464);
            this.ControlBox = false;
            this.Controls.Add(this.GBHoraire);
            this.Controls.Add(this.CKBEmp);
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.TXTBSummary);
            this.Controls.Add(this.BTStart);
            this.Controls.Add(this.TBPath);
            this.Controls.Add(this.BTSelectPath);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(484, 500);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(484, 500);
            this.Name = "FrmImportExportData";
            this.ShowInTaskbar = false;
            this.Text = "Echange de données horaire";
            this.Load += new System.EventHandler(this.FrmImportExportData_Load);
            this.GBHoraire.ResumeLayout(false);
            this.GBHoraire.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
