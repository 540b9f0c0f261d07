using System.IO;

namespace horaire.utils
{
    /// <summary>
    /// Creates the data folders the program reads and writes, where they are missing.
    /// </summary>
    public class checkdir
    {
        internal void NewDirOk()
        {
            string[] dirs = { "control", "cfg", "calendar", "historic", "predef", "predefweek", "activity", "htm", "print", "autosave", "envelop" };
            foreach (string dir in dirs)
            {
                if (!Directory.Exists(Path.Combine("data", dir)))
                {
                    Directory.CreateDirectory(Path.Combine("data", dir));
                }
            }
        }
    }
}
