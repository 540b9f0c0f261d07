using System;
using System.IO;
using System.Windows.Forms;

namespace horaire
{
    /// <summary>
    /// The login at the start, which MainWindow_Load runs on its own thread. The user chooses the
    /// place and the user (or types the user code) and gives the password. A good password sets
    /// the logged-in user and the place to show on the main window and writes the marker file
    /// that CheckLoggedIn waits for; a wrong one is refused with a message.
    /// </summary>
    public partial class Password : Form
    {
        private MainWindow frmParent;
        private string loggedInFileName;

        /// <summary>
        /// option 1 is the login at the start, the only one the program asks for.
        /// </summary>
        public Password(MainWindow frmParent, int option, string loggedInFileName)
        {
            InitializeComponent();
            this.frmParent = frmParent;
            this.loggedInFileName = loggedInFileName;
            if (frmParent.isCloud)
            {
                // The first entry means every place, where only the administrators are listed;
                // then one "ID:name" entry per place, listing its users and the administrators.
                if (PgmConfig.Instance.getLanguage() == Language.FR)
                    CBPOS.Items.Add("Tous les points de vente");
                else if (PgmConfig.Instance.getLanguage() == Language.EN)
                    CBPOS.Items.Add("All points of sale");
                foreach (string pos in EntrepriseManager.GetListPOSCloud())
                {
                    CBPOS.Items.Add(pos);
                }
                CBPOS.SelectedIndex = 0;
            }
            else
            {
                CBPOS.Enabled = false;
                for (int i = 0; i < frmParent.NbrUsers; i++)
                {
                    CBUser.Items.Add(frmParent.myUser[i].login);
                }
            }
            frmParent.FnTranslateRecursive(this);
        }

        private void CBPOS_SelectedIndexChanged(object sender, EventArgs e)
        {
            CBUser.Items.Clear();
            foreach (string u in EmployeeManager.GetListUsersCloud(CBPOS.SelectedIndex > 0 ? CBPOS.Text : ""))
            {
                CBUser.Items.Add(u);
            }
            if (CBUser.Items.Count > 0)
            {
                CBUser.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Checks the code and the password. When they are right: sets the user and the place on
        /// frmParent, writes the marker and returns true. Shows nothing, so that the caller
        /// decides what the user sees.
        /// </summary>
        internal bool FnCheckPassword(string code, string password)
        {
            if (frmParent.isCloud)
            {
                // GetEmployeeForEmpID gives null for a code that does not exist, so that is checked first.
                if (code == "" || EmployeeManager.GetDBIDforEmpID(code) == "" || !EmployeeManager.CheckPassword(code, password))
                {
                    return false;
                }
                frmParent.EZH_User_login = EmployeeManager.GetEmployeeForEmpID(code);
                // ShowOnlySoc counts places from 1 and 0 means every place. An administrator gets
                // the place chosen; any other user is listed only under his own place and sees it.
                if (frmParent.EZH_User_login.EZH_Is_Admin)
                {
                    frmParent.ShowOnlySoc = CBPOS.SelectedIndex > 0 ? int.Parse(CBPOS.Text.Split(':')[0]) + 1 : 0;
                }
                else
                {
                    frmParent.ShowOnlySoc = frmParent.EZH_User_login.PrimaryPlace + 1;
                }
            }
            else
            {
                int i = 0;
                while (i < frmParent.NbrUsers && !(frmParent.myUser[i].login == code && frmParent.myUser[i].password == password))
                {
                    i++;
                }
                if (i == frmParent.NbrUsers)
                {
                    return false;
                }
                frmParent.CurrentUser = i;
            }
            frmParent.PWD = 0;
            StreamWriter writeLogin = new StreamWriter(loggedInFileName, false, System.Text.Encoding.Default);
            writeLogin.WriteLine(code + ":" + DateTime.Now.ToString("yyyyMMddHHmmss"));
            writeLogin.Close();
            return true;
        }

        private void BTOK_Click(object sender, EventArgs e)
        {
            if (FnCheckPassword(CBUser.Text, TBPassword.Text))
            {
                Close();
                return;
            }
            if (PgmConfig.Instance.getLanguage() == Language.FR)
                MessageBox.Show(this, "Utilisateur ou mot de passe incorrect", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (PgmConfig.Instance.getLanguage() == Language.EN)
                MessageBox.Show(this, "Wrong user or password", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            TBPassword.Text = "";
            TBPassword.Focus();
        }

        /// <summary>
        /// No marker is written, so the main window stops when CheckLoggedIn gives up waiting.
        /// </summary>
        private void BTCancel_Click(object sender, EventArgs e)
        {
            frmParent.PWD = 1;
            Close();
        }
    }
}
