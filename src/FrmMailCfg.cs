/*
 * Edits the outgoing-mail settings held in the parent window's MyEmail object. Load builds a label
 * and field pair for each setting, fills them from MyEmail and locks the server fields until
 * Modifier les champs unlocks them. Valider and the test button both copy the fields back into
 * MyEmail through FnSave and then persist them with FnSaveEmailCfg(0); the test then sends one
 * message from the configured address to itself. Valeurs par défaut resets MyEmail and reloads
 * most fields from it.
 */
using System.Windows.Forms;

namespace horaire
{
    public partial class FrmMailCfg : Form
    {
        private MainWindow frmParent;
        public FrmMailCfg(MainWindow frmParent)
        {
            InitializeComponent();
            this.frmParent = frmParent;
            // Runs before Load, so the labels and fields that Load creates do not exist yet at
            // this point.
            frmParent.FnTranslateRecursive(this);
        }

        private void FrmMailCfg_Load(object sender, System.EventArgs e)
        {
            // Each label is added just before its text box, so the two-column panel puts them side
            // by side on one row: rows 0 to 6 hold TBDetails[0] to TBDetails[6].
            for (int i = 0; i < 7; i++)
            {
                TBDetails[i] = new TextBox();
                LblDetails[i] = new Label();

                TBDetails[i].Size = new System.Drawing.Size(250, 20);
                TLPMail.Controls.Add(LblDetails[i]);
                TLPMail.Controls.Add(TBDetails[i]);
            }

            // From here label indexes run one ahead of text box indexes: LblDetails[7] goes with
            // the SSL checkbox and LblDetails[8] with TBDetails[7].
            LblDetails[7] = new Label();
            TLPMail.Controls.Add(LblDetails[7]);
            CKBSSL = new CheckBox();
            TLPMail.Controls.Add(CKBSSL);

            TBDetails[7] = new TextBox();
            LblDetails[8] = new Label();

            TBDetails[7].Size = new System.Drawing.Size(250, 20);
            TLPMail.Controls.Add(LblDetails[8]);
            TLPMail.Controls.Add(TBDetails[7]);

            LblDetails[0].Text = "Nom et prénom";
            LblDetails[1].Text = "Votre Adresse email";
            LblDetails[2].Text = "Nom d'utilisateur";
            LblDetails[3].Text = "Mot de passe";
            LblDetails[4].Text = "Serveur entrant";
            LblDetails[5].Text = "Serveur sortant";
            LblDetails[6].Text = "Numéro de port";
            LblDetails[7].Text = "Connexion via SSL";
            LblDetails[8].Text = "Email Secretariat social";

            TBDetails[0].Text = frmParent.MyEmail.From;
            TBDetails[1].Text = frmParent.MyEmail.AddressEmail;
            TBDetails[2].Text = frmParent.MyEmail.USER;
            TBDetails[3].Text = frmParent.MyEmail.PWD;
            TBDetails[3].PasswordChar = '*';
            TBDetails[4].Text = frmParent.MyEmail.ServerReceive;
            TBDetails[5].Text = frmParent.MyEmail.ServerSend;
            TBDetails[6].Text = frmParent.MyEmail.Port;
            CKBSSL.Checked = frmParent.MyEmail.SSL;
            TBDetails[7].Text = frmParent.MyEmail.SecretariatSocial;

            // Locks user name, password, servers and port (indexes 2 to 6) and the SSL box; the
            // name, the address and TBDetails[7] stay editable from the start.
            for (int i = 2; i < 7; i++)
            {
                TBDetails[i].ReadOnly = true;
            }
            CKBSSL.Enabled = false;
        }

