/*
 * Writes parts of a comma-separated export to a StreamWriter. One method writes a fixed row of
 * quoted Japanese column labels; the other pulls the text of selected table cells out of an
 * XDocument of a property detail page and writes them as quoted fields. Both write each field as a
 * double-quoted value followed by a comma, and neither writes a line break, so row endings and the
 * order of header and data rows are left to the caller. The data method maps fields to hard-coded
 * cell positions, so cells added, removed or reordered on the page shift every later field. Both
 * catch any exception and signal it only by returning false, leaving whatever was already written
 * in the stream.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using System.IO;
using System.Xml.Linq;
using HtmlAgilityPack;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
        #region bukken_syousai_header_for_seiyaku_urigaiichi//物件詳細・成約物件（売り外一）
        /// <summary>
        /// 物件詳細・成約物件（売り外一）のヘッダが出力されます。
        /// </summary>
        /// <param name="sr"></param>
        /// <returns></returns>
        private Boolean get_bukken_syousai_header_for_seiyaku_urigaiichi(StreamWriter sr)
        {
            // Any exception from the writer, such as a closed or disposed stream, is caught below
            // and turned into a false return instead of being thrown to the caller.
            try
            {
                // Each label is written as a literal already wrapped in double quotes with a
                // trailing comma. None of the labels contains a quote character, so no escaping is
                // needed here, unlike in the data method.
                sr.Write("\"データ種類\",");
                sr.Write("\"物件種別\",");
                sr.Write("\"物件種目\",");
                sr.Write("\"物件番号\",");
                sr.Write("\"成約年月日\",");
                sr.Write("\"更新年月日\",");
                sr.Write("\"成約価格\",");
                sr.Write("\"うち成約価格消費税\",");
                sr.Write("\"成約前価格\",");
                sr.Write("\"うち成約前価格消費税\",");
                sr.Write("\"面積計測方式\",");
                sr.Write("\"専有面積\",");
                sr.Write("\"バルコニー［テラス］面積\",");
                sr.Write("\"専用庭面積\",");
                sr.Write("\"土地共有持分面積\",");
                sr.Write("\"建物構造\",");
                sr.Write("\"新築中古区分\",");
                sr.Write("\"総戸数\",");
                sr.Write("\"棟総戸数\",");
                sr.Write("\"総棟数\",");
                sr.Write("\"地上階層\",");
                sr.Write("\"地下階層\",");
                sr.Write("\"所在階\",");
                sr.Write("\"バルコニー方向\",");
                // Several labels repeat (［１］, 履歴, 駅名, 距離, 金額 and others), so column names in this
                // header are not unique and a column can only be identified by its position.
                sr.Write("\"［１］\",");
                sr.Write("\"［２］\",");
                sr.Write("\"［３］\",");
                sr.Write("\"築年月\",");
                sr.Write("\"増改築\",");
                sr.Write("\"［１］年月\",");
                sr.Write("\"履歴\",");
                sr.Write("\"［２］年月\",");
                sr.Write("\"履歴\",");
                sr.Write("\"［３］年月\",");
                sr.Write("\"履歴\",");
                sr.Write("\"間取\",");
                sr.Write("\"部屋位置\",");
                sr.Write("\"納戸数\",");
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
                sr.Write("\"用途地域１\",");
                sr.Write("\"用途地域２\",");
                sr.Write("\"所在地１\",");
                sr.Write("\"所在地２\",");
                sr.Write("\"所在地３\",");
                sr.Write("\"建物名\",");
                sr.Write("\"部屋番号\",");
                sr.Write("\"棟番号\",");
                sr.Write("\"その他所在地表示\",");
                // The first transport group has ten labels, including その他交通手段 and 交通, while the
                // second and third groups below have eight each. Any change to one group's width
                // moves every later column.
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
                // The surrounding-environment block is five repeats of a name, 距離 and 時間 triple;
                // only the first name label carries the 周辺環境 prefix.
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
                sr.Write("\"施設費用［１］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［２］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［３］\",");
                sr.Write("\"金額\",");
                sr.Write("\"管理組合\",");
                sr.Write("\"管理形態\",");
                sr.Write("\"管理会社名\",");
                sr.Write("\"管理人状況\",");
                sr.Write("\"管理費\",");
                sr.Write("\"消費税\",");
                sr.Write("\"修繕積立金\",");
                sr.Write("\"その他一時金\",");
                // その他一時金 is followed by five ［n］/金額 pairs, and その他月額費 below by two. Adding or
                // removing a pair changes the position of every column after it.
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
                sr.Write("\"施主\",");
                sr.Write("\"施工会社名\",");
                sr.Write("\"分譲会社名\",");
                sr.Write("\"取引態様\",");
                sr.Write("\"報酬形態\",");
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
                // The last label also ends with a comma, so a parser reading this row sees one
                // extra empty column at the end. No newline is written, so the first data field
                // lands on the same line unless the caller ends the line.
                sr.Write("\"図面有無\",");
                // Reached only after all 163 label writes have succeeded.
                return true;
            }
            catch
            {
                // Labels written before the failure stay in the writer, so a false result can
                // still leave a partial header in the output.
                return false;
            }
        }
        #endregion


        #region bukken_syousai_data_for_seiyaku_chintaitochi//物件詳細・成約物件賃貸借地
        /// <summary>
        /// 物件詳細・成約物件賃貸借地
        /// </summary>
        /// <param name="sr"></param>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        private Boolean get_bukken_syousai_data_for_seiyaku_chintaitochi(StreamWriter sr, XDocument xmldoc)
        {
            // The try block covers both the query and the writes. A page with too few matching
            // cells makes ElementAt throw partway through, and that is reported as false.
            try
            {
                // Selects td cells nested in a table whose trimmed class is exactly
                // "TableSubCategoryDetail", which is itself inside a table whose trimmed class is
                // exactly "condtionBox TableSubCategory". Only cells whose class is
                // "reinsBackColor" or "reinsBackColor1" are kept. Each cell's Value is the
                // concatenated text of all its descendants, with every double quote doubled for
                // CSV. The query is deferred, so each ElementAt call below re-runs it from the
                // first table, and each one walks the document again.
                var bukken_syousai_datas =  //データ
                 from el1 in xmldoc.Descendants(ns + "table")
                 where el1.Attribute("class") != null && el1.Attribute("class").Value.Trim() == "condtionBox TableSubCategory"
                 from el2 in el1.Descendants(ns + "table")
                 where el2.Attribute("class") != null && el2.Attribute("class").Value.Trim() == "TableSubCategoryDetail"
                 from el3 in el2.Descendants(ns + "td")
                 where el3.Attribute("class") != null && el3.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" && el3.Attribute("class").Value.Trim() != "tdHeight1" && (el3.Attribute("class").Value.Trim() == "reinsBackColor" || el3.Attribute("class").Value.Trim() == "reinsBackColor1")
                 select el3.Value.Replace("\"", "\"\"");

                // Each field is the cell text, trimmed after quote doubling, wrapped in quotes and
                // followed by a comma. For example, a cell holding 5"x becomes "5""x", in the
                // output.
                sr.Write("\"" + bukken_syousai_datas.ElementAt(0).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(1).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(2).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(3).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(4).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(5).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(6).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(7).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(8).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(9).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(10).Trim() + "\",");//面積計測方式
                sr.Write("\"" + bukken_syousai_datas.ElementAt(11).Trim() + "\",");//専有面積
                // Two cells are merged into one field, with the later cell first and the earlier
                // cell in full-width parentheses. If cell 12 is A and cell 13 is B, the field is
                // "B（A）". The next two lines do the same for cells 14–15 and 16–17, so six cells
                // yield three fields.
                sr.Write("\"" + bukken_syousai_datas.ElementAt(13).Trim() + "（" + bukken_syousai_datas.ElementAt(12).Trim() + "）\",");//バルコニー［テラス］面積
                sr.Write("\"" + bukken_syousai_datas.ElementAt(15).Trim() + "（" + bukken_syousai_datas.ElementAt(14).Trim() + "）\",");//専用庭面積
                // From here on, the cell index runs ahead of the field count, because cells 12–17
                // were folded into three fields.
                sr.Write("\"" + bukken_syousai_datas.ElementAt(17).Trim() + "（" + bukken_syousai_datas.ElementAt(16).Trim() + "）\",");//土地共有持分面積
                sr.Write("\"" + bukken_syousai_datas.ElementAt(18).Trim() + "\",");//建物構造
                sr.Write("\"" + bukken_syousai_datas.ElementAt(19).Trim() + "\",");//新築中古区分
                sr.Write("\"" + bukken_syousai_datas.ElementAt(20).Trim() + "\",");//総戸数
                sr.Write("\"" + bukken_syousai_datas.ElementAt(21).Trim() + "\",");//棟総戸数
                // An empty field is written without consuming a cell, so cell 22 goes to the next
                // field. This blank is the 20th field, the position the header method labels 総棟数.
                sr.Write("\"\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(22).Trim() + "\",");//地上階層
                sr.Write("\"" + bukken_syousai_datas.ElementAt(23).Trim() + "\",");//地下階層
                sr.Write("\"" + bukken_syousai_datas.ElementAt(24).Trim() + "\",");//所在階
                sr.Write("\"" + bukken_syousai_datas.ElementAt(25).Trim() + "\",");//バルコニー方向
                sr.Write("\"" + bukken_syousai_datas.ElementAt(26).Trim() + "\",");//［１］
                sr.Write("\"" + bukken_syousai_datas.ElementAt(27).Trim() + "\",");//［２］
                sr.Write("\"" + bukken_syousai_datas.ElementAt(28).Trim() + "\",");//［３］
                sr.Write("\"" + bukken_syousai_datas.ElementAt(29).Trim() + "\",");//築年月
                sr.Write("\"" + bukken_syousai_datas.ElementAt(30).Trim() + "\",");//増改築
                sr.Write("\"" + bukken_syousai_datas.ElementAt(31).Trim() + "\",");//［１］年月
                sr.Write("\"" + bukken_syousai_datas.ElementAt(32).Trim() + "\",");//履歴
                sr.Write("\"" + bukken_syousai_datas.ElementAt(33).Trim() + "\",");//［２］年月
                sr.Write("\"" + bukken_syousai_datas.ElementAt(34).Trim() + "\",");//履歴
                sr.Write("\"" + bukken_syousai_datas.ElementAt(35).Trim() + "\",");//［３］年月
                sr.Write("\"" + bukken_syousai_datas.ElementAt(36).Trim() + "\",");//履歴
                sr.Write("\"" + bukken_syousai_datas.ElementAt(37).Trim() + "\",");//間取
                sr.Write("\"" + bukken_syousai_datas.ElementAt(38).Trim() + "\",");//部屋位置
                sr.Write("\"" + bukken_syousai_datas.ElementAt(39).Trim() + "\",");//納戸数
                sr.Write("\"" + bukken_syousai_datas.ElementAt(40).Trim() + "\",");//現況
                sr.Write("\"" + bukken_syousai_datas.ElementAt(41).Trim() + "\",");//完成予定年月
                sr.Write("\"" + bukken_syousai_datas.ElementAt(42).Trim() + "\",");//土地権利
                sr.Write("\"" + bukken_syousai_datas.ElementAt(43).Trim() + "\",");//付帯権利
                sr.Write("\"" + bukken_syousai_datas.ElementAt(44).Trim() + "\",");//借地料
                sr.Write("\"" + bukken_syousai_datas.ElementAt(45).Trim() + "\",");//借地期間
                sr.Write("\"" + bukken_syousai_datas.ElementAt(46).Trim() + "\",");//借地期限
                sr.Write("\"" + bukken_syousai_datas.ElementAt(47).Trim() + "\",");//造作譲渡金
                sr.Write("\"" + bukken_syousai_datas.ElementAt(48).Trim() + "\",");//定借権利金
                sr.Write("\"" + bukken_syousai_datas.ElementAt(49).Trim() + "\",");//定借保証金
                sr.Write("\"" + bukken_syousai_datas.ElementAt(50).Trim() + "\",");//定借敷金
                sr.Write("\"" + bukken_syousai_datas.ElementAt(51).Trim() + "\",");//国土法届出
                sr.Write("\"" + bukken_syousai_datas.ElementAt(52).Trim() + "\",");//用途地域１
                sr.Write("\"" + bukken_syousai_datas.ElementAt(53).Trim() + "\",");//用途地域２
                sr.Write("\"" + bukken_syousai_datas.ElementAt(54).Trim() + "\",");//所在地１
                sr.Write("\"" + bukken_syousai_datas.ElementAt(55).Trim() + "\",");//所在地２
                sr.Write("\"" + bukken_syousai_datas.ElementAt(56).Trim() + "\",");//所在地３
                sr.Write("\"" + bukken_syousai_datas.ElementAt(57).Trim() + "\",");//建物名
                sr.Write("\"" + bukken_syousai_datas.ElementAt(58).Trim() + "\",");//部屋番号
                sr.Write("\"" + bukken_syousai_datas.ElementAt(59).Trim() + "\",");//棟番号
                sr.Write("\"" + bukken_syousai_datas.ElementAt(60).Trim() + "\",");//その他所在地表示
                sr.Write("\"" + bukken_syousai_datas.ElementAt(61).Trim() + "\",");//交通１　沿線名
                sr.Write("\"" + bukken_syousai_datas.ElementAt(62).Trim() + "\",");//駅名
                sr.Write("\"" + bukken_syousai_datas.ElementAt(63).Trim() + "\",");//駅より徒歩
                sr.Write("\"" + bukken_syousai_datas.ElementAt(64).Trim() + "\",");//駅より車
                sr.Write("\"" + bukken_syousai_datas.ElementAt(65).Trim() + "\",");//駅よりバス
                sr.Write("\"" + bukken_syousai_datas.ElementAt(66).Trim() + "\",");//バス停より徒歩
                sr.Write("\"" + bukken_syousai_datas.ElementAt(67).Trim() + "\",");//バス路線名
                sr.Write("\"" + bukken_syousai_datas.ElementAt(68).Trim() + "\",");//バス停名称
                sr.Write("\"" + bukken_syousai_datas.ElementAt(69).Trim() + "\",");//その他交通手段
                sr.Write("\"" + bukken_syousai_datas.ElementAt(70).Trim() + "\",");//交通
                sr.Write("\"" + bukken_syousai_datas.ElementAt(71).Trim() + "\",");//交通２　沿線名
                sr.Write("\"" + bukken_syousai_datas.ElementAt(72).Trim() + "\",");//駅名
                sr.Write("\"" + bukken_syousai_datas.ElementAt(73).Trim() + "\",");//駅より徒歩
                sr.Write("\"" + bukken_syousai_datas.ElementAt(74).Trim() + "\",");//駅より車
                sr.Write("\"" + bukken_syousai_datas.ElementAt(75).Trim() + "\",");//駅よりバス
                sr.Write("\"" + bukken_syousai_datas.ElementAt(76).Trim() + "\",");//バス停より徒歩
                sr.Write("\"" + bukken_syousai_datas.ElementAt(77).Trim() + "\",");//バス路線名
                sr.Write("\"" + bukken_syousai_datas.ElementAt(78).Trim() + "\",");//バス停名称
                sr.Write("\"" + bukken_syousai_datas.ElementAt(79).Trim() + "\",");//交通３　沿線名
                sr.Write("\"" + bukken_syousai_datas.ElementAt(80).Trim() + "\",");//駅名
                sr.Write("\"" + bukken_syousai_datas.ElementAt(81).Trim() + "\",");//駅より徒歩
                sr.Write("\"" + bukken_syousai_datas.ElementAt(82).Trim() + "\",");//駅より車
                sr.Write("\"" + bukken_syousai_datas.ElementAt(83).Trim() + "\",");//駅よりバス
                sr.Write("\"" + bukken_syousai_datas.ElementAt(84).Trim() + "\",");//バス停より徒歩
                sr.Write("\"" + bukken_syousai_datas.ElementAt(85).Trim() + "\",");//バス路線名
                sr.Write("\"" + bukken_syousai_datas.ElementAt(86).Trim() + "\",");//バス停名称
                sr.Write("\"" + bukken_syousai_datas.ElementAt(87).Trim() + "\",");//設備・条件
                sr.Write("\"" + bukken_syousai_datas.ElementAt(88).Trim() + "\",");//設備フリースペース
                sr.Write("\"" + bukken_syousai_datas.ElementAt(89).Trim() + "\",");//条件フリースペース
                sr.Write("\"" + bukken_syousai_datas.ElementAt(90).Trim() + "\",");//周辺環境［１］
                sr.Write("\"" + bukken_syousai_datas.ElementAt(91).Trim() + "\",");//距離
                sr.Write("\"" + bukken_syousai_datas.ElementAt(92).Trim() + "\",");//時間
                // This is the only cell passed through henkan_hukusuu_space before quoting. Its
                // result is used in place of the trimmed text.
                sr.Write("\"" + henkan_hukusuu_space(bukken_syousai_datas.ElementAt(93).Trim()) + "\",");//［２］
                sr.Write("\"" + bukken_syousai_datas.ElementAt(94).Trim() + "\",");//距離
                sr.Write("\"" + bukken_syousai_datas.ElementAt(95).Trim() + "\",");//時間
                sr.Write("\"" + bukken_syousai_datas.ElementAt(96).Trim() + "\",");//［３］
                sr.Write("\"" + bukken_syousai_datas.ElementAt(97).Trim() + "\",");//距離
                sr.Write("\"" + bukken_syousai_datas.ElementAt(98).Trim() + "\",");//時間
                sr.Write("\"" + bukken_syousai_datas.ElementAt(99).Trim() + "\",");//［４］
                // The index here is the constant COUNT_BUKKEN_NO, not a literal. Changing that
                // constant also changes which cell lands in this field.
                sr.Write("\"" + bukken_syousai_datas.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");//距離
                sr.Write("\"" + bukken_syousai_datas.ElementAt(101).Trim() + "\",");//時間
                sr.Write("\"" + bukken_syousai_datas.ElementAt(102).Trim() + "\",");//［５］
                sr.Write("\"" + bukken_syousai_datas.ElementAt(103).Trim() + "\",");//距離
                sr.Write("\"" + bukken_syousai_datas.ElementAt(104).Trim() + "\",");//時間
                sr.Write("\"" + bukken_syousai_datas.ElementAt(105).Trim() + "\",");//駐車場在否
                sr.Write("\"" + bukken_syousai_datas.ElementAt(106).Trim() + "\",");//距離
                sr.Write("\"" + bukken_syousai_datas.ElementAt(107).Trim() + "\",");//形式
                sr.Write("\"" + bukken_syousai_datas.ElementAt(108).Trim() + "\",");//屋根状況
                sr.Write("\"" + bukken_syousai_datas.ElementAt(109).Trim() + "\",");//月額
                sr.Write("\"" + bukken_syousai_datas.ElementAt(110).Trim() + "\",");//うち消費税
                sr.Write("\"" + bukken_syousai_datas.ElementAt(111).Trim() + "\",");//月額２
                sr.Write("\"" + bukken_syousai_datas.ElementAt(112).Trim() + "\",");//敷金
                sr.Write("\"" + bukken_syousai_datas.ElementAt(113).Trim() + "\",");//礼金
                sr.Write("\"" + bukken_syousai_datas.ElementAt(114).Trim() + "\",");//施設費用［１］
                sr.Write("\"" + bukken_syousai_datas.ElementAt(115).Trim() + "\",");//金額
                sr.Write("\"" + bukken_syousai_datas.ElementAt(116).Trim() + "\",");//［２］
                sr.Write("\"" + bukken_syousai_datas.ElementAt(117).Trim() + "\",");//金額
                sr.Write("\"" + bukken_syousai_datas.ElementAt(118).Trim() + "\",");//［３］
                sr.Write("\"" + bukken_syousai_datas.ElementAt(119).Trim() + "\",");//金額
                sr.Write("\"" + bukken_syousai_datas.ElementAt(120).Trim() + "\",");//管理組合
                sr.Write("\"" + bukken_syousai_datas.ElementAt(121).Trim() + "\",");//管理形態
                sr.Write("\"" + bukken_syousai_datas.ElementAt(122).Trim() + "\",");//管理会社名
                sr.Write("\"" + bukken_syousai_datas.ElementAt(123).Trim() + "\",");//管理人状況
                sr.Write("\"" + bukken_syousai_datas.ElementAt(124).Trim() + "\",");//管理費
                sr.Write("\"" + bukken_syousai_datas.ElementAt(125).Trim() + "\",");//消費税
                sr.Write("\"" + bukken_syousai_datas.ElementAt(126).Trim() + "\",");//修繕積立金
                sr.Write("\"" + bukken_syousai_datas.ElementAt(127).Trim() + "\",");//その他一時金
                // A second empty field is written without consuming a cell, so cell 127 is
                // followed by a blank and then cell 128.
                sr.Write("\"\",");
                // Cells 128 through 156 are written in order with no per-field labels. Reaching
                // index 156 requires the query to yield at least 157 cells; with fewer, ElementAt
                // throws and the row is cut off.
                sr.Write("\"" + bukken_syousai_datas.ElementAt(128).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(129).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(130).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(131).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(132).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(133).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(134).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(135).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(136).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(137).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(138).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(139).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(140).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(141).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(142).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(143).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(144).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(145).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(146).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(147).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(148).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(149).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(150).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(151).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(152).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(153).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(154).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(155).Trim() + "\",");
                sr.Write("\"" + bukken_syousai_datas.ElementAt(156).Trim() + "\",");
                // Reached only after every field has been written. The row now holds 156 fields:
                // 157 cells, minus the three merges, plus the two blanks.
                return true;
            }
            catch
            {
                // Fields written before the exception remain in the writer, so a false result can
                // leave a partial row in the output. ArgumentOutOfRangeException from a short page
                // is handled the same way as a write failure.
                return false;
            }
        }
        #endregion
    }
}
