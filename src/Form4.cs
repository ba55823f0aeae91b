/*
 * Hosts up to ten embedded web browsers, each in its own tab titled "1" to "10", with one shared
 * address box and a row of buttons that act on whichever tab is selected. On load it decodes the
 * byte array given to the constructor as UTF-8 and writes it into the first browser as a new
 * document. When the page in tab N opens a new window, that window is routed into a fresh browser
 * in tab N+1, replacing any earlier tab N+1; the tenth browser opens no further tab. Each fully
 * loaded page is inserted as one row into the My_Log table of a SQL Server Compact database, with
 * the page text stored as UTF-8 bytes. Every handler finds its browser by a switch on the selected
 * tab's Text, so tab titles and field numbers must stay in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using HtmlAgilityPack;
using System.Data.SqlServerCe;
using System.IO;
using WebBrowserApp;
using ItTips;

namespace ReinsKensaku2011
{
    public class Form4 : Form
    {
        /// <summary>
        /// Ten browser slots. Browser1 is created in Form4_Load, and BrowserN for N from 2 to 10 is
        /// created only when the browser before it raises NewWindow2. Any of Browser2 to Browser10
        /// may therefore still be null, or may hold a disposed instance after its tab was closed,
        /// when a handler reaches it.
        /// </summary>
        private WebBrowserApp.ExtendedWebBrowser Browser1;
        private WebBrowserApp.ExtendedWebBrowser Browser2;
        private WebBrowserApp.ExtendedWebBrowser Browser3;
        private WebBrowserApp.ExtendedWebBrowser Browser4;
        private WebBrowserApp.ExtendedWebBrowser Browser5;
        private WebBrowserApp.ExtendedWebBrowser Browser6;
        private WebBrowserApp.ExtendedWebBrowser Browser7;
        private WebBrowserApp.ExtendedWebBrowser Browser8;
        private WebBrowserApp.ExtendedWebBrowser Browser9;
        private WebBrowserApp.ExtendedWebBrowser Browser10;
        /// <summary>
        /// TabPageN holds BrowserN and is created with Text "N". That text is the only key the
        /// switches in this form use to map the selected tab back to its browser and controller.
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
        /// Shared address box. Tab selection and each completed load of the selected tab write the
        /// URL here, and Button5 navigates the selected browser to whatever it holds.
        /// </summary>
        private TextBox TextBox1;
        /// <summary>
        /// Toolbar buttons, built in Form4_Load. Each one acts only on the browser of the currently
        /// selected tab.
        /// </summary>
        private Button Button1;
        private Button Button2;
        private Button Button3;
        private Button Button4;
        private Button Button5;
        private Button Button6;
        private Button Button7;
        /// <summary>
        /// Created when the field is initialized, so it already exists when Form4_Load docks it and
        /// adds tab 1. Form4_Load subscribes to its TabCloseButtonClick event for the close button
        /// on each tab.
        /// </summary>
        private ItTips.TabControlEx TabControl = new ItTips.TabControlEx();
        /// <summary>
        /// One WebBrowserControler per browser, created right after its browser. The image ON and
        /// OFF handlers change the DlControl flags through these objects, so controller N must
        /// belong to BrowserN.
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
        /// <summary>
        /// Page bytes passed in by the caller. They are read once in Form4_Load and shown in
        /// Browser1.
        /// </summary>
        private byte[] data;
        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose finds it null and skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Stores the bytes before InitializeComponent, which wires Form4_Load to the Load event.
        /// The data is therefore in place by the time the form first loads.
        /// </summary>
        public Form4(byte[] a)
        {
            // Keeps the caller's array reference and does not copy it.
            this.data = a;
            InitializeComponent();
        }

        /// <summary>
        /// Builds the whole visible interface in code, then shows the passed bytes. Browser1, tab
        /// 1, the address box and seven buttons are all created here, and none of them exist before
        /// Load fires.
        /// </summary>
        private void Form4_Load(object sender, EventArgs e)
        {
            // Browser1
            Browser1 = new WebBrowserApp.ExtendedWebBrowser();
            // Fill docking makes each browser fill its tab page. The same setting is used for
            // every later browser.
            Browser1.Dock = DockStyle.Fill;
            // Browser1's three events drive the rest of the form: NewWindow2 opens tab 2,
            // DocumentCompleted logs each page, and WindowClosing removes tab 1.
            Browser1.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser1_NewWindow2);
            Browser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser1_DocumentCompleted);
            Browser1.WindowClosing += new EventHandler(Browser1_WindowClosing);
            // TabPage1
            this.TabPage1 = new TabPage("1");
            // The browser is placed inside the page before the page goes into the tab control, the
            // same order the NewWindow2 handlers use for later tabs.
            this.TabPage1.Controls.Add(Browser1);
            // TabControl
            this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // Tab 1 is the first page of the tab control, so at start its index is 0 and the
            // selected tab's Text is "1".
            this.TabControl.TabPages.Add(TabPage1);
            // Both the close button and a change of tab resolve their target from the selected
            // tab's Text, not from a reference to the page.
            TabControl.TabCloseButtonClick += new EventHandler(Browser_TabCloseButtonClick);
            TabControl.Selected += new TabControlEventHandler(Browser_TabSelected);
            // TextBox1
            TextBox1 = new TextBox();
            // The layout uses fixed pixel positions. The address box starts at x=730 and is 600
            // wide, so it ends at x=1330, which is where Button5 is placed.
            TextBox1.Top = 1;
            TextBox1.Left = 730;
            TextBox1.Width = 600;
            TextBox1.Text = "";
            // Button1
            Button1 = new Button();
            // Buttons 1 to 4 are 40, 40, 40 and 50 wide, starting at x=440. They end at
            // 440+40+40+40+50 = 610, where Button6 begins. Button6 is 50 wide, so it ends at 660,
            // where Button7 begins and runs to 710, leaving a gap before the address box at 730.
            Button1.Left = 440;
            Button1.Width = 40;
            Button1.Height = 21;
            Button1.Text = "戻る";
            // The back button. The same pattern repeats for each button: create it, place it, set
            // its width, height and label, then wire its click handler.
            Button1.Click += new EventHandler(Browser_Button1_Click);
            // Button2
            Button2 = new Button();
            Button2.Left = 480;
            Button2.Width = 40;
            Button2.Height = 21;
            Button2.Text = "進む";
            Button2.Click += new EventHandler(Browser_Button2_Click);
            // Button3
            Button3 = new Button();
            Button3.Left = 520;
            Button3.Width = 40;
            Button3.Height = 21;
            Button3.Text = "更新";
            Button3.Click += new EventHandler(Browser_Button3_Click);
            // Button4
            Button4 = new Button();
            Button4.Left = 560;
            Button4.Width = 50;
            Button4.Height = 21;
            Button4.Text = "ホーム";
            Button4.Click += new EventHandler(Browser_Button4_Click);
            // Button5
            Button5 = new Button();
            // Placed right after the address box, because this button sends the box's text to the
            // selected browser.
            Button5.Left = 1330;
            Button5.Width = 35;
            Button5.Height = 21;
            Button5.Text = "⇒";
            Button5.Click += new EventHandler(Browser_Button5_Click);
            // Button6
            Button6 = new Button();
            Button6.Left = 610;
            Button6.Width = 50;
            Button6.Height = 21;
            Button6.Text = "画ON";
            // Button6 and Button7 only change the image download flag. They do not reload the
            // page.
            Button6.Click += new EventHandler(Browser_ImageON);
            // Button7
            Button7 = new Button();
            Button7.Left = 660;
            Button7.Width = 50;
            Button7.Height = 21;
            Button7.Text = "画OFF";
            Button7.Click += new EventHandler(Browser_ImageOFF);

            // The address box and buttons are added before the tab control. Earlier additions sit
            // higher in z-order, so they stay visible above the Fill-docked tab control, which
            // also covers the top strip of the form.
            this.Controls.Add(this.TextBox1);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.Button2);
            this.Controls.Add(this.Button3);
            this.Controls.Add(this.Button4);
            this.Controls.Add(this.Button5);
            this.Controls.Add(this.Button6);
            this.Controls.Add(this.Button7);
            // Added last, so the tab control lies underneath the toolbar controls.
            this.Controls.Add(this.TabControl);
            // ScriptErrorsSuppressed
            Browser1.ScriptErrorsSuppressed = true;
            // WebBrowerCtrl1
            WebBrowerCtrl1 = new WebBrowserControler(Browser1);

            // The bytes are decoded as UTF-8, so the caller must supply UTF-8 text or non-ASCII
            // characters will be garbled.
            string sjis_html = Encoding.UTF8.GetString(data);
            // Each LF becomes CRLF. Input that already uses CRLF gains an extra CR, for example
            // "a\r\nb" becomes "a\r\r\nb".
            string output = sjis_html.Replace("\n", "\r\n");

            // Document stays null until the control has loaded something, so about:blank is
            // requested first. DocumentCompleted returns early for about:blank, so this step is
            // never logged.
            if (Browser1.Document == null)
                Browser1.Navigate("about:blank");
            // With true, the opened document replaces the current history entry rather than adding
            // a new one.
            Browser1.Document.OpenNew(true);  // (1)ブラウザにドキュメントオブジェクトを作成させる

            // The whole HTML is written in one call into the document opened above, and it becomes
            // the page shown in tab 1.
            Browser1.Document.Write(output);
        }

        #region "メニュー関連"
            // 戻る
            private void Browser_Button1_Click(object sender, EventArgs e)
            {
                // Picks the browser from the selected tab's title. A title outside "1" to "10"
                // matches no case, and the click then does nothing.
                switch (TabControl.SelectedTab.Text)
                {
                    case "1":
                        // GoBack returns false when there is no history to go back to, and the
                        // result is ignored here.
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

            // 進む
            private void Browser_Button2_Click(object sender, EventArgs e)
            {
                // The same tab-to-browser mapping as the back button. GoForward only moves after a
                // GoBack has left forward history.
                switch (TabControl.SelectedTab.Text)
                {
                    case "1":
                        // GoForward also returns a bool that is ignored, so a click with nothing
                        // ahead has no visible effect.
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

            // 更新
            private void Browser_Button3_Click(object sender, EventArgs e)
            {
                // Reloads only the selected tab's browser. The other tabs are not touched.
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

            // ホーム
            private void Browser_Button4_Click(object sender, EventArgs e)
            {
                // GoHome goes to the home page configured for the user's Internet Explorer, not to
                // the HTML that Form4_Load wrote into tab 1.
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

            // ⇒（アドレス欄のURLへ移動）
            private void Browser_Button5_Click(object sender, EventArgs e)
            {
                // Sends the address box text to the selected browser as it is, so whatever the
                // user typed over the URL written by DocumentCompleted or by tab selection is what
                // gets loaded.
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

            // Tabが閉じられるとき
            private void Browser_TabCloseButtonClick(object sender, EventArgs e)
            {
                // A close-button click runs the same WindowClosing handler that a browser raises
                // for itself, so both paths remove and dispose the tab in the same way. The
                // handler closes whichever tab is selected when the event arrives.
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

            // Tabが選択されたとき
            private void Browser_TabSelected(object sender, EventArgs e)
            {
                // Shows the newly selected tab's URL in the address box. A browser whose Url is
                // still null, such as a tab created a moment ago, leaves the previous text in
                // place.
                switch (TabControl.SelectedTab.Text)
                {
                    case "1":

                        // Url is null before a browser has loaded anything, and calling ToString
                        // on it would throw, so the check comes first.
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

            // 画ON
            private void Browser_ImageON(object sender, EventArgs e)
            {
                // DlControl is a set of flags. OR-ing in DLIMAGES switches image download on and
                // leaves every other flag as it was.
                switch (TabControl.SelectedTab.Text)
                {
                    case "1":
                        // Uses controller 1, which wraps Browser1, so the change follows the tab
                        // the user is looking at.
                        this.WebBrowerCtrl1.DlControl = this.WebBrowerCtrl1.DlControl | DLCTL.DLIMAGES;
                        break;
                    case "2":
                        this.WebBrowerCtrl2.DlControl = this.WebBrowerCtrl2.DlControl | DLCTL.DLIMAGES;
                        break;
                    case "3":
                        this.WebBrowerCtrl3.DlControl = this.WebBrowerCtrl3.DlControl | DLCTL.DLIMAGES;
                        break;
                    case "4":
                        this.WebBrowerCtrl4.DlControl = this.WebBrowerCtrl4.DlControl | DLCTL.DLIMAGES;
                        break;
                    case "5":
                        this.WebBrowerCtrl5.DlControl = this.WebBrowerCtrl5.DlControl | DLCTL.DLIMAGES;
                        break;
                    case "6":
                        this.WebBrowerCtrl6.DlControl = this.WebBrowerCtrl6.DlControl | DLCTL.DLIMAGES;
                        break;
                    case "7":
                        this.WebBrowerCtrl7.DlControl = this.WebBrowerCtrl7.DlControl | DLCTL.DLIMAGES;
                        break;
                    case "8":
                        this.WebBrowerCtrl8.DlControl = this.WebBrowerCtrl8.DlControl | DLCTL.DLIMAGES;
                        break;
                    case "9":
                        this.WebBrowerCtrl9.DlControl = this.WebBrowerCtrl9.DlControl | DLCTL.DLIMAGES;
                        break;
                    case "10":
                        this.WebBrowerCtrl10.DlControl = this.WebBrowerCtrl10.DlControl | DLCTL.DLIMAGES;
                        break;

                }
            }

            // 画OFF
            private void Browser_ImageOFF(object sender, EventArgs e)
            {
                // AND with the complement clears only DLIMAGES. If the flags were DLIMAGES plus
                // others, only the others remain. Clearing a flag that is already off changes
                // nothing.
                switch (TabControl.SelectedTab.Text)
                {
                    case "1":
                        // Clears the flag on controller 1, the counterpart of the ON handler for
                        // tab 1.
                        this.WebBrowerCtrl1.DlControl = this.WebBrowerCtrl1.DlControl & ~DLCTL.DLIMAGES;
                        break;
                    case "2":
                        this.WebBrowerCtrl2.DlControl = this.WebBrowerCtrl2.DlControl & ~DLCTL.DLIMAGES;
                        break;
                    case "3":
                        this.WebBrowerCtrl3.DlControl = this.WebBrowerCtrl3.DlControl & ~DLCTL.DLIMAGES;
                        break;
                    case "4":
                        this.WebBrowerCtrl4.DlControl = this.WebBrowerCtrl4.DlControl & ~DLCTL.DLIMAGES;
                        break;
                    case "5":
                        this.WebBrowerCtrl5.DlControl = this.WebBrowerCtrl5.DlControl & ~DLCTL.DLIMAGES;
                        break;
                    case "6":
                        this.WebBrowerCtrl6.DlControl = this.WebBrowerCtrl6.DlControl & ~DLCTL.DLIMAGES;
                        break;
                    case "7":
                        this.WebBrowerCtrl7.DlControl = this.WebBrowerCtrl7.DlControl & ~DLCTL.DLIMAGES;
                        break;
                    case "8":
                        this.WebBrowerCtrl8.DlControl = this.WebBrowerCtrl8.DlControl & ~DLCTL.DLIMAGES;
                        break;
                    case "9":
                        this.WebBrowerCtrl9.DlControl = this.WebBrowerCtrl9.DlControl & ~DLCTL.DLIMAGES;
                        break;
                    case "10":
                        this.WebBrowerCtrl10.DlControl = this.WebBrowerCtrl10.DlControl & ~DLCTL.DLIMAGES;
                        break;
                }
            }
            
        #endregion

        /// <summary>
        /// Logs each page of tab 1 that has fully loaded, then shows its URL in the address box if
        /// tab 1 is the selected tab. URLs ending in "#" and about:blank are skipped before
        /// anything is read, so the blank page used by Form4_Load is never logged.
        /// </summary>
        private void Browser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // アンカーつきのページの場合処理を抜ける
            if (e.Url.AbsoluteUri.EndsWith("#"))
                return;
            {
                // "about:blank"
                if (e.Url.AbsoluteUri == "about:blank")
                    return;
                // Frames raise DocumentCompleted too. Checking the sending browser's ReadyState
                // lets through only the event raised once the whole page is Complete.
                var browser = (WebBrowser)sender;
                if (browser.ReadyState == WebBrowserReadyState.Complete)
                {
                    // Decodes the raw bytes of DocumentStream with the charset the document
                    // reports, so the text matches what was received. The cast requires the stream
                    // to be a MemoryStream.
                    string read_doctext = Encoding.GetEncoding(Browser1.Document.Encoding).GetString(((MemoryStream)Browser1.DocumentStream).ToArray());
                    string read_ie_ver = Browser1.Version.ToString();
                    string read_url = Browser1.Url.ToString();
                    string read_title = Browser1.DocumentTitle;
                    string read_type = Browser1.DocumentType;
                    // The tab number is stored as text and matches this browser's tab title.
                    string read_tab = "1";
                    string read_ready = Browser1.ReadyState.ToString();
                    string read_staustxt = Browser1.StatusText;
                    // The load time is formatted with the current culture and whole seconds.
                    // read_log_db looks rows up by this exact string, and two loads within the
                    // same second share it; read_log_db then returns whichever matching row comes
                    // first.
                    string read_stime = System.DateTime.Now.ToString();
                    //[My_Log]
                    if (!write_log_db(read_doctext, read_ie_ver, read_url, read_title, read_type, read_tab, read_ready, read_staustxt, read_stime))
                        return;

                    #region テキストボックスに入力した内容が消されてしまうときの対策

                    // Reached only after the row was written, because a failed write returns above
                    // and leaves the address box alone. Text typed into the box survives while a
                    // background tab loads, because only the selected tab's page overwrites it.
                    // Any exception here is swallowed.
                    try
                    {
                        if (TabControl.SelectedTab.Text == "1")
                        {
                            TextBox1.Text = read_url;
                        }
                    }
                    catch { }
                    #endregion
                }
            }
        }




        /// <summary>
        /// Same steps as Browser1_DocumentCompleted, for tab 2. read_tab is "2", and the address
        /// box changes only while tab 2 is selected.
        /// </summary>
        private void Browser2_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // アンカーつきのページの場合処理を抜ける
            if (e.Url.AbsoluteUri.EndsWith("#"))
                return;
            {
                // "about:blank"
                if (e.Url.AbsoluteUri == "about:blank")
                    return;
                var browser = (WebBrowser)sender;
                if (browser.ReadyState == WebBrowserReadyState.Complete)
                {
                    // Reads from Browser2 rather than from sender. Both refer to the same control,
                    // because only Browser2 subscribes to this handler.
                    string read_doctext = Encoding.GetEncoding(Browser2.Document.Encoding).GetString(((MemoryStream)Browser2.DocumentStream).ToArray());
                    string read_ie_ver = Browser2.Version.ToString();
                    string read_url = Browser2.Url.ToString();
                    string read_title = Browser2.DocumentTitle;
                    string read_type = Browser2.DocumentType;
                    string read_tab = "2";
                    string read_ready = Browser2.ReadyState.ToString();
                    string read_staustxt = Browser2.StatusText;
                    string read_stime = System.DateTime.Now.ToString();
                    //[My_Log]
                    if (!write_log_db(read_doctext, read_ie_ver, read_url, read_title, read_type, read_tab, read_ready, read_staustxt, read_stime))
                        return;

                    #region テキストボックスに入力した内容が消されてしまうときの対策

                    // A failed log write has already returned by this point, so the URL is shown
                    // only for pages that were logged.
                    try
                    {
                        if (TabControl.SelectedTab.Text == "2")
                        {
                            TextBox1.Text = read_url;
                        }
                    }
                    catch { }
                    #endregion
                }
            }
        }


        /// <summary>
        /// Logs completed pages of tab 3 with read_tab "3". The "#" and about:blank early returns
        /// and the frame check work as they do for tab 1.
        /// </summary>
        private void Browser3_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // アンカーつきのページの場合処理を抜ける
            if (e.Url.AbsoluteUri.EndsWith("#"))
                return;
            {
                // "about:blank"
                if (e.Url.AbsoluteUri == "about:blank")
                    return;
                var browser = (WebBrowser)sender;
                if (browser.ReadyState == WebBrowserReadyState.Complete)
                {
                    // The charset comes from Browser3's own document, so tabs showing different
                    // encodings are each decoded correctly.
                    string read_doctext = Encoding.GetEncoding(Browser3.Document.Encoding).GetString(((MemoryStream)Browser3.DocumentStream).ToArray());
                    string read_ie_ver = Browser3.Version.ToString();
                    string read_url = Browser3.Url.ToString();
                    string read_title = Browser3.DocumentTitle;
                    string read_type = Browser3.DocumentType;
                    string read_tab = "3";
                    string read_ready = Browser3.ReadyState.ToString();
                    string read_staustxt = Browser3.StatusText;
                    string read_stime = System.DateTime.Now.ToString();
                    //[My_Log]
                    if (!write_log_db(read_doctext, read_ie_ver, read_url, read_title, read_type, read_tab, read_ready, read_staustxt, read_stime))
                        return;

                    #region テキストボックスに入力した内容が消されてしまうときの対策

                    try
                    {
                        if (TabControl.SelectedTab.Text == "3")
                        {
                            TextBox1.Text = read_url;
                        }
                    }
                    catch { }
                    #endregion
                }
            }
        }
            
        /// <summary>
        /// Logs completed pages of tab 4 with read_tab "4" and updates the address box only while
        /// tab 4 is selected.
        /// </summary>
        private void Browser4_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // アンカーつきのページの場合処理を抜ける
            if (e.Url.AbsoluteUri.EndsWith("#"))
                return;
            {
                // "about:blank"
                if (e.Url.AbsoluteUri == "about:blank")
                    return;
                var browser = (WebBrowser)sender;
                if (browser.ReadyState == WebBrowserReadyState.Complete)
                {
                    // The MemoryStream cast and charset lookup are the same as in the tab 1
                    // handler. An exception here is not caught inside this method.
                    string read_doctext = Encoding.GetEncoding(Browser4.Document.Encoding).GetString(((MemoryStream)Browser4.DocumentStream).ToArray());
                    string read_ie_ver = Browser4.Version.ToString();
                    string read_url = Browser4.Url.ToString();
                    string read_title = Browser4.DocumentTitle;
                    string read_type = Browser4.DocumentType;
                    string read_tab = "4";
                    string read_ready = Browser4.ReadyState.ToString();
                    string read_staustxt = Browser4.StatusText;
                    string read_stime = System.DateTime.Now.ToString();
                    //[My_Log]
                    if (!write_log_db(read_doctext, read_ie_ver, read_url, read_title, read_type, read_tab, read_ready, read_staustxt, read_stime))
                        return;

                    #region テキストボックスに入力した内容が消されてしまうときの対策

                    try
                    {
                        if (TabControl.SelectedTab.Text == "4")
                        {
                            TextBox1.Text = read_url;
                        }
                    }
                    catch { }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Tab 5 version of the logging handler, with read_tab "5".
        /// </summary>
        private void Browser5_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // アンカーつきのページの場合処理を抜ける
            if (e.Url.AbsoluteUri.EndsWith("#"))
                return;
            {
                // "about:blank"
                if (e.Url.AbsoluteUri == "about:blank")
                    return;
                var browser = (WebBrowser)sender;
                if (browser.ReadyState == WebBrowserReadyState.Complete)
                {
                    string read_doctext = Encoding.GetEncoding(Browser5.Document.Encoding).GetString(((MemoryStream)Browser5.DocumentStream).ToArray());
                    string read_ie_ver = Browser5.Version.ToString();
                    string read_url = Browser5.Url.ToString();
                    string read_title = Browser5.DocumentTitle;
                    string read_type = Browser5.DocumentType;
                    string read_tab = "5";
                    string read_ready = Browser5.ReadyState.ToString();
                    string read_staustxt = Browser5.StatusText;
                    string read_stime = System.DateTime.Now.ToString();
                    //[My_Log]
                    if (!write_log_db(read_doctext, read_ie_ver, read_url, read_title, read_type, read_tab, read_ready, read_staustxt, read_stime))
                        return;

                    #region テキストボックスに入力した内容が消されてしまうときの対策

                    try
                    {
                        if (TabControl.SelectedTab.Text == "5")
                        {
                            TextBox1.Text = read_url;
                        }
                    }
                    catch { }
                    #endregion
                }
            }
         }

        /// <summary>
        /// Tab 6 version of the logging handler, with read_tab "6". Only Browser6, created in
        /// Browser5_NewWindow2, subscribes to it.
        /// </summary>
        private void Browser6_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // アンカーつきのページの場合処理を抜ける
            if (e.Url.AbsoluteUri.EndsWith("#"))
                return;
            {
                // "about:blank"
                if (e.Url.AbsoluteUri == "about:blank")
                    return;
                var browser = (WebBrowser)sender;
                if (browser.ReadyState == WebBrowserReadyState.Complete)
                {
                    string read_doctext = Encoding.GetEncoding(Browser6.Document.Encoding).GetString(((MemoryStream)Browser6.DocumentStream).ToArray());
                    string read_ie_ver = Browser6.Version.ToString();
                    string read_url = Browser6.Url.ToString();
                    string read_title = Browser6.DocumentTitle;
                    string read_type = Browser6.DocumentType;
                    string read_tab = "6";
                    string read_ready = Browser6.ReadyState.ToString();
                    string read_staustxt = Browser6.StatusText;
                    string read_stime = System.DateTime.Now.ToString();
                    //[My_Log]
                    if (!write_log_db(read_doctext, read_ie_ver, read_url, read_title, read_type, read_tab, read_ready, read_staustxt, read_stime))
                        return;

                    #region テキストボックスに入力した内容が消されてしまうときの対策

                    try
                    {
                        if (TabControl.SelectedTab.Text == "6")
                        {
                            TextBox1.Text = read_url;
                        }
                    }
                    catch { }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Tab 7 version of the logging handler, with read_tab "7".
        /// </summary>
        private void Browser7_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // アンカーつきのページの場合処理を抜ける
            if (e.Url.AbsoluteUri.EndsWith("#"))
                return;
            {
                // "about:blank"
                if (e.Url.AbsoluteUri == "about:blank")
                    return;
                var browser = (WebBrowser)sender;
                if (browser.ReadyState == WebBrowserReadyState.Complete)
                {
                    string read_doctext = Encoding.GetEncoding(Browser7.Document.Encoding).GetString(((MemoryStream)Browser7.DocumentStream).ToArray());
                    string read_ie_ver = Browser7.Version.ToString();
                    string read_url = Browser7.Url.ToString();
                    string read_title = Browser7.DocumentTitle;
                    string read_type = Browser7.DocumentType;
                    string read_tab = "7";
                    string read_ready = Browser7.ReadyState.ToString();
                    string read_staustxt = Browser7.StatusText;
                    string read_stime = System.DateTime.Now.ToString();
                    //[My_Log]
                    if (!write_log_db(read_doctext, read_ie_ver, read_url, read_title, read_type, read_tab, read_ready, read_staustxt, read_stime))
                        return;

                    #region テキストボックスに入力した内容が消されてしまうときの対策

                    try
                    {
                        if (TabControl.SelectedTab.Text == "7")
                        {
                            TextBox1.Text = read_url;
                        }
                    }
                    catch { }
                    #endregion
                }
            }

        }

        /// <summary>
        /// Tab 8 version of the logging handler, with read_tab "8".
        /// </summary>
        private void Browser8_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // アンカーつきのページの場合処理を抜ける
            if (e.Url.AbsoluteUri.EndsWith("#"))
                return;
            {
                // "about:blank"
                if (e.Url.AbsoluteUri == "about:blank")
                    return;
                var browser = (WebBrowser)sender;
                if (browser.ReadyState == WebBrowserReadyState.Complete)
                {
                    string read_doctext = Encoding.GetEncoding(Browser8.Document.Encoding).GetString(((MemoryStream)Browser8.DocumentStream).ToArray());
                    string read_ie_ver = Browser8.Version.ToString();
                    string read_url = Browser8.Url.ToString();
                    string read_title = Browser8.DocumentTitle;
                    string read_type = Browser8.DocumentType;
                    string read_tab = "8";
                    string read_ready = Browser8.ReadyState.ToString();
                    string read_staustxt = Browser8.StatusText;
                    string read_stime = System.DateTime.Now.ToString();
                    //[My_Log]
                    if (!write_log_db(read_doctext, read_ie_ver, read_url, read_title, read_type, read_tab, read_ready, read_staustxt, read_stime))
                        return;

                    #region テキストボックスに入力した内容が消されてしまうときの対策

                    try
                    {
                        if (TabControl.SelectedTab.Text == "8")
                        {
                            TextBox1.Text = read_url;
                        }
                    }
                    catch { }
                    #endregion
                }
            }

        }

        /// <summary>
        /// Tab 9 version of the logging handler, with read_tab "9".
        /// </summary>
        private void Browser9_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // アンカーつきのページの場合処理を抜ける
            if (e.Url.AbsoluteUri.EndsWith("#"))
                return;
            {
                // "about:blank"
                if (e.Url.AbsoluteUri == "about:blank")
                    return;
                var browser = (WebBrowser)sender;
                if (browser.ReadyState == WebBrowserReadyState.Complete)
                {
                    string read_doctext = Encoding.GetEncoding(Browser9.Document.Encoding).GetString(((MemoryStream)Browser9.DocumentStream).ToArray());
                    string read_ie_ver = Browser9.Version.ToString();
                    string read_url = Browser9.Url.ToString();
                    string read_title = Browser9.DocumentTitle;
                    string read_type = Browser9.DocumentType;
                    string read_tab = "9";
                    string read_ready = Browser9.ReadyState.ToString();
                    string read_staustxt = Browser9.StatusText;
                    string read_stime = System.DateTime.Now.ToString();
                    //[My_Log]
                    if (!write_log_db(read_doctext, read_ie_ver, read_url, read_title, read_type, read_tab, read_ready, read_staustxt, read_stime))
                        return;

                    #region テキストボックスに入力した内容が消されてしまうときの対策

                    try
                    {
                        if (TabControl.SelectedTab.Text == "9")
                        {
                            TextBox1.Text = read_url;
                        }
                    }
                    catch { }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Tab 10 version of the logging handler, with read_tab "10". Tab 10 is the last browser
        /// that logs.
        /// </summary>
        private void Browser10_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // アンカーつきのページの場合処理を抜ける
            if (e.Url.AbsoluteUri.EndsWith("#"))
                return;
            {
                // "about:blank"
                if (e.Url.AbsoluteUri == "about:blank")
                    return;
                var browser = (WebBrowser)sender;
                if (browser.ReadyState == WebBrowserReadyState.Complete)
                {
                    string read_doctext = Encoding.GetEncoding(Browser10.Document.Encoding).GetString(((MemoryStream)Browser10.DocumentStream).ToArray());
                    string read_ie_ver = Browser10.Version.ToString();
                    string read_url = Browser10.Url.ToString();
                    string read_title = Browser10.DocumentTitle;
                    string read_type = Browser10.DocumentType;
                    string read_tab = "10";
                    string read_ready = Browser10.ReadyState.ToString();
                    string read_staustxt = Browser10.StatusText;
                    string read_stime = System.DateTime.Now.ToString();
                    //[My_Log]
                    if (!write_log_db(read_doctext, read_ie_ver, read_url, read_title, read_type, read_tab, read_ready, read_staustxt, read_stime))
                        return;

                    #region テキストボックスに入力した内容が消されてしまうときの対策

                    try
                    {
                        if (TabControl.SelectedTab.Text == "10")
                        {
                            TextBox1.Text = read_url;
                        }
                    }
                    catch { }
                    #endregion
                }
            }
        }


        #region "DB関連"

            #region 共通関数
                // My_LogのDBから読み出す
                private bool read_log_db(ref string doctext, ref string ie_ver, ref string url, ref string title, ref string type, ref string tab, ref string ready, ref string staustxt, ref string stime)
            {
                // Stays false unless every column has been copied into the ref parameters, so the
                // caller must check it before using them.
                bool ret = false;
                // The connection string comes from the application's AppData setting, the same one
                // write_log_db uses.
                SqlCeConnection cn = new SqlCeConnection(Properties.Settings.Default.AppData);
                try
                {
                    cn.Open();

                    string str_sql = "";
                    // Selects all nine columns of rows whose stime text equals the given string.
                    // The comparison is on the stored text, so the argument must match, character
                    // for character, the culture-formatted time that was written.
                    str_sql = "SELECT \r\ndoctext,\r\nie_ver,\r\nurl,\r\ntitle,\r\ntype,\r\ntab,\r\nready,\r\nstaustxt,\r\nstime\r\nFROM My_Log\r\nWHERE stime = @stime\r\n";

                    DataSet ds = new DataSet();
                    using (SqlCeDataAdapter da = new SqlCeDataAdapter(str_sql, cn))
                    {
                        // sql_param turns an empty or blank stime into DBNull. Comparing a column
                        // with NULL matches no row, so Rows[0] then throws, the error is shown,
                        // and false is returned.
                        da.SelectCommand.Parameters.Add("@stime", SqlDbType.NVarChar).Value = sql_param(stime);
                        da.Fill(ds);
                    }

                    // The page text was stored as UTF-8 bytes by write_log_db, so it is decoded
                    // the same way. A NULL doctext would fail the byte-array cast and end in the
                    // catch.
                    byte[] rdr = (byte[])ds.Tables[0].Rows[0]["doctext"];
                    doctext = System.Text.Encoding.UTF8.GetString(rdr);

                    // Calling ToString on DBNull gives an empty string. Values that write_log_db
                    // stored as NULL therefore round-trip back as "".
                    ie_ver = ds.Tables[0].Rows[0]["ie_ver"].ToString();
                    url = ds.Tables[0].Rows[0]["url"].ToString();
                    title = ds.Tables[0].Rows[0]["title"].ToString();
                    type = ds.Tables[0].Rows[0]["type"].ToString();
                    tab = ds.Tables[0].Rows[0]["tab"].ToString();
                    ready = ds.Tables[0].Rows[0]["ready"].ToString();
                    staustxt = ds.Tables[0].Rows[0]["staustxt"].ToString();
                    // stime is overwritten with the stored value, which equals the argument
                    // whenever a row matched.
                    stime = ds.Tables[0].Rows[0]["stime"].ToString();

                    ds.Dispose();
                    ret = true;
                }
                catch (Exception ex)
                {
                    // Errors are reported in a modal dialog owned by this form, and the method
                    // returns false instead of throwing.
                    System.Windows.Forms.MessageBox.Show(this, ex.Message, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                finally
                {
                    if (cn != null)
                    {
                        // Runs on success and failure alike. The connection is closed, then
                        // disposed.
                        cn.Close();
                        cn.Dispose();
                    }
                }
                return ret;
            }





            // My_LogのDBへ書き込む
            private bool write_log_db(string doctext, string ie_ver, string url, string title, string type, string tab, string ready, string staustxt, string stime)
            {
                bool ret = false;
                SqlCeConnection cn = new SqlCeConnection(Properties.Settings.Default.AppData);
                SqlCeTransaction trans = null;
                try
                {
                    cn.Open();
                    // The single insert runs inside a transaction so that a failure can be rolled
                    // back in the catch.
                    trans = cn.BeginTransaction();
                    SqlCeCommand cmd = cn.CreateCommand();

                    cmd.Transaction = trans;

                    // Inserts one row into all nine columns. The page text goes in through
                    // @docData, while every other parameter is named after its column.
                    cmd.CommandText = "INSERT INTO My_Log (\r\ndoctext,\r\nie_ver,\r\nurl,\r\ntitle,\r\ntype,\r\ntab,\r\nready,\r\nstaustxt,\r\nstime\r\n) VALUES (\r\n@docData,\r\n@ie_ver"
                        + ",\r\n@url"
                        + ",\r\n@title"
                        + ",\r\n@type"
                        + ",\r\n@tab"
                        + ",\r\n@ready"
                        + ",\r\n@staustxt"
                        + ",\r\n@stime\r\n)\r\n";

                    // The page text is stored as UTF-8 bytes, the same encoding read_log_db
                    // decodes with.
                    byte[] send_doctext = System.Text.Encoding.UTF8.GetBytes(doctext);
                    // AddWithValue picks the parameter type from the byte array, so doctext is
                    // sent as binary, unlike the NVarChar parameters below.
                    cmd.Parameters.AddWithValue("@docData", send_doctext);
                    // Every text value goes through sql_param, so empty or whitespace-only values
                    // are stored as NULL rather than as empty strings.
                    cmd.Parameters.Add("@ie_ver", SqlDbType.NVarChar).Value = sql_param(ie_ver);
                    cmd.Parameters.Add("@url", SqlDbType.NVarChar).Value = sql_param(url);
                    cmd.Parameters.Add("@title", SqlDbType.NVarChar).Value = sql_param(title);
                    cmd.Parameters.Add("@type", SqlDbType.NVarChar).Value = sql_param(type);
                    cmd.Parameters.Add("@tab", SqlDbType.NVarChar).Value = sql_param(tab);
                    cmd.Parameters.Add("@ready", SqlDbType.NVarChar).Value = sql_param(ready);
                    cmd.Parameters.Add("@staustxt", SqlDbType.NVarChar).Value = sql_param(staustxt);
                    cmd.Parameters.Add("@stime", SqlDbType.NVarChar).Value = sql_param(stime);
                    cmd.ExecuteNonQuery();

                    // The row is kept only once Commit succeeds, and ret becomes true only after
                    // that.
                    trans.Commit();
                    ret = true;
                }
                catch (Exception ex)
                {
                    // trans is still null if Open or BeginTransaction threw, and then there is
                    // nothing to roll back.
                    if (trans != null)
                        trans.Rollback();
                    // After the dialog the method returns false, and each DocumentCompleted caller
                    // stops without touching the address box.
                    System.Windows.Forms.MessageBox.Show(this, ex.Message, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                finally
                {
                    if (cn != null)
                    {
                        cn.Close();
                        cn.Dispose();
                    }
                }
                return ret;
            }

            // SQLパラメータに渡す値（空ならnull）
            private object sql_param(string atai)
            {
                // Blank-only strings count as empty. "   " gives DBNull, while " a " is passed on
                // unchanged, spaces included.
                if (atai == null || atai.TrimEnd().Length == 0)
                    return DBNull.Value;
                return atai;
            }

            // SQL列に挿入される値をOK状態にする
            private string sql_atai(object atai, int mode)
            {
                // Builds a SQL literal as text from any value. null, an empty string and a
                // whitespace-only string all give the bare word null.
                string ret = "";
                if (atai == null || string.IsNullOrEmpty(atai.ToString()) || atai.ToString().TrimEnd().Length == 0)
                {
                    ret = "null";
                    return ret;
                }

                switch (mode)
                {
                    //'1=文字系
                    case 1:
                        // Mode 1 gives a Unicode literal: "abc" becomes N'abc'.
                        ret = "N'" + atai.ToString() + "'";
                        break;
                    //'2=数値系
                    case 2:
                        // Mode 2 inserts the text unquoted, so 42 becomes 42.
                        ret = atai.ToString();
                        break;
                    //'3=そのまんまで文字系
                    case 3:
                        // Mode 3 wraps the text in plain quotes: "abc" becomes 'abc'.
                        ret = "'" + atai.ToString() + "'";
                        break;
                    //'4=日付系
                    case 4:
                        DateTime wk_datetime;
                        // Mode 4 parses with the current culture and keeps only the short date in
                        // that culture's format, so the time of day is dropped. A string
                        // DateTime.Parse cannot read throws FormatException to the caller.
                        wk_datetime = DateTime.Parse(atai.ToString());
                        ret = "'" + wk_datetime.ToShortDateString().ToString() + "'";
                        break;
                        // Any other mode quotes the text as mode 3 does.
                        default:
                        ret = "'" + atai.ToString() + "'";
                        break;
                }
                return ret;
            }



            #endregion

        #endregion

        #region "ぶらうざ関連"

            /// <summary>
            /// Called when the page in tab 1 opens a new window. It builds Browser2 in a new tab 2,
            /// selects that tab, and returns Browser2's Application object through e.ppDisp, so the
            /// new window's content loads into Browser2 instead of a separate window.
            /// </summary>
            private void Browser1_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
            {

                // もとのBrowser2があればまず消す
                if (Browser2 != null)
                {
                    // An existing Browser2 is closed first. Its WindowClosing handler removes and
                    // disposes tab 2 and reselects the last remaining tab, so only one tab 2 ever
                    // exists.
                    Browser2_WindowClosing(sender, e);
                    // Dropping the reference lets the check above tell later calls whether a live
                    // tab 2 exists.
                    this.Browser2 = null;
                }

                // Browser2
                Browser2 = new WebBrowserApp.ExtendedWebBrowser();
                Browser2.Dock = System.Windows.Forms.DockStyle.Fill;
                // Browser2's own events go to the handlers numbered 2, so its pop-ups go to tab 3,
                // its loads are logged as tab "2", and its close removes tab 2.
                Browser2.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser2_NewWindow2);
                Browser2.WindowClosing += new EventHandler(Browser2_WindowClosing);
                Browser2.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser2_DocumentCompleted);
                // TabPage2
                TabPage2 = new TabPage("2");
                TabPage2.Controls.Add(Browser2);
                // Adding the page to Controls puts it in the tab collection, the same effect as
                // TabPages.Add, and it lands at the end of the tab strip.
                TabControl.Controls.Add(TabPage2);
                // Selecting the page raises Selected, but Browser2.Url is still null at this
                // point, so the address box keeps its old text until the first page completes.
                TabControl.SelectedTab = TabPage2;
                // Returning the new browser's Application object is what routes the pop-up into
                // Browser2 rather than into a separate window.
                e.ppDisp = Browser2.Application;
                // Registered as a browser so that named window targets can be resolved to this
                // control.
                Browser2.RegisterAsBrowser = true;
                // ScriptErrorsSuppressed
                Browser2.ScriptErrorsSuppressed = true;
                // WebBrowerCtrl2
                WebBrowerCtrl2 = new WebBrowserControler(Browser2);
            }

            /// <summary>
            /// Pop-ups from tab 2 go to tab 3, with the same replace-then-build steps as
            /// Browser1_NewWindow2.
            /// </summary>
            private void Browser2_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
            {
                // もとのBrowser3があればまず消す
                if (Browser3 != null)
                {
                    // Closes the previous tab 3 and disposes its browser before the replacement is
                    // built.
                    Browser3_WindowClosing(sender, e);
                    this.Browser3 = null;
                }

                // Browser3
                Browser3 = new WebBrowserApp.ExtendedWebBrowser();
                Browser3.Dock = System.Windows.Forms.DockStyle.Fill;
                Browser3.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser3_NewWindow2);
                Browser3.WindowClosing += new EventHandler(Browser3_WindowClosing);
                Browser3.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser3_DocumentCompleted);
                // TabPage3
                TabPage3 = new TabPage("3");
                TabPage3.Controls.Add(Browser3);
                TabControl.Controls.Add(TabPage3);
                // Tab 3 is brought to the front as soon as it exists.
                TabControl.SelectedTab = TabPage3;
                e.ppDisp = Browser3.Application;
                Browser3.RegisterAsBrowser = true;
                // ScriptErrorsSuppressed
                Browser3.ScriptErrorsSuppressed = true;
                // WebBrowerCtrl3
                WebBrowerCtrl3 = new WebBrowserControler(Browser3);
            }

            /// <summary>
            /// Pop-ups from tab 3 go to tab 4. Any old Browser4 is closed first.
            /// </summary>
            private void Browser3_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
            {
                // もとのBrowser4があればまず消す
                if (Browser4 != null)
                {
                    Browser4_WindowClosing(sender, e);
                    this.Browser4 = null;
                }

                // Browser4
                Browser4 = new WebBrowserApp.ExtendedWebBrowser();
                Browser4.Dock = System.Windows.Forms.DockStyle.Fill;
                Browser4.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser4_NewWindow2);
                Browser4.WindowClosing += new EventHandler(Browser4_WindowClosing);
                Browser4.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser4_DocumentCompleted);
                // TabPage4
                TabPage4 = new TabPage("4");
                TabPage4.Controls.Add(Browser4);
                TabControl.Controls.Add(TabPage4);
                TabControl.SelectedTab = TabPage4;
                e.ppDisp = Browser4.Application;
                Browser4.RegisterAsBrowser = true;
                // ScriptErrorsSuppressed
                Browser4.ScriptErrorsSuppressed = true;
                // WebBrowerCtrl4
                WebBrowerCtrl4 = new WebBrowserControler(Browser4);
            }

            /// <summary>
            /// Pop-ups from tab 4 go to tab 5. Any old Browser5 is closed first.
            /// </summary>
            private void Browser4_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
            {
                // もとのBrowser5があればまず消す
                if (Browser5 != null)
                {
                    Browser5_WindowClosing(sender, e);
                    this.Browser5 = null;
                }

                // Browser5
                Browser5 = new WebBrowserApp.ExtendedWebBrowser();
                Browser5.Dock = System.Windows.Forms.DockStyle.Fill;
                Browser5.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser5_NewWindow2);
                Browser5.WindowClosing += new EventHandler(Browser5_WindowClosing);
                Browser5.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser5_DocumentCompleted);
                // TabPage5
                TabPage5 = new TabPage("5");
                TabPage5.Controls.Add(Browser5);
                TabControl.Controls.Add(TabPage5);
                TabControl.SelectedTab = TabPage5;
                e.ppDisp = Browser5.Application;
                Browser5.RegisterAsBrowser = true;
                // ScriptErrorsSuppressed
                Browser5.ScriptErrorsSuppressed = true;
                // WebBrowerCtrl5
                WebBrowerCtrl5 = new WebBrowserControler(Browser5);
            }

            /// <summary>
            /// Pop-ups from tab 5 go to tab 6. Any old Browser6 is closed first.
            /// </summary>
            private void Browser5_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
            {
                // もとのBrowser6があればまず消す
                if (Browser6 != null)
                {
                    Browser6_WindowClosing(sender, e);
                    this.Browser6 = null;
                }
                // Browser6
                Browser6 = new WebBrowserApp.ExtendedWebBrowser();
                Browser6.Dock = System.Windows.Forms.DockStyle.Fill;
                Browser6.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser6_NewWindow2);
                Browser6.WindowClosing += new EventHandler(Browser6_WindowClosing);
                Browser6.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser6_DocumentCompleted);
                // TabPage6
                TabPage6 = new TabPage("6");
                TabPage6.Controls.Add(Browser6);
                TabControl.Controls.Add(TabPage6);
                TabControl.SelectedTab = TabPage6;
                e.ppDisp = Browser6.Application;
                Browser6.RegisterAsBrowser = true;
                // ScriptErrorsSuppressed
                Browser6.ScriptErrorsSuppressed = true;
                // WebBrowerCtrl6
                WebBrowerCtrl6 = new WebBrowserControler(Browser6);
            }

            /// <summary>
            /// Pop-ups from tab 6 go to tab 7. Any old Browser7 is closed first.
            /// </summary>
            private void Browser6_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
            {
                // もとのBrowser7があればまず消す
                if (Browser7 != null)
                {
                    Browser7_WindowClosing(sender, e);
                    this.Browser7 = null;
                }
                // Browser7
                Browser7 = new WebBrowserApp.ExtendedWebBrowser();
                Browser7.Dock = System.Windows.Forms.DockStyle.Fill;
                Browser7.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser7_NewWindow2);
                Browser7.WindowClosing += new EventHandler(Browser7_WindowClosing);
                Browser7.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser7_DocumentCompleted);
                // TabPage7
                TabPage7 = new TabPage("7");
                TabPage7.Controls.Add(Browser7);
                TabControl.Controls.Add(TabPage7);
                TabControl.SelectedTab = TabPage7;
                e.ppDisp = Browser7.Application;
                Browser7.RegisterAsBrowser = true;
                // ScriptErrorsSuppressed
                Browser7.ScriptErrorsSuppressed = true;
                // WebBrowerCtrl7
                WebBrowerCtrl7 = new WebBrowserControler(Browser7);
            }

            /// <summary>
            /// Pop-ups from tab 7 go to tab 8. Any old Browser8 is closed first.
            /// </summary>
            private void Browser7_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
            {
                // もとのBrowser8があればまず消す
                if (Browser8 != null)
                {
                    Browser8_WindowClosing(sender, e);
                    this.Browser8 = null;
                }

                // Browser8
                Browser8 = new WebBrowserApp.ExtendedWebBrowser();
                Browser8.Dock = System.Windows.Forms.DockStyle.Fill;
                Browser8.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser8_NewWindow2);
                Browser8.WindowClosing += new EventHandler(Browser8_WindowClosing);
                Browser8.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser8_DocumentCompleted);
                // TabPage8
                TabPage8 = new TabPage("8");
                TabPage8.Controls.Add(Browser8);
                TabControl.Controls.Add(TabPage8);
                TabControl.SelectedTab = TabPage8;
                e.ppDisp = Browser8.Application;
                Browser8.RegisterAsBrowser = true;
                // ScriptErrorsSuppressed
                Browser8.ScriptErrorsSuppressed = true;
                // WebBrowerCtrl8
                WebBrowerCtrl8 = new WebBrowserControler(Browser8);
            }

            /// <summary>
            /// Pop-ups from tab 8 go to tab 9. Any old Browser9 is closed first.
            /// </summary>
            private void Browser8_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
            {
                // もとのBrowser9があればまず消す
                if (Browser9 != null)
                {
                    Browser9_WindowClosing(sender, e);
                    this.Browser9 = null;
                }
                // Browser9
                Browser9 = new WebBrowserApp.ExtendedWebBrowser();
                Browser9.Dock = System.Windows.Forms.DockStyle.Fill;
                Browser9.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser9_NewWindow2);
                Browser9.WindowClosing += new EventHandler(Browser9_WindowClosing);
                Browser9.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser9_DocumentCompleted);
                // TabPage9
                TabPage9 = new TabPage("9");
                TabPage9.Controls.Add(Browser9);
                TabControl.Controls.Add(TabPage9);
                TabControl.SelectedTab = TabPage9;
                e.ppDisp = Browser9.Application;
                Browser9.RegisterAsBrowser = true;
                // ScriptErrorsSuppressed
                Browser9.ScriptErrorsSuppressed = true;
                // WebBrowerCtrl9
                WebBrowerCtrl9 = new WebBrowserControler(Browser9);
            }

            /// <summary>
            /// Pop-ups from tab 9 go to tab 10, the last browser. Browser10's own NewWindow2
            /// handler has an empty body, so tab 10 opens no further tab.
            /// </summary>
            private void Browser9_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
            {
                // もとのBrowser10があればまず消す
                if (Browser10 != null)
                {
                    Browser10_WindowClosing(sender, e);
                    this.Browser10 = null;
                }
                // Browser10
                Browser10 = new WebBrowserApp.ExtendedWebBrowser();
                Browser10.Dock = System.Windows.Forms.DockStyle.Fill;
                Browser10.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser10_NewWindow2);
                Browser10.WindowClosing += new EventHandler(Browser10_WindowClosing);
                Browser10.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser10_DocumentCompleted);
                // TabPage10
                TabPage10 = new TabPage("10");
                TabPage10.Controls.Add(Browser10);
                TabControl.Controls.Add(TabPage10);
                TabControl.SelectedTab = TabPage10;
                // As in the other NewWindow2 handlers, the new window is routed into Browser10
                // through ppDisp.
                e.ppDisp = Browser10.Application;
                Browser10.RegisterAsBrowser = true;
                // ScriptErrorsSuppressed
                Browser10.ScriptErrorsSuppressed = true;
                // WebBrowerCtrl10
                WebBrowerCtrl10 = new WebBrowserControler(Browser10);
            }
            //Browser Popupはハンドルせず
            private void Browser10_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
            {
            }

            // TABを閉じる際の後処理
            private void Browser_Tab_Select()
            {
                // TABが存在すれば
                if (TabControl.TabPages.Count > 0)
                {
                    // After a close, the last remaining tab becomes selected. With tabs 1, 2 and 3
                    // open and tab 2 closed, tab 3 at index 1 is selected. With no tabs left, the
                    // form closes itself.
                    TabControl.SelectedIndex = TabControl.TabPages.Count - 1;
                }
                else
                {
                    // TABが0ならブラウザを閉じる
                    Close();
                }
            }

            /// <summary>
            /// Removes tab 1 from the tab control, then disposes its browser and page. Any
            /// exception is swallowed so that the tab selection step always runs.
            /// </summary>
            private void Browser1_WindowClosing(object sender, EventArgs e)
            {
                try
                {
                    // The page is removed before it is disposed, so the tab control never keeps a
                    // disposed page.
                    TabControl.Controls.Remove(TabPage1);
                    Browser1.Dispose();
                    TabPage1.Dispose();
                }
                catch { }
                Browser_Tab_Select();
            }

            /// <summary>
            /// Same close steps for tab 2. The Browser2 field keeps the disposed instance, and only
            /// Browser1_NewWindow2 resets it to null.
            /// </summary>
            private void Browser2_WindowClosing(object sender, EventArgs e)
            {
                try
                {
                    TabControl.Controls.Remove(TabPage2);
                    Browser2.Dispose();
                    TabPage2.Dispose();
                }
                catch { }
                Browser_Tab_Select();
            }
            /// <summary>
            /// Close steps for tab 3. It is reached from Browser3's own WindowClosing event, from
            /// the tab close button, or from Browser2_NewWindow2 before a replacement.
            /// </summary>
            private void Browser3_WindowClosing(object sender, EventArgs e)
            {
                try
                {
                    TabControl.Controls.Remove(TabPage3);
                    Browser3.Dispose();
                    TabPage3.Dispose();
                }
                catch { }
                Browser_Tab_Select();
            }
            /// <summary>
            /// Close steps for tab 4.
            /// </summary>
            private void Browser4_WindowClosing(object sender, EventArgs e)
            {
                try
                {
                    TabControl.Controls.Remove(TabPage4);
                    Browser4.Dispose();
                    TabPage4.Dispose();
                }
                catch { }
                Browser_Tab_Select();
            }
            /// <summary>
            /// Close steps for tab 5.
            /// </summary>
            private void Browser5_WindowClosing(object sender, EventArgs e)
            {
                try
                {
                    TabControl.Controls.Remove(TabPage5);
                    Browser5.Dispose();
                    TabPage5.Dispose();
                }
                catch { }
                Browser_Tab_Select();
            }
            /// <summary>
            /// Close steps for tab 6.
            /// </summary>
            private void Browser6_WindowClosing(object sender, EventArgs e)
            {
                try
                {
                    TabControl.Controls.Remove(TabPage6);
                    Browser6.Dispose();
                    TabPage6.Dispose();
                }
                catch { }
                Browser_Tab_Select();
            }
            /// <summary>
            /// Close steps for tab 7.
            /// </summary>
            private void Browser7_WindowClosing(object sender, EventArgs e)
            {
                try
                {
                    TabControl.Controls.Remove(TabPage7);
                    Browser7.Dispose();
                    TabPage7.Dispose();
                }
                catch { }
                Browser_Tab_Select();
            }
            /// <summary>
            /// Close steps for tab 8.
            /// </summary>
            private void Browser8_WindowClosing(object sender, EventArgs e)
            {
                try
                {
                    TabControl.Controls.Remove(TabPage8);
                    Browser8.Dispose();
                    TabPage8.Dispose();
                }
                catch { }
                Browser_Tab_Select();
            }
            /// <summary>
            /// Close steps for tab 9.
            /// </summary>
            private void Browser9_WindowClosing(object sender, EventArgs e)
            {
                try
                {
                    TabControl.Controls.Remove(TabPage9);
                    Browser9.Dispose();
                    TabPage9.Dispose();
                }
                catch { }
                Browser_Tab_Select();
            }
            /// <summary>
            /// Close steps for tab 10.
            /// </summary>
            private void Browser10_WindowClosing(object sender, EventArgs e)
            {
                try
                {
                    TabControl.Controls.Remove(TabPage10);
                    Browser10.Dispose();
                    TabPage10.Dispose();
                }
                catch { }
                Browser_Tab_Select();
            }
        #endregion

        /// <summary>
        /// Returns the browser of the selected tab. Any title outside "1" to "10" falls back to
        /// Browser1, so unlike the button handlers this method always returns a field, though the
        /// field itself may be null.
        /// </summary>
        private WebBrowserApp.ExtendedWebBrowser get_curr_browser()
        {
            WebBrowserApp.ExtendedWebBrowser curr_br_out;
            switch(TabControl.SelectedTab.Text)
            {
                case "1":
                    curr_br_out = Browser1;
                    break;
                case "2":
                    curr_br_out = Browser2;
                    break;
                case "3":
                    curr_br_out = Browser3;
                    break;
                case "4":
                    curr_br_out = Browser4;
                    break;
                case "5":
                    curr_br_out = Browser5;
                    break;
                case "6":
                    curr_br_out = Browser6;
                    break;
                case "7":
                    curr_br_out = Browser7;
                    break;
                case "8":
                    curr_br_out = Browser8;
                    break;
                case "9":
                    curr_br_out = Browser9;
                    break;
                case "10":
                    curr_br_out = Browser10;
                    break;
                default:
                    curr_br_out = Browser1;
                    break;
            }
            return curr_br_out;
        }
        //webbroboserの内容からhtml agility packを使用しhtmlタグ解析をするサンプル
        private void button6_Click(object sender, EventArgs e)
        {
            // Parses the current browser's DocumentText with HtmlAgilityPack and shows text read
            // from a fixed XPath in a message box.
            WebBrowserApp.ExtendedWebBrowser curr_br = get_curr_browser();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(curr_br.DocumentText);

            // The loop runs eight times, for i = 1 to 8, and shows one message box per pass.
            for (int i = 1; i < 9; i++)
            {
                // SelectNodes returns null when nothing matches, and First() then throws. The page
                // must contain this element path for the click to complete.
                string retAttr = doc.DocumentNode.SelectNodes(string.Format("//*[@id=\"contentsBodyKaiinDetail\"]/form/table[2]/tbody/tr/td/table/tbody/tr[2]/td[2]", i)).First().InnerText;
                MessageBox.Show("name = " + retAttr);
            }
        }


        #region Designer generated code
    
            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
            protected override void Dispose(bool disposing)
            {
                // components is null here, so only the base disposal runs. It disposes the form's
                // child controls, including any tab pages and browsers still attached.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form4));
                this.SuspendLayout();
                // 
                // Form4
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(1054, 611);
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.Name = "Form4";
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = "WEBブラウザ";
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                this.Load += new System.EventHandler(this.Form4_Load);
                this.ResumeLayout(false);

            }

        #endregion
    }
}
