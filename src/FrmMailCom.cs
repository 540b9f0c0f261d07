/*
 * Lets the user write a message and send it to employees of the parent window through FnSendEmail.
 * The first constructor builds one checkbox per employee and shows only those passing the filters;
 * the second targets a single employee by index and shows the recipient field instead. Load
 * pre-fills the title and appends the logged-in user's signature, and Envoyer passes the chosen
 * employee indexes and their count to the parent.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace horaire
{
    public partial class FrmMailCom : Form
    {
        private MainWindow frmParent;

        /// <summary>
        /// Sized like CKBList, so NbrEmployee must not exceed settingMgr.MaxEmpDALDENIA or the
        /// loops below index past the end.
        /// </summary>
        private int[] ToEmpMail = new int[settingMgr.MaxEmpDALDENIA];
        /// <summary>
        /// True for the checkbox-list constructor, false for the single-employee one; BTSend_Click
        /// branches on it.
        /// </summary>
        private bool multiEmp;
        private int EmpNo;

        internal List<int> listSocForZoneFiltering = new List<int>();
        int ShowOnlySoc;

        public FrmMailCom(MainWindow frmParent, List<int> listSocForZoneFiltering, int ShowOnlySoc)
        {
            InitializeComponent();
            this.frmParent = frmParent;
            FLPList.Visible = true;
            multiEmp = true;

            this.listSocForZoneFiltering = listSocForZoneFiltering;
            // The field keeps the value as passed; only the local parameter is decremented and
            // used below, so 0 means show everyone and 3 shows employees with PrimaryPlace 2.
            this.ShowOnlySoc = ShowOnlySoc;
            ShowOnlySoc--;
            for (int i = 0; i < frmParent.NbrEmployee; i++)
            {
                CKBList[i] = new CheckBox();
                CKBList[i].Text = frmParent.emp[i].FirstName + " " + frmParent.emp[i].LastName + " ( " + frmParent.emp[i].email + " )";
                CKBList[i].Size = new System.Drawing.Size(FLPList.Width - 20, 40);

                FLPList.Controls.Add(CKBList[i]);
                // Every box starts hidden; an employee who is out and fired as of today stays
                // hidden, otherwise a non-empty zone list takes precedence over ShowOnlySoc.
                CKBList[i].Visible = false;
                if (frmParent.emp[i].isOut && frmParent.emp[i].isFired(System.DateTime.Today))
                {
                    CKBList[i].Visible = false;
                }
                else
                {
                    if (listSocForZoneFiltering.Count > 0)
                    {
                        foreach (int soc in listSocForZoneFiltering)
                        {
                            if (soc == frmParent.emp[i].PrimaryPlace)
                                CKBList[i].Visible = true;
                        }
                    }
                    else if (ShowOnlySoc >= 0)
                    {
                        if (frmParent.emp[i].PrimaryPlace == ShowOnlySoc)
                            CKBList[i].Visible = true;
                    }
                    else if (ShowOnlySoc < 0)
                        CKBList[i].Visible = true;
                }
            }

            frmParent.FnTranslateRecursive(this);
        }
        public FrmMailCom(MainWindow frmParent, int EmpNo)
        {
            InitializeComponent();
            this.frmParent = frmParent;
            this.EmpNo = EmpNo;
            // No checkbox list is built in this mode, so FLPList stays hidden and empty.
            TBDest.Text = frmParent.emp[EmpNo].email;
            TBDest.Visible = true;
            lblDest.Visible = true;
            multiEmp = false;
        }
        private void FrmMailCom_Load(object sender, System.EventArgs e)
        {
            if (frmParent.EZH_User_login.manager)
            {
                TBTitle.Text = "[DALDENIA:" + frmParent.entr[frmParent.EZH_User_login.GetIDMainPOSForDB()].usualName + "]";
            }
            else
            {
                TBTitle.Text = "[DALDENIA]";
            }

            // Appended to any existing text, leaving two blank lines above the signature for the
            // message itself.
            TBDetail.Text += "\r\n\r\n";

            TBDetail.Text += frmParent.EZH_User_login.FirstName + " " + frmParent.EZH_User_login.LastName;
            TBDetail.Text += "\r\nEmail:" + frmParent.EZH_User_login.email;
            TBDetail.Text += "\r\nGSM  :" + frmParent.EZH_User_login.GSM;
            TBDetail.Text += "\r\n ... pour DALDENIA GROUP -  " + frmParent.MyEmail.AddressEmail;
            LBLCCMailInfo.Text = "";
        }

        private void BTClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void BTSend_Click(object sender, System.EventArgs e)
        {
            if (multiEmp)
            {
                // Packs the checked indexes at the front of ToEmpMail: boxes 1 and 4 checked give
                // ToEmpMail[0]=1, ToEmpMail[1]=4 and j=2; later entries keep values from earlier
                // sends, and only j is passed as the count.
                int j = 0;
                for (int i = 0; i < frmParent.NbrEmployee; i++)
                {
                    if (CKBList[i].Checked)
                    {
                        ToEmpMail[j] = i;
                        j++;
                    }
                }
                // The form stays open after sending.
                frmParent.FnSendEmail(TBTitle.Text, TBDetail.Text, ToEmpMail, j);
            }
            else
            {
                ToEmpMail[0] = EmpNo;
                frmParent.FnSendEmail(TBTitle.Text, TBDetail.Text, ToEmpMail, 1);
            }
        }

        private void CKBCheckAll_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only visible boxes follow the master checkbox; hidden ones are forced unchecked so
            // filtered-out employees are not included.
            foreach (CheckBox CKB in FLPList.Controls)
            {
                if (CKB.Visible)
                    CKB.Checked = ((CheckBox)sender).Checked;
                else
                    CKB.Checked = false;
            }
        }
    }
}
