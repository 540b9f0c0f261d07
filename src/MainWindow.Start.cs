using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace horaire
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// The English texts of the French control and menu texts, used by FnTranslateRecursive and
        /// FnChangeLanguage when the language is EN. A text that is not listed stays as it is.
        /// </summary>
        private static readonly Dictionary<string, string> TabTextEN = new Dictionary<string, string>
        {
            { "Fichier", "File" }, { "Enregistrer", "Save" }, { "Imprimer", "Print" }, { "Importer", "Import" },
            { "Exporter", "Export" }, { "Sauvegarde", "Backup" }, { "Restauration", "Restore" }, { "Quitter", "Quit" },
            { "Horaire", "Planning" }, { "Afficher", "Show" }, { "Recopier", "Copy" }, { "Effacer", "Clear" },
            { "Listing mensuel", "Monthly listing" }, { "Statistiques", "Statistics" }, { "Activités", "Activities" },
            { "Coûts", "Costs" }, { "Enveloppes", "Envelopes" }, { "Personnel", "Staff" }, { "Anniversaires", "Birthdays" },
            { "Calendrier", "Calendar" }, { "Jours spéciaux", "Special days" }, { "Congés scolaires", "School holidays" },
            { "Option", "Options" }, { "Configuration", "Settings" }, { "Configurer", "Configure" }, { "Entêtes", "Headers" },
            { "Utilisateurs", "Users" }, { "Aide", "Help" }, { "Tutoriel", "Tutorial" }, { "À propos", "About" },
            { "Acheter", "Buy" }, { "Précédent", "Previous" }, { "Aujourd'hui", "Today" }, { "Suivant", "Next" },
            { "Fermer", "Close" }, { "Annuler", "Cancel" }, { "Valider", "Confirm" }, { "Ajouter", "Add" },
            { "Supprimer", "Delete" }, { "Identification", "Login" }, { "Nom :", "Name :" },
            { "Point de vente :", "Point of sale :" }, { "Utilisateur :", "User :" }, { "Mot de passe :", "Password :" }
        };

        /// <summary>
        /// The MD5 of s as 32 upper-case hexadecimal characters; null (no disk serial) has none.
        /// </summary>
        internal string EncrypterMD5(string s)
        {
            if (s == null)
            {
                return null;
            }
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(s));
            StringBuilder sb = new StringBuilder();
            foreach (byte b in hash)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// In English, translates the texts of c and of every control inside it that TabTextEN
        /// lists. Text boxes and lists hold the user's data and are left alone. In French the texts
        /// are already right.
        /// </summary>
        internal void FnTranslateRecursive(Control c)
        {
            if (PgmConfig.Instance.getLanguage() != Language.EN)
            {
                return;
            }
            if (!(c is TextBoxBase) && !(c is ComboBox))
            {
                c.Text = FnTranslateText(c.Text);
            }
            foreach (Control child in c.Controls)
            {
                FnTranslateRecursive(child);
            }
        }

        private string FnTranslateText(string s)
        {
            string en;
            if (s != null && TabTextEN.TryGetValue(s, out en))
            {
                return en;
            }
            return s;
        }

        /// <summary>
        /// Applies the language read by FNLoadCfg. The menu items are no controls, so
        /// FnTranslateRecursive does not reach them: they are translated here.
        /// </summary>
        private void FnChangeLanguage()
        {
            LANGUAGE = PgmConfig.Instance.getLanguage();
            if (LANGUAGE == Language.EN && this.Menu != null)
            {
                FnTranslateMenu(this.Menu.MenuItems);
            }
        }

        private void FnTranslateMenu(Menu.MenuItemCollection items)
        {
            foreach (MenuItem mi in items)
            {
                mi.Text = FnTranslateText(mi.Text);
                FnTranslateMenu(mi.MenuItems);
            }
        }

        /// <summary>
        /// Reads data\cfg\config.dat and applies each "key:value" line through FnLoadCfgData. The
        /// value is everything after the first ':'. Without the file the defaults stay.
        /// </summary>
        private void FNLoadCfg()
        {
            string fn = Path.Combine(SavedApplicationPath, "data\\cfg\\config.dat");
            if (!File.Exists(fn))
            {
                return;
            }
            try
            {
                StreamReader readCfg = new StreamReader(fn, System.Text.Encoding.Default);
                string line;
                while ((line = readCfg.ReadLine()) != null)
                {
                    int sep = line.IndexOf(':');
                    if (sep > 0)
                    {
                        FnLoadCfgData(line.Substring(0, sep), line.Substring(sep + 1));
                    }
                }
                readCfg.Close();
            }
            catch (Exception ex)
            {
                if (PgmConfig.Instance.getLanguage() == Language.FR)
                    MessageBox.Show("Erreur pendant le chargement de la configuration (" + fn + ")\r\n" + ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (PgmConfig.Instance.getLanguage() == Language.EN)
                    MessageBox.Show("Error while loading the configuration (" + fn + ")\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// In cloud mode the users are the cloud's employees, which the Password form checks.
        /// In local mode the one user is the administrator, with the program's password.
        /// </summary>
        private void FnLoadUsers()
        {
            NbrUsers = 0;
            if (isCloud)
            {
                return;
            }
            myUser[0] = new user("admin", password, true);
            NbrUsers = 1;
        }

        /// <summary>
        /// Local mode: checks data\listeEmploye.dat before FNLoadEmployee reads it: a first line
        /// "label:count", then count "label:file" lines whose files exist under data. 0 when it
        /// is right (and always in cloud mode, which reads no file), 1 after a message otherwise.
        /// </summary>
        private int FnValidateInputFile()
        {
            if (isCloud)
            {
                return 0;
            }
            string fn = Path.Combine(SavedApplicationPath, "data\\listeEmploye.dat");
            try
            {
                StreamReader readList = new StreamReader(fn, System.Text.Encoding.Default);
                int nbrEmp = int.Parse(readList.ReadLine().Split(':')[1]);
                for (int i = 0; i < nbrEmp; i++)
                {
                    string empFile = Path.Combine(SavedApplicationPath, "data\\" + readList.ReadLine().Split(':')[1]);
                    if (!File.Exists(empFile))
                    {
                        readList.Close();
                        throw new FileNotFoundException(empFile);
                    }
                }
                readList.Close();
                return 0;
            }
            catch (Exception ex)
            {
                if (PgmConfig.Instance.getLanguage() == Language.FR)
                    MessageBox.Show("Le fichier des employés est incorrect (" + fn + ")\r\n" + ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (PgmConfig.Instance.getLanguage() == Language.EN)
                    MessageBox.Show("The employee file is wrong (" + fn + ")\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 1;
            }
        }

        /// <summary>
        /// When the cloud asks for a newer version: opens its download and stops the program
        /// (ForceClose).
        /// </summary>
        private void FnCheckUpdates()
        {
            if (!VersionManager.IsUpdateRequired(int.Parse(ProgrammeVersion.Split(' ')[0])))
            {
                return;
            }
            if (PgmConfig.Instance.getLanguage() == Language.FR)
                MessageBox.Show("Une nouvelle version est disponible. Le programme va se fermer et la télécharger.", "Information");
            else if (PgmConfig.Instance.getLanguage() == Language.EN)
                MessageBox.Show("A new version is available. The program will close and download it.", "Information");
            System.Diagnostics.Process.Start(settingMgr.getUpdateURL());
            ForceClose = 1;
        }

        /// <summary>
        /// Local mode: only an administrator user may change the configuration and the users.
        /// </summary>
        private void FnSetUserPrivileges()
        {
            MnuConf.Enabled = MnuUsers.Enabled = myUser[CurrentUser].admin;
        }

        /// <summary>
        /// Cloud mode, from the logged-in employee: only an administrator may change the
        /// configuration or show other places than the one chosen at the login, and only a
        /// manager or an administrator sees the totals (EmployeeManager.EnrichEmployee).
        /// </summary>
        private void FnSetUserPrivilegesCloud()
        {
            // No user when the login was given up: the program is stopping.
            if (EZH_User_login == null)
            {
                return;
            }
            MnuConf.Enabled = EZH_User_login.EZH_Is_Admin;
            MenuFilterSoc.Enabled = MenuFilterZone.Enabled = EZH_User_login.EZH_Is_Admin;
            if (!EZH_User_login.EZH_Is_Admin && !EZH_User_login.manager)
            {
                ShowTotal = false;
            }
        }
    }
}
