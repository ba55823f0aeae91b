/*
 * Writes CSV text for property-detail export into a StreamWriter that the caller owns. One method
 * writes a fixed row of quoted column titles. The other pulls cell text out of a parsed detail
 * page and writes a row of quoted values. The data method picks td cells by class inside nested
 * tables and writes them strictly by position, so the page layout decides which value lands in
 * which column. Neither method writes a line terminator or closes the writer; the caller ends each
 * row and decides what to do when a method returns false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Xml.Linq;
using HtmlAgilityPack;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Microsoft.VisualBasic;

namespace ReinsKensaku2011 {
    public partial class Frm_KensakuGet : System.Windows.Forms.Form {

        /// <summary>
        /// Writes the title row as 179 quoted titles, each followed by a comma, so the row ends
        /// with a trailing comma and no newline. Titles are positional: several repeat (履歴, 距離, 時間,
        /// 金額, 駅名, and bracketed ［１］ to ［５］), so anything reading the file has to find columns by
        /// index, not by title text.
        /// </summary>
        private bool get_bukken_syousai_header_for_urigaiichi(StreamWriter sr) {
            try {
                //文字化け対応のためsrに書き込む文字は必ずダブルクォーテーション付けて処理する
                sr.Write("\"データ種類\",");                //1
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
                // These three bracketed titles have no name of their own; they follow the
                // balcony-direction title and are told apart only by position.
                sr.Write("\"［１］\",");
                sr.Write("\"［２］\",");
                sr.Write("\"［３］\",");
                sr.Write("\"築年月\",");
                sr.Write("\"増改築\",");
                // Renovation history is laid out as three date-and-history pairs, and all three
                // history titles are spelled the same.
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
                // From here the titles cover land rights, leasehold terms and fixed-term lease
                // money, followed by two zoning columns.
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
                // The address is split across three numbered columns, followed by building name,
                // room number, building number and a free-form location column.
                sr.Write("\"所在地１\",");
                sr.Write("\"所在地２\",");
                sr.Write("\"所在地３\",");
                sr.Write("\"建物名\",");
                sr.Write("\"部屋番号\",");
                sr.Write("\"棟番号\",");
                sr.Write("\"その他所在地表示\",");
                sr.Write("\"交通１　沿線名\",");
                sr.Write("\"駅名\",");
                sr.Write("\"駅より徒歩\",");
                sr.Write("\"駅より車\",");
                sr.Write("\"駅よりバス\",");

                // Transport block one has nine titles in total, because it ends with an
                // other-means-of-transport column.
                sr.Write("\"バス停より徒歩\",");
                sr.Write("\"バス路線名\",");
                sr.Write("\"バス停名称\",");
                sr.Write("\"その他交通手段\",");

                // A lone 交通 title sits between transport blocks one and two. Blocks two and three
                // have eight titles each and no other-means column.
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

                // Five surroundings entries, each a bracketed name title followed by distance and
                // time.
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

                // The parking block has four titles: presence, distance, type and roof. The
                // monthly fee, deposit and key money titles follow it.
                sr.Write("\"駐車場在否\",");
                sr.Write("\"距離\",");
                sr.Write("\"形式\",");
                sr.Write("\"屋根状況\",");

                sr.Write("\"月額\",");
                sr.Write("\"うち消費税\",");
                sr.Write("\"月額２\",");
                sr.Write("\"敷金\",");
                sr.Write("\"礼金\",");

                // Facility costs are three label-and-amount pairs, in the same pattern as the
                // other repeated blocks.
                sr.Write("\"施設費用［１］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［２］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［３］\",");
                sr.Write("\"金額\",");

                // The management block has seven titles, then five other one-time charges as
                // label-and-amount pairs at the ［１］ to ［５］ titles below.
                sr.Write("\"管理組合\",");
                sr.Write("\"管理形態\",");
                sr.Write("\"管理会社名\",");
                sr.Write("\"管理人状況\",");
                sr.Write("\"管理費\",");
                sr.Write("\"消費税\",");
                sr.Write("\"修繕積立金\",");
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

                // Two other monthly charges, again as label-and-amount pairs.
                sr.Write("\"その他月額費\",");
                sr.Write("\"［１］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［２］\",");
                sr.Write("\"金額\",");

                // The remaining titles cover builder, seller, transaction terms, commission,
                // handover timing, four remarks, an in-house column and a drawings flag.
                sr.Write("\"施主\",");
                sr.Write("\"施工会社名\",");
                sr.Write("\"分譲会社名\",");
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
                // This is the last title. It still ends with a comma, and the line break is left
                // to the caller.
                sr.Write("\"図面有無\",");


                return true;
            } catch {
                // Any exception from the writer ends up here. Titles already written stay in the
                // stream, so a false return can leave a partial row behind.
                return false;
            }
        }

        /// <summary>
        /// Extracts the cell values of one detail page from xmldoc and writes them as one quoted,
        /// comma-terminated row without a newline. It needs the cells at indexes 0 to 169 and at
        /// COUNT_BUKKEN_NO; any cells beyond those are ignored. Two columns are written empty and
        /// three columns each join two cells, so 169 columns come from those cells.
        /// </summary>
        private bool get_bukken_syousai_data_for_chintaitochi(StreamWriter sr, XDocument xmldoc) {
            try {

                // The query is lazy and never copied into a list, so each ElementAt below runs it
                // again from the start of the document. The answer is stable because xmldoc is not
                // changed here, but the cost grows with the number of cells read.
                IEnumerable<string> result =
                (from t in
                     (from s in
                          (from r in xmldoc.Descendants(ns + "table")
                           where (r.Attribute("class") != null) && (r.Attribute("class").Value.Trim() == "condtionBox TableSubCategory")
                           select r).Descendants(ns + "table")
                           where (s.Attribute("class") != null) && (s.Attribute("class").Value.Trim() == "TableSubCategoryDetail")
                           select s).Descendants(ns + "td")
                 where (t.Attribute("class") != null) && (t.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory")
                     && (t.Attribute("class").Value.Trim() != "tdHeight1")
                     && ((t.Attribute("class").Value.Trim() == "reinsBackColor") || (t.Attribute("class").Value.Trim() == "reinsBackColor1"))
                 select t.Value.Replace("\"", "\"\""));

                // Each field is quoted and followed by a comma. Trim runs after the quote doubling
                // and removes outer whitespace from the cell text. If the page has fewer cells
                // than an index used here, ElementAt throws ArgumentOutOfRangeException and the
                // catch returns false, with earlier fields already written.
                sr.Write("\"" + result.ElementAt(0).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(1).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(2).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(3).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(4).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(5).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(6).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(7).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(8).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(9).Trim() + "\",");
                // The next three columns each join two cells: the odd index comes first and the
                // even one follows in full-width parentheses. Cells 10 = "A" and 11 = "B" give
                // "B（A）". Cells 10 to 15 fill three columns this way.
                sr.Write("\"" + result.ElementAt(11).Trim() + "（" + result.ElementAt(10).Trim() + "）\",");
                sr.Write("\"" + result.ElementAt(13).Trim() + "（" + result.ElementAt(12).Trim() + "）\",");
                sr.Write("\"" + result.ElementAt(15).Trim() + "（" + result.ElementAt(14).Trim() + "）\",");
                // Single-cell columns resume. Cells 0 to 15 have so far filled 13 columns: ten
                // single and three joined.
                sr.Write("\"" + result.ElementAt(16).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(17).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(18).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(19).Trim() + "\",");
                // This empty quoted field uses no cell. Cells 0 to 19 filled 17 columns, so this
                // is column 18 and cell 20 goes to column 19. From here on, the 1-based column
                // number is one less than the cell index.
                sr.Write("\"\",");
                sr.Write("\"" + result.ElementAt(20).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(21).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(22).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(23).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(24).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(25).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(26).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(27).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(28).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(29).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(30).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(31).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(32).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(33).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(34).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(35).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(36).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(37).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(38).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(39).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(40).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(41).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(42).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(43).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(44).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(45).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(46).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(47).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(48).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(49).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(50).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(51).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(52).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(53).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(54).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(55).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(56).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(57).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(58).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(59).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(60).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(61).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(62).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(63).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(64).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(65).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(66).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(67).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(68).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(69).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(70).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(71).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(72).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(73).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(74).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(75).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(76).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(77).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(78).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(79).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(80).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(81).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(82).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(83).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(84).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(85).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(86).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(87).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(88).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(89).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(90).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(91).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(92).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(93).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(94).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(95).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(96).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(97).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(98).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(99).Trim() + "\",");
                // The index here is COUNT_BUKKEN_NO instead of a literal, and its value decides
                // which cell fills this column. Cell 100 is read only if that constant equals 100.
                sr.Write("\"" + result.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(101).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(102).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(103).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(104).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(105).Trim() + "\",");
                // This is the only cell passed through henkan_hukusuu_space. Whatever it returns
                // is placed between the quotes unchanged, after the quote doubling has already
                // run.
                sr.Write("\"" + henkan_hukusuu_space(result.ElementAt(106).Trim()) + "\",");
                sr.Write("\"" + result.ElementAt(107).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(108).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(109).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(110).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(111).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(112).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(113).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(114).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(115).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(116).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(117).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(118).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(119).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(120).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(121).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(122).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(123).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(124).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(125).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(126).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(127).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(128).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(129).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(130).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(131).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(132).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(133).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(134).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(135).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(136).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(137).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(138).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(139).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(140).Trim() + "\",");
                // This second empty field also uses no cell. Cell 140 has just gone to column 139
                // and this is column 140, so from the next line on the 1-based column number
                // equals the cell index: cell 141 lands in column 141.
                sr.Write("\"\",");
                sr.Write("\"" + result.ElementAt(141).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(142).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(143).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(144).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(145).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(146).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(147).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(148).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(149).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(150).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(151).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(152).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(153).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(154).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(155).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(156).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(157).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(158).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(159).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(160).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(161).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(162).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(163).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(164).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(165).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(166).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(167).Trim() + "\",");
                sr.Write("\"" + result.ElementAt(168).Trim() + "\",");
                // The last field is cell 169 in column 169. It still ends with a comma and no line
                // break, like the title row.
                sr.Write("\"" + result.ElementAt(169).Trim() + "\",");

                // This is reached only when every index existed and every write succeeded.
                return true;
            } catch {
                // A missing cell, a failing write or any other exception lands here. Fields
                // already written stay in the stream, so the caller gets false with a partial row
                // behind it.
                return false;
            }
        }
    }
}
