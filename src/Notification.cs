/*
 * Checks for a newer release in the background and offers to open its download page. When the
 * UpdateCheck setting is on, DoVerCheck runs DoWork on a thread-pool thread. DoWork loads a remote
 * XML notice and fills Name, Ver, URL and Message. After the await, DoVerCheck calls IsUpdate and,
 * if it holds, ShowDialog. Failures along the way are caught and swallowed, so a missing network
 * or a malformed notice leads to no prompt.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

namespace WavCutter {
    public class Notification {
        public string Name { get; private set; }
        public string Ver { get; private set; }
        public string URL { get; private set; }
        public MsgPair Message { get; private set; }
        /// <summary>
        /// async void, so callers cannot await it; the catch below keeps any exception from
        /// escaping.
        /// </summary>
        public static async void DoVerCheck() {
            if (!Properties.Settings.Default.UpdateCheck) return;
            try {
                Notification n = new Notification();
                string url = "https://www.update-host.example/WavCutter/notification.xml";
                await Task.Run(() => {
                    n.DoWork(url);
                });
                // Runs after the await, back on the caller's synchronization context when there is
                // one, so the message box is not shown from the worker thread.
                if (n.IsUpdate()) n.ShowDialog();
            } catch { }
        }
        /// <summary>
        /// Expects a root element with name and ver attributes, a downloadSite child, and a message
        /// child holding jp and en. A failure part way leaves the properties set so far, and
        /// IsUpdate rejects a null or empty URL.
        /// </summary>
        private void DoWork(string url) {
            try {
                XmlDocument doc = new XmlDocument();
                doc.Load(url);
                XmlElement root = doc.DocumentElement;
                this.Name = root.GetAttribute("name");
                this.Ver = root.GetAttribute("ver");

                XmlElement ele = (XmlElement)root.SelectSingleNode("downloadSite");
                this.URL = ele.InnerText;

                ele = (XmlElement)root.SelectSingleNode("message");
                this.Message = new MsgPair() {
                    jp = ((XmlElement)ele.SelectSingleNode("jp")).InnerText,
                    en = ((XmlElement)ele.SelectSingleNode("en")).InnerText };
            } catch(Exception) {
            }
        }
        private bool IsUpdate() {
            if(URL == null || URL.Length == 0) return false;
            Uri downloadUri;
            if(!Uri.TryCreate(URL, UriKind.Absolute, out downloadUri) ||
                (downloadUri.Scheme != Uri.UriSchemeHttp && downloadUri.Scheme != Uri.UriSchemeHttps)) return false;
            // A stored version of "0" turns the check off.
            string currentVer = Properties.Settings.Default.Ver;
            if(currentVer == "0") return false;
            try {
                string[] newVer = Ver.Split('.');
                string[] ver = currentVer.Split('.');
                // Compares dotted parts from the left, and a missing part counts as 0. For
                // example, 1.10 against 1.9 gives 10 > 9, so it reports an update. Every part of
                // the longer version is compared. A non-numeric part throws, which is caught and
                // returns false.
                for(int ind = 0; ind < ver.Length || ind < newVer.Length; ind++) {
                    int newNum = ind < newVer.Length ? int.Parse(newVer[ind]) : 0;
                    int num = ind < ver.Length ? int.Parse(ver[ind]) : 0;
                    if(newNum > num) return true;
                    if(newNum < num) return false;
                }
            } catch { }
            return false;
        }
        /// <summary>
        /// OK hands URL to the shell, which for an http or https address opens the default browser;
        /// Cancel does nothing.
        /// </summary>
        private void ShowDialog() {
            if(MessageBox.Show(Properties.Resources.msg_UpdateNotice+Message.Text,
                Properties.Resources.msg_Confirm, 
                MessageBoxButtons.OKCancel) == DialogResult.Cancel) return;
            ProcessStartInfo psInfo = new ProcessStartInfo();
            psInfo.FileName = URL;
            psInfo.UseShellExecute = true;
            Process.Start(psInfo);
        }

        public struct MsgPair {
            public string jp, en;
            public string Text { get {
                    // A culture such as ja-JP has the parent ja, which picks the Japanese text;
                    // other languages get the English one. A non-empty text gets two leading
                    // newlines to set it apart from the notice above it.
                    string text = (Thread.CurrentThread.CurrentCulture.Parent.TwoLetterISOLanguageName=="ja")?jp:en;
                    if(text != null && text.Length > 0) text = "\n\n"+text;
                    return text;
                } }

        }
    }
}
