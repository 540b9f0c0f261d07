/*
 * Shows and edits one employee, the entry at index k of the parent window's emp array, in a
 * modal-style form. Load copies the record's texts, ddMMyyyy dates, numbers, checkboxes and ARGB
 * colour into the controls, and Save copies them back in the same formats. Save writes the record
 * locally only when the parent is not in cloud mode, always writes it to the database, and then
 * closes. The summary and availability buttons open other dialogs with the same parent and index,
 * so every handler relies on k still pointing at this employee.
 */
using System;
using System.Windows.Forms;

namespace horaire
{
    /// <summary>
    /// The employee's record ("fiche"), opened from the name cell of the grid: the fields entered
    /// in NewEmployee, saved with EmployeeManager.UpdateOneEmployeeToDB. The name, which makes
    /// the employee's code, stays as it is. The information sheet and the availability table of
    /// the employee open from here.
    /// </summary>
    public partial class DetailEmployee : Form
    {
        private MainWindow frmParent;
        /// <summary>
        /// Index into frmParent.emp, used by every handler and passed on to the two dialogs this
        /// form opens.
        /// </summary>
        private int k;

        public DetailEmployee(MainWindow frmParent, int k)
        {
            InitializeComponent();
            this.frmParent = frmParent;
            this.k = k;
            // Runs after InitializeComponent, because the form it walks must already hold its
            // controls.
            frmParent.FnTranslateRecursive(this);
        }

        /// <summary>
        /// Dates are kept as ddMMyyyy. One that does not read as a date (an empty or zero date)
        /// leaves the picker on today.
        /// </summary>
        private void FnSetDate(DateTimePicker dtp, string ddmmyyyy)
        {
            DateTime d = TranslateDate.TranslateReversedStringToDate(ddmmyyyy);
            // Assigning a value outside MinDate..MaxDate throws, so any parsed date beyond that
            // range is skipped and the picker keeps its current value.
            if (d >= dtp.MinDate && d <= dtp.MaxDate)
                dtp.Value = d;
        }

        private void DetailEmployee_Load(object sender, EventArgs e)
        {
            employe em = frmParent.emp[k];
            lblname.Text = em.FirstName + " " + em.LastName;
            for (int i = 0; i < frmParent.NbrActivePlace; i++)
            {
                if (frmParent.entr[i] != null)
                    CBPlace.Items.Add(frmParent.entr[i].officialName);
            }
            // Setting SelectedIndex beyond the item count throws, so a place index with no
            // matching item leaves the list with nothing selected.
            if (em.PrimaryPlace < CBPlace.Items.Count)
                CBPlace.SelectedIndex = em.PrimaryPlace;
            TXTBPhone.Text = em.Telephone;
            TXTBGSM.Text = em.GSM;
            TXTBPhone2.Text = em.Telephone2;
            TBEmail.Text = em.email;
            TXTBAS.Text = em.AddrStreet;
            TXTBANO.Text = em.AddrNr;
            TXTBAPC.Text = em.PostCode;
            TXTBAC.Text = em.City;
            TXTBTrans.Text = em.Transport;
            TXTBLieu.Text = em.BirthPlace;
            TXTBLangue.Text = em.Langue;
            TXTBNation.Text = em.Nation;
            TBNumNat.Text = em.NumNat;
            TBNumCardID.Text = em.NoCardId;
            TBCPTIBAN.Text = em.NoCompte;
            TXTBSIS.Text = em.SISnr;
            CBSex.Text = em.Sex;
            FnSetDate(DTPBirthDate, em.BirthDate);
            FnSetDate(DTPIn, em.DateIn);
            FnSetDate(DTPOut, em.DateOut);
            CHKBOut.Checked = em.isOut;
            // The exit date can only be edited while the employee is marked out, and
            // CHKBOut_CheckedChanged keeps it that way afterwards.
            DTPOut.Enabled = em.isOut;
            // A NumericUpDown throws when given a value above its Maximum, so stored values are
            // clamped first. If Maximum were 500, a stored 650 would show as 500, and Save would
            // then write 500 back.
            NumKM.Value = Math.Min(NumKM.Maximum, (decimal)em.KM);
            NumMaxHW.Value = Math.Min(NumMaxHW.Maximum, (decimal)em.MaxHoursWeek);
            NumRate.Value = Math.Min(NumRate.Maximum, (decimal)em.Rate);
            // Extra is stored as an int where 1 means checked, and BTSave_Click writes it back as
            // 1 or 0.
            CHKBExtra.Checked = em.Extra == 1;
            CHKBEtud.Checked = em.Etudiant;
            BTColor.BackColor = System.Drawing.Color.FromArgb(em.ColorA, em.ColorR, em.ColorG, em.ColorB);
        }

