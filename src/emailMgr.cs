using System;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;

namespace horaire
{
    /// <summary>
    /// The mail settings kept in the cloud (the mail columns of GENERAL_SETTING) and the mails
    /// sent with them.
    /// </summary>
    public static class emailMgr
    {
        /// <summary>
        /// Always gives an instance: the built-in defaults of email where the cloud holds no
        /// server. The CC address of the personnel office is GENERAL_SETTING.emailBureau.
        /// </summary>
        public static email GetEmailInstanceAndConfigFromCloud()
        {
            email myEmail = new email();
            string[] f = SQLQuery.FnExecSelectQuery("SELECT mailFrom, mailAddress, mailUser, mailPwd, mailServerReceive, mailServerSend, mailPort, mailSSL, mailSecretariatSocial FROM GENERAL_SETTING WHERE Client = 'elrevio' ;").Split(';')[0].Split('|');
            if (f.Length == 9 && f[5] != "")
            {
                myEmail.From = f[0];
                myEmail.AddressEmail = f[1];
                myEmail.USER = f[2];
                myEmail.PWD = f[3];
                myEmail.ServerReceive = f[4];
                myEmail.ServerSend = f[5];
                myEmail.Port = f[6];
                myEmail.SSL = myBoolParser.Parse(f[7]);
                myEmail.SecretariatSocial = f[8];
            }
            myEmail.addressManagerPersonnel = settingMgr.GetEmailBureau();
            return myEmail;
        }

        public static void SendEmail(string to, string subject, string body, string cc, string attachmentPath)
        {
            try
            {
                SendEmail(GetEmailInstanceAndConfigFromCloud(), to, subject, body, cc, new string[] { attachmentPath });
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur:\r\n" + ex);
            }
        }

        public static void SendEmailDEMO(string to, string subject, string body)
        {
            try
            {
                SendEmail(GetEmailInstanceAndConfigFromCloud(), to, subject, body, "", new string[0]);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur:\r\n" + ex);
            }
        }

        /// <summary>
        /// Sends through the SMTP server of myEmail. An empty cc and the null or empty attachment
        /// paths are left out. Throws what SmtpClient throws, and a port that is not a number.
        /// </summary>
        internal static void SendEmail(email myEmail, string to, string subject, string body, string cc, string[] attachments)
        {
            using (MailMessage msg = new MailMessage())
            {
                msg.From = new MailAddress(myEmail.AddressEmail, myEmail.From);
                msg.To.Add(to);
                if (!string.IsNullOrEmpty(cc))
                    msg.CC.Add(cc);
                msg.Subject = subject;
                msg.Body = body;
                foreach (string path in attachments)
                {
                    if (!string.IsNullOrEmpty(path))
                        msg.Attachments.Add(new Attachment(path));
                }
                using (SmtpClient smt = new SmtpClient(myEmail.ServerSend, int.Parse(myEmail.Port)))
                {
                    smt.EnableSsl = myEmail.SSL;
                    smt.Credentials = new NetworkCredential(myEmail.USER, myEmail.PWD);
                    smt.Send(msg);
                }
            }
        }
    }
}
