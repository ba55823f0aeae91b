/*
 * Turns one detail page, already parsed into an XDocument, into a single CSV row, and writes the
 * matching row of column headings. get_bukken_syousai_header_for_uritochi writes 176 quoted
 * headings and get_bukken_syousai_data_for_uritochi writes 176 quoted values taken by position
 * from the page's detail cells. The two rows line up column for column only while their orders are
 * kept in step. Both write to the StreamWriter the caller passes in, end every field with a comma
 * and write no line break, so the row is left open for the caller. Each one reports failure by
 * returning false instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlServerCe;
using System.Xml.Linq;
using System.Linq;
using WebCacheTool;
using HtmlAgilityPack;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.VisualBasic;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
        // 物件詳細調査
        private Boolean get_bukken_syousai_data_for_uritochi(StreamWriter sr, XDocument xmldoc)
        {
            // list holds a deferred LINQ query, so nothing is read from xmldoc until ElementAt
            // runs below. Each ElementAt call evaluates the query again from the first cell. This
            // works because the cells come out in document order and xmldoc is not changed in this
            // method.
            IEnumerable<string> list;
            try
            {
                // The query narrows in three steps. It first takes tables whose trimmed class is
                // exactly "condtionBox TableSubCategory", then tables inside them with class
                // "TableSubCategoryDetail", then td cells inside those. It keeps only cells whose
                // trimmed class is exactly reinsBackColor or reinsBackColor1, and the null check
                // drops cells with no class before .Value is read. Every name is qualified with
                // this.ns, so nothing matches unless the page's elements carry that namespace.
                // Value joins the text of all of a cell's descendants, and every double quote is
                // doubled for CSV, so 5"x becomes 5""x.
                list = from e in xmldoc.Descendants(this.ns + "table")
                        .Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory").Descendants(this.ns + "table")
                        .Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "TableSubCategoryDetail").Descendants(this.ns + "td")
                        .Where(e => (e.Attribute("class") != null) && e.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" &&
                                e.Attribute("class").Value.Trim() != "tdHeight1" &&
                                (e.Attribute("class").Value.Trim() == "reinsBackColor" ||
                                e.Attribute("class").Value.Trim() == "reinsBackColor1"))
                       select e.Value.Replace("\"", "\"\"");


                // Each value is written as a quoted field followed by a comma. Trim runs after the
                // quotes are doubled, so it strips outer whitespace and leaves the doubled quotes
                // in place. Every literal index up to 188 must exist. With fewer cells, ElementAt
                // throws ArgumentOutOfRangeException, the catch returns false, and the fields
                // written before the missing index stay in the stream. Cells past the last index
                // read are ignored.
                sr.Write("\"" + list.ElementAt(0).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(1).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(2).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(3).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(4).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(5).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(6).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(7).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(8).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(9).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(10).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(11).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(12).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(13).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(14).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(15).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(16).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(17).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(18).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(19).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(20).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(21).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(22).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(23).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(24).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(25).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(26).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(27).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(28).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(29).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(30).Trim() + "\",");
                // Cells 31 and 32 are joined into one field with a full-width slash between them,
                // so "A" and "B" give "A／B". From here on the cell index runs ahead of the column
                // number, so the page needs more cells than there are headings. By position this
                // field sits under 負担割合.
                sr.Write("\"" + list.ElementAt(31).Trim() + "／" + list.ElementAt(32).Trim() + "\",");
                // This uses the same slash join for cells 33 and 34, and by position the field
                // sits under 面積割合.
                sr.Write("\"" + list.ElementAt(33).Trim() + "／" + list.ElementAt(34).Trim() + "\",");
                // Cells 35 and 36 are joined with no separator, so "A" and "B" give "AB". After
                // this line the cell index is three ahead of the column, and this field sits under
                // 敷地延長.
                sr.Write("\"" + list.ElementAt(35).Trim() + list.ElementAt(36).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(37).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(38).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(39).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(40).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(41).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(42).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(43).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(44).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(45).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(46).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(47).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(48).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(49).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(50).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(51).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(52).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(53).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(54).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(55).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(56).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(57).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(58).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(59).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(60).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(61).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(62).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(63).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(64).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(65).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(66).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(67).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(68).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(69).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(70).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(71).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(72).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(73).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(74).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(75).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(76).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(77).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(78).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(79).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(80).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(81).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(82).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(83).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(84).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(85).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(86).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(87).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(88).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(89).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(90).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(91).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(92).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(93).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(94).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(95).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(96).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(97).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(98).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(99).Trim() + "\",");
                // The index here is the constant COUNT_BUKKEN_NO rather than a literal, so this
                // field holds whichever cell that constant selects. Changing the constant moves
                // only this one field. By position it is the column headed その他交通手段.
                sr.Write("\"" + list.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(101).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(102).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(103).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(104).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(105).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(106).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(107).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(108).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(109).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(110).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(111).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(112).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(113).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(114).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(115).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(116).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(117).Trim() + "\",");
                // Cells 118 to 121 are joined with no separator into one field, which sits under
                // 販売価格 by position. Each merge on this line and the next three widens the gap
                // between cell index and column number, from 3 here to 13 by the end.
                sr.Write("\"" + list.ElementAt(118).Trim() + list.ElementAt(119).Trim() + list.ElementAt(120).Trim() + list.ElementAt(121).Trim() + "\",");
                // Cells 122 to 124 are joined with no separator into the 価格帯区画数 column.
                sr.Write("\"" + list.ElementAt(122).Trim() + list.ElementAt(123).Trim() + list.ElementAt(124).Trim() + "\",");
                // Cells 125 to 127 are joined with no separator into the 販売面積 column.
                sr.Write("\"" + list.ElementAt(125).Trim() + list.ElementAt(126).Trim() + list.ElementAt(127).Trim() + "\",");
                // Cells 128 to 131 are joined with no separator into the 最多価格帯 column. After this
                // line every cell index is 13 above its column: cell 132 is written as column 119,
                // and cell 188 as column 175, the last of 176.
                sr.Write("\"" + list.ElementAt(128).Trim() + list.ElementAt(129).Trim() + list.ElementAt(130).Trim() + list.ElementAt(131).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(132).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(133).Trim() + "\",");
                // Cell 134 alone is passed through henkan_hukusuu_space after trimming and before
                // quoting. By position it is the column headed 設備・条件.
                sr.Write("\"" + this.henkan_hukusuu_space(list.ElementAt(134).Trim()) + "\",");
                sr.Write("\"" + list.ElementAt(135).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(136).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(137).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(138).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(139).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(140).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(141).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(142).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(143).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(144).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(145).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(146).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(147).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(148).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(149).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(150).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(151).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(152).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(153).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(154).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(155).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(156).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(157).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(158).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(159).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(160).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(161).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(162).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(163).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(164).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(165).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(166).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(167).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(168).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(169).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(170).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(171).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(172).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(173).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(174).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(175).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(176).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(177).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(178).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(179).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(180).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(181).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(182).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(183).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(184).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(185).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(186).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(187).Trim() + "\",");
                sr.Write("\"" + list.ElementAt(188).Trim() + "\",");
                // true means all 176 fields were written. The last field still ends with a comma,
                // and sr is not flushed here.
                return true;
            }
            catch
            {
                // Any exception inside the try ends here with false and no message. That includes
                // an index past the end of the cells or a failed write on sr, and any part of the
                // row already written is left in the stream.
                return false;
            }
        }

        // 物件詳細調査
        private Boolean get_bukken_syousai_header_for_uritochi(StreamWriter sr)
        {
            // Only a failing Write on sr can throw here, because every heading is a fixed literal.
            try
            {
                // The headings are written in the same order as the data fields of
                // get_bukken_syousai_data_for_uritochi. Adding, removing or reordering one here
                // without the matching change there moves every later column out of line with its
                // values. The text is fixed, so no quote doubling is applied.
                sr.Write("\"データ種類\",");
                sr.Write("\"物件種別\",");
                sr.Write("\"物件種目\",");
                sr.Write("\"物件番号\",");
                sr.Write("\"登録年月日\",");
                sr.Write("\"更新年月日\",");
                sr.Write("\"価格\",");
                sr.Write("\"坪単価\",");
                sr.Write("\"㎡単価\",");
                sr.Write("\"直前価格\",");
                // The two contact blocks reuse the same names, such as 問合せ電話番号 and Ｅメールアドレス. Only
                // the first heading of each block carries the 担当１ or 担当２ prefix, so columns must
                // be told apart by position, not by name.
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
                sr.Write("\"地勢\",");
                sr.Write("\"建築条件\",");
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
                sr.Write("\"開発面積/総面積\",");
                sr.Write("\"工事完了年月\",");
                sr.Write("\"販売総面積\",");
                sr.Write("\"販売区画数\",");
                sr.Write("\"接道状況\",");
                sr.Write("\"接道舗装\",");
                // Four groups of five headings follow (種別, 位置指定, 接面, 方向, 幅員). Only the first
                // heading of each group carries its ［n］ number, and the other four repeat in every
                // group.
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
                sr.Write("\"借地権種類\",");
                sr.Write("\"付帯権利\",");
                sr.Write("\"借地料\",");
                sr.Write("\"借地期間\",");
                sr.Write("\"借地期限\",");
                sr.Write("\"定借権利金\",");
                sr.Write("\"定借保証金\",");
                sr.Write("\"定借敷金\",");
                sr.Write("\"国土法届出\",");
                sr.Write("\"用途地域１\",");
                sr.Write("\"用途地域２\",");
                sr.Write("\"地目\",");
                sr.Write("\"現況地目\",");
                sr.Write("\"最適用途\",");
                sr.Write("\"都市計画\",");
                sr.Write("\"地域地区\",");
                sr.Write("\"建ぺい率\",");
                sr.Write("\"容積率\",");
                sr.Write("\"容積率の制限内容\",");
                sr.Write("\"その他法令上の制限\",");
                sr.Write("\"再建築\",");
                sr.Write("\"所在地１\",");
                sr.Write("\"所在地２\",");
                sr.Write("\"所在地３\",");
                sr.Write("\"その他所在地表示\",");
                // There are three transport groups. The first has ten headings, including その他交通手段
                // and 交通, while the second and third have eight each. The groups are therefore not
                // the same width, and shifting one moves every later column.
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
                // These four headings sit over the data fields built by joining several cells
                // each: 118 to 121, 122 to 124, 125 to 127, and 128 to 131.
                sr.Write("\"販売価格\",");
                sr.Write("\"価格帯区画数\",");
                sr.Write("\"販売面積\",");
                sr.Write("\"最多価格帯\",");
                sr.Write("\"管理費等\",");
                sr.Write("\"現況有姿分譲地\",");
                sr.Write("\"設備・条件\",");
                sr.Write("\"設備フリースペース\",");
                sr.Write("\"条件フリースペース\",");
                // Five surroundings entries of three headings each come first (a numbered name,
                // 距離, 時間). Three facility-cost pairs and then a standalone その他一時金 heading follow,
                // and five numbered payment pairs come after that.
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
                sr.Write("\"取引態様\",");
                sr.Write("\"報酬形態\",");
                sr.Write("\"取引状況\",");
                sr.Write("\"取引状況の補足\",");
                sr.Write("\"取引条件の有効期限\",");
                sr.Write("\"媒介契約年月日\",");
                sr.Write("\"手数料割合\",");
                sr.Write("\"手数料\",");
                sr.Write("\"広告転載区分\",");
                sr.Write("\"物件概要書作成可否\",");
                sr.Write("\"引渡時期\",");
                sr.Write("\"引渡年月\",");
                sr.Write("\"引渡旬\",");
                sr.Write("\"備考１\",");
                sr.Write("\"備考２\",");
                sr.Write("\"備考３\",");
                sr.Write("\"備考４\",");
                sr.Write("\"都市計画法その他\",");
                sr.Write("\"自社管理欄\",");
                // The final heading also ends with a comma and no line break is written, just as
                // the data row ends.
                sr.Write("\"図面有無\",");
                // true only means that every Write call returned without throwing.
                return true;
            }
            catch
            {
                // false is returned if a write on sr throws, for example ObjectDisposedException
                // on a closed writer. Headings written before the failure stay in the stream.
                return false;
            }
        }
    }
}