        private void BTClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void BTOK_Click(object sender, System.EventArgs e)
        {
            if (FnValidate() == 0)
            {
                // MyEmail is updated before FnSaveEmailCfg(0) so the persisted values are the ones
                // just typed.
                FnSave();
                frmParent.FnSaveEmailCfg(0);
                Close();
            }
            else
            {
                MessageBox.Show("Erreur pendant la validation de l'email, veuillez vérifier", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private int FnValidate()
        {
            int err = 0;

            return err;
        }

        private void FnSave()
        {
            // Copies the fields into MyEmail only; callers persist them afterwards with
            // FnSaveEmailCfg.
            frmParent.MyEmail.From = TBDetails[0].Text;
            frmParent.MyEmail.AddressEmail = TBDetails[1].Text;
            frmParent.MyEmail.USER = TBDetails[2].Text;
            frmParent.MyEmail.PWD = TBDetails[3].Text;
            frmParent.MyEmail.ServerReceive = TBDetails[4].Text;
            frmParent.MyEmail.ServerSend = TBDetails[5].Text;
            frmParent.MyEmail.Port = TBDetails[6].Text;
            frmParent.MyEmail.SSL = CKBSSL.Checked;
            frmParent.MyEmail.SecretariatSocial = TBDetails[7].Text;
        }

        private void BTTest_Click(object sender, System.EventArgs e)
        {
            // Saves and persists the current fields first, so they are kept even when the test
            // send fails.
            FnSave();
            frmParent.FnSaveEmailCfg(0);
            System.Net.Mail.MailMessage msg = null;
            System.Net.Mail.SmtpClient smt = null;
            try
            {
                msg = new System.Net.Mail.MailMessage();
                // Sender and recipient are both the configured address, so the test mail comes
                // back to the user's own mailbox.
                msg.From = new System.Net.Mail.MailAddress(frmParent.MyEmail.AddressEmail, frmParent.MyEmail.From);
                msg.To.Add(new System.Net.Mail.MailAddress(frmParent.MyEmail.AddressEmail, frmParent.MyEmail.From));
                msg.Subject = "test en cours";
                msg.Body = "test réussi";
                // int.Parse throws on an empty or non-numeric port; that exception lands in the
                // catch below and is shown to the user.
                smt = new System.Net.Mail.SmtpClient(frmParent.MyEmail.ServerSend, int.Parse(frmParent.MyEmail.Port));
                smt.EnableSsl = frmParent.MyEmail.SSL;
                smt.Credentials = new System.Net.NetworkCredential(frmParent.MyEmail.USER, frmParent.MyEmail.PWD);
                smt.Send(msg);
                // Logged only after Send returns without throwing.
                frmParent.LogMailToDB(msg.To.ToString(), msg.Subject, msg.Body);
                MessageBox.Show("Un email a été envoyé à votre adresse: " + frmParent.MyEmail.AddressEmail + ", veuillez vérifier", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Erreur:\r\n" + ex);
            }
            finally
            {
                if (smt != null)
                    smt.Dispose();
                if (msg != null)
                    msg.Dispose();
            }
        }

        private void BTModif_Click(object sender, System.EventArgs e)
        {
            // Unlocks fields 1 to 6 and the SSL box; field 1 was already editable.
            for (int i = 1; i < 7; i++)
            {
                TBDetails[i].ReadOnly = false;
            }
            CKBSSL.Enabled = true;
        }

        private void BTDefault_Click(object sender, System.EventArgs e)
        {
            // Resets MyEmail in memory at once; nothing is persisted here, but the reset values
            // stay in MyEmail even if the form is then closed with Fermer.
            frmParent.MyEmail.reinitconfig();

            // Fields 0 and 7 are not refreshed, so the name and TBDetails[7] keep what is on
            // screen and FnSave writes them back as shown.
            TBDetails[1].Text = frmParent.MyEmail.AddressEmail;
            TBDetails[2].Text = frmParent.MyEmail.USER;
            TBDetails[3].Text = frmParent.MyEmail.PWD;
            TBDetails[3].PasswordChar = '*';
            TBDetails[4].Text = frmParent.MyEmail.ServerReceive;
            TBDetails[5].Text = frmParent.MyEmail.ServerSend;
            TBDetails[6].Text = frmParent.MyEmail.Port;
            CKBSSL.Checked = frmParent.MyEmail.SSL;
        }
    }
}
