/*
 * Flattens one property-detail page, already loaded as an XDocument, into a single CSV row written
 * to a StreamWriter. A single query collects every data cell of the page's detail tables in
 * document order and doubles any double quotes in them. The writes then place those cells, by
 * fixed index, into 353 quoted, comma-terminated columns, with empty "" columns wherever the page
 * has no value. A few columns join two or three cells into one. The method reports success as a
 * bool, and the caller finishes the row, since no line terminator is written here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using HtmlAgilityPack;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
        /// <summary>
        /// 購入前売却前
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        private bool get_bukken_syousai_data_all_for_seiyaku_urigaizen(StreamWriter sr, XDocument xmldoc)
        {
            // Any exception, including a page with too few matching cells or a write failure, is
            // caught and turned into false. Fields written before the failure stay in sr, so a
            // false result leaves a partial row there until the caller cuts it off.
            try
            {
                // Keeps only td cells whose trimmed class is exactly reinsBackColor or
                // reinsBackColor1. They must sit in a TableSubCategoryDetail table inside a
                // condtionBox TableSubCategory table, and they come out in document order. Quotes
                // are doubled so that each value can be wrapped in quotes as a CSV field: a cell
                // reading 12"A becomes 12""A and is written as "12""A",. The query is not
                // materialized, so each ElementAt below runs it again from the first cell, walking
                // up to the requested index. Any change to the page layout that adds or removes a
                // matching cell shifts every later column.
                IEnumerable<string> query =
                    from e in xmldoc.Descendants(ns + "table")
                    where e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory"
                    from table in e.Descendants(ns + "table")
                    where table.Attribute("class") != null && table.Attribute("class").Value.Trim() == "TableSubCategoryDetail"
                    from td in table.Descendants(ns + "td")
                    where td.Attribute("class") != null && (td.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory"
                      && td.Attribute("class").Value.Trim() != "tdHeight1" && (td.Attribute("class").Value.Trim() == "reinsBackColor" || td.Attribute("class").Value.Trim() == "reinsBackColor1"))
                    select td.Value.Replace("\"", "\"\"");
                
                // 管理情報
                sr.Write("\"" + query.ElementAt(0).Trim() + "\",");       // 登録年月日
                sr.Write("\"" + query.ElementAt(1).Trim() + "\",");       // 公開年月日
                sr.Write("\"" + query.ElementAt(2).Trim() + "\",");       // 情報区分
                sr.Write("\"" + query.ElementAt(3).Trim() + "\",");       // 取引態様
                // Blank columns like this one take no cell, so from here on the cell index and the
                // column index differ. Cell 4 is written next, into 0-based column 5.
                sr.Write("\"\",");                                       // 商号
                sr.Write("\"" + query.ElementAt(4).Trim() + "\",");       // 賃/売
                sr.Write("\"" + query.ElementAt(5).Trim() + "\",");       // 当社管理番号
                sr.Write("\"\",");                                       // 募集状態
                sr.Write("\"\",");                                       // 入力者
                sr.Write("\"\",");                                       // 更新者
                sr.Write("\"\",");                                       // 作成者
                sr.Write("\"\",");                                       // 連絡方法
                // 建物概要
                sr.Write("\"" + query.ElementAt(6).Trim() + "\",");       // 物件名
                sr.Write("\"" + query.ElementAt(7).Trim() + "\",");       // 部屋番号
                sr.Write("\"\",");                                       // 棟番号
                sr.Write("\"\",");                                       // 表示区分
                sr.Write("\"" + query.ElementAt(8).Trim() + "\",");       // 所在地-マーク(定形) 
                sr.Write("\"" + query.ElementAt(9).Trim() + "\",");       // 所在地-方書(部屋名称)
                // This is a run of 46 empty columns, up to the write before cell 10. The count
                // must stay exact so that the cells after it land in their columns.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Cell 10 lands in 0-based column 64, after 12 management columns, 6 building
                // columns and the 46 blanks. From here to the end of the row, each write is one
                // column, so a blank added or removed anywhere below shifts every later field.
                sr.Write("\"" + query.ElementAt(10).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + query.ElementAt(11).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(12).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + query.ElementAt(13).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(14).Trim() + "\",");
                // Two cells share one column, joined by a full-width slash: cells reading A and B
                // give "A／B". The next write therefore starts at cell 17, not 16.
                sr.Write("\"" + query.ElementAt(15).Trim() + "／" + query.ElementAt(16).Trim() + "\",");
                // This is the same two-cell join as the column before, so the cell index runs two
                // ahead per column here.
                sr.Write("\"" + query.ElementAt(17).Trim() + "／" + query.ElementAt(18).Trim() + "\",");
                // Cells 19 and 20 are joined with no separator: ab and cd give "abcd". After this
                // column, cell 21 is next.
                sr.Write("\"" + query.ElementAt(19).Trim() + query.ElementAt(20).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(21).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(22).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(23).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Cell 24 lands in 0-based column 89, after the ten blanks above. Three merged
                // columns have used five cells for three columns so far.
                sr.Write("\"" + query.ElementAt(24).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(25).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(26).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(27).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(28).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(29).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(30).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(31).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(32).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(33).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + query.ElementAt(34).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + query.ElementAt(35).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + query.ElementAt(36).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(37).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + query.ElementAt(38).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + query.ElementAt(39).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(40).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(41).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(42).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(43).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(44).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(45).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + query.ElementAt(46).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Cell 47 follows a run of 17 blank columns. From here, consecutive cells fill
                // consecutive columns until the next blank.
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
                sr.Write("\"\",");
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
                sr.Write("\"\",");
                sr.Write("\"" + query.ElementAt(81).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(82).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(83).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(84).Trim() + "\",");
                sr.Write("\"\",");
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
                sr.Write("\"\",");
                sr.Write("\"" + query.ElementAt(97).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + query.ElementAt(98).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(99).Trim() + "\",");
                // This index comes from COUNT_BUKKEN_NO, not a literal. The writes on either side
                // read cells 99 and 101, so this column holds the cell between them only while
                // that constant has that value.
                sr.Write("\"" + query.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(101).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(102).Trim() + "\",");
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
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Cell 125 is the only value passed through henkan_hukusuu_space. It is trimmed
                // first, and the result is written inside quotes as returned.
                sr.Write("\"" + henkan_hukusuu_space(query.ElementAt(125).Trim()) + "\",");
                sr.Write("\"" + query.ElementAt(126).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(127).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + query.ElementAt(128).Trim() + "\",");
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
                sr.Write("\"" + query.ElementAt(141).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(142).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(143).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(144).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(145).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(146).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(147).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(148).Trim() + "\",");
                // Three cells are joined with no separator into one column: x, y and z give "xyz".
                // Cell 152 is read next. This is the last join, and after it the row has used five
                // more cells than data columns.
                sr.Write("\"" + query.ElementAt(149).Trim() + query.ElementAt(150).Trim() + query.ElementAt(151).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(152).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(153).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(154).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(155).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(156).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(157).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(158).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(159).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Cell 160 follows twelve blank columns. A page that ends before this index still
                // leaves everything written so far in sr.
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
                sr.Write("\"\",");
                sr.Write("\"" + query.ElementAt(171).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(172).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(173).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(174).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(175).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(176).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + query.ElementAt(177).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(178).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + query.ElementAt(179).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(180).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(181).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(182).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + query.ElementAt(183).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(184).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + query.ElementAt(185).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(186).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(187).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(188).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(189).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Cell 190 lands in 0-based column 346, after a run of twelve blanks.
                sr.Write("\"" + query.ElementAt(190).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(191).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(192).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(193).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + query.ElementAt(194).Trim() + "\",");
                // This is the last column, 0-based column 352, and it holds cell 195. A page must
                // therefore yield at least 196 matching cells to get this far. The field keeps its
                // trailing comma like every other field, and no newline follows.
                sr.Write("\"" + query.ElementAt(195).Trim() + "\",");
                // True is returned only after all 353 columns have been written. Anything thrown
                // on the way skips this and lands in the catch below.
                return true;
            }
            catch
            {
                return false;
            }

        }
    }
}
