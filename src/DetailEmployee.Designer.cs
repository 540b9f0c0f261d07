namespace horaire {
    partial class DetailEmployee {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent() {
            this.lblname = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TXTBPhone = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TXTBGSM = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TXTBPhone2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TBEmail = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TXTBAS = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TXTBANO = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TXTBAPC = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TXTBAC = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TXTBTrans = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.NumKM = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.TXTBLieu = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.TXTBLangue = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.TXTBNation = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.TBNumNat = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.TBNumCardID = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.TBCPTIBAN = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.TXTBSIS = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.DTPBirthDate = new System.Windows.Forms.DateTimePicker();
            this.label19 = new System.Windows.Forms.Label();
            this.CBSex = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.DTPIn = new System.Windows.Forms.DateTimePicker();
            this.label21 = new System.Windows.Forms.Label();
            this.DTPOut = new System.Windows.Forms.DateTimePicker();
            this.CHKBOut = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.CBPlace = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.NumMaxHW = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.NumRate = new System.Windows.Forms.NumericUpDown();
            this.CHKBExtra = new System.Windows.Forms.CheckBox();
            this.CHKBEtud = new System.Windows.Forms.CheckBox();
            this.BTColor = new System.Windows.Forms.Button();
            this.BTResume = new System.Windows.Forms.Button();
            this.BTDispo = new System.Windows.Forms.Button();
            this.BTSave = new System.Windows.Forms.Button();
            this.BTClose = new System.Windows.Forms.Button();
            this.ColorDialog = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.NumKM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumMaxHW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumRate)).BeginInit();
            this.SuspendLayout();
            // 
            // lblname
            // 
            this.lblname.AutoSize = true;
            this.lblname.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblname.Location = new System.Drawing.Point(12, 9);
            this.lblname.Name = "lblname";
            this.lblname.Size = new System.Drawing.Size(0, 16);
            this.lblname.TabIndex = 56;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Téléphone :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBPhone
            // 
            this.TXTBPhone.Location = new System.Drawing.Point(146, 40);
            this.TXTBPhone.Name = "TXTBPhone";
            this.TXTBPhone.Size = new System.Drawing.Size(180, 20);
            this.TXTBPhone.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "GSM :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBGSM
            // 
            this.TXTBGSM.Location = new System.Drawing.Point(146, 66);
            this.TXTBGSM.Name = "TXTBGSM";
            this.TXTBGSM.Size = new System.Drawing.Size(180, 20);
            this.TXTBGSM.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Téléphone parents :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBPhone2
            // 
            this.TXTBPhone2.Location = new System.Drawing.Point(146, 92);
            this.TXTBPhone2.Name = "TXTBPhone2";
            this.TXTBPhone2.Size = new System.Drawing.Size(180, 20);
            this.TXTBPhone2.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 118);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "Email :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TBEmail
            // 
            this.TBEmail.Location = new System.Drawing.Point(146, 118);
            this.TBEmail.Name = "TBEmail";
            this.TBEmail.Size = new System.Drawing.Size(180, 20);
            this.TBEmail.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 144);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 20);
            this.label5.TabIndex = 8;
            this.label5.Text = "Rue :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBAS
            // 
            this.TXTBAS.Location = new System.Drawing.Point(146, 144);
            this.TXTBAS.Name = "TXTBAS";
            this.TXTBAS.Size = new System.Drawing.Size(180, 20);
            this.TXTBAS.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 170);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 20);
            this.label6.TabIndex = 10;
            this.label6.Text = "Numéro :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBANO
            // 
            this.TXTBANO.Location = new System.Drawing.Point(146, 170);
            this.TXTBANO.Name = "TXTBANO";
            this.TXTBANO.Size = new System.Drawing.Size(180, 20);
            this.TXTBANO.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 196);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(130, 20);
            this.label7.TabIndex = 12;
            this.label7.Text = "Code postal :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBAPC
            // 
            this.TXTBAPC.Location = new System.Drawing.Point(146, 196);
            this.TXTBAPC.Name = "TXTBAPC";
            this.TXTBAPC.Size = new System.Drawing.Size(180, 20);
            this.TXTBAPC.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 222);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(130, 20);
            this.label8.TabIndex = 14;
            this.label8.Text = "Ville :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBAC
            // 
            this.TXTBAC.Location = new System.Drawing.Point(146, 222);
            this.TXTBAC.Name = "TXTBAC";
            this.TXTBAC.Size = new System.Drawing.Size(180, 20);
            this.TXTBAC.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 248);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(130, 20);
            this.label9.TabIndex = 16;
            this.label9.Text = "Moyen de transport :";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBTrans
            // 
            this.TXTBTrans.Location = new System.Drawing.Point(146, 248);
            this.TXTBTrans.Name = "TXTBTrans";
            this.TXTBTrans.Size = new System.Drawing.Size(180, 20);
            this.TXTBTrans.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(12, 274);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(130, 20);
            this.label10.TabIndex = 18;
            this.label10.Text = "Distance (KM) :";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NumKM
            // 
            this.NumKM.DecimalPlaces = 1;
            this.NumKM.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NumKM.Location = new System.Drawing.Point(146, 274);
            this.NumKM.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.NumKM.Name = "NumKM";
            this.NumKM.Size = new System.Drawing.Size(86, 20);
            this.NumKM.TabIndex = 19;
            this.NumKM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(12, 300);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(130, 20);
            this.label11.TabIndex = 20;
            this.label11.Text = "Lieu de naissance :";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBLieu
            // 
            this.TXTBLieu.Location = new System.Drawing.Point(146, 300);
            this.TXTBLieu.Name = "TXTBLieu";
            this.TXTBLieu.Size = new System.Drawing.Size(180, 20);
            this.TXTBLieu.TabIndex = 21;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(12, 326);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(130, 20);
            this.label12.TabIndex = 22;
            this.label12.Text = "Langue :";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBLangue
            // 
            this.TXTBLangue.Location = new System.Drawing.Point(146, 326);
            this.TXTBLangue.Name = "TXTBLangue";
            this.TXTBLangue.Size = new System.Drawing.Size(180, 20);
            this.TXTBLangue.TabIndex = 23;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(12, 352);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(130, 20);
            this.label13.TabIndex = 24;
            this.label13.Text = "Nationalité :";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBNation
            // 
            this.TXTBNation.Location = new System.Drawing.Point(146, 352);
            this.TXTBNation.Name = "TXTBNation";
            this.TXTBNation.Size = new System.Drawing.Size(180, 20);
            this.TXTBNation.TabIndex = 25;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(342, 40);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(130, 20);
            this.label14.TabIndex = 26;
            this.label14.Text = "Numéro national :";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TBNumNat
            // 
            this.TBNumNat.Location = new System.Drawing.Point(476, 40);
            this.TBNumNat.Name = "TBNumNat";
            this.TBNumNat.Size = new System.Drawing.Size(180, 20);
            this.TBNumNat.TabIndex = 27;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(342, 66);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(130, 20);
            this.label15.TabIndex = 28;
            this.label15.Text = "Carte d'identité :";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TBNumCardID
            // 
            this.TBNumCardID.Location = new System.Drawing.Point(476, 66);
            this.TBNumCardID.Name = "TBNumCardID";
            this.TBNumCardID.Size = new System.Drawing.Size(180, 20);
            this.TBNumCardID.TabIndex = 29;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(342, 92);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(130, 20);
            this.label16.TabIndex = 30;
            this.label16.Text = "Compte bancaire :";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TBCPTIBAN
            // 
            this.TBCPTIBAN.Location = new System.Drawing.Point(476, 92);
            this.TBCPTIBAN.Name = "TBCPTIBAN";
            this.TBCPTIBAN.Size = new System.Drawing.Size(180, 20);
            this.TBCPTIBAN.TabIndex = 31;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(342, 118);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(130, 20);
            this.label17.TabIndex = 32;
            this.label17.Text = "Carte SIS :";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBSIS
            // 
            this.TXTBSIS.Location = new System.Drawing.Point(476, 118);
            this.TXTBSIS.Name = "TXTBSIS";
            this.TXTBSIS.Size = new System.Drawing.Size(180, 20);
            this.TXTBSIS.TabIndex = 33;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(342, 144);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(130, 20);
            this.label18.TabIndex = 34;
            this.label18.Text = "Date de naissance :";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DTPBirthDate
            // 
            this.DTPBirthDate.Location = new System.Drawing.Point(476, 144);
            this.DTPBirthDate.Name = "DTPBirthDate";
            this.DTPBirthDate.Size = new System.Drawing.Size(180, 20);
            this.DTPBirthDate.TabIndex = 35;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(342, 170);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(130, 20);
            this.label19.TabIndex = 36;
            this.label19.Text = "Sexe :";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CBSex
            // 
            this.CBSex.Location = new System.Drawing.Point(476, 170);
            this.CBSex.Items.AddRange(new object[] {
            "Masculin",
            "Feminin"});
            this.CBSex.Name = "CBSex";
            this.CBSex.Size = new System.Drawing.Size(180, 21);
            this.CBSex.TabIndex = 37;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(342, 196);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(130, 20);
            this.label20.TabIndex = 38;
            this.label20.Text = "Date d'entrée :";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DTPIn
            // 
            this.DTPIn.Location = new System.Drawing.Point(476, 196);
            this.DTPIn.Name = "DTPIn";
            this.DTPIn.Size = new System.Drawing.Size(180, 20);
            this.DTPIn.TabIndex = 39;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(342, 222);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(130, 20);
            this.label21.TabIndex = 40;
            this.label21.Text = "Date de sortie :";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DTPOut
            // 
            this.DTPOut.Location = new System.Drawing.Point(476, 222);
            this.DTPOut.Name = "DTPOut";
            this.DTPOut.Size = new System.Drawing.Size(180, 20);
            this.DTPOut.TabIndex = 41;
            // 
            // CHKBOut
            // 
            this.CHKBOut.Location = new System.Drawing.Point(476, 248);
            this.CHKBOut.Name = "CHKBOut";
            this.CHKBOut.Size = new System.Drawing.Size(85, 20);
            this.CHKBOut.TabIndex = 42;
            this.CHKBOut.Text = "Sorti(e)";
            this.CHKBOut.UseVisualStyleBackColor = true;
            this.CHKBOut.CheckedChanged += new System.EventHandler(this.CHKBOut_CheckedChanged);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(342, 274);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(130, 20);
            this.label22.TabIndex = 43;
            this.label22.Text = "Point de vente :";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CBPlace
            // 
            this.CBPlace.Location = new System.Drawing.Point(476, 274);
            this.CBPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPlace.Name = "CBPlace";
            this.CBPlace.Size = new System.Drawing.Size(180, 21);
            this.CBPlace.TabIndex = 44;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(342, 300);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(130, 20);
            this.label23.TabIndex = 45;
            this.label23.Text = "Heures max. / semaine :";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NumMaxHW
            // 
            this.NumMaxHW.DecimalPlaces = 1;
            this.NumMaxHW.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NumMaxHW.Location = new System.Drawing.Point(476, 300);
            this.NumMaxHW.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.NumMaxHW.Name = "NumMaxHW";
            this.NumMaxHW.Size = new System.Drawing.Size(86, 20);
            this.NumMaxHW.TabIndex = 46;
            this.NumMaxHW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(342, 326);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(130, 20);
            this.label24.TabIndex = 47;
            this.label24.Text = "Taux horaire :";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NumRate
            // 
            this.NumRate.DecimalPlaces = 1;
            this.NumRate.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NumRate.Location = new System.Drawing.Point(476, 326);
            this.NumRate.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.NumRate.Name = "NumRate";
            this.NumRate.Size = new System.Drawing.Size(86, 20);
            this.NumRate.TabIndex = 48;
            this.NumRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // CHKBExtra
            // 
            this.CHKBExtra.Location = new System.Drawing.Point(476, 352);
            this.CHKBExtra.Name = "CHKBExtra";
            this.CHKBExtra.Size = new System.Drawing.Size(85, 20);
            this.CHKBExtra.TabIndex = 49;
            this.CHKBExtra.Text = "Extra";
            this.CHKBExtra.UseVisualStyleBackColor = true;
            // 
            // CHKBEtud
            // 
            this.CHKBEtud.Location = new System.Drawing.Point(566, 352);
            this.CHKBEtud.Name = "CHKBEtud";
            this.CHKBEtud.Size = new System.Drawing.Size(85, 20);
            this.CHKBEtud.TabIndex = 50;
            this.CHKBEtud.Text = "Etudiant";
            this.CHKBEtud.UseVisualStyleBackColor = true;
            // 
            // BTColor
            // 
            this.BTColor.Location = new System.Drawing.Point(12, 390);
            this.BTColor.Name = "BTColor";
            this.BTColor.Size = new System.Drawing.Size(89, 23);
            this.BTColor.TabIndex = 51;
            this.BTColor.Text = "Couleur";
            this.BTColor.UseVisualStyleBackColor = true;
            this.BTColor.Click += new System.EventHandler(this.BTColor_Click);
            // 
            // BTResume
            // 
            this.BTResume.Location = new System.Drawing.Point(166, 390);
            this.BTResume.Name = "BTResume";
            this.BTResume.Size = new System.Drawing.Size(89, 23);
            this.BTResume.TabIndex = 52;
            this.BTResume.Text = "Fiche";
            this.BTResume.UseVisualStyleBackColor = true;
            this.BTResume.Click += new System.EventHandler(this.BTResume_Click);
            // 
            // BTDispo
            // 
            this.BTDispo.Location = new System.Drawing.Point(280, 390);
            this.BTDispo.Name = "BTDispo";
            this.BTDispo.Size = new System.Drawing.Size(108, 23);
            this.BTDispo.TabIndex = 53;
            this.BTDispo.Text = "Disponibilités";
            this.BTDispo.UseVisualStyleBackColor = true;
            this.BTDispo.Click += new System.EventHandler(this.BTDispo_Click);
            // 
            // BTSave
            // 
            this.BTSave.Location = new System.Drawing.Point(476, 390);
            this.BTSave.Name = "BTSave";
            this.BTSave.Size = new System.Drawing.Size(89, 23);
            this.BTSave.TabIndex = 54;
            this.BTSave.Text = "Enregistrer";
            this.BTSave.UseVisualStyleBackColor = true;
            this.BTSave.Click += new System.EventHandler(this.BTSave_Click);
            // 
            // BTClose
            // 
            this.BTClose.Location = new System.Drawing.Point(570, 390);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(89, 23);
            this.BTClose.TabIndex = 55;
            this.BTClose.Text = "Fermer";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // DetailEmployee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 425);
            this.Controls.Add(this.lblname);
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.BTSave);
            this.Controls.Add(this.BTDispo);
            this.Controls.Add(this.BTResume);
            this.Controls.Add(this.BTColor);
            this.Controls.Add(this.CHKBEtud);
            this.Controls.Add(this.CHKBExtra);
            this.Controls.Add(this.NumRate);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.NumMaxHW);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.CBPlace);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.CHKBOut);
            this.Controls.Add(this.DTPOut);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.DTPIn);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.CBSex);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.DTPBirthDate);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.TXTBSIS);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.TBCPTIBAN);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.TBNumCardID);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.TBNumNat);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.TXTBNation);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.TXTBLangue);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.TXTBLieu);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.NumKM);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.TXTBTrans);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.TXTBAC);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.TXTBAPC);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.TXTBANO);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.TXTBAS);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TBEmail);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TXTBPhone2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TXTBGSM);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TXTBPhone);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "DetailEmployee";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fiche employé";
            this.Load += new System.EventHandler(this.DetailEmployee_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NumKM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumMaxHW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumRate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblname;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TXTBPhone;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TXTBGSM;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TXTBPhone2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TBEmail;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TXTBAS;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TXTBANO;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox TXTBAPC;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TXTBAC;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TXTBTrans;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown NumKM;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox TXTBLieu;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox TXTBLangue;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox TXTBNation;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox TBNumNat;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox TBNumCardID;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox TBCPTIBAN;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox TXTBSIS;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.DateTimePicker DTPBirthDate;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox CBSex;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.DateTimePicker DTPIn;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.DateTimePicker DTPOut;
        private System.Windows.Forms.CheckBox CHKBOut;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox CBPlace;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.NumericUpDown NumMaxHW;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.NumericUpDown NumRate;
        private System.Windows.Forms.CheckBox CHKBExtra;
        private System.Windows.Forms.CheckBox CHKBEtud;
        private System.Windows.Forms.Button BTColor;
        private System.Windows.Forms.Button BTResume;
        private System.Windows.Forms.Button BTDispo;
        private System.Windows.Forms.Button BTSave;
        private System.Windows.Forms.Button BTClose;
        private System.Windows.Forms.ColorDialog ColorDialog;
    }
}
