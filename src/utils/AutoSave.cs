using System;
using System.IO;

namespace horaire.utils
{
    /// <summary>
    /// Copies the data folder at each start, before the licence and the login, into
    /// data\autosave\yyyyMMddHHmmss. CleanUp.DoCleanUpAutoSave keeps the newest copies.
    /// </summary>
    public class AutoSave
    {
        internal void SaveData()
        {
            try
            {
                FnCopyDir(new DirectoryInfo("data"), Path.Combine("data", "autosave", DateTime.Now.ToString("yyyyMMddHHmmss")));
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        /// <summary>
        /// The autosave folder itself is not copied.
        /// </summary>
        private void FnCopyDir(DirectoryInfo source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (FileInfo fi in source.GetFiles())
            {
                fi.CopyTo(Path.Combine(target, fi.Name), true);
            }
            foreach (DirectoryInfo di in source.GetDirectories())
            {
                if (di.Name != "autosave")
                {
                    FnCopyDir(di, Path.Combine(target, di.Name));
                }
            }
        }
    }
}
