/*
 * Pulls the text of selected cells out of nested detail tables in an XHTML document and writes
 * them to a StreamWriter as one run of double-quoted, comma-terminated CSV fields in a fixed
 * column order. A single lazy LINQ query picks the cells by their class attributes and doubles any
 * embedded quotes. The method then reads those cells by position, so a value's column depends only
 * on its index and on the empty placeholder fields written between values. A few columns merge two
 * or three cells. The query resolves element names through the namespace field ns shared with the
 * rest of Frm_KensakuGet. The method returns true once every field is written and false on any
 * exception, leaving already written fields in the writer.
 */
using System.Linq;
using System.Xml.Linq;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet
    {
        #region 各特掲別物件表セット用のメソッド(chintaiKodate-特掲共通、等)。

        #region chintaiKodateの各分類の特別掲載物件のためのメソッド
        /// <summary>
        /// 詳細表の各項目を、ダブルクォートで囲みカンマ区切りで書き出します。
        /// </summary>
        /// <param name="sr"></param>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        private bool get_bukken_syousai_data_all_for_chintaikodate(System.IO.StreamWriter sr, XDocument xmldoc)
        {
            // Selects, in document order, every td inside a table whose trimmed class is exactly
            // TableSubCategoryDetail, where that table lies inside a table whose trimmed class is
            // exactly condtionBox TableSubCategory. A cell passes only when its own trimmed class
            // is exactly reinsBackColor or reinsBackColor1. A cell classed "reinsBackColor wide"
            // is dropped, and every later index then shifts down by one. Each cell's Value is the
            // concatenated text of all its descendants, with every double quote doubled for CSV,
            // so 12"A becomes 12""A. The query is lazy and evaluates nothing here.
            try
            {
                //表から詳細情報を取ってくる。
                var rows = xmldoc
                       .Descendants(ns + "table")
                       .Where(e =>
                           e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory"
                        )
                       .Descendants(ns + "table")
                       .Where(e =>
                           e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "TableSubCategoryDetail"
                          )
                       .Descendants(ns + "td")
                       .Where(e =>
                           e.Attribute("class") != null
                           && e.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory"
                           && e.Attribute("class").Value.Trim() != "tdHeight1"
                           && (e.Attribute("class").Value.Trim() == "reinsBackColor" || e.Attribute("class").Value.Trim() == "reinsBackColor1")
                          )
                       .Select(e => e.Value.Replace("\"", "\"\""));

                // rows is run again from the start on each ElementAt call, so every field walks
                // the document from the first matching table. Trim runs after quote doubling, so a
                // cell holding ` 5"x ` is written as "5""x", including the closing comma. An index
                // past the last selected cell throws ArgumentOutOfRangeException, which the catch
                // below turns into false.
                sr.Write("\"" + rows.ElementAt(0).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(1).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(2).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(3).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(4).Trim() + "\",");
                // A literal empty string between the quotes writes an empty quoted field "",.
                // These placeholders hold later values in their fixed columns, so adding or
                // removing one shifts every column after it by one.
                sr.Write("\"" + "" + "\",");
                // Cell 5 comes after a blank column, so from here on a cell's index and its output
                // column no longer match. Count the columns, not the indices, when moving a value.
                sr.Write("\"" + rows.ElementAt(5).Trim() + "\",");
                // Thirteen empty columns separate cell 5 from cell 6.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 6 and 7 each get a column of their own. Three blanks sit between them, and
                // eight more follow cell 7 before the merged pair fields start.
                sr.Write("\"" + rows.ElementAt(6).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(7).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Two adjacent cells are merged into one field, with the later cell first and the
                // earlier one inside full-width parentheses. With cell 9 = A and cell 8 = B, the
                // field is "A（B）",. The pairs 11/10, 13/12 and 15/14 use the same swap, and each
                // pair takes two cells for one column.
                sr.Write("\"" + rows.ElementAt(9).Trim() + "（" + rows.ElementAt(8).Trim() + "）\",");
                sr.Write("\"" + rows.ElementAt(11).Trim() + "（" + rows.ElementAt(10).Trim() + "）\",");
                // Single blanks sit between some of the merged pairs, so the four pairs span six
                // columns.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(13).Trim() + "（" + rows.ElementAt(12).Trim() + "）\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(15).Trim() + "（" + rows.ElementAt(14).Trim() + "）\",");
                // From cell 16 onward values go one per column. Single placeholders break the run
                // only between cells 19 and 20 and between cells 40 and 41.
                sr.Write("\"" + rows.ElementAt(16).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(17).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(18).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(19).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(20).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(21).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(22).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(23).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(24).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(25).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(26).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(27).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(28).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(29).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(30).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(31).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(32).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(33).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(34).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(35).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(36).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(37).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(38).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(39).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(40).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(41).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(42).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(43).Trim() + "\",");

                // Twenty empty columns follow cell 43 before cell 44 is read. The blank source
                // line inside this run adds nothing to the output.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");

                sr.Write("\"" + "" + "\",");

                // Cells 44 to 49 fill consecutive columns. Through the runs of blanks that follow,
                // the literal indices still rise by one, so the blanks only add output columns and
                // skip no page cell.
                sr.Write("\"" + rows.ElementAt(44).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(45).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(46).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(47).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(48).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(49).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 50 to 59 are spaced out by single blanks and by runs of two and four,
                // matching the fixed column layout written here.
                sr.Write("\"" + rows.ElementAt(50).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(51).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(52).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(53).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(54).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(55).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(56).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(57).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(58).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(59).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 60 to 99 are copied one per column, except for single blanks after cells
                // 65 and 66.
                sr.Write("\"" + rows.ElementAt(60).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(61).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(62).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(63).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(64).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(65).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(66).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(67).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(68).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(69).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(70).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(71).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(72).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(73).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(74).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(75).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(76).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(77).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(78).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(79).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(80).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(81).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(82).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(83).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(84).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(85).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(86).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(87).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(88).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(89).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(90).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(91).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(92).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(93).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(94).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(95).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(96).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(97).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(98).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(99).Trim() + "\",");
                // The index here comes from the COUNT_BUKKEN_NO constant instead of a literal,
                // while the literal reads on either side are 99 and 101. Changing that constant
                // changes only which cell fills this column, and no other column moves.
                sr.Write("\"" + rows.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(101).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(102).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(103).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(104).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(105).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(106).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(107).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(108).Trim() + "\",");
                // Twelve empty columns follow cell 108.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 109 to 121 fill columns with one blank after cell 112 and three after cell
                // 118. Four more blanks come before cell 122.
                sr.Write("\"" + rows.ElementAt(109).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(110).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(111).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(112).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(113).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(114).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(115).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(116).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(117).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(118).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(119).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(120).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(121).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 122 to 148 are copied straight through into 27 consecutive columns.
                sr.Write("\"" + rows.ElementAt(122).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(123).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(124).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(125).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(126).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(127).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(128).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(129).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(130).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(131).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(132).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(133).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(134).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(135).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(136).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(137).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(138).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(139).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(140).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(141).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(142).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(143).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(144).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(145).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(146).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(147).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(148).Trim() + "\",");
                // Eleven empty columns follow cell 148.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Only cell 149 goes through henkan_hukusuu_space, after quote doubling and Trim.
                // Whatever that call returns is written between the quotes unchanged. If it
                // throws, the method ends through the catch with false.
                sr.Write("\"" + henkan_hukusuu_space(rows.ElementAt(149).Trim()) + "\",");
                // Cells 150 to 174 are copied one per column with no blanks between them.
                sr.Write("\"" + rows.ElementAt(150).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(151).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(152).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(153).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(154).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(155).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(156).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(157).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(158).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(159).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(160).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(161).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(162).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(163).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(164).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(165).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(166).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(167).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(168).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(169).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(170).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(171).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(172).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(173).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(174).Trim() + "\",");
                // Cells 175, 176 and 177 are each trimmed and then joined with nothing between
                // them into one field, so A, B and C give "ABC",. This takes three cells for one
                // column, so cell 178 fills the next column.
                sr.Write("\"" + rows.ElementAt(175).Trim() + rows.ElementAt(176).Trim() + rows.ElementAt(177).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(178).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(179).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(180).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(181).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(182).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(183).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(184).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(185).Trim() + "\",");
                // One blank comes before cell 186 and three come after it. Then cells 187 to 192
                // follow one per column.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(186).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(187).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(188).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(189).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(190).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(191).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(192).Trim() + "\",");
                // A single blank separates cell 192 from cells 193 to 203. Another single blank
                // comes before cells 204 to 207.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(193).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(194).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(195).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(196).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(197).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(198).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(199).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(200).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(201).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(202).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(203).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(204).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(205).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(206).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(207).Trim() + "\",");
                // Four blanks follow cell 207. Then come cells 208 to 211, two blanks, cells 212
                // and 213, two more blanks, and cells 214 to 219.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(208).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(209).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(210).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(211).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(212).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(213).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(214).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(215).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(216).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(217).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(218).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(219).Trim() + "\",");
                // Four blanks, cells 220 and 221, three blanks, cells 222 to 224 and two blanks
                // lead into the final run of cells.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(220).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(221).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(222).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(223).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(224).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 225 to 235 are read in order. One blank column then comes before the last
                // two cells.
                sr.Write("\"" + rows.ElementAt(225).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(226).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(227).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(228).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(229).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(230).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(231).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(232).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(233).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(234).Trim() + "\",");
                sr.Write("\"" + rows.ElementAt(235).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + rows.ElementAt(236).Trim() + "\",");
                // Cell 237 is the highest literal index, so at least 238 cells must be selected or
                // an earlier read throws. This field ends in a comma like every other, and no line
                // terminator is written, so the trailing comma and the line ending are left to the
                // caller.
                sr.Write("\"" + rows.ElementAt(237).Trim() + "\",");

                // true is reached only after every write above has completed. The writer is
                // neither flushed nor closed here, so its buffered content stays the caller's to
                // handle.
                return true;
            }
            catch
            {
                // Any exception lands here and yields false. That includes
                // ArgumentOutOfRangeException from an index past the last selected cell, or a
                // failure inside sr.Write or henkan_hukusuu_space. The fields written before the
                // failure stay in sr, so the caller holds a partial record unless it discards that
                // output.
                return false;
            }

        }
        #endregion

        #endregion
    }
}
