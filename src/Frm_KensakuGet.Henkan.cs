/*
 * Converts property-search pages, passed in as HTML strings, into quoted CSV lines: the
 * result-list page goes to sr1, and the detail page goes to sr2 and sr4. Each page is first parsed
 * through an SgmlReader into the shared fields xml and ns, which every extractor then queries.
 * Form-level counters (kensaku_cnt, kensaku2_cnt, kensaku4_cnt) make search titles and the sr4
 * header be written once, while bukken_name, bukken_no and bukken_title carry names and numbers
 * between the list extractors. A search condition saved in a local SQL Server Compact table can
 * also be replayed onto the form controls of the page shown in Browser1. Closing the form closes
 * the four writers and moves the '$'-prefixed sr4 file to its final name.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Xml.Linq;
using System.Xml;
using System.Text.RegularExpressions;
using AutoUpdaterDotNET;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
        /// <summary>
        /// Converts one search-result page into sr1: the title once, then for each property name on
        /// the page a name line, a header line and data lines, then get_bukken_data_page. Returns
        /// false at the first failing step; name, header and data failures are first logged to
        /// sr1_log with the KJ_idx.
        /// </summary>
        public bool henkan_syori(string str)
        {
            //検索結果(日報)ページ

            //stringをTextReaderに変換
            TextReader tr = new StringReader(str.Replace("㎡</div></td>", "㎡</td>"));

            //TextReaderをSgmlReaderに変換
            Sgml.SgmlReader sgmlReader = new Sgml.SgmlReader();
            // Lower-case folding is why every lookup below uses lower-case tag names such as "tr"
            // and "td"; keeping all whitespace leaves cell text as it is until each extractor
            // trims it.
            sgmlReader.DocType = "HTML";
            sgmlReader.WhitespaceHandling = WhitespaceHandling.All;
            sgmlReader.CaseFolding = Sgml.CaseFolding.ToLower;
            sgmlReader.InputStream = tr;

            //SgmlReaderをXDocumentに変換
            xml = XDocument.Load(sgmlReader);

            //XML 名前空間
            ns = xml.Root.Name.Namespace;

            //検索条件を日報に書き込み
            string strKensaku = "";
            // The title line is written only while kensaku_cnt is 0; later calls skip it until
            // something sets the counter back to 0.
            if (kensaku_cnt == 0)
            {
                // KJ_idx picks which of the sixteen stored search names heads the output; any
                // value outside 1 to 16 leaves strKensaku empty, so a line of just "" is written.
                switch (Frm_Start.KJ_idx)
                {
                    case 1:
                        strKensaku = Properties.Settings.Default.kensaku_NM1;
                        break;
                    case 2:
                        strKensaku = Properties.Settings.Default.kensaku_NM2;
                        break;
                    case 3:
                        strKensaku = Properties.Settings.Default.kensaku_NM3;
                        break;
                    case 4:
                        strKensaku = Properties.Settings.Default.kensaku_NM4;
                        break;
                    case 5:
                        strKensaku = Properties.Settings.Default.kensaku_NM5;
                        break;
                    case 6:
                        strKensaku = Properties.Settings.Default.kensaku_NM6;
                        break;
                    case 7:
                        strKensaku = Properties.Settings.Default.kensaku_NM7;
                        break;
                    case 8:
                        strKensaku = Properties.Settings.Default.kensaku_NM8;
                        break;
                    case 9:
                        strKensaku = Properties.Settings.Default.kensaku_NM9;
                        break;
                    case 10:
                        strKensaku = Properties.Settings.Default.kensaku_NM10;
                        break;
                    case 11:
                        strKensaku = Properties.Settings.Default.kensaku_NM11;
                        break;
                    case 12:
                        strKensaku = Properties.Settings.Default.kensaku_NM12;
                        break;
                    case 13:
                        strKensaku = Properties.Settings.Default.kensaku_NM13;
                        break;
                    case 14:
                        strKensaku = Properties.Settings.Default.kensaku_NM14;
                        break;
                    case 15:
                        strKensaku = Properties.Settings.Default.kensaku_NM15;
                        break;
                    case 16:
                        strKensaku = Properties.Settings.Default.kensaku_NM16;
                        break;
                }
                sr1.WriteLine("\"" + strKensaku + "\"");
                kensaku_cnt = 1;
            }

            // Cleared here because get_bukken_name sets bukken_cnt only when it succeeds.
            bukken_cnt = 0;

            if (get_bukken_name() == false)
            {
                sr1_log.WriteLine(DateTime.Now + ": (" + Frm_Start.KJ_idx + ") 物件名の取得中にエラーが発生し、処理を中断しました。");
                return false;
            }


            if (bukken_cnt > 0)
            {
                // bukken_no_cnt restarts for each page that has names, so bukken_no and
                // bukken_title are refilled from index 1; a page with no names leaves it
                // untouched.
                bukken_no_cnt = 0;
                // bukken_name is 1-based while the SearchResultList tables are taken 0-based,
                // hence ii - 1; the n-th name is paired with table n-1.
                for (int ii = 1; ii <= bukken_cnt; ii++)
                {
                    // Each name group in the CSV is a blank line, the quoted name, one header
                    // line, then one line per property row.
                    sr1.WriteLine("");
                    sr1.WriteLine("\"" + bukken_name[ii].ToString() + "\"");
                    // The header call must run first, because it sets count_detail_item, which
                    // get_nippo_detail_data uses to find where each row ends.
                    count_detail_item = 0;

                    if (get_nippo_detail_header(ii - 1) == false)
                    {
                        sr1_log.WriteLine(DateTime.Now + ": (" + Frm_Start.KJ_idx + ") 検索詳細ヘッダの取得中にエラーが発生し、処理を中断しました。");
                        return false;
                    }

                    if (get_nippo_detail_data(ii - 1) == false)
                    {
                        sr1_log.WriteLine(DateTime.Now + ": (" + Frm_Start.KJ_idx + ") 検索詳細データの取得中にエラーが発生し、処理を中断しました。");
                        return false;
                    }
                }
            }

            //検索結果一覧CSVに物件データを書き込み
            if (get_bukken_data_page(xml) == false)
            {
                // Unlike the steps above, this failure returns without a log line here.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Collects the trimmed text of every div inside rows of class "bukkenName-height" into
        /// bukken_name[1..n] and stores n in bukken_cnt. A page with none returns true with
        /// bukken_cnt 0, so the caller writes no name groups.
        /// </summary>
        private bool get_bukken_name()
        {

            //物件名を配列に取得。のこりの処理はそのまま使用する。
            //日報明細を分割して処理
            var elements10 = from element in xml.Descendants(ns + "tr")
                             where
                                (
                                element.Attribute("class") != null &&
                                element.Attribute("class").Value == "bukkenName-height"
                                )
                             from child_element in element.Descendants(ns + "div")
                             select child_element;

            int iCountitems = elements10.Count();

            // The limit of 10 is checked before anything is stored: e.g. 11 divs returns false
            // with bukken_name and bukken_cnt untouched and no log line from this method.
            if (iCountitems <= 10)
            {
                int ii = 0;
                foreach (XElement elm in elements10)
                {
                    ii++;
                    if (ii <= 10)
                    {
                        //ここで配列に入れる。
                        bukken_name[ii] = elm.Value.Trim();
                    }
                    else
                    {
                        sr1_log.WriteLine(DateTime.Now + ": (" + Frm_Start.KJ_idx + ") 物件名取得数のオーバーエラー");
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }


            bukken_cnt = iCountitems;

            return true;
        }

        /// <summary>
        /// Writes the th cells of the header rows (class "reinsColor detail-height") in the num-th
        /// SearchResultList table as quoted CSV, and records the cell count in count_detail_item.
        /// ElementAt throws when the page has fewer than num + 1 such tables; no header cells
        /// returns false and leaves count_detail_item at 0.
        /// </summary>
        private bool get_nippo_detail_header(int num)
        {
            //日報明細を分割して処理
            var elements10 = from element in xml.Descendants(ns + "table").Where(e => e.Attribute("id") != null && e.Attribute("id").Value == "SearchResultList").ElementAt(num).Descendants(ns + "tr")
                             where
                                (
                                    element.Attribute("class") != null &&
                                    element.Attribute("class").Value == "reinsColor detail-height"
                                )
                             from child_element in element.Descendants(ns + "th")
                             select child_element;

            int iCountitems = elements10.Count();
            int ii;
            if (iCountitems > 0)
            {
                ii = 0;
                foreach (XElement elm in elements10)
                {
                    ii++;
                    // Because the modulus is the total cell count, only the last cell (ii ==
                    // iCountitems) ends the line: e.g. 5 cells give four comma-terminated fields
                    // and one WriteLine, so all matched header cells form a single line with CRLFs
                    // and twelve-space runs removed.
                    if (ii % (iCountitems) != 0)
                    {
                        //物件データをCSVに書き込み
                        sr1.Write("\"" + elm.Value.Replace("\r\n", "").Replace("            ", "").Trim() + "\",");
                    }
                    else
                    {
                        //物件データをCSVに書き込み
                        sr1.WriteLine("\"" + elm.Value.Replace("\r\n", "").Replace("            ", "").Trim() + "\"");
                    }
                }
            }
            else
            {
                return false;
            }

            count_detail_item = iCountitems;

            return true;
        }

        /// <summary>
        /// Flattens the td cells of every data row (class "reinsBackColor detail-height", with or
        /// without " even") in the num-th SearchResultList table and writes them as CSV lines,
        /// taking each cell's column from its running index. Each data row is assumed to have
        /// count_detail_item + 1 cells, one more than the header line, so the header call for the
        /// same table must run first. No data cells returns false.
        /// </summary>
        private bool get_nippo_detail_data(int num)
        {
            //日報明細を分割して処理
            var elements1 = from element in xml.Descendants(ns + "table").Where(e => e.Attribute("id") != null && e.Attribute("id").Value == "SearchResultList").ElementAt(num).Descendants(ns + "tr")
                            where
                            (
                                element.Attribute("class") != null &&
                                (
                                element.Attribute("class").Value == "reinsBackColor detail-height" ||
                                element.Attribute("class").Value == "reinsBackColor detail-height even"
                                )
                            )
                            from child_element in element.Descendants(ns + "td")
                            select child_element;

            int iCountitems = elements1.Count();

            if (iCountitems > 0)
            {
                int ii = 0;
                foreach (XElement elm in elements1)
                {
                    ii++;
                    // p = ii % (count_detail_item + 1) is the 1-based column, with 0 meaning the
                    // row's last cell: e.g. with 30 header cells the divisor is 31, so ii = 31
                    // ends the first line and ii = 33 is column 2 of the second row.
                    if (ii % (count_detail_item + 1) != 0)
                    {
                        // Column 14 gets no value and no separator, so when that column exists the
                        // CSV line has one field fewer than the row; the checks for 14 and 28 only
                        // take effect when count_detail_item + 1 is larger than them.
                        if (ii % (count_detail_item + 1) == 14)
                        {
                            //情報公開区分は書き込みしない
                        }
                        else if (ii % (count_detail_item + 1) == 2)
                        {
                            //属性を書き込み
                            if (elm.ToString().IndexOf("zumen.gif") >= 0 || elm.ToString().IndexOf("gazou.gif") >= 0 || elm.ToString().IndexOf("gaiyou.gif") >= 0)
                            {
                                // Column 2 becomes marks for the icons found in the cell's markup,
                                // always in the order 図, 画, 概 joined by ・: e.g. zumen.gif and
                                // gaiyou.gif give "図・概"; a cell with none of the three images
                                // falls back to its text.
                                string stratt = "";
                                if (elm.ToString().IndexOf("zumen.gif") >= 0)
                                {
                                    stratt = "図";
                                }
                                if (elm.ToString().IndexOf("gazou.gif") >= 0)
                                {
                                    if (stratt == "")
                                    {
                                        stratt = "画";
                                    }
                                    else
                                    {
                                        stratt = stratt + "・画";
                                    }
                                }
                                if (elm.ToString().IndexOf("gaiyou.gif") >= 0)
                                {
                                    if (stratt == "")
                                    {
                                        stratt = "概";
                                    }
                                    else
                                    {
                                        stratt = stratt + "・概";
                                    }
                                }
                                sr1.Write("\"" + stratt + "\",");
                            }
                            else
                            {
                                sr1.Write("\"" + elm.Value.Replace("\"", "\"\"").Trim() + "\",");
                            }
                        }
                        else if (ii % (count_detail_item + 1) == 3)
                        {
                            //物件No.を書き込み
                            sr1.Write("\"" + elm.Value.Trim() + "\",");

                            //Excelで書き込んだ物件No.からハイパーリンク作成に配列に残しておく
                            bukken_no_cnt++;
                            // The counter is bumped before use, so both arrays fill from index 1
                            // in page order across all name groups of the page.
                            bukken_no[bukken_no_cnt] = elm.Value.Trim();

                            // num is 0-based and bukken_name is 1-based, so num + 1 is the name of
                            // this row's group; bukken_title[k] pairs with bukken_no[k].
                            bukken_title[bukken_no_cnt] = bukken_name[num + 1].Trim();
                        }
                        else if (ii % (count_detail_item + 1) == 6)
                        {
                            //登録年月を書き込み
                            sr1.Write("\"" + elm.Value.Replace("\"", "\"\"").Trim().Replace("　", "") + "\",");
                        }
                        else if (ii % (count_detail_item + 1) == 28)
                        {
                            //設備を書き込み
                            sr1.Write("\"" + elm.Value.Replace("\"", "\"\"").Trim().Replace("\u00A0", "") + "\",");
                        }
                        else
                        {
                            sr1.Write("\"" + elm.Value.Replace("\"", "\"\"").Trim() + "\",");
                        }
                    }
                    else
                    {
                        //物件データをCSVに書き込み
                        sr1.WriteLine("\"" + elm.Value.Replace("\"", "\"\"").Trim() + "\"");
                        // The row's last cell ends the line and adds one to bukken_soukensu, which
                        // this method never resets, so the count keeps growing across tables and
                        // pages.
                        bukken_soukensu++;
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Replays saved search condition KJ_idx from table JyoukenHozon onto Browser1's current
        /// document in five passes: radio buttons, single selects, text inputs, checkboxes, then
        /// hidden inputs. Each pass reads its rows in idx order and scans every INPUT or SELECT for
        /// a matching name, so a text, select or hidden control named in several rows ends with the
        /// last row's value. Each pass opens the one shared connection and closes it and its reader
        /// in finally so the next pass can open it again; bRes is set only in the last finally, so
        /// a normal return always gives true.
        /// </summary>
        private bool Jyouken_Fukugen_from_DB(int KJ_idx)
        {
            bool bRes = false;
            System.Data.SqlServerCe.SqlCeConnection cnn = new System.Data.SqlServerCe.SqlCeConnection(ReinsKensaku2011.Properties.Settings.Default.AppData);
            System.Data.SqlServerCe.SqlCeCommand cmd = null;
            System.Data.SqlServerCe.SqlCeDataReader reader = null;

            //ラジオボタンの復元
            try
            {
                cmd = new System.Data.SqlServerCe.SqlCeCommand(
                    "SELECT Elm_Name, Elm_Value, Elm_Checked FROM " +
                    "JyoukenHozon " +
                    "WHERE Elm_TagName = 'INPUT' AND Elm_Type = 'radio' AND KJ_idx = @KJ_idx ORDER BY idx"
                    , cnn);
                cmd.Parameters.AddWithValue("@KJ_idx", KJ_idx);
                cmd.Connection.Open();
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    for (int ii = 0; ii < Browser1.Document.GetElementsByTagName("INPUT").Count; ii++)
                    {
                        if (Browser1.Document.GetElementsByTagName("INPUT")[ii].Name == reader.GetString(0))
                        {
                            // Radios in a group share a name, so the stored value picks which
                            // button of the group this row is about.
                            if (Browser1.Document.GetElementsByTagName("INPUT")[ii].GetAttribute("value") == reader.GetString(1))
                            {
                                // Elm_Checked is compared with the exact string "True"; any other
                                // text, including "true", clears the check.
                                if (reader.GetString(2) == "True")
                                {
                                    Browser1.Document.GetElementsByTagName("INPUT")[ii].SetAttribute("checked", "True");
                                    // onclick runs the page's script as a user click would;
                                    // because this pass comes before the text, checkbox and hidden
                                    // passes, any field changes made by those handlers happen
                                    // before the stored values for those fields are written.
                                    Browser1.Document.GetElementsByTagName("INPUT")[ii].RaiseEvent("onclick");
                                }
                                else
                                {
                                    Browser1.Document.GetElementsByTagName("INPUT")[ii].SetAttribute("checked", "");
                                }
                            }
                        }

                    }
                }
            }
            finally
            {
                reader.Close();
                cnn.Close();
            }

            //セレクトボックスの復元
            try
            {
                cmd = new System.Data.SqlServerCe.SqlCeCommand(
                "SELECT Elm_Name, Elm_Value FROM " +
                "JyoukenHozon " +
                "WHERE Elm_TagName = 'SELECT' AND Elm_Type = 'select-one' AND KJ_idx = @KJ_idx ORDER BY idx"
                , cnn);
                cmd.Parameters.AddWithValue("@KJ_idx", KJ_idx);
                cmd.Connection.Open();
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    for (int ii = 0; ii < Browser1.Document.GetElementsByTagName("SELECT").Count; ii++)
                    {
                        if (Browser1.Document.GetElementsByTagName("SELECT")[ii].Name == reader.GetString(0))
                        {
                            // Setting value and then raising onchange selects the option with that
                            // value and runs the page's change handler, as a user's choice would.
                            Browser1.Document.GetElementsByTagName("SELECT")[ii].SetAttribute("value", reader.GetString(1));
                            Browser1.Document.GetElementsByTagName("SELECT")[ii].RaiseEvent("onchange");
                        }
                    }
                }
            }
            finally
            {
                reader.Close();
                cnn.Close();
            }

            try
            {
                cmd = new System.Data.SqlServerCe.SqlCeCommand(
                    "SELECT Elm_Name, Elm_Value FROM " +
                    "JyoukenHozon WHERE " +
                    "Elm_TagName = 'INPUT' AND Elm_Type = 'text' AND KJ_idx = @KJ_idx ORDER BY idx"
                    , cnn);
                cmd.Parameters.AddWithValue("@KJ_idx", KJ_idx);
                cmd.Connection.Open();
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    for (int ii = 0; ii < Browser1.Document.GetElementsByTagName("INPUT").Count; ii++)
                    {
                        if (Browser1.Document.GetElementsByTagName("INPUT")[ii].Name == reader.GetString(0))
                        {
                            Browser1.Document.GetElementsByTagName("INPUT")[ii].SetAttribute("value", reader.GetString(1));
                        }
                    }
                }
            }
            finally
            {
                reader.Close();
                cnn.Close();
            }

            //チェックボックスの復元
            try
            {
                cmd = new System.Data.SqlServerCe.SqlCeCommand(
                    "SELECT Elm_Name, Elm_Value, Elm_Checked FROM " +
                    "JyoukenHozon WHERE " +
                    "Elm_TagName = 'INPUT' AND Elm_Type = 'checkbox' AND KJ_idx = @KJ_idx ORDER BY idx"
                    , cnn);
                cmd.Parameters.AddWithValue("@KJ_idx", KJ_idx);
                cmd.Connection.Open();
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    for (int ii = 0; ii < Browser1.Document.GetElementsByTagName("INPUT").Count; ii++)
                    {
                        // Checkboxes match on name only, unlike radios, so every INPUT with this
                        // name gets the stored checked state.
                        if (Browser1.Document.GetElementsByTagName("INPUT")[ii].Name == reader.GetString(0))
                        {
                            if (reader.GetString(2) == "True")
                            {
                                Browser1.Document.GetElementsByTagName("INPUT")[ii].SetAttribute("checked", "True");
                            }
                            else
                            {
                                Browser1.Document.GetElementsByTagName("INPUT")[ii].SetAttribute("checked", "");
                            }
                        }
                    }
                }
            }
            finally
            {
                reader.Close();
                cnn.Close();
            }

            //隠しフィールドの復元
            try
            {
                cmd = new System.Data.SqlServerCe.SqlCeCommand(
                "SELECT Elm_Name, Elm_Value FROM " +
                    "JyoukenHozon WHERE " +
                    "Elm_TagName = 'INPUT' AND Elm_Type = 'hidden' AND KJ_idx = @KJ_idx ORDER BY idx"
                    , cnn);
                cmd.Parameters.AddWithValue("@KJ_idx", KJ_idx);
                cmd.Connection.Open();
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // senimotoKubun and returnUrl keep whatever the current page set; every other
                    // saved hidden value is written back.
                    if ((reader.GetString(0) != "senimotoKubun") && (reader.GetString(0) != "returnUrl"))
                    {
                        for (int ii = 0; ii < Browser1.Document.GetElementsByTagName("INPUT").Count; ii++)
                        {
                            if (Browser1.Document.GetElementsByTagName("INPUT")[ii].Name == reader.GetString(0))
                            {
                                Browser1.Document.GetElementsByTagName("INPUT")[ii].SetAttribute("value", reader.GetString(1));
                            }
                        }
                    }
                }
            }
            finally
            {
                reader.Close();
                cnn.Close();
                bRes = true;
            }

            return bRes;
        }

        /// <summary>
        /// Running end here closes the writers, which flushes their buffers, and renames the sr4
        /// file before the form goes away.
        /// </summary>
        private void Frm_KensakuGet_FormClosing(object sender, FormClosingEventArgs e)
        {
            end();
        }

        /// <summary>
        /// Closes and clears the four writers, then publishes the sr4 output by renaming its '$'
        /// working file.
        /// </summary>
        public void end()
        {
            // Writers are set to null after closing, so calling end a second time skips them.
            if (sr1 != null)
            {
                sr1.Close();
                sr1.Dispose();
                sr1 = null;
            }

            if (sr1_log != null)
            {
                sr1_log.Close();
                sr1_log.Dispose();
                sr1_log = null;
            }

            if (sr2 != null)
            {
                sr2.Close();
                sr2.Dispose();
                sr2 = null;
            }

            if (sr4 != null)
            {
                sr4.Close();
                sr4.Dispose();
                sr4 = null;
            }
            // CSV4 not opened (init failed) or already renamed: nothing to publish.
            else return;

            // Both names come from csvPath4 with ".csv" replaced by "(KJ_idx).csv", and the
            // working file has '$' before the file name: e.g. out\list.csv with KJ_idx 3 gives
            // out\$list(3).csv, moved to out\list(3).csv.
            string orgFile = Path.Combine(Path.GetDirectoryName(ReinsKensaku2011.Properties.Settings.Default.csvPath4.Replace(".csv", "(" + Frm_Start.KJ_idx + ").csv")), '$' + Path.GetFileName(ReinsKensaku2011.Properties.Settings.Default.csvPath4.Replace(".csv", "(" + Frm_Start.KJ_idx + ").csv")));
            string newFile = Path.Combine(Path.GetDirectoryName(ReinsKensaku2011.Properties.Settings.Default.csvPath4.Replace(".csv", "(" + Frm_Start.KJ_idx + ").csv")), Path.GetFileName(ReinsKensaku2011.Properties.Settings.Default.csvPath4.Replace(".csv", "(" + Frm_Start.KJ_idx + ").csv")));

            // File.Move throws when the target already exists, so an earlier output of the same
            // name is deleted first.
            if (System.IO.File.Exists(newFile) == true)
            {
                System.IO.File.Delete(newFile);
            }

            System.IO.File.Move(orgFile, newFile);

        }

        private void Frm_KensakuGet_FormClosed(object sender, FormClosedEventArgs e)
        {
            // end has already run in FormClosing, so only the form itself is released here.
            this.Dispose();
        }

        /// <summary>
        /// Converts one property detail page: it reorders the page tail, parses the page into xml
        /// and ns as henkan_syori does, writes the search title to sr2 once, then appends the
        /// detail to sr2 and to sr4. sr2 is handled first, so when it fails nothing is written to
        /// sr4 for this page.
        /// </summary>
        public bool henkan_syori2(string str)
        {
            //物件詳細ページ
            //2013.9.26 20:59 id＝infForm の閉じタグを公開できない際にsgmReaderでformを二つネストすることがnetFrameWork4.0になったら不可能となったため、
            //物件詳細の最後の閉じタグ部分を前に移動しxmlの解析時に最後までformタグをネストさせないように修正するための行
            string henkan1;
            // The match is exact, including CRLF line ends and the script text, so a page whose
            // tail differs in any character is parsed unchanged.
            henkan1 = str.Replace("</form>\r\n</body>\r\n</html>\r\n<script type=\"text/javascript\">\r\n<!--\r\ncallEvent();\r\n-->\r\n</script>\r\n", "<script type=\"text/javascript\">\r\n<!--\r\ncallEvent();\r\n-->\r\n</script>\r\n</form>\r\n</body>\r\n</html>\r\n");

            TextReader tr = new StringReader(henkan1);

            //TextReaderをSgmlReaderに変換
            Sgml.SgmlReader sgmlReader = new Sgml.SgmlReader();
            sgmlReader.DocType = "HTML";
            sgmlReader.WhitespaceHandling = WhitespaceHandling.All;
            sgmlReader.CaseFolding = Sgml.CaseFolding.ToLower;
            sgmlReader.InputStream = tr;

            //SgmlReaderをXDocumentに変換
            xml = XDocument.Load(sgmlReader);

            //XML 名前空間
            ns = xml.Root.Name.Namespace;


            // kensaku2_cnt does for sr2 what kensaku_cnt does for sr1: the title, chosen from
            // KJ_idx the same way, is written only while it is 0.
            if (kensaku2_cnt == 0)
            {
                string strKensaku = "";
                switch (Frm_Start.KJ_idx)
                {
                    case 1:
                        strKensaku = Properties.Settings.Default.kensaku_NM1;
                        break;
                    case 2:
                        strKensaku = Properties.Settings.Default.kensaku_NM2;
                        break;
                    case 3:
                        strKensaku = Properties.Settings.Default.kensaku_NM3;
                        break;
                    case 4:
                        strKensaku = Properties.Settings.Default.kensaku_NM4;
                        break;
                    case 5:
                        strKensaku = Properties.Settings.Default.kensaku_NM5;
                        break;
                    case 6:
                        strKensaku = Properties.Settings.Default.kensaku_NM6;
                        break;
                    case 7:
                        strKensaku = Properties.Settings.Default.kensaku_NM7;
                        break;
                    case 8:
                        strKensaku = Properties.Settings.Default.kensaku_NM8;
                        break;
                    case 9:
                        strKensaku = Properties.Settings.Default.kensaku_NM9;
                        break;
                    case 10:
                        strKensaku = Properties.Settings.Default.kensaku_NM10;
                        break;
                    case 11:
                        strKensaku = Properties.Settings.Default.kensaku_NM11;
                        break;
                    case 12:
                        strKensaku = Properties.Settings.Default.kensaku_NM12;
                        break;
                    case 13:
                        strKensaku = Properties.Settings.Default.kensaku_NM13;
                        break;
                    case 14:
                        strKensaku = Properties.Settings.Default.kensaku_NM14;
                        break;
                    case 15:
                        strKensaku = Properties.Settings.Default.kensaku_NM15;
                        break;
                    case 16:
                        strKensaku = Properties.Settings.Default.kensaku_NM16;
                        break;
                    
                }


                sr2.WriteLine("\"" + strKensaku + "\"");
                kensaku2_cnt = 1;
            }

            // get_bukken_syousai writes its header to sr2 on every call, while
            // get_bukken_syousai_all writes the sr4 header only once.
            if (get_bukken_syousai(sr2, xml) == false)
            {
                return false;
            }

            if (get_bukken_syousai_all(sr4, xml) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Cleans a text value under two settings, each active only when its value is exactly "ON":
        /// runs of half-width spaces become one ("a   b" gives "a b"), and CR and LF are dropped
        /// with nothing in their place ("a\r\nb" gives "ab"). With both settings off, the string is
        /// returned as given.
        /// </summary>
        private string henkan_hukusuu_space(string str)
        {
            //2014/05/01物件詳細の情報の中に複数半角スペースが入っていたため置き換え
            //2014/05/01 インターネット向けに新設備の名称で情報提供可能かの情報はCSVにおかしな文字列が入るため空白をつぶすだけのメソッド追加
            if (ReinsKensaku2011.Properties.Settings.Default.setsubi_hankaku == "ON")
            {
                str = Regex.Replace(str, " +", " ");
            }

            //2015/06/08 改行だけを入力しない設定
            if (ReinsKensaku2011.Properties.Settings.Default.setsubi_no_kaigyou == "ON")
            {
                str = str.Replace("\r", "").Replace("\n", "");
            }

            return str;
        }

        /// <summary>
        /// Writes the detail header and then one data row to the given writer, returning false when
        /// either step fails or throws.
        /// </summary>
        private bool get_bukken_syousai(StreamWriter sr, XDocument xmldoc)
        {
            try
            {
                if (get_bukken_syousai_header(sr, xml) == false)
                {
                    return false;
                }

                // A row that fails part way is cut off again, so the file keeps whole rows only.
                sr.Flush();
                // Flushing first makes BaseStream.Length include all text written so far, so
                // row_start marks where this row begins.
                long row_start = sr.BaseStream.Length;
                if (get_bukken_syousai_data(sr, xml) == false)
                {
                    // The second flush pushes the partial row out of the writer's buffer; without
                    // it, SetLength would cut the file and the buffered text would still be
                    // written after it. SetLength needs a seekable stream such as a file.
                    sr.Flush();
                    sr.BaseStream.SetLength(row_start);
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same as get_bukken_syousai, for the all-items output, except that the header is written
        /// only while kensaku4_cnt is 0.
        /// </summary>
        private bool get_bukken_syousai_all(StreamWriter sr, XDocument xmldoc)
        {
            try
            {
                if (kensaku4_cnt == 0)
                {
                    if (get_bukken_syousai_header_all(sr, xml) == false)
                    {
                        return false;
                    }
                    // Set only after the header is written without failure, so a failed header is
                    // tried again on the next page.
                    kensaku4_cnt = 1;
                }

                // As in get_bukken_syousai, a row that fails part way is cut off again.
                sr.Flush();
                long row_start = sr.BaseStream.Length;
                if (get_bukken_syousai_data_all(sr, xml) == false)
                {
                    sr.Flush();
                    sr.BaseStream.SetLength(row_start);
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
