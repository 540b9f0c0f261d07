using System;
using System.IO;

namespace horaire.utils
{
    /// <summary>
    /// Runs at the first start only (MainWindow_Load calls it while data\control\dummy.val is
    /// missing): writes the files a first start reads, where they are missing, then dummy.val.
    /// </summary>
    public class CheckDummy
    {
        internal void CheckCreateDummy()
        {
            try
            {
                // An empty employee list, in the "label:count" layout FNLoadEmployee reads.
                if (!File.Exists(Path.Combine("data", "listeEmploye.dat")))
                {
                    StreamWriter writeList = new StreamWriter(Path.Combine("data", "listeEmploye.dat"), false, System.Text.Encoding.Default);
                    writeList.WriteLine("NbrEmployee:0");
                    writeList.Close();
                }
                // The configuration with its language, so that FNLoadCfg has a line to apply.
                if (!File.Exists(Path.Combine("data", "cfg", "config.dat")))
                {
                    StreamWriter writeCfg = new StreamWriter(Path.Combine("data", "cfg", "config.dat"), false, System.Text.Encoding.Default);
                    writeCfg.WriteLine("LANGUAGE:FR");
                    writeCfg.Close();
                }
                StreamWriter writeVal = new StreamWriter(Path.Combine("data", "control", "dummy.val"), false, System.Text.Encoding.Default);
                writeVal.WriteLine("dummy:" + DateTime.Now.ToString("yyyyMMdd"));
                writeVal.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }
    }
}
