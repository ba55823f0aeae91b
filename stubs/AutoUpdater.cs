// Stands in for AutoUpdaterDotNET.AutoUpdater: reads the update XML (<item><version/><url/></item>) in the
// background and, when its version is newer than the program's, asks whether to open the download address.
// An address that cannot be reached, or an unreadable answer, shows nothing.
using System;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AutoUpdaterDotNET
{
    public static class AutoUpdater
    {
        public static void Start(string appCast)
        {
            new Thread(() =>
            {
                try
                {
                    XElement item = XDocument.Parse(new WebClient().DownloadString(appCast)).Root;
                    if (new Version(item.Element("version").Value) <= Assembly.GetEntryAssembly().GetName().Version) return;
                    string url = item.Element("url").Value;
                    if (MessageBox.Show("新しいバージョン " + item.Element("version").Value + " があります。ダウンロードしますか？",
                            "アップデート", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        Process.Start(url);
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }
    }
}
