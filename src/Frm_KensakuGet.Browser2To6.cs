/*
 * Handles page-load events for the form's browser controls Browser2 to Browser6, writing each load
 * that reaches Complete to the log database through write_log_db; loads of about:blank and of URLs
 * ending in "#" are skipped. Browser3 to Browser6 only log. For Browser2 the shared field navi_cnt
 * works as a step counter: 4 handles the page for one bukken_no entry, 10 and 20 save PDFs from
 * the in050001_init.do page, and 999 closes the form. Each step triggers the next one by clicking
 * a link or running page script in Browser1 or Browser2, and it sets navi_cnt before doing so.
 * Saved settings in Properties.Settings.Default turn each output on or off and give the output
 * paths and wait counts, and failures set Error_Flg to "Err".
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Net;
using WebBrowserApp;

namespace ReinsKensaku2011
{
    /// <summary>
    /// 検索結果一覧
    /// </summary>
    public partial class Frm_KensakuGet : Form
    {
        /// <summary>
        /// Runs for each Browser2 page load and moves the run on by one step, chosen by navi_cnt.
        /// The branches are checked in order against navi_cnt as the earlier branches leave it, so
        /// a branch that sets 999 makes the later ones skip and reaches the Close at the end of
        /// this call. Any exception goes to the catch block, which ends the run.
        /// </summary>
        private void Browser2_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // All the step logic, including int.Parse of the wait settings and the file and
            // network calls, runs inside this try, so any failure ends the run through the catch
            // block.
            try
            {
                // Fragment-only navigations and about:blank are ignored and not logged. The URL
                // here comes from the current document, not from e.Url as in the Browser3 to
                // Browser6 handlers.
                if (Browser2.Document.Url.AbsoluteUri.EndsWith("#"))
                    return;

                if (Browser2.Document.Url.AbsoluteUri == "about:blank")
                    return;

                // DocumentCompleted can fire more than once for one page, for example once per
                // frame, so work is done only when the control as a whole reports Complete.
                if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
                {
                    // The page state is read into locals once, so the log row and the checks below
                    // use the same values. InsDT2 uses the current culture's default date format.
                    string DocumentText2 = Browser2.DocumentText;
                    string Version2 = Browser2.Version.ToString();
                    string Url2 = Browser2.Url.ToString();
                    string DocumentTitle2 = Browser2.DocumentTitle;
                    string DocumentType2 = Browser2.DocumentType;
                    string Browser_No2 = "2";
                    string ReadyState2 = Browser2.ReadyState.ToString();
                    string StatusText2 = Browser2.StatusText;
                    string InsDT2 = DateTime.Now.ToString();

                    // When the log row cannot be written, nothing more is done for this load and
                    // navi_cnt keeps its value.
                    bool result = write_log_db(DocumentText2, Version2, Url2, DocumentTitle2, DocumentType2, Browser_No2, ReadyState2, StatusText2, InsDT2);
                    if (result == false)
                        return;

                    // b2_url is cleared on every logged load and is set again only just before the
                    // window is closed in the step-20 branch.
                    b2_url = "";

                    if (Browser2.Document != null)
                    {
                        // A title containing this text stops the run. The error goes to the text
                        // log sr1_log and to a message box, Error_Flg is saved as "Err", and
                        // navi_cnt 999 makes every branch below skip, so the form closes at the
                        // end of this call.
                        if (DocumentTitle2.IndexOf("このページを表示できません") >= 0)
                        {
                            // Text log lines carry the current time and KJ_idx in parentheses, the
                            // same format as the other sr1_log lines in this handler.
                            sr1_log.WriteLine(DateTime.Now + ": (" + Frm_Start.KJ_idx + ") " + "取得したHTMLからCSVデータに変換する処理でエラーが発生しました。");
                            MessageBox.Show(this, "取得したHTMLからCSVデータに変換する処理でエラーが発生しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            Properties.Settings.Default.Error_Flg = "Err";
                            Properties.Settings.Default.Save();
                            navi_cnt = 999;
                        }
                    }

                    if (Browser2.Document != null)
                    {
                        // Any one of the three site error texts anywhere in the raw HTML ends the
                        // run in the same way. The message always quotes all three texts,
                        // whichever one matched.
                        if (DocumentText2.IndexOf("エラー500") >= 0 || DocumentText2.IndexOf("システムで処理中にエラーが発生しました。") >= 0 || DocumentText2.IndexOf("指定された物件は存在しません。") >= 0)
                        {
                            sr1_log.WriteLine(DateTime.Now + ": (" + Frm_Start.KJ_idx + ") " + "データ取得中に次のエラーが表示されました。" + "「エラー500 システムで処理中にエラーが発生しました。 指定された物件は存在しません。」");
                            MessageBox.Show(this, "データ取得中に次のエラーが表示されました。\r\n" + "「エラー500 システムで処理中にエラーが発生しました。 指定された物件は存在しません。」", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            Properties.Settings.Default.Error_Flg = "Err";
                            Properties.Settings.Default.Save();
                            navi_cnt = 999;
                        }
                    }

                    // Step 4 handles the page for entry bukken_no[click_bukken_no]. The page is
                    // passed to henkan_syori2, its images are copied if that option is on, the
                    // page is closed, and then the next entry's link is clicked in Browser1.
                    if (navi_cnt == 4)
                    {
                        string LinkHtml = Browser2.DocumentText;

                        // When henkan_syori2 reports failure, click_bukken_no is not advanced. The
                        // run is marked as failed and closes at the end of this call.
                        if (henkan_syori2(LinkHtml) == false)
                        {
                            sr1_log.WriteLine(DateTime.Now + ": (" + Frm_Start.KJ_idx + ") " + "取得したHTMLからCSVデータに変換する処理でエラーが発生しました。");
                            MessageBox.Show(this, "取得したHTMLからCSVデータに変換する処理でエラーが発生しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            Properties.Settings.Default.Error_Flg = "Err";
                            Properties.Settings.Default.Save();
                            navi_cnt = 999;
                        }
                        else
                        {
                            // Images are copied only when Chk_Gazou is exactly "ON". Any other
                            // value, including a different case, skips this block.
                            if (Properties.Settings.Default.Chk_Gazou == "ON")
                            {
                                string path = Properties.Settings.Default.Txt_Gazou_Path;

                                // Only the folder and the base name of Txt_Gazou_Path are used.
                                // For example, C:\out\img.csv with KJ_idx 3 and entry 12345 gives
                                // the folder C:\out\img(3)\img(3)-b12345 and files
                                // img(3)-b12345_1.jpg to _10.jpg. The extension is always .jpg.
                                string dir = Path.GetDirectoryName(path);
                                string fName = Path.GetFileNameWithoutExtension(path);
                                string fExt = ".jpg";

                                string bkn_pathname = dir + "\\" + fName + "(" + Frm_Start.KJ_idx + ")";
                                string bkn_subname = bkn_pathname + "\\" + fName + "(" + Frm_Start.KJ_idx + ")" + "-b" + bukken_no[click_bukken_no].ToString();
                                string bkn_savename = bkn_subname + "\\" + fName + "(" + Frm_Start.KJ_idx + ")" + "-b" + bukken_no[click_bukken_no].ToString();

                                // The images are not downloaded again. They are copied from
                                // WinINet URL cache entries found with this filter, and each entry
                                // is then matched on its full num parameter.
                                string urlFilter = "in0300/in030001_outputGazou";//cache検索

                                ArrayList aList = WebCacheTool.WinInetAPI.FindUrlCacheEntries(urlFilter);

                                foreach (WebCacheTool.WinInetAPI.INTERNET_CACHE_ENTRY_INFO gp in aList)
                                {
                                    // Each photo slot is copied only when a cache entry for that
                                    // num exists and the current page also links to that num. This
                                    // keeps a cached image from an earlier property from being
                                    // saved under this one. The num=1 check leaves out num=10,
                                    // so that entry does not overwrite _1.jpg.
                                    // File.Copy with overwrite set replaces an existing file
                                    // without throwing.
                                    if (gp.lpszSourceUrlName.IndexOf("/reinsip/in0300/in030001_outputGazou.do?num=1") >= 0 && gp.lpszSourceUrlName.IndexOf("/reinsip/in0300/in030001_outputGazou.do?num=10") < 0)
                                    {
                                        if (LinkHtml.IndexOf("goodsImagePopup('/reinsip/in0300/in030001_outputGazou.do?num=1") >= 0)
                                        {
                                            // The folders are created only when a matching image
                                            // exists, so an entry with no images gets no folder.
                                            // CreateDirectory does nothing for a folder that
                                            // already exists and also creates any missing parent
                                            // folders.
                                            Directory.CreateDirectory(bkn_pathname);
                                            Directory.CreateDirectory(bkn_subname);
                                            File.Copy(gp.lpszLocalFileName, bkn_savename + "_1" + fExt, true);
                                        }
                                    }

                                    if (gp.lpszSourceUrlName.IndexOf("/reinsip/in0300/in030001_outputGazou.do?num=2") >= 0)
                                    {
                                        if (LinkHtml.IndexOf("goodsImagePopup('/reinsip/in0300/in030001_outputGazou.do?num=2") >= 0)
                                        {
                                            Directory.CreateDirectory(bkn_pathname);
                                            Directory.CreateDirectory(bkn_subname);
                                            File.Copy(gp.lpszLocalFileName, bkn_savename + "_2" + fExt, true);
                                        }
                                    }

                                    if (gp.lpszSourceUrlName.IndexOf("/reinsip/in0300/in030001_outputGazou.do?num=3") >= 0)
                                    {
                                        if (LinkHtml.IndexOf("goodsImagePopup('/reinsip/in0300/in030001_outputGazou.do?num=3") >= 0)
                                        {
                                            Directory.CreateDirectory(bkn_pathname);
                                            Directory.CreateDirectory(bkn_subname);
                                            File.Copy(gp.lpszLocalFileName, bkn_savename + "_3" + fExt, true);
                                        }
                                    }

                                    if (gp.lpszSourceUrlName.IndexOf("/reinsip/in0300/in030001_outputGazou.do?num=4") >= 0)
                                    {
                                        if (LinkHtml.IndexOf("goodsImagePopup('/reinsip/in0300/in030001_outputGazou.do?num=4") >= 0)
                                        {
                                            Directory.CreateDirectory(bkn_pathname);
                                            Directory.CreateDirectory(bkn_subname);
                                            File.Copy(gp.lpszLocalFileName, bkn_savename + "_4" + fExt, true);
                                        }
                                    }

                                    if (gp.lpszSourceUrlName.IndexOf("/reinsip/in0300/in030001_outputGazou.do?num=5") >= 0)
                                    {
                                        if (LinkHtml.IndexOf("goodsImagePopup('/reinsip/in0300/in030001_outputGazou.do?num=5") >= 0)
                                        {
                                            Directory.CreateDirectory(bkn_pathname);
                                            Directory.CreateDirectory(bkn_subname);
                                            File.Copy(gp.lpszLocalFileName, bkn_savename + "_5" + fExt, true);
                                        }
                                    }

                                    if (gp.lpszSourceUrlName.IndexOf("/reinsip/in0300/in030001_outputGazou.do?num=6") >= 0)
                                    {
                                        if (LinkHtml.IndexOf("goodsImagePopup('/reinsip/in0300/in030001_outputGazou.do?num=6") >= 0)
                                        {
                                            Directory.CreateDirectory(bkn_pathname);
                                            Directory.CreateDirectory(bkn_subname);
                                            File.Copy(gp.lpszLocalFileName, bkn_savename + "_6" + fExt, true);
                                        }
                                    }

                                    if (gp.lpszSourceUrlName.IndexOf("/reinsip/in0300/in030001_outputGazou.do?num=7") >= 0)
                                    {
                                        if (LinkHtml.IndexOf("goodsImagePopup('/reinsip/in0300/in030001_outputGazou.do?num=7") >= 0)
                                        {
                                            Directory.CreateDirectory(bkn_pathname);
                                            Directory.CreateDirectory(bkn_subname);
                                            File.Copy(gp.lpszLocalFileName, bkn_savename + "_7" + fExt, true);
                                        }
                                    }

                                    if (gp.lpszSourceUrlName.IndexOf("/reinsip/in0300/in030001_outputGazou.do?num=8") >= 0)
                                    {
                                        if (LinkHtml.IndexOf("goodsImagePopup('/reinsip/in0300/in030001_outputGazou.do?num=8") >= 0)
                                        {
                                            Directory.CreateDirectory(bkn_pathname);
                                            Directory.CreateDirectory(bkn_subname);
                                            File.Copy(gp.lpszLocalFileName, bkn_savename + "_8" + fExt, true);
                                        }
                                    }

                                    if (gp.lpszSourceUrlName.IndexOf("/reinsip/in0300/in030001_outputGazou.do?num=9") >= 0)
                                    {
                                        if (LinkHtml.IndexOf("goodsImagePopup('/reinsip/in0300/in030001_outputGazou.do?num=9") >= 0)
                                        {
                                            Directory.CreateDirectory(bkn_pathname);
                                            Directory.CreateDirectory(bkn_subname);
                                            File.Copy(gp.lpszLocalFileName, bkn_savename + "_9" + fExt, true);
                                        }
                                    }

                                    // No exclusion is needed for num=10, because it is the highest
                                    // slot checked and no other pattern here begins with it.
                                    if (gp.lpszSourceUrlName.IndexOf("/reinsip/in0300/in030001_outputGazou.do?num=10") >= 0)
                                    {
                                        if (LinkHtml.IndexOf("goodsImagePopup('/reinsip/in0300/in030001_outputGazou.do?num=10") >= 0)
                                        {
                                            Directory.CreateDirectory(bkn_pathname);
                                            Directory.CreateDirectory(bkn_subname);
                                            File.Copy(gp.lpszLocalFileName, bkn_savename + "_10" + fExt, true);
                                        }
                                    }
                                }
                            }

                            // Txt_Syousai shows the index of the entry just handled, before
                            // click_bukken_no moves on. The two PDF progress boxes are cleared.
                            Txt_Syousai.Text = "［" + click_bukken_no.ToString() + "］";
                            Txt_Syorityu2.Text = "";
                            Txt_Syousai2.Text = "";

                            // Fixed pause of 200 ms times the Machijikan setting, so "5" waits one
                            // second. The UI thread is blocked during the pause. A non-numeric
                            // setting throws, and the catch block ends the run.
                            System.Threading.Thread.Sleep(200 * int.Parse(Properties.Settings.Default.Machijikan));

                            bool bol_close = false;
                            if (Browser2.Document != null)
                            {
                                // The first INPUT whose value is "閉じる" and whose type is "button"
                                // is clicked to close the page. The element list is fetched again
                                // on each pass of the loop.
                                for (int i = 0; i < Browser2.Document.GetElementsByTagName("INPUT").Count; i++)
                                {
                                    if (Browser2.Document.GetElementsByTagName("INPUT")[i].GetAttribute("value") == "閉じる" && Browser2.Document.GetElementsByTagName("INPUT")[i].GetAttribute("type") == "button")
                                    {
                                        bol_close = true;
                                        Browser2.Document.GetElementsByTagName("INPUT")[i].InvokeMember("click");
                                        break;
                                    }
                                }

                                // When that button is missing, the rendered body text, not the raw
                                // HTML, is checked for the site error texts, and all tab pages are
                                // closed. The run is not marked as failed here and goes on to the
                                // next entry.
                                if (bol_close == false)
                                {

                                    if (Browser2.Document.Body.InnerText.IndexOf("エラー500") >= 0 || Browser2.Document.Body.InnerText.IndexOf("システムで処理中にエラーが発生しました。") >= 0 || Browser2.Document.Body.InnerText.IndexOf("指定された物件は存在しません。") >= 0)
                                    {
                                        sr1_log.WriteLine(DateTime.Now + ": (" + Frm_Start.KJ_idx + ") " + "データ取得中に次のエラーが表示されました。" + "「エラー500 システムで処理中にエラーが発生しました。 指定された物件は存在しません。」");
                                        MessageBox.Show(this, "データ取得中に次のエラーが表示されました。\r\n" + "「エラー500 システムで処理中にエラーが発生しました。 指定された物件は存在しません。」", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }

                                    tabpage_close_all();
                                }
                            }

                            // DoEvents processes the queued messages, including any caused by the
                            // close click, before Browser1 is used again.
                            Application.DoEvents();
                            click_bukken_no++;

                            // Entries run up to bukken_no_cnt inclusive. For example, with
                            // bukken_no_cnt 3, click_bukken_no becomes 4 after the third entry, 4
                            // > 3 holds, and the else branch starts step 10.
                            if (!(click_bukken_no > bukken_no_cnt))
                            {
                                // The first Browser1 link whose text starts with the next entry's
                                // number is clicked. When no link matches, nothing is clicked and
                                // this handler does not move the run on.
                                for (int i = 0; i < Browser1.Document.Links.Count; i++)
                                    if (Browser1.Document.Links[i].InnerText != null)
                                        if (Browser1.Document.Links[i].InnerText.StartsWith(bukken_no[click_bukken_no].ToString()))
                                        {
                                            Browser1.Document.Links[i].InvokeMember("click");
                                            break;
                                        }
                            }
                            else
                            {
                                // navi_cnt is set to 10 before the scripts run, so any page load
                                // they start already sees step 10. allSelect(true) runs on the
                                // Browser1 page before bukkenGaiyouPrint().
                                navi_cnt = 10;
                                Browser1.Document.InvokeScript("eval", new string[] { "allSelect(true)" });// リンクページ図面出力allSelect(true);
                                Browser1.Document.InvokeScript("eval", new string[] { "bukkenGaiyouPrint()" });
                            }
                        }
                    }

                    // Step 20 acts only when Browser2's URL contains in050001_init.do. It saves
                    // one PDF per entry when Chk_Zumen is "ON". Whatever the setting, it then
                    // stores the URL in b2_url and closes the window.
                    if (navi_cnt == 20)
                        if (Url2.IndexOf("/reinsip/in0500/in050001_init.do") >= 0)
                        {
                            if (Properties.Settings.Default.Chk_Zumen == "ON")
                            {

                                string LinkHtml = Browser2.DocumentText;
                                // The loop below runs from 1 to bukken_no_raretsu_cnt inclusive,
                                // using the count as it stands after get_bukken_no_raretsu. If
                                // that call fails, navi_cnt 999 makes the form close at the end of
                                // this call.
                                if (get_bukken_no_raretsu(LinkHtml) == false)
                                {
                                    sr1_log.WriteLine(DateTime.Now + ": (" + Frm_Start.KJ_idx + ") " + "物件番号の羅列を取得する処理でエラーが発生しました。");
                                    MessageBox.Show(this, "物件番号の羅列を取得する処理でエラーが発生しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    Properties.Settings.Default.Error_Flg = "Err";
                                    Properties.Settings.Default.Save();
                                    navi_cnt = 999;
                                }

                                Application.DoEvents();

                                // The counter is reset to 1 on every pass through this branch, so
                                // numbering starts again at n01 for each page.
                                click_bukken_no_raretsu = 1;

                                while (!(click_bukken_no_raretsu > bukken_no_raretsu_cnt))
                                {

                                    // The progress text shows the name of the PDF about to be
                                    // saved. D2 pads to two digits, so page 2 and entry 3 give
                                    // -p02-n03.pdf, while 12 stays 12.
                                    Txt_Syorityu2.Text = "図面出力処理中" + "　　" + "-p" + click_bukken_page.ToString("D2") + "-n" + click_bukken_no_raretsu.ToString("D2") + ".pdf";
                                    Txt_Syousai2.Text = "［" + click_bukken_no_raretsu.ToString() + "/" + bukken_no_raretsu_cnt.ToString() + "］";

                                    // Entry n clicks the n-th meisaiSentaku element (index n - 1)
                                    // for n from 1 to 10. Any other value clicks the first element
                                    // again.
                                    switch (click_bukken_no_raretsu)
                                    {
                                        case 1:
                                            Browser2.Document.All.GetElementsByName("meisaiSentaku")[0].InvokeMember("click");
                                            break;
                                        case 2:
                                            Browser2.Document.All.GetElementsByName("meisaiSentaku")[1].InvokeMember("click");
                                            break;
                                        case 3:
                                            Browser2.Document.All.GetElementsByName("meisaiSentaku")[2].InvokeMember("click");
                                            break;
                                        case 4:
                                            Browser2.Document.All.GetElementsByName("meisaiSentaku")[3].InvokeMember("click");
                                            break;
                                        case 5:
                                            Browser2.Document.All.GetElementsByName("meisaiSentaku")[4].InvokeMember("click");
                                            break;
                                        case 6:
                                            Browser2.Document.All.GetElementsByName("meisaiSentaku")[5].InvokeMember("click");
                                            break;
                                        case 7:
                                            Browser2.Document.All.GetElementsByName("meisaiSentaku")[6].InvokeMember("click");
                                            break;
                                        case 8:
                                            Browser2.Document.All.GetElementsByName("meisaiSentaku")[7].InvokeMember("click");
                                            break;
                                        case 9:
                                            Browser2.Document.All.GetElementsByName("meisaiSentaku")[8].InvokeMember("click");
                                            break;
                                        case 10:
                                            Browser2.Document.All.GetElementsByName("meisaiSentaku")[9].InvokeMember("click");
                                            break;
                                        default:
                                            Browser2.Document.All.GetElementsByName("meisaiSentaku")[0].InvokeMember("click");
                                            break;
                                    }

                                    // The page's own forward() script runs after the selection,
                                    // and the wait below gives it time before the PDF is fetched.
                                    Browser2.Document.InvokeScript("eval", new string[] { "forward();" });// 図面

                                    // The wait is 5 × DownLoad_Machijikan rounds of 200 ms, which
                                    // is DownLoad_Machijikan seconds; for example "3" gives 15
                                    // rounds and 3 s. DoEvents in each round lets the browser
                                    // controls keep processing during the wait.
                                    for (int i = 0; i < (5 * int.Parse(Properties.Settings.Default.DownLoad_Machijikan)); i++)
                                    {
                                        Application.DoEvents();
                                        System.Threading.Thread.Sleep(200);
                                    }

                                    // For example, Txt_Zumen_Path C:\out\zu.pdf with KJ_idx 3,
                                    // page 1 and entry 2 gives C:\out\zu(3)\zu(3)-p01-n02.pdf.
                                    // DownloadFile replaces an existing file with the same name.
                                    string path = Properties.Settings.Default.Txt_Zumen_Path;

                                    string dir = Path.GetDirectoryName(path);
                                    string fName = Path.GetFileNameWithoutExtension(path);


                                    string subDir = dir + "\\" + fName + "(" + Frm_Start.KJ_idx + ")";
                                    string bukken_no_pdf = subDir + "\\" + fName + "(" + Frm_Start.KJ_idx + ")" + "-p" + click_bukken_page.ToString("D2") + "-n" + click_bukken_no_raretsu.ToString("D2") + ".pdf";

                                    Directory.CreateDirectory(subDir);

                                    // The PDF is fetched outside the browser by a separate
                                    // WebClient that sends the document's cookie string. The
                                    // request is the same for every entry, and only the target
                                    // file name changes with the entry number.
                                    string cookies = Browser2.Document.Cookie;

                                    WebClient wc = new WebClient();
                                    wc.Headers.Add("Cookie", cookies);
                                    wc.DownloadFile("https://reins.kinkireins.or.jp/reinsip/in0500/in050001_download.do", bukken_no_pdf);
                                    wc.Dispose();


                                    click_bukken_no_raretsu++;

                                }


                            }

                            // The URL is stored just before the window is closed by script.
                            b2_url = Browser2.Url.ToString();

                            // The script makes the window its own opener and then calls close(),
                            // so the page closes its own window.
                            Browser2.Document.InvokeScript("eval", new string[] { "(window.open('', '_self').opener = window).close();" });

                            Application.DoEvents();

                        }

                    // Step 10 acts only when Browser2's URL contains in050001_init.do. First it
                    // saves one PDF per entry under Txt_BuGaiyousyo_Path when Chk_BuGaiyousyo is
                    // "ON". Then it handles the zumen PDFs for Browser1's page, and finally it
                    // moves Browser1 to the next result page or logs out.
                    if (navi_cnt == 10)
                        if (Url2.IndexOf("/reinsip/in0500/in050001_init.do") >= 0)
                        {

                            if (Properties.Settings.Default.Chk_BuGaiyousyo == "ON")
                            {

                                string LinkHtml = Browser2.DocumentText;
                                if (get_bukken_no_raretsu(LinkHtml) == false)
                                {
                                    sr1_log.WriteLine(DateTime.Now + ": (" + Frm_Start.KJ_idx + ") " + "物件番号の羅列を取得する処理でエラーが発生しました。");
                                    MessageBox.Show(this, "物件番号の羅列を取得する処理でエラーが発生しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    Properties.Settings.Default.Error_Flg = "Err";
                                    Properties.Settings.Default.Save();
                                    navi_cnt = 999;
                                }

                                Application.DoEvents();

                                click_bukken_no_raretsu = 1;

                                while (!(click_bukken_no_raretsu > bukken_no_raretsu_cnt))
                                {

                                    Txt_Syorityu2.Text = "物件概要書出力処理中" + "　　" + "-p" + click_bukken_page.ToString("D2") + "-n" + click_bukken_no_raretsu.ToString("D2") + ".pdf";
                                    Txt_Syousai2.Text = "［" + click_bukken_no_raretsu.ToString() + "/" + bukken_no_raretsu_cnt.ToString() + "］";

                                    // The kaiinKubun and syozaiti3Kubun choices are clicked only
                                    // before the first entry. Btn_KaiinKbn "1" to "3" picks index
                                    // 0 to 2, and Btn_SyozaichiKbn "1" or "2" picks index 0 or 1.
                                    // Any other value picks the first element.
                                    if (click_bukken_no_raretsu == 1)
                                    {
                                        string btn_KaiinKbn = Properties.Settings.Default.Btn_KaiinKbn;
                                        string btn_SyozaichiKbn = Properties.Settings.Default.Btn_SyozaichiKbn;

                                        switch (btn_KaiinKbn)
                                        {
                                            case "1":
                                                Browser2.Document.All.GetElementsByName("kaiinKubun")[0].InvokeMember("click");
                                                break;
                                            case "2":
                                                Browser2.Document.All.GetElementsByName("kaiinKubun")[1].InvokeMember("click");
                                                break;
                                            case "3":
                                                Browser2.Document.All.GetElementsByName("kaiinKubun")[2].InvokeMember("click");
                                                break;
                                            default:
                                                Browser2.Document.All.GetElementsByName("kaiinKubun")[0].InvokeMember("click");
                                                break;
                                        }

                                        switch (btn_SyozaichiKbn)
                                        {
                                            case "1":
                                                Browser2.Document.All.GetElementsByName("syozaiti3Kubun")[0].InvokeMember("click");
                                                break;
                                            case "2":
                                                Browser2.Document.All.GetElementsByName("syozaiti3Kubun")[1].InvokeMember("click");
                                                break;
                                            default:
                                                Browser2.Document.All.GetElementsByName("syozaiti3Kubun")[0].InvokeMember("click");
                                                break;
                                        }
                                    }

                                    // Uses the same mapping as step 20: entry n picks
                                    // meisaiSentaku index n - 1 for n up to 10, and index 0
                                    // otherwise.
                                    switch (click_bukken_no_raretsu)
                                    {
                                        case 1:
                                            Browser2.Document.All.GetElementsByName("meisaiSentaku")[0].InvokeMember("click");
                                            break;
                                        case 2:
                                            Browser2.Document.All.GetElementsByName("meisaiSentaku")[1].InvokeMember("click");
                                            break;
                                        case 3:
                                            Browser2.Document.All.GetElementsByName("meisaiSentaku")[2].InvokeMember("click");
                                            break;
                                        case 4:
                                            Browser2.Document.All.GetElementsByName("meisaiSentaku")[3].InvokeMember("click");
                                            break;
                                        case 5:
                                            Browser2.Document.All.GetElementsByName("meisaiSentaku")[4].InvokeMember("click");
                                            break;
                                        case 6:
                                            Browser2.Document.All.GetElementsByName("meisaiSentaku")[5].InvokeMember("click");
                                            break;
                                        case 7:
                                            Browser2.Document.All.GetElementsByName("meisaiSentaku")[6].InvokeMember("click");
                                            break;
                                        case 8:
                                            Browser2.Document.All.GetElementsByName("meisaiSentaku")[7].InvokeMember("click");
                                            break;
                                        case 9:
                                            Browser2.Document.All.GetElementsByName("meisaiSentaku")[8].InvokeMember("click");
                                            break;
                                        case 10:
                                            Browser2.Document.All.GetElementsByName("meisaiSentaku")[9].InvokeMember("click");
                                            break;
                                        default:
                                            Browser2.Document.All.GetElementsByName("meisaiSentaku")[0].InvokeMember("click");
                                            break;
                                    }

                                    Browser2.Document.InvokeScript("eval", new string[] { "forward();" });// 概要書

                                    // Same wait as in step 20: DownLoad_Machijikan seconds in 200
                                    // ms rounds, with DoEvents in each round.
                                    for (int i = 0; i < (5 * int.Parse(Properties.Settings.Default.DownLoad_Machijikan)); i++)
                                    {
                                        Application.DoEvents();
                                        System.Threading.Thread.Sleep(200);
                                    }

                                    // The naming is the same as in step 20 but under
                                    // Txt_BuGaiyousyo_Path. Both outputs use the same -pNN-nNN
                                    // numbers, each in its own folder.
                                    string path = Properties.Settings.Default.Txt_BuGaiyousyo_Path;

                                    string dir = Path.GetDirectoryName(path);
                                    string fName = Path.GetFileNameWithoutExtension(path);

                                    string subDir = dir + "\\" + fName + "(" + Frm_Start.KJ_idx + ")";
                                    string bukken_no_pdf = subDir + "\\" + fName + "(" + Frm_Start.KJ_idx + ")" + "-p" + click_bukken_page.ToString("D2") + "-n" + click_bukken_no_raretsu.ToString("D2") + ".pdf";

                                    Directory.CreateDirectory(subDir);

                                    string cookies = Browser2.Document.Cookie;

                                    WebClient wc = new WebClient();
                                    wc.Headers.Add("Cookie", cookies);
                                    wc.DownloadFile("https://reins.kinkireins.or.jp/reinsip/in0500/in050001_download.do", bukken_no_pdf);
                                    wc.Dispose();

                                    click_bukken_no_raretsu++;

                                }


                            }

                            Application.DoEvents();


                            // count_zumen_gif runs on Browser1's current HTML, not Browser2's, and
                            // its count decides how the zumen PDFs for this result page are made.
                            int zumen_cnt = count_zumen_gif(Browser1.DocumentText);


                            // When the count is above 10, navi_cnt becomes 20 and Browser1's
                            // zumenDownload() runs, which leaves the PDFs to the step-20 branch on
                            // a later load. On this path the handler does not look for the next
                            // page or close the form.
                            if (zumen_cnt > 10)
                            {
                                navi_cnt = 20;
                                Browser1.Document.InvokeScript("eval", new string[] { "allSelect(true)" });// リンクページ図面出力allSelect(true);
                                Browser1.Document.InvokeScript("eval", new string[] { "zumenDownload()" });// リンクページ図面出力zumenDownload();
                            }
                            else
                            {
                                // For a count of 1 to 10 with Chk_Zumen "ON", a single file is
                                // downloaded directly after zumenDownload() runs in Browser1. With
                                // a count of 0, or with the setting off, no zumen PDF is made
                                // here.
                                if (zumen_cnt >= 1)
                                    if (Properties.Settings.Default.Chk_Zumen == "ON")
                                    {
                                        // Both counters are set to 1, so the progress shows [1/1]
                                        // and the single file is always numbered n01.
                                        click_bukken_no_raretsu = 1;
                                        bukken_no_raretsu_cnt = 1;
                                        Txt_Syorityu2.Text = "図面出力処理中" + "　　" + "-p" + click_bukken_page.ToString("D2") + "-n" + click_bukken_no_raretsu.ToString("D2") + ".pdf";
                                        Txt_Syousai2.Text = "［" + click_bukken_no_raretsu.ToString() + "/" + bukken_no_raretsu_cnt.ToString() + "］";



                                        navi_cnt = 20;
                                        Browser1.Document.InvokeScript("eval", new string[] { "allSelect(true)" });// リンクページ図面出力allSelect(true);
                                        Browser1.Document.InvokeScript("eval", new string[] { "zumenDownload()" });// リンクページ図面出力zumenDownload();


                                        // Same wait as above, to give zumenDownload() time before
                                        // the file is fetched.
                                        for (int i = 0; i < (5 * int.Parse(Properties.Settings.Default.DownLoad_Machijikan)); i++)
                                        {
                                            Application.DoEvents();
                                            System.Threading.Thread.Sleep(200);
                                        }

                                        string path = Properties.Settings.Default.Txt_Zumen_Path;

                                        string dir = Path.GetDirectoryName(path);
                                        string fName = Path.GetFileNameWithoutExtension(path);

                                        string subDir = dir + "\\" + fName + "(" + Frm_Start.KJ_idx + ")";
                                        string bukken_no_pdf = subDir + "\\" + fName + "(" + Frm_Start.KJ_idx + ")" + "-p" + click_bukken_page.ToString("D2") + "-n" + click_bukken_no_raretsu.ToString("D2") + ".pdf";

                                        Directory.CreateDirectory(subDir);

                                        // Browser1's cookie is used here because the download
                                        // follows a script run in Browser1. The address is
                                        // in020001_zumenDownload.do rather than the in0500
                                        // download address.
                                        string cookies = Browser1.Document.Cookie;

                                        WebClient wc = new WebClient();
                                        wc.Headers.Add("Cookie", cookies);
                                        wc.DownloadFile("https://reins.kinkireins.or.jp/reinsip/in0200/in020001_zumenDownload.do", bukken_no_pdf);
                                        wc.Dispose();



                                    }


                                Application.DoEvents();

                                // In the 0-to-10 cases navi_cnt goes back to 4, replacing the 20
                                // set above, so the next Browser2 load is handled as a step-4
                                // page.
                                navi_cnt = 4;

                                bool bol_next = false;
                                for (int i = 0; i < Browser1.Document.Links.Count; i++)
                                    if (Browser1.Document.Links[i].InnerText != null)
                                        if (Browser1.Document.Links[i].InnerText.StartsWith("次へ"))
                                        {
                                            // click_bukken_page is raised before the click, so
                                            // files saved for the next page carry the new page
                                            // number.
                                            click_bukken_page++;
                                            bol_next = true;
                                            Browser1.Document.Links[i].InvokeMember("click");
                                            break;
                                        }

                                // No "次へ" link means this is the last page. The progress bar is
                                // filled to COUNT_BUKKEN_NO, and only if a "ログアウト" link exists is
                                // success logged and that link clicked.
                                if (bol_next == false)
                                {
                                    pBar_Kensaku.Value = COUNT_BUKKEN_NO;
                                    for (int i = 0; i < Browser1.Document.Links.Count; i++)
                                        if (Browser1.Document.Links[i].InnerText != null)
                                            if (Browser1.Document.Links[i].InnerText.StartsWith("ログアウト"))
                                            {

                                                sr1_log.WriteLine(DateTime.Now + ": (" + Frm_Start.KJ_idx + ") " + "検索データの取得処理が成功しました。");
                                                // navi_cnt 999 is set before the logout click, so
                                                // the check below closes the form in this same call.
                                                navi_cnt = 999;
                                                Browser1.Document.Links[i].InvokeMember("click");
                                                break;
                                            }
                                }
                            }
                        }

                    // This is the single exit on the normal path: every branch above that set 999
                    // closes the form here.
                    if (navi_cnt == 999)
                        Close();

                }

            }
            catch (Exception err)
            {
                // The failure is saved in Error_Flg before anything else, so it is kept even if
                // the logging below throws.
                Properties.Settings.Default.Error_Flg = "Err";
                Properties.Settings.Default.Save();
                navi_cnt = 999;

                // On any exception, the run ends: the page is logged with the exception message in
                // place of the status text, all tab pages are closed and the form closes. If the
                // logging fails too, a message box is shown.
                try
                {
                    string DocumentText2 = Browser2.DocumentText;
                    string Version2 = Browser2.Version.ToString();
                    string Url2 = Browser2.Url.ToString();
                    string DocumentTitle2 = Browser2.DocumentTitle;
                    string DocumentType2 = Browser2.DocumentType;
                    string Browser_No2 = "2";
                    string ReadyState2 = Browser2.ReadyState.ToString();
                    string StatusText2 = err.Message;
                    string InsDT2 = DateTime.Now.ToString();

                    // A return here after a failed log write skips tabpage_close_all, but the
                    // finally block still closes the form.
                    bool result = write_log_db(DocumentText2, Version2, Url2, DocumentTitle2, DocumentType2, Browser_No2, ReadyState2, StatusText2, InsDT2);
                    if (result == false)
                        return;

                    tabpage_close_all();

                }
                catch (Exception err2)
                {
                    // This message box shows only the second exception's message; the first
                    // exception's message reaches the log only if write_log_db succeeded.
                    MessageBox.Show(this, err2.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // The form is closed in every outcome of the error path, including the early
                    // return above.
                    Close();
                }

            }

        }

        /// <summary>
        /// Browser3 only logs each completed load with browser number "3". It takes the URL from
        /// e.Url, applies the same skips for "#" and about:blank, and does not touch navi_cnt.
        /// </summary>
        private void Browser3_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri.EndsWith("#"))
                return;

            if (e.Url.AbsoluteUri == "about:blank")
                return;

            if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
            {
                string DocumentText3 = Browser3.DocumentText;
                string Version3 = Browser3.Version.ToString();
                string Url3 = Browser3.Url.ToString();
                string DocumentTitle3 = Browser3.DocumentTitle;
                string DocumentType3 = Browser3.DocumentType;
                string Browser_No3 = "3";
                string ReadyState3 = Browser3.ReadyState.ToString();
                string StatusText3 = Browser3.StatusText;
                string InsDT3 = DateTime.Now.ToString();

                bool result = write_log_db(DocumentText3, Version3, Url3, DocumentTitle3, DocumentType3, Browser_No3, ReadyState3, StatusText3, InsDT3);
                if (!result)
                    return;
            }

        }
        /// <summary>
        /// Same logging as Browser3_DocumentCompleted, tagged with browser number "4".
        /// </summary>
        private void Browser4_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri.EndsWith("#"))
                return;

            if (e.Url.AbsoluteUri == "about:blank")
                return;

            if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
            {
                string DocumentText4 = Browser4.DocumentText;
                string Version4 = Browser4.Version.ToString();
                string Url4 = Browser4.Url.ToString();
                string DocumentTitle4 = Browser4.DocumentTitle;
                string DocumentType4 = Browser4.DocumentType;
                string Browser_No4 = "4";
                string ReadyState4 = Browser4.ReadyState.ToString();
                string StatusText4 = Browser4.StatusText;
                string InsDT4 = DateTime.Now.ToString();

                bool result = write_log_db(DocumentText4, Version4, Url4, DocumentTitle4, DocumentType4, Browser_No4, ReadyState4, StatusText4, InsDT4);
                if (!result)
                    return;

            }

        }

        /// <summary>
        /// Same logging as Browser3_DocumentCompleted, tagged with browser number "5".
        /// </summary>
        private void Browser5_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri.EndsWith("#"))
                return;

            if (e.Url.AbsoluteUri == "about:blank")
                return;

            if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
            {
                string DocumentText5 = Browser5.DocumentText;
                string Version5 = Browser5.Version.ToString();
                string Url5 = Browser5.Url.ToString();
                string DocumentTitle5 = Browser5.DocumentTitle;
                string DocumentType5 = Browser5.DocumentType;
                string Browser_No5 = "5";
                string ReadyState5 = Browser5.ReadyState.ToString();
                string StatusText5 = Browser5.StatusText;
                string InsDT5 = DateTime.Now.ToString();

                bool result = write_log_db(DocumentText5, Version5, Url5, DocumentTitle5, DocumentType5, Browser_No5, ReadyState5, StatusText5, InsDT5);
                if (!result)
                    return;

            }

        }

        /// <summary>
        /// Same logging as Browser3_DocumentCompleted, tagged with browser number "6".
        /// </summary>
        private void Browser6_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri.EndsWith("#"))
                return;

            if (e.Url.AbsoluteUri == "about:blank")
                return;

            if (((WebBrowser)sender).ReadyState == WebBrowserReadyState.Complete)
            {
                string DocumentText6 = Browser6.DocumentText;
                string Version6 = Browser6.Version.ToString();
                string Url6 = Browser6.Url.ToString();
                string DocumentTitle6 = Browser6.DocumentTitle;
                string DocumentType6 = Browser6.DocumentType;
                string Browser_No6 = "6";
                string ReadyState6 = Browser6.ReadyState.ToString();
                string StatusText6 = Browser6.StatusText;
                string InsDT6 = DateTime.Now.ToString();

                bool result = write_log_db(DocumentText6, Version6, Url6, DocumentTitle6, DocumentType6, Browser_No6, ReadyState6, StatusText6, InsDT6);
                if (!result)
                    return;

            }

        }

    }
}
