/*
 * Turns one parsed property-detail page into a single CSV row written to the supplied
 * StreamWriter. A LINQ to XML query collects, in document order, the text of each td cell whose
 * class is reinsBackColor or reinsBackColor1, taken from TableSubCategoryDetail tables nested
 * inside condtionBox TableSubCategory tables. The method then writes those cells by position into
 * a fixed layout of 216 quoted fields. Some fields merge two or three cells, four are left empty,
 * and no row terminator is written. Any exception, including a page with too few cells, makes the
 * method return false instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Data;
using System.Windows.Forms;
using System.IO;
using WebCacheTool;
using System.Data.SqlServerCe;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
        #region 共通変数


        /// <summary>
        /// 物件詳細(賃貸外一)
        /// </summary>
        /// <param name="sr"></param>
        /// <param name="xmldoc"></param>
        /// <returns>bool</returns>
        private bool get_bukken_syousai_data_for_chintaigaiichi(StreamWriter sr, XDocument xmldoc)
        {
            IEnumerable<string> SYOUSAI;
            // The try covers both the query and every write, so an exception from the writer is
            // swallowed in the same way as a missing cell. Building the query does not touch the
            // XML; the tree is first walked at the first ElementAt call.
            try
            {
                // Each stage requires a non-null class attribute and compares its trimmed value to
                // one exact string. A cell whose class lists extra or reordered names is therefore
                // dropped, and every later index shifts by one. e.Value joins all descendant text
                // of the cell, and the select doubles embedded quotes before any Trim is applied.
                // The ns prefix must match the namespace of the page's elements, or every stage
                // yields nothing.
                SYOUSAI = from e in xmldoc.Descendants(ns + "table").Where
                 (e => e.Attribute("class") != null &&
                    e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory")
                         .Descendants(ns + "table").Where
                 (e => e.Attribute("class") != null &&
                    e.Attribute("class").Value.Trim() == "TableSubCategoryDetail")
                         .Descendants(ns + "td").Where
                 (e => e.Attribute("class") != null &&
                    e.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" &&
                    e.Attribute("class").Value.Trim() != "tdHeight1" &&
                   (e.Attribute("class").Value.Trim() == "reinsBackColor" ||
                    e.Attribute("class").Value.Trim() == "reinsBackColor1"))
                          select e.Value.Replace("\"", "\"\"");

                // Values have double quotes doubled, then are trimmed and wrapped in double
                // quotes. Every field, including the
                // last, ends with a comma, and no line break is written here.
                sr.Write("\"" + SYOUSAI.ElementAt(0).Trim() + "\",");
                // The query is deferred, so each ElementAt call re-runs it from the first table
                // and walks forward to the requested position. A cell's index is its position in
                // document order across all matching tables, not within a single table.
                sr.Write("\"" + SYOUSAI.ElementAt(1).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(2).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(3).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(4).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(5).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(6).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(7).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(8).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(9).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(10).Trim() + "\",");
                // Two cells go into one field, with the higher index first and the lower one in
                // full-width parentheses. For example, if cell 11 is A and cell 12 is B, the field
                // is "B（A）". The same reversed pairing is used for 14/13, 17/16 and 20/19, and
                // each pair makes the column count fall one further behind the cell index.
                sr.Write("\"" + SYOUSAI.ElementAt(12).Trim() + "（" + SYOUSAI.ElementAt(11).Trim() + "）\",");
                sr.Write("\"" + SYOUSAI.ElementAt(14).Trim() + "（" + SYOUSAI.ElementAt(13).Trim() + "）\",");
                sr.Write("\"" + SYOUSAI.ElementAt(15).Trim() + "\",");
                // Cells 16 and 17 are merged in the same reversed order as the pair above, while
                // cell 15 just before it and cell 18 just after it stay single fields.
                sr.Write("\"" + SYOUSAI.ElementAt(17).Trim() + "（" + SYOUSAI.ElementAt(16).Trim() + "）\",");
                sr.Write("\"" + SYOUSAI.ElementAt(18).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(20).Trim() + "（" + SYOUSAI.ElementAt(19).Trim() + "）\",");
                sr.Write("\"" + SYOUSAI.ElementAt(21).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(22).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(23).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(24).Trim() + "\",");
                // An empty quoted field keeps the column layout fixed without consuming a cell, so
                // the next field still reads cell 25. Removing it would shift every later column
                // left by one.
                sr.Write("\"\",");
                //基本物件情報
                sr.Write("\"" + SYOUSAI.ElementAt(25).Trim() + "\",");
                // Cells 25 through 54 are copied one per column, in order. Cell n lands in
                // zero-based column n−3 here, because the four merged pairs removed four columns
                // and the empty field added one back.
                sr.Write("\"" + SYOUSAI.ElementAt(26).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(27).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(28).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(29).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(30).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(31).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(32).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(33).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(34).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(35).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(36).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(37).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(38).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(39).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(40).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(41).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(42).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(43).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(44).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(45).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(46).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(47).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(48).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(49).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(50).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(51).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(52).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(53).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(54).Trim() + "\",");
                //SUUMOから転記
                sr.Write("\"\",");
                //備考
                sr.Write("\"" + SYOUSAI.ElementAt(55).Trim() + "\",");
                // Cells 55 to 58 follow the empty field written under the comment above, so the
                // offset narrows to n−2, with cell 55 in column 53.
                sr.Write("\"" + SYOUSAI.ElementAt(56).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(57).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(58).Trim() + "\",");
                // This is another empty field that consumes no cell, so the next read is cell 59.
                sr.Write("\"\",");

                //外一自動判定情報
                sr.Write("\"" + SYOUSAI.ElementAt(59).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(60).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(61).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(62).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(63).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(64).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(65).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(66).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(67).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(68).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(69).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(70).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(71).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(72).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(73).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(74).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(75).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(76).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(77).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(78).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(79).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(80).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(81).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(82).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(83).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(84).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(85).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(86).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(87).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(88).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(89).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(90).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(91).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(92).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(93).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(94).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(95).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(96).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(97).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(98).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(99).Trim() + "\",");
                // The index here comes from the COUNT_BUKKEN_NO member rather than a literal, so
                // its value decides which cell fills this column. The literal sequence skips 100
                // and resumes at 101 below, and that column keeps the n−1 offset going.
                sr.Write("\"" + SYOUSAI.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");
                //ここまで
                sr.Write("\"" + SYOUSAI.ElementAt(101).Trim() + "\",");
                // Cells 101 through 151 continue the n−1 mapping. For example, cell 101 is written
                // to zero-based column 100, and cell 151 to column 150.
                sr.Write("\"" + SYOUSAI.ElementAt(102).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(103).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(104).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(105).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(106).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(107).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(108).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(109).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(110).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(111).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(112).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(113).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(114).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(115).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(116).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(117).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(118).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(119).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(120).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(121).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(122).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(123).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(124).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(125).Trim() + "\",");
                // Cell 126 is the only value routed through henkan_hukusuu_space. The helper
                // receives text that has already been trimmed and whose quotes were already
                // doubled by the select. Its return value is wrapped in quotes without further
                // escaping.
                sr.Write("\"" + henkan_hukusuu_space(SYOUSAI.ElementAt(126).Trim()) + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(127).Trim() + "\",");
                // This line builds the same quoted field as its neighbours and differs only in
                // spacing. Cell 128 sits in zero-based column 127.
                sr.Write("\""+SYOUSAI.ElementAt(128).Trim()+"\",");
                sr.Write("\"" + SYOUSAI.ElementAt(129).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(130).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(131).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(132).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(133).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(134).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(135).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(136).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(137).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(138).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(139).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(140).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(141).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(142).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(143).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(144).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(145).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(146).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(147).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(148).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(149).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(150).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(151).Trim() + "\",");
                // Cells 152, 153 and 154 are each trimmed and then joined with no separator into
                // one field. For example, X, Y and Z become "XYZ". A space inside a cell survives,
                // but spaces at a cell's edges are lost before joining. This merge drops the
                // offset to n−3 for cells 155 to 181.
                sr.Write("\""+SYOUSAI.ElementAt(152).Trim()+SYOUSAI.ElementAt(153).Trim()+SYOUSAI.ElementAt(154).Trim()+"\",");
                sr.Write("\"" + SYOUSAI.ElementAt(155).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(156).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(157).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(158).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(159).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(160).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(161).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(162).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(163).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(164).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(165).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(166).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(167).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(168).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(169).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(170).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(171).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(172).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(173).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(174).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(175).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(176).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(177).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(178).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(179).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(180).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(181).Trim() + "\",");
                //SUUMO該当フラグ
                sr.Write("\"\",");
                // Cell 182 goes to zero-based column 180. The three-cell merge at 152–154 and the
                // empty column above leave cell n in column n−2 all the way to cell 217, which
                // lands in column 215, the last of 216.
                sr.Write("\"" + SYOUSAI.ElementAt(182).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(183).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(184).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(185).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(186).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(187).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(188).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(189).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(190).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(191).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(192).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(193).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(194).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(195).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(196).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(197).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(198).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(199).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(200).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(201).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(202).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(203).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(204).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(205).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(206).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(207).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(208).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(209).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(210).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(211).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(212).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(213).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(214).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(215).Trim() + "\",");
                sr.Write("\"" + SYOUSAI.ElementAt(216).Trim() + "\",");
                // Cell 217 is the highest literal index, so the page must yield at least 218
                // matching cells for the row to complete. It needs more if COUNT_BUKKEN_NO points
                // past that.
                sr.Write("\"" + SYOUSAI.ElementAt(217).Trim() + "\",");

                // true is reached only after all 216 fields have been handed to the writer. This
                // method never calls Flush, so whether the text has reached the underlying stream
                // depends on the writer's own settings.
                return true;
            }
            catch
            {
                // Any failure ends here, such as the ArgumentOutOfRangeException that ElementAt
                // throws when the page has fewer cells than an index asks for. Fields written
                // before the failing one stay in the writer, so the stream can then hold a partial
                // row, and the caller sees only false.
                return false;
            }
        }
        #endregion

    }
}
