/*
 * Writes one property's detail record as CSV text into a caller-supplied StreamWriter, in two
 * separate steps. One method writes the fixed row of column names. The other pulls cell text out
 * of an XDocument of the detail page and writes the matching values. Both wrap every field in
 * double quotes, end it with a comma and never write a line break, so ending the row and opening
 * or closing the writer are left to the caller. Values are tied to columns only by position, and
 * each method returns false instead of throwing, leaving whatever it already wrote in the stream.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices; //win32apiのdllimport用
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Linq;
using Form = System.Windows.Forms.Form;
using HtmlDocument = HtmlAgilityPack.HtmlDocument;


namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
        #region CSVファイル 詳細一時的保存 ヘッダ部のみを新規に保存する場合

        /// <summary>
        /// CSVファイルの保存時項目名を書き込む(売却以外では使わない専任変更のため項目名は売却と同じにする)
        /// </summary>
        /// <param name="sr"></param>
        /// <returns></returns>
        private bool get_bukken_syousai_header_for_urigaizen(StreamWriter sr)
        {

            // The whole header is written inside one try block. If any Write throws, for example
            // on a closed writer or an I/O error, the catch returns false, and the column names
            // written up to that point stay in the writer.
            try
            {

                // Each name is written as a quoted field followed by a comma, with no newline. The
                // comma after the last name is written too, which matches the data method, where
                // every value also ends with a comma.
                sr.Write("\"データ種類\",");//1
                sr.Write("\"物件種別\",");
                sr.Write("\"物件種目\",");
                sr.Write("\"物件番号\",");
                sr.Write("\"登録年月日\",");

                sr.Write("\"更新年月日\",");
                sr.Write("\"価格\",");
                sr.Write("\"うち価格消費税\",");
                sr.Write("\"直前価格\",");
                sr.Write("\"担当１　問合せ担当者\",");
                sr.Write("\"問合せ電話番号\",");

                sr.Write("\"Ｅメールアドレス\",");
                sr.Write("\"取引主任者\",");
                sr.Write("\"担当２　問合せ担当者\",");
                // 問合せ電話番号 and Ｅメールアドレス appear once per contact person, so a reader of this CSV has
                // to identify columns by position rather than by name. The same holds for the
                // repeated 面積, 履歴, 距離, 時間 and 金額 names further down.
                sr.Write("\"問合せ電話番号\",");
                sr.Write("\"Ｅメールアドレス\",");

                sr.Write("\"会員番号\",");
                sr.Write("\"会員名\",");
                sr.Write("\"支店名\",");
                sr.Write("\"代表電話番号\",");
                sr.Write("\"代表FAX番号\",");

                sr.Write("\"所属団体\",");
                sr.Write("\"所属支部\",");
                sr.Write("\"免許番号\",");
                sr.Write("\"地勢\",");
                sr.Write("\"面積計測方式\",");

                sr.Write("\"土地面積\",");
                sr.Write("\"私道面積\",");
                sr.Write("\"私道負担\",");
                sr.Write("\"負担割合\",");
                sr.Write("\"面積割合\",");

                sr.Write("\"敷地延長\",");
                sr.Write("\"セットバック区分\",");
                sr.Write("\"後退距離\",");
                sr.Write("\"セットバック面積\",");
                sr.Write("\"建物面積１\",");

                sr.Write("\"建物面積２\",");
                sr.Write("\"建物面積　１Ｆ\",");

                sr.Write("\"２Ｆ\",");
                sr.Write("\"３Ｆ\",");
                sr.Write("\"その他\",");
                // Numbered items are written as a label column followed by a value column, so
                // ［１］/面積 and ［２］/面積 form two pairs. The 増改築 history below follows the same pattern
                // with three 年月/履歴 pairs.
                sr.Write("\"部分面積　［１］\",");
                sr.Write("\"面積\",");
                sr.Write("\"［２］\",");
                sr.Write("\"面積\",");
                sr.Write("\"建物構造\",");

                sr.Write("\"新築中古区分\",");
                sr.Write("\"地上階層\",");
                sr.Write("\"地下階層\",");
                sr.Write("\"築年月\",");
                sr.Write("\"増改築\",");
                sr.Write("\"［１］年月\",");
                sr.Write("\"履歴\",");
                sr.Write("\"［２］年月\",");
                sr.Write("\"履歴\",");
                sr.Write("\"［３］年月\",");
                sr.Write("\"履歴\",");


                sr.Write("\"間取\",");
                sr.Write("\"納戸数\",");
                sr.Write("\"接道状況\",");
                sr.Write("\"接道舗装\",");

                // Each road frontage ［n］ adds five columns (種別, 位置指定, 接面, 方向, 幅員), and four such
                // blocks follow in order. Adding or removing a column here moves every later
                // column, so the data method's indexes would have to move by the same amount.
                sr.Write("\"［１］種別\",");
                sr.Write("\"位置指定\",");
                sr.Write("\"接面\",");
                sr.Write("\"方向\",");
                sr.Write("\"幅員\",");

                sr.Write("\"［２］種別\",");
                sr.Write("\"位置指定\",");
                sr.Write("\"接面\",");
                sr.Write("\"方向\",");
                sr.Write("\"幅員\",");

                sr.Write("\"［３］種別\",");
                sr.Write("\"位置指定\",");
                sr.Write("\"接面\",");
                sr.Write("\"方向\",");
                sr.Write("\"幅員\",");

                sr.Write("\"［４］種別\",");
                sr.Write("\"位置指定\",");
                sr.Write("\"接面\",");
                sr.Write("\"方向\",");
                sr.Write("\"幅員\",");


                sr.Write("\"現況\",");
                sr.Write("\"完成予定年月\",");
                sr.Write("\"土地権利\",");
                sr.Write("\"付帯権利\",");
                sr.Write("\"借地料\",");

                sr.Write("\"借地期間\",");
                sr.Write("\"借地期限\",");
                sr.Write("\"造作譲渡金\",");
                sr.Write("\"定借権利金\",");
                sr.Write("\"定借保証金\",");

                sr.Write("\"定借敷金\",");
                sr.Write("\"国土法届出\",");


                // The zoning and legal-restriction columns start here. Their order has to match
                // the order in which the data method reads cells, since nothing but position links
                // a value to its name.
                sr.Write("\"用途地域１\",");
                sr.Write("\"用途地域２\",");

                sr.Write("\"地目\",");
                sr.Write("\"現況地目\",");
                sr.Write("\"都市計画\",");
                sr.Write("\"地域地区\",");
                sr.Write("\"建ぺい率\",");

                sr.Write("\"容積率\",");
                sr.Write("\"容積率の制限内容\",");
                sr.Write("\"その他法令上の制限\",");
                sr.Write("\"再建築\",");
                sr.Write("\"建築確認区分\",");

                sr.Write("\"建築確認番号\",");
                sr.Write("\"所在地１\",");
                sr.Write("\"所在地２\",");
                sr.Write("\"所在地３\",");
                sr.Write("\"建物名\",");
                sr.Write("\"その他所在地表示\",");

                // Route 1 has two extra columns (その他交通手段 and 交通) that routes 2 and 3 lack. The
                // three route blocks are therefore not the same width: ten columns for the first,
                // eight for each of the others.
                sr.Write("\"交通１　沿線名\",");
                sr.Write("\"駅名\",");
                sr.Write("\"駅より徒歩\",");
                sr.Write("\"駅より車\",");
                sr.Write("\"駅よりバス\",");
                sr.Write("\"バス停より徒歩\",");
                sr.Write("\"バス路線名\",");
                sr.Write("\"バス停名称\",");
                sr.Write("\"その他交通手段\",");
                sr.Write("\"交通\",");

                sr.Write("\"交通２　沿線名\",");
                sr.Write("\"駅名\",");
                sr.Write("\"駅より徒歩\",");
                sr.Write("\"駅より車\",");
                sr.Write("\"駅よりバス\",");

                sr.Write("\"バス停より徒歩\",");
                sr.Write("\"バス路線名\",");
                sr.Write("\"バス停名称\",");
                sr.Write("\"交通３　沿線名\",");
                sr.Write("\"駅名\",");

                sr.Write("\"駅より徒歩\",");
                sr.Write("\"駅より車\",");
                sr.Write("\"駅よりバス\",");
                sr.Write("\"バス停より徒歩\",");
                sr.Write("\"バス路線名\",");

                sr.Write("\"バス停名称\",");
                sr.Write("\"設備・条件\",");
                sr.Write("\"設備フリースペース\",");
                sr.Write("\"条件フリースペース\",");
                // Surroundings are written as five triples of name, 距離 and 時間. The first triple's
                // name column carries the group title 周辺環境 together with ［１］.
                sr.Write("\"周辺環境［１］\",");

                sr.Write("\"距離\",");
                sr.Write("\"時間\",");
                sr.Write("\"［２］\",");
                sr.Write("\"距離\",");
                sr.Write("\"時間\",");

                sr.Write("\"［３］\",");
                sr.Write("\"距離\",");
                sr.Write("\"時間\",");
                sr.Write("\"［４］\",");
                sr.Write("\"距離\",");

                sr.Write("\"時間\",");
                sr.Write("\"［５］\",");
                sr.Write("\"距離\",");
                sr.Write("\"時間\",");
                sr.Write("\"駐車場在否\",");

                sr.Write("\"距離\",");
                sr.Write("\"形式\",");
                sr.Write("\"屋根状況\",");
                sr.Write("\"月額\",");
                sr.Write("\"うち消費税\",");

                sr.Write("\"月額２\",");
                sr.Write("\"敷金\",");
                sr.Write("\"礼金\",");
                // In the three fee lists, 施設費用 has three label/金額 pairs, and its first label
                // doubles as the group title. その他一時金 is its own column, followed by five pairs.
                // その他月額費 is also its own column, followed by two pairs.
                sr.Write("\"施設費用［１］\",");
                sr.Write("\"金額\",");

                sr.Write("\"［２］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［３］\",");
                sr.Write("\"金額\",");
                sr.Write("\"その他一時金\",");

                sr.Write("\"［１］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［２］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［３］\",");

                sr.Write("\"金額\",");
                sr.Write("\"［４］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［５］\",");
                sr.Write("\"金額\",");

                sr.Write("\"その他月額費\",");
                sr.Write("\"［１］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［２］\",");
                sr.Write("\"金額\",");

                // The transaction columns from 施主 through 図面有無 close the header. 図面有無 is the final
                // field, and its trailing comma is still written.
                sr.Write("\"施主\",");
                sr.Write("\"施工会社名\",");
                sr.Write("\"取引態様\",");
                sr.Write("\"報酬形態\",");
                sr.Write("\"取引状況\",");

                sr.Write("\"取引状況の補足\",");
                sr.Write("\"取引条件の有効期限\",");
                sr.Write("\"媒介契約年月日\",");
                sr.Write("\"手数料割合\",");
                sr.Write("\"手数料\",");

                sr.Write("\"想定利回り\",");
                sr.Write("\"オーナーチェンジ\",");
                sr.Write("\"広告転載区分\",");
                sr.Write("\"物件概要書作成可否\",");
                sr.Write("\"引渡時期\",");

                sr.Write("\"引渡年月\",");

                sr.Write("\"引渡旬\",");
                sr.Write("\"備考１\",");

                sr.Write("\"備考２\",");
                sr.Write("\"備考３\",");

                sr.Write("\"備考４\",");
                sr.Write("\"自社管理欄\",");
                sr.Write("\"図面有無\",");

                // Reaching this point means every Write call returned normally. This method does
                // not flush the writer, so the text may still be in its buffer when true is
                // returned.
                return true;
            }
            catch
            {
                // The exception is swallowed without its details, so the caller only sees false
                // and cannot tell which column failed.
                return false;

            }
        }
        #endregion

        #region CSVファイル 詳細一時的保存 データ欄のみ保存の場合

        /// <summary>
        /// 売買一覧(売却ファイルをベースに使用可能な部分は変更ソースを使用
        /// </summary>
        /// <returns></returns>
        private bool get_bukken_syousai_data_for_urigaiichi(StreamWriter sr, XDocument xmldoc)
        {
            // The query, the index reads and all the writes share one try block. A missing cell or
            // an I/O error anywhere ends the row early, keeps the fields already written, and
            // returns false.
            try
            {

                // Selects text cells in three nested steps. First come tables whose trimmed class
                // is exactly "condtionBox TableSubCategory", then inner tables beneath them whose
                // trimmed class is exactly "TableSubCategoryDetail", then td cells beneath those
                // whose trimmed class is "reinsBackColor" or "reinsBackColor1". A td with no class
                // attribute, or with any other class string such as a longer class list, is
                // dropped. Element names are combined with ns, so elements must be in that
                // namespace to match. Each cell's text has every double quote doubled, so 12"3
                // becomes 12""3 and can sit safely inside the quotes added below.
                var query =
                    from e in xmldoc.Descendants(ns + "table")
                    where ((e.Attribute("class") != null) && (e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory"))
                    from e2 in e.Descendants(ns + "table")
                    where ((e2.Attribute("class") != null) && (e2.Attribute("class").Value.Trim() == "TableSubCategoryDetail"))
                    from e3 in e2.Descendants(ns + "td")
                    where ((e3.Attribute("class") != null) && ((e3.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory") && (e3.Attribute("class").Value.Trim() != "tdHeight1") && ((e3.Attribute("class").Value.Trim() == "reinsBackColor") || (e3.Attribute("class").Value.Trim() == "reinsBackColor1"))))
                    select e3.Value.Replace("\"", "\"\"");


                //データ出力
                sr.Write("\"" + query.ElementAt(0).Trim() + "\",");
                // The query is deferred and not buffered, so each ElementAt call enumerates it
                // again from the first cell. Index n therefore means the n-th matching cell in
                // document order, and the xmldoc must not change while these writes run. Because
                // indexes go up to 184, at least 185 matching cells are needed; fewer make
                // ElementAt throw ArgumentOutOfRangeException, which the catch turns into false.
                sr.Write("\"" + query.ElementAt(1).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(2).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(3).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(4).Trim() + "\",");

                sr.Write("\"" + query.ElementAt(5).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(6).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(7).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(8).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(9).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(10).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(11).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(12).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(13).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(14).Trim() + "\",");

                sr.Write("\"" + query.ElementAt(15).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(16).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(17).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(18).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(19).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(20).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(21).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(22).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(23).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(24).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(25).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(26).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(27).Trim() + "\",");
                // Cells 28 through 33 are trimmed and joined with no separator into a single
                // field. For example, "A", "", "B", "", "", "C" become "ABC". After this merge
                // each cell index is five ahead of the output column: index 34 goes into the
                // thirtieth field.
                sr.Write("\"" + query.ElementAt(28).Trim() + query.ElementAt(29).Trim() + query.ElementAt(30).Trim() + query.ElementAt(31).Trim() + query.ElementAt(32).Trim() + query.ElementAt(33).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(34).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(35).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(36).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(37).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(38).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(39).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(40).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(41).Trim() + "\",");
                // An empty quoted field is written without reading any cell. This column stays
                // blank, and cell 42 moves into the next column.
                sr.Write("\"\",");
                sr.Write("\"" + query.ElementAt(42).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(43).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(44).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(45).Trim() + "\",");
                // A second blank placeholder, written after cell 45. Each placeholder pushes every
                // following cell one column further right in the output.
                sr.Write("\"\",");

                sr.Write("\"" + query.ElementAt(46).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(47).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(48).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(49).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(50).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(51).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(52).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(53).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(54).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(55).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(56).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(57).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(58).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(59).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(60).Trim() + "\",");

                sr.Write("\"" + query.ElementAt(61).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(62).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(63).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(64).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(65).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(66).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(67).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(68).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(69).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(70).Trim() + "\",");

                sr.Write("\"" + query.ElementAt(71).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(72).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(73).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(74).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(75).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(76).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(77).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(78).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(79).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(80).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(81).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(82).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(83).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(84).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(85).Trim() + "\",");


                sr.Write("\"" + query.ElementAt(86).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(87).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(88).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(89).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(90).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(91).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(92).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(93).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(94).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(95).Trim() + "\",");

                sr.Write("\"" + query.ElementAt(96).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(97).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(98).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(99).Trim() + "\",");
                // COUNT_BUKKEN_NO is used as a position exactly like the literal indexes around
                // it. Whatever value it holds decides which matching cell is written in this
                // column.
                sr.Write("\"" + query.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(101).Trim() + "\",");
                // Cell 102 is trimmed and then passed through henkan_hukusuu_space before quoting.
                // It is the only cell in this method converted beyond trimming and quote doubling;
                // its quotes were already doubled by the query.
                string tmp1 = query.ElementAt(102).Trim();
                sr.Write("\"" + henkan_hukusuu_space(tmp1) + "\",");
                sr.Write("\"" + query.ElementAt(103).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(104).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(105).Trim() + "\",");


                sr.Write("\"" + query.ElementAt(106).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(107).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(108).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(109).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(110).Trim() + "\",");

                sr.Write("\"" + query.ElementAt(111).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(112).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(113).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(114).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(115).Trim() + "\",");

                sr.Write("\"" + query.ElementAt(116).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(117).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(118).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(119).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(120).Trim() + "\",");

                sr.Write("\"" + query.ElementAt(121).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(122).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(123).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(124).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(125).Trim() + "\",");

                // Cells 126, 127 and 128 are trimmed and joined directly into one field. For
                // example, "A", "B", "C" become "ABC", so three cells fill a single column.
                sr.Write("\"" + query.ElementAt(126).Trim() + query.ElementAt(127).Trim() + query.ElementAt(128).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(129).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(130).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(131).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(132).Trim() + "\",");

                sr.Write("\"" + query.ElementAt(133).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(134).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(135).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(136).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(137).Trim() + "\",");

                sr.Write("\"" + query.ElementAt(138).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(139).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(140).Trim() + "\",");
                // Cells 141 and 142 share one field, joined by the ideographic comma 、. The
                // separator is written even when a cell is empty, so "X" and "" give "X、".
                sr.Write("\"" + query.ElementAt(141).Trim() + "、" + query.ElementAt(142).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(143).Trim() + "\",");

                // Cells 144 and 145 are joined into one field in the same way, with 、 between them
                // whether or not either cell is empty.
                sr.Write("\"" + query.ElementAt(144).Trim() + "、" + query.ElementAt(145).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(146).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(147).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(148).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(149).Trim() + "\",");

                sr.Write("\"" + query.ElementAt(150).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(151).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(152).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(153).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(154).Trim() + "\",");

                sr.Write("\"" + query.ElementAt(155).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(156).Trim() + "\",");
                // A third blank placeholder between cells 156 and 157. As with the earlier ones,
                // removing or moving it would shift every later value into the wrong column.
                sr.Write("\"\",");
                sr.Write("\"" + query.ElementAt(157).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(158).Trim() + "\",");

                sr.Write("\"" + query.ElementAt(159).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(160).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(161).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(162).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(163).Trim() + "\",");

                sr.Write("\"" + query.ElementAt(164).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(165).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(166).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(167).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(168).Trim() + "\",");

                sr.Write("\"" + query.ElementAt(169).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(170).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(171).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(172).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(173).Trim() + "\",");

                sr.Write("\"" + query.ElementAt(174).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(175).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(176).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(177).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(178).Trim() + "\",");

                sr.Write("\"" + query.ElementAt(179).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(180).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(181).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(182).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(183).Trim() + "\",");

                // Cell 184 is the last one read; any later matching cells are ignored. Like every
                // other field, it ends with a comma and no line break.
                sr.Write("\"" + query.ElementAt(184).Trim() + "\",");

                // True means every indexed cell existed and was written. This method has written
                // no line break to end the row.
                return true;
            }
            catch
            {
                // Covers both a missing cell and a writer failure. The partial row already in the
                // writer is not removed.
                return false;
            }
        }
        #endregion
    }
}
