/*
 * Drives an embedded browser through a remote site's login, opens its condition-search form,
 * refills that form from rows saved under the slot index in Frm_Start.KJ_idx, and on the save
 * button writes the form's SELECT and INPUT values to the JyoukenHozon table and a short summary
 * name into the user settings. Browser1_DocumentCompleted works as a state machine keyed on
 * navi_cnt: Load navigates with state 1, each completed page moves it on (login submit, search
 * link click, restore, logout), and state 999 closes the form. Pop-up windows opened by the pages
 * are caught by the NewWindow2 handlers and shown as a chain of up to ten tabs, each closing back
 * to the one before it. Every completed page in any tab can be written to My_Log when the
 * mainte_mode setting is "ON". Several failures are also appended to a Shift-JIS text log opened
 * in Load and closed in FormClosing, and most set the Error_Flg setting to "Err".
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WebBrowserApp;

namespace ReinsKensaku2011
{
    public partial class Frm_SetteiGet : Form
    {
        /// <summary>
        /// The ten browsers form a chain: Browser1 is created in Load, and each later one is
        /// created by the NewWindow2 handler of the browser before it when that page opens a new
        /// window, replacing any earlier control in that slot. Only Browser1's pages drive
        /// navi_cnt; the pages in the other tabs are only logged.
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
        /// Created with the field but docked and added to the form only in Load. The designer adds
        /// the picture boxes and the save button to Controls first, and later additions go lower in
        /// z-order, so those controls stay drawn above this tab control and cover parts of whatever
        /// page it shows.
        /// </summary>
        private TabControl TabControl = new System.Windows.Forms.TabControl();
        /// <summary>
        /// Each tab page holds one browser and is titled with that browser's number. TabPage1 stays
        /// until Browser1's own window closes, while the other pages are created and disposed as
        /// pop-ups open and close.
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
        /// Append-mode text log opened in Load before any navigation starts, which is why the
        /// DocumentCompleted code can write to it; FormClosing closes it and sets it back to null.
        /// </summary>
        private StreamWriter sr1_log = null;
        private Button Btn_Hozon;
        /// <summary>
        /// Step of the Browser1 automation read by Browser1_DocumentCompleted: 1 expects the login
        /// page, 2 follows the login submit, 3 follows the search-link click, 4 leaves the restored
        /// form to the user, 100 follows the confirm click from Btn_Hozon_Click, 99 asks for logout
        /// and 999 closes the form. It stays 0 only until Load runs.
        /// </summary>
        private int navi_cnt = 0;
        private PictureBox Pic0;
        private PictureBox Pic2;
        private PictureBox Pic1;
        private PictureBox Pic3;
        private PictureBox Pic4;
        /// <summary>
        /// Read once, when the form is constructed; Load opens the file for appending, so each run
        /// adds to the same file.
        /// </summary>
        private String logPath = ReinsKensaku2011.Properties.Settings.Default.logPath;

        /// <summary>
        /// Only builds the designer controls; the browsers and tabs are created later, in Load.
        /// </summary>
        public Frm_SetteiGet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the main browser and tab, hides the covers until the search form is reached,
        /// opens the text log and starts the first navigation. The log must open first, because the
        /// page handlers write to sr1_log; if it fails the form closes without navigating.
        /// </summary>
        private void Frm_SetteiGet_Load(object sender, EventArgs e)
        {

            Browser1 = new WebBrowserApp.ExtendedWebBrowser();
            Browser1.Dock = DockStyle.Fill;
            // A page that opens a new window is routed into a new tab through this handler, and a
            // page that closes its own window ends up closing the whole form.
            Browser1.NewWindow2 += Browser1_NewWindow2;
            Browser1.DocumentCompleted += Browser1_DocumentCompleted;
            Browser1.WindowClosing += Browser1_WindowClosing;

            TabPage1 = new TabPage("1");
            TabPage1.Controls.Add(Browser1);

            // The tab control fills the client area, underneath the designer's controls, which
            // were added to the form earlier.
            TabControl.Dock = DockStyle.Fill;
            TabControl.TabPages.Add(TabPage1);
            Controls.Add(TabControl);

            // Script error dialogs from the site's pages are not shown, so none of them can stop
            // the automated steps.
            Browser1.ScriptErrorsSuppressed = true;

            // Only the top strip Pic0 is visible while logging in; the save button and the other
            // covers appear in state 3, once the search form has loaded.
            Pic0.Visible = true;
            Pic1.Visible = false;
            Pic2.Visible = false;
            Pic3.Visible = false;
            Pic4.Visible = false;
            Btn_Hozon.Visible = false;

            // Code page 932 is used for every line appended to the text log.
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding(932); // Shift-JIS

            try
            {
                // The second argument true appends to an existing file instead of overwriting it.
                sr1_log = new StreamWriter(logPath, true, enc);
            }
            catch (Exception msgError)
            {
                System.Windows.Forms.MessageBox.Show(this, msgError.Message, @"エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                System.Windows.Forms.MessageBox.Show(this, "ログファイルの出力先パス名を確認して下さい。", @"確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                // Saving Error_Flg keeps the failure in the user settings after this form has
                // gone; return after Close makes sure no navigation is started.
                ReinsKensaku2011.Properties.Settings.Default.Error_Flg = "Err";
                ReinsKensaku2011.Properties.Settings.Default.Save();
                Close();
                return;
            }

            try
            {
                // The state is set before Navigate so that the first completed page is handled as
                // the login page.
                navi_cnt = 1;
                Browser1.Navigate(ReinsKensaku2011.Properties.Settings.Default.naviGate);
                Browser1.Refresh(); // ＩＥバージョン指定のため、Refreshメソッドで再表示を行って下さい。
            }
            catch
            {
                // Only an exception thrown by Navigate or Refresh themselves lands here; pages
                // that later fail to load are recognised by Browser1_DocumentCompleted from their
                // title or text.
                sr1_log.WriteLine(DateTime.Now + @": " + @"近畿レインズＨＰへ接続中にエラーが発生し、処理を中断しました。");
                ReinsKensaku2011.Properties.Settings.Default.Error_Flg = "Err";
                ReinsKensaku2011.Properties.Settings.Default.Save();
                Close();
                return;
            }
        }

        /// <summary>
        /// Runs after each page load in the main tab: it skips fragment and blank loads, logs the
        /// page, checks for error pages and for the settlement page, and then runs the state blocks
        /// in the order 999, 100, 99, 3, 2, 1. Because that order is descending, a block that
        /// lowers the state (100 to 99) lets the next block act in the same call, while a raise (1
        /// to 2, 2 to 3) is acted on at the next page load. Any exception is caught at the end and
        /// logged.
        /// </summary>
        private void Browser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                // Loads of a URL ending in "#" and of about:blank never advance the state; this
                // handler checks the document's URL, while the other tabs' handlers check e.Url.
                if (Browser1.Document.Url.AbsoluteUri.EndsWith("#")) { return; }
                if ((Browser1.Document.Url.AbsoluteUri == "about:blank")) { return; }

                // DocumentCompleted can fire more than once for one navigation, for example once
                // per frame; the work is done only in the call where the whole control reports
                // Complete.
                if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
                {
                    // Snapshot of the page for My_Log, labelled as tab "1"; ez8 carries the status
                    // bar text into the staustxt column.
                    String ez1 = Browser1.DocumentText.ToString();
                    String ez2 = Browser1.Version.ToString();
                    String ez3 = Browser1.Url.ToString();
                    String ez4 = Browser1.DocumentTitle;
                    String ez5 = Browser1.DocumentType.ToString();
                    String ez6 = "1";
                    String ez7 = Browser1.ReadyState.ToString();
                    String ez8 = Browser1.StatusText.ToString();
                    String ez9 = DateTime.Now.ToString();

                    // ＤＢへ書き出し
                    if (write_log_db(@ez1, @ez2, @ez3, @ez4, @ez5, @ez6, @ez7, @ez8, @ez9) == false) { return; }

                    // The error checks run on every completed page whatever the state; a match
                    // flags Error_Flg and sets the state that the blocks below act on.
                    if (Browser1.Document != null)
                    {
                        // Matches a title containing the text the browser shows when a page cannot
                        // be displayed.
                        if ((ez4.IndexOf("このページを表示できません") >= 0))
                        {
                            sr1_log.WriteLine(DateTime.Now + @": " + @"検索条件を登録する処理でエラーが発生しました。");
                            System.Windows.Forms.MessageBox.Show(this, "検索条件を登録する処理でエラーが発生しました。", @"エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            ReinsKensaku2011.Properties.Settings.Default.Error_Flg = "Err";
                            ReinsKensaku2011.Properties.Settings.Default.Save();
                            // State 999 makes the block just below close the form within this same
                            // call.
                            navi_cnt = 999;
                        }
                    }
                    if (Browser1.Document != null)
                    {
                        // Any one of three server messages in the page text counts as the error: a
                        // 500 error, a system processing error, or a listing that does not exist.
                        if ((ez1.IndexOf("エラー500") >= 0 || ez1.IndexOf("システムで処理中にエラーが発生しました。") >= 0) || (ez1.IndexOf("指定された物件は存在しません。") >= 0))
                        {
                            sr1_log.WriteLine(DateTime.Now + @": " + @"データ取得中に次のエラーが表示されました。「エラー500 システムで処理中にエラーが発生しました。 指定された物件は存在しません。」");
                            System.Windows.Forms.MessageBox.Show(this, "データ取得中に次のエラーが表示されました。\r\n「エラー500 システムで処理中にエラーが発生しました。 指定された物件は存在しません。」", @"エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            ReinsKensaku2011.Properties.Settings.Default.Error_Flg = "Err";
                            ReinsKensaku2011.Properties.Settings.Default.Save();
                            navi_cnt = 999;
                        }
                    }
                    if (Browser1.Document != null)
                    {
                        // Either element id marks the page that asks for settlement. The state
                        // becomes 99 rather than 999, so the logout block below clicks the logout
                        // link first, and the form closes on the page that follows.
                        if ((!(Browser1.Document.GetElementById("RN020001_suguniseisansuru") == null)) || (!(Browser1.Document.GetElementById("RN020001_skip") == null)))
                        {
                            sr1_log.WriteLine(DateTime.Now + @": " + @"近畿レインズの清算処理が未処理でした。");
                            System.Windows.Forms.MessageBox.Show(this, "近畿レインズの清算処理がまだのようです。\n清算処理を完了させてから、再度、本システムを起動して下さい。", @"清算チェック", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            ReinsKensaku2011.Properties.Settings.Default.Error_Flg = "Err";
                            ReinsKensaku2011.Properties.Settings.Default.Save();
                            navi_cnt = 99;
                        }
                    }
                    // Close is called but the method carries on; the blocks after this one test
                    // other states, so none of them runs.
                    if (navi_cnt == 999)
                    {
                        Close();
                    }
                    // State 100 is set only by Btn_Hozon_Click just before it clicks the confirm
                    // button, so the page handled here is the answer to that click.
                    if (navi_cnt == 100)
                    {
                        if (Browser1.Document != null)
                        {
                            // An element with id errObj means the site rejected the input; the
                            // state goes back to 4 so the user can correct the form and press the
                            // save button again.
                            if (!(Browser1.Document.GetElementById("errObj") == null))
                            {
                                System.Windows.Forms.MessageBox.Show(this, "入力エラーが発生しています。\n画面の表示に従ってエラーを訂正して下さい。", "入力エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                navi_cnt = 4;
                            }
                            else
                            {
                                // The conditions are saved first, and the summary name is built
                                // from those saved rows, so KensakuName_Touroku runs only after a
                                // successful save. Either way the state then becomes 99, and the
                                // logout block runs within this same call.
                                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                                // The slot index in Frm_Start.KJ_idx is the same key that
                                // Jyouken_Fukugen_from_DB restores from.
                                if (Jyouken_Hozon_to_DB(Frm_Start.KJ_idx) == false)
                                {
                                    sr1_log.WriteLine(DateTime.Now + @": " + @"検索条件をＤＢへ保存する処理でエラーが発生しました。");
                                    System.Windows.Forms.MessageBox.Show(this, "検索条件をＤＢへ保存する処理でエラーが発生しました。", @"エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                }
                                else
                                {
                                    if (KensakuName_Touroku(Frm_Start.KJ_idx) == false)
                                    {
                                        sr1_log.WriteLine(DateTime.Now + @": " + @"検索名を登録する処理でエラーが発生しました。");
                                        System.Windows.Forms.MessageBox.Show(this, "検索名を登録する処理でエラーが発生しました。", @"エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                }

                                this.Cursor = System.Windows.Forms.Cursors.Default;
                                navi_cnt = 99;
                            }
                        }
                    }
                    // Clicks the first link whose text starts with the logout label and sets 999,
                    // so the page that follows closes the form. With no such link the state stays
                    // 99, and the next completed page tries again.
                    if (navi_cnt == 99)
                    {
                        for (int i = 0; i < Browser1.Document.Links.Count; i++)
                        {
                            if (Browser1.Document.Links[i].InnerText != null)
                            {   // InnerTextで文字チェックして操作ボタン名を特定させる必要あり。
                                if (Browser1.Document.Links[i].InnerText.StartsWith("ログアウト"))
                                {
                                    navi_cnt = 999;
                                    // The state is set before the click, so the page that the
                                    // click loads is already handled as state 999.
                                    Browser1.Document.Links[i].InvokeMember(@"click");
                                    break;
                                }
                            }
                        }
                    }
                    // Reached on the page after the search-link click: the covers and the save
                    // button are shown over the search form, and the saved fields are then written
                    // back into it.
                    if (navi_cnt == 3)
                    {
                        Pic0.Visible = true;
                        Pic1.Visible = true;
                        Pic2.Visible = true;
                        Pic3.Visible = true;
                        Pic4.Visible = true;
                        Btn_Hozon.Visible = true;

                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        // A false result is logged and shown, but the state still moves to 4,
                        // leaving the form as the page loaded it plus whatever was restored before
                        // the failure.
                        if (Jyouken_Fukugen_from_DB(Frm_Start.KJ_idx) == false)
                        {
                            sr1_log.WriteLine(DateTime.Now + @": " + @"検索条件をＤＢから復元する処理でエラーが発生しました。");
                            System.Windows.Forms.MessageBox.Show(this, "検索条件をＤＢから復元する処理でエラーが発生しました。", @"エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        this.Cursor = System.Windows.Forms.Cursors.Default;

                        // No block handles state 4, so later page loads in this tab are only
                        // logged until the save button sets 100.
                        navi_cnt = 4;
                    }
                    if (navi_cnt == 2)
                    {
                        // After the login submit, finding either login field still on the page
                        // means the credentials were refused, and the form closes with Error_Flg
                        // set.
                        if ((!(Browser1.Document.GetElementById("riyousyaId") == null)) || (!(Browser1.Document.GetElementById("password") == null)))
                        {
                            sr1_log.WriteLine(DateTime.Now + @": " + @"近畿レインズの利用者認証でエラーが発生しました。");
                            System.Windows.Forms.MessageBox.Show(this, "近畿レインズの利用者認証でエラーが発生しました。\n利用者ＩＤまたはパスワードを再確認して下さい。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            ReinsKensaku2011.Properties.Settings.Default.Error_Flg = "Err";
                            ReinsKensaku2011.Properties.Settings.Default.Save();
                            Close();
                        }
                        else
                        {
                            // Otherwise the first link whose text starts with the search label is
                            // clicked and the state becomes 3. With no such link the state stays
                            // 2, and this check runs again on the next page load.
                            for (int i = 0; i < Browser1.Document.Links.Count; i++)
                            {
                                if (Browser1.Document.Links[i].InnerText != null)
                                {   // InnerTextで文字チェックして操作ボタン名を特定させる必要あり。
                                    if (Browser1.Document.Links[i].InnerText.StartsWith("条件検索"))
                                    {
                                        navi_cnt = 3;
                                        Browser1.Document.Links[i].InvokeMember(@"click");
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (navi_cnt == 1)
                    {
                        // The off-hours page and the maintenance page are recognised by an exact
                        // match against two URL settings; any other URL is taken as the login
                        // page.
                        if (Browser1.Url.ToString() == ReinsKensaku2011.Properties.Settings.Default.ReinsJikangaiUrl)
                        {
                            sr1_log.WriteLine(DateTime.Now + @": " + @"近畿レインズのアクセス時間外のため接続できませんでした。");
                            System.Windows.Forms.MessageBox.Show(this, "近畿レインズのアクセス時間外のため接続できませんでした。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            ReinsKensaku2011.Properties.Settings.Default.Error_Flg = "Err";
                            ReinsKensaku2011.Properties.Settings.Default.Save();
                            Close();
                        }
                        else if (Browser1.Url.ToString() == ReinsKensaku2011.Properties.Settings.Default.ReinsMainteUrl)
                        {
                            sr1_log.WriteLine(DateTime.Now + @": " + @"近畿レインズがメンテナンス中のため接続できませんでした。");
                            System.Windows.Forms.MessageBox.Show(this, "近畿レインズがメンテナンス中のため接続できませんでした。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            ReinsKensaku2011.Properties.Settings.Default.Error_Flg = "Err";
                            ReinsKensaku2011.Properties.Settings.Default.Save();
                            Close();
                        }
                        else
                        {
                            // The user ID and password come from the user settings and are written
                            // into the riyousyaId and password elements. The first form on the
                            // page is then submitted, with the state set to 2 so the next page is
                            // checked for a refused login.
                            HtmlElement el;
                            el = Browser1.Document.GetElementById(@"riyousyaId");
                            el.InnerText = ReinsKensaku2011.Properties.Settings.Default.riyousyaId;
                            el = Browser1.Document.GetElementById(@"password");
                            el.InnerText = ReinsKensaku2011.Properties.Settings.Default.LoginPassword;
                            navi_cnt = 2;
                            // The state is raised before submitting, so the page that the submit
                            // loads is handled by the state-2 block and not by this one again.
                            Browser1.Document.Forms[0].InvokeMember(@"submit");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when any step above throws. The page is logged with the exception
                // message in place of the status text, and navi_cnt keeps whatever value it had
                // when the exception was thrown. The nested try catches a failure while reading
                // the browser's properties and only shows its message.
                try
                {
                    // ログをＤＢへ書き出し
                    String ex1 = Browser1.DocumentText.ToString();
                    String ex2 = Browser1.Version.ToString();
                    String ex3 = Browser1.Url.ToString();
                    String ex4 = Browser1.DocumentTitle;
                    String ex5 = Browser1.DocumentType.ToString();
                    String ex6 = "1";
                    String ex7 = Browser1.ReadyState.ToString();
                    String ex8 = ex.Message;
                    String ex9 = DateTime.Now.ToString();

                    // ＤＢへ書き出し
                    if (write_log_db(@ex1, @ex2, @ex3, @ex4, @ex5, @ex6, @ex7, @ex8, @ex9) == false) { return; }
                }
                catch (Exception ex0)
                {
                    System.Windows.Forms.MessageBox.Show(this, ex0.Message, @"エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Uses the same skip and ReadyState rules as the main tab but reads e.Url, and it only
        /// logs the page, labelled as tab "2". Pages in pop-up tabs never change navi_cnt.
        /// </summary>
        private void Browser2_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri.EndsWith("#")) { return; }
            if ((e.Url.AbsoluteUri == "about:blank")) { return; }

            if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
            {
                String ez1 = Browser2.DocumentText.ToString();
                String ez2 = Browser2.Version.ToString();
                String ez3 = Browser2.Url.ToString();
                String ez4 = Browser2.DocumentTitle;
                String ez5 = Browser2.DocumentType.ToString();
                String ez6 = "2";
                String ez7 = Browser2.ReadyState.ToString();
                String ez8 = Browser2.StatusText.ToString();
                String ez9 = DateTime.Now.ToString();

                // ＤＢへ書き出し
                if (write_log_db(@ez1, @ez2, @ez3, @ez4, @ez5, @ez6, @ez7, @ez8, @ez9) == false) { return; }

                // Browser2 補足作業はなし
            }
        }

        /// <summary>
        /// Logs each completed page of tab 3 under the label "3", with the same skip rules as tab 2
        /// and no further action.
        /// </summary>
        private void Browser3_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri.EndsWith("#")) { return; }
            if ((e.Url.AbsoluteUri == "about:blank")) { return; }

            if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
            {
                String ez1 = Browser3.DocumentText.ToString();
                String ez2 = Browser3.Version.ToString();
                String ez3 = Browser3.Url.ToString();
                String ez4 = Browser3.DocumentTitle;
                String ez5 = Browser3.DocumentType.ToString();
                String ez6 = "3";
                String ez7 = Browser3.ReadyState.ToString();
                String ez8 = Browser3.StatusText.ToString();
                String ez9 = DateTime.Now.ToString();

                // ＤＢへ書き出し
                if (write_log_db(@ez1, @ez2, @ez3, @ez4, @ez5, @ez6, @ez7, @ez8, @ez9) == false) { return; }

                // Browser3 補足作業はなし
            }
        }

        /// <summary>
        /// Logs tab 4's completed pages under the label "4"; no state is read or changed.
        /// </summary>
        private void Browser4_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri.EndsWith("#")) { return; }
            if ((e.Url.AbsoluteUri == "about:blank")) { return; }

            if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
            {
                String ez1 = Browser4.DocumentText.ToString();
                String ez2 = Browser4.Version.ToString();
                String ez3 = Browser4.Url.ToString();
                String ez4 = Browser4.DocumentTitle;
                String ez5 = Browser4.DocumentType.ToString();
                String ez6 = "4";
                String ez7 = Browser4.ReadyState.ToString();
                String ez8 = Browser4.StatusText.ToString();
                String ez9 = DateTime.Now.ToString();

                // ＤＢへ書き出し
                if (write_log_db(@ez1, @ez2, @ez3, @ez4, @ez5, @ez6, @ez7, @ez8, @ez9) == false) { return; }

                // Browser4 補足作業はなし
            }
        }

        /// <summary>
        /// Logs tab 5's completed pages under the label "5"; no state is read or changed.
        /// </summary>
        private void Browser5_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri.EndsWith("#")) { return; }
            if ((e.Url.AbsoluteUri == "about:blank")) { return; }

            if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
            {
                String ez1 = Browser5.DocumentText.ToString();
                String ez2 = Browser5.Version.ToString();
                String ez3 = Browser5.Url.ToString();
                String ez4 = Browser5.DocumentTitle;
                String ez5 = Browser5.DocumentType.ToString();
                String ez6 = "5";
                String ez7 = Browser5.ReadyState.ToString();
                String ez8 = Browser5.StatusText.ToString();
                String ez9 = DateTime.Now.ToString();

                // ＤＢへ書き出し
                if (write_log_db(@ez1, @ez2, @ez3, @ez4, @ez5, @ez6, @ez7, @ez8, @ez9) == false) { return; }

                // Browser5 補足作業はなし
            }
        }

        /// <summary>
        /// Logs tab 6's completed pages under the label "6"; no state is read or changed.
        /// </summary>
        private void Browser6_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri.EndsWith("#")) { return; }
            if ((e.Url.AbsoluteUri == "about:blank")) { return; }

            if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
            {
                String ez1 = Browser6.DocumentText.ToString();
                String ez2 = Browser6.Version.ToString();
                String ez3 = Browser6.Url.ToString();
                String ez4 = Browser6.DocumentTitle;
                String ez5 = Browser6.DocumentType.ToString();
                String ez6 = "6";
                String ez7 = Browser6.ReadyState.ToString();
                String ez8 = Browser6.StatusText.ToString();
                String ez9 = DateTime.Now.ToString();

                // ＤＢへ書き出し
                if (write_log_db(@ez1, @ez2, @ez3, @ez4, @ez5, @ez6, @ez7, @ez8, @ez9) == false) { return; }

                // Browser6 補足作業はなし
            }
        }

        /// <summary>
        /// Logs tab 7's completed pages under the label "7"; no state is read or changed.
        /// </summary>
        private void Browser7_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri.EndsWith("#")) { return; }
            if ((e.Url.AbsoluteUri == "about:blank")) { return; }

            if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
            {
                String ez1 = Browser7.DocumentText.ToString();
                String ez2 = Browser7.Version.ToString();
                String ez3 = Browser7.Url.ToString();
                String ez4 = Browser7.DocumentTitle;
                String ez5 = Browser7.DocumentType.ToString();
                String ez6 = "7";
                String ez7 = Browser7.ReadyState.ToString();
                String ez8 = Browser7.StatusText.ToString();
                String ez9 = DateTime.Now.ToString();

                // ＤＢへ書き出し
                if (write_log_db(@ez1, @ez2, @ez3, @ez4, @ez5, @ez6, @ez7, @ez8, @ez9) == false) { return; }

                // Browser7 補足作業はなし
            }
        }

        /// <summary>
        /// Logs tab 8's completed pages under the label "8"; no state is read or changed.
        /// </summary>
        private void Browser8_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri.EndsWith("#")) { return; }
            if ((e.Url.AbsoluteUri == "about:blank")) { return; }

            if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
            {
                String ez1 = Browser8.DocumentText.ToString();
                String ez2 = Browser8.Version.ToString();
                String ez3 = Browser8.Url.ToString();
                String ez4 = Browser8.DocumentTitle;
                String ez5 = Browser8.DocumentType.ToString();
                String ez6 = "8";
                String ez7 = Browser8.ReadyState.ToString();
                String ez8 = Browser8.StatusText.ToString();
                String ez9 = DateTime.Now.ToString();

                // ＤＢへ書き出し
                if (write_log_db(@ez1, @ez2, @ez3, @ez4, @ez5, @ez6, @ez7, @ez8, @ez9) == false) { return; }

                // Browser8 補足作業はなし
            }
        }

        /// <summary>
        /// Logs tab 9's completed pages under the label "9"; no state is read or changed.
        /// </summary>
        private void Browser9_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri.EndsWith("#")) { return; }
            if ((e.Url.AbsoluteUri == "about:blank")) { return; }

            if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
            {
                String ez1 = Browser9.DocumentText.ToString();
                String ez2 = Browser9.Version.ToString();
                String ez3 = Browser9.Url.ToString();
                String ez4 = Browser9.DocumentTitle;
                String ez5 = Browser9.DocumentType.ToString();
                String ez6 = "9";
                String ez7 = Browser9.ReadyState.ToString();
                String ez8 = Browser9.StatusText.ToString();
                String ez9 = DateTime.Now.ToString();

                // ＤＢへ書き出し
                if (write_log_db(@ez1, @ez2, @ez3, @ez4, @ez5, @ez6, @ez7, @ez8, @ez9) == false) { return; }

                // Browser9 補足作業はなし
            }
        }

        /// <summary>
        /// Logs tab 10's completed pages under the label "10"; tab 10 is the last in the chain,
        /// because Browser10_NewWindow2 creates no further tab.
        /// </summary>
        private void Browser10_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri.EndsWith("#")) { return; }
            if ((e.Url.AbsoluteUri == "about:blank")) { return; }

            if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
            {
                String ez1 = Browser10.DocumentText.ToString();
                String ez2 = Browser10.Version.ToString();
                String ez3 = Browser10.Url.ToString();
                String ez4 = Browser10.DocumentTitle;
                String ez5 = Browser10.DocumentType.ToString();
                String ez6 = "10";
                String ez7 = Browser10.ReadyState.ToString();
                String ez8 = Browser10.StatusText.ToString();
                String ez9 = DateTime.Now.ToString();

                // ＤＢへ書き出し
                if (write_log_db(@ez1, @ez2, @ez3, @ez4, @ez5, @ez6, @ez7, @ez8, @ez9) == false) { return; }

                // Browser10 補足作業はなし
            }
        }

        /// <summary>
        /// Writes one row to My_Log and returns whether it did so. Unless the mainte_mode setting
        /// is exactly "ON" it writes nothing and returns true, so callers carry on as normal. A
        /// failed insert is rolled back, shown in a message box and reported as false, which makes
        /// each DocumentCompleted caller return before any further work. The connection is opened
        /// and closed within each call.
        /// </summary>
        private Boolean write_log_db(String doctext, String ie_ver, String url, String title, String type, String tab, String ready, String staustxt, String stime)
        {
            if (ReinsKensaku2011.Properties.Settings.Default.mainte_mode != @"ON") { return true; }
            Boolean ret = false;
            SqlCeConnection AppDataCon = new SqlCeConnection(ReinsKensaku2011.Properties.Settings.Default.AppData);
            SqlCeTransaction tr = null;
            try
            {
                AppDataCon.Open();

                // The single insert runs in its own transaction, so the catch below can roll it
                // back.
                tr = AppDataCon.BeginTransaction();
                SqlCeCommand cmd = AppDataCon.CreateCommand();

                cmd.Transaction = tr;

                // Only the page text is passed as a parameter, as UTF-8 bytes in @docData; the
                // other eight values are written into the SQL text by sql_atai in mode 1, as
                // quoted strings, or as null when blank.
                cmd.CommandText = @"INSERT INTO My_Log (" + "\r\n" +
                    @"doctext," + "\r\n" +
                    @"ie_ver," + "\r\n" +
                    @"url," + "\r\n" +
                    @"title," + "\r\n" +
                    @"type," + "\r\n" +
                    @"tab," + "\r\n" +
                    @"ready," + "\r\n" +
                    @"staustxt," + "\r\n" +
                    @"stime" + "\r\n" +
                    @") VALUES (" + "\r\n" +
                    @"@docData," + "\r\n" +
                    sql_atai(ie_ver, 1) + "," + "\r\n" +
                    sql_atai(url, 1) + "," + "\r\n" +
                    sql_atai(title, 1) + "," + "\r\n" +
                    sql_atai(type, 1) + "," + "\r\n" +
                    sql_atai(tab, 1) + "," + "\r\n" +
                    sql_atai(ready, 1) + "," + "\r\n" +
                    sql_atai(staustxt, 1) + "," + "\r\n" +
                    sql_atai(stime, 1) + "\r\n" +
                    @")" + "\r\n";
                    // The page text is stored as UTF-8 bytes, unlike the Shift-JIS used by the
                    // text log.
                    cmd.Parameters.AddWithValue(@"@docData", Encoding.UTF8.GetBytes(doctext));
                cmd.ExecuteNonQuery();

                tr.Commit();
                ret = true;
            }
            catch (Exception ex)
            {
                // tr is still null when Open or BeginTransaction threw, and then there is nothing
                // to roll back.
                if (tr != null)
                {
                    tr.Rollback();
                }
                System.Windows.Forms.MessageBox.Show(this, ex.Message, @"エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after both success and failure, so each call closes and disposes its own
                // connection.
                if (!(AppDataCon == null))
                {
                    AppDataCon.Close();
                    AppDataCon.Dispose();
                }
            }

            return ret;
        }
        /// <summary>
        /// Turns a value into an SQL literal. Null, empty and whitespace-only values give the bare
        /// word null. Modes 1 and 3 and any unknown mode give a single-quoted string with each '
        /// doubled; mode 2 gives the text unquoted; mode 4 parses a date and quotes its short date
        /// form. Example: "O'Hara" in mode 1 gives 'O''Hara', and "   " gives null because TrimEnd
        /// leaves a length of 0.
        /// </summary>
        private String sql_atai(object atai, Int32 mode)
        {
            String ret = "";

            if (atai != null && !String.IsNullOrEmpty(atai.ToString()) && atai.ToString().TrimEnd().Length > 0)
            {
                switch (mode)
                {
                    case 1:
                        {
                            // Doubling each single quote keeps the value inside one SQL string
                            // literal.
                            ret = @"'" + atai.ToString().Replace("'", "''") + @"'";
                            break;
                        }
                    case 2:
                        {
                            // Mode 2 adds no quotes, so it is suited only to values that are
                            // already valid SQL, such as numbers.
                            ret = atai.ToString();
                            break;
                        }
                    case 3:
                        {
                            ret = @"'" + atai.ToString().Replace("'", "''") + @"'";
                            break;
                        }
                    case 4:
                        {
                            // DateTime.Parse and ToShortDateString both follow the current
                            // culture, and Parse throws on text that is not a date.
                            DateTime dt = DateTime.Parse(atai.ToString());
                            ret = @"'" + dt.ToShortDateString() + @"'";
                            break;
                        }
                    default:
                        {
                            ret = @"'" + atai.ToString().Replace("'", "''") + @"'";
                            break;
                        }
                }
                return ret;
            }
            else
            {
                return @"null";
            }
        }

        //**********************************
        // タブを追加（２画面目）
        //**********************************
        private void Browser1_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
        {
            // A second pop-up from the main tab replaces any existing tab 2. Its closing handler
            // removes and disposes the old tab first, and it also reselects tab 1 and shows the
            // covers, which the lines below undo.
            if (Browser2 != null)
            {
                Browser2_WindowClosing(sender, e);
                Browser2 = null;
            }
            Browser2 = new WebBrowserApp.ExtendedWebBrowser();
            Browser2.Dock = DockStyle.Fill;
            // The new control gets its own NewWindow2, WindowClosing and DocumentCompleted
            // handlers, so a pop-up opened from it becomes tab 3.
            Browser2.NewWindow2 += Browser2_NewWindow2;
            Browser2.WindowClosing += Browser2_WindowClosing;
            Browser2.DocumentCompleted += Browser2_DocumentCompleted;

            TabPage2 = new TabPage("2");
            TabPage2.Controls.Add(Browser2);

            // Adding the page to TabControl.Controls adds it as a new tab after the existing ones.
            TabControl.Controls.Add(TabPage2);

            TabControl.SelectedTab = TabPage2;

            // Handing the new control's Application object back through ppDisp makes the window
            // being opened load in this tab instead of in a separate window.
            e.ppDisp = Browser2.Application;

            Browser2.RegisterAsBrowser = true;
            Browser2.ScriptErrorsSuppressed = true;

            // The covers and the save button sit above the whole tab control, so they are hidden
            // while a pop-up tab is shown; Browser2_WindowClosing shows them again.
            Pic0.Visible = true;
            Pic1.Visible = false;
            Pic2.Visible = false;
            Pic3.Visible = false;
            Pic4.Visible = false;
            Btn_Hozon.Visible = false;
        }

        //**********************************
        // タブを追加（３画面目）
        //**********************************
        private void Browser2_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
        {
            // Same pattern one level down: a pop-up from tab 2 replaces any existing tab 3 and
            // becomes the selected tab. The covers are not touched here.
            if (Browser3 != null)
            {
                Browser3_WindowClosing(sender, e);
                Browser3 = null;
            }
            Browser3 = new WebBrowserApp.ExtendedWebBrowser();
            Browser3.Dock = DockStyle.Fill;
            // Hooking Browser3's own NewWindow2 continues the chain to tab 4.
            Browser3.NewWindow2 += Browser3_NewWindow2;
            Browser3.WindowClosing += Browser3_WindowClosing;
            Browser3.DocumentCompleted += Browser3_DocumentCompleted;

            TabPage3 = new TabPage("3");
            TabPage3.Controls.Add(Browser3);

            TabControl.Controls.Add(TabPage3);

            TabControl.SelectedTab = TabPage3;

            // The pop-up from tab 2 is loaded into Browser3 through its Application object.
            e.ppDisp = Browser3.Application;
            Browser3.RegisterAsBrowser = true;
            Browser3.ScriptErrorsSuppressed = true;
        }

        //**********************************
        // タブを追加（４画面目）
        //**********************************
        private void Browser3_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
        {
            // A pop-up from tab 3 replaces any existing tab 4; the old one is removed through its
            // closing handler before the new control is built.
            if (Browser4 != null)
            {
                Browser4_WindowClosing(sender, e);
                Browser4 = null;
            }
            Browser4 = new WebBrowserApp.ExtendedWebBrowser();
            Browser4.Dock = DockStyle.Fill;
            Browser4.NewWindow2 += Browser4_NewWindow2;
            Browser4.WindowClosing += Browser4_WindowClosing;
            Browser4.DocumentCompleted += Browser4_DocumentCompleted;

            TabPage4 = new TabPage("4");
            TabPage4.Controls.Add(Browser4);

            TabControl.Controls.Add(TabPage4);

            TabControl.SelectedTab = TabPage4;

            // The pending window from tab 3 opens inside Browser4.
            e.ppDisp = Browser4.Application;
            Browser4.RegisterAsBrowser = true;
            Browser4.ScriptErrorsSuppressed = true;
        }

        //**********************************
        // タブを追加（５画面目）
        //**********************************
        private void Browser4_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
        {
            // A pop-up from tab 4 replaces any existing tab 5 and is selected.
            if (Browser5 != null)
            {
                Browser5_WindowClosing(sender, e);
                Browser5 = null;
            }
            Browser5 = new WebBrowserApp.ExtendedWebBrowser();
            Browser5.Dock = DockStyle.Fill;
            Browser5.NewWindow2 += Browser5_NewWindow2;
            Browser5.WindowClosing += Browser5_WindowClosing;
            Browser5.DocumentCompleted += Browser5_DocumentCompleted;

            TabPage5 = new TabPage("5");
            TabPage5.Controls.Add(Browser5);

            TabControl.Controls.Add(TabPage5);

            TabControl.SelectedTab = TabPage5;

            e.ppDisp = Browser5.Application;
            Browser5.RegisterAsBrowser = true;
            Browser5.ScriptErrorsSuppressed = true;
        }

        //**********************************
        // タブを追加（６画面目）
        //**********************************
        private void Browser5_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
        {
            // A pop-up from tab 5 replaces any existing tab 6 and is selected.
            if (Browser6 != null)
            {
                Browser6_WindowClosing(sender, e);
                Browser6 = null;
            }
            Browser6 = new WebBrowserApp.ExtendedWebBrowser();
            Browser6.Dock = DockStyle.Fill;
            Browser6.NewWindow2 += Browser6_NewWindow2;
            Browser6.WindowClosing += Browser6_WindowClosing;
            Browser6.DocumentCompleted += Browser6_DocumentCompleted;

            TabPage6 = new TabPage("6");
            TabPage6.Controls.Add(Browser6);

            TabControl.Controls.Add(TabPage6);

            TabControl.SelectedTab = TabPage6;

            e.ppDisp = Browser6.Application;
            Browser6.RegisterAsBrowser = true;
            Browser6.ScriptErrorsSuppressed = true;
        }

        //**********************************
        // タブを追加（７画面目）
        //**********************************
        private void Browser6_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
        {
            // A pop-up from tab 6 replaces any existing tab 7 and is selected.
            if (Browser7 != null)
            {
                Browser7_WindowClosing(sender, e);
                Browser7 = null;
            }
            Browser7 = new WebBrowserApp.ExtendedWebBrowser();
            Browser7.Dock = DockStyle.Fill;
            Browser7.NewWindow2 += Browser7_NewWindow2;
            Browser7.WindowClosing += Browser7_WindowClosing;
            Browser7.DocumentCompleted += Browser7_DocumentCompleted;

            TabPage7 = new TabPage("7");
            TabPage7.Controls.Add(Browser7);

            TabControl.Controls.Add(TabPage7);

            TabControl.SelectedTab = TabPage7;

            e.ppDisp = Browser7.Application;
            Browser7.RegisterAsBrowser = true;
            Browser7.ScriptErrorsSuppressed = true;
        }

        //**********************************
        // タブを追加（８画面目）
        //**********************************
        private void Browser7_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
        {
            // A pop-up from tab 7 replaces any existing tab 8 and is selected.
            if (Browser8 != null)
            {
                Browser8_WindowClosing(sender, e);
                Browser8 = null;
            }
            Browser8 = new WebBrowserApp.ExtendedWebBrowser();
            Browser8.Dock = DockStyle.Fill;
            Browser8.NewWindow2 += Browser8_NewWindow2;
            Browser8.WindowClosing += Browser8_WindowClosing;
            Browser8.DocumentCompleted += Browser8_DocumentCompleted;

            TabPage8 = new TabPage("8");
            TabPage8.Controls.Add(Browser8);

            TabControl.Controls.Add(TabPage8);

            TabControl.SelectedTab = TabPage8;

            e.ppDisp = Browser8.Application;
            Browser8.RegisterAsBrowser = true;
            Browser8.ScriptErrorsSuppressed = true;
        }

        //**********************************
        // タブを追加（９画面目）
        //**********************************
        private void Browser8_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
        {
            // A pop-up from tab 8 replaces any existing tab 9 and is selected.
            if (Browser9 != null)
            {
                Browser9_WindowClosing(sender, e);
                Browser9 = null;
            }
            Browser9 = new WebBrowserApp.ExtendedWebBrowser();
            Browser9.Dock = DockStyle.Fill;
            Browser9.NewWindow2 += Browser9_NewWindow2;
            Browser9.WindowClosing += Browser9_WindowClosing;
            Browser9.DocumentCompleted += Browser9_DocumentCompleted;

            TabPage9 = new TabPage("9");
            TabPage9.Controls.Add(Browser9);

            TabControl.Controls.Add(TabPage9);

            TabControl.SelectedTab = TabPage9;

            e.ppDisp = Browser9.Application;
            Browser9.RegisterAsBrowser = true;
            Browser9.ScriptErrorsSuppressed = true;
        }

        //**********************************
        // タブを追加（１０画面目）
        //**********************************
        private void Browser9_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
        {
            // A pop-up from tab 9 replaces any existing tab 10. Browser10's own NewWindow2 handler
            // is empty, so the chain stops at ten tabs.
            if (Browser10 != null)
            {
                Browser10_WindowClosing(sender, e);
                Browser10 = null;
            }
            Browser10 = new WebBrowserApp.ExtendedWebBrowser();
            Browser10.Dock = DockStyle.Fill;
            Browser10.NewWindow2 += Browser10_NewWindow2;
            Browser10.WindowClosing += Browser10_WindowClosing;
            Browser10.DocumentCompleted += Browser10_DocumentCompleted;

            TabPage10 = new TabPage("10");
            TabPage10.Controls.Add(Browser10);

            TabControl.Controls.Add(TabPage10);

            TabControl.SelectedTab = TabPage10;

            e.ppDisp = Browser10.Application;
            Browser10.RegisterAsBrowser = true;
            Browser10.ScriptErrorsSuppressed = true;
        }

        /// <summary>
        /// 予備
        /// </summary>
        private void Browser10_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
        {
        }

        /// <summary>
        /// When the main page closes its own window, its tab and control are disposed and the whole
        /// form closes, which also closes the text log through FormClosing.
        /// </summary>
        private void Browser1_WindowClosing(object sender, EventArgs e)
        {
            TabControl.Controls.Remove(TabPage1);
            Browser1.Dispose();
            TabPage1.Dispose();
            Close();
        }

        /// <summary>
        /// Removes and disposes tab 2, returns to tab 1 and shows the covers and the save button
        /// again. Browser1_NewWindow2 also calls it to clear an older tab 2, and only that caller
        /// sets the field to null.
        /// </summary>
        private void Browser2_WindowClosing(object sender, EventArgs e)
        {
            TabControl.Controls.Remove(TabPage2);
            Browser2.Dispose();
            TabPage2.Dispose();

            // Tab 1 is selected explicitly after the removal, so the main page is shown under the
            // covers that reappear below.
            TabControl.SelectedTab = TabPage1;

            Pic0.Visible = true;
            Pic1.Visible = true;
            Pic2.Visible = true;
            Pic3.Visible = true;
            Pic4.Visible = true;
            Btn_Hozon.Visible = true;
        }

        /// <summary>
        /// Removes tab 3 and selects tab 2; tabs beyond this one are not closed here.
        /// </summary>
        private void Browser3_WindowClosing(object sender, EventArgs e)
        {
            TabControl.Controls.Remove(TabPage3);
            Browser3.Dispose();
            TabPage3.Dispose();

            TabControl.SelectedTab = TabPage2;
        }

        /// <summary>
        /// Removes tab 4 and selects tab 3.
        /// </summary>
        private void Browser4_WindowClosing(object sender, EventArgs e)
        {
            TabControl.Controls.Remove(TabPage4);
            Browser4.Dispose();
            TabPage4.Dispose();

            TabControl.SelectedTab = TabPage3;
        }

        /// <summary>
        /// Removes tab 5 and selects tab 4.
        /// </summary>
        private void Browser5_WindowClosing(object sender, EventArgs e)
        {
            TabControl.Controls.Remove(TabPage5);
            Browser5.Dispose();
            TabPage5.Dispose();

            TabControl.SelectedTab = TabPage4;
        }

        /// <summary>
        /// Removes tab 6 and selects tab 5.
        /// </summary>
        private void Browser6_WindowClosing(object sender, EventArgs e)
        {
            TabControl.Controls.Remove(TabPage6);
            Browser6.Dispose();
            TabPage6.Dispose();

            TabControl.SelectedTab = TabPage5;
        }

        /// <summary>
        /// Removes tab 7 and selects tab 6.
        /// </summary>
        private void Browser7_WindowClosing(object sender, EventArgs e)
        {
            TabControl.Controls.Remove(TabPage7);
            Browser7.Dispose();
            TabPage7.Dispose();

            TabControl.SelectedTab = TabPage6;
        }

        /// <summary>
        /// Removes tab 8 and selects tab 7.
        /// </summary>
        private void Browser8_WindowClosing(object sender, EventArgs e)
        {
            TabControl.Controls.Remove(TabPage8);
            Browser8.Dispose();
            TabPage8.Dispose();

            TabControl.SelectedTab = TabPage7;
        }

        /// <summary>
        /// Removes tab 9 and selects tab 8.
        /// </summary>
        private void Browser9_WindowClosing(object sender, EventArgs e)
        {
            TabControl.Controls.Remove(TabPage9);
            Browser9.Dispose();
            TabPage9.Dispose();

            TabControl.SelectedTab = TabPage8;
        }

        /// <summary>
        /// Removes tab 10 and selects tab 9.
        /// </summary>
        private void Browser10_WindowClosing(object sender, EventArgs e)
        {
            TabControl.Controls.Remove(TabPage10);
            Browser10.Dispose();
            TabPage10.Dispose();

            TabControl.SelectedTab = TabPage9;
        }

        /// <summary>
        /// Asks for confirmation, then starts the save by clicking the page's confirm button. The
        /// rows are actually written later, in the state-100 block of Browser1_DocumentCompleted,
        /// on the page that answers the click; Cancel leaves the state unchanged.
        /// </summary>
        private void Btn_Hozon_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show(this, "画面の検索条件を保存します。よろしいですか？", @"確認", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
            {
                // navi_cnt must be 100 before the click, because the resulting page load is what
                // triggers the save in Browser1_DocumentCompleted.
                // GetElementById returns null if the page has no "kensuKakuninBtn", for example
                // when the main tab is no longer on the search form.
                HtmlElement kakuninBtn = Browser1.Document.GetElementById(@"kensuKakuninBtn");
                if (kakuninBtn == null) { return; }
                navi_cnt = 100;
                kakuninBtn.InvokeMember(@"click");
            }
        }

        /// <summary>
        /// Replaces every JyoukenHozon row for the slot with the current fields of the main tab's
        /// page, inside one transaction: the old rows are deleted, and one row is inserted per
        /// SELECT element and one per INPUT element. If any statement fails, it rolls back and
        /// returns false. Open and BeginTransaction run before the try, so an exception from them
        /// reaches the caller.
        /// </summary>
        private Boolean Jyouken_Hozon_to_DB(int KJ_idx)
        {
            Boolean ret = false;
            String InnerText_WK = Browser1.DocumentText;

            SqlCeConnection AppDataCon = new SqlCeConnection(ReinsKensaku2011.Properties.Settings.Default.AppData);
            AppDataCon.Open();
            SqlCeTransaction tr = AppDataCon.BeginTransaction();

            SqlCeCommand cmd = AppDataCon.CreateCommand();
            cmd.Transaction = tr;

            try
            {
                // The delete shares the transaction with the inserts, so a failure brings the
                // previous rows back rather than leaving the slot empty.
                cmd.CommandText = "DELETE FROM JyoukenHozon WHERE KJ_idx = " + KJ_idx;
                cmd.ExecuteNonQuery();

                // SELECT
                for (int i = 0; i < Browser1.Document.GetElementsByTagName(@"SELECT").Count; i++)
                {
                    // SELECT rows take idx 0, 1, 2 and so on in document order, and their
                    // Elm_Checked is always empty. The restore finds them by Elm_Type
                    // 'select-one', the type value a single-choice list reports.
                    String Elm_Name = Browser1.Document.GetElementsByTagName(@"SELECT")[i].Name;
                    String Elm_Id = Browser1.Document.GetElementsByTagName(@"SELECT")[i].Id;
                    String Elm_TagName = Browser1.Document.GetElementsByTagName(@"SELECT")[i].TagName;
                    String Elm_Value = Browser1.Document.GetElementsByTagName(@"SELECT")[i].GetAttribute(@"value");
                    String Elm_Type = Browser1.Document.GetElementsByTagName(@"SELECT")[i].GetAttribute(@"type");
                    String Elm_Checked = "";

                    // The same command is reused for every row, so its parameters are cleared
                    // before each insert; null DOM values are stored as empty strings.
                    cmd.CommandText = "INSERT INTO JyoukenHozon (KJ_idx, idx, Elm_Name, Elm_Id, Elm_TagName, Elm_Value, Elm_Type, Elm_Checked) VALUES (@KJ_idx, @idx, @Elm_Name, @Elm_Id, @Elm_TagName, @Elm_Value, @Elm_Type, @Elm_Checked)";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue(@"@KJ_idx", KJ_idx.ToString());
                    cmd.Parameters.AddWithValue(@"@idx", i.ToString());
                    cmd.Parameters.AddWithValue(@"@Elm_Name", Elm_Name ?? "");
                    cmd.Parameters.AddWithValue(@"@Elm_Id", Elm_Id ?? "");
                    cmd.Parameters.AddWithValue(@"@Elm_TagName", Elm_TagName ?? "");
                    cmd.Parameters.AddWithValue(@"@Elm_Value", Elm_Value ?? "");
                    cmd.Parameters.AddWithValue(@"@Elm_Type", Elm_Type ?? "");
                    cmd.Parameters.AddWithValue(@"@Elm_Checked", Elm_Checked);
                    cmd.ExecuteNonQuery();

                }
                // INPUT
                for (int i = 0; i < Browser1.Document.GetElementsByTagName(@"INPUT").Count; i++)
                {
                    // INPUT rows take idx i + 100, so a page with three SELECTs and two INPUTs
                    // gives rows 0, 1, 2, 100 and 101. Elm_Checked keeps the text the DOM returns
                    // for the checked attribute, which KensakuName_Touroku and the restore compare
                    // with "True".
                    String Elm_Name = Browser1.Document.GetElementsByTagName(@"INPUT")[i].Name;
                    String Elm_Id = Browser1.Document.GetElementsByTagName(@"INPUT")[i].Id;
                    String Elm_TagName = Browser1.Document.GetElementsByTagName(@"INPUT")[i].TagName;
                    String Elm_Value = Browser1.Document.GetElementsByTagName(@"INPUT")[i].GetAttribute(@"value");
                    String Elm_Type = Browser1.Document.GetElementsByTagName(@"INPUT")[i].GetAttribute(@"type");
                    String Elm_Checked = Browser1.Document.GetElementsByTagName(@"INPUT")[i].GetAttribute(@"checked");

                    cmd.CommandText = "INSERT INTO JyoukenHozon (KJ_idx, idx, Elm_Name, Elm_Id, Elm_TagName, Elm_Value, Elm_Type, Elm_Checked) VALUES (@KJ_idx, @idx, @Elm_Name, @Elm_Id, @Elm_TagName, @Elm_Value, @Elm_Type, @Elm_Checked)";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue(@"@KJ_idx", KJ_idx.ToString());
                    cmd.Parameters.AddWithValue(@"@idx", (i + 100).ToString());
                    cmd.Parameters.AddWithValue(@"@Elm_Name", Elm_Name ?? "");
                    cmd.Parameters.AddWithValue(@"@Elm_Id", Elm_Id ?? "");
                    cmd.Parameters.AddWithValue(@"@Elm_TagName", Elm_TagName ?? "");
                    cmd.Parameters.AddWithValue(@"@Elm_Value", Elm_Value ?? "");
                    cmd.Parameters.AddWithValue(@"@Elm_Type", Elm_Type ?? "");
                    cmd.Parameters.AddWithValue(@"@Elm_Checked", Elm_Checked ?? "");
                    cmd.ExecuteNonQuery();
                }

                // The delete and all the inserts become visible together, only here.
                tr.Commit();
            }
            catch (Exception)
            {
                // Rolling back also undoes the delete, and finally still closes the connection.
                tr.Rollback();
                return ret;
            }
            finally
            {
                AppDataCon.Close();
            }

            // Reached only after a commit, so true means that the slot holds exactly the rows of
            // the current page.
            ret = true;

            return ret;
        }
        /// <summary>
        /// Builds a short readable name for the slot from the rows just saved and stores it in the
        /// kensaku_NM setting numbered by KJ_idx. Each value comes from its own ExecuteScalar,
        /// which gives the first matching Elm_Value or null when no row matches, and the connection
        /// is opened and closed around each query. It returns true whenever it finishes, and an
        /// exception from a query passes through finally to the caller.
        /// </summary>
        private Boolean KensakuName_Touroku(int KJ_idx)
        {
            Boolean ret = false;

            String settei_NM = "";
            SqlCeConnection AppDataCon = new SqlCeConnection(ReinsKensaku2011.Properties.Settings.Default.AppData);
            SqlCeCommand cmd = null;

            try
            {
                // 売買賃貸、交渉物件種別１、２
                cmd = new SqlCeCommand(@"SELECT Elm_Value FROM JyoukenHozon WHERE Elm_TagName = 'SELECT' AND Elm_Name = 'dataSyuruiStr' AND KJ_idx = " + KJ_idx, AppDataCon);
                cmd.Connection.Open();
                object bangou = cmd.ExecuteScalar();
                AppDataCon.Close();
                // Only the radio row saved with Elm_Checked 'True' matches, so this gives the
                // value of the selected button, or null when none was checked.
                cmd = new SqlCeCommand(@"SELECT Elm_Value FROM JyoukenHozon WHERE Elm_TagName = 'INPUT' AND Elm_Name = 'dataSyuruiKubun' AND Elm_Type = 'radio' AND Elm_Checked = 'True' AND KJ_idx = " + KJ_idx, AppDataCon);
                cmd.Connection.Open();
                object teisi_chk = cmd.ExecuteScalar();
                AppDataCon.Close();

                // The prefix needs both values: radio 1 with list 1 or 3, or radio 2 with list 2
                // or 5. Any other pair, or a missing value, adds no prefix.
                if (bangou != null && teisi_chk != null)
                {
                    switch ((String)teisi_chk)
                    {
                        case @"1":
                            switch ((String)bangou)
                            {
                                case @"1":
                                    settei_NM += @"【売物件】"; break;
                                case @"3":
                                    settei_NM += @"【賃貸物件】"; break;
                            }
                            break;
                        case @"2":
                            switch ((String)bangou)
                            {
                                case @"2":
                                    settei_NM += @"【成約売物件】"; break;
                                case @"5":
                                    settei_NM += @"【成約賃貸物件】"; break;
                            }
                            break;
                    }
                }
                // The two type lists are read next; each adds a short type label.
                cmd = new SqlCeCommand(@"SELECT Elm_Value FROM JyoukenHozon WHERE Elm_TagName = 'SELECT' AND Elm_Name = 'bukkenSyubetu1Str' AND KJ_idx = " + KJ_idx, AppDataCon);
                cmd.Connection.Open();
                object syu1 = cmd.ExecuteScalar();
                AppDataCon.Close();
                cmd = new SqlCeCommand(@"SELECT Elm_Value FROM JyoukenHozon WHERE Elm_TagName = 'SELECT' AND Elm_Name = 'bukkenSyubetu2Str' AND KJ_idx = " + KJ_idx, AppDataCon);
                cmd.Connection.Open();
                object syu2 = cmd.ExecuteScalar();
                AppDataCon.Close();
                // Up to two type labels follow, the second preceded by "、"; codes other than 1 to
                // 5 add nothing.
                if (syu1 != null)
                {
                    switch ((String)syu1)
                    {
                        case @"1":
                            settei_NM += @"土地";
                            break;
                        case @"2":
                            settei_NM += @"戸建";
                            break;
                        case @"3":
                            settei_NM += @"マン";
                            break;
                        case @"4":
                            settei_NM += @"外全";
                            break;
                        case @"5":
                            settei_NM += @"外一";
                            break;
                    }
                }
                if (syu2 != null)
                {
                    switch ((String)syu2)
                    {
                        case @"1":
                            settei_NM += @"、土地";
                            break;
                        case @"2":
                            settei_NM += @"、戸建";
                            break;
                        case @"3":
                            settei_NM += @"、マン";
                            break;
                        case @"4":
                            settei_NM += @"、外全";
                            break;
                        case @"5":
                            settei_NM += @"、外一";
                            break;
                    }
                }

                // 沿線、駅
                Boolean CommaFlg = false;
                // The space separates the type part from the locality part. Trim at the end
                // removes it when nothing follows, and removes it as a leading space when neither
                // a prefix nor a type was added.
                settei_NM += " ";
                // 沿線、駅１
                cmd = new SqlCeCommand(@"SELECT Elm_Value FROM JyoukenHozon WHERE Elm_TagName = 'INPUT' AND Elm_Name = 'ensenName1' AND KJ_idx = " + KJ_idx, AppDataCon);
                cmd.Connection.Open();
                object ensen1 = cmd.ExecuteScalar();
                AppDataCon.Close();
                cmd = new SqlCeCommand(@"SELECT Elm_Value FROM JyoukenHozon WHERE Elm_TagName = 'INPUT' AND Elm_Name = 'eki1Name_start' AND KJ_idx = " + KJ_idx, AppDataCon);
                cmd.Connection.Open();
                object eki1 = cmd.ExecuteScalar();
                AppDataCon.Close();
                // CommaFlg places "、" before every entry after the first non-empty one. A station
                // is added only after its line, joined to it by a full-width space.
                if (ensen1 != null && (String)ensen1 != "")
                {
                    settei_NM += (String)ensen1;
                    if (eki1 != null && (String)eki1 != "")
                    {
                        settei_NM += @"　" + (String)eki1;
                    }
                    CommaFlg = true;
                }
                // 沿線、駅２
                cmd = new SqlCeCommand(@"SELECT Elm_Value FROM JyoukenHozon WHERE Elm_TagName = 'INPUT' AND Elm_Name = 'ensenName2' AND KJ_idx = " + KJ_idx, AppDataCon);
                cmd.Connection.Open();
                object ensen2 = cmd.ExecuteScalar();
                AppDataCon.Close();
                cmd = new SqlCeCommand(@"SELECT Elm_Value FROM JyoukenHozon WHERE Elm_TagName = 'INPUT' AND Elm_Name = 'eki2Name_start' AND KJ_idx = " + KJ_idx, AppDataCon);
                cmd.Connection.Open();
                object eki2 = cmd.ExecuteScalar();
                AppDataCon.Close();
                // The second line follows the same rule, with a separator when the first line was
                // added.
                if (ensen2 != null && (String)ensen2 != "")
                {
                    if (CommaFlg == true) { settei_NM += "、"; }
                    settei_NM += (String)ensen2;
                    if (eki2 != null && (String)eki2 != "")
                    {
                        settei_NM += @"　" + (String)eki2;
                    }
                    CommaFlg = true;
                }
                // 沿線、駅３
                cmd = new SqlCeCommand(@"SELECT Elm_Value FROM JyoukenHozon WHERE Elm_TagName = 'INPUT' AND Elm_Name = 'ensenName3' AND KJ_idx = " + KJ_idx, AppDataCon);
                cmd.Connection.Open();
                object ensen3 = cmd.ExecuteScalar();
                AppDataCon.Close();
                cmd = new SqlCeCommand(@"SELECT Elm_Value FROM JyoukenHozon WHERE Elm_TagName = 'INPUT' AND Elm_Name = 'eki3Name_start' AND KJ_idx = " + KJ_idx, AppDataCon);
                cmd.Connection.Open();
                object eki3 = cmd.ExecuteScalar();
                AppDataCon.Close();
                // The third line is handled the same way as the first two.
                if (ensen3 != null && (String)ensen3 != "")
                {
                    if (CommaFlg == true) { settei_NM += "、"; }
                    settei_NM += (String)ensen3;
                    if (eki3 != null && (String)eki3 != "")
                    {
                        settei_NM += @"　" + (String)eki3;
                    }
                    CommaFlg = true;
                }
                // 所在地
                cmd = new SqlCeCommand(@"SELECT Elm_Value FROM JyoukenHozon WHERE Elm_TagName = 'INPUT' AND Elm_Name = 'syozaiti11Name' AND KJ_idx = " + KJ_idx, AppDataCon);
                cmd.Connection.Open();
                object syo11 = cmd.ExecuteScalar();
                AppDataCon.Close();
                // The three location fields use the same separator rule as the lines, so they
                // continue the same "、" list.
                if (syo11 != null && (String)syo11 != "")
                {
                    if (CommaFlg == true) { settei_NM += "、"; }
                    settei_NM += (String)syo11;
                    CommaFlg = true;
                }
                cmd = new SqlCeCommand(@"SELECT Elm_Value FROM JyoukenHozon WHERE Elm_TagName = 'INPUT' AND Elm_Name = 'syozaiti12Name' AND KJ_idx = " + KJ_idx, AppDataCon);
                cmd.Connection.Open();
                object syo12 = cmd.ExecuteScalar();
                AppDataCon.Close();
                if (syo12 != null && (String)syo12 != "")
                {
                    if (CommaFlg == true) { settei_NM += "、"; }
                    settei_NM += (String)syo12;
                    CommaFlg = true;
                }
                cmd = new SqlCeCommand(@"SELECT Elm_Value FROM JyoukenHozon WHERE Elm_TagName = 'INPUT' AND Elm_Name = 'syozaiti13Name' AND KJ_idx = " + KJ_idx, AppDataCon);
                cmd.Connection.Open();
                object syo13 = cmd.ExecuteScalar();
                AppDataCon.Close();
                if (syo13 != null && (String)syo13 != "")
                {
                    if (CommaFlg == true) { settei_NM += "、"; }
                    settei_NM += (String)syo13;
                    CommaFlg = true;
                }

                // 希望価格
                cmd = new SqlCeCommand(@"SELECT Elm_Value FROM JyoukenHozon WHERE Elm_TagName = 'INPUT' AND Elm_Name = 'kakaku1' AND KJ_idx = " + KJ_idx, AppDataCon);
                cmd.Connection.Open();
                object kaka1 = cmd.ExecuteScalar();
                AppDataCon.Close();
                cmd = new SqlCeCommand(@"SELECT Elm_Value FROM JyoukenHozon WHERE Elm_TagName = 'INPUT' AND Elm_Name = 'kakaku2' AND KJ_idx = " + KJ_idx, AppDataCon);
                cmd.Connection.Open();
                object kaka2 = cmd.ExecuteScalar();
                AppDataCon.Close();
                if (kaka1 != null && (String)kaka1 != "")
                {
                    if (CommaFlg == true) { settei_NM += "、"; }
                    settei_NM += (String)kaka1 + @"万円";
                    if (kaka2 != null && (String)kaka2 != "")
                    {
                        settei_NM += @"～" + (String)kaka2 + @"万円";
                    }
                    CommaFlg = true;
                }

                // Trimming removes the separator space added before the locality part when nothing
                // was added around it.
                settei_NM = settei_NM.Trim();

                // Only indices 1 to 16 map to a setting, and each branch saves the settings at
                // once; any other index builds the name but stores nothing.
                switch (KJ_idx)
                {
                    case 1:
                        ReinsKensaku2011.Properties.Settings.Default.kensaku_NM1 = settei_NM;
                        ReinsKensaku2011.Properties.Settings.Default.Save();
                        break;
                    case 2:
                        ReinsKensaku2011.Properties.Settings.Default.kensaku_NM2 = settei_NM;
                        ReinsKensaku2011.Properties.Settings.Default.Save();
                        break;
                    case 3:
                        ReinsKensaku2011.Properties.Settings.Default.kensaku_NM3 = settei_NM;
                        ReinsKensaku2011.Properties.Settings.Default.Save();
                        break;
                    case 4:
                        ReinsKensaku2011.Properties.Settings.Default.kensaku_NM4 = settei_NM;
                        ReinsKensaku2011.Properties.Settings.Default.Save();
                        break;
                    case 5:
                        ReinsKensaku2011.Properties.Settings.Default.kensaku_NM5 = settei_NM;
                        ReinsKensaku2011.Properties.Settings.Default.Save();
                        break;
                    case 6:
                        ReinsKensaku2011.Properties.Settings.Default.kensaku_NM6 = settei_NM;
                        ReinsKensaku2011.Properties.Settings.Default.Save();
                        break;
                    case 7:
                        ReinsKensaku2011.Properties.Settings.Default.kensaku_NM7 = settei_NM;
                        ReinsKensaku2011.Properties.Settings.Default.Save();
                        break;
                    case 8:
                        ReinsKensaku2011.Properties.Settings.Default.kensaku_NM8 = settei_NM;
                        ReinsKensaku2011.Properties.Settings.Default.Save();
                        break;
                    case 9:
                        ReinsKensaku2011.Properties.Settings.Default.kensaku_NM9 = settei_NM;
                        ReinsKensaku2011.Properties.Settings.Default.Save();
                        break;
                    case 10:
                        ReinsKensaku2011.Properties.Settings.Default.kensaku_NM10 = settei_NM;
                        ReinsKensaku2011.Properties.Settings.Default.Save();
                        break;
                    case 11:
                        ReinsKensaku2011.Properties.Settings.Default.kensaku_NM11 = settei_NM;
                        ReinsKensaku2011.Properties.Settings.Default.Save();
                        break;
                    case 12:
                        ReinsKensaku2011.Properties.Settings.Default.kensaku_NM12 = settei_NM;
                        ReinsKensaku2011.Properties.Settings.Default.Save();
                        break;
                    case 13:
                        ReinsKensaku2011.Properties.Settings.Default.kensaku_NM13 = settei_NM;
                        ReinsKensaku2011.Properties.Settings.Default.Save();
                        break;
                    case 14:
                        ReinsKensaku2011.Properties.Settings.Default.kensaku_NM14 = settei_NM;
                        ReinsKensaku2011.Properties.Settings.Default.Save();
                        break;
                    case 15:
                        ReinsKensaku2011.Properties.Settings.Default.kensaku_NM15 = settei_NM;
                        ReinsKensaku2011.Properties.Settings.Default.Save();
                        break;
                    case 16:
                        ReinsKensaku2011.Properties.Settings.Default.kensaku_NM16 = settei_NM;
                        ReinsKensaku2011.Properties.Settings.Default.Save();
                        break;
                }

            }
            finally
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Writes the saved rows for the slot back into the main tab's form in five passes: radios,
        /// single-choice lists, text boxes, checkboxes, then hidden fields. Radios and lists also
        /// fire onclick and onchange before the later passes write the other fields. Each pass
        /// matches rows to elements by name; rows with no matching element are skipped, and
        /// elements with no row keep their loaded values. It returns true once every pass has
        /// finished.
        /// </summary>
        private Boolean Jyouken_Fukugen_from_DB(int KJ_idx)
        {
            Boolean ret = false;

            // INPUT
            SqlCeConnection AppDataCon = new SqlCeConnection(ReinsKensaku2011.Properties.Settings.Default.AppData);
            SqlCeCommand cmd = null;
            SqlCeDataReader reader = null;
            try
            {
                // Rows come in idx order, and for each row every INPUT is scanned, so each radio
                // button is matched on both its group name and its value.
                cmd = new SqlCeCommand(@"SELECT Elm_Name, Elm_Value, Elm_Checked FROM JyoukenHozon WHERE Elm_TagName = 'INPUT' AND Elm_Type = 'radio' AND KJ_idx = " + KJ_idx + " ORDER BY idx", AppDataCon);
                cmd.Connection.Open();
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    for (int i = 0; i < Browser1.Document.GetElementsByTagName(@"INPUT").Count; i++)
                    {
                        if (Browser1.Document.GetElementsByTagName(@"INPUT")[i].Name == reader.GetString(0))
                        {
                            if (Browser1.Document.GetElementsByTagName(@"INPUT")[i].GetAttribute(@"value") == reader.GetString(1))
                            {
                                // Only the button saved as checked gets onclick raised; buttons
                                // saved as unchecked get an empty checked attribute.
                                if (reader.GetString(2) == @"True")
                                {
                                    // radioで条件一致＞checkedにTrue設定し,かつOnclickを押下する
                                    Browser1.Document.GetElementsByTagName(@"INPUT")[i].SetAttribute(@"checked", @"True");
                                    Browser1.Document.GetElementsByTagName(@"INPUT")[i].RaiseEvent(@"onclick");
                                }
                                else
                                {
                                    Browser1.Document.GetElementsByTagName(@"INPUT")[i].SetAttribute(@"checked", @"");
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                reader.Close();
                AppDataCon.Close();
            }

            // SELECT
            try
            {
                // Lists are matched by name only: every SELECT with that name takes the saved
                // value and then gets onchange.
                cmd = new SqlCeCommand(@"SELECT Elm_Name, Elm_Value FROM JyoukenHozon WHERE Elm_TagName = 'SELECT' AND Elm_Type = 'select-one' AND KJ_idx = " + KJ_idx + " ORDER BY idx", AppDataCon);
                cmd.Connection.Open();
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    for (int i = 0; i < Browser1.Document.GetElementsByTagName(@"SELECT").Count; i++)
                    {
                        if (Browser1.Document.GetElementsByTagName(@"SELECT")[i].Name == reader.GetString(0))
                        {
                            Browser1.Document.GetElementsByTagName(@"SELECT")[i].SetAttribute(@"value", reader.GetString(1));
                            Browser1.Document.GetElementsByTagName(@"SELECT")[i].RaiseEvent(@"onchange");
                        }
                    }
                }
            }
            finally
            {
                reader.Close();
                AppDataCon.Close();
            }

            try
            {
                // Text boxes are written after the radio and list events have been raised, and
                // take their saved value by name.
                cmd = new SqlCeCommand(@"SELECT Elm_Name, Elm_Value FROM JyoukenHozon WHERE Elm_TagName = 'INPUT' AND Elm_Type = 'text' AND KJ_idx = " + KJ_idx + " ORDER BY idx", AppDataCon);
                cmd.Connection.Open();
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    for (int i = 0; i < Browser1.Document.GetElementsByTagName(@"INPUT").Count; i++)
                    {
                        if (Browser1.Document.GetElementsByTagName(@"INPUT")[i].Name == reader.GetString(0))
                        {
                            Browser1.Document.GetElementsByTagName(@"INPUT")[i].SetAttribute(@"value", reader.GetString(1));
                        }
                    }
                }
            }
            finally
            {
                reader.Close();
                AppDataCon.Close();
            }

            try
            {
                // Checkboxes are matched by name only, without the value check used for radios,
                // and get no click event.
                cmd = new SqlCeCommand(@"SELECT Elm_Name, Elm_Value, Elm_Checked FROM JyoukenHozon WHERE Elm_TagName = 'INPUT' AND Elm_Type = 'checkbox' AND KJ_idx = " + KJ_idx + " ORDER BY idx", AppDataCon);
                cmd.Connection.Open();
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    for (int i = 0; i < Browser1.Document.GetElementsByTagName(@"INPUT").Count; i++)
                    {
                        if (Browser1.Document.GetElementsByTagName(@"INPUT")[i].Name == reader.GetString(0))
                        {
                            if (reader.GetString(2) == @"True")
                            {
                                Browser1.Document.GetElementsByTagName(@"INPUT")[i].SetAttribute(@"checked", @"True");
                            }
                            else
                            {
                                Browser1.Document.GetElementsByTagName(@"INPUT")[i].SetAttribute(@"checked", @"");
                            }
                        }
                    }
                }
            }
            finally
            {
                reader.Close();
                AppDataCon.Close();
            }

            // INPUT_HIDDEN
            try
            {
                cmd = new SqlCeCommand(@"SELECT Elm_Name, Elm_Value FROM JyoukenHozon WHERE Elm_TagName = 'INPUT' AND Elm_Type = 'hidden' AND KJ_idx = " + KJ_idx + " ORDER BY idx", AppDataCon);
                cmd.Connection.Open();
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    // senimotoKubun and returnUrl keep the values the current page loaded with;
                    // every other hidden field takes its saved value.
                    if (reader.GetString(0) != @"senimotoKubun" && reader.GetString(0) != @"returnUrl")
                    {
                        for (int i = 0; i < Browser1.Document.GetElementsByTagName(@"INPUT").Count; i++)
                        {
                            if (Browser1.Document.GetElementsByTagName(@"INPUT")[i].Name == reader.GetString(0))
                            {
                                Browser1.Document.GetElementsByTagName(@"INPUT")[i].SetAttribute(@"value", reader.GetString(1));
                            }
                        }
                    }
                }
            }
            finally
            {
                reader.Close();
                AppDataCon.Close();

                // Set in finally, so the method returns true once the last pass ends without an
                // exception.
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Closes the text log; setting the field to null makes a later call skip the writer it has
        /// already disposed.
        /// </summary>
        private void Frm_SetteiGet_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (this.sr1_log != null)
            {
                sr1_log.Close();
                sr1_log.Dispose();
                sr1_log = null;
            }
        }
    }
}