        private void CHKBOut_CheckedChanged(object sender, EventArgs e)
        {
            DTPOut.Enabled = CHKBOut.Checked;
        }

        private void BTColor_Click(object sender, EventArgs e)
        {
            ColorDialog.Color = BTColor.BackColor;
            if (ColorDialog.ShowDialog() == DialogResult.OK)
            {
                BTColor.BackColor = ColorDialog.Color;
            }
        }

        /// <summary>
        /// Texts are cleaned as NewEmployee cleans them (no accents, no ':'). The record is saved
        /// locally only outside the cloud; the database record is written in both cases.
        /// </summary>
        private void BTSave_Click(object sender, EventArgs e)
        {
            employe em = frmParent.emp[k];
            em.Telephone = NewEmployee.convertirChaineSansAccent(TXTBPhone.Text);
            em.GSM = NewEmployee.convertirChaineSansAccent(TXTBGSM.Text);
            em.Telephone2 = NewEmployee.convertirChaineSansAccent(TXTBPhone2.Text);
            em.email = NewEmployee.convertirChaineSansAccent(TBEmail.Text);
            em.AddrStreet = NewEmployee.convertirChaineSansAccent(TXTBAS.Text);
            em.AddrNr = NewEmployee.convertirChaineSansAccent(TXTBANO.Text);
            em.PostCode = NewEmployee.convertirChaineSansAccent(TXTBAPC.Text);
            em.City = NewEmployee.convertirChaineSansAccent(TXTBAC.Text);
            em.Transport = NewEmployee.convertirChaineSansAccent(TXTBTrans.Text);
            em.BirthPlace = NewEmployee.convertirChaineSansAccent(TXTBLieu.Text);
            em.Langue = NewEmployee.convertirChaineSansAccent(TXTBLangue.Text);
            em.Nation = NewEmployee.convertirChaineSansAccent(TXTBNation.Text);
            em.NumNat = NewEmployee.convertirChaineSansAccent(TBNumNat.Text);
            em.NoCardId = NewEmployee.convertirChaineSansAccent(TBNumCardID.Text);
            em.NoCompte = NewEmployee.convertirChaineSansAccent(TBCPTIBAN.Text);
            em.SISnr = NewEmployee.convertirChaineSansAccent(TXTBSIS.Text);
            em.Sex = NewEmployee.convertirChaineSansAccent(CBSex.Text);
            // Uses the same ddMMyyyy format that FnSetDate reads back on the next load.
            em.BirthDate = DTPBirthDate.Value.ToString("ddMMyyyy");
            em.DateIn = DTPIn.Value.ToString("ddMMyyyy");
            em.isOut = CHKBOut.Checked;
            // DateOut is written only while the box is checked, so unchecking it keeps the
            // previously stored exit date.
            if (em.isOut)
                em.DateOut = DTPOut.Value.ToString("ddMMyyyy");
            // SelectedIndex is -1 when nothing is chosen, and the old PrimaryPlace is kept in that
            // case.
            if (CBPlace.SelectedIndex >= 0)
                em.PrimaryPlace = CBPlace.SelectedIndex;
            em.KM = (float)NumKM.Value;
            em.MaxHoursWeek = (float)NumMaxHW.Value;
            em.Rate = (float)NumRate.Value;
            em.Extra = CHKBExtra.Checked ? 1 : 0;
            em.Etudiant = CHKBEtud.Checked;
            em.ColorA = BTColor.BackColor.A;
            em.ColorR = BTColor.BackColor.R;
            em.ColorG = BTColor.BackColor.G;
            em.ColorB = BTColor.BackColor.B;
            // The local save comes first, then the database update, and the form closes only after
            // both calls return.
            if (!frmParent.isCloud)
            {
                frmParent.fnSaveEmp(1);
            }
            EmployeeManager.UpdateOneEmployeeToDB(em, frmParent.CodeClient);
            this.Close();
        }

        private void BTResume_Click(object sender, EventArgs e)
        {
            // The dialog is given the usual name of the employee's primary place, looked up by
            // indexing entr with PrimaryPlace.
            ResumeEmp frmResume = new ResumeEmp(frmParent, k, frmParent.entr[frmParent.emp[k].PrimaryPlace].usualName);
            frmResume.ShowDialog();
        }

        private void BTDispo_Click(object sender, EventArgs e)
        {
            FrmEmpRecAct frmDispo = new FrmEmpRecAct(frmParent, k);
            frmDispo.ShowDialog();
        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
