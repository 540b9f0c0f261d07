namespace horaire
{
    using System;
    using System.Windows.Forms;

    public partial class MainWindow : Form
    {
        /// <summary>
        /// Mails title and body to each employee of empIdx[0..n) that has an address, one mail
        /// each, with the settings of MyEmail. The first failure is shown and ends the sending.
        /// </summary>
        internal void FnSendEmail(string title, string body, int[] empIdx, int n)
        {
            for (int i = 0; i < n; i++)
            {
                string to = emp[empIdx[i]].email;
                if (to != "")
                {
                    try
                    {
                        emailMgr.SendEmail(MyEmail, to, title, body, "", new string[0]);
                        LogMailToDB(to, title, body);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Erreur:\r\n" + ex);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Mails the envelope to dest with the attachments that are set (null and empty slots are
        /// left out).
        /// </summary>
        internal void FnSendEmailEnvelop(string title, string body, string dest, string[] attachments)
        {
            try
            {
                emailMgr.SendEmail(MyEmail, dest, title, body, "", attachments);
                LogMailToDB(dest, title, body);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur:\r\n" + ex);
            }
        }

        /// <summary>
        /// Writes the settings of MyEmail back to the cloud (GENERAL_SETTING); the argument is
        /// always 0.
        /// </summary>
        internal void FnSaveEmailCfg(int i)
        {
            SQLQuery.FnExecUpdateQuery("UPDATE GENERAL_SETTING SET mailFrom = ?, mailAddress = ?, mailUser = ?, mailPwd = ?, mailServerReceive = ?, mailServerSend = ?, mailPort = ?, mailSSL = ?, mailSecretariatSocial = ? WHERE Client = 'elrevio' ;",
                MyEmail.From, MyEmail.AddressEmail, MyEmail.USER, MyEmail.PWD, MyEmail.ServerReceive, MyEmail.ServerSend, MyEmail.Port, myBoolParser.Parse(MyEmail.SSL), MyEmail.SecretariatSocial);
        }

        internal void LogMailToDB(string to, string subject, string body)
        {
            SQLQuery.FnExecInsertQuery("INSERT INTO HISTORY_Mail (DateSent, ToAddress, Subject, Body) VALUES (?, ?, ?, ?) ;", DateTime.Now, to, subject, body);
        }
    }
}
