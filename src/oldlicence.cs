/*
 * A Windows Forms dialog that decides whether the program runs as registered and reports the
 * result through the parent's lic field (0 registered, 1 not). On load it makes sure a per-user
 * registry key exists. In demo mode it then compares a stored year-and-day stamp with a file copy
 * and with today's stamp before checking the licence; otherwise it checks the licence at once. The
 * licence check reads three files under data/control and requires them to agree, then cross-checks
 * the same values in the registry. Typing a name and code validates the code against a value built
 * from the parent's current date and hour, then rewrites the files and registry values that the
 * checks later read.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;

namespace horaire
{
    /// <summary>
    /// Description résumée de licence.
    /// </summary>
    public class oldlicence : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox TXTBOwner;
        private System.Windows.Forms.TextBox TXTBLicence;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button BTOK;
        private System.Windows.Forms.Button BTCancel;
        /// <summary>
        /// Filled by FnCheckLicfile: owner and licencefromfile come from licence.reg, owner32 and
        /// licencefromfile32 from lic32.reg, and licencectrl from ctrl32.reg; FNCheckReg compares
        /// all of them with the registry.
        /// </summary>
        private string owner = "";
        private string licencefromfile = "";
        private string owner32 = "";
        private string licencefromfile32 = "";
        private string licencectrl = "";
        /// <summary>
        /// Year followed by the day of year with no padding, built in licence_Load. For example,
        /// year 2010 and day 45 give "201045", and day 300 gives "2010300". It is used as the demo
        /// stamp and is compared as an integer.
        /// </summary>
        private string yddd;
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label LBLDemo;
        private OperatingSystem os = Environment.OSVersion;
        private string WindowsSys = "";

        /// <summary>
        /// Supplies ACTUALYEAR, ACTUALDAYOFYEAR, ACTUALHOUR, ACTUALDAY and demo, and receives the
        /// results in lic and owner.
        /// </summary>
        private MainWindow frmParent;
        // -------------------------------
        // LOADING OPLICENCE FORM (C39783)
        // -------------------------------
        public oldlicence(MainWindow frmParent)
        {
            //
            // Requis pour la prise en charge du Concepteur Windows Forms
            //
            InitializeComponent();
            // Kept so that the handlers can read the parent's date values and write lic and owner
            // back to it.
            this.frmParent = frmParent;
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

        /// <summary>
        /// Conception Windows Form
        /// </summary>
        private void InitializeComponent()
        {
            this.TXTBOwner = new System.Windows.Forms.TextBox();
            this.TXTBLicence = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.BTOK = new System.Windows.Forms.Button();
            this.BTCancel = new System.Windows.Forms.Button();
            this.LBLDemo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // this.TXTBOwner
            this.TXTBOwner.Location = new System.Drawing.Point(152, 88);
            this.TXTBOwner.Name = "TXTBOwner";
            this.TXTBOwner.Size = new System.Drawing.Size(208, 20);
            this.TXTBOwner.TabIndex = 1;
            this.TXTBOwner.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CheckKeys);
            // this.TXTBLicence
            this.TXTBLicence.Location = new System.Drawing.Point(152, 152);
            this.TXTBLicence.Name = "TXTBLicence";
            this.TXTBLicence.Size = new System.Drawing.Size(208, 20);
            this.TXTBLicence.TabIndex = 2;
            this.TXTBLicence.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CheckKeys);
            // label1
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.Location = new System.Drawing.Point(16, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 32);
            this.label1.TabIndex = 1;
            this.label1.Text = "Nom :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // label2
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label2.Location = new System.Drawing.Point(16, 144);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(128, 32);
            this.label2.TabIndex = 1;
            this.label2.Text = "License :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // BTOK
            this.BTOK.Location = new System.Drawing.Point(240, 232);
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new System.Drawing.Size(112, 32);
            this.BTOK.TabIndex = 3;
            this.BTOK.Text = "Enregistrer";
            this.BTOK.Click += new System.EventHandler(this.BTOK_Click);
            // BTCancel
            this.BTCancel.Location = new System.Drawing.Point(240, 280);
            this.BTCancel.Name = "BTCancel";
            this.BTCancel.Size = new System.Drawing.Size(112, 32);
            this.BTCancel.TabIndex = 4;
            this.BTCancel.Text = "Quitter";
            this.BTCancel.Click += new System.EventHandler(this.BTCancel_Click);
            // LBLDemo
            this.LBLDemo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.LBLDemo.Location = new System.Drawing.Point(16, 192);
            this.LBLDemo.Name = "LBLDemo";
            this.LBLDemo.Size = new System.Drawing.Size(408, 32);
            this.LBLDemo.TabIndex = 1;
            this.LBLDemo.Text = "Version de démonstration valable un mois après enregistrement";
            this.LBLDemo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LBLDemo.Visible = false;
            // oldlicence
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(448, 334);
            this.ControlBox = false;
            this.Controls.Add(this.BTOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TXTBOwner);
            this.Controls.Add(this.TXTBLicence);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BTCancel);
            this.Controls.Add(this.LBLDemo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "licence";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "EasyHour Licence";
            this.Load += new System.EventHandler(this.licence_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// The Save button runs the same validation as pressing Enter in either text box.
        /// </summary>
        private void BTOK_Click(object sender, System.EventArgs e)
        {
            FnCheckLicCalc();
        }

        private void BTCancel_Click(object sender, System.EventArgs e)
        {
            // Quitting sets lic to 1 so the parent treats the program as unregistered.
            frmParent.lic = 1;
            this.Close();
        }

        /// <summary>
        /// All three files must exist. Each line is expected as "nn:value", and the value is taken
        /// as the text after the first colon (Split index 1). A line without a colon makes the
        /// indexing throw, and this method does not catch that.
        /// </summary>
        private void FnCheckLicfile()
        {
            string filepath = ".//data//control//licence.reg";
            string filepath1 = Environment.SystemDirectory + "//lic32.reg";
            string filepath2 = Environment.SystemDirectory + "//ctrl32.reg";
            // These relative paths resolve against the process's working directory, so the files
            // are found only when that directory contains data/control.
            filepath1 = ".//data//control//lic32.reg";
            filepath2 = ".//data//control//ctrl32.reg";
            FileInfo ExistFile = new FileInfo(filepath);
            FileInfo ExistFile1 = new FileInfo(filepath1);
            FileInfo ExistFile2 = new FileInfo(filepath2);
            // If any file is missing, a message is shown and lic is left as it was.
            if (ExistFile.Exists && ExistFile1.Exists && ExistFile2.Exists)
            {
                string[] FileContents;
                string tempString;
                FileStream fs = new FileStream(filepath, System.IO.FileMode.Open);
                StreamReader sr = new StreamReader(fs);
                tempString = sr.ReadLine();
                FileContents = tempString.Split(':');
                owner = FileContents[1];
                tempString = sr.ReadLine();
                FileContents = tempString.Split(':');
                licencefromfile = FileContents[1];
                fs.Close();
                sr.Close();
                FileStream fs1 = new FileStream(filepath1, System.IO.FileMode.Open);
                StreamReader sr1 = new StreamReader(fs1);
                tempString = sr1.ReadLine();
                FileContents = tempString.Split(':');
                owner32 = FileContents[1];
                tempString = sr1.ReadLine();
                FileContents = tempString.Split(':');
                licencefromfile32 = FileContents[1];
                fs1.Close();
                sr1.Close();
                FileStream fs2 = new FileStream(filepath2, System.IO.FileMode.Open);
                StreamReader sr2 = new StreamReader(fs2);
                tempString = sr2.ReadLine();
                FileContents = tempString.Split(':');
                licencectrl = FileContents[1];
                fs2.Close();
                sr2.Close();
                // First gate: the owner and the code must be identical in licence.reg and
                // lic32.reg.
                if (owner == owner32 && licencefromfile == licencefromfile32)
                {
                    // Second gate: the control value plus the licence must equal 999999. For
                    // example, licence 45225 needs control 954774, which is what FnCheckLicCalc
                    // writes. int.Parse throws on non-numeric text.
                    if ((int.Parse(licencectrl) + int.Parse(licencefromfile) == 999999) && (int.Parse(licencectrl) + int.Parse(licencefromfile32) == 999999))
                    {
                        // The owner is handed to the parent before the registry check, so it is
                        // set even if FNCheckReg then rejects the licence.
                        frmParent.owner = owner;
                        FNCheckReg();
                    }
                    else
                    {
                        MessageBox.Show("Licence incorrecte", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Propriétaire ou licence incorrecte", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Pas de licence enregistrée.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads Licence and Owner from HKCU\Software\EasyHour\Registered in two separate tries. A
        /// missing key gives 0 and "". A missing or non-integer Licence value makes the int cast
        /// throw, and the catch shows a message and uses 0. The registry values must match the
        /// fields that FnCheckLicfile just filled.
        /// </summary>
        private void FNCheckReg()
        {
            RegistryKey rk = Registry.CurrentUser;
            int licence = 0;
            string owner = "";
            try
            {
                RegistryKey pathKey3 = rk.OpenSubKey("Software\\EasyHour\\Registered", true);
                if (pathKey3 == null)
                {
                    licence = 0;
                }
                else
                {
                    licence = (int)pathKey3.GetValue("Licence");
                    pathKey3.Close();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Licence incorrecte ou manquante", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                licence = 0;
            }
            finally { rk.Close(); }
            try
            {
                RegistryKey pathKey4 = rk.OpenSubKey("Software\\EasyHour\\Registered", true);
                if (pathKey4 == null)
                {
                    owner = "";
                }
                else
                {
                    owner = (string)pathKey4.GetValue("Owner");
                    pathKey4.Close();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Licence incorrecte ou manquante", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                owner = "";
            }
            finally { rk.Close(); }
            // Every condition must hold: the registry owner equals the file owner, both files
            // agree, and the registry licence written as decimal text equals the file licence
            // text.
            if (owner == this.owner && this.owner == this.owner32 && this.licencefromfile == this.licencefromfile32 && licence.ToString() == this.licencefromfile32)
            {
                // The registry licence must satisfy the same 999999 complement rule. Success sets
                // lic to 0 and closes the form; failure leaves it open.
                if ((int.Parse(licencectrl) + licence) == 999999)
                {
                    frmParent.lic = 0;
                    Close();
                }
                else
                {
                    MessageBox.Show("Licence incorrecte", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Licence incorrecte ou manquante", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The form stays hidden while these automatic checks run; FnCheckLicCalc makes it visible
        /// again.
        /// </summary>
        private void licence_Load(object sender, EventArgs e)
        {
            this.Visible = false;
            WindowsSys = (os.Platform).ToString();
            int year = frmParent.ACTUALYEAR;
            int dayOfYear = frmParent.ACTUALDAYOFYEAR;
            // For example, year 2010 and day-of-year 45 give yddd "201045".
            yddd = year.ToString() + dayOfYear.ToString();
            // The key is created first so the OpenSubKey calls that follow find it.
            FnCreateReg();
            // In demo mode, the registration stamp must be checked before the licence files.
            if (frmParent.demo == 1)
            {
                LBLDemo.Visible = true;
                int dod;
                RegistryKey rk = Registry.CurrentUser;
                try
                {
                    RegistryKey pathKey5 = rk.OpenSubKey("Software\\EasyHour\\Registered", true);
                    if (pathKey5 == null)
                    {
                        dod = 30;
                    }
                    else
                    {
                        // LicenceCodeCheck holds the yddd stamp written at registration. A missing
                        // key, or a failed read in the catch, gives 30.
                        dod = (int)pathKey5.GetValue("LicenceCodeCheck");
                        pathKey5.Close();
                    }
                }
                catch (Exception mee)
                {
                    MessageBox.Show("Problème lors du calcul de jours restants" + "\r\n" + mee, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dod = 30;
                }
                finally { rk.Close(); }
                // The upper bound is the current year followed by 366; for 2010 that is 2010366. A
                // stamp above that bound or below zero is reported, and no licence check follows.
                if ((dod > int.Parse((frmParent.ACTUALYEAR).ToString() + 366)) || (dod < 0))
                {
                    MessageBox.Show("Problème lors du calcul de jours restants " + (frmParent.ACTUALYEAR).ToString() + 366 + "<" + dod, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dod = 30;
                }
                else
                {
                    int days = 365;
                    string filepath = Environment.SystemDirectory + "//demoeh.reg";
                    filepath = ".//data//control//demoeh.reg";
                    FileInfo ExistFile = new FileInfo(filepath);
                    if (ExistFile.Exists)
                    {
                        string[] FileContents;
                        string tempString;
                        FileStream fs = new FileStream(filepath, System.IO.FileMode.Open);
                        StreamReader sr = new StreamReader(fs);
                        tempString = sr.ReadLine();
                        FileContents = tempString.Split(':');
                        days = int.Parse(FileContents[1]);
                        fs.Close();
                        sr.Close();
                        // The demo ends when demoeh.reg's stamp differs from the registry stamp,
                        // or when stamp + 30 is at most today's yddd. With stamp 201045, today
                        // 201074 passes, but 201075 shows the expiry and skips the licence check.
                        if ((days != dod) || (dod + 30 <= int.Parse(yddd)))
                        {
                            MessageBox.Show("Démo de 30 jours expirée");
                        }
                        else
                        {
                            FnCheckLicfile();
                        }
                    }
                    else { MessageBox.Show("Problème lors de la vérification de la démo"); }
                }
            }
            else { FnCheckLicfile(); }
        }

        /// <summary>
        /// Creates the key only if it is absent. Errors are shown and not rethrown.
        /// </summary>
        private void FnCreateReg()
        {
            RegistryKey rk = Registry.CurrentUser;
            try
            {
                RegistryKey pathKey6 = rk.OpenSubKey("Software\\EasyHour\\Registered", true);
                if (pathKey6 == null)
                {
                    rk.CreateSubKey(@"Software\EasyHour\Registered");
                }
            }
            catch (Exception mee) { MessageBox.Show(mee.Message, "EasyHour", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { rk.Close(); }
        }

        /// <summary>
        /// The expected code is the first five digits of hour × hour × day × day × year, computed
        /// as an int. For example, hour 10, day 15 and year 2010 give 100 × 225 × 2010 = 45225000,
        /// so the code is "45225". The owner must also be non-empty.
        /// </summary>
        private void FnCheckLicCalc()
        {
            this.Visible = true;
            int lic = frmParent.ACTUALHOUR * frmParent.ACTUALHOUR * frmParent.ACTUALDAY * frmParent.ACTUALDAY * frmParent.ACTUALYEAR;
            if ((TXTBLicence.Text == lic.ToString().Substring(0, 5)) && (TXTBOwner.Text.Length != 0))
            {
                string filepath = ".//data//control//licence.reg";
                string filepath1 = Environment.SystemDirectory + "//lic32.reg";
                string filepath2 = Environment.SystemDirectory + "//ctrl32.reg";
                string filepath3 = Environment.SystemDirectory + "//demoeh.reg";
                filepath1 = ".//data//control//lic32.reg";
                filepath2 = ".//data//control//ctrl32.reg";
                filepath3 = ".//data//control//demoeh.reg";
                FileInfo ExistFile = new FileInfo(filepath);
                FileInfo ExistFile1 = new FileInfo(filepath1);
                FileInfo ExistFile2 = new FileInfo(filepath2);
                FileInfo ExistFile3 = new FileInfo(filepath3);
                // Hidden files are reset to Normal first, because StreamWriter with append false
                // opens in create mode, and that fails on a hidden file.
                if (ExistFile.Exists) { File.SetAttributes(filepath, FileAttributes.Normal); }
                if (ExistFile1.Exists) { File.SetAttributes(filepath1, FileAttributes.Normal); }
                if (ExistFile2.Exists) { File.SetAttributes(filepath2, FileAttributes.Normal); }
                if (ExistFile3.Exists) { File.SetAttributes(filepath3, FileAttributes.Normal); }
                StreamWriter sw = new StreamWriter(filepath, false, System.Text.Encoding.Default);
                sw.WriteLine("01:" + TXTBOwner.Text);
                sw.WriteLine("02:" + TXTBLicence.Text);
                sw.Close();
                StreamWriter sw1 = new StreamWriter(filepath1, false, System.Text.Encoding.Default);
                sw1.WriteLine("01:" + TXTBOwner.Text);
                sw1.WriteLine("02:" + TXTBLicence.Text);
                sw1.Close();
                // The control value is the complement to 999999, so 45225 gives 954774. This
                // satisfies the sum checks in FnCheckLicfile and FNCheckReg.
                int ctrl = 999999 - int.Parse(TXTBLicence.Text);
                StreamWriter sw2 = new StreamWriter(filepath2, false, System.Text.Encoding.Default);
                sw2.WriteLine("01:" + ctrl);
                sw2.Close();
                StreamWriter sw3 = new StreamWriter(filepath3, false, System.Text.Encoding.Default);
                // Today's stamp goes both here and into LicenceCodeCheck, so the demo comparison
                // in licence_Load finds them equal.
                sw3.WriteLine("01:" + yddd);
                sw3.Close();
                // The files are hidden again once all four are written.
                File.SetAttributes(filepath, FileAttributes.Hidden);
                File.SetAttributes(filepath1, FileAttributes.Hidden);
                File.SetAttributes(filepath2, FileAttributes.Hidden);
                File.SetAttributes(filepath3, FileAttributes.Hidden);
                RegistryKey rk = Registry.CurrentUser;
                try
                {
                    RegistryKey pathKey7 = rk.OpenSubKey("Software\\EasyHour\\Registered", true);
                    if (pathKey7 == null)
                    {
                        pathKey7 = rk.CreateSubKey(@"Software\EasyHour\Registered");
                    }
                    // Licence is stored as an integer, and FNCheckReg compares it with the file
                    // text through ToString.
                    pathKey7.SetValue("Licence", int.Parse(TXTBLicence.Text));
                    pathKey7.SetValue("Owner", TXTBOwner.Text);
                    pathKey7.SetValue("LicenceCodeCheck", int.Parse(yddd));
                }
                catch (Exception mee) { MessageBox.Show(mee.Message, "EasyHour", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                finally { rk.Close(); }
                // Registration is reported to the parent with lic 0 before the form closes.
                frmParent.lic = 0;
                MessageBox.Show("Programme enregistré", "Merci", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            else
            {
                MessageBox.Show("Numéro de licence incorrect : Veuillez contacter les vendeurs pour en obtenir un nouveau.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A wrong code or an empty owner leaves the form open and marks the program
                // unregistered.
                frmParent.lic = 1;
            }

        }
        /// <summary>
        /// Enter (character 13) in either text box starts the same validation as the Save button.
        /// </summary>
        private void CheckKeys(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                FnCheckLicCalc();
            }
        }
    }
}
