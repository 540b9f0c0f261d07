using System;
using System.IO;
using System.Windows.Forms;

namespace horaire
{
    static class Program
    {
        /// <summary>
        /// The program's start. The working folder is the program's own, since the code reaches
        /// the same data files both by relative paths and from Application.StartupPath.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Directory.SetCurrentDirectory(Application.StartupPath);
            Application.Run(new MainWindow());
        }
    }
}
