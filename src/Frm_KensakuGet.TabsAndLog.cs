/*
 * Hosts up to ten embedded browsers in a chain of tabs and records their page loads. When the page
 * in tab N opens a pop-up, the handler for tab N builds browser N+1 in a new tab and returns it
 * through ppDisp, so the pop-up loads in that tab. Closing browser N removes its tab and reselects
 * tab N−1, and closing tab 2 can also step browser 1 through result pages, using the shared
 * navi_cnt field. Browsers 7 to 10 here pass each finished page to write_log_db, which inserts a
 * row into the My_Log table of a SQL Server Compact database only while the mainte_mode setting is
 * "ON". The other helpers read parsed result HTML to fill bukken_no_raretsu or move the progress
 * bar, count zumen.gif matches, build SQL literals, or tear down every tab but the first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml.Linq;

using HtmlAgilityPack;
using System.Data.SqlServerCe;
using WebBrowserApp;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
        //-------------------------------------------------------
        //  Browser7_DocumentCompleted ドキュメントコンプリートイベント
        //-------------------------------------------------------
        private void Browser7_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // URLs ending in a bare "#" are ignored, and so is about:blank, so only navigations to
            // actual documents are considered for logging.
            if (e.Url.AbsoluteUri.EndsWith("#"))
            {
                return;
            }
            else
            {
                if (e.Url.AbsoluteUri == "about:blank") { return; }

                // DocumentCompleted also fires for frames, so checking that the sender's
                // ReadyState is Complete limits logging to the point where the whole page has
                // finished.
                if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
                {
                    string _DocumentText = Browser7.DocumentText;
                    string _version = Browser7.Version.ToString();
                    string _url = Browser7.Url.ToString();
                    string _title = Browser7.DocumentTitle;
                    string _DocumentType = Browser7.DocumentType;
                    // The tab number is stored with each row so entries from different browsers
                    // can be told apart.
                    string _tabType = "7";
                    string _ReadyState = Browser7.ReadyState.ToString();
                    string _StatusText = Browser7.StatusText;
                    // Despite its name this holds the current local time as text and is stored in
                    // the stime column.
                    string _IsSearchSuccessful = DateTime.Now.ToString();
                    // write_log_db returns true without writing when the mainte_mode setting is
                    // not "ON", and returns false only after an insert has failed and its error
                    // message has been shown.
                    if (write_log_db(_DocumentText, _version, _url, _title, _DocumentType, _tabType, _ReadyState, _StatusText, _IsSearchSuccessful) == false)
                    {
                        return;
                    }
                }
            }
        }


        //-------------------------------------------------------
        //  Browser8_DocumentCompleted ドキュメントコンプリートイベント
        //-------------------------------------------------------
        private void Browser8_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Same filtering and logging as the tab 7 handler, with the row tagged "8".
            if (e.Url.AbsoluteUri.EndsWith("#"))
            {
                return;
            }
            else 
            {
                if (e.Url.AbsoluteUri == "about:blank") { return; }

                if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
                {
                    string _DocumentText = Browser8.DocumentText;
                    string _version = Browser8.Version.ToString();
                    string _url = Browser8.Url.ToString();
                    string _title = Browser8.DocumentTitle;
                    string _DocumentType = Browser8.DocumentType;
                    string _tabType = "8";
                    string _ReadyState = Browser8.ReadyState.ToString();
                    string _StatusText = Browser8.StatusText;
                    string _IsSearchSuccessful = DateTime.Now.ToString();
                    if (write_log_db(_DocumentText, _version, _url, _title, _DocumentType, _tabType, _ReadyState, _StatusText, _IsSearchSuccessful) == false)
                    {
                        return;
                    }
                }
            }
        }
        //-------------------------------------------------------
        //  Browser9_DocumentCompleted ドキュメントコンプリートイベント
        //-------------------------------------------------------
        private void Browser9_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Same filtering and logging as the tab 7 handler, with the row tagged "9".
            if (e.Url.AbsoluteUri.EndsWith("#"))
            {
                return;
            }
            else 
            {
                if (e.Url.AbsoluteUri == "about:blank") { return; }

                if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
                {
                    string _DocumentText = Browser9.DocumentText;
                    string _version = Browser9.Version.ToString();
                    string _url = Browser9.Url.ToString();
                    string _title = Browser9.DocumentTitle;
                    string _DocumentType = Browser9.DocumentType;
                    string _tabType = "9";
                    string _ReadyState = Browser9.ReadyState.ToString();
                    string _StatusText = Browser9.StatusText;
                    string _IsSearchSuccessful = DateTime.Now.ToString();
                    if (write_log_db(_DocumentText, _version, _url, _title, _DocumentType, _tabType, _ReadyState, _StatusText, _IsSearchSuccessful) == false)
                    {
                        return;
                    }
                }
            }
        }
        //-------------------------------------------------------
        //  Browser10_DocumentCompleted ドキュメントコンプリートイベント
        //-------------------------------------------------------
        private void Browser10_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Same filtering and logging as the tab 7 handler, with the row tagged "10".
            if (e.Url.AbsoluteUri.EndsWith("#"))
            {
                return;
            }
            else 
            {
                if (e.Url.AbsoluteUri == "about:blank") { return; }

                if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
                {
                    string _DocumentText = Browser10.DocumentText;
                    string _version = Browser10.Version.ToString();
                    string _url = Browser10.Url.ToString();
                    string _title = Browser10.DocumentTitle;
                    string _DocumentType = Browser10.DocumentType;
                    string _tabType = "10";
                    string _ReadyState = Browser10.ReadyState.ToString();
                    string _StatusText = Browser10.StatusText;
                    string _IsSearchSuccessful = DateTime.Now.ToString();
                    if (write_log_db(_DocumentText, _version, _url, _title, _DocumentType, _tabType, _ReadyState, _StatusText, _IsSearchSuccessful) == false)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Parses a search-result page and stores the trimmed text of each matching listing cell in
        /// bukken_no_raretsu, with the count in bukken_no_raretsu_cnt. Entry i is written for every
        /// match, so the array must have room for every such cell on the page. Returns true when at
        /// least one cell was found.
        /// </summary>
        private bool get_bukken_no_raretsu(string str)
        {
            // The page ends with a script block placed after </html>. This Replace moves that
            // exact block to just before </form></body></html>, so the script sits inside the
            // document element. The match is literal, CRLF endings included, so text with any
            // other spacing passes through unchanged.
            System.IO.TextReader tr = new System.IO.StringReader(str.Replace("</form>\r\n</body>\r\n</html>\r\n<script type=\"text/javascript\">\r\n<!--\r\ncallEvent();\r\n-->\r\n</script>\r\n", "<script type=\"text/javascript\">\r\n<!--\r\ncallEvent();\r\n-->\r\n</script>\r\n</form>\r\n</body>\r\n</html>\r\n"));
            Sgml.SgmlReader sr = new Sgml.SgmlReader();
            sr.DocType = "HTML";
            sr.WhitespaceHandling = System.Xml.WhitespaceHandling.All;
            // SgmlReader turns loose HTML into XML that XDocument can load. Lower-case folding of
            // element and attribute names lets the queries below match "table", "td", "id" and
            // "class" in lower case.
            sr.CaseFolding = Sgml.CaseFolding.ToLower;
            sr.InputStream = tr;
            System.Xml.Linq.XDocument doc = System.Xml.Linq.XDocument.Load(sr);
            // Taking the namespace from the root keeps the Descendants lookups working whether or
            // not the parser placed the elements in a namespace.
            System.Xml.Linq.XNamespace ns = doc.Root.Name.Namespace;

            // Cells count only if they sit inside the table whose id is SearchResultList and carry
            // exactly class "right bottom bottom" and width "90%". The comparisons are exact, so a
            // different class order or extra spaces drop a cell.
            var bukkenlist =
                from e in
             (from e in doc.Descendants(ns + "table")
              where (e.Attribute("id") != null && e.Attribute("id").Value == "SearchResultList")
              select e).Descendants(ns + "td")
                where (e.Attribute("class") != null && e.Attribute("class").Value == "right bottom bottom" && e.Attribute("width") != null && e.Attribute("width").Value == "90%") select e.Value ;
            // The query is deferred, so Count and each ElementAt call below walk the parsed tree
            // again.
            int cnt = bukkenlist.Count<string>();
            if (cnt > 0)
            {
                this.bukken_no_raretsu_cnt = cnt;
                for (int i = 0; i < cnt; i++)
                {
                    this.bukken_no_raretsu[i] = bukkenlist.ElementAt<string>(i).Trim();

                }
            }
            else
            {
                // With no match, the count is reset and ten slots are blanked so values from an
                // earlier page do not remain in them, and false is returned.
                this.bukken_no_raretsu_cnt = 0;
                for (int i = 0; i < 10; i++)
                {
                    this.bukken_no_raretsu[i] = "";
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Counts regex matches in str; for example "a zumen.gif b zumen.gif" gives 2. The dot is a
        /// regex wildcard, so any single character between "zumen" and "gif" also matches. A null
        /// str makes Matches throw, and the catch turns that into 0.
        /// </summary>
        private int count_zumen_gif(string str)
        {
            try
            {
                var reg = new System.Text.RegularExpressions.Regex("zumen.gif");
                return reg.Matches(str).Count;
            }
            catch
            {
                return 0;
            }
        }

        //-------------------------------------------------------
        //  write_log_db ログデータを保存する
        //-------------------------------------------------------
        private bool write_log_db(string doctext, string ie_ver, string url, string title, string type,
                                    string tab, string ready, string staustxt, string stime)
        {
            // Any value of mainte_mode other than exactly "ON" skips logging and reports success,
            // so callers carry on as if the row had been written.
            if (ReinsKensaku2011.Properties.Settings.Default.mainte_mode != "ON") { return true; }

            // Becomes true only once the commit has completed.
            bool ret = false;
            // Dataフォルダのデータベースに接続します
            SqlCeConnection cn = new SqlCeConnection(@ReinsKensaku2011.Properties.Settings.Default.AppData);
            // Declared outside the try so the catch can tell whether a transaction was ever
            // started before it rolls back.
            SqlCeTransaction tr = null;
            try
            {
                // The connection string is the AppData setting. If Open fails, tr is still null,
                // so the catch only shows the message.
                cn.Open();

                // トランザクション処理を開始します
                tr = cn.BeginTransaction();

                // SQL文に必要な情報をセットします
                SqlCeCommand cmd = cn.CreateCommand();
                // Binding the command to the transaction makes the insert part of the commit or
                // rollback below.
                cmd.Transaction = tr;

                //--------------------------------------------------
                //ログデータを登録する
                //--------------------------------------------------
                // データを登録するSQLを作成(登録：INSERT)
                cmd.CommandText = @"INSERT INTO My_Log (" +
                                @"doctext," +
                                @"ie_ver," +
                                @"url," +
                                @"title," +
                                @"type," +
                                @"tab," +
                                @"ready," +
                                @"staustxt," +
                                @"stime" +
                                @"
) VALUES (" +
                                @"@docData," +
                                @"@ie_ver," +
                                @"@url, " +
                                @"@title, " +
                                @"@type, " +
                                @"@tab, " +
                                @"@ready, " +
                                @"@staustxt, " +
                                @"@stime" + @"
)
";
                // The page text is stored as UTF-8 bytes through @docData into the doctext column;
                // a page consisting of "あ" becomes three bytes. A null doctext makes GetBytes
                // throw, which lands in the catch.
                cmd.Parameters.AddWithValue("@docData", System.Text.Encoding.UTF8.GetBytes(doctext));
                // All other values pass through sql_param, so empty or whitespace-only text is
                // stored as NULL instead of an empty string.
                cmd.Parameters.AddWithValue("@ie_ver", sql_param(ie_ver));
                cmd.Parameters.AddWithValue("@url", sql_param(url));
                cmd.Parameters.AddWithValue("@title", sql_param(title));
                cmd.Parameters.AddWithValue("@type", sql_param(type));
                cmd.Parameters.AddWithValue("@tab", sql_param(tab));
                cmd.Parameters.AddWithValue("@ready", sql_param(ready));
                cmd.Parameters.AddWithValue("@staustxt", sql_param(staustxt));
                cmd.Parameters.AddWithValue("@stime", sql_param(stime));
                // SQL実行
                cmd.ExecuteNonQuery();
                // コミット
                tr.Commit();

                ret = true;
            }
            catch (Exception e)
            {
                // ロールバック
                if (tr != null)
                {
                    // Rollback runs only if BeginTransaction succeeded. The error is then shown
                    // modally over this form, and the method returns false.
                    tr.Rollback();
                }
                MessageBox.Show(this, e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // データベースを閉じます (エラー時も必ず実行されます)
                if (cn != null)
                {
                    // Runs on success and on failure, so each call releases its own connection.
                    cn.Close();
                    cn.Dispose();
                }
            }
            return ret;
        }

        //-------------------------------------------------------
        //  sql_param
        //-------------------------------------------------------
        private object sql_param(string atai)
        {
            // Turns text into a parameter value: null, "" or text made only of whitespace (TrimEnd
            // strips it all) becomes DBNull.Value. For example "   " gives DBNull, while " a " is
            // returned unchanged.
            if (string.IsNullOrEmpty(atai) || atai.TrimEnd().Length == 0)
            {
                return DBNull.Value;
            }
            return atai;
        }

        //-------------------------------------------------------
        //  sql_atai
        //-------------------------------------------------------
        private string sql_atai(object atai, int mode)
        {
            // Builds a SQL literal as text instead of a parameter. Blank input yields the bare
            // word null, mode 2 inserts the value unquoted, and the other modes wrap it in single
            // quotes without altering its characters.
            string ret = "";
            if (atai == null || string.IsNullOrEmpty( atai.ToString()) || atai.ToString().TrimEnd().Length == 0)
            {
                return "null";
            }
            else
            {
                // Examples: ("abc", 1) gives 'abc', (12, 2) gives 12, and an unlisted mode such as
                // 9 falls to default and is quoted like mode 1.
                switch (mode)
                {
                    case 1:   // varchar 半角
                        ret = "'" + atai.ToString() + "'";

                        break;
                    case 2:   // number 半角
                        ret = atai.ToString();

                        break;
                    case 3:   // varchar 全角
                        ret = "'" + atai.ToString() + "'";

                        break;
                    case 4:   // date
                        // DateTime.Parse uses the current culture and throws FormatException on
                        // text it cannot read. Only the date part is kept, written in the
                        // culture's short date pattern and then quoted.
                        DateTime date1 = DateTime.Parse(atai.ToString());
                        ret = "'" + date1.ToShortDateString().ToString() + "'";
                        break;
                    default:
                        ret = "'" + atai.ToString() + "'";
                        break;
                }
            }
            return ret;
        }

        //-------------------------------------------------------
        //  段階的にウインドウを起動させる処理
        //-------------------------------------------------------
        #region 新規ウインドウを起動させる処理
        private void Browser1_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
        {
            // A pop-up from tab 1 is hosted in tab 2. An existing browser 2 is first torn down
            // through its own closing handler, which removes and disposes its tab and can also run
            // that handler's paging steps. The field is then cleared and a fresh browser is built.
            if (Browser2 != null)
            {
                Browser2_WindowClosing(sender, e);
                Browser2 = null;
            }

            Browser2 = new ExtendedWebBrowser();

            Browser2.Dock = DockStyle.Fill;
            // Subscribing browser 2's own NewWindow2 to Browser2_NewWindow2 extends the chain: a
            // pop-up from tab 2 opens tab 3, and so on up to tab 10.
            Browser2.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser2_NewWindow2);
            Browser2.WindowClosing += new EventHandler(Browser2_WindowClosing);
            Browser2.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser2_DocumentCompleted);

            TabPage2 = new TabPage("2");
            TabPage2.Controls.Add(Browser2);

            TabControl.Controls.Add(TabPage2);
            // The closing handler above selected tab 1, and this line moves the selection to the
            // new tab.
            TabControl.SelectedTab = TabPage2;

            // Returning the new control's Application object through ppDisp makes the pop-up load
            // inside this tab instead of in a separate window.
            e.ppDisp = Browser2.Application;

            Browser2.RegisterAsBrowser = true;
            // Script errors on pages in this tab are suppressed instead of being shown as dialogs.
            Browser2.ScriptErrorsSuppressed = true;

            // The Chk_Gazou setting decides whether the DLIMAGES bit is set with | or cleared with
            // & ~ in the controller's DlControl flags; the other bits stay as they were.
            WebBrowerCtrl2 = new WebBrowserControler(Browser2);
            //画像を読込むかチェックする
            if (ReinsKensaku2011.Properties.Settings.Default.Chk_Gazou == "ON")
            {
                WebBrowerCtrl2.DlControl = WebBrowerCtrl2.DlControl | DLCTL.DLIMAGES;
            }
            else
            {
                WebBrowerCtrl2.DlControl = WebBrowerCtrl2.DlControl & ~DLCTL.DLIMAGES;
            }
        }

        /// <summary>
        /// Same steps one level down: a pop-up from tab 2 replaces any existing browser 3 and opens
        /// it as tab 3.
        /// </summary>
        private void Browser2_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
        {
            if (Browser3 != null)
            {
                Browser3_WindowClosing(sender, e);
                Browser3 = null;
            }

            Browser3 = new ExtendedWebBrowser();

            Browser3.Dock = DockStyle.Fill;
            Browser3.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser3_NewWindow2);
            Browser3.WindowClosing += new EventHandler(Browser3_WindowClosing);
            Browser3.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser3_DocumentCompleted);

            TabPage3 = new TabPage("3");
            TabPage3.Controls.Add(Browser3);

            TabControl.Controls.Add(TabPage3);
            TabControl.SelectedTab = TabPage3;

            e.ppDisp = Browser3.Application;

            Browser3.RegisterAsBrowser = true;
            Browser3.ScriptErrorsSuppressed = true;

            WebBrowerCtrl3 = new WebBrowserControler(Browser3);
            //画像を読込むかチェックする
            if (ReinsKensaku2011.Properties.Settings.Default.Chk_Gazou == "ON")
            {
                WebBrowerCtrl3.DlControl = WebBrowerCtrl3.DlControl | DLCTL.DLIMAGES;
            }
            else
            {
                WebBrowerCtrl3.DlControl = WebBrowerCtrl3.DlControl & ~DLCTL.DLIMAGES;
            }
        }

        /// <summary>
        /// A pop-up from tab 3 rebuilds browser 4 in tab 4 in the same way.
        /// </summary>
        private void Browser3_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
        {
            if (Browser4 != null)
            {
                Browser4_WindowClosing(sender, e);
                Browser4 = null;
            }

            Browser4 = new ExtendedWebBrowser();

            Browser4.Dock = DockStyle.Fill;
            Browser4.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser4_NewWindow2);
            Browser4.WindowClosing += new EventHandler(Browser4_WindowClosing);
            Browser4.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser4_DocumentCompleted);

            TabPage4 = new TabPage("4");
            TabPage4.Controls.Add(Browser4);

            TabControl.Controls.Add(TabPage4);
            TabControl.SelectedTab = TabPage4;

            e.ppDisp = Browser4.Application;

            Browser4.RegisterAsBrowser = true;
            Browser4.ScriptErrorsSuppressed = true;

            WebBrowerCtrl4 = new WebBrowserControler(Browser4);
            //画像を読込むかチェックする
            if (ReinsKensaku2011.Properties.Settings.Default.Chk_Gazou == "ON")
            {
                WebBrowerCtrl4.DlControl = WebBrowerCtrl4.DlControl | DLCTL.DLIMAGES;
            }
            else
            {
                WebBrowerCtrl4.DlControl = WebBrowerCtrl4.DlControl & ~DLCTL.DLIMAGES;
            }
        }

        /// <summary>
        /// A pop-up from tab 4 rebuilds browser 5 in tab 5.
        /// </summary>
        private void Browser4_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
        {
            if (Browser5 != null)
            {
                Browser5_WindowClosing(sender, e);
                Browser5 = null;
            }

            Browser5 = new ExtendedWebBrowser();

            Browser5.Dock = DockStyle.Fill;
            Browser5.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser5_NewWindow2);
            Browser5.WindowClosing += new EventHandler(Browser5_WindowClosing);
            Browser5.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser5_DocumentCompleted);

            TabPage5 = new TabPage("5");
            TabPage5.Controls.Add(Browser5);

            TabControl.Controls.Add(TabPage5);
            TabControl.SelectedTab = TabPage5;

            e.ppDisp = Browser5.Application;

            Browser5.RegisterAsBrowser = true;
            Browser5.ScriptErrorsSuppressed = true;

            WebBrowerCtrl5 = new WebBrowserControler(Browser5);
            //画像を読込むかチェックする
            if (ReinsKensaku2011.Properties.Settings.Default.Chk_Gazou == "ON")
            {
                WebBrowerCtrl5.DlControl = WebBrowerCtrl5.DlControl | DLCTL.DLIMAGES;
            }
            else
            {
                WebBrowerCtrl5.DlControl = WebBrowerCtrl5.DlControl & ~DLCTL.DLIMAGES;
            }

        }

        /// <summary>
        /// A pop-up from tab 5 rebuilds browser 6 in tab 6.
        /// </summary>
        private void Browser5_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
        {
            if (Browser6 != null)
            {
                Browser6_WindowClosing(sender, e);
                Browser6 = null;
            }

            Browser6 = new ExtendedWebBrowser();

            Browser6.Dock = DockStyle.Fill;
            Browser6.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser6_NewWindow2);
            Browser6.WindowClosing += new EventHandler(Browser6_WindowClosing);
            Browser6.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser6_DocumentCompleted);

            TabPage6 = new TabPage("6");
            TabPage6.Controls.Add(Browser6);

            TabControl.Controls.Add(TabPage6);
            TabControl.SelectedTab = TabPage6;

            e.ppDisp = Browser6.Application;

            Browser6.RegisterAsBrowser = true;
            Browser6.ScriptErrorsSuppressed = true;

            WebBrowerCtrl6 = new WebBrowserControler(Browser6);
            //画像を読込むかチェックする
            if (ReinsKensaku2011.Properties.Settings.Default.Chk_Gazou == "ON")
            {
                WebBrowerCtrl6.DlControl = WebBrowerCtrl6.DlControl | DLCTL.DLIMAGES;
            }
            else
            {
                WebBrowerCtrl6.DlControl = WebBrowerCtrl6.DlControl & ~DLCTL.DLIMAGES;
            }
        }

        /// <summary>
        /// A pop-up from tab 6 rebuilds browser 7. From this tab on, Browser7_DocumentCompleted and
        /// the later handlers write completed pages to the log.
        /// </summary>
        private void Browser6_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
        {
            if (Browser7 != null)
            {
                Browser7_WindowClosing(sender, e);
                Browser7 = null;
            }

            Browser7 = new ExtendedWebBrowser();

            Browser7.Dock = DockStyle.Fill;
            Browser7.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser7_NewWindow2);
            Browser7.WindowClosing += new EventHandler(Browser7_WindowClosing);
            Browser7.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser7_DocumentCompleted);

            TabPage7 = new TabPage("7");
            TabPage7.Controls.Add(Browser7);

            TabControl.Controls.Add(TabPage7);
            TabControl.SelectedTab = TabPage7;

            e.ppDisp = Browser7.Application;

            Browser7.RegisterAsBrowser = true;
            Browser7.ScriptErrorsSuppressed = true;

            WebBrowerCtrl7 = new WebBrowserControler(Browser7);

            //画像を読込むかチェックする
            if (ReinsKensaku2011.Properties.Settings.Default.Chk_Gazou == "ON")
            {
                WebBrowerCtrl7.DlControl = WebBrowerCtrl7.DlControl | DLCTL.DLIMAGES;
            }
            else
            {
                WebBrowerCtrl7.DlControl = WebBrowerCtrl7.DlControl & ~DLCTL.DLIMAGES;
            }

        }

        /// <summary>
        /// A pop-up from tab 7 rebuilds browser 8, whose completed pages are also logged.
        /// </summary>
        private void Browser7_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
        {
            if (Browser8 != null)
            {
                Browser8_WindowClosing(sender, e);
                Browser8 = null;
            }

            Browser8 = new ExtendedWebBrowser();

            Browser8.Dock = DockStyle.Fill;
            Browser8.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser8_NewWindow2);
            Browser8.WindowClosing += new EventHandler(Browser8_WindowClosing);
            Browser8.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser8_DocumentCompleted);

            TabPage8 = new TabPage("8");
            TabPage8.Controls.Add(Browser8);

            TabControl.Controls.Add(TabPage8);
            TabControl.SelectedTab = TabPage8;

            e.ppDisp = Browser8.Application;

            Browser8.RegisterAsBrowser = true;
            Browser8.ScriptErrorsSuppressed = true;

            WebBrowerCtrl8 = new WebBrowserControler(Browser8);

            //画像を読込むかチェックする
            if (ReinsKensaku2011.Properties.Settings.Default.Chk_Gazou == "ON")
            {
                WebBrowerCtrl8.DlControl = WebBrowerCtrl8.DlControl | DLCTL.DLIMAGES;
            }
            else
            {
                WebBrowerCtrl8.DlControl = WebBrowerCtrl8.DlControl & ~DLCTL.DLIMAGES;
            }
        }

        /// <summary>
        /// A pop-up from tab 8 rebuilds browser 9 in tab 9.
        /// </summary>
        private void Browser8_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
        {
            if (Browser9 != null)
            {
                Browser9_WindowClosing(sender, e);
                Browser9 = null;
            }

            Browser9 = new ExtendedWebBrowser();

            Browser9.Dock = DockStyle.Fill;
            Browser9.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser9_NewWindow2);
            Browser9.WindowClosing += new EventHandler(Browser9_WindowClosing);
            Browser9.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser9_DocumentCompleted);

            TabPage9 = new TabPage("9");
            TabPage9.Controls.Add(Browser9);

            TabControl.Controls.Add(TabPage9);
            TabControl.SelectedTab = TabPage9;

            e.ppDisp = Browser9.Application;

            Browser9.RegisterAsBrowser = true;
            Browser9.ScriptErrorsSuppressed = true;

            WebBrowerCtrl9 = new WebBrowserControler(Browser9);
            //画像を読込むかチェックする
            if (ReinsKensaku2011.Properties.Settings.Default.Chk_Gazou == "ON")
            {
                WebBrowerCtrl9.DlControl = WebBrowerCtrl9.DlControl | DLCTL.DLIMAGES;
            }
            else
            {
                WebBrowerCtrl9.DlControl = WebBrowerCtrl9.DlControl & ~DLCTL.DLIMAGES;
            }
        }

        /// <summary>
        /// A pop-up from tab 9 rebuilds browser 10, the last tab in the chain.
        /// </summary>
        private void Browser9_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
        {
            if (Browser10 != null)
            {
                Browser10_WindowClosing(sender, e);
                Browser10 = null;
            }

            Browser10 = new ExtendedWebBrowser();

            Browser10.Dock = DockStyle.Fill;
            Browser10.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser10_NewWindow2);
            Browser10.WindowClosing += new EventHandler(Browser10_WindowClosing);
            Browser10.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser10_DocumentCompleted);

            TabPage10 = new TabPage("10");
            TabPage10.Controls.Add(Browser10);

            TabControl.Controls.Add(TabPage10);
            TabControl.SelectedTab = TabPage10;

            e.ppDisp = Browser10.Application;

            Browser10.RegisterAsBrowser = true;
            Browser10.ScriptErrorsSuppressed = true;

            WebBrowerCtrl10 = new WebBrowserControler(Browser10);
            //画像を読込むかチェックする
            if (ReinsKensaku2011.Properties.Settings.Default.Chk_Gazou == "ON")
            {
                WebBrowerCtrl10.DlControl = WebBrowerCtrl10.DlControl | DLCTL.DLIMAGES;
            }
            else
            {
                WebBrowerCtrl10.DlControl = WebBrowerCtrl10.DlControl & ~DLCTL.DLIMAGES;
            }

        }


        /// <summary>
        /// Tab 10 ends the chain: this handler does nothing, so no eleventh tab is created and
        /// ppDisp is left unset.
        /// </summary>
        private void Browser10_NewWindow2(object sender, WebBrowserNewWindow2EventArgs e)
        {
        }
        #endregion

        //-------------------------------------------------------
        //  タブページのイベント処理
        //-------------------------------------------------------
        #region  新規ウインドウを閉じる処理

        private void Browser1_WindowClosing(object sender, EventArgs e)
        {
            // Closing the first browser removes and disposes its tab, then closes the whole form.
            TabControl.Controls.Remove(TabPage1);
            Browser1.Dispose();
            TabPage1.Dispose();

            //アプリケーション修了
            this.Close();
        }

        private void Browser2_WindowClosing(object sender, EventArgs e)
        {
            // Removes and disposes tab 2 and selects tab 1, whose page the paging steps below act
            // on.
            TabControl.Controls.Remove(TabPage2);
            Browser2.Dispose();
            TabPage2.Dispose();

            TabControl.SelectedTab = TabPage1;

            //20番目までに反応があれば、次の物件ナビゲートする
            if (navi_cnt == 20  && b2_url.IndexOf("/reinsip/in0500/in050001_init.do") >= 0)
            {
                // Paging runs only when navi_cnt is 20 and b2_url contains the in050001_init.do
                // path. DoEvents lets pending window messages be processed before browser 1's
                // links are read.
                Application.DoEvents();

                // Resetting navi_cnt to 4 keeps this branch from running again until other code
                // sets it back to 20.
                navi_cnt = 4;
                bool next_data = false;
                // The first link whose text starts with "次へ" (next) is clicked, and
                // click_bukken_page counts the step. Links with null inner text are skipped.
                for (int i = 0; i < Browser1.Document.Links.Count; i++)
                {
                    if (Browser1.Document.Links[i].InnerText != null)
                    { 
                        if (Browser1.Document.Links[i].InnerText.StartsWith("次へ"))
                        {
                            click_bukken_page++;
                            next_data = true;
                            Browser1.Document.Links[i].InvokeMember("click");
                            break;
                        }
                    }
                }
                // When no next link exists, the progress bar is set to COUNT_BUKKEN_NO and browser
                // 1's links are searched for the "ログアウト" (logout) link instead.
                if (next_data == false)
                {
                    //終了処理
                    this.pBar_Kensaku.Value = COUNT_BUKKEN_NO;
                    for (int i = 0; i < Browser1.Document.Links.Count; i++)
                    {
                        if (Browser1.Document.Links[i].InnerText != null)
                        {
                           if (Browser1.Document.Links[i].InnerText.StartsWith("ログアウト"))
                           {
                               // A timestamped success line with Frm_Start.KJ_idx goes to the
                               // sr1_log writer. navi_cnt is set to 999 before the logout link is
                               // clicked.
                               sr1_log.WriteLine( DateTime.Now + ": (" + Frm_Start.KJ_idx + ") 検索データの取得処理が成功しました。");
                               navi_cnt = 999;  //ナビ終了
                               Browser1.Document.Links[i].InvokeMember("click");
                               break;
                           }
                        }
                    }
                }
            }
        }

        private void Browser3_WindowClosing(object sender, EventArgs e)
        {
            // Each closing handler from tab 3 to tab 10 removes and disposes its own tab and
            // browser, then selects the tab before it. The browser field is not cleared here; the
            // NewWindow2 handlers do that after calling it.
            TabControl.Controls.Remove(TabPage3);
            Browser3.Dispose();
            TabPage3.Dispose();
            TabControl.SelectedTab = TabPage2;
        }

        private void Browser4_WindowClosing(object sender, EventArgs e)
        {
            TabControl.Controls.Remove(TabPage4);
            Browser4.Dispose();
            TabPage4.Dispose();
            TabControl.SelectedTab = TabPage3;
        }

        private void Browser5_WindowClosing(object sender, EventArgs e)
        {
            TabControl.Controls.Remove(TabPage5);
            Browser5.Dispose();
            TabPage5.Dispose();
            TabControl.SelectedTab = TabPage4;
        }

        private void Browser6_WindowClosing(object sender, EventArgs e)
        {
            TabControl.Controls.Remove(TabPage6);
            Browser6.Dispose();
            TabPage6.Dispose();
            TabControl.SelectedTab = TabPage5;
        }

        private void Browser7_WindowClosing(object sender, EventArgs e)
        {
            TabControl.Controls.Remove(TabPage7);
            Browser7.Dispose();
            TabPage7.Dispose();
            TabControl.SelectedTab = TabPage6;
        }

        private void Browser8_WindowClosing(object sender, EventArgs e)
        {
            TabControl.Controls.Remove(TabPage8);
            Browser8.Dispose();
            TabPage8.Dispose();
            TabControl.SelectedTab = TabPage7;
        }

        private void Browser9_WindowClosing(object sender, EventArgs e)
        {
            TabControl.Controls.Remove(TabPage9);
            Browser9.Dispose();
            TabPage9.Dispose();
            TabControl.SelectedTab = TabPage8;
        }

        private void Browser10_WindowClosing(object sender, EventArgs e)
        {
            // Tab 10 falls back to tab 9.
            TabControl.Controls.Remove(TabPage10);
            Browser10.Dispose();
            TabPage10.Dispose();
            TabControl.SelectedTab = TabPage9;
        }
        #endregion    

        //-------------------------------------------------------
        //   tabpage_close_all 開いているTABページを全て閉じる
        //-------------------------------------------------------
        private void tabpage_close_all()
        {
            // Removes tabs 2 through 10 in order while more than one tab remains, leaving tab 1
            // and its browser in place. Any exception, such as a null browser field for a tab that
            // was never created, stops the remaining removals and is shown in a message box.
            try
            {
                // Each check reads the tab count after earlier removals, so every tab but the
                // first is closed.
                if (TabControl.TabCount >= 2)
                {
                    TabControl.Controls.Remove(TabPage2);
                    Browser2.Dispose();
                    TabPage2.Dispose();
                }
                if (TabControl.TabCount >= 2)
                {
                    TabControl.Controls.Remove(TabPage3);
                    Browser3.Dispose();
                    TabPage3.Dispose();
                }
                if (TabControl.TabCount >= 2)
                {
                    TabControl.Controls.Remove(TabPage4);
                    Browser4.Dispose();
                    TabPage4.Dispose();
                }
                if (TabControl.TabCount >= 2)
                {
                    TabControl.Controls.Remove(TabPage5);
                    Browser5.Dispose();
                    TabPage5.Dispose();
                }
                if (TabControl.TabCount >= 2)
                {
                    TabControl.Controls.Remove(TabPage6);
                    Browser6.Dispose();
                    TabPage6.Dispose();
                }
                if (TabControl.TabCount >= 2)
                {
                    TabControl.Controls.Remove(TabPage7);
                    Browser7.Dispose();
                    TabPage7.Dispose();
                }
                if (TabControl.TabCount >= 2)
                {
                    TabControl.Controls.Remove(TabPage8);
                    Browser8.Dispose();
                    TabPage8.Dispose();
                }
                if (TabControl.TabCount >= 2)
                {
                    TabControl.Controls.Remove(TabPage9);
                    Browser9.Dispose();
                    TabPage9.Dispose();
                }
                if (TabControl.TabCount >= 2)           
                {
                    TabControl.Controls.Remove(TabPage10);
                    Browser10.Dispose();
                    TabPage10.Dispose();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reads the counter text in the idpage table of a parsed page, shows it in Txt_Syorityu
        /// and moves the progress bar. Returns false unless exactly one matching div exists. ns is
        /// the class-level namespace, not one taken from xmldoc.
        /// </summary>
        private bool get_bukken_data_page(System.Xml.Linq.XDocument xmldoc)
        {
            // A match needs the table id "idpage" after trimming and a div whose trimmed style
            // equals the exact string shown, including its spacing and capital letters.
            var pagecountsearch = from e in 
                       (from e in xmldoc.Descendants(ns + "table")
                        where (e.Attribute("id") != null && e.Attribute("id").Value.Trim() == "idpage")
                        select e).Descendants(ns + "div")
                    where (e.Attribute("style") != null && e.Attribute("style").Value.Trim() == "FONT-SIZE: 9pt; MARGIN-RIGHT: 1pt")
                    select e.Value;
            if (pagecountsearch.Count<string>() != 1) return false;

            // Double spaces and line breaks are removed for display; for example "1\r\n  / 5" is
            // shown as "1/ 5".
            this.Txt_Syorityu.Text = "全 " + pagecountsearch.ElementAt<string>(0).Replace("  ", "").Replace("\r", "").Replace("\n", "").Trim() + " を処理中";
            // Split() with no arguments splits on every whitespace character, so a run of spaces
            // produces empty entries and shifts the positions read below.
            string[] page_Str = pagecountsearch.ElementAt<string>(0).Trim().Split();
            if (page_Str.Count() >= 5)
            {
                double tmp = double.Parse(page_Str[0]); //数値にキャストできるかチェック
                // Entries 0, 2 and 4 must all parse as numbers, or double.Parse throws out of this
                // method.
                double parcent = double.Parse(page_Str[2]);
                double last = double.Parse(page_Str[4]);

                // The bar starts at 40, and the remaining 60 is scaled by entry 2 divided by entry
                // 0: with 200 and 50, 40 + 60 × 0.25 = 55. A result outside the bar's
                // Minimum–Maximum range makes the assignment throw.
                parcent = (40 + (60 * (parcent / tmp)));
                this.pBar_Kensaku.Value = (int)parcent;
            }
            // Fewer than five parts still returns true, with only the label updated.
            return true;
        }
    }
}
