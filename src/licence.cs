/*
 * A Windows Forms dialog decides at startup whether the program runs as a registered copy or a
 * demo copy, and it sets the parent window's limits to match. On load it reads the C: volume
 * serial number into HD. FnValidateLic then rereads the binary file data\control\lic.reg and
 * recomputes the expected codes from HD and the stored year and day. A match sets NbrActivePlace,
 * MaxEmp and lic on the MainWindow and closes the form. When the user types a code,
 * FnCheckLicenseBTOK compares it with codes computed for the current day, and on a match FnSaveLic
 * writes the file that the next start validates. Each code is an 8-character window of the
 * parent's EncrypterMD5 over HD plus a date-derived number or a fixed suffix, and the window
 * offset selects the tier.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Management;
using System.Net;
using System.IO;
using System.Text;
using horaire.Properties;

using System.Data.SqlClient;


using System.Net.Sockets;

namespace horaire
{
    public class licence : System.Windows.Forms.Form
    {
        SqlConnection myConnection = new SqlConnection("user id=brilatroreg;" +
            "password=pwd;server=serverurl;" +
            "Trusted_Connection=yes;" +
            "database=brilatroreg; " +
            "connection timeout=30");

         /// <summary>
         /// FnCheckLicfile fills these from the three text files under data\control, and FNCheckReg
         /// compares them, so FNCheckReg only gives a meaningful result after FnCheckLicfile has
         /// set them.
         /// </summary>
         string owner="";
         string licencefromfile="";
         string owner32="";
         string licencefromfile32="";
         string licencectrl="";


        /// <summary>
        /// Volume serial number of drive C:, read in FnInitLicenseWindow. Every licence formula
        /// hashes it, and it stays null if the WMI query fails.
        /// </summary>
        private string HD;
        /// <summary>
        /// ValUser to ValLic hold the first five strings of lic.reg as FnLoadLic reads them, in the
        /// order FnSaveLic writes them. ValYYYY and ValDD are the registration year and day-of-year
        /// as decimal strings without padding.
        /// </summary>
        private string ValUser;
        private string ValHD;
        private string ValYYYY;
        private string ValDD;
        private string ValLic;

        private System.Windows.Forms.TextBox TXTBOwner;
        private System.Windows.Forms.TextBox TXTBLicence;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button BTOK;
        private System.Windows.Forms.Button BTCancel;

        private OperatingSystem os = Environment.OSVersion;
        private string WindowsSys = "";
        private string yddd;
        private System.ComponentModel.Container components;

        private System.Windows.Forms.Label LBLDemo;
        private System.Windows.Forms.TextBox TXTBCodeClient;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox PicLogo;
        private System.Windows.Forms.LinkLabel LinkMail;
        private System.Windows.Forms.LinkLabel LinkSite;
        private System.Windows.Forms.LinkLabel LBLFaq;
        private System.Windows.Forms.Button BTDemo;
        private System.Windows.Forms.Button BTDemoDuo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TBMail;
        private Button BTBuy;
        private Button BTDemoCloud;

        private MainWindow frmParent;
        /// <summary>
        /// Body of the last successful request made by FnCheckOnlineFile or FnCheckInternet; each
        /// call overwrites it.
        /// </summary>
        private string WebLicence;



        /// <summary>
        /// The parent window receives every licensing outcome: lic, demo, NbrActivePlace, MaxEmp
        /// and CodeClient.
        /// </summary>
        public licence(MainWindow frmParent)
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Form
			//
			InitializeComponent();
            // FnTranslateRecursive gets the form only after InitializeComponent, because the
            // controls it walks are created there.
            this.frmParent = frmParent;
            this.frmParent.FnTranslateRecursive(this);
		}


        /// <summary>
        /// Called from licence_Load. It prefills the owner with the Windows user name, reads the
        /// serial number, shows it as the client code and then tries the saved licence. HD must be
        /// set before FnValidateLic runs, because every code that method recomputes hashes HD.
        /// </summary>
        protected void FnInitLicenseWindow ()
		{
            TXTBOwner.Text = System.Windows.Forms.SystemInformation.UserName.ToString();
            // WMI lookup of the logical disk whose DeviceID is c:; the query only runs when Get()
            // is called.
            ManagementObject disk = new
                ManagementObject("win32_logicaldisk.deviceid=\"c:\"");
            try
            {
                disk.Get();
                HD = disk["VolumeSerialNumber"].ToString();
            }
            catch (Exception e)
            {
                // A failed query is only written to the console. HD keeps its previous value, null
                // on a first run, and the later calls receive that value.
                Console.WriteLine(e);
            }


            // The parent's CodeClient gets the same serial that is shown in the read-only
            // client-code box.
            frmParent.CodeClient = HD;
            TXTBCodeClient.Text = HD;
            FnValidateLic ();
		}


		/// <summary>
		/// Checks the saved licence file without user input. Nothing happens when the file is
		/// absent or FnLoadLic reports an error, so the form stays open for manual entry. A match
		/// with any paid or demo code sets the limits and closes the form; otherwise an error
		/// message is shown.
		/// </summary>
		protected void FnValidateLic ()
		{
			FileInfo fa = new FileInfo("data\\control\\lic.reg");
			if (fa.Exists)
			{
				int res = FnLoadLic();
				if (res == 0)
				{
                    // The file stores the MD5 of the serial, not the serial itself, so a file
                    // copied from a machine with a different C: serial fails at this point.
                    if (frmParent.EncrypterMD5(HD) == ValHD)
					{
                        // Paid tiers are tried first. Dated codes are recomputed from the stored
                        // year and day, while the ND codes ignore the date and depend only on the
                        // first four characters of HD.
                        if (ValLic == FnCalculLicence(HD,ValYYYY,ValDD)||
                            ValLic == FnCalculLicenceLight(HD,ValYYYY,ValDD)||
                            ValLic == FnCalculLicenceDuo(HD, ValYYYY, ValDD  ) ||
                            ValLic == FnCalculLicenceTrio(HD, ValYYYY, ValDD ) ||
                            ValLic == FnCalculLicenceLightND(HD, "", "") ||
                            ValLic == FnCalculLicenceDuoND(HD, "", "") ||
                            ValLic == FnCalculLicenceTrioND(HD, "", "")
                            )

						{
                            // Tier selection: full and TRIO get the parent's configured place
                            // count and settingMgr's employee limit, Light gets 1 place and 15
                            // employees, and DUO gets 2 places and 25 employees.
                            if (ValLic == FnCalculLicence(HD, ValYYYY, ValDD)  || ValLic == FnCalculLicenceTrio(HD, ValYYYY, ValDD ) || ValLic == FnCalculLicenceTrioND(HD, "", ""))
                            {
                                frmParent.NbrActivePlace = frmParent.NbrActivePlaceDALDENIA;
                                frmParent.MaxEmp = settingMgr.MaxEmpDALDENIA;
                            }
                            else if (ValLic == FnCalculLicenceLight(HD, ValYYYY, ValDD)  || ValLic == FnCalculLicenceLightND(HD, "", ""))
                            {
                                frmParent.NbrActivePlace = 1;
                                frmParent.MaxEmp = 15;
                               
                            }
                            else if (ValLic == FnCalculLicenceDuo(HD, ValYYYY, ValDD)  || ValLic == FnCalculLicenceDuoND(HD, "", ""))
                            {
                                frmParent.NbrActivePlace = 2;
                                frmParent.MaxEmp = 25;
                               
                            }
                      
                            // lic = 0 marks the run as licensed; BTCancel_Click sets 1 instead.
                            frmParent.lic = 0;
                            Close ();
						}
                        else if (ValLic == FnCalculLicenceDemo(HD, ValYYYY, ValDD ) || ValLic == FnCalculLicenceDemoLight(HD, ValYYYY, ValDD ) ||
                            ValLic == FnCalculLicenceDemoDuo(HD, ValYYYY, ValDD ) || ValLic == FnCalculLicenceDemoTrio(HD, ValYYYY, ValDD ) )
						{

                            // Both values concatenate the year and the day-of-year without zero
                            // padding, so year 20 with day 45 gives "2045". The archive value
                            // joins the stored strings the same way.
                            string actual = frmParent.ACTUALYEAR.ToString() + frmParent.ACTUALDAYOFYEAR.ToString();
                            string archive = ValYYYY + ValDD;


                            // Expiry needs both a gap above 30 between the two concatenated
                            // numbers and a stored day above 30. Example: stored "20"+"40" = 2040
                            // and today "20"+"75" = 2075 give 35 > 30 and 40 > 30, so the expiry
                            // message is shown and the form stays open.
                            if (int.Parse(actual) - int.Parse(archive) > 30 && int.Parse(ValDD)>30)
							{
								MessageBox.Show ("License DEMO expirée", "Attention",
									MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
							else
							{
                                
								
								// These three checks are separate ifs, not else-ifs. Each demo
								// code is a different window of the same hash, so normally only
								// one of them matches.
								if (ValLic == FnCalculLicenceDemo (HD,ValYYYY,ValDD) || ValLic == FnCalculLicenceDemoTrio(HD, ValYYYY, ValDD ))
								{
                                    frmParent.NbrActivePlace = frmParent.NbrActivePlaceDALDENIA;
                                    frmParent.MaxEmp = settingMgr.MaxEmpDALDENIA;
                                   

                                    
								}
                                if (ValLic == FnCalculLicenceDemoDuo(HD, ValYYYY, ValDD))
								{
									frmParent.NbrActivePlace = 2;
                                    frmParent.MaxEmp = 25;
								}
                                if (ValLic == FnCalculLicenceDemoLight(HD, ValYYYY, ValDD))
								{
									frmParent.NbrActivePlace = 1;
                                    frmParent.MaxEmp = 15;
								}

								frmParent.lic = 0;

                                // The demo flag is set only when settingMgr.isQA() returns false.
                                if (!settingMgr.isQA())
                                {
                                    frmParent.demo = 1;
                                }

								Close ();
							}
						}
						else
						{
							// The stored code matches neither a paid formula nor a demo formula
							// for this serial and stored date.
							MessageBox.Show ("Licence incorrecte", "Attention",
								MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
                       
					}
					else
					{
						// Reached when the stored serial hash differs from the hash of the current
						// serial.
						MessageBox.Show ("Licence incorrecte", "Attention",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

        
        /// <summary>
        /// Requests a server record named after the serial number. It returns true when the request
        /// succeeds and false on any exception, which for an HTTP request includes error status
        /// codes such as 404. The demo buttons read true as "already used on this machine".
        /// </summary>
        private bool FnCheckOnlineFile()
        {
            try
            {
                string student = HD;
                string url = "http://client.vendor.example/reg/EZH/" + student;
                Uri address = new Uri(url);
                WebRequest request = WebRequest.Create(address);
                WebResponse response = request.GetResponse();
                Stream responseStream = response.GetResponseStream();
                StreamReader reader = new StreamReader(responseStream);
                WebLicence = reader.ReadToEnd();
                reader.Close();

            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Connectivity probe against a fixed URL. Any failure shows the exception text and returns
        /// false; a success overwrites WebLicence with the response body.
        /// </summary>
        private bool FnCheckInternet()
        {
            try
            {
                string url = "http://www.vendor.example/client/reg/EZH/valid";
                Uri address = new Uri(url);
                WebRequest request = WebRequest.Create(address);

                //Response est la fameuse réponse retournée par le serveur :)
                WebResponse response = request.GetResponse();
                
                //ResponseStream est le flux de données reçu par le serveur.
                Stream responseStream = response.GetResponseStream();
                
                //Le StreamReader sert à lire le flux de données reçu par le serveur.
                StreamReader reader = new StreamReader(responseStream);

                WebLicence = reader.ReadToEnd();
                
                //On ferme le StreamReader.
                reader.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return false;
            }
            return true;
        }

		/// <summary>
		/// Matches the text in TXTBLicence against codes computed for the current year and day. The
		/// branches are tried in the order full, Light, DUO, TRIO, fixed literal, demo. The first
		/// match saves the file, sets lic and the limits, shows a confirmation and closes the form.
		/// If nothing matches, no message is shown and the form stays open.
		/// </summary>
		protected void FnCheckLicenseBTOK ()
		{
			string computedLic = TXTBLicence.Text ;

            

            // A full code only matches on the day-of-year it was generated for, because the date
            // is part of the hash input.
            if (computedLic == FnCalculLicence(HD,frmParent.ACTUALYEAR.ToString(),frmParent.ACTUALDAYOFYEAR.ToString()))
			{
                
                

				FnSaveLic();
				frmParent.lic = 0;
                frmParent.NbrActivePlace = frmParent.NbrActivePlaceDALDENIA;
                frmParent.MaxEmp = settingMgr.MaxEmpDALDENIA;
			
                MessageBox.Show("Programme enregistré", "Merci",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
				Close();
			}
            else if (FnCalculLicenceAlgoLight(computedLic) || computedLic == FnCalculLicenceLight(HD, frmParent.ACTUALYEAR.ToString(), frmParent.ACTUALDAYOFYEAR.ToString()) || computedLic == FnCalculLicenceLightND(HD,"",""))
			{
                // A key that passes the Light check algorithm is not saved as typed. It is
                // replaced by today's dated Light code, because FnValidateLic can only recompute
                // dated or ND codes from the stored year and day.
                if (FnCalculLicenceAlgoLight(computedLic))
                {
                    computedLic = FnCalculLicenceLight(HD, frmParent.ACTUALYEAR.ToString(), frmParent.ACTUALDAYOFYEAR.ToString());
                    TXTBLicence.Text = computedLic;
                }
				FnSaveLic();
				frmParent.lic = 0;
				frmParent.NbrActivePlace = 1;
                frmParent.MaxEmp = 15;
				MessageBox.Show ("Programme BrilaTro - Light enregistré", "Merci",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				Close();
			}
            else if (FnCalculLicenceAlgoDUO(computedLic) || computedLic == FnCalculLicenceDuo(HD, frmParent.ACTUALYEAR.ToString(), frmParent.ACTUALDAYOFYEAR.ToString()) || computedLic == FnCalculLicenceDuoND(HD,"",""))
			{
                // Same replacement as in the Light branch, using the DUO window so that
                // FnValidateLic later finds it through FnCalculLicenceDuo.
                if (FnCalculLicenceAlgoDUO(computedLic))
                {
                    computedLic = FnCalculLicenceDuo(HD, frmParent.ACTUALYEAR.ToString(), frmParent.ACTUALDAYOFYEAR.ToString());
                    TXTBLicence.Text = computedLic;
                }
				FnSaveLic();
				frmParent.lic = 0;
				frmParent.NbrActivePlace = 2;
                frmParent.MaxEmp = 25;
                MessageBox.Show("Programme BrilaTro - DUO enregistré", "Merci",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				Close();
			}

            else if (FnCalculLicenceAlgoTRIO(computedLic) || computedLic == FnCalculLicenceTrio(HD, frmParent.ACTUALYEAR.ToString(), frmParent.ACTUALDAYOFYEAR.ToString()) || computedLic == FnCalculLicenceTrioND(HD, "", "")  )
            {
                // Same replacement, using the TRIO window that FnCalculLicenceTrio recomputes at
                // startup.
                if (FnCalculLicenceAlgoTRIO(computedLic))
                {
                    computedLic = FnCalculLicenceTrio(HD, frmParent.ACTUALYEAR.ToString(), frmParent.ACTUALDAYOFYEAR.ToString());
                    TXTBLicence.Text = computedLic;
                }
                FnSaveLic();
                frmParent.lic = 0;
                frmParent.NbrActivePlace = frmParent.NbrActivePlaceDALDENIA;
                frmParent.MaxEmp = settingMgr.MaxEmpDALDENIA;
                MessageBox.Show("Programme BrilaTro - TRIO enregistré", "Merci",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            else if (computedLic == "±%^|¨®♫Ç")
            {
                // An exact match on the fixed literal in this branch's condition registers the
                // configured limits and saves the typed text unchanged.
                FnSaveLic();
                frmParent.lic = 0;
                frmParent.NbrActivePlace = frmParent.NbrActivePlaceDALDENIA;
                frmParent.MaxEmp = settingMgr.MaxEmpDALDENIA;
                MessageBox.Show("Programme BrilaTro TRIO - pour TELECHARGER.COM enregistré", "Merci",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            else if (computedLic == FnCalculLicenceDemo(HD, frmParent.ACTUALYEAR.ToString(), frmParent.ACTUALDAYOFYEAR.ToString()) ||
                computedLic == FnCalculLicenceDemoLight(HD, frmParent.ACTUALYEAR.ToString(), frmParent.ACTUALDAYOFYEAR.ToString()) ||
                computedLic == FnCalculLicenceDemoDuo(HD, frmParent.ACTUALYEAR.ToString(), frmParent.ACTUALDAYOFYEAR.ToString()) ||
                computedLic == FnCalculLicenceDemoTrio(HD, frmParent.ACTUALYEAR.ToString(), frmParent.ACTUALDAYOFYEAR.ToString()))
			{
				// Matches any of the four demo codes for today. The year and day saved here become
				// the start of the demo period that FnValidateLic measures against.
				FnSaveLic();
				frmParent.lic = 0;

                if (!settingMgr.isQA())
                {
                    frmParent.demo = 1;
                }
			

				// The limits depend on which demo window matched: Demo and DemoTrio get the
				// configured limits, DemoDuo gets 2 places and 25 employees, and DemoLight gets 1
				// place and 15 employees.
				if (computedLic == FnCalculLicenceDemo(HD, frmParent.ACTUALYEAR.ToString(), frmParent.ACTUALDAYOFYEAR.ToString()) || computedLic == FnCalculLicenceDemoTrio(HD, frmParent.ACTUALYEAR.ToString(), frmParent.ACTUALDAYOFYEAR.ToString() ) )
				{
                    frmParent.NbrActivePlace = frmParent.NbrActivePlaceDALDENIA;
                    frmParent.MaxEmp = settingMgr.MaxEmpDALDENIA;
				}
                if (computedLic == FnCalculLicenceDemoDuo(HD, frmParent.ACTUALYEAR.ToString(), frmParent.ACTUALDAYOFYEAR.ToString()))
				{
					frmParent.NbrActivePlace = 2;
                    frmParent.MaxEmp = 25;
				}
                if (computedLic == FnCalculLicenceDemoLight(HD, frmParent.ACTUALYEAR.ToString(), frmParent.ACTUALDAYOFYEAR.ToString()))
				{
					frmParent.NbrActivePlace = 1;
                    frmParent.MaxEmp = 15;
				}
				MessageBox.Show ("Programme DEMO enregistré pour 30 jours", "Merci",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				Close();
			}
		}

        /// <summary>
        /// Offline check for an 8-character Light key. Characters at even positions form the
        /// payload and characters at odd positions form the check; the key is valid when the check
        /// equals characters 0-3 of EncrypterMD5(payload). Example: "a1b2c3d4" gives payload "abcd"
        /// and check "1234". Null keys and keys shorter than 8 are rejected, characters past the
        /// eighth are ignored, and the comparison is case-sensitive.
        /// </summary>
        protected bool FnCalculLicenceAlgoLight(string key)
        {
            bool valide = false;

            if (key == null || key.Length < 8) return valide;

            string keyValid = key.Substring(0, 1) + key.Substring(2, 1) + key.Substring(4, 1) + key.Substring(6, 1);
            string keyControl = key.Substring(1, 1) + key.Substring(3, 1) + key.Substring(5, 1) + key.Substring(7, 1);

            string computedLic = frmParent.EncrypterMD5(keyValid).Substring(0, 4);
            if (keyControl == computedLic) valide = true;

            return valide;

        }

        /// <summary>
        /// Same layout as FnCalculLicenceAlgoLight, but the check must equal characters 4-7 of the
        /// hash, so one payload yields a different valid key for each tier.
        /// </summary>
        protected bool FnCalculLicenceAlgoDUO(string key)
        {
            bool valide = false;

            if (key == null || key.Length < 8) return valide;

            string keyValid = key.Substring(0, 1) + key.Substring(2, 1) + key.Substring(4, 1) + key.Substring(6, 1);
            string keyControl = key.Substring(1, 1) + key.Substring(3, 1) + key.Substring(5, 1) + key.Substring(7, 1);

            string computedLic = frmParent.EncrypterMD5(keyValid).Substring(4, 4);
            if (keyControl == computedLic) valide = true;

            return valide;

        }

        /// <summary>
        /// TRIO variant: the check is compared with hash characters 8-11.
        /// </summary>
        protected bool FnCalculLicenceAlgoTRIO(string key)
        {
            bool valide = false;

            if (key == null || key.Length < 8) return valide;

            string keyValid = key.Substring(0, 1) + key.Substring(2, 1) + key.Substring(4, 1) + key.Substring(6, 1);
            string keyControl = key.Substring(1, 1) + key.Substring(3, 1) + key.Substring(5, 1) + key.Substring(7, 1);

            string computedLic = frmParent.EncrypterMD5(keyValid).Substring(8, 4);
            if (keyControl == computedLic) valide = true;

            return valide;

        }

		/// <summary>
		/// Full licence code. The hash input is the HD field followed by the decimal value of
		/// d*d*y*y, and the result is the first 8 characters. Example: y = 10 and d = 3 give 9*100
		/// = 900, so EncrypterMD5(HD + "900") is sliced. The product uses 32-bit int arithmetic,
		/// and in C#'s default unchecked context large values wrap, possibly to a negative number
		/// whose minus sign becomes part of the input. d and y must parse as integers, or int.Parse
		/// throws.
		/// </summary>
		protected string FnCalculLicence (string h, string y, string d)
		{
			string lic =string.Empty;
			int id = int.Parse(d)*int.Parse(d)*( int.Parse(y)*int.Parse(y));
            lic = frmParent.EncrypterMD5(HD + id.ToString().ToString()).Substring(0, 8);
            return lic;
		}

        /// <summary>
        /// Uses the same id as FnCalculLicence. The Light code is hash characters 2-9, so the paid
        /// tiers are overlapping 8-character windows of one hash at offsets 0, 2, 4 and 6.
        /// </summary>
        protected string FnCalculLicenceLight (string h, string y, string d)
        {
            string lic =string.Empty;
            int id = int.Parse(d)*int.Parse(d)*( int.Parse(y)*int.Parse(y));
            lic = frmParent.EncrypterMD5(HD+id.ToString()).Substring(2,8);
            return lic;
        }
        protected string FnCalculLicenceDuo (string h, string y, string d)
        {
            string lic =string.Empty;
            int id = int.Parse(d)*int.Parse(d)*( int.Parse(y)*int.Parse(y));
            lic = frmParent.EncrypterMD5(HD+id.ToString()).Substring(4,8);
            return lic;
        }
        /// <summary>
        /// TRIO window at offset 6; the hash must be at least 14 characters long for this Substring
        /// to succeed.
        /// </summary>
        protected string FnCalculLicenceTrio (string h, string y, string d)
        {
            string lic =string.Empty;
            int id = int.Parse(d)*int.Parse(d)*( int.Parse(y)*int.Parse(y));
            lic = frmParent.EncrypterMD5(HD+id.ToString()).Substring(6,8);
            return lic;
        }

        /// <summary>
        /// Date-free Light code: the hash of the first four characters of HD plus a fixed suffix,
        /// taken at window offset 2. HD must be non-null and at least four characters long, or
        /// Substring throws. Callers pass empty strings for y and d, and only HD enters the hash.
        /// </summary>
        protected string FnCalculLicenceLightND (string h, string y, string d)
        {
            string lic =string.Empty;
           
            lic = frmParent.EncrypterMD5(HD.Substring(0, 4) + "EZHLIGHT").Substring(2, 8);
            return lic;
        }
        /// <summary>
        /// The DUO counterpart uses its own suffix and window offset 4, so it differs from the
        /// Light ND code even for the same serial.
        /// </summary>
        protected string FnCalculLicenceDuoND (string h, string y, string d)
        {
            string lic =string.Empty;
           
            lic = frmParent.EncrypterMD5(HD.Substring(0, 4) + "EZHDUO").Substring(4, 8);
            return lic;
        }
        /// <summary>
        /// The TRIO counterpart uses its own suffix and window offset 6.
        /// </summary>
        protected string FnCalculLicenceTrioND (string h, string y, string d)
        {
            string lic = string.Empty;

            lic = frmParent.EncrypterMD5(HD.Substring(0, 4) + "EZHTRIO").Substring(6, 8);
            return lic;
        }


         /// <summary>
         /// Demo codes reuse the dated id and continue the windows at offsets 8, 10, 12 and 14, so
         /// the hash must be at least 22 characters long for DemoTrio.
         /// </summary>
         protected string FnCalculLicenceDemo (string h, string y, string d)
        {
            string lic =string.Empty;
            int id = int.Parse(d)*int.Parse(d)*( int.Parse(y)*int.Parse(y));
            lic = frmParent.EncrypterMD5(HD+id.ToString()).Substring(8,8);
            return lic;
        }
        protected string FnCalculLicenceDemoLight (string h, string y, string d)
        {
            string lic =string.Empty;
            int id = int.Parse(d)*int.Parse(d)*( int.Parse(y)*int.Parse(y));
            lic = frmParent.EncrypterMD5(HD+id.ToString()).Substring(10,8);
            return lic;
        }
        protected string FnCalculLicenceDemoDuo (string h, string y, string d)
        {
            string lic =string.Empty;
            int id = int.Parse(d)*int.Parse(d)*( int.Parse(y)*int.Parse(y));
            lic = frmParent.EncrypterMD5(HD+id.ToString()).Substring(12,8);
            return lic;
        }
        protected string FnCalculLicenceDemoTrio (string h, string y, string d)
        {
            string lic =string.Empty;
            int id = int.Parse(d)*int.Parse(d)*( int.Parse(y)*int.Parse(y));
            lic = frmParent.EncrypterMD5(HD+id.ToString()).Substring(14,8);
            return lic;
        }
        
        


		/// <summary>
		/// Writes lic.reg through BinaryWriter as six length-prefixed strings: owner,
		/// EncrypterMD5(HD), current year, current day-of-year, the licence text and the email.
		/// FnLoadLic reads the first five in the same order, so any change to the order or types
		/// must be made in both methods. FileMode.Create truncates an existing file.
		/// </summary>
		protected void FnSaveLic ()
		{
			// The stream is created before the try, so an error while opening it, such as a
			// missing data\control folder, reaches the caller instead of being logged.
			FileStream exe1 = new FileStream(".\\data\\control\\lic.reg",FileMode.Create) ;
			BinaryWriter exebin1 = new BinaryWriter(exe1);
			try
			{
                exebin1.Write(TXTBOwner.Text);
                    
				exebin1.Write(frmParent.EncrypterMD5(HD));
                exebin1.Write(frmParent.ACTUALYEAR.ToString());
                exebin1.Write(frmParent.ACTUALDAYOFYEAR.ToString());
                exebin1.Write(TXTBLicence.Text);

                exebin1.Write(TBMail.Text);

            }
			catch(Exception e) 
			{
				// A write error is reported and then appended to data\errors.log as a separator
				// line, the parent's date and the exception text. The finally block still closes
				// the writer after either return.
				MessageBox.Show ("Erreur lors de l'écriture des données de license"
					+"\r\n"+e.ToString(),
					"Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error) ;
				try
				{
					StreamWriter sw= File.AppendText(".\\data\\errors.log");
					sw.WriteLine("*******************************************************************************************************************************");
					sw.WriteLine (frmParent.date.ToString());
					sw.WriteLine (e.ToString());
					sw.Close();
				}
				catch (Exception a)
				{
					MessageBox.Show("Erreur pendant l'ecriture du log d'erreur\r\n"+a.Message, 
						"Erreur",MessageBoxButtons.OK);
					return;
				}
				return;
			}
			finally
			{
				exebin1.Close();
			}
		}

		/// <summary>
		/// Fills ValUser to ValLic from lic.reg and returns 0, or returns 1 if any read fails, for
		/// example on a file written with fewer fields. FileMode.Open throws if the file is
		/// missing, which is why FnValidateLic checks that it exists first.
		/// </summary>
		protected int FnLoadLic ()
		{
			int res = 0;
			FileStream exe1 = new FileStream(".\\data\\control\\lic.reg",FileMode.Open) ;
			BinaryReader exebin1 = new BinaryReader(exe1);
			try
			{
				ValUser = exebin1.ReadString();
				ValHD =  exebin1.ReadString();
				ValYYYY = exebin1.ReadString();
                ValDD = exebin1.ReadString(); ;
                ValLic = exebin1.ReadString();
				

			}
			catch(Exception e) 
			{
				MessageBox.Show ("Erreur lors de la lecture des données de license",
					"Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error) ;
				res = 1;
				try
				{
					StreamWriter sw= File.AppendText(".\\data\\errors.log");
					sw.WriteLine("*******************************************************************************************************************************");
					sw.WriteLine (frmParent.date.ToString());
					sw.WriteLine (e.ToString());
					sw.Close();
				}
				catch (Exception a)
				{
					MessageBox.Show("Erreur pendant l'ecriture du log d'erreur\r\n"+a.Message, 
						"Erreur",MessageBoxButtons.OK);
					return res;
				}

			}
			finally
			{
				exebin1.Close();
			}
			return res;
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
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
            this.TXTBOwner = new System.Windows.Forms.TextBox();
            this.TXTBLicence = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.BTOK = new System.Windows.Forms.Button();
            this.BTCancel = new System.Windows.Forms.Button();
            this.LBLDemo = new System.Windows.Forms.Label();
            this.TXTBCodeClient = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.PicLogo = new System.Windows.Forms.PictureBox();
            this.LinkMail = new System.Windows.Forms.LinkLabel();
            this.LinkSite = new System.Windows.Forms.LinkLabel();
            this.LBLFaq = new System.Windows.Forms.LinkLabel();
            this.BTDemo = new System.Windows.Forms.Button();
            this.BTDemoDuo = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.TBMail = new System.Windows.Forms.TextBox();
            this.BTBuy = new System.Windows.Forms.Button();
            this.BTDemoCloud = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PicLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // TXTBOwner
            // 
            this.TXTBOwner.Location = new System.Drawing.Point(149, 21);
            this.TXTBOwner.Name = "TXTBOwner";
            this.TXTBOwner.Size = new System.Drawing.Size(208, 20);
            this.TXTBOwner.TabIndex = 0;
            this.TXTBOwner.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckKeys);
            // 
            // TXTBLicence
            // 
            this.TXTBLicence.Location = new System.Drawing.Point(149, 123);
            this.TXTBLicence.Name = "TXTBLicence";
            this.TXTBLicence.Size = new System.Drawing.Size(208, 20);
            this.TXTBLicence.TabIndex = 3;
            this.TXTBLicence.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckKeys);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(15, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nom :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(13, 115);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(128, 48);
            this.label2.TabIndex = 3;
            this.label2.Text = "Licence Version Complète:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BTOK
            // 
            this.BTOK.BackColor = System.Drawing.Color.Orange;
            this.BTOK.Location = new System.Drawing.Point(290, 370);
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new System.Drawing.Size(197, 32);
            this.BTOK.TabIndex = 6;
            this.BTOK.Text = "Enregistrer la version complète";
            this.BTOK.UseVisualStyleBackColor = false;
            this.BTOK.Click += new System.EventHandler(this.BTOK_Click);
            // 
            // BTCancel
            // 
            this.BTCancel.Location = new System.Drawing.Point(493, 370);
            this.BTCancel.Name = "BTCancel";
            this.BTCancel.Size = new System.Drawing.Size(76, 32);
            this.BTCancel.TabIndex = 7;
            this.BTCancel.Text = "Quitter";
            this.BTCancel.Click += new System.EventHandler(this.BTCancel_Click);
            // 
            // LBLDemo
            // 
            this.LBLDemo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LBLDemo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLDemo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LBLDemo.Location = new System.Drawing.Point(107, 163);
            this.LBLDemo.Name = "LBLDemo";
            this.LBLDemo.Size = new System.Drawing.Size(462, 146);
            this.LBLDemo.TabIndex = 8;
            this.LBLDemo.Text = "BrilaTroCloud\r\nVersion démo gratuite limitée à 2 points de vente\r\n";
            this.LBLDemo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LBLDemo.Click += new System.EventHandler(this.LBLDemo_Click);
            // 
            // TXTBCodeClient
            // 
            this.TXTBCodeClient.ForeColor = System.Drawing.Color.DarkRed;
            this.TXTBCodeClient.Location = new System.Drawing.Point(149, 84);
            this.TXTBCodeClient.Name = "TXTBCodeClient";
            this.TXTBCodeClient.ReadOnly = true;
            this.TXTBCodeClient.Size = new System.Drawing.Size(202, 20);
            this.TXTBCodeClient.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(15, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(128, 32);
            this.label3.TabIndex = 2;
            this.label3.Text = "Code Client:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PicLogo
            // 
            this.PicLogo.Image = global::horaire.Properties.Resources.Logo;
            this.PicLogo.Location = new System.Drawing.Point(375, 21);
            this.PicLogo.Name = "PicLogo";
            this.PicLogo.Size = new System.Drawing.Size(156, 126);
            this.PicLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicLogo.TabIndex = 6;
            this.PicLogo.TabStop = false;
            // 
            // LinkMail
            // 
            this.LinkMail.AutoSize = true;
            this.LinkMail.Location = new System.Drawing.Point(104, 324);
            this.LinkMail.Name = "LinkMail";
            this.LinkMail.Size = new System.Drawing.Size(93, 13);
            this.LinkMail.TabIndex = 11;
            this.LinkMail.TabStop = true;
            this.LinkMail.Text = "info@vendor.example";
            this.LinkMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkMail_LinkClicked);
            // 
            // LinkSite
            // 
            this.LinkSite.AutoSize = true;
            this.LinkSite.Location = new System.Drawing.Point(104, 347);
            this.LinkSite.Name = "LinkSite";
            this.LinkSite.Size = new System.Drawing.Size(123, 13);
            this.LinkSite.TabIndex = 10;
            this.LinkSite.TabStop = true;
            this.LinkSite.Text = "http://www.vendor.example";
            this.LinkSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkSite_LinkClicked);
            // 
            // LBLFaq
            // 
            this.LBLFaq.AutoSize = true;
            this.LBLFaq.Location = new System.Drawing.Point(104, 370);
            this.LBLFaq.Name = "LBLFaq";
            this.LBLFaq.Size = new System.Drawing.Size(28, 13);
            this.LBLFaq.TabIndex = 12;
            this.LBLFaq.TabStop = true;
            this.LBLFaq.Text = "FAQ";
            this.LBLFaq.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LBLFaq_LinkClicked);
            // 
            // BTDemo
            // 
            this.BTDemo.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.BTDemo.Location = new System.Drawing.Point(130, 386);
            this.BTDemo.Name = "BTDemo";
            this.BTDemo.Size = new System.Drawing.Size(112, 31);
            this.BTDemo.TabIndex = 4;
            this.BTDemo.Text = "Démo LIGHT";
            this.BTDemo.UseVisualStyleBackColor = false;
            this.BTDemo.Visible = false;
            this.BTDemo.Click += new System.EventHandler(this.BTDemo_Click);
            // 
            // BTDemoDuo
            // 
            this.BTDemoDuo.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.BTDemoDuo.Location = new System.Drawing.Point(12, 386);
            this.BTDemoDuo.Name = "BTDemoDuo";
            this.BTDemoDuo.Size = new System.Drawing.Size(112, 31);
            this.BTDemoDuo.TabIndex = 5;
            this.BTDemoDuo.Text = "Démo DUO";
            this.BTDemoDuo.UseVisualStyleBackColor = false;
            this.BTDemoDuo.Visible = false;
            this.BTDemoDuo.Click += new System.EventHandler(this.BTDemoDuo_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(15, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(128, 32);
            this.label4.TabIndex = 1;
            this.label4.Text = "Email:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TBMail
            // 
            this.TBMail.Location = new System.Drawing.Point(149, 52);
            this.TBMail.Name = "TBMail";
            this.TBMail.Size = new System.Drawing.Size(208, 20);
            this.TBMail.TabIndex = 1;
            // 
            // BTBuy
            // 
            this.BTBuy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.BTBuy.Location = new System.Drawing.Point(290, 408);
            this.BTBuy.Name = "BTBuy";
            this.BTBuy.Size = new System.Drawing.Size(279, 23);
            this.BTBuy.TabIndex = 13;
            this.BTBuy.Text = "Acheter en ligne";
            this.BTBuy.UseVisualStyleBackColor = false;
            this.BTBuy.Visible = false;
            this.BTBuy.Click += new System.EventHandler(this.BTBuy_Click);
            // 
            // BTDemoCloud
            // 
            this.BTDemoCloud.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.BTDemoCloud.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTDemoCloud.Location = new System.Drawing.Point(290, 312);
            this.BTDemoCloud.Name = "BTDemoCloud";
            this.BTDemoCloud.Size = new System.Drawing.Size(279, 48);
            this.BTDemoCloud.TabIndex = 4;
            this.BTDemoCloud.Text = "Démarrer la version démo\r\n2 Points de Vente";
            this.BTDemoCloud.UseVisualStyleBackColor = false;
            this.BTDemoCloud.Click += new System.EventHandler(this.BTDemoCloud_Click);
            // 
            // licence
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(599, 436);
            this.ControlBox = false;
            this.Controls.Add(this.BTBuy);
            this.Controls.Add(this.TBMail);
            this.Controls.Add(this.BTDemoDuo);
            this.Controls.Add(this.BTDemoCloud);
            this.Controls.Add(this.BTDemo);
            this.Controls.Add(this.LBLFaq);
            this.Controls.Add(this.LinkMail);
            this.Controls.Add(this.LinkSite);
            this.Controls.Add(this.PicLogo);
            this.Controls.Add(this.TXTBCodeClient);
            this.Controls.Add(this.BTOK);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TXTBOwner);
            this.Controls.Add(this.TXTBLicence);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BTCancel);
            this.Controls.Add(this.LBLDemo);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(615, 475);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(615, 475);
            this.Name = "licence";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "BrilaTro Licence";
            this.Load += new System.EventHandler(this.licence_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PicLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		private void BTOK_Click(object sender, System.EventArgs e)
		{
            if (TBMail.Text == string.Empty || !TBMail.Text.Contains("@") || !TBMail.Text.Contains(".") || TBMail.Text.Length < 5)
            {
                MessageBox.Show("Veuillez entrer votre adresse email correcte", "Attention",
                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                TBMail.Focus();
             return;   
            }


            if (TXTBLicence.Text.Length == 8 && FnCheckCode (TXTBLicence.Text))
			{
				FnCheckLicenseBTOK();
				
			}
			else
			{
				MessageBox.Show("Veuillez entrer un code correct", "Attention",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

        /// <summary>
        /// Returns false for a fixed list of eight-character codes written as literals and true for
        /// any other string; matching is exact and case-sensitive.
        /// </summary>
        private bool FnCheckCode(string c)
        {
            // code licence client
            // comparer code licence client avec d'autres codes
            switch (c)
            {
                case "7C506D56":
                    return false;
                case "1A336C5E":
                    return false;
                case "B28AD45C":
                    return false;
                case "780D449D":
                    return false;
                case "383F2313":
                    return false;
                case "4E81122A":
                    return false;
                case "557C345B":
                    return false;
                case "8F7F6110":
                    return false;
                case "1D3D8A7F":
                    return false;

            }
            return true;
        }
		
		/// <summary>
		/// Cancelling leaves lic = 1 on the parent instead of 0.
		/// </summary>
		private void BTCancel_Click(object sender, System.EventArgs e)
		{
			frmParent.lic = 1;
			Close();
		}

		/// <summary>
		/// Alternative check based on three text files under data\control, each line having the
		/// form "name:value" where the value is the second colon-separated field. The owner and
		/// licence must agree between licence.reg and lic32.reg, and the number in ctrl32.reg plus
		/// the licence must equal 999999 before FNCheckReg compares them with the registry.
		/// Example: licence 123456 needs a control value of 876543.
		/// </summary>
		private void FnCheckLicfile ()
		{
			string path =".//data//control//licence.reg";
			string path32 = Environment.SystemDirectory +"//lic32.reg";
            string pathctrl = Environment.SystemDirectory + "//ctrl32.reg";
			// The files actually opened are the ones under data\control, which replace the
			// system-directory paths assigned just above.
			path32 = ".//data//control//lic32.reg";
			pathctrl = ".//data//control//ctrl32.reg";
			FileInfo fi = new FileInfo(path);
			FileInfo fi32 = new FileInfo(path32);
			FileInfo ficontrol = new FileInfo(pathctrl);
			

            // All three files must exist; otherwise only a message is shown.
            if (fi.Exists && fi32.Exists && ficontrol.Exists)
            {
                string line;
                FileStream f = new FileStream(path, FileMode.Open);
                StreamReader sr = new StreamReader(f);
                char[] separators = { ':' };

                line = sr.ReadLine();// variable line

                string[] a = line.Split(separators);//   le fichier texte contient une ligne par parametre

                // a[1] is the text between the first and second colon, so a value containing a
                // colon is cut at that colon, and a line without any colon makes a[1] throw.
                owner = a[1];
                line = sr.ReadLine();

                a = line.Split(separators);
                licencefromfile = a[1];

                f.Close();
                sr.Close();


                FileStream f32 = new FileStream(path32, FileMode.Open);
                StreamReader sr32 = new StreamReader(f32);
                char[] separators32 = { ':' };

                line = sr32.ReadLine();// variable line

                string[] a32 = line.Split(separators32);//   le fichier texte contient une ligne par parametre

                owner32 = a32[1];
                line = sr32.ReadLine();

                a32 = line.Split(separators32);
                licencefromfile32 = a32[1];

                f32.Close();
                sr32.Close();

                //control
                FileStream fctrl = new FileStream(pathctrl, FileMode.Open);
                StreamReader srctrl = new StreamReader(fctrl);
                char[] separatorsctrl = { ':' };

                line = srctrl.ReadLine();// variable line

                string[] actrl = line.Split(separatorsctrl);//   le fichier texte contient une ligne par parametre

                licencectrl = actrl[1];

                fctrl.Close();
                srctrl.Close();

                // Both files must carry the same owner and the same licence before the control sum
                // is checked.
                if (owner == owner32 && licencefromfile == licencefromfile32)
                {
                    // int.Parse throws on non-numeric values, and this method has no try block, so
                    // such a file ends the check with an exception.
                    if ((int.Parse(licencectrl) + int.Parse(licencefromfile)) == 999999 && (int.Parse(licencectrl) + int.Parse(licencefromfile32)) == 999999)
                    {
                        // The owner is handed to the parent before the registry check runs.
                        frmParent.owner = owner;
                       FNCheckReg();
                    }
                    else
                    {
                        
                        MessageBox.Show("Licence incorrecte", "Attention",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {

                    MessageBox.Show("Propriétaire ou licence incorrecte", "Attention",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {

                MessageBox.Show("Pas de licence enregistrée.", "Attention",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}

		/// <summary>
		/// Second stage after FnCheckLicfile. It reads the integer Licence value and the string
		/// Owner value from HKCU\Software\BrilaTro\Registered and requires them to equal the file
		/// values. The control number plus the registry licence must also equal 999999. Success
		/// sets lic = 0 and closes the form.
		/// </summary>
		private void FNCheckReg()
		{
			int lichkcu=0;
			string ownerhkcu="";

			RegistryKey myKey = Registry.CurrentUser ;

			try
			{
				RegistryKey key = myKey.OpenSubKey("Software\\BrilaTro\\Registered" , true);

				if (key == null) {
					lichkcu = 0;
				}			
				else 
				{
					// A missing Licence value comes back as null, and the (int) unboxing throws,
					// so execution lands in the catch with lichkcu = 0. A value stored as a string
					// throws the same way.
					lichkcu = (int)key.GetValue("Licence");
					key.Close () ;
				}
			
			}
			catch (Exception)
			{

				MessageBox.Show("Licence incorrecte ou manquante", "Attention",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				lichkcu = 0;
			}
			finally
			{
				myKey.Close ();
			}

			try
			{
				RegistryKey key = myKey.OpenSubKey("Software\\BrilaTro\\Registered" , true);

				if (key == null) {
					ownerhkcu = "";
				}			
				else 
				{
					// An Owner value that is not a string makes the cast throw and is treated as
					// missing.
					ownerhkcu = (string)key.GetValue("Owner");
					key.Close () ;
				}
				
			}
			catch (Exception)
			{
				MessageBox.Show("Licence incorrecte ou manquante", "Attention",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				ownerhkcu = "";
			}
			finally
			{
				myKey.Close ();
			}

            // The comparison is textual: the registry integer 123456 must print exactly as the
            // file's "123456", so leading zeros or spaces in the file make it fail.
            if (ownerhkcu == owner && owner == owner32 && licencefromfile == licencefromfile32 && lichkcu.ToString() == licencefromfile32)
			{
                if ((int.Parse(licencectrl) + lichkcu) == 999999)
				{
					frmParent.lic = 0;
					Close();
				}
				else
				{

					MessageBox.Show("Licence incorrecte", "Attention",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				MessageBox.Show("Licence incorrecte ou manquante", "Attention",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Sets Visible to false, records the platform and the concatenated year/day string, and
		/// makes sure the registry key exists. It then runs the licence checks in
		/// FnInitLicenseWindow, which may close the form through FnValidateLic.
		/// </summary>
		private void licence_Load(object sender, System.EventArgs e)
        {
            Visible = false;
			WindowsSys = os.Platform.ToString();

			int ACTUALYEAR = frmParent.ACTUALYEAR ;
			int ACTUALDAYOFYEAR = frmParent.ACTUALDAYOFYEAR;
			yddd =  ACTUALYEAR.ToString()+ACTUALDAYOFYEAR.ToString();

			FnCreateReg();
			FnInitLicenseWindow();
		}

		/// <summary>
		/// Creates HKCU\Software\BrilaTro\Registered when it does not exist. Any registry error is
		/// shown as a message and the load continues.
		/// </summary>
		private void FnCreateReg()
		{
			RegistryKey myKey = Registry.CurrentUser ;
			try
			{
				RegistryKey key = myKey.OpenSubKey("Software\\BrilaTro\\Registered" , true);
				if (key == null) 
				{
					myKey.CreateSubKey("Software\\BrilaTro\\Registered");
				}			
			}
			catch (Exception a)
			{
				MessageBox.Show(a.Message,"BrilaTro",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally
			{
				myKey.Close ();
			}
		}

        private void FnCheckLicCalc()
        {
            MessageBox.Show("FnCheckLicCalc");
        }

		/// <summary>
		/// Pressing Enter in the owner or licence box runs FnCheckLicenseBTOK directly, without the
		/// email, length and FnCheckCode checks that BTOK_Click performs.
		/// </summary>
		private void CheckKeys(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r')
			{
				FnCheckLicenseBTOK();
			}
		}

		private void LinkSite_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Passes the label text to the shell, which opens it with the associated handler.
			System.Diagnostics.Process.Start(LinkSite.Text);
		}

		private void LinkMail_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start(LinkMail.Text);
		}

        private void LBLFaq_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/?page_id=97");
        }

		/// <summary>
		/// Demo Light request. It needs a valid email, a working connection and no existing server
		/// record for this serial; then the DemoLight code for today is put in the box and
		/// registered. FnCheckLicenseBTOK writes lic.reg before FnUploadLic reads it, so the two
		/// calls must stay in this order.
		/// </summary>
		private void BTDemo_Click(object sender, System.EventArgs e)
		{
            if (TBMail.Text == string.Empty || !TBMail.Text.Contains("@") || !TBMail.Text.Contains(".") || TBMail.Text.Length < 5)
            {
                MessageBox.Show("Veuillez entrer votre adresse email correcte", "Attention",
                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                TBMail.Focus();
                return;
            }

            if (FnCheckInternet())
            {
                if (!(FnCheckOnlineFile()))
                {
                    TXTBLicence.Text = FnCalculLicenceDemoLight(HD, frmParent.ACTUALYEAR.ToString(), frmParent.ACTUALDAYOFYEAR.ToString());
                    FnCheckLicenseBTOK();
                    FnUploadLic();
                }
                else
                {
                    // Reached when the server already has a record for this serial.
                    MessageBox.Show("Le programme a déjà été installé comme version de démonstration sur cette machine.\r\n Veuillez nous contacter : info@vendor.example ",
					"Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Veuillez vérifier votre connexion internet\r\n" + e.ToString(),
                   "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}

        /// <summary>
        /// Same flow as BTDemo_Click, but it issues the DemoDuo code.
        /// </summary>
        private void BTDemoDuo_Click(object sender, System.EventArgs e)
        {
            if (TBMail.Text == string.Empty || !TBMail.Text.Contains("@") || !TBMail.Text.Contains(".") || TBMail.Text.Length < 5)
            {
                MessageBox.Show("Veuillez entrer votre adresse email correcte", "Attention",
                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                TBMail.Focus();
                return;
            }

            if (FnCheckInternet())
            {
                if (!(FnCheckOnlineFile()))
                {
                    TXTBLicence.Text = FnCalculLicenceDemoDuo(HD, frmParent.ACTUALYEAR.ToString(), frmParent.ACTUALDAYOFYEAR.ToString());
                    FnCheckLicenseBTOK();
                    FnUploadLic();
                }
                else
                {
                    MessageBox.Show("Le programme a déjà été installé comme version de démonstration sur cette machine.\r\n Veuillez nous contacter : info@vendor.example ",
					"Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Veuillez vérifier votre connexion internet\r\n" + e.ToString(),
                   "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Uploads the text read from lic.reg over FTP under a file name equal to HD, which is the
        /// name FnCheckOnlineFile later requests. Any failure shows the error and deletes lic.reg,
        /// so the next start finds no saved licence.
        /// </summary>
        private void FnUploadLic()
        {
            FtpWebRequest reqFTP;
            try
            {
                    String serverFilename = HD;
                    reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri("ftp://ftp.vendor.example/EZH/" + serverFilename));
                    reqFTP.Method = WebRequestMethods.Ftp.UploadFile;
                    reqFTP.Credentials = new NetworkCredential("FTP_USER", "FTP_PASSWORD");
                    StreamReader sr = new StreamReader("data\\control\\lic.reg");
                    byte[] data = Encoding.UTF8.GetBytes(sr.ReadToEnd());
                    sr.Close();
                    // ContentLength must equal the number of bytes written to the request stream
                    // below.
                    reqFTP.ContentLength = data.Length;
                    Stream s = reqFTP.GetRequestStream();
                    s.Write(data, 0, data.Length);
                    s.Close();

                    FtpWebResponse ftpResponse = (FtpWebResponse)reqFTP.GetResponse();
                    ftpResponse.Close();
                    
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur pendant l'enregistrement, veuillez vérifier votre connexion internet\r\n" + ex.ToString());
                FileInfo fa = new FileInfo("data\\control\\lic.reg");
                fa.Delete();
            }

        }

        /// <summary>
        /// BTBuy and the demo label both open the same purchase page.
        /// </summary>
        private void BTBuy_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/?page_id=35");
        }

        private void LBLDemo_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/?page_id=35");
        }

        /// <summary>
        /// Cloud demo. It returns silently unless settingMgr.getHTTPPath() contains "qa.vendor",
        /// ignoring case. Otherwise it checks the email, sends a notification containing today's
        /// date as dd-MM-yyyy and the address, and registers the full Demo code for today.
        /// </summary>
        private void BTDemoCloud_Click(object sender, EventArgs e)
        {
            if (!settingMgr.getHTTPPath().ToLower().Contains("qa.vendor"))
            { 
                return;
            }
            
            if (TBMail.Text == string.Empty || !TBMail.Text.Contains("@") || !TBMail.Text.Contains(".") || TBMail.Text.Length < 5)
            {
                MessageBox.Show("Veuillez entrer votre adresse email correcte", "Attention",
                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                TBMail.Focus();
                return;
            }
            

            emailMgr.SendEmailDEMO("democloud@vendor.example", "[EZH DEMO CLOUD]", "[EZH DEMO CLOUD]:" + DateTime.Today.ToString("dd-MM-yyyy") + ":" + TBMail.Text);
          
            // FnCheckLicenseBTOK handles this code in its demo branch. The lines after it write
            // the file again with the same fields and set the configured limits again.
            TXTBLicence.Text = FnCalculLicenceDemo(HD, frmParent.ACTUALYEAR.ToString(), frmParent.ACTUALDAYOFYEAR.ToString());
            FnCheckLicenseBTOK();
            FnSaveLic();
            frmParent.lic = 0;
            frmParent.NbrActivePlace = frmParent.NbrActivePlaceDALDENIA;
            frmParent.MaxEmp = settingMgr.MaxEmpDALDENIA;
            MessageBox.Show("Programme BrilaTroCloud - DEMO enregistré", "Merci",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }
	}
}
