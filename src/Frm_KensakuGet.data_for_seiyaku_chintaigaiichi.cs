/*
 * Reads the detail tables of one parsed listing page and appends their cell texts to an open
 * writer as one run of double-quoted, comma-terminated CSV fields.
 * get_bukken_syousai_data_for_seiyaku_chintaigaiichi gathers the matching td cells in document
 * order with a single LINQ to XML query. It then writes them by fixed position, joining some cells
 * into one field and inserting empty fields between groups. It returns true once every field is
 * written and false on any exception. Besides its two parameters it uses the class's ns namespace
 * field, the COUNT_BUKKEN_NO constant and henkan_hukusuu_space.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Linq;
using WebCacheTool;
using System.IO;
using System.Net; //httpWebRequestを使用するのに必要

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : System.Windows.Forms.Form
    {
        #region "賃貸居住用物件詳細取得"
        /// <summary>
        /// Writes exactly 204 fields to sr, each as a quoted value followed by a comma, including
        /// the last one; no line break is written here. Output columns are tied to cell positions,
        /// so a page that gains or loses one matching cell shifts every later column.
        /// </summary>
        private bool get_bukken_syousai_data_for_seiyaku_chintaigaiichi(StreamWriter sr, XDocument xmldoc)
        {
            // ret starts false and only becomes true after the final write, so an exception at any
            // point returns false.
            bool ret = false;
            // The try covers both the query and every write. A page with too few cells makes
            // ElementAt throw ArgumentOutOfRangeException, and an I/O error from sr also throws;
            // both end in the catch.
            try
            {
                // The query descends from outer tables classed "condtionBox TableSubCategory" to
                // inner tables classed "TableSubCategoryDetail", then to td cells whose trimmed
                // class is exactly reinsBackColor or reinsBackColor1. Elements without a class
                // attribute are dropped before Value is read, so no null is dereferenced. Each
                // cell's Value joins all text beneath it, with every double quote doubled for CSV.
                // The sequence is not materialized, so each ElementAt below runs the query again
                // and walks the cells from the start up to the requested index.
                var syousai_data1 = xmldoc.Descendants(ns + "table").Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory")
                                                                    .Descendants(ns + "table").Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "TableSubCategoryDetail")
                                                                    .Descendants(ns + "td").Where(e => e.Attribute("class") != null
                                                                                                  && e.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory"
                                                                                                  && e.Attribute("class").Value.Trim() != "tdHeight1"
                                                                                                  && (e.Attribute("class").Value.Trim() == "reinsBackColor"
                                                                                                  || e.Attribute("class").Value.Trim() == "reinsBackColor1"))
                                                                            .Select(e => e.Value.Replace("\"", "\"\""));
                // Trim runs after the quotes are doubled, so only surrounding whitespace is
                // removed. For example, a cell holding `  6"  ` becomes `6""` and is written as
                // `"6""",`.
                sr.Write("\"" + syousai_data1.ElementAt(0).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(1).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(2).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(3).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(4).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(5).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(6).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(7).Trim() + "\",");

                sr.Write("\"" + syousai_data1.ElementAt(8).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(9).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(10).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(11).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(12).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(13).Trim() + "\",");
                // A pair of cells becomes one field, with the later cell first and the earlier one
                // in full-width parentheses. If cell 14 holds A and cell 15 holds B, the field is
                // `"B（A）",`.
                sr.Write("\"" + syousai_data1.ElementAt(15).Trim() +"（" + syousai_data1.ElementAt(14).Trim() + "）" + "\",");
                // Same pairing as the previous field: cell 17 first, with cell 16 in full-width
                // parentheses.
                sr.Write("\"" + syousai_data1.ElementAt(17).Trim() +"（" + syousai_data1.ElementAt(16).Trim() + "）" + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(18).Trim() + "\",");
                // Same pairing: cell 20, then cell 19 in full-width parentheses.
                sr.Write("\"" + syousai_data1.ElementAt(20).Trim() +"（" + syousai_data1.ElementAt(19).Trim() + "）" + "\",");


                sr.Write("\"" + syousai_data1.ElementAt(21).Trim() + "\",");
                // Same pairing: cell 23, then cell 22 in full-width parentheses, so cells 22 and
                // 23 fill one column.
                sr.Write("\"" + syousai_data1.ElementAt(23).Trim() +"（" + syousai_data1.ElementAt(22).Trim() + "）" + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(24).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(25).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(26).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(27).Trim() + "\",");

                // This writes an empty quoted field `"",` for a column that has no source cell.
                // Cell numbering resumes at 28 with no gap, so from here on the column number and
                // the cell index no longer differ by a constant amount.
                sr.Write("\"" + "" + "\",");

                sr.Write("\"" + syousai_data1.ElementAt(28).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(29).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(30).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(31).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(32).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(33).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(34).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(35).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(36).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(37).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(38).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(39).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(40).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(41).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(42).Trim() + "\",");

                // Another empty column between cells 42 and 43; the cell index does not advance.
                sr.Write("\"" + "" + "\",");

                sr.Write("\"" + syousai_data1.ElementAt(43).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(44).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(45).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(46).Trim() + "\",");

                // Another empty column between cells 46 and 47; no cell is consumed.
                sr.Write("\"" + "" + "\",");

                sr.Write("\"" + syousai_data1.ElementAt(47).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(48).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(49).Trim() + "\",");

                sr.Write("\"" + syousai_data1.ElementAt(50).Trim() + "\",");

                sr.Write("\"" + syousai_data1.ElementAt(51).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(52).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(53).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(54).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(55).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(56).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(57).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(58).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(59).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(60).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(61).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(62).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(63).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(64).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(65).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(66).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(67).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(68).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(69).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(70).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(71).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(72).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(73).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(74).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(75).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(76).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(77).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(78).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(79).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(80).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(81).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(82).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(83).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(84).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(85).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(86).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(87).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(88).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(89).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(90).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(91).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(92).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(93).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(94).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(95).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(96).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(97).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(98).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(99).Trim() + "\",");
                // This position is read through COUNT_BUKKEN_NO rather than a literal, so the
                // constant's value picks the cell that fills this column. If it names a position
                // at or past the last matching cell, ElementAt throws and the method returns
                // false.
                sr.Write("\"" + syousai_data1.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(101).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(102).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(103).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(104).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(105).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(106).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(107).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(108).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(109).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(110).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(111).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(112).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(113).Trim() + "\",");
                // Cell 114 is passed through henkan_hukusuu_space after Trim and before quoting.
                // Quote doubling has already been applied by the query, so the helper's result is
                // written as it stands.
                sr.Write("\"" + henkan_hukusuu_space(syousai_data1.ElementAt(114).Trim()) + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(115).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(116).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(117).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(118).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(119).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(120).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(121).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(122).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(123).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(124).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(125).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(126).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(127).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(128).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(129).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(130).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(131).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(132).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(133).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(134).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(135).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(136).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(137).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(138).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(139).Trim() + "\",");
                // Three consecutive cells are joined with no separator into one field. For
                // example, cells holding a, b and c give `"abc",`, so the columns from here on are
                // two fewer than the cells consumed.
                sr.Write("\"" + syousai_data1.ElementAt(140).Trim() + syousai_data1.ElementAt(141).Trim() + syousai_data1.ElementAt(142).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(143).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(144).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(145).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(146).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(147).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(148).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(149).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(150).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(151).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(152).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(153).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(154).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(155).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(156).Trim() + "\",");

                // Cells 157–169 continue in straight order, one cell per column.
                sr.Write("\"" + syousai_data1.ElementAt(157).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(158).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(159).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(160).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(161).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(162).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(163).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(164).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(165).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(166).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(167).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(168).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(169).Trim() + "\",");

                // Another empty column between cells 169 and 170; no cell is consumed.
                sr.Write("\"" + "" + "\",");

                // The remaining cells 170–205 each map to one column in order.
                sr.Write("\"" + syousai_data1.ElementAt(170).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(171).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(172).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(173).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(174).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(175).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(176).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(177).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(178).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(179).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(180).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(181).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(182).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(183).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(184).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(185).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(186).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(187).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(188).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(189).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(190).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(191).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(192).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(193).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(194).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(195).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(196).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(197).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(198).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(199).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(200).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(201).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(202).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(203).Trim() + "\",");
                sr.Write("\"" + syousai_data1.ElementAt(204).Trim() + "\",");
                // 205 is the highest literal index, so the page must yield at least 206 matching
                // cells. If it yields fewer, ElementAt throws at the first missing index, and
                // every field written before that point stays in sr.
                sr.Write("\"" + syousai_data1.ElementAt(205).Trim() + "\",");

                // This is reached only when all 204 writes have completed without an exception.
                ret = true;

            }
            catch
            {
                // The bare catch absorbs every exception type, including I/O errors from sr. The
                // caller learns only that the call failed, and any fields already written are not
                // removed from the writer.
                ret = false;
            }
            // The method has a single exit point. It returns true for a complete set of fields and
            // false otherwise, whether the failure came from the page's shape or from the writer.
            return ret;
        }
        #endregion

    }
}
