/*
 * Turns one parsed detail page into a run of quoted CSV fields on an open writer. The method
 * selects the value cells of the nested detail tables, in document order, into a lazy sequence of
 * strings. It then writes them one by one by fixed position, with a few cells merged and some
 * empty columns inserted. It writes no line break, so the caller owns the start and end of each
 * CSV row and what goes around these fields. Success or failure comes back as a bool rather than
 * an exception.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using HtmlAgilityPack;
using System.Xml.XPath;
using Microsoft.VisualBasic.FileIO;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
        /// <summary>
        /// Returns true once every field has been written and false if anything throws. On false,
        /// the fields written before the failing call stay in the writer, so the row may be partly
        /// written. In total it writes 218 fields, each followed by a comma, so the row ends with a
        /// trailing comma. The count is 220 source cells, less 4 from pairing cells 12 to 19, less
        /// 2 from joining 157 to 159, plus 4 empty columns.
        /// </summary>
        private bool get_bukken_syousai_data_for_seiyaku_chintaiman(StreamWriter sr, XDocument xmldoc)
        {
            // Set on each path before the single return, so the method has one exit point whether
            // the writes finish or an exception is caught.
            bool bln_ret;
            try
            {
                // Matches elements in the namespace held in this.ns, so a document whose elements
                // use another namespace gives an empty sequence. The first ElementAt call then
                // throws, and the method returns false. The null check on each class attribute
                // runs before its Value is read, so cells without a class are skipped rather than
                // throwing. Only tds whose trimmed class is exactly reinsBackColor or
                // reinsBackColor1 are kept. The cells must sit in a TableSubCategoryDetail table
                // inside a condtionBox TableSubCategory table. The select doubles every double
                // quote, the CSV escape for a quoted field, so a cell text of 5"A becomes 5""A.
                // XElement.Value joins all descendant text of the cell.
                IEnumerable<string> elist =
                     from table in xmldoc.Descendants(this.ns + "table")
                     where (table.Attribute("class") != null) && (table.Attribute("class").Value.Trim() == "condtionBox TableSubCategory")
                     from detail in table.Descendants(this.ns + "table")
                     where (detail.Attribute("class") != null) && (detail.Attribute("class").Value.Trim() == "TableSubCategoryDetail")
                     from element in detail.Descendants(this.ns + "td")
                     where (element.Attribute("class") != null) && (
                           (element.Attribute("class").Value.Trim() == "reinsBackColor") ||
                           (element.Attribute("class").Value.Trim() == "reinsBackColor1"))
                           && (element.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory") && (element.Attribute("class").Value.Trim() != "tdHeight1")
                     select (element.Value.Replace("\"", "\"\""));


                // The sequence is lazy, so each ElementAt call runs the query again from the
                // document's start up to the wanted index. Each field is trimmed after the quotes
                // are doubled, wrapped in double quotes and followed by a comma. Cells 0 to 11 map
                // one to one onto the first twelve output columns.
                sr.Write("\"" + elist.ElementAt(0).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(1).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(2).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(3).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(4).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(5).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(6).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(7).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(8).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(9).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(10).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(11).Trim() + "\",");
                // Cells 12 to 19 are written in pairs with the odd cell first and the even cell in
                // full-width parentheses. For example, if cell 12 is X and cell 13 is Y, the field
                // is Y（X）. These four lines turn eight cells into four fields.
                sr.Write("\"" + elist.ElementAt(13).Trim() + "（" + elist.ElementAt(12).Trim() + "）\",");
                sr.Write("\"" + elist.ElementAt(15).Trim() + "（" + elist.ElementAt(14).Trim() + "）\",");
                sr.Write("\"" + elist.ElementAt(17).Trim() + "（" + elist.ElementAt(16).Trim() + "）\",");
                sr.Write("\"" + elist.ElementAt(19).Trim() + "（" + elist.ElementAt(18).Trim() + "）\",");
                // Because of the pairing above, from here each output column is four places lower
                // than its source cell. Cell 20 becomes output column 16.
                sr.Write("\"" + elist.ElementAt(20).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(21).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(22).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(23).Trim() + "\",");
                // An empty quoted field with no source cell. It shifts every later column one
                // place right, so cell 24 lands in output column 21.
                sr.Write("\"\",");
                // Cells 24 to 41 run on without gaps until the next inserted empty column.
                sr.Write("\"" + elist.ElementAt(24).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(25).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(26).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(27).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(28).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(29).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(30).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(31).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(32).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(33).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(34).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(35).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(36).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(37).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(38).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(39).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(40).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(41).Trim() + "\",");
                // Second blank column, under バルコニー方向. From cell 42 (［１］) output columns run two ahead of source indices.
                sr.Write("\"\",");
                // Cells 42 to 45 follow the second empty column, so cell 42 is written as output
                // column 40.
                sr.Write("\"" + elist.ElementAt(42).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(43).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(44).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(45).Trim() + "\",");
                // Third inserted empty column. From cell 46 on, each output column is one place
                // lower than its source cell, until the merge of cells 157 to 159.
                sr.Write("\"\",");
                // A long straight run starts here. Each cell from 46 to 156 is written in order,
                // except the two handled below.
                sr.Write("\"" + elist.ElementAt(46).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(47).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(48).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(49).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(50).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(51).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(52).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(53).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(54).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(55).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(56).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(57).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(58).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(59).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(60).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(61).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(62).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(63).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(64).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(65).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(66).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(67).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(68).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(69).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(70).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(71).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(72).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(73).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(74).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(75).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(76).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(77).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(78).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(79).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(80).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(81).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(82).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(83).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(84).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(85).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(86).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(87).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(88).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(89).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(90).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(91).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(92).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(93).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(94).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(95).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(96).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(97).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(98).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(99).Trim() + "\",");
                // The index here comes from the constant COUNT_BUKKEN_NO instead of a literal.
                // Changing that constant changes which cell fills this column, while the column's
                // position in the row stays the same.
                sr.Write("\"" + elist.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(101).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(102).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(103).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(104).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(105).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(106).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(107).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(108).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(109).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(110).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(111).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(112).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(113).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(114).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(115).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(116).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(117).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(118).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(119).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(120).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(121).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(122).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(123).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(124).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(125).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(126).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(127).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(128).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(129).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(130).Trim() + "\",");
                // Only this cell, 131, is passed through henkan_hukusuu_space after trimming and
                // before quoting. Quotes in it have already been doubled by the query.
                sr.Write("\"" + henkan_hukusuu_space(elist.ElementAt(131).Trim()) + "\",");
                sr.Write("\"" + elist.ElementAt(132).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(133).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(134).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(135).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(136).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(137).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(138).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(139).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(140).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(141).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(142).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(143).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(144).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(145).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(146).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(147).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(148).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(149).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(150).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(151).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(152).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(153).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(154).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(155).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(156).Trim() + "\",");
                // Cells 157, 158 and 159 are each trimmed and joined with no separator into one
                // field. For example, A, B and C give ABC. From here each output column is three
                // places lower than its source cell.
                sr.Write("\"" + elist.ElementAt(157).Trim() + elist.ElementAt(158).Trim() + elist.ElementAt(159).Trim() + "\",");
                // Cells 160 to 185 run on one to one until the last inserted empty column.
                sr.Write("\"" + elist.ElementAt(160).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(161).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(162).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(163).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(164).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(165).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(166).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(167).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(168).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(169).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(170).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(171).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(172).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(173).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(174).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(175).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(176).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(177).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(178).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(179).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(180).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(181).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(182).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(183).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(184).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(185).Trim() + "\",");
                // Fourth and last inserted empty column. It makes the remaining columns two places
                // lower than their source cells, so cell 186 lands in output column 184.
                sr.Write("\"\",");
                // Cells 186 to 219 are written in order to finish the block.
                sr.Write("\"" + elist.ElementAt(186).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(187).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(188).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(189).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(190).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(191).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(192).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(193).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(194).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(195).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(196).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(197).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(198).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(199).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(200).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(201).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(202).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(203).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(204).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(205).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(206).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(207).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(208).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(209).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(210).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(211).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(212).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(213).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(214).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(215).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(216).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(217).Trim() + "\",");
                sr.Write("\"" + elist.ElementAt(218).Trim() + "\",");
                // Cell 219 is the highest literal index read, so the page must yield at least 220
                // matching cells. A shorter sequence makes ElementAt throw
                // ArgumentOutOfRangeException partway through the row. The trailing comma is
                // written here as on every field. What follows it on the line is up to the caller.
                sr.Write("\"" + elist.ElementAt(219).Trim() + "\",");
                // Reached only if every write above finished, so true means the full block of 218
                // fields went to the writer.
                bln_ret = true;
            }
            catch
            {
                // Catches every exception type. These include a null xmldoc or writer, too few
                // matching cells, a failure in henkan_hukusuu_space and a write error on the
                // stream. The writer is not rolled back.
                bln_ret = false;
            }
            // The caller gets only this flag. The reason for a failure and how many fields were
            // written before it are not reported.
            return bln_ret;
        }
    }
}
