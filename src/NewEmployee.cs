/*
 * A modal-style form that collects a new employee's details, checks the names, and on success
 * hands the employee to the parent MainWindow, which adds, saves and draws it. Every submit path
 * goes through FnOK. The OK button and Enter in a name box submit and then close the form. "OK et
 * Nouveau" submits, keeps the form open and clears its text boxes for the next entry. The student
 * and extra check boxes exclude each other and show or hide the student day counters. All text
 * written to the employee first passes through convertirChaineSansAccent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace horaire
{
	public class NewEmployee : Form
	{
		private System.Windows.Forms.Button BtnOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox TXTBLastName;
		private System.Windows.Forms.TextBox TXTBFirstName;
		private System.Windows.Forms.TextBox TXTBPhone;
		private System.Windows.Forms.ComboBox CBOXCol;
		/// <summary>
		/// Owning window, shared with FnOK and NewEmployee_Load: its emp array, NbrEmployee count,
		/// place list, save and draw methods are all reached through this reference.
		/// </summary>
		private MainWindow frmParent;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox TXTBAS;
		private System.Windows.Forms.TextBox TXTBANO;
		private System.Windows.Forms.TextBox TXTBAC;
		private System.Windows.Forms.TextBox TXTBAPC;
		private System.Windows.Forms.TextBox TXTBTrans;
		private System.Windows.Forms.Button BtnClose;
		private System.Windows.Forms.ComboBox CBBDdd;
		private System.Windows.Forms.ComboBox CBBDmm;
		private System.Windows.Forms.ComboBox CBBDyyyy;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox TXTBCpt1;
		private System.Windows.Forms.TextBox TXTBLieu;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox TXTBGSM;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox TXTBPhone2;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox TXTBLangue;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox TXTBNation;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.ComboBox CBSex;
		private System.Windows.Forms.TextBox TXTBCpt2;
		private System.Windows.Forms.TextBox TXTBCpt3;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox TXTBCardId3;
		private System.Windows.Forms.TextBox TXTBCardId1;
		private System.Windows.Forms.TextBox TXTBCardId2;
		private System.Windows.Forms.TextBox TXTBNumNat1;
		private System.Windows.Forms.TextBox TXTBNumNat4;
		private System.Windows.Forms.TextBox TXTBNumNat2;
		private System.Windows.Forms.TextBox TXTBNumNat3;
		private System.Windows.Forms.TextBox TXTBNumNat5;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.ComboBox CBINdd;
		private System.Windows.Forms.ComboBox CBINmm;
		private System.Windows.Forms.ComboBox CBINyyyy;
		private System.Windows.Forms.CheckBox CHKBExtra;
		private System.Windows.Forms.CheckBox CHKBPCol;
		private System.Windows.Forms.CheckBox CHKBEtud;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox TXTBSIS;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.TextBox TBEmail;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.TextBox TXTBMaxHM;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.ComboBox CBMaxHM;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.ComboBox comboBox3;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.DateTimePicker DTPIn;
		private System.Windows.Forms.DateTimePicker DTPOut;
		/// <summary>
		/// NumKM, NumMaxHW and NumRate accept 0 to 250 with one decimal and step by 0.5; the
		/// decimal bits {5,0,0,65536} carry scale 1, so they mean 5 / 10. FnOK casts their values
		/// to float.
		/// </summary>
		private System.Windows.Forms.NumericUpDown NumKM;
		private System.Windows.Forms.NumericUpDown NumMaxHW;
		private System.Windows.Forms.NumericUpDown NumRate;
		/// <summary>
		/// NumDayHol and NumDaySchool accept whole numbers 0 to 50 and are shown only while the
		/// student box is checked.
		/// </summary>
		private System.Windows.Forms.NumericUpDown NumDayHol;
		private System.Windows.Forms.NumericUpDown NumDaySchool;
		private System.Windows.Forms.Label LblEtd1;
		private System.Windows.Forms.Label LblEtd2;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.ComboBox CBPlace;
		private System.Windows.Forms.DateTimePicker DTPBirthDate;
		private System.Windows.Forms.ColorDialog ColorDialog;
		private System.Windows.Forms.Button BTColor;
		private System.Windows.Forms.TextBox TBCPTIBAN;
		private System.Windows.Forms.TextBox TBNumNat;
		private System.Windows.Forms.TextBox TBNumCardID;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Button BTOkNew;
		// Required designer variable.
		private System.ComponentModel.Container components;

		/// <summary>
		/// The parent must be non-null: it is stored for FnOK and Load and used at once for
		/// translation.
		/// </summary>
		public NewEmployee(MainWindow frmParent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.frmParent = frmParent;
			// Runs after InitializeComponent so that every control already exists when the parent
			// walks the form to translate its texts.
			frmParent.FnTranslateRecursive(this);
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.BtnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.TXTBLastName = new System.Windows.Forms.TextBox();
            this.TXTBFirstName = new System.Windows.Forms.TextBox();
            this.TXTBPhone = new System.Windows.Forms.TextBox();
            this.CBOXCol = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.TXTBAS = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TXTBANO = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TXTBAC = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.TXTBAPC = new System.Windows.Forms.TextBox();
            this.TXTBTrans = new System.Windows.Forms.TextBox();
            this.BtnClose = new System.Windows.Forms.Button();
            this.CBBDdd = new System.Windows.Forms.ComboBox();
            this.CBBDmm = new System.Windows.Forms.ComboBox();
            this.CBBDyyyy = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.TXTBCpt1 = new System.Windows.Forms.TextBox();
            this.TXTBLieu = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.TXTBGSM = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.TXTBPhone2 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.TXTBLangue = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.TXTBNation = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.CBSex = new System.Windows.Forms.ComboBox();
            this.TXTBCpt2 = new System.Windows.Forms.TextBox();
            this.TXTBCpt3 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.TXTBCardId3 = new System.Windows.Forms.TextBox();
            this.TXTBCardId1 = new System.Windows.Forms.TextBox();
            this.TXTBCardId2 = new System.Windows.Forms.TextBox();
            this.TXTBNumNat1 = new System.Windows.Forms.TextBox();
            this.TXTBNumNat4 = new System.Windows.Forms.TextBox();
            this.TXTBNumNat2 = new System.Windows.Forms.TextBox();
            this.TXTBNumNat3 = new System.Windows.Forms.TextBox();
            this.TXTBNumNat5 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.CBINdd = new System.Windows.Forms.ComboBox();
            this.CBINmm = new System.Windows.Forms.ComboBox();
            this.CBINyyyy = new System.Windows.Forms.ComboBox();
            this.CHKBExtra = new System.Windows.Forms.CheckBox();
            this.CHKBPCol = new System.Windows.Forms.CheckBox();
            this.CHKBEtud = new System.Windows.Forms.CheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.TXTBSIS = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.TBEmail = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.TXTBMaxHM = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.CBMaxHM = new System.Windows.Forms.ComboBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.DTPIn = new System.Windows.Forms.DateTimePicker();
            this.DTPOut = new System.Windows.Forms.DateTimePicker();
            this.NumKM = new System.Windows.Forms.NumericUpDown();
            this.NumMaxHW = new System.Windows.Forms.NumericUpDown();
            this.NumRate = new System.Windows.Forms.NumericUpDown();
            this.NumDayHol = new System.Windows.Forms.NumericUpDown();
            this.NumDaySchool = new System.Windows.Forms.NumericUpDown();
            this.LblEtd1 = new System.Windows.Forms.Label();
            this.LblEtd2 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.CBPlace = new System.Windows.Forms.ComboBox();
            this.DTPBirthDate = new System.Windows.Forms.DateTimePicker();
            this.ColorDialog = new System.Windows.Forms.ColorDialog();
            this.BTColor = new System.Windows.Forms.Button();
            this.TBCPTIBAN = new System.Windows.Forms.TextBox();
            this.TBNumNat = new System.Windows.Forms.TextBox();
            this.TBNumCardID = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.BTOkNew = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NumKM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumMaxHW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumDayHol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumDaySchool)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnOK
            // 
            this.BtnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtnOK.Location = new System.Drawing.Point(554, 407);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(64, 40);
            this.BtnOK.TabIndex = 450;
            this.BtnOK.Text = "OK et Fermer";
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(48, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Nom :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(48, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Prénom :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(48, 163);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 1;
            this.label3.Text = "Téléphone :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(64, 407);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 1;
            this.label4.Text = "Couleur :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Visible = false;
            // 
            // TXTBLastName
            // 
            this.TXTBLastName.Location = new System.Drawing.Point(144, 40);
            this.TXTBLastName.MaxLength = 20;
            this.TXTBLastName.Name = "TXTBLastName";
            this.TXTBLastName.Size = new System.Drawing.Size(152, 20);
            this.TXTBLastName.TabIndex = 10;
            this.TXTBLastName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckKeys);
            // 
            // TXTBFirstName
            // 
            this.TXTBFirstName.Location = new System.Drawing.Point(144, 64);
            this.TXTBFirstName.MaxLength = 20;
            this.TXTBFirstName.Name = "TXTBFirstName";
            this.TXTBFirstName.Size = new System.Drawing.Size(152, 20);
            this.TXTBFirstName.TabIndex = 20;
            this.TXTBFirstName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckKeys);
            // 
            // TXTBPhone
            // 
            this.TXTBPhone.Location = new System.Drawing.Point(144, 163);
            this.TXTBPhone.Name = "TXTBPhone";
            this.TXTBPhone.Size = new System.Drawing.Size(152, 20);
            this.TXTBPhone.TabIndex = 50;
            // 
            // CBOXCol
            // 
            this.CBOXCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBOXCol.Location = new System.Drawing.Point(160, 402);
            this.CBOXCol.Name = "CBOXCol";
            this.CBOXCol.Size = new System.Drawing.Size(152, 21);
            this.CBOXCol.TabIndex = 15;
            this.CBOXCol.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(376, 150);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Numéro National :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 104);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(112, 16);
            this.label6.TabIndex = 1;
            this.label6.Text = "Date de Naissance :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(48, 256);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 16);
            this.label7.TabIndex = 1;
            this.label7.Text = "Adresse :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBAS
            // 
            this.TXTBAS.Location = new System.Drawing.Point(144, 256);
            this.TXTBAS.Name = "TXTBAS";
            this.TXTBAS.Size = new System.Drawing.Size(152, 20);
            this.TXTBAS.TabIndex = 90;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(0, 354);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 16);
            this.label8.TabIndex = 1;
            this.label8.Text = "Moyen de Transport :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBANO
            // 
            this.TXTBANO.Location = new System.Drawing.Point(144, 280);
            this.TXTBANO.Name = "TXTBANO";
            this.TXTBANO.Size = new System.Drawing.Size(152, 20);
            this.TXTBANO.TabIndex = 100;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(56, 280);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 16);
            this.label9.TabIndex = 1;
            this.label9.Text = "Numéro :";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBAC
            // 
            this.TXTBAC.Location = new System.Drawing.Point(144, 304);
            this.TXTBAC.Name = "TXTBAC";
            this.TXTBAC.Size = new System.Drawing.Size(152, 20);
            this.TXTBAC.TabIndex = 110;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(48, 304);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 16);
            this.label10.TabIndex = 1;
            this.label10.Text = "Localite :";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(24, 328);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(88, 16);
            this.label11.TabIndex = 1;
            this.label11.Text = "Code Postal :";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBAPC
            // 
            this.TXTBAPC.Location = new System.Drawing.Point(144, 328);
            this.TXTBAPC.Name = "TXTBAPC";
            this.TXTBAPC.Size = new System.Drawing.Size(152, 20);
            this.TXTBAPC.TabIndex = 120;
            // 
            // TXTBTrans
            // 
            this.TXTBTrans.Location = new System.Drawing.Point(144, 354);
            this.TXTBTrans.Name = "TXTBTrans";
            this.TXTBTrans.Size = new System.Drawing.Size(152, 20);
            this.TXTBTrans.TabIndex = 140;
            // 
            // BtnClose
            // 
            this.BtnClose.BackColor = System.Drawing.SystemColors.Control;
            this.BtnClose.Location = new System.Drawing.Point(480, 407);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(64, 40);
            this.BtnClose.TabIndex = 460;
            this.BtnClose.Text = "Fermer";
            this.BtnClose.UseVisualStyleBackColor = false;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // CBBDdd
            // 
            this.CBBDdd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBBDdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CBBDdd.Location = new System.Drawing.Point(144, 104);
            this.CBBDdd.Name = "CBBDdd";
            this.CBBDdd.Size = new System.Drawing.Size(40, 21);
            this.CBBDdd.TabIndex = 3;
            this.CBBDdd.Visible = false;
            // 
            // CBBDmm
            // 
            this.CBBDmm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBBDmm.Location = new System.Drawing.Point(192, 104);
            this.CBBDmm.Name = "CBBDmm";
            this.CBBDmm.Size = new System.Drawing.Size(40, 21);
            this.CBBDmm.TabIndex = 4;
            this.CBBDmm.Visible = false;
            // 
            // CBBDyyyy
            // 
            this.CBBDyyyy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBBDyyyy.Location = new System.Drawing.Point(240, 104);
            this.CBBDyyyy.Name = "CBBDyyyy";
            this.CBBDyyyy.Size = new System.Drawing.Size(56, 21);
            this.CBBDyyyy.TabIndex = 5;
            this.CBBDyyyy.Visible = false;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(27, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(269, 32);
            this.label12.TabIndex = 16;
            this.label12.Text = "Les noms et prénoms doivent être uniques. Ne pas utiliser d\'accent dans les nom/pr" +
    "énom";
            // 
            // TXTBCpt1
            // 
            this.TXTBCpt1.Location = new System.Drawing.Point(480, 202);
            this.TXTBCpt1.MaxLength = 3;
            this.TXTBCpt1.Name = "TXTBCpt1";
            this.TXTBCpt1.Size = new System.Drawing.Size(32, 20);
            this.TXTBCpt1.TabIndex = 30;
            this.TXTBCpt1.Text = "000";
            this.TXTBCpt1.Visible = false;
            // 
            // TXTBLieu
            // 
            this.TXTBLieu.Location = new System.Drawing.Point(144, 128);
            this.TXTBLieu.Name = "TXTBLieu";
            this.TXTBLieu.Size = new System.Drawing.Size(152, 20);
            this.TXTBLieu.TabIndex = 40;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(370, 202);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 13);
            this.label13.TabIndex = 1;
            this.label13.Text = "Numéro de Compte :";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(16, 128);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(120, 16);
            this.label14.TabIndex = 1;
            this.label14.Text = "Lieu de naissance :";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(48, 187);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(72, 16);
            this.label15.TabIndex = 1;
            this.label15.Text = "GSM :";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBGSM
            // 
            this.TXTBGSM.Location = new System.Drawing.Point(144, 187);
            this.TXTBGSM.Name = "TXTBGSM";
            this.TXTBGSM.Size = new System.Drawing.Size(152, 20);
            this.TXTBGSM.TabIndex = 60;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(40, 211);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 16);
            this.label16.TabIndex = 1;
            this.label16.Text = "Téléphone 2 :";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBPhone2
            // 
            this.TXTBPhone2.Location = new System.Drawing.Point(144, 211);
            this.TXTBPhone2.Name = "TXTBPhone2";
            this.TXTBPhone2.Size = new System.Drawing.Size(152, 20);
            this.TXTBPhone2.TabIndex = 70;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(358, 178);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(116, 13);
            this.label17.TabIndex = 1;
            this.label17.Text = "Numéro Carte Identité :";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(400, 8);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 16);
            this.label18.TabIndex = 1;
            this.label18.Text = "Date d\'entrée";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(400, 59);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(72, 16);
            this.label19.TabIndex = 1;
            this.label19.Text = "Langue :";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBLangue
            // 
            this.TXTBLangue.Location = new System.Drawing.Point(480, 59);
            this.TXTBLangue.Name = "TXTBLangue";
            this.TXTBLangue.Size = new System.Drawing.Size(152, 20);
            this.TXTBLangue.TabIndex = 200;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(400, 91);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(72, 16);
            this.label20.TabIndex = 1;
            this.label20.Text = "Nationalité :";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBNation
            // 
            this.TXTBNation.Location = new System.Drawing.Point(480, 91);
            this.TXTBNation.Name = "TXTBNation";
            this.TXTBNation.Size = new System.Drawing.Size(152, 20);
            this.TXTBNation.TabIndex = 210;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(392, 123);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(72, 16);
            this.label21.TabIndex = 1;
            this.label21.Text = "Sexe :";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CBSex
            // 
            this.CBSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBSex.Items.AddRange(new object[] {
            "Masculin",
            "Feminin"});
            this.CBSex.Location = new System.Drawing.Point(480, 123);
            this.CBSex.Name = "CBSex";
            this.CBSex.Size = new System.Drawing.Size(152, 21);
            this.CBSex.TabIndex = 220;
            // 
            // TXTBCpt2
            // 
            this.TXTBCpt2.Location = new System.Drawing.Point(520, 202);
            this.TXTBCpt2.MaxLength = 7;
            this.TXTBCpt2.Name = "TXTBCpt2";
            this.TXTBCpt2.Size = new System.Drawing.Size(64, 20);
            this.TXTBCpt2.TabIndex = 31;
            this.TXTBCpt2.Text = "0000000";
            this.TXTBCpt2.Visible = false;
            // 
            // TXTBCpt3
            // 
            this.TXTBCpt3.Location = new System.Drawing.Point(592, 202);
            this.TXTBCpt3.MaxLength = 2;
            this.TXTBCpt3.Name = "TXTBCpt3";
            this.TXTBCpt3.Size = new System.Drawing.Size(24, 20);
            this.TXTBCpt3.TabIndex = 32;
            this.TXTBCpt3.Text = "00";
            this.TXTBCpt3.Visible = false;
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.Blue;
            this.label22.Location = new System.Drawing.Point(512, 202);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(8, 16);
            this.label22.TabIndex = 1;
            this.label22.Text = "-";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label22.Visible = false;
            // 
            // TXTBCardId3
            // 
            this.TXTBCardId3.Location = new System.Drawing.Point(592, 176);
            this.TXTBCardId3.MaxLength = 2;
            this.TXTBCardId3.Name = "TXTBCardId3";
            this.TXTBCardId3.Size = new System.Drawing.Size(24, 20);
            this.TXTBCardId3.TabIndex = 300;
            this.TXTBCardId3.Text = "00";
            this.TXTBCardId3.Visible = false;
            // 
            // TXTBCardId1
            // 
            this.TXTBCardId1.Location = new System.Drawing.Point(480, 176);
            this.TXTBCardId1.MaxLength = 3;
            this.TXTBCardId1.Name = "TXTBCardId1";
            this.TXTBCardId1.Size = new System.Drawing.Size(32, 20);
            this.TXTBCardId1.TabIndex = 280;
            this.TXTBCardId1.Text = "000";
            this.TXTBCardId1.Visible = false;
            // 
            // TXTBCardId2
            // 
            this.TXTBCardId2.Location = new System.Drawing.Point(520, 176);
            this.TXTBCardId2.MaxLength = 7;
            this.TXTBCardId2.Name = "TXTBCardId2";
            this.TXTBCardId2.Size = new System.Drawing.Size(64, 20);
            this.TXTBCardId2.TabIndex = 290;
            this.TXTBCardId2.Text = "0000000";
            this.TXTBCardId2.Visible = false;
            // 
            // TXTBNumNat1
            // 
            this.TXTBNumNat1.Location = new System.Drawing.Point(480, 150);
            this.TXTBNumNat1.MaxLength = 2;
            this.TXTBNumNat1.Name = "TXTBNumNat1";
            this.TXTBNumNat1.Size = new System.Drawing.Size(24, 20);
            this.TXTBNumNat1.TabIndex = 230;
            this.TXTBNumNat1.Text = "00";
            this.TXTBNumNat1.Visible = false;
            // 
            // TXTBNumNat4
            // 
            this.TXTBNumNat4.Location = new System.Drawing.Point(576, 150);
            this.TXTBNumNat4.MaxLength = 3;
            this.TXTBNumNat4.Name = "TXTBNumNat4";
            this.TXTBNumNat4.Size = new System.Drawing.Size(24, 20);
            this.TXTBNumNat4.TabIndex = 260;
            this.TXTBNumNat4.Text = "000";
            this.TXTBNumNat4.Visible = false;
            // 
            // TXTBNumNat2
            // 
            this.TXTBNumNat2.Location = new System.Drawing.Point(512, 150);
            this.TXTBNumNat2.MaxLength = 2;
            this.TXTBNumNat2.Name = "TXTBNumNat2";
            this.TXTBNumNat2.Size = new System.Drawing.Size(24, 20);
            this.TXTBNumNat2.TabIndex = 240;
            this.TXTBNumNat2.Text = "00";
            this.TXTBNumNat2.Visible = false;
            // 
            // TXTBNumNat3
            // 
            this.TXTBNumNat3.Location = new System.Drawing.Point(544, 150);
            this.TXTBNumNat3.MaxLength = 2;
            this.TXTBNumNat3.Name = "TXTBNumNat3";
            this.TXTBNumNat3.Size = new System.Drawing.Size(24, 20);
            this.TXTBNumNat3.TabIndex = 250;
            this.TXTBNumNat3.Text = "00";
            this.TXTBNumNat3.Visible = false;
            // 
            // TXTBNumNat5
            // 
            this.TXTBNumNat5.Location = new System.Drawing.Point(608, 150);
            this.TXTBNumNat5.MaxLength = 2;
            this.TXTBNumNat5.Name = "TXTBNumNat5";
            this.TXTBNumNat5.Size = new System.Drawing.Size(24, 20);
            this.TXTBNumNat5.TabIndex = 270;
            this.TXTBNumNat5.Text = "00";
            this.TXTBNumNat5.Visible = false;
            // 
            // label29
            // 
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.Color.Blue;
            this.label29.Location = new System.Drawing.Point(600, 150);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(8, 16);
            this.label29.TabIndex = 1;
            this.label29.Text = ".";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label29.Visible = false;
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.Blue;
            this.label23.Location = new System.Drawing.Point(584, 202);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(8, 16);
            this.label23.TabIndex = 1;
            this.label23.Text = "-";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label23.Visible = false;
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.Blue;
            this.label24.Location = new System.Drawing.Point(584, 176);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(8, 16);
            this.label24.TabIndex = 1;
            this.label24.Text = "-";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label24.Visible = false;
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.Blue;
            this.label25.Location = new System.Drawing.Point(512, 176);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(8, 16);
            this.label25.TabIndex = 1;
            this.label25.Text = "-";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label25.Visible = false;
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.Blue;
            this.label26.Location = new System.Drawing.Point(568, 150);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(8, 16);
            this.label26.TabIndex = 1;
            this.label26.Text = "-";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label26.Visible = false;
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Blue;
            this.label27.Location = new System.Drawing.Point(536, 150);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(8, 16);
            this.label27.TabIndex = 1;
            this.label27.Text = ".";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label27.Visible = false;
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.Color.Blue;
            this.label28.Location = new System.Drawing.Point(504, 150);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(8, 16);
            this.label28.TabIndex = 1;
            this.label28.Text = ".";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label28.Visible = false;
            // 
            // CBINdd
            // 
            this.CBINdd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBINdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CBINdd.Location = new System.Drawing.Point(480, 8);
            this.CBINdd.Name = "CBINdd";
            this.CBINdd.Size = new System.Drawing.Size(40, 21);
            this.CBINdd.TabIndex = 16;
            this.CBINdd.Visible = false;
            // 
            // CBINmm
            // 
            this.CBINmm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBINmm.Location = new System.Drawing.Point(528, 8);
            this.CBINmm.Name = "CBINmm";
            this.CBINmm.Size = new System.Drawing.Size(40, 21);
            this.CBINmm.TabIndex = 17;
            this.CBINmm.Visible = false;
            // 
            // CBINyyyy
            // 
            this.CBINyyyy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBINyyyy.Location = new System.Drawing.Point(576, 8);
            this.CBINyyyy.Name = "CBINyyyy";
            this.CBINyyyy.Size = new System.Drawing.Size(56, 21);
            this.CBINyyyy.TabIndex = 18;
            this.CBINyyyy.Visible = false;
            // 
            // CHKBExtra
            // 
            this.CHKBExtra.AutoSize = true;
            this.CHKBExtra.Location = new System.Drawing.Point(395, 330);
            this.CHKBExtra.Name = "CHKBExtra";
            this.CHKBExtra.Size = new System.Drawing.Size(230, 17);
            this.CHKBExtra.TabIndex = 400;
            this.CHKBExtra.Text = "Extra : sera pris en compte dans les dimona";
            this.CHKBExtra.CheckedChanged += new System.EventHandler(this.CHKBExtra_CheckedChanged);
            // 
            // CHKBPCol
            // 
            this.CHKBPCol.AutoSize = true;
            this.CHKBPCol.Checked = true;
            this.CHKBPCol.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHKBPCol.Location = new System.Drawing.Point(395, 345);
            this.CHKBPCol.Name = "CHKBPCol";
            this.CHKBPCol.Size = new System.Drawing.Size(170, 17);
            this.CHKBPCol.TabIndex = 410;
            this.CHKBPCol.Text = "Afficher collègues dans listings";
            // 
            // CHKBEtud
            // 
            this.CHKBEtud.AutoSize = true;
            this.CHKBEtud.Location = new System.Drawing.Point(395, 366);
            this.CHKBEtud.Name = "CHKBEtud";
            this.CHKBEtud.Size = new System.Drawing.Size(65, 17);
            this.CHKBEtud.TabIndex = 420;
            this.CHKBEtud.Text = "Etudiant";
            this.CHKBEtud.CheckedChanged += new System.EventHandler(this.CHKBEtud_CheckedChanged);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(354, 223);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(120, 16);
            this.label30.TabIndex = 1;
            this.label30.Text = "Numéro Carte SIS:";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBSIS
            // 
            this.TXTBSIS.Location = new System.Drawing.Point(480, 225);
            this.TXTBSIS.MaxLength = 10;
            this.TXTBSIS.Name = "TXTBSIS";
            this.TXTBSIS.Size = new System.Drawing.Size(152, 20);
            this.TXTBSIS.TabIndex = 320;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(0, 375);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(120, 16);
            this.label31.TabIndex = 1;
            this.label31.Text = "Distance (KM):";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(40, 230);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(80, 16);
            this.label32.TabIndex = 1;
            this.label32.Text = "Email:";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TBEmail
            // 
            this.TBEmail.Location = new System.Drawing.Point(144, 230);
            this.TBEmail.Name = "TBEmail";
            this.TBEmail.Size = new System.Drawing.Size(152, 20);
            this.TBEmail.TabIndex = 80;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(344, 256);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(130, 13);
            this.label33.TabIndex = 1;
            this.label33.Text = "Max Heures par semaine :";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(363, 280);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(109, 13);
            this.label34.TabIndex = 1;
            this.label34.Text = "Max Heures par mois:";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label34.Visible = false;
            // 
            // TXTBMaxHM
            // 
            this.TXTBMaxHM.Location = new System.Drawing.Point(554, 277);
            this.TXTBMaxHM.Name = "TXTBMaxHM";
            this.TXTBMaxHM.Size = new System.Drawing.Size(76, 20);
            this.TXTBMaxHM.TabIndex = 19;
            this.TXTBMaxHM.Visible = false;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(404, 303);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(68, 13);
            this.label35.TabIndex = 1;
            this.label35.Text = "Tarif Horaire:";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CBMaxHM
            // 
            this.CBMaxHM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBMaxHM.Location = new System.Drawing.Point(480, 277);
            this.CBMaxHM.Name = "CBMaxHM";
            this.CBMaxHM.Size = new System.Drawing.Size(56, 21);
            this.CBMaxHM.TabIndex = 5;
            this.CBMaxHM.Visible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(576, 32);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(56, 21);
            this.comboBox1.TabIndex = 18;
            this.comboBox1.Visible = false;
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new System.Drawing.Point(528, 32);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(40, 21);
            this.comboBox2.TabIndex = 17;
            this.comboBox2.Visible = false;
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.comboBox3.Location = new System.Drawing.Point(480, 32);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(40, 21);
            this.comboBox3.TabIndex = 16;
            this.comboBox3.Visible = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(400, 32);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(73, 13);
            this.label36.TabIndex = 1;
            this.label36.Text = "Date de sortie";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label36.Visible = false;
            // 
            // DTPIn
            // 
            this.DTPIn.Location = new System.Drawing.Point(480, 9);
            this.DTPIn.Name = "DTPIn";
            this.DTPIn.Size = new System.Drawing.Size(200, 20);
            this.DTPIn.TabIndex = 180;
            // 
            // DTPOut
            // 
            this.DTPOut.Location = new System.Drawing.Point(478, 34);
            this.DTPOut.Name = "DTPOut";
            this.DTPOut.Size = new System.Drawing.Size(200, 20);
            this.DTPOut.TabIndex = 190;
            this.DTPOut.Visible = false;
            // 
            // NumKM
            // 
            this.NumKM.DecimalPlaces = 1;
            this.NumKM.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NumKM.Location = new System.Drawing.Point(146, 376);
            this.NumKM.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.NumKM.Name = "NumKM";
            this.NumKM.Size = new System.Drawing.Size(86, 20);
            this.NumKM.TabIndex = 150;
            this.NumKM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // NumMaxHW
            // 
            this.NumMaxHW.DecimalPlaces = 1;
            this.NumMaxHW.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NumMaxHW.Location = new System.Drawing.Point(480, 251);
            this.NumMaxHW.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.NumMaxHW.Name = "NumMaxHW";
            this.NumMaxHW.Size = new System.Drawing.Size(152, 20);
            this.NumMaxHW.TabIndex = 330;
            this.NumMaxHW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // NumRate
            // 
            this.NumRate.DecimalPlaces = 1;
            this.NumRate.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NumRate.Location = new System.Drawing.Point(478, 303);
            this.NumRate.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.NumRate.Name = "NumRate";
            this.NumRate.Size = new System.Drawing.Size(86, 20);
            this.NumRate.TabIndex = 37;
            this.NumRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // NumDayHol
            // 
            this.NumDayHol.Location = new System.Drawing.Point(627, 383);
            this.NumDayHol.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.NumDayHol.Name = "NumDayHol";
            this.NumDayHol.Size = new System.Drawing.Size(53, 20);
            this.NumDayHol.TabIndex = 440;
            this.NumDayHol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumDayHol.Visible = false;
            // 
            // NumDaySchool
            // 
            this.NumDaySchool.Location = new System.Drawing.Point(627, 360);
            this.NumDaySchool.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.NumDaySchool.Name = "NumDaySchool";
            this.NumDaySchool.Size = new System.Drawing.Size(53, 20);
            this.NumDaySchool.TabIndex = 430;
            this.NumDaySchool.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumDaySchool.Visible = false;
            // 
            // LblEtd1
            // 
            this.LblEtd1.AutoSize = true;
            this.LblEtd1.Location = new System.Drawing.Point(468, 365);
            this.LblEtd1.Name = "LblEtd1";
            this.LblEtd1.Size = new System.Drawing.Size(124, 13);
            this.LblEtd1.TabIndex = 1;
            this.LblEtd1.Text = "Jours travaillés : scolaire:";
            this.LblEtd1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LblEtd1.Visible = false;
            // 
            // LblEtd2
            // 
            this.LblEtd2.AutoSize = true;
            this.LblEtd2.Location = new System.Drawing.Point(468, 383);
            this.LblEtd2.Name = "LblEtd2";
            this.LblEtd2.Size = new System.Drawing.Size(162, 13);
            this.LblEtd2.TabIndex = 1;
            this.LblEtd2.Text = "Jours travaillés : congés scolaire:";
            this.LblEtd2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LblEtd2.Visible = false;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(11, 427);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(125, 16);
            this.label39.TabIndex = 1;
            this.label39.Text = "Emplacement principal:";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CBPlace
            // 
            this.CBPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPlace.Location = new System.Drawing.Point(144, 427);
            this.CBPlace.Name = "CBPlace";
            this.CBPlace.Size = new System.Drawing.Size(152, 21);
            this.CBPlace.TabIndex = 170;
            // 
            // DTPBirthDate
            // 
            this.DTPBirthDate.Location = new System.Drawing.Point(144, 105);
            this.DTPBirthDate.Name = "DTPBirthDate";
            this.DTPBirthDate.Size = new System.Drawing.Size(184, 20);
            this.DTPBirthDate.TabIndex = 30;
            // 
            // ColorDialog
            // 
            this.ColorDialog.AllowFullOpen = false;
            this.ColorDialog.SolidColorOnly = true;
            // 
            // BTColor
            // 
            this.BTColor.Location = new System.Drawing.Point(142, 402);
            this.BTColor.Name = "BTColor";
            this.BTColor.Size = new System.Drawing.Size(147, 23);
            this.BTColor.TabIndex = 160;
            this.BTColor.Text = "Couleur";
            this.BTColor.UseVisualStyleBackColor = true;
            this.BTColor.Click += new System.EventHandler(this.BTColor_Click);
            // 
            // TBCPTIBAN
            // 
            this.TBCPTIBAN.Location = new System.Drawing.Point(480, 202);
            this.TBCPTIBAN.Name = "TBCPTIBAN";
            this.TBCPTIBAN.Size = new System.Drawing.Size(152, 20);
            this.TBCPTIBAN.TabIndex = 310;
            // 
            // TBNumNat
            // 
            this.TBNumNat.Location = new System.Drawing.Point(480, 149);
            this.TBNumNat.Name = "TBNumNat";
            this.TBNumNat.Size = new System.Drawing.Size(152, 20);
            this.TBNumNat.TabIndex = 230;
            // 
            // TBNumCardID
            // 
            this.TBNumCardID.Location = new System.Drawing.Point(480, 175);
            this.TBNumCardID.Name = "TBNumCardID";
            this.TBNumCardID.Size = new System.Drawing.Size(152, 20);
            this.TBNumCardID.TabIndex = 240;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(573, 305);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(33, 13);
            this.label37.TabIndex = 1;
            this.label37.Text = "euros";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BTOkNew
            // 
            this.BTOkNew.Location = new System.Drawing.Point(627, 407);
            this.BTOkNew.Name = "BTOkNew";
            this.BTOkNew.Size = new System.Drawing.Size(75, 40);
            this.BTOkNew.TabIndex = 461;
            this.BTOkNew.Text = "OK et Nouveau";
            this.BTOkNew.UseVisualStyleBackColor = true;
            this.BTOkNew.Click += new System.EventHandler(this.BTOKNew_Click);
            // 
            // NewEmployee
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(741, 461);
            this.ControlBox = false;
            this.Controls.Add(this.BTOkNew);
            this.Controls.Add(this.TBNumCardID);
            this.Controls.Add(this.TBNumNat);
            this.Controls.Add(this.TBCPTIBAN);
            this.Controls.Add(this.BTColor);
            this.Controls.Add(this.DTPBirthDate);
            this.Controls.Add(this.NumDaySchool);
            this.Controls.Add(this.NumDayHol);
            this.Controls.Add(this.NumRate);
            this.Controls.Add(this.NumMaxHW);
            this.Controls.Add(this.NumKM);
            this.Controls.Add(this.DTPOut);
            this.Controls.Add(this.DTPIn);
            this.Controls.Add(this.CHKBEtud);
            this.Controls.Add(this.CHKBPCol);
            this.Controls.Add(this.CHKBExtra);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.CBBDdd);
            this.Controls.Add(this.CBPlace);
            this.Controls.Add(this.CBOXCol);
            this.Controls.Add(this.TXTBLastName);
            this.Controls.Add(this.TXTBFirstName);
            this.Controls.Add(this.TXTBPhone);
            this.Controls.Add(this.TXTBAS);
            this.Controls.Add(this.TXTBANO);
            this.Controls.Add(this.TXTBAC);
            this.Controls.Add(this.TXTBAPC);
            this.Controls.Add(this.TXTBTrans);
            this.Controls.Add(this.TXTBCpt1);
            this.Controls.Add(this.TXTBLieu);
            this.Controls.Add(this.TXTBGSM);
            this.Controls.Add(this.TBEmail);
            this.Controls.Add(this.TXTBPhone2);
            this.Controls.Add(this.TXTBMaxHM);
            this.Controls.Add(this.TXTBLangue);
            this.Controls.Add(this.TXTBNation);
            this.Controls.Add(this.TXTBCpt2);
            this.Controls.Add(this.TXTBCpt3);
            this.Controls.Add(this.TXTBCardId3);
            this.Controls.Add(this.TXTBCardId1);
            this.Controls.Add(this.TXTBSIS);
            this.Controls.Add(this.TXTBCardId2);
            this.Controls.Add(this.TXTBNumNat1);
            this.Controls.Add(this.TXTBNumNat4);
            this.Controls.Add(this.TXTBNumNat2);
            this.Controls.Add(this.TXTBNumNat3);
            this.Controls.Add(this.TXTBNumNat5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.LblEtd2);
            this.Controls.Add(this.LblEtd1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.CBBDmm);
            this.Controls.Add(this.CBMaxHM);
            this.Controls.Add(this.CBBDyyyy);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.CBSex);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.CBINdd);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.CBINmm);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.CBINyyyy);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(900, 500);
            this.MinimumSize = new System.Drawing.Size(700, 500);
            this.Name = "NewEmployee";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Créer un nouvel employé";
            this.Load += new System.EventHandler(this.NewEmployee_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NumKM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumMaxHW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumDayHol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumDaySchool)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// Checks the name fields and, if they pass, adds the employee, saves it and draws it.
		/// Every check tests error == 0, so only the first failure is reported, in this order:
		/// missing last name (11), missing first name (12), blank in first name (1), bad character
		/// in first name (19), blank in last name (2), bad character in last name (29), duplicate
		/// (3), first name already used (4). Returns whether the employee was added.
		/// </summary>
		private bool FnOK(bool closeWindows)
		{
			// Names are stripped of accents before validation, so "Émile" is checked and stored as
			// "Emile". A colon becomes a space and is then reported as a blank.
			TXTBLastName.Text = convertirChaineSansAccent(TXTBLastName.Text);
			TXTBFirstName.Text = convertirChaineSansAccent(TXTBFirstName.Text);

			int error = 0;
			string strErr = "";

			if (TXTBLastName.Text == "" && error == 0)
			{
				error = 11;
				strErr = "Le nom est manquant";
			}
			if (TXTBFirstName.Text == "" && error == 0)
			{
				error = 12;
				strErr = "Le prénom est manquant";

			}

			// The blank test comes before the character test, so "Jean Luc" yields error 1 rather
			// than 19.
			for (int i = 0; i < TXTBFirstName.Text.Length && error == 0; i++)
			{
				if (TXTBFirstName.Text.Substring(i, 1) == " ")
				{
					error = 1;
					strErr = "Il y a un blanc dans le prénom";
				}
			}

			// Digits pass char.IsLetterOrDigit, but hyphens and apostrophes do not. For example,
			// "Jean-Luc" stops at '-' with error 19, and the message names that character.
			for (int i = 0; i < TXTBFirstName.Text.Length && error == 0; i++)
			{
				char car = Convert.ToChar(TXTBFirstName.Text.Substring(i, 1));
				if (!(char.IsLetterOrDigit(car)))
				{
					error = 19;
					strErr = "Il y a un caratères incorrect dans le prénom : " + car + " ";
				}
			}

			for (int i = 0; i < TXTBLastName.Text.Length && error == 0; i++)
			{
				if (TXTBLastName.Text.Substring(i, 1) == " ")
				{
					error = 2;
					strErr = "Il y a un blanc dans le nom de famille";

				}
			}

			for (int i = 0; i < TXTBLastName.Text.Length && error == 0; i++)
			{
				char car = Convert.ToChar(TXTBLastName.Text.Substring(i, 1));
				if (!(char.IsLetterOrDigit(car)))
				{
					error = 29;
					strErr = "Il y a un caratères incorrect dans le nom : " + car + " ";
				}
			}

			// Comparisons use string equality, so they are case-sensitive: "jean" and "Jean" count
			// as different names. A match is either the same first and last name, or the built ID
			// "First.Last" equal to an existing EmpID.
			for (int i = 0; i < frmParent.NbrEmployee && error == 0; i++)
			{

				if ((frmParent.emp[i].FirstName == TXTBFirstName.Text && frmParent.emp[i].LastName == TXTBLastName.Text) ||
					TXTBFirstName.Text + "." + TXTBLastName.Text == frmParent.emp[i].EmpID)
				{
					error = 3;
					strErr = "Cet employé existe déjà";
				}
			}

			// Any existing employee with the same first name blocks creation, whatever the last
			// name. With "Jean.Dupont" stored, entering "Jean" "Martin" gives error 4.
			for (int i = 0; i < frmParent.NbrEmployee && error == 0; i++)
			{
				if (frmParent.emp[i].FirstName == TXTBFirstName.Text)
				{
					error = 4;
					strErr = "Un employé porte déjà ce prénom";

				}
			}

			if (error != 0)
			{
				MessageBox.Show(strErr, "Attention",
								MessageBoxButtons.OK,
								MessageBoxIcon.Exclamation);
			}
			else
			{
				// The colour comes from the dialog, not from the button. If the dialog was never
				// confirmed, its default colour is used. The four channels are joined as
				// "A:R:G:B", for example "255:0:128:255".
				int rgb_alpha = ColorDialog.Color.A;
				int rgb_r = ColorDialog.Color.R;
				int rgb_g = ColorDialog.Color.G;
				int rgb_b = ColorDialog.Color.B;
				frmParent.CreateEmployee(TXTBLastName.Text, TXTBFirstName.Text, rgb_alpha + ":" + rgb_r + ":" + rgb_g + ":" + rgb_b, 0, true);

				// Every field below is written to emp[NbrEmployee - 1]. It reaches the new record
				// only if CreateEmployee leaves that record as the last entry, counted in
				// NbrEmployee.
				frmParent.emp[frmParent.NbrEmployee - 1].EmpID = TXTBFirstName.Text + "." + TXTBLastName.Text;
				frmParent.emp[frmParent.NbrEmployee - 1].NumNat = convertirChaineSansAccent(TBNumNat.Text);
				frmParent.emp[frmParent.NbrEmployee - 1].SISnr = convertirChaineSansAccent(TXTBSIS.Text);
				// Dates are stored as eight-digit strings, for example 1 January 1950 becomes
				// "01011950".
				frmParent.emp[frmParent.NbrEmployee - 1].BirthDate = DTPBirthDate.Value.ToString("ddMMyyyy");

				frmParent.emp[frmParent.NbrEmployee - 1].setEmpPhone(convertirChaineSansAccent(TXTBPhone.Text));
				frmParent.emp[frmParent.NbrEmployee - 1].setAddrStreet(convertirChaineSansAccent(TXTBAS.Text));
				frmParent.emp[frmParent.NbrEmployee - 1].setAddrNr(convertirChaineSansAccent(TXTBANO.Text));
				frmParent.emp[frmParent.NbrEmployee - 1].setCity(convertirChaineSansAccent(TXTBAC.Text));
				frmParent.emp[frmParent.NbrEmployee - 1].setPostCode(convertirChaineSansAccent(TXTBAPC.Text));
				frmParent.emp[frmParent.NbrEmployee - 1].setTransport(convertirChaineSansAccent(TXTBTrans.Text));
				frmParent.emp[frmParent.NbrEmployee - 1].setTelephone2(convertirChaineSansAccent(TXTBPhone2.Text));
				frmParent.emp[frmParent.NbrEmployee - 1].setGSM(convertirChaineSansAccent(TXTBGSM.Text));
				frmParent.emp[frmParent.NbrEmployee - 1].setBirthPlace(convertirChaineSansAccent(TXTBLieu.Text));
				frmParent.emp[frmParent.NbrEmployee - 1].DateIn = DTPIn.Value.ToString("ddMMyyyy");
				// DTPOut is hidden, so DateOut receives whatever value the picker holds, which
				// this form gives the user no way to change.
				frmParent.emp[frmParent.NbrEmployee - 1].DateOut = DTPOut.Value.ToString("ddMMyyyy");
				frmParent.emp[frmParent.NbrEmployee - 1].email = convertirChaineSansAccent(TBEmail.Text);
				frmParent.emp[frmParent.NbrEmployee - 1].setLangue(convertirChaineSansAccent(TXTBLangue.Text));
				frmParent.emp[frmParent.NbrEmployee - 1].setNation(convertirChaineSansAccent(TXTBNation.Text));
				frmParent.emp[frmParent.NbrEmployee - 1].setSex(convertirChaineSansAccent(CBSex.Text));
				frmParent.emp[frmParent.NbrEmployee - 1].NoCardId = convertirChaineSansAccent(TBNumCardID.Text);
				// This is a position in the list built by NewEmployee_Load, which skips null
				// places.
				frmParent.emp[frmParent.NbrEmployee - 1].PrimaryPlace = CBPlace.SelectedIndex;
				// The student start year is taken from the entry date, so an entry in March 2021
				// gives 2021.
				frmParent.emp[frmParent.NbrEmployee - 1].StartStudentYear = DTPIn.Value.Year;

				// Check boxes are stored as 1 or 0 in PrintCol and Extra, but Etudiant keeps the
				// bool.
				if (CHKBPCol.Checked == true)
				{
					frmParent.emp[frmParent.NbrEmployee - 1].PrintCol = 1;
				}
				else
				{
					frmParent.emp[frmParent.NbrEmployee - 1].PrintCol = 0;

				}

				frmParent.emp[frmParent.NbrEmployee - 1].NoCompte = convertirChaineSansAccent(TBCPTIBAN.Text);
				if (CHKBExtra.Checked == true)
				{
					frmParent.emp[frmParent.NbrEmployee - 1].Extra = 1;
				}
				else
				{
					frmParent.emp[frmParent.NbrEmployee - 1].Extra = 0;

				}

				frmParent.emp[frmParent.NbrEmployee - 1].Etudiant = CHKBEtud.Checked;
				frmParent.emp[frmParent.NbrEmployee - 1].KM = (float)NumKM.Value;
				frmParent.emp[frmParent.NbrEmployee - 1].Rate = (float)NumRate.Value;
				frmParent.emp[frmParent.NbrEmployee - 1].MaxHoursWeek = (float)NumMaxHW.Value;
				frmParent.emp[frmParent.NbrEmployee - 1].StartStudentNbrDays = (int)NumDaySchool.Value;
				frmParent.emp[frmParent.NbrEmployee - 1].StartStudentNbrDaysHoliday = (int)NumDayHol.Value;
				frmParent.emp[frmParent.NbrEmployee - 1].active = true;
				frmParent.emp[frmParent.NbrEmployee - 1].setHrLetter("X");

				// A local file save happens only outside cloud mode. The database write on the
				// next line happens in both modes.
				if (!frmParent.isCloud)
				{
					frmParent.fnSaveEmp(1);
				}
				EmployeeManager.CreateOneEmployeeToDB(frmParent.emp[frmParent.NbrEmployee - 1], frmParent.CodeClient);
				// Layout of the hours panel is suspended around DrawEmployee and the button update
				// so the panel lays out once, after both changes.
				frmParent.tabPanelHoursEmp.SuspendLayout();
				frmParent.DrawEmployee(frmParent.NbrEmployee - 1);
				frmParent.SetNewEmployeeButtons();
				frmParent.tabPanelHoursEmp.ResumeLayout();

				if (closeWindows)
					this.Close();
			}
			// True only when no check failed and the employee was created. BTOKNew_Click relies on
			// this to decide whether to clear the form.
			return error == 0;
		}
		private void BtnOK_Click(object sender, EventArgs e)
		{
			FnOK(true);
		}

		private void BtnClose_Click(object sender, EventArgs e)
		{
			this.Close();

		}
		/// <summary>
		/// Fills the place list from the parent's first NbrActivePlace entries, skipping nulls. At
		/// least one place must be listed, because setting SelectedIndex to 0 on an empty list
		/// throws.
		/// </summary>
		private void NewEmployee_Load(object sender, EventArgs e)
		{
			for (int i = 0; i < frmParent.NbrActivePlace; i++)
			{
				if (frmParent.entr[i] != null)
					CBPlace.Items.Add(frmParent.entr[i].officialName);

			}
			CBPlace.SelectedIndex = 0;

			// Defaults shown on open are: no weekly maximum, "Masculin" as sex, and 1 January 1950
			// as birth date.
			NumMaxHW.Value = 0;

			CBSex.SelectedIndex = 0;

			DTPBirthDate.Value = new DateTime(1950, 1, 1);
		}

		/// <summary>
		/// Replaces each character of the first table with the one at the same index in the second,
		/// so both strings must keep equal lengths (54 each). For example, "Noël:Çà" becomes "Noel
		/// Ca". Characters not listed pass through unchanged, and null input fails on Replace.
		/// </summary>
		internal static string convertirChaineSansAccent(string chaine)
		{
			string AvecAccent = "ÀÁÂÃÄÅàáâãäåÒÓÔÕÖØòóôõöøÈÉÊËèéêëÌÍÎÏìíîïÙÚÛÜùúûüÿÑñÇç:";
			string SansAccent = "AAAAAAaaaaaaOOOOOOooooooEEEEeeeeIIIIiiiiUUUUuuuuyNnCc ";

			char[] tabSansAccent = SansAccent.ToCharArray();
			char[] tabAvecAccent = AvecAccent.ToCharArray();

			for (int i = 0; i < AvecAccent.Length; i++)
			{
				// Each pass scans the whole string for one character, so the cost grows with the
				// table length times the input length.
				chaine = chaine.Replace(tabAvecAccent[i].ToString(), tabSansAccent[i].ToString());
			}
			return chaine;
		}

		private void CheckKeys(object sender, KeyPressEventArgs e)
		{
			// Enter in either name box submits and closes on success. Other keys go through
			// untouched.
			if (e.KeyChar == '\r')
			{
				FnOK(true);
			}

		}

		/// <summary>
		/// Checking the student box unchecks the extra box, which raises CHKBExtra_CheckedChanged
		/// with Checked false, and that handler then does nothing. The student day counters and
		/// their labels appear only while this box is checked.
		/// </summary>
		private void CHKBEtud_CheckedChanged(object sender, EventArgs e)
		{
			if (CHKBEtud.Checked)
			{
				CHKBExtra.Checked = false;
				LblEtd1.Visible = true;
				LblEtd2.Visible = true;
				NumDayHol.Visible = true;
				NumDaySchool.Visible = true;
			}
			else
			{
				LblEtd1.Visible = false;
				LblEtd2.Visible = false;
				NumDayHol.Visible = false;
				NumDaySchool.Visible = false;
			}
		}

		/// <summary>
		/// Checking the extra box unchecks the student box, whose handler already hides the student
		/// controls. The hiding here repeats it, so the outcome is the same in either order.
		/// Unchecking the extra box changes nothing.
		/// </summary>
		private void CHKBExtra_CheckedChanged(object sender, EventArgs e)
		{
			if (CHKBExtra.Checked)
			{
				CHKBEtud.Checked = false;
				LblEtd1.Visible = false;
				LblEtd2.Visible = false;
				NumDayHol.Visible = false;
				NumDaySchool.Visible = false;
			}
		}


		private void BTColor_Click(object sender, EventArgs e)
		{


			// Cancel leaves both the button colour and the dialog colour as they were. OK shows
			// the choice on the button, while FnOK reads it from the dialog.
			if (ColorDialog.ShowDialog() == DialogResult.OK)
			{

				BTColor.BackColor = ColorDialog.Color;

			}

		}

		/// <summary>
		/// Clears every TextBox placed directly on the form, hidden ones included, once the employee
		/// was added; a refused one keeps what was typed. Check boxes, numeric boxes and date
		/// pickers keep their values.
		/// </summary>
		private void BTOKNew_Click(object sender, EventArgs e)
		{
			// A failed FnOK has already shown its message, so the form is left unchanged.
			if (!FnOK(false))
				return;
			foreach (Control control in this.Controls)
			{
				if (control is TextBox)
				{
					TextBox txtbx = (TextBox)control;
					txtbx.Text = "";
				}
			}
		}
	}
}
