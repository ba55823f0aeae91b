// Stands in for WebBrowserApp (ExtendedWebBrowser and its controller over Internet Explorer's COM interfaces).
// Internet Explorer's engine is not rebuilt: Mono's WebBrowser loads no page here, so nothing raises
// NewWindow2 or WindowClosing, Application is null and DlControl only keeps its flags.
using System;
using System.Windows.Forms;

namespace WebBrowserApp
{
    public delegate void WebBrowserNewWindow2EventHandler(object sender, WebBrowserNewWindow2EventArgs e);

    public class WebBrowserNewWindow2EventArgs : EventArgs
    {
        public object ppDisp { get; set; }
    }

    public class ExtendedWebBrowser : WebBrowser
    {
        public event WebBrowserNewWindow2EventHandler NewWindow2;
        public event EventHandler WindowClosing;
        public object Application { get { return null; } }
        public bool RegisterAsBrowser { get; set; }
    }

    [Flags]
    public enum DLCTL
    {
        DLIMAGES = 0x10,
    }

    public class WebBrowserControler
    {
        public WebBrowserControler(WebBrowser browser) { DlControl = DLCTL.DLIMAGES; }
        public DLCTL DlControl { get; set; }
    }
}
