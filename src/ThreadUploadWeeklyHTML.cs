using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace horaire
{
    /// <summary>
    /// Sends the weekly page of a place (data\htm\<place>_yyyy-MM-dd.php) to the planning site in a
    /// background thread, so that it is found there as /<client code>/<file>. Used outside cloud
    /// mode only (FrmSummaryWeek hides its button in cloud mode).
    /// </summary>
    public class ThreadUploadWeeklyHTML
    {
        private string dir;
        private string file;
        private string codeClient;
        private string url;

        public ThreadUploadWeeklyHTML(string dir, string file, string codeClient, string url)
        {
            this.dir = dir;
            this.file = file;
            this.codeClient = codeClient;
            this.url = url;
        }

        public void FnStartThread()
        {
            Thread t = new Thread(new ThreadStart(FnUpload));
            t.IsBackground = true;
            t.Start();
        }

        private void FnUpload()
        {
            // Posted like EmployeeManager.FnGenerateBarCode, retried 10 times 250 ms apart.
            for (int cpt = 0; cpt < 10; cpt++)
            {
                try
                {
                    string content = File.ReadAllText(dir + file, Encoding.Default);
                    byte[] data = Encoding.UTF8.GetBytes("CodeClient=" + WebUtility.UrlEncode(codeClient) + "&file=" + WebUtility.UrlEncode(file) + "&content=" + WebUtility.UrlEncode(content));
                    HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                    httpWebRequest.Method = "POST";
                    httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                    httpWebRequest.ContentLength = data.Length;
                    using (Stream stream = httpWebRequest.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                    httpWebRequest.GetResponse().Close();
                    return;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Upload " + file + ": " + ex.Message);
                    Thread.Sleep(250);
                }
            }
        }
    }
}
