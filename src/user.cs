namespace horaire
{
    /// <summary>
    /// A user of the program in local mode (MainWindow.myUser, filled by FnLoadUsers): the code
    /// and password the login checks, and whether the user may change the settings. In cloud mode
    /// the users are the employees of the cloud.
    /// </summary>
    public class user
    {
        internal string login;
        internal string password;
        internal bool admin;

        public user(string login, string password, bool admin)
        {
            this.login = login;
            this.password = password;
            this.admin = admin;
        }
    }
}
