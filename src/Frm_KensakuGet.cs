/*
 * Drives an embedded web browser through a login and a saved search on a remote property listing
 * site, one page load at a time, and opens Shift JIS log and CSV writers for the results. Load
 * builds the browser tab, calls init to open the writers, sets navi_cnt to 1 and navigates to the
 * start URL, and every later step runs inside Browser1_DocumentCompleted. That handler treats
 * navi_cnt as a state: 1 fills in and submits the login form, 2 opens the condition search link, 3
 * restores stored conditions through Jyouken_Fukugen_from_DB and presses the search button, and 4
 * passes the result page to henkan_syori and clicks a property-number link. Error pages, failed
 * checks and exceptions set navi_cnt to 999, record Err or NoData in Settings.Default.Error_Flg
 * and close the form.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Web;

using WebBrowserApp;

using System.Net.Sockets;
using System.Xml.Linq;

using ReinsKensaku2011.Properties;

using Microsoft.VisualBasic;
using System.Data.SqlClient;

using iTextSharp.text;
using iTextSharp.text.html;
using iTextSharp.text.pdf;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
        //定数：物件名検索数
        private const int COUNT_BUKKEN_NAME = 10;
        //定数：物件番号検索数
        private const int COUNT_BUKKEN_NO = 100;
        //定数：物件番号検索数
        private const int COUNT_BUKKEN_NO_RARETSU = 10;

        //XML
        private XDocument xml;
        private XNamespace ns;

        //定数=定数
        private string csv1Path = Settings.Default.csvPath1.Replace(".csv", "(" + Frm_Start.KJ_idx + ").csv");
        /// <summary>
        /// Each search slot gets its own output files: the index from Frm_Start.KJ_idx is put in
        /// front of the extension, so a setting of "out.csv" with index 3 becomes "out(3).csv".
        /// </summary>
        private string csv2Path = Settings.Default.csvPath2.Replace(".csv", "(" + Frm_Start.KJ_idx + ").csv");
        /// <summary>
        /// Same naming as above, plus a "$" in front of the file name only, so "C:\work\data.csv"
        /// with index 3 becomes "C:\work\$data(3).csv".
        /// </summary>
        private string csv4Path = Path.Combine(Path.GetDirectoryName(Settings.Default.csvPath4.Replace(".csv", "(" + Frm_Start.KJ_idx + ").csv")), "$" + Path.GetFileName(Settings.Default.csvPath4.Replace(".csv", "(" + Frm_Start.KJ_idx + ").csv")));
        /// <summary>
        /// The log path has no slot index, so all slots write to one file; init opens it in append
        /// mode.
        /// </summary>
        private string logPath = Settings.Default.logPath;

        //変数
        private StreamWriter sr1;
        /// <summary>
        /// Opened by init; every error branch in Browser1_DocumentCompleted writes a timestamped
        /// line with the slot index through this writer, so it must be open before the first page
        /// completes.
        /// </summary>
        private StreamWriter sr1_log;
        private StreamWriter sr2;
        private StreamWriter sr4;

        //検索条件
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
        /// Created with the form; Load docks it to fill the window and adds TabPage1, which holds
        /// Browser1.
        /// </summary>
        private TabControl TabControl = new TabControl();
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
        /// Wraps Browser1 so Load can switch image downloading on or off through its DlControl
        /// flags.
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

        private int count_detail_item = 0;
        /// <summary>
        /// Each array has one more slot than its constant so that entries can be used from index 1
        /// up to the constant; click_bukken_no and the other click counters start at 1.
        /// </summary>
        private string[] bukken_name = new string[COUNT_BUKKEN_NAME + 1];
        private string[] bukken_no = new string[COUNT_BUKKEN_NO + 1];
        private string[] bukken_no_raretsu = new string[COUNT_BUKKEN_NO_RARETSU + 1];
        private string[] bukken_title = new string[COUNT_BUKKEN_NO + 1];

        /// <summary>
        /// These search counters and bukken_soukensu are set back to zero by init each time the
        /// writers are opened.
        /// </summary>
        private int kensaku_cnt = 0;
        private int kensaku2_cnt = 0;
        private int kensaku4_cnt = 0;
        private int bukken_cnt = 0;
        private int bukken_no_cnt = 0;
        private int bukken_no_raretsu_cnt = 0;
        private int bukken_soukensu = 0;

        /// <summary>
        /// One-based index into bukken_no for the property number to click next; step 4 resets it
        /// to 1.
        /// </summary>
        private int click_bukken_no = 1;
        private int click_bukken_no_raretsu = 1;
        private int click_bukken_page = 1;

        /// <summary>
        /// Step number for Browser1_DocumentCompleted: 1 login, 2 after login, 3 condition page, 4
        /// result page, 999 stop and close. Load sets it to 1 just before the first navigation.
        /// </summary>
        private int navi_cnt = 0;

        /// <summary>
        /// Cleared in step 4 whenever click_bukken_no has gone past bukken_no_cnt.
        /// </summary>
        private string bukken_out_name = "";
        private string b2_url = "";

        //コントロール
        private Label label1;
        private ProgressBar pBar_Kensaku;
        private Label label2;
        private Label label3;
        private Label Lbl_KensakuNo;
        private TextBox Txt_KensakuNM;
        private TextBox Txt_Syousai;
        private Label label4;
        private PictureBox pictureBox1;
        private TextBox Txt_Syorityu;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private TextBox Txt_Syorityu2;
        private TextBox Txt_Syousai2;

        private IContainer components = null;

        #region initialize
        /// <summary>
        /// Only the designer controls exist after this; the browser, tab and writers are created in
        /// Load.
        /// </summary>
        public Frm_KensakuGet()
        {
            InitializeComponent();
        }
        #endregion

        #region 【活動状態】

        /// <summary>
        /// 検索取込処理：Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_KensakuGet_Load(object sender, EventArgs e)
        {
            //***** 検索条件 Start *****
            Browser1 = new ExtendedWebBrowser();
            Browser1.Dock = DockStyle.Fill;
            Browser1.NewWindow2 += new WebBrowserNewWindow2EventHandler(Browser1_NewWindow2);
            // All navigation logic hangs off this event; the other two handlers are wired here as
            // well.
            Browser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser1_DocumentCompleted);
            Browser1.WindowClosing += new EventHandler(Browser1_WindowClosing);
            TabPage1 = new TabPage("1");
            TabPage1.Controls.Add(Browser1);
            TabControl.Dock = DockStyle.Fill;
            TabControl.TabPages.Add(TabPage1);
            Controls.Add(TabControl);

            // Keeps script error dialogs from the site from appearing and stalling the automated
            // page sequence.
            Browser1.ScriptErrorsSuppressed = true;
            WebBrowerCtrl1 = new WebBrowserControler(Browser1);
            // Only the exact text "ON" turns image download on; any other value, including empty,
            // clears the image flag.
            if (Settings.Default.Chk_Gazou == "ON") WebBrowerCtrl1.DlControl |= DLCTL.DLIMAGES;
            else WebBrowerCtrl1.DlControl &= ~DLCTL.DLIMAGES;

            // 処理中 項目
            pBar_Kensaku.Value = 0;

            // Shows which search slot this run belongs to.
            Lbl_KensakuNo.Text = Frm_Start.KJ_idx.ToString();

            // Only indexes 1 to 16 load a search name; any other index leaves the text box as the
            // designer set it.
            switch (Frm_Start.KJ_idx)
            {
                case 1:
                    Txt_KensakuNM.Text = Settings.Default.kensaku_NM1;
                    break;
                case 2:
                    Txt_KensakuNM.Text = Settings.Default.kensaku_NM2;
                    break;
                case 3:
                    Txt_KensakuNM.Text = Settings.Default.kensaku_NM3;
                    break;
                case 4:
                    Txt_KensakuNM.Text = Settings.Default.kensaku_NM4;
                    break;
                case 5:
                    Txt_KensakuNM.Text = Settings.Default.kensaku_NM5;
                    break;
                case 6:
                    Txt_KensakuNM.Text = Settings.Default.kensaku_NM6;
                    break;
                case 7:
                    Txt_KensakuNM.Text = Settings.Default.kensaku_NM7;
                    break;
                case 8:
                    Txt_KensakuNM.Text = Settings.Default.kensaku_NM8;
                    break;
                case 9:
                    Txt_KensakuNM.Text = Settings.Default.kensaku_NM9;
                    break;
                case 10:
                    Txt_KensakuNM.Text = Settings.Default.kensaku_NM10;
                    break;
                case 11:
                    Txt_KensakuNM.Text = Settings.Default.kensaku_NM11;
                    break;
                case 12:
                    Txt_KensakuNM.Text = Settings.Default.kensaku_NM12;
                    break;
                case 13:
                    Txt_KensakuNM.Text = Settings.Default.kensaku_NM13;
                    break;
                case 14:
                    Txt_KensakuNM.Text = Settings.Default.kensaku_NM14;
                    break;
                case 15:
                    Txt_KensakuNM.Text = Settings.Default.kensaku_NM15;
                    break;
                case 16:
                    Txt_KensakuNM.Text = Settings.Default.kensaku_NM16;
                    break;
            }

            Txt_Syorityu.Text = "";
            Txt_Syousai.Text = "";

            Txt_Syorityu2.Text = "";
            Txt_Syousai2.Text = "";

            // The writers must be open before any page can complete, because the handler logs
            // through sr1_log; if one cannot be opened the form closes without navigating.
            if (!init()) { Close(); return; }

            //ナビゲーション回数　初期値
            navi_cnt = 1;

            try
            {
                // navi_cnt is already 1 here, so the first completed page is handled by the login
                // step.
                Browser1.Navigate(Settings.Default.naviGate);
                Browser1.Refresh();
            }
            catch
            {
                // A failure to start navigation is recorded only as Err in the saved settings, and
                // the form closes without logging.
                Settings.Default.Error_Flg = "Err";
                Settings.Default.Save();

                Close();
            }

            return;
        }

        public bool init()
        {
            //CSVファイルの書き込みに使用するエンコードを取得する
            //（日本語（シフトＪＩＳ）用のコードページを指定する）
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding(932);

            // ログ：テキスト
            try
            {
                // The log is opened with append set to true, so earlier runs are kept; the three
                // CSV files below are opened with false and are overwritten on each run.
                sr1_log = new StreamWriter(logPath, true, enc);
            }
            catch (System.Exception e1)
            {
                System.Windows.Forms.MessageBox.Show(this, e1.Message, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                System.Windows.Forms.MessageBox.Show(this, "ログファイルの出力先パス名を確認して下さい。", "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                Settings.Default.Error_Flg = "Err";
                Settings.Default.Save();
                // Returning false makes Load close the form; writers after the one that failed are
                // not attempted.
                return false;
            }

            // 検索ファイル１：CSV
            try
            {
                sr1 = new StreamWriter(csv1Path, false, enc);
            }
            catch (System.Exception e1)
            {
                System.Windows.Forms.MessageBox.Show(this, e1.Message, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                System.Windows.Forms.MessageBox.Show(this, "CSV1の出力先パス名を確認して下さい。", "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                Settings.Default.Error_Flg = "Err";
                Settings.Default.Save();
                return false;
            }

            // 検索ファイル２：CSV
            try
            {
                sr2 = new StreamWriter(csv2Path, false, enc);
            }
            catch (System.Exception e1)
            {
                System.Windows.Forms.MessageBox.Show(this, e1.Message, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                System.Windows.Forms.MessageBox.Show(this, "CSV2の出力先パス名を確認して下さい。", "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                Settings.Default.Error_Flg = "Err";
                Settings.Default.Save();
                return false;
            }

            // 物件番号検索データ：CSV
            try
            {
                sr4 = new StreamWriter(csv4Path, false, enc);
            }
            catch (System.Exception e1)
            {
                System.Windows.Forms.MessageBox.Show(this, e1.Message, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                System.Windows.Forms.MessageBox.Show(this, "CSV4の出力先パス名を確認して下さい。", "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                Settings.Default.Error_Flg = "Err";
                Settings.Default.Save();
                return false;
            }

            // Resets the counters so a new run starts from zero.
            kensaku_cnt = 0;
            kensaku2_cnt = 0;
            kensaku4_cnt = 0;

            bukken_soukensu = 0;

            return true;
        }
        #endregion 

        /// <summary>
        /// ブラウザ１　ドキュメント読込完了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Browser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                // Pages whose URL ends in "#" and blank pages are ignored without touching
                // navi_cnt, so the next real page continues with the same step.
                if (Browser1.Document.Url.AbsoluteUri.EndsWith("#")) return;
                if (Browser1.Document.Url.AbsoluteUri == "about:blank") return;

                // A page with frames raises this event for each frame; acting only when the whole
                // browser reports Complete keeps each step from running more than once per page.
                if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
                {
                    string Browser_DocumentText = Browser1.DocumentText;
                    string Browser_Version = Browser1.Version.ToString();
                    string Browser_Url = Browser1.Url.ToString();
                    string Browser_DocumentTitle = Browser1.DocumentTitle;
                    string Browser_DocumentType = Browser1.DocumentType;
                    string flg = "1";
                    string Browser_ReadyState = Browser1.ReadyState.ToString();
                    string Browser_StatusText = Browser1.StatusText;
                    string create_date = System.DateTime.Now.ToString();

                    // Every completed page is recorded through write_log_db before anything else;
                    // if that returns false the handler stops here, navi_cnt stays as it was and
                    // the form is not closed.
                    if (!write_log_db(Browser_DocumentText, Browser_Version, Browser_Url, Browser_DocumentTitle, Browser_DocumentType, flg, Browser_ReadyState, Browser_StatusText, create_date))
                    {
                        return;
                    }

                    if (Browser1.Document != null)
                    {
                        string str = Browser1.Document.Title;

                        // Matches the title of the browser's own "page cannot be displayed" error
                        // page, which means the site could not be reached.
                        if (str.IndexOf("このページを表示できません") >= 0)
                        {
                            sr1_log.WriteLine(System.DateTime.Now + ": (" + Frm_Start.KJ_idx + ") 取得したHTMLからCSVデータに変換する処理でエラーが発生しました。");
                            System.Windows.Forms.MessageBox.Show(this, "CSVデータに変換する処理でエラーが発生しました。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                            Settings.Default.Error_Flg = "Err";
                            Settings.Default.Save();

                            navi_cnt = 999;
                        }
                    }

                    if (Browser1.Document != null)
                    {
                        // システムエラー・物件なし
                        if (Browser_DocumentText.IndexOf("エラー500") >= 0 || Browser_DocumentText.IndexOf("システムで処理中にエラーが発生しました。") >= 0 || Browser_DocumentText.IndexOf("指定された物件は存在しません。") >= 0)
                        {
                            // Any of these three messages in the page body is treated as fatal for
                            // the whole run.
                            sr1_log.WriteLine(System.DateTime.Now + ": (" + Frm_Start.KJ_idx + ") データ取得中に次のエラーが表示されました。「エラー500 システムで処理中にエラーが発生しました。 指定された物件は存在しません。」");
                            System.Windows.Forms.MessageBox.Show(this, "データ取得中に次のエラーが表示されました。\r\n「エラー500 システムで処理中にエラーが発生しました。 指定された物件は存在しません。」", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                            Settings.Default.Error_Flg = "Err";
                            Settings.Default.Save();

                            navi_cnt = 999;
                        }
                    }

                    if (Browser1.Document != null)
                    {
                        // Either of these two element ids on the page is taken to mean an
                        // unsettled payment screen was shown; both lead to the same message and
                        // stop.
                        if (Browser1.Document.GetElementById("RN020001_suguniseisansuru") != null)
                        {
                            sr1_log.WriteLine(System.DateTime.Now + ": (" + Frm_Start.KJ_idx + ") 近畿レインズの清算処理がまだのようです。清算処理を完了させてから、再度、本システムを起動して下さい。");
                            System.Windows.Forms.MessageBox.Show(this, "近畿レインズの清算処理がまだのようです。\n清算処理を完了させてから、再度、本システムを起動して下さい。", "清算チェック", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                            Settings.Default.Error_Flg = "Err";
                            Settings.Default.Save();

                            navi_cnt = 999;
                        }
                        else if (Browser1.Document.GetElementById("RN020001_skip") != null)
                        {
                            sr1_log.WriteLine(System.DateTime.Now + ": (" + Frm_Start.KJ_idx + ") 近畿レインズの清算処理がまだのようです。清算処理を完了させてから、再度、本システムを起動して下さい。");
                            System.Windows.Forms.MessageBox.Show(this, "近畿レインズの清算処理がまだのようです。\n清算処理を完了させてから、再度、本システムを起動して下さい。", "清算チェック", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                            Settings.Default.Error_Flg = "Err";
                            Settings.Default.Save();

                            navi_cnt = 999;
                        }
                    }

                    // The step blocks run in descending order, 4 down to 1, so a step that
                    // advances navi_cnt and clicks does not also run the next step on the same
                    // page; the next step waits for the next completed page.
                    if (navi_cnt == 4)
                    {
                        //////////////////////////////
                        // ④ 〔物件番号詳細再取得処理〕
                        //////////////////////////////

                        // 変数
                        if (bukken_no_cnt != 0 && click_bukken_no > bukken_no_cnt)
                        {
                            // With, for example, bukken_no_cnt 5 and click_bukken_no 6, the output
                            // name is cleared and the index goes back to 1 so the block below
                            // runs; when bukken_no_cnt is 0 nothing is reset.
                            bukken_out_name = "";       // 初期化

                            click_bukken_no = 1;        // 初期化
                        }

                        // 最初の１回だけ処理を行う。
                        if (click_bukken_no == 1)
                        {
                            // The full result page HTML is given to henkan_syori; its return value
                            // decides between continuing and stopping.
                            string str = Browser1.DocumentText;

                            // On failure the page text is checked for the no-hit message to tell
                            // an empty result apart from a conversion error.
                            if (!henkan_syori(str))
                            {
                                if (str.IndexOf("該当する物件情報が見つかりませんでした。") != -1)
                                {
                                    sr1_log.WriteLine(System.DateTime.Now + ": (" + Frm_Start.KJ_idx + ") 取得する検索データが0件でした。");

                                    // NoData is saved as its own flag value, separate from Err,
                                    // and shows no message box.
                                    Settings.Default.Error_Flg = "NoData";
                                    Settings.Default.Save();

                                    navi_cnt = 999;
                                }
                                else
                                {
                                    sr1_log.WriteLine(System.DateTime.Now + ": (" + Frm_Start.KJ_idx + ") 取得したHTMLからCSVデータに変換する処理でエラーが発生しました。");
                                    System.Windows.Forms.MessageBox.Show(this, "取得したHTMLからCSVデータに変換する処理でエラーが発生しました。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                                    Settings.Default.Error_Flg = "Err";
                                    Settings.Default.Save();

                                    navi_cnt = 999;
                                }
                            }
                            else
                            {
                                // 間隔
                                System.Threading.Thread.Sleep(200 * int.Parse(Settings.Default.Machijikan));

                                // The pause above is 200 ms times Machijikan, so a setting of "3"
                                // waits 600 ms; a non-numeric setting throws and ends in the catch
                                // below. The index is then pointed at the first property number.
                                click_bukken_no = 1;

                                // 物件番号検索
                                for (int i = 0; i < Browser1.Document.Links.Count; i++)
                                {
                                    // Links without text are skipped so StartsWith is never called
                                    // on null.
                                    if (Browser1.Document.Links[i].InnerText != null)
                                    {
                                        // Clicks the first link whose text begins with
                                        // bukken_no[1]; a null entry there throws and ends in the
                                        // catch. navi_cnt stays 4, so the page this click opens
                                        // comes back into this block.
                                        if (Browser1.Document.Links[i].InnerText.StartsWith(bukken_no[click_bukken_no].ToString()))
                                        {
                                            Browser1.Document.Links[i].InvokeMember("click");
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (navi_cnt == 3)
                    {
                        /////////////////////////////////////
                        // ③ 登録済み検索条件の再作成とDB保存処理：3
                        /////////////////////////////////////

                        // DBに保存されている検索条件を各初期化画面に反映させる
                        if (!Jyouken_Fukugen_from_DB((int)Frm_Start.KJ_idx))
                        {
                            sr1_log.WriteLine(System.DateTime.Now + ": (" + Frm_Start.KJ_idx + ") 検索条件をＤＢから復元する処理でエラーが発生しました。");
                            System.Windows.Forms.MessageBox.Show(this, "検索条件をＤＢから復元する処理でエラーが発生しました。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

                            Settings.Default.Error_Flg = "Err";
                            Settings.Default.Save();

                            navi_cnt = 999;
                        }
                        else
                        {
                            /////////////////////////////////////
                            // 検索実行
                            /////////////////////////////////////
                            int i;
                            // Looks for the INPUT with id kensuKakuninBtn and expects the search
                            // button to be the very next INPUT, checked by its value and type.
                            for(i = 0; i < Browser1.Document.GetElementsByTagName("INPUT").Count; i++)
                            {
                                if (Browser1.Document.GetElementsByTagName("INPUT")[i].Id == "kensuKakuninBtn")
                                {
                                    if(Browser1.Document.GetElementsByTagName("INPUT")[i + 1].GetAttribute("value") == "検索実行" &&
                                        Browser1.Document.GetElementsByTagName("INPUT")[i + 1].GetAttribute("type") == "button")
                                    {
                                        // The step is advanced before the click so that the result
                                        // page it loads is handled by step 4; if no such button is
                                        // found navi_cnt stays 3 and the next completed page
                                        // repeats this step.
                                        navi_cnt = 4;
                                        // 検索実行
                                        Browser1.Document.GetElementsByTagName("INPUT")[i + 1].InvokeMember("click");
                                        break;
                                    }
                                }

                            }
                        }

                        // 処理中 項目
                        pBar_Kensaku.Value = 30;
                    }

                    if (navi_cnt == 2)
                    {
                        /////////////////////////////////////
                        // ② 登録済み検索条件の再作成とDB保存処理：2
                        /////////////////////////////////////

                        // 入力エラー
                        if (Browser1.Document.GetElementById("riyousyaId") != null || Browser1.Document.GetElementById("password") != null)
                        {
                            // After the login submit, the ID or password field still being on the
                            // page means the credentials were not accepted.
                            sr1_log.WriteLine(System.DateTime.Now + ": (" + Frm_Start.KJ_idx + ") 近畿レインズの利用者認証でエラーが発生しました。");
                            System.Windows.Forms.MessageBox.Show(this, "近畿レインズの利用者認証でエラーが発生しました。\n利用者ＩＤまたはパスワードを再確認して下さい。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                            Settings.Default.Error_Flg = "Err";
                            Settings.Default.Save();

                            navi_cnt = 999;
                        }
                        else
                        {
                            // Scans the links for the first one whose text starts with the
                            // condition search label.
                            for (int i = 0; i < Browser1.Document.Links.Count; i++)
                            {
                                if (Browser1.Document.Links[i].InnerText != null)
                                {
                                    if (Browser1.Document.Links[i].InnerText.StartsWith("条件検索"))
                                    {
                                        // Advanced before the click so the condition page is
                                        // handled by step 3; if no link matches, navi_cnt stays 2
                                        // and the next completed page tries again.
                                        navi_cnt = 3;
                                        Browser1.Document.Links[i].InvokeMember("click");
                                        break;
                                    }
                                }
                            }

                            // 処理中 項目
                            pBar_Kensaku.Value = 20;
                        }
                    }

                    if (navi_cnt == 1)
                    {
                        /////////////////////////////////////
                        // ① ログイン処理：1
                        /////////////////////////////////////

                        // 近畿レインズのアクセス時間外
                        if (Browser1.Url.ToString() == Settings.Default.ReinsJikangaiUrl)
                        {
                            // The site redirects to a fixed page outside its access hours; the URL
                            // is compared exactly with the configured one.
                            sr1_log.WriteLine(System.DateTime.Now + ": (" + Frm_Start.KJ_idx + ") 近畿レインズのアクセス時間外のため接続できませんでした。");
                            System.Windows.Forms.MessageBox.Show(this, "近畿レインズのアクセス時間外のため接続できませんでした。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                            Settings.Default.Error_Flg = "Err";
                            Settings.Default.Save();

                            navi_cnt = 999;
                        }
                        // 近畿レインズのメンテナンス中
                        else if (Browser1.Url.ToString() == Settings.Default.ReinsMainteUrl)
                        {
                            sr1_log.WriteLine(System.DateTime.Now + ": (" + Frm_Start.KJ_idx + ") 近畿レインズがメンテナンス中のため接続できませんでした。");
                            System.Windows.Forms.MessageBox.Show(this, "近畿レインズがメンテナンス中のため接続できませんでした。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                            Settings.Default.Error_Flg = "Err";
                            Settings.Default.Save();

                            navi_cnt = 999;
                        }
                        else
                        {
                            // 【近畿レインズ】ログイン処理
                            HtmlElement he;

                            // 利用者ＩＤ
                            he = Browser1.Document.GetElementById("riyousyaId");
                            // The ID and password from the settings are written into the login
                            // fields through InnerText; a missing field throws and ends in the
                            // catch.
                            he.InnerText = Settings.Default.riyousyaId;

                            // パスワード
                            he = Browser1.Document.GetElementById("password");
                            he.InnerText = Settings.Default.LoginPassword;

                            ////////// プログラムで Submit            
                            ////////// ※ボタンが押せない時の回避策
                            navi_cnt = 2;
                            // navi_cnt is set to 2 first so the page returned by this submit of
                            // the first form is checked by the login result step.
                            Browser1.Document.Forms[0].InvokeMember("submit");
                        }

                        // 処理中 項目
                        pBar_Kensaku.Value = 10;
                    }

                    // Single close point for every check and step above that set 999 without
                    // throwing.
                    if (navi_cnt == 999)
                    {
                        Close();
                    }

                }
            }
            catch (System.Exception e2)
            {
                // Any exception in the steps above marks the run as failed and stops the state
                // sequence.
                Settings.Default.Error_Flg = "Err";
                Settings.Default.Save();

                navi_cnt = 999;

                try
                {
                    // Records the page state the same way as a normal page, except that the status
                    // field carries the exception message.
                    string Browser_DocumentText = Browser1.DocumentText;
                    string Browser_Version = Browser1.Version.ToString();
                    string Browser_Url = Browser1.Url.ToString();
                    string Browser_DocumentTitle = Browser1.DocumentTitle;
                    string Browser_DocumentType = Browser1.DocumentType;
                    string flg = "1";
                    string Browser_ReadyState = Browser1.ReadyState.ToString();
                    string Browser_StatusText = e2.Message;
                    string create_date = System.DateTime.Now.ToString();

                    if (!write_log_db(Browser_DocumentText, Browser_Version, Browser_Url, Browser_DocumentTitle, Browser_DocumentType, flg, Browser_ReadyState, Browser_StatusText, create_date))
                    {
                        // This return still runs the finally block, so the form closes in every
                        // path through this catch.
                        return;
                    }
                }
                catch (System.Exception e3)
                {
                    // An error while recording the failure is only shown to the user, not logged.
                    System.Windows.Forms.MessageBox.Show(this, e3.Message, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                finally
                {
                    // The form is closed whether or not the failure could be recorded.
                    Close();
                }
            }
            return;
        }
    }
}
