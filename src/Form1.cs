/*
 * Hosts up to ten embedded browser tabs, titled "1" to "10", in a maximized window, and records
 * every fully loaded page as a row in a local SQL Server Compact table. Tab 1 is built at load.
 * Each tab n's new-window request opens tab n+1, replacing any existing tab n+1, and tab 10 opens
 * nothing further. The toolbar buttons, the address box and the tab close button find their target
 * by switching on the selected tab's text, so that text must stay the number that matches its
 * Browser, TabPage and WebBrowerCtrl fields. A page load first writes a My_Log row through
 * write_log_db and only then updates the address box. Closing a tab disposes its browser and page
 * and selects the last remaining tab, and the form closes when no tab is left.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

using WebBrowserApp;
using System.Data.SqlServerCe;



namespace ReinsKensaku2011
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Browser fields for tabs 1 to 10. Browser1 is created in Form1_Load and BrowserN (N ≥ 2)
        /// is created only by the NewWindow2 handler of BrowserN-1, so the higher fields stay null
        /// until a page opens a new window in the tab before.
        /// </summary>
        private ExtendedWebBrowser Browser1;
        private ExtendedWebBrowser Browser2;
        private ExtendedWebBrowser Browser3;
        private ExtendedWebBrowser Browser4;
        private ExtendedWebBrowser Browser5;
        private ExtendedWebBrowser Browser6;
        private ExtendedWebBrowser Browser7;
        private ExtendedWebBrowser Browser8;
        private ExtendedWebBrowser Browser9;
        private ExtendedWebBrowser Browser10;

        /// <summary>
        /// Each TabPage holds only the browser with the same number. Its Text ("1" to "10") is the
        /// key that every switch in this class uses to map the selected tab back to these fields.
        /// </summary>
        private TabPage TabPage1;
        private TabPage TabPage2;
        private TabPage TabPage3;
        private TabPage TabPage4;
        private TabPage TabPage5;
        private TabPage TabPage6;
        private TabPage TabPage7;
        private TabPage TabPage8;
        private TabPage TabPage9;
        private TabPage TabPage10;

        /// <summary>
        /// The tab strip created with the form. Its TabCloseButtonClick event is used to close the
        /// selected tab, and its Selected event refreshes the address box.
        /// </summary>
        private ItTips.TabControlEx TabControl = new ItTips.TabControlEx();
        /// <summary>
        /// Address box shared by all tabs. It shows the URL of the selected tab, and the navigate
        /// button reads its text as the destination.
        /// </summary>
        private TextBox TextBox1;
        /// <summary>
        /// Toolbar buttons, created and wired in Form1_Load. Each one acts only on the browser of
        /// the selected tab.
        /// </summary>
        private Button Button1;
        private Button Button2;
        private Button Button3;
        private Button Button4;
        private Button Button5;
        private Button Button6;
        private Button Button7;

        /// <summary>
        /// Per-tab controller wrappers, one per browser, created right after the browser it wraps.
        /// The image on and off buttons change the DLCTL flags through these wrappers.
        /// </summary>
        private WebBrowserControler WebBrowerCtrl1;
        private WebBrowserControler WebBrowerCtrl2;
        private WebBrowserControler WebBrowerCtrl3;
        private WebBrowserControler WebBrowerCtrl4;
        private WebBrowserControler WebBrowerCtrl5;
        private WebBrowserControler WebBrowerCtrl6;
        private WebBrowserControler WebBrowerCtrl7;
        private WebBrowserControler WebBrowerCtrl8;
        private WebBrowserControler WebBrowerCtrl9;
        private WebBrowserControler WebBrowerCtrl10;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds all the controls in code when the form loads: tab 1 with Browser1, the tab strip,
        /// the address box and the seven toolbar buttons. After that it starts Browser1 on the
        /// start address stored in the settings.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            Browser1 = new ExtendedWebBrowser();
            Browser1.Dock = DockStyle.Fill;
            // Browser1 gets its own NewWindow2, DocumentCompleted and WindowClosing handlers,
            // which hard-code tab 1. A popup from it therefore always lands in tab 2, and its page
            // loads are logged with tab "1".
            Browser1.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser1_NewWindow2);
            Browser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser1_DocumentCompleted);
            Browser1.WindowClosing += new System.EventHandler(Browser1_WindowClosing);

            // The title "1" is what the switch statements match to reach Browser1. Renaming it
            // would make the toolbar and the close button ignore this tab.
            TabPage1 = new TabPage("1");
            TabPage1.Controls.Add(Browser1);

            TabControl.Dock = DockStyle.Fill;
            TabControl.TabPages.Add(TabPage1);
            // The close button always closes the selected tab, because the handler switches on
            // SelectedTab.Text.
            TabControl.TabCloseButtonClick += new EventHandler(this.Browser_TabCloseButtonClick);
            // Runs on every tab switch so that the address box follows the tab now shown.
            TabControl.Selected += new TabControlEventHandler(this.Browser_TabSelected);

            // The address box starts at x = 730 and is 600 wide, so it ends at x = 1330, where the
            // navigate button is placed.
            TextBox1 = new System.Windows.Forms.TextBox();
            TextBox1.Top = 1;
            TextBox1.Left = 730;
            TextBox1.Width = 600;
            TextBox1.Text = "";

            // The buttons sit side by side with no gaps: 440+40 = 480, 480+40 = 520, 520+40 = 560,
            // 560+50 = 610, 610+50 = 660, and 660+50 = 710, leaving a 20 px gap before the address
            // box at 730.
            Button1 = new System.Windows.Forms.Button();
            Button1.Left = 440;
            Button1.Width = 40;
            Button1.Height = 21;
            Button1.Text = "戻る";
            Button1.Click += new EventHandler(Browser_Button1_Click);

            Button2 = new System.Windows.Forms.Button();
            Button2.Left = 480;
            Button2.Width = 40;
            Button2.Height = 21;
            Button2.Text = "進む";
            Button2.Click += new EventHandler(Browser_Button2_Click);

            Button3 = new System.Windows.Forms.Button();
            Button3.Left = 520;
            Button3.Width = 40;
            Button3.Height = 21;
            Button3.Text = "更新";
            Button3.Click += new EventHandler(Browser_Button3_Click);

            Button4 = new System.Windows.Forms.Button();
            Button4.Left = 560;
            Button4.Width = 50;
            Button4.Height = 21;
            Button4.Text = "ホーム";
            Button4.Click += new EventHandler(Browser_Button4_Click);

            Button5 = new System.Windows.Forms.Button();
            // Placed at 730 + 600 = 1330, directly to the right of the address box. Its handler
            // navigates the selected tab to the text in that box.
            Button5.Left = 1330;
            Button5.Width = 35;
            Button5.Height = 21;
            Button5.Text = "⇒";
            Button5.Click += new EventHandler(Browser_Button5_Click);

            Button6 = new System.Windows.Forms.Button();
            Button6.Left = 610;
            Button6.Width = 50;
            Button6.Height = 21;
            // Button6 and Button7 turn image download on and off for the selected tab through its
            // WebBrowserControler.
            Button6.Text = "画ON";
            Button6.Click += new EventHandler(Browser_ImageON);

            Button7 = new System.Windows.Forms.Button();
            Button7.Left = 660;
            Button7.Width = 50;
            Button7.Height = 21;
            Button7.Text = "画OFF";
            Button7.Click += new EventHandler(Browser_ImageOFF);

            // All eight controls are added to the form directly, and the tab strip fills the
            // client area.
            this.Controls.Add(TextBox1);
            this.Controls.Add(Button1);
            this.Controls.Add(Button2);
            this.Controls.Add(Button3);
            this.Controls.Add(Button4);
            this.Controls.Add(Button5);
            this.Controls.Add(Button6);
            this.Controls.Add(Button7);
            this.Controls.Add(TabControl);

            // Script errors on the page are suppressed so they raise no dialogs. Each new tab
            // browser gets the same setting in its NewWindow2 handler.
            Browser1.ScriptErrorsSuppressed = true;
            // The controller is created before the first Navigate, so the image buttons can reach
            // tab 1 at once.
            WebBrowerCtrl1 = new WebBrowserControler(Browser1);
            // The start address comes from the naviGate application setting. Its load later raises
            // Browser1_DocumentCompleted, which logs the page.
            Browser1.Navigate(ReinsKensaku2011.Properties.Settings.Default.naviGate);
        }

        /// <summary>
        /// Goes back in the history of the selected tab's browser.
        /// </summary>
        private void Browser_Button1_Click(object sender, EventArgs e)
        {
            // The switch maps the tab title to its browser field. A title outside "1" to "10"
            // matches no case and does nothing. The same pattern repeats in the handlers below.
            switch (TabControl.SelectedTab.Text)
            {
                case "1":
                    Browser1.GoBack();
                    break;
                case "2":
                    Browser2.GoBack();
                    break;
                case "3":
                    Browser3.GoBack();
                    break;
                case "4":
                    Browser4.GoBack();
                    break;
                case "5":
                    Browser5.GoBack();
                    break;
                case "6":
                    Browser6.GoBack();
                    break;
                case "7":
                    Browser7.GoBack();
                    break;
                case "8":
                    Browser8.GoBack();
                    break;
                case "9":
                    Browser9.GoBack();
                    break;
                case "10":
                    Browser10.GoBack();
                    break;
            }
        }

        /// <summary>
        /// Goes forward in the history of the selected tab's browser, looked up by tab title in the
        /// same way as the back button.
        /// </summary>
        private void Browser_Button2_Click(object sender, EventArgs e)
        {
            switch (TabControl.SelectedTab.Text)
            {
                case "1":
                    Browser1.GoForward();
                    break;
                case "2":
                    Browser2.GoForward();
                    break;
                case "3":
                    Browser3.GoForward();
                    break;
                case "4":
                    Browser4.GoForward();
                    break;
                case "5":
                    Browser5.GoForward();
                    break;
                case "6":
                    Browser6.GoForward();
                    break;
                case "7":
                    Browser7.GoForward();
                    break;
                case "8":
                    Browser8.GoForward();
                    break;
                case "9":
                    Browser9.GoForward();
                    break;
                case "10":
                    Browser10.GoForward();
                    break;
            }
        }

        /// <summary>
        /// Reloads the page in the selected tab's browser.
        /// </summary>
        private void Browser_Button3_Click(object sender, EventArgs e)
        {
            switch (TabControl.SelectedTab.Text)
            {
                case "1":
                    Browser1.Refresh();
                    break;
                case "2":
                    Browser2.Refresh();
                    break;
                case "3":
                    Browser3.Refresh();
                    break;
                case "4":
                    Browser4.Refresh();
                    break;
                case "5":
                    Browser5.Refresh();
                    break;
                case "6":
                    Browser6.Refresh();
                    break;
                case "7":
                    Browser7.Refresh();
                    break;
                case "8":
                    Browser8.Refresh();
                    break;
                case "9":
                    Browser9.Refresh();
                    break;
                case "10":
                    Browser10.Refresh();
                    break;
            }
        }

        /// <summary>
        /// Sends the selected tab's browser to its home page.
        /// </summary>
        private void Browser_Button4_Click(object sender, EventArgs e)
        {
            switch (TabControl.SelectedTab.Text)
            {
                case "1":
                    Browser1.GoHome();
                    break;
                case "2":
                    Browser2.GoHome();
                    break;
                case "3":
                    Browser3.GoHome();
                    break;
                case "4":
                    Browser4.GoHome();
                    break;
                case "5":
                    Browser5.GoHome();
                    break;
                case "6":
                    Browser6.GoHome();
                    break;
                case "7":
                    Browser7.GoHome();
                    break;
                case "8":
                    Browser8.GoHome();
                    break;
                case "9":
                    Browser9.GoHome();
                    break;
                case "10":
                    Browser10.GoHome();
                    break;
            }
        }
        /// <summary>
        /// Navigates the selected tab's browser to the text typed in the address box, exactly as
        /// typed.
        /// </summary>
        private void Browser_Button5_Click(object sender, EventArgs e)
        {
            switch (TabControl.SelectedTab.Text)
            {
                case "1":
                    Browser1.Navigate(TextBox1.Text);
                    break;
                case "2":
                    Browser2.Navigate(TextBox1.Text);
                    break;
                case "3":
                    Browser3.Navigate(TextBox1.Text);
                    break;
                case "4":
                    Browser4.Navigate(TextBox1.Text);
                    break;
                case "5":
                    Browser5.Navigate(TextBox1.Text);
                    break;
                case "6":
                    Browser6.Navigate(TextBox1.Text);
                    break;
                case "7":
                    Browser7.Navigate(TextBox1.Text);
                    break;
                case "8":
                    Browser8.Navigate(TextBox1.Text);
                    break;
                case "9":
                    Browser9.Navigate(TextBox1.Text);
                    break;
                case "10":
                    Browser10.Navigate(TextBox1.Text);
                    break;
            }
        }

        /// <summary>
        /// Closes the selected tab by calling that tab's WindowClosing handler, the same code that
        /// runs when a page closes its own window. The removal, the disposal and the choice of the
        /// next tab all happen there.
        /// </summary>
        private void Browser_TabCloseButtonClick(Object sender, EventArgs e)
        {
            switch (TabControl.SelectedTab.Text)
            {
                case "1":
                    Browser1_WindowClosing(sender, e);
                    break;
                case "2":
                    Browser2_WindowClosing(sender, e);
                    break;
                case "3":
                    Browser3_WindowClosing(sender, e);
                    break;
                case "4":
                    Browser4_WindowClosing(sender, e);
                    break;
                case "5":
                    Browser5_WindowClosing(sender, e);
                    break;
                case "6":
                    Browser6_WindowClosing(sender, e);
                    break;
                case "7":
                    Browser7_WindowClosing(sender, e);
                    break;
                case "8":
                    Browser8_WindowClosing(sender, e);
                    break;
                case "9":
                    Browser9_WindowClosing(sender, e);
                    break;
                case "10":
                    Browser10_WindowClosing(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Shows the URL of the newly selected tab in the address box. If that browser has no Url
        /// yet, the box keeps its previous text.
        /// </summary>
        private void Browser_TabSelected(Object sender, EventArgs e)
        {
            switch (TabControl.SelectedTab.Text)
            {
                case "1":
                    if (Browser1.Url != null)
                        TextBox1.Text = Browser1.Url.ToString();
                    break;
                case "2":
                    if (Browser2.Url != null)
                        TextBox1.Text = Browser2.Url.ToString();
                    break;
                case "3":
                    if (Browser3.Url != null)
                        TextBox1.Text = Browser3.Url.ToString();
                    break;
                case "4":
                    if (Browser4.Url != null)
                        TextBox1.Text = Browser4.Url.ToString();
                    break;
                case "5":
                    if (Browser5.Url != null)
                        TextBox1.Text = Browser5.Url.ToString();
                    break;
                case "6":
                    if (Browser6.Url != null)
                        TextBox1.Text = Browser6.Url.ToString();
                    break;
                case "7":
                    if (Browser7.Url != null)
                        TextBox1.Text = Browser7.Url.ToString();
                    break;
                case "8":
                    if (Browser8.Url != null)
                        TextBox1.Text = Browser8.Url.ToString();
                    break;
                case "9":
                    if (Browser9.Url != null)
                        TextBox1.Text = Browser9.Url.ToString();
                    break;
                case "10":
                    if (Browser10.Url != null)
                        TextBox1.Text = Browser10.Url.ToString();
                    break;
            }
        }

        /// <summary>
        /// Turns image download on for the selected tab by setting the DLIMAGES bit in its
        /// controller's DlControl. Other flags in the value are left as they are.
        /// </summary>
        private void Browser_ImageON(object sender, EventArgs e)
        {
            switch (TabControl.SelectedTab.Text)
            {
                case "1":
                    // With |=, if DlControl held only some other flag X, it now holds X|DLIMAGES.
                    // Running it again changes nothing.
                    WebBrowerCtrl1.DlControl |= DLCTL.DLIMAGES;
                    break;
                case "2":
                    WebBrowerCtrl2.DlControl |= DLCTL.DLIMAGES;
                    break;
                case "3":
                    WebBrowerCtrl3.DlControl |= DLCTL.DLIMAGES;
                    break;
                case "4":
                    WebBrowerCtrl4.DlControl |= DLCTL.DLIMAGES;
                    break;
                case "5":
                    WebBrowerCtrl5.DlControl |= DLCTL.DLIMAGES;
                    break;
                case "6":
                    WebBrowerCtrl6.DlControl |= DLCTL.DLIMAGES;
                    break;
                case "7":
                    WebBrowerCtrl7.DlControl |= DLCTL.DLIMAGES;
                    break;
                case "8":
                    WebBrowerCtrl8.DlControl |= DLCTL.DLIMAGES;
                    break;
                case "9":
                    WebBrowerCtrl9.DlControl |= DLCTL.DLIMAGES;
                    break;
                case "10":
                    WebBrowerCtrl10.DlControl |= DLCTL.DLIMAGES;
                    break;
            }
        }
        /// <summary>
        /// Turns image download off for the selected tab by clearing the DLIMAGES bit and keeping
        /// every other bit.
        /// </summary>
        private void Browser_ImageOFF(object sender, EventArgs e)
        {
            switch (TabControl.SelectedTab.Text)
            {
                case "1":
                    // With &= ~, a value of X|DLIMAGES becomes X, and a value that never had
                    // DLIMAGES stays the same.
                    WebBrowerCtrl1.DlControl &= ~DLCTL.DLIMAGES;
                    break;
                case "2":
                    WebBrowerCtrl2.DlControl &= ~DLCTL.DLIMAGES;
                    break;
                case "3":
                    WebBrowerCtrl3.DlControl &= ~DLCTL.DLIMAGES;
                    break;
                case "4":
                    WebBrowerCtrl4.DlControl &= ~DLCTL.DLIMAGES;
                    break;
                case "5":
                    WebBrowerCtrl5.DlControl &= ~DLCTL.DLIMAGES;
                    break;
                case "6":
                    WebBrowerCtrl6.DlControl &= ~DLCTL.DLIMAGES;
                    break;
                case "7":
                    WebBrowerCtrl7.DlControl &= ~DLCTL.DLIMAGES;
                    break;
                case "8":
                    WebBrowerCtrl8.DlControl &= ~DLCTL.DLIMAGES;
                    break;
                case "9":
                    WebBrowerCtrl9.DlControl &= ~DLCTL.DLIMAGES;
                    break;
                case "10":
                    WebBrowerCtrl10.DlControl &= ~DLCTL.DLIMAGES;
                    break;
            }
        }

        /// <summary>
        /// Logs each finished top-level page of Browser1. It skips URLs ending in "#" and
        /// about:blank. Only once the whole browser reports Complete does it capture the page text
        /// and metadata, insert them with write_log_db and then, if tab 1 is selected, show the URL
        /// in the address box.
        /// </summary>
        private void Browser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // A URL ending in "#" falls into the empty branch, so nothing is logged or shown for
            // it.
            if (e.Url.AbsoluteUri.EndsWith("#"))
            {
            }
            else
            {
                // Blank pages are not logged.
                if (e.Url.AbsoluteUri == "about:blank")
                {
                    return;
                }
                // DocumentCompleted can fire several times for one page, for example once per
                // frame. Checking the sending browser's ReadyState limits logging to the point
                // where the whole page is done.
                if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
                {
                    // The raw bytes of DocumentStream are decoded with the encoding the document
                    // declares. The cast requires the stream to be a MemoryStream, and an unknown
                    // encoding name makes GetEncoding throw.
                    String doctext = Encoding.GetEncoding(Browser1.Document.Encoding).GetString(((MemoryStream)Browser1.DocumentStream).ToArray());
                    String ie_ver = Browser1.Version.ToString();
                    String url = Browser1.Url.ToString();
                    String title = Browser1.DocumentTitle;
                    String type = Browser1.DocumentType;
                    // The tab number is stored with each row, so that rows from different tabs can
                    // be told apart.
                    String tab = "1";
                    String ready = Browser1.ReadyState.ToString();
                    String staustxt = Browser1.StatusText;
                    // The timestamp is stored as text formatted with the current culture. It is
                    // the key that read_log_db later searches on, and its resolution depends on
                    // that format.
                    String stime = DateTime.Now.ToString();
                    // If the insert fails, write_log_db has already shown the error, and the
                    // handler returns without updating the address box.
                    if (!write_log_db(doctext, ie_ver, url, title, type, tab, ready, staustxt, stime))
                    {
                        return;
                    }
                    // The empty catch keeps a failure in the address box update, such as when no
                    // tab is selected, from escaping the event.
                    try
                    {
                        // The address box changes only when this browser's tab is the one on
                        // screen. Loads in background tabs are logged but do not change the shown
                        // URL.
                        if (TabControl.SelectedTab.Text == "1")
                            TextBox1.Text = url;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Logs the pages of tab 2 in the same way as Browser1_DocumentCompleted. It reads
        /// Browser2's fields and writes tab "2".
        /// </summary>
        private void Browser2_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri.EndsWith("#"))
            {
            }
            else
            {
                if (e.Url.AbsoluteUri == "about:blank")
                {
                    return;
                }
                if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
                {
                    String doctext = Encoding.GetEncoding(Browser2.Document.Encoding).GetString(((MemoryStream)Browser2.DocumentStream).ToArray());
                    String ie_ver = Browser2.Version.ToString();
                    String url = Browser2.Url.ToString();
                    String title = Browser2.DocumentTitle;
                    String type = Browser2.DocumentType;
                    // This value must match the tab title set in Browser1_NewWindow2, so that log
                    // rows and the address box check agree.
                    String tab = "2";
                    String ready = Browser2.ReadyState.ToString();
                    String staustxt = Browser2.StatusText;
                    String stime = DateTime.Now.ToString();
                    if (!write_log_db(doctext, ie_ver, url, title, type, tab, ready, staustxt, stime))
                    {
                        return;
                    }
                    try
                    {
                        if (TabControl.SelectedTab.Text == "2")
                            TextBox1.Text = url;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Logs the pages of tab 3 in the same way, reading Browser3 and writing tab "3". It shows
        /// the URL only while tab "3" is selected.
        /// </summary>
        private void Browser3_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri.EndsWith("#"))
            {
            }
            else
            {
                if (e.Url.AbsoluteUri == "about:blank")
                {
                    return;
                }
                if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
                {
                    String doctext = Encoding.GetEncoding(Browser3.Document.Encoding).GetString(((MemoryStream)Browser3.DocumentStream).ToArray());
                    String ie_ver = Browser3.Version.ToString();
                    String url = Browser3.Url.ToString();
                    String title = Browser3.DocumentTitle;
                    String type = Browser3.DocumentType;
                    String tab = "3";
                    String ready = Browser3.ReadyState.ToString();
                    String staustxt = Browser3.StatusText;
                    String stime = DateTime.Now.ToString();
                    if (!write_log_db(doctext, ie_ver, url, title, type, tab, ready, staustxt, stime))
                    {
                        return;
                    }
                    try
                    {
                        if (TabControl.SelectedTab.Text == "3")
                            TextBox1.Text = url;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Logs the pages of tab 4 in the same way, reading Browser4 and writing tab "4".
        /// </summary>
        private void Browser4_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri.EndsWith("#"))
            {
            }
            else
            {
                if (e.Url.AbsoluteUri == "about:blank")
                {
                    return;
                }
                if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
                {
                    String doctext = Encoding.GetEncoding(Browser4.Document.Encoding).GetString(((MemoryStream)Browser4.DocumentStream).ToArray());
                    String ie_ver = Browser4.Version.ToString();
                    String url = Browser4.Url.ToString();
                    String title = Browser4.DocumentTitle;
                    String type = Browser4.DocumentType;
                    String tab = "4";
                    String ready = Browser4.ReadyState.ToString();
                    String staustxt = Browser4.StatusText;
                    String stime = DateTime.Now.ToString();
                    if (!write_log_db(doctext, ie_ver, url, title, type, tab, ready, staustxt, stime))
                    {
                        return;
                    }
                    try
                    {
                        if (TabControl.SelectedTab.Text == "4")
                            TextBox1.Text = url;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Logs the pages of tab 5 in the same way, reading Browser5 and writing tab "5".
        /// </summary>
        private void Browser5_DocumentCompleted(Object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri.EndsWith("#"))
            {
            }
            else
            {
                if (e.Url.AbsoluteUri == "about:blank")
                {
                    return;
                }
                if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
                {
                    String doctext = Encoding.GetEncoding(Browser5.Document.Encoding).GetString(((MemoryStream)Browser5.DocumentStream).ToArray());
                    String ie_ver = Browser5.Version.ToString();
                    String url = Browser5.Url.ToString();
                    String title = Browser5.DocumentTitle;
                    String type = Browser5.DocumentType;
                    String tab = "5";
                    String ready = Browser5.ReadyState.ToString();
                    String staustxt = Browser5.StatusText;
                    String stime = DateTime.Now.ToString();
                    if (!write_log_db(doctext, ie_ver, url, title, type, tab, ready, staustxt, stime))
                    {
                        return;
                    }
                    try
                    {
                        if (TabControl.SelectedTab.Text == "5")
                            TextBox1.Text = url;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Logs the pages of tab 6 in the same way, reading Browser6 and writing tab "6".
        /// </summary>
        private void Browser6_DocumentCompleted(Object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri.EndsWith("#"))
            {
            }
            else
            {
                if (e.Url.AbsoluteUri == "about:blank")
                {
                    return;
                }
                if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
                {
                    String doctext = Encoding.GetEncoding(Browser6.Document.Encoding).GetString(((MemoryStream)Browser6.DocumentStream).ToArray());
                    String ie_ver = Browser6.Version.ToString();
                    String url = Browser6.Url.ToString();
                    String title = Browser6.DocumentTitle;
                    String type = Browser6.DocumentType;
                    String tab = "6";
                    String ready = Browser6.ReadyState.ToString();
                    String staustxt = Browser6.StatusText;
                    String stime = DateTime.Now.ToString();
                    if (!write_log_db(doctext, ie_ver, url, title, type, tab, ready, staustxt, stime))
                    {
                        return;
                    }
                    try
                    {
                        if (TabControl.SelectedTab.Text == "6")
                            TextBox1.Text = url;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Logs the pages of tab 7 in the same way, reading Browser7 and writing tab "7".
        /// </summary>
        private void Browser7_DocumentCompleted(Object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri.EndsWith("#"))
            {
            }
            else
            {
                if (e.Url.AbsoluteUri == "about:blank")
                {
                    return;
                }
                if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
                {
                    String doctext = Encoding.GetEncoding(Browser7.Document.Encoding).GetString(((MemoryStream)Browser7.DocumentStream).ToArray());
                    String ie_ver = Browser7.Version.ToString();
                    String url = Browser7.Url.ToString();
                    String title = Browser7.DocumentTitle;
                    String type = Browser7.DocumentType;
                    String tab = "7";
                    String ready = Browser7.ReadyState.ToString();
                    String staustxt = Browser7.StatusText;
                    String stime = DateTime.Now.ToString();
                    if (!write_log_db(doctext, ie_ver, url, title, type, tab, ready, staustxt, stime))
                    {
                        return;
                    }
                    try
                    {
                        if (TabControl.SelectedTab.Text == "7")
                            TextBox1.Text = url;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Logs the pages of tab 8 in the same way, reading Browser8 and writing tab "8".
        /// </summary>
        private void Browser8_DocumentCompleted(Object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri.EndsWith("#"))
            {
            }
            else
            {
                if (e.Url.AbsoluteUri == "about:blank")
                {
                    return;
                }
                if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
                {
                    String doctext = Encoding.GetEncoding(Browser8.Document.Encoding).GetString(((MemoryStream)Browser8.DocumentStream).ToArray());
                    String ie_ver = Browser8.Version.ToString();
                    String url = Browser8.Url.ToString();
                    String title = Browser8.DocumentTitle;
                    String type = Browser8.DocumentType;
                    String tab = "8";
                    String ready = Browser8.ReadyState.ToString();
                    String staustxt = Browser8.StatusText;
                    String stime = DateTime.Now.ToString();
                    if (!write_log_db(doctext, ie_ver, url, title, type, tab, ready, staustxt, stime))
                    {
                        return;
                    }
                    try
                    {
                        if (TabControl.SelectedTab.Text == "8")
                            TextBox1.Text = url;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Logs the pages of tab 9 in the same way, reading Browser9 and writing tab "9".
        /// </summary>
        private void Browser9_DocumentCompleted(Object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri.EndsWith("#"))
            {
            }
            else
            {
                if (e.Url.AbsoluteUri == "about:blank")
                {
                    return;
                }
                if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
                {
                    String doctext = Encoding.GetEncoding(Browser9.Document.Encoding).GetString(((MemoryStream)Browser9.DocumentStream).ToArray());
                    String ie_ver = Browser9.Version.ToString();
                    String url = Browser9.Url.ToString();
                    String title = Browser9.DocumentTitle;
                    String type = Browser9.DocumentType;
                    String tab = "9";
                    String ready = Browser9.ReadyState.ToString();
                    String staustxt = Browser9.StatusText;
                    String stime = DateTime.Now.ToString();
                    if (!write_log_db(doctext, ie_ver, url, title, type, tab, ready, staustxt, stime))
                    {
                        return;
                    }
                    try
                    {
                        if (TabControl.SelectedTab.Text == "9")
                            TextBox1.Text = url;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Logs the pages of tab 10, the last tab in the chain, in the same way, reading Browser10
        /// and writing tab "10".
        /// </summary>
        private void Browser10_DocumentCompleted(Object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri.EndsWith("#"))
            {
            }
            else
            {
                if (e.Url.AbsoluteUri == "about:blank")
                {
                    return;
                }
                if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
                {
                    String doctext = Encoding.GetEncoding(Browser10.Document.Encoding).GetString(((MemoryStream)Browser10.DocumentStream).ToArray());
                    String ie_ver = Browser10.Version.ToString();
                    String url = Browser10.Url.ToString();
                    String title = Browser10.DocumentTitle;
                    String type = Browser10.DocumentType;
                    String tab = "10";
                    String ready = Browser10.ReadyState.ToString();
                    String staustxt = Browser10.StatusText;
                    String stime = DateTime.Now.ToString();
                    if (!write_log_db(doctext, ie_ver, url, title, type, tab, ready, staustxt, stime))
                    {
                        return;
                    }
                    try
                    {
                        if (TabControl.SelectedTab.Text == "10")
                            TextBox1.Text = url;
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Reads one My_Log row back by its stime text and fills every ref argument from it. It
        /// mirrors write_log_db: the stored UTF-8 bytes are decoded back to the page text. It
        /// returns true on success; on any error it shows a message box and returns false, leaving
        /// the ref arguments as they came in.
        /// </summary>
        private bool read_log_db(ref String doctext, ref String ie_ver, ref String url, ref String title, ref String type, ref String tab,
                ref String ready, ref String staustxt, ref String stime)
        {
            bool sts = false;
            // The connection string is the AppData setting, the same one write_log_db uses, so
            // both work on one database.
            SqlCeConnection myConnection = new SqlCeConnection(ReinsKensaku2011.Properties.Settings.Default.AppData);
            try
            {
                myConnection.Open();

                // The filter compares stime as stored text. The value passed in must match the
                // stored string exactly, in the culture format written by the DocumentCompleted
                // handlers.
                String selectSql = "SELECT \r\n" +
                    "doctext,\r\n" +
                    "ie_ver,\r\n" +
                    "url,\r\n" +
                    "title,\r\n" +
                    "type,\r\n" +
                    "tab,\r\n" +
                    "ready,\r\n" +
                    "staustxt,\r\n" +
                    "stime\r\n" +
                    "FROM My_Log\r\n" + "WHERE stime = @stime\r\n";

                DataSet ds = new DataSet();
                using (SqlCeDataAdapter da = new SqlCeDataAdapter(selectSql, myConnection))
                {
                    // The stime value goes through sql_param, so an empty or whitespace-only stime
                    // becomes DBNull. An equality test against NULL matches no row.
                    da.SelectCommand.Parameters.AddWithValue("@stime", sql_param(stime));
                    da.Fill(ds);
                    da.Dispose();
                }
                // Only the first returned row is used. If several loads share an stime string, the
                // other rows are ignored. If none match, Rows[0] throws, and the catch reports the
                // error and returns false.
                Byte[] doctextByte = (Byte[])ds.Tables[0].Rows[0]["doctext"];
                // doctext is stored as the UTF-8 bytes written by write_log_db, so UTF-8 must be
                // used here to recover the same text.
                doctext = System.Text.Encoding.UTF8.GetString(doctextByte);
                ie_ver = ds.Tables[0].Rows[0]["ie_ver"].ToString();
                url = ds.Tables[0].Rows[0]["url"].ToString();
                title = ds.Tables[0].Rows[0]["title"].ToString();
                type = ds.Tables[0].Rows[0]["type"].ToString();
                tab = ds.Tables[0].Rows[0]["tab"].ToString();
                ready = ds.Tables[0].Rows[0]["ready"].ToString();
                staustxt = ds.Tables[0].Rows[0]["staustxt"].ToString();
                stime = ds.Tables[0].Rows[0]["stime"].ToString();

                ds.Dispose();

                sts = true;
            }
            catch (Exception ex)
            {
                // Any failure, from opening the connection to a missing row or column, ends here.
                // The caller learns of it only through the false return value.
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The connection is closed and disposed whether the read succeeded or not.
                if (myConnection != null)
                {
                    myConnection.Close();
                    myConnection.Dispose();
                }
            }
            return sts;
        }

        /// <summary>
        /// Inserts one page-load record into My_Log inside a transaction. The page text goes in as
        /// UTF-8 bytes and every other value goes through sql_param. It returns true after a
        /// commit; on any error it rolls back, shows the message in a dialog and returns false.
        /// </summary>
        private bool write_log_db(String doctext, String ie_ver, String url, String title, String type, String tab,
                String ready, String staustxt, String stime)
        {
            bool sts = false;
            // The connection string is the AppData setting, so this writes to the same database
            // that read_log_db queries.
            SqlCeConnection myConnection = new SqlCeConnection(ReinsKensaku2011.Properties.Settings.Default.AppData);
            SqlCeTransaction intransaction = null;
            try
            {
                myConnection.Open();
                // The transaction is created before the command so that the command can be bound
                // to it. If Open throws, intransaction stays null, and the catch skips the
                // rollback.
                intransaction = myConnection.BeginTransaction();
                SqlCeCommand myCommand = myConnection.CreateCommand();
                myCommand.Transaction = intransaction;
                // The doctext column is fed from the parameter named @docData, while every other
                // column has a parameter of the same name.
                myCommand.CommandText = "INSERT INTO My_Log (\r\n" +
                    "doctext,\r\n" +
                    "ie_ver,\r\n" +
                    "url,\r\n" +
                    "title,\r\n" +
                    "type,\r\n" +
                    "tab,\r\n" +
                    "ready,\r\n" +
                    "staustxt,\r\n" +
                    "stime\r\n" +
                    ") VALUES (\r\n" +
                    "@docData,\r\n" +
                    "@ie_ver,\r\n" +
                    "@url,\r\n" +
                    "@title,\r\n" +
                    "@type,\r\n" +
                    "@tab,\r\n" +
                    "@ready,\r\n" +
                    "@staustxt,\r\n" +
                    "@stime\r\n" +
                    ")\r\n";

                // The page text is passed as a byte array, not through sql_param, so an empty page
                // is stored as zero bytes rather than NULL.
                myCommand.Parameters.AddWithValue("@docData", System.Text.Encoding.UTF8.GetBytes(doctext));
                // sql_param turns empty or whitespace-only text into DBNull, so blank titles or
                // status texts are stored as NULL instead of empty strings.
                myCommand.Parameters.AddWithValue("@ie_ver", sql_param(ie_ver));
                myCommand.Parameters.AddWithValue("@url", sql_param(url));
                myCommand.Parameters.AddWithValue("@title", sql_param(title));
                myCommand.Parameters.AddWithValue("@type", sql_param(type));
                myCommand.Parameters.AddWithValue("@tab", sql_param(tab));
                myCommand.Parameters.AddWithValue("@ready", sql_param(ready));
                myCommand.Parameters.AddWithValue("@staustxt", sql_param(staustxt));
                myCommand.Parameters.AddWithValue("@stime", sql_param(stime));
                // The row becomes visible only after Commit. An exception from ExecuteNonQuery
                // skips the commit and goes to the rollback in the catch.
                myCommand.ExecuteNonQuery();
                intransaction.Commit();

                sts = true;
            }
            catch (Exception ex)
            {
                if (intransaction != null)
                {
                    // Undoes the uncommitted insert so that a failed write leaves no partial row.
                    intransaction.Rollback();
                }
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (myConnection != null)
                {
                    myConnection.Close();
                    myConnection.Dispose();
                }
            }
            return sts;
        }
        /// <summary>
        /// Turns a value into a database parameter. Null, and anything whose text is empty after
        /// trimming trailing whitespace, becomes DBNull.Value, and everything else becomes its
        /// untrimmed ToString text.
        /// </summary>
        private object sql_param(object atai)
        {
            // For example, null → DBNull, "   " → DBNull, "" → DBNull, and " a " → " a ", with the
            // leading and trailing spaces kept.
            if (atai == null || atai.ToString().TrimEnd().Length == 0)
            {
                return DBNull.Value;
            }
            return atai.ToString();
        }
        /// <summary>
        /// Builds a SQL literal as text by mode: 1 gives an N'' Unicode string, 2 the raw text, 4 a
        /// parsed date as a quoted short date, and 3 or any other mode a plain quoted string. Null
        /// or blank input gives the word null, whatever the mode.
        /// </summary>
        private string sql_atai(object atai, int mode)
        {
            string sqlstr = "";

            // Any value whose text is empty or only whitespace returns the unquoted text null, for
            // example sql_atai("  ", 1) → null.
            if (atai == null || String.IsNullOrEmpty(atai.ToString()) || atai.ToString().TrimEnd().Length == 0)
            {
                return "null";
            }
            else
            {
                switch (mode)
                {
                    // For example, sql_atai("abc", 1) → N'abc'. The value is inserted between the
                    // quotes as it is.
                    case 1:         // 文字型
                        sqlstr = "N'" + atai.ToString() + "'";
                        break;
                    // For example, sql_atai(42, 2) → 42, written with no quotes.
                    case 2:         // 数値型
                        sqlstr = atai.ToString();
                        break;
                    case 3:         // そのまま引用符で括る
                        sqlstr = "'" + atai.ToString() + "'";
                        break;
                    // The text is parsed as a date and written back in the current culture's short
                    // date format inside single quotes.
                    case 4:         // 日付型

                        // Text that is not a date makes DateTime.Parse throw a FormatException,
                        // which is not caught here.
                        DateTime tmpdate = DateTime.Parse(atai.ToString());
                        sqlstr = "'" + tmpdate.ToShortDateString().ToString() + "'";
                        break;
                    default:
                        sqlstr = "'" + atai.ToString() + "'";
                        break;
                }
                return sqlstr;
            }
        }

        /// <summary>
        /// Sends a new-window request from tab 1 into a new tab 2. Any existing tab 2 is closed
        /// first, then a new Browser2 with its own handlers is built in a tab titled "2" and
        /// selected. The new window is bound to it through e.ppDisp.
        /// </summary>
        private void Browser1_NewWindow2(Object sender, WebBrowserNewWindow2EventArgs e)
        {
            // Only one tab 2 can exist. The old one is removed and disposed through its closing
            // handler, which also runs Browser_Tab_Select, before the field is set to null.
            if (Browser2 != null)
            {
                Browser2_WindowClosing(sender, e);
                Browser2 = null;
            }

            Browser2 = new ExtendedWebBrowser();
            Browser2.Dock = DockStyle.Fill;
            // The new browser's handlers are those of tab 2, so its own popups go to tab 3 and its
            // loads are logged as tab "2".
            Browser2.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser2_NewWindow2);
            Browser2.WindowClosing += new System.EventHandler(Browser2_WindowClosing);
            Browser2.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser2_DocumentCompleted);

            // The title "2" must match the "2" cases in the switch statements, or the toolbar will
            // not reach this browser.
            TabPage2 = new TabPage("2");
            TabPage2.Controls.Add(Browser2);

            // The new tab is added at the end and selected, so the popup is shown at once and the
            // address box follows it.
            TabControl.Controls.Add(TabPage2);
            TabControl.SelectedTab = TabPage2;

            // Giving the request Browser2's Application object makes the new window open inside
            // Browser2 instead of in a separate window.
            e.ppDisp = Browser2.Application;
            Browser2.RegisterAsBrowser = true;

            Browser2.ScriptErrorsSuppressed = true;
            // The controller for tab 2 is created last, so the image buttons work on this tab from
            // now on.
            WebBrowerCtrl2 = new WebBrowserControler(Browser2);

        }
        /// <summary>
        /// Sends a new-window request from tab 2 into tab 3, replacing any existing tab 3, with the
        /// same steps as Browser1_NewWindow2.
        /// </summary>
        private void Browser2_NewWindow2(Object sender, WebBrowserNewWindow2EventArgs e)
        {
            if (Browser3 != null)
            {
                Browser3_WindowClosing(sender, e);
                Browser3 = null;
            }

            Browser3 = new ExtendedWebBrowser();
            Browser3.Dock = DockStyle.Fill;
            Browser3.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser3_NewWindow2);
            Browser3.WindowClosing += new System.EventHandler(Browser3_WindowClosing);
            Browser3.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser3_DocumentCompleted);

            TabPage3 = new TabPage("3");
            TabPage3.Controls.Add(Browser3);

            TabControl.Controls.Add(TabPage3);
            TabControl.SelectedTab = TabPage3;

            e.ppDisp = Browser3.Application;
            Browser3.RegisterAsBrowser = true;

            Browser3.ScriptErrorsSuppressed = true;
            WebBrowerCtrl3 = new WebBrowserControler(Browser3);
        }
        /// <summary>
        /// Sends a new-window request from tab 3 into tab 4, replacing any existing tab 4. Its
        /// handlers make tab 4's popups go to tab 5.
        /// </summary>
        private void Browser3_NewWindow2(Object sender, WebBrowserNewWindow2EventArgs e)
        {
            if (Browser4 != null)
            {
                Browser4_WindowClosing(sender, e);
                Browser4 = null;
            }

            Browser4 = new ExtendedWebBrowser();
            Browser4.Dock = DockStyle.Fill;
            Browser4.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser4_NewWindow2);
            Browser4.WindowClosing += new System.EventHandler(this.Browser4_WindowClosing);
            Browser4.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.Browser4_DocumentCompleted);

            TabPage4 = new TabPage("4");
            TabPage4.Controls.Add(Browser4);

            TabControl.Controls.Add(TabPage4);
            TabControl.SelectedTab = TabPage4;

            e.ppDisp = Browser4.Application;
            Browser4.RegisterAsBrowser = true;

            Browser4.ScriptErrorsSuppressed = true;
            WebBrowerCtrl4 = new WebBrowserControler(Browser4);
        }
        /// <summary>
        /// Sends a new-window request from tab 4 into tab 5, replacing any existing tab 5.
        /// </summary>
        private void Browser4_NewWindow2(Object sender, WebBrowserNewWindow2EventArgs e)
        {
            if (Browser5 != null)
            {
                Browser5_WindowClosing(sender, e);
                Browser5 = null;
            }

            Browser5 = new ExtendedWebBrowser();
            Browser5.Dock = DockStyle.Fill;
            Browser5.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser5_NewWindow2);
            Browser5.WindowClosing += new System.EventHandler(this.Browser5_WindowClosing);
            Browser5.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.Browser5_DocumentCompleted);

            TabPage5 = new TabPage("5");
            TabPage5.Controls.Add(Browser5);

            TabControl.Controls.Add(TabPage5);
            TabControl.SelectedTab = TabPage5;

            e.ppDisp = Browser5.Application;
            Browser5.RegisterAsBrowser = true;

            Browser5.ScriptErrorsSuppressed = true;
            WebBrowerCtrl5 = new WebBrowserControler(Browser5);
        }
        /// <summary>
        /// Sends a new-window request from tab 5 into tab 6, replacing any existing tab 6.
        /// </summary>
        private void Browser5_NewWindow2(Object sender, WebBrowserNewWindow2EventArgs e)
        {
            if (Browser6 != null)
            {
                Browser6_WindowClosing(sender, e);
                Browser6 = null;
            }

            Browser6 = new ExtendedWebBrowser();
            Browser6.Dock = DockStyle.Fill;
            Browser6.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser6_NewWindow2);
            Browser6.WindowClosing += new System.EventHandler(this.Browser6_WindowClosing);
            Browser6.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.Browser6_DocumentCompleted);

            TabPage6 = new TabPage("6");
            TabPage6.Controls.Add(Browser6);

            TabControl.Controls.Add(TabPage6);
            TabControl.SelectedTab = TabPage6;

            e.ppDisp = Browser6.Application;
            Browser6.RegisterAsBrowser = true;

            Browser6.ScriptErrorsSuppressed = true;
            WebBrowerCtrl6 = new WebBrowserControler(Browser6);
        }
        /// <summary>
        /// Sends a new-window request from tab 6 into tab 7, replacing any existing tab 7.
        /// </summary>
        private void Browser6_NewWindow2(Object sender, WebBrowserNewWindow2EventArgs e)
        {
            if (Browser7 != null)
            {
                Browser7_WindowClosing(sender, e);
                Browser7 = null;
            }

            Browser7 = new ExtendedWebBrowser();
            Browser7.Dock = DockStyle.Fill;
            Browser7.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser7_NewWindow2);
            Browser7.WindowClosing += new System.EventHandler(this.Browser7_WindowClosing);
            Browser7.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.Browser7_DocumentCompleted);

            TabPage7 = new TabPage("7");
            TabPage7.Controls.Add(Browser7);

            TabControl.Controls.Add(TabPage7);
            TabControl.SelectedTab = TabPage7;

            e.ppDisp = Browser7.Application;
            Browser7.RegisterAsBrowser = true;

            Browser7.ScriptErrorsSuppressed = true;
            WebBrowerCtrl7 = new WebBrowserControler(Browser7);
        }
        /// <summary>
        /// Sends a new-window request from tab 7 into tab 8, replacing any existing tab 8.
        /// </summary>
        private void Browser7_NewWindow2(Object sender, WebBrowserNewWindow2EventArgs e)
        {
            if (Browser8 != null)
            {
                Browser8_WindowClosing(sender, e);
                Browser8 = null;
            }

            Browser8 = new ExtendedWebBrowser();
            Browser8.Dock = DockStyle.Fill;
            Browser8.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser8_NewWindow2);
            Browser8.WindowClosing += new System.EventHandler(this.Browser8_WindowClosing);
            Browser8.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.Browser8_DocumentCompleted);

            TabPage8 = new TabPage("8");
            TabPage8.Controls.Add(Browser8);

            TabControl.Controls.Add(TabPage8);
            TabControl.SelectedTab = TabPage8;

            e.ppDisp = Browser8.Application;
            Browser8.RegisterAsBrowser = true;

            Browser8.ScriptErrorsSuppressed = true;
            WebBrowerCtrl8 = new WebBrowserControler(Browser8);
        }
        /// <summary>
        /// Sends a new-window request from tab 8 into tab 9, replacing any existing tab 9.
        /// </summary>
        private void Browser8_NewWindow2(Object sender, WebBrowserNewWindow2EventArgs e)
        {
            if (Browser9 != null)
            {
                Browser9_WindowClosing(sender, e);
                Browser9 = null;
            }

            Browser9 = new ExtendedWebBrowser();
            Browser9.Dock = DockStyle.Fill;
            Browser9.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser9_NewWindow2);
            Browser9.WindowClosing += new System.EventHandler(this.Browser9_WindowClosing);
            Browser9.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.Browser9_DocumentCompleted);

            TabPage9 = new TabPage("9");
            TabPage9.Controls.Add(Browser9);

            TabControl.Controls.Add(TabPage9);
            TabControl.SelectedTab = TabPage9;

            e.ppDisp = Browser9.Application;
            Browser9.RegisterAsBrowser = true;

            Browser9.ScriptErrorsSuppressed = true;
            WebBrowerCtrl9 = new WebBrowserControler(Browser9);
        }
        /// <summary>
        /// Sends a new-window request from tab 9 into tab 10, replacing any existing tab 10.
        /// Browser10's own NewWindow2 handler does nothing, so the chain ends here.
        /// </summary>
        private void Browser9_NewWindow2(Object sender, WebBrowserNewWindow2EventArgs e)
        {
            if (Browser10 != null)
            {
                Browser10_WindowClosing(sender, e);
                Browser10 = null;
            }

            Browser10 = new ExtendedWebBrowser();
            Browser10.Dock = DockStyle.Fill;
            Browser10.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser10_NewWindow2);
            Browser10.WindowClosing += new System.EventHandler(this.Browser10_WindowClosing);
            Browser10.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.Browser10_DocumentCompleted);

            TabPage10 = new TabPage("10");
            TabPage10.Controls.Add(Browser10);

            TabControl.Controls.Add(TabPage10);
            TabControl.SelectedTab = TabPage10;

            e.ppDisp = Browser10.Application;
            Browser10.RegisterAsBrowser = true;

            Browser10.ScriptErrorsSuppressed = true;
            WebBrowerCtrl10 = new WebBrowserControler(Browser10);
        }
        /// <summary>
        /// Tab 10 is the last tab. A new-window request from it creates no tab and leaves e
        /// unchanged.
        /// </summary>
        private void Browser10_NewWindow2(Object sender, WebBrowserNewWindow2EventArgs e)
        {
            return;
        }

        /// <summary>
        /// Runs after every tab close. It selects the last tab still open, and when no tabs remain
        /// it closes the form.
        /// </summary>
        private void Browser_Tab_Select()
        {
            if (TabControl.TabPages.Count > 0)
            {
                // For example, with tabs "1", "2" and "3" open, closing "3" leaves 2 pages, so
                // SelectedIndex = 1 and tab "2" is shown. Closing "2" instead selects "3".
                TabControl.SelectedIndex = TabControl.TabPages.Count - 1;
            }
            else
            {
                // Closing the form once the last tab is gone ends the window, so no form stays
                // open without any browser.
                Close();
            }
        }
        /// <summary>
        /// Used both when Browser1's page closes its own window and when the tab close button is
        /// pressed on tab 1. It removes tab 1, disposes Browser1 and its page, and then picks the
        /// next tab.
        /// </summary>
        private void Browser1_WindowClosing(Object sender, EventArgs e)
        {
            // The empty catch keeps a failure in removal or disposal from skipping the tab
            // selection below. The Browser1 field is not reset here.
            try
            {
                TabControl.Controls.Remove(TabPage1);
                Browser1.Dispose();
                TabPage1.Dispose();
            }
            catch
            {
            }
            // Runs even when the cleanup above threw, so the next tab is always selected or the
            // form is closed.
            Browser_Tab_Select();
        }
        /// <summary>
        /// Closes tab 2 in the same way. It is also called from Browser1_NewWindow2 before a new
        /// tab 2 is built, with Browser1 as the sender.
        /// </summary>
        private void Browser2_WindowClosing(Object sender, EventArgs e)
        {
            try
            {
                TabControl.Controls.Remove(TabPage2);
                Browser2.Dispose();
                TabPage2.Dispose();
            }
            catch
            {
            }
            Browser_Tab_Select();
        }
        /// <summary>
        /// Closes tab 3 in the same way. It is also called from Browser2_NewWindow2 before tab 3 is
        /// replaced.
        /// </summary>
        private void Browser3_WindowClosing(Object sender, EventArgs e)
        {
            try
            {
                TabControl.Controls.Remove(TabPage3);
                Browser3.Dispose();
                TabPage3.Dispose();
            }
            catch
            {
            }
            Browser_Tab_Select();
        }
        /// <summary>
        /// Closes tab 4 in the same way. It is also called from Browser3_NewWindow2 before tab 4 is
        /// replaced.
        /// </summary>
        private void Browser4_WindowClosing(Object sender, EventArgs e)
        {
            try
            {
                TabControl.Controls.Remove(TabPage4);
                Browser4.Dispose();
                TabPage4.Dispose();
            }
            catch
            {
            }
            Browser_Tab_Select();
        }
        /// <summary>
        /// Closes tab 5 in the same way. It is also called from Browser4_NewWindow2.
        /// </summary>
        private void Browser5_WindowClosing(Object sender, EventArgs e)
        {
            try
            {
                TabControl.Controls.Remove(TabPage5);
                Browser5.Dispose();
                TabPage5.Dispose();
            }
            catch
            {
            }
            Browser_Tab_Select();
        }
        /// <summary>
        /// Closes tab 6 in the same way. It is also called from Browser5_NewWindow2.
        /// </summary>
        private void Browser6_WindowClosing(Object sender, EventArgs e)
        {
            try
            {
                TabControl.Controls.Remove(TabPage6);
                Browser6.Dispose();
                TabPage6.Dispose();
            }
            catch
            {
            }
            Browser_Tab_Select();
        }
        /// <summary>
        /// Closes tab 7 in the same way. It is also called from Browser6_NewWindow2.
        /// </summary>
        private void Browser7_WindowClosing(Object sender, EventArgs e)
        {
            try
            {
                TabControl.Controls.Remove(TabPage7);
                Browser7.Dispose();
                TabPage7.Dispose();
            }
            catch
            {
            }
            Browser_Tab_Select();
        }
        /// <summary>
        /// Closes tab 8 in the same way. It is also called from Browser7_NewWindow2.
        /// </summary>
        private void Browser8_WindowClosing(Object sender, EventArgs e)
        {
            try
            {
                TabControl.Controls.Remove(TabPage8);
                Browser8.Dispose();
                TabPage8.Dispose();
            }
            catch
            {
            }
            Browser_Tab_Select();
        }
        /// <summary>
        /// Closes tab 9 in the same way. It is also called from Browser8_NewWindow2.
        /// </summary>
        private void Browser9_WindowClosing(Object sender, EventArgs e)
        {
            try
            {
                TabControl.Controls.Remove(TabPage9);
                Browser9.Dispose();
                TabPage9.Dispose();
            }
            catch
            {
            }
            Browser_Tab_Select();
        }
        /// <summary>
        /// Closes tab 10 in the same way. It is also called from Browser9_NewWindow2.
        /// </summary>
        private void Browser10_WindowClosing(Object sender, EventArgs e)
        {
            try
            {
                TabControl.Controls.Remove(TabPage10);
                Browser10.Dispose();
                TabPage10.Dispose();
            }
            catch
            {
            }
            Browser_Tab_Select();
        }
        /// <summary>
        /// Returns the browser field that matches the selected tab's title, using the same mapping
        /// as the toolbar handlers. It can return null when that field was never created.
        /// </summary>
        private ExtendedWebBrowser get_curr_browser()
        {
            ExtendedWebBrowser wb = null;
            switch (TabControl.SelectedTab.Text)
            {
                case "1":
                    wb = Browser1;
                    break;
                case "2":
                    wb = Browser2;
                    break;
                case "3":
                    wb = Browser3;
                    break;
                case "4":
                    wb = Browser4;
                    break;
                case "5":
                    wb = Browser5;
                    break;
                case "6":
                    wb = Browser6;
                    break;
                case "7":
                    wb = Browser7;
                    break;
                case "8":
                    wb = Browser8;
                    break;
                case "9":
                    wb = Browser9;
                    break;
                case "10":
                    wb = Browser10;
                    break;
                // Any title outside "1" to "10" falls back to Browser1.
                default:
                    wb = Browser1;
                    break;
            }
            return wb;
        }
        /// <summary>
        /// Parses the selected tab's current page with HtmlAgilityPack and shows the text of one
        /// element, chosen by a fixed XPath, in a message box.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            ExtendedWebBrowser wb = get_curr_browser();

            var doc = new HtmlAgilityPack.HtmlDocument();
            // The HTML is taken from DocumentText, the browser's current document, and parsed
            // separately from the live DOM.
            doc.LoadHtml(wb.DocumentText);

            // The first node matching the path is used. The page must contain an element with id
            // topicsfb and this exact nesting; otherwise the lookup throws instead of showing a
            // message.
            var name = doc.DocumentNode.SelectNodes("//*[@id=\"topicsfb\"]/div[1]/ul[1]/li[2]/a").First().InnerText;

            MessageBox.Show("name = " + name);
        }
    }
}
