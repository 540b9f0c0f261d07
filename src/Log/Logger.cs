using System;

namespace horaire.Log
{
    /// <summary>
    /// Writes the program's technical messages (failed cloud calls) to the console with the time.
    /// </summary>
    public static class Logger
    {
        internal static void FnLog(string message)
        {
            Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message);
        }
    }
}
