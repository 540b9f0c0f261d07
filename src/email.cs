namespace horaire
{
    public class email
    {
        internal string From;//nom qui apparait dans l'expediteur
        internal string AddressEmail;//address email
        internal string USER;//login du SMTP
        internal string PWD;//mdp du SMTP
        internal string ServerReceive;//nom du serveur de reception
        internal string ServerSend; //nom du serveur d'envoi
        internal string Port;// port du serveur d'envoi
        internal bool SSL;// cryption ssl
        public string ID { get; set; }//ID de personne ou est attaché le mail
        public string addressManagerPersonnel { get; set; }//pour envoyer une copie par CC au bureau du personnel
        internal string SecretariatSocial;

        public email()
        {
            reinitconfig();
            SecretariatSocial="";
        }
        /// <summary>
        /// Resets only the server settings to the built-in defaults. ID, addressManagerPersonnel
        /// and SecretariatSocial are left untouched, so a reset keeps the person link and the CC
        /// address.
        /// </summary>
        internal void reinitconfig()
        {
            From = "planning@company.example";
            AddressEmail = "planning@company.example";
            USER = "planning@company.example";
            PWD = "YOUR_SMTP_PASSWORD";
            ServerReceive = "SSL0.OVH.NET";
            ServerSend = "SSL0.OVH.NET";
            // The port is kept as text, so any code that needs a number must parse it.
            Port = "587";
            SSL = false;

        }
        
    }
}
