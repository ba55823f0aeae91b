/*
 * Pulls the text of selected table cells out of a parsed page and writes them to a CSV stream as
 * one row of 353 quoted, comma-terminated fields. A LINQ query picks td cells by their class
 * attribute inside two nested table classes and doubles every quote in the cell text. The body
 * then places those cells by index into fixed column positions, writing empty fields wherever the
 * layout has no matching cell, so cell order on the page must match the index order used here. Any
 * exception while reading cells or writing to the stream becomes a false return instead of
 * propagating.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Net.Cache;
using System.Data.SqlServerCe;
using System.Xml.Linq;
using System.Media;
using System.Media;


namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet  : Form
    {
        //----------詳細物件情報を取得のファンクション-------
        private Boolean get_bukken_syousai_data_all_for_chintaiman(System.IO.StreamWriter sr,XDocument xmldoc)
        {
            //抜き出しデータをEnumerableコレクションで宣言
            // -- 抜き出し
            IEnumerable<string> element_data;


            // Result flag: set to true only after the last column is written, and to false when
            // anything in the try block throws.
            Boolean flg;

            //抜き出しデータを登録
            try
            {
                // -- 抜き出し
                element_data =
                //--[2016/01/22]①-----
                from e2 in
                (from e2 in
                (from e2 in xmldoc.Descendants(ns + "table")
                where e2.Attribute("class") != null &&
                e2.Attribute("class").Value.Trim() == "condtionBox TableSubCategory"
                select e2)
                .Descendants(ns + "table")
                where e2.Attribute("class") != null &&
                e2.Attribute("class").Value.Trim() == "TableSubCategoryDetail"
                select e2)
                .Descendants(ns + "td")
               where e2.Attribute("class") != null &&
               (e2.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" &&
               e2.Attribute("class").Value.Trim() != "tdHeight1") &&
               (e2.Attribute("class").Value.Trim() == "reinsBackColor"   ||
               e2.Attribute("class").Value.Trim() == "reinsBackColor1")
                select e2.Value.Replace("\"", "\"\"");


                //--csv書き込み--
                sr.Write("\"" + element_data.ElementAt(0).Trim() + "\",");
                // The cells come from three nested filters. The first keeps tables whose trimmed
                // class is exactly condtionBox TableSubCategory. The second keeps tables below
                // those whose class is exactly TableSubCategoryDetail. The third keeps td cells
                // below those whose class is reinsBackColor or reinsBackColor1. A cell with no
                // class attribute is dropped, and document order fixes each cell's index. Together
                // with the first write, columns 1 to 5 hold cells 0 to 4 unchanged in order.
                sr.Write("\"" + element_data.ElementAt(1).Trim() + "\",");
                // element_data is a deferred query, so each ElementAt call runs the filters again
                // and walks the matches from the first up to the requested index. The document
                // must stay unchanged while these writes run, or later indexes could land on
                // different cells.
                sr.Write("\"" + element_data.ElementAt(2).Trim() + "\",");
                // The query has already doubled every double quote in the cell text. A cell
                // reading 5" wide is therefore written as "5"" wide", which a CSV reader turns
                // back into the original text.
                sr.Write("\"" + element_data.ElementAt(3).Trim() + "\",");
                // Trim removes only leading and trailing whitespace and runs after the quote
                // doubling, so inner spacing and the doubled quotes are kept.
                sr.Write("\"" + element_data.ElementAt(4).Trim() + "\",");
                // 成約年月日: a rental listing has none, so the column stays empty as in the other
                // listing writers.
                sr.Write("\"" + "" + "\",");
                // From here the column number runs ahead of the cell index. Because column 6 was
                // left blank above, cell 5 lands in column 7.
                sr.Write("\"" + element_data.ElementAt(5).Trim() + "\",");
                // Thirteen empty columns, 8 through 20, keep later cells at their expected
                // positions. Adding or removing any empty write shifts every column after it.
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
                // Cell 6 fills column 21. One empty column, 22, then separates it from cells 7 to
                // 9 in columns 23 to 25.
                sr.Write("\"" + element_data.ElementAt(6).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + element_data.ElementAt(7).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(8).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(9).Trim() + "\",");
                // Eight empty columns, 26 through 33, come before the paired fields.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Two cells are merged into column 34, the later cell first and the earlier one
                // inside full-width parentheses. For example, cell 10 = "A" and cell 11 = "B"
                // gives "B（A）". The full-width spaces between the + operators are C# whitespace
                // and never reach the output.
                sr.Write("\"" + element_data.ElementAt(11).Trim() +　"（" + element_data.ElementAt(10).Trim() +　"）" + "\",");
                // The same pairing writes cells 13 and 12 to column 35. Each paired field uses two
                // indexes but fills one column, so the index advances by two per field here.
                sr.Write("\"" + element_data.ElementAt(13).Trim() +　"（" + element_data.ElementAt(12).Trim() +　"）" + "\",");
                // Empty columns 36 and 38 sit between the pairs, so cells 15/14 go to column 37
                // and cells 17/16 to column 39.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + element_data.ElementAt(15).Trim() +　"（" + element_data.ElementAt(14).Trim() +　"）" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + element_data.ElementAt(17).Trim() +　"（" + element_data.ElementAt(16).Trim() +　"）" + "\",");
                // Single-cell columns resume: cells 18 to 21 fill columns 40 to 43.
                sr.Write("\"" + element_data.ElementAt(18).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(19).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(20).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(21).Trim() + "\",");
                // Empty column 44 sits between cell 21 and cell 22.
                sr.Write("\"" + "" + "\",");
                // Cells 22 to 41 run without a gap into columns 45 to 64.
                sr.Write("\"" + element_data.ElementAt(22).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(23).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(24).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(25).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(26).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(27).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(28).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(29).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(30).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(31).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(32).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(33).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(34).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(35).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(36).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(37).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(38).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(39).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(40).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(41).Trim() + "\",");
                // Two empty columns, 65 and 66, come before cell 42 in column 67. Two more empty
                // columns, 68 and 69, follow it.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + element_data.ElementAt(42).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 43 and 44 fill columns 70 and 71.
                sr.Write("\"" + element_data.ElementAt(43).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(44).Trim() + "\",");
                // A run of 28 empty columns, 72 through 99, means cell 45 lands in column 100.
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
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + element_data.ElementAt(45).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(46).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(47).Trim() + "\",");
                // Cells 45 to 47 filled columns 100 to 102. Columns 103 and 104 are empty, then
                // cell 48 alone fills column 105, followed by three more empty columns, 106 to
                // 108.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + element_data.ElementAt(48).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 49 to 54 fill columns 109 to 114, then column 115 is empty.
                sr.Write("\"" + element_data.ElementAt(49).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(50).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(51).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(52).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(53).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(54).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 55 to 58 fill columns 116 to 119, with column 120 left empty after them.
                sr.Write("\"" + element_data.ElementAt(55).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(56).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(57).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(58).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 59 to 64 fill columns 121 to 126, and column 127 is empty.
                sr.Write("\"" + element_data.ElementAt(59).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(60).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(61).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(62).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(63).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(64).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 65 to 85 run without a gap into columns 128 to 148.
                sr.Write("\"" + element_data.ElementAt(65).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(66).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(67).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(68).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(69).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(70).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(71).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(72).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(73).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(74).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(75).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(76).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(77).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(78).Trim() + "\",");
				sr.Write("\"" + element_data.ElementAt(79).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(80).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(81).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(82).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(83).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(84).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(85).Trim() + "\",");
                // Column 149 is the only empty field between cell 85 and cell 86.
                sr.Write("\"" + "" + "\",");
                // Cells 86 to 107 fill columns 150 to 171, with one exception in the middle of
                // that run.
                sr.Write("\"" + element_data.ElementAt(86).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(87).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(88).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(89).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(90).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(91).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(92).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(93).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(94).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(95).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(96).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(97).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(98).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(99).Trim() + "\",");
                // This index comes from the class constant COUNT_BUKKEN_NO rather than a literal.
                // Whatever value it holds decides which cell is written to column 164, and
                // changing it moves only this one column.
                sr.Write("\"" + element_data.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(101).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(102).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(103).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(104).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(105).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(106).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(107).Trim() + "\",");
                // Twelve empty columns, 172 through 183, come before cells 108 and 109 in columns
                // 184 and 185.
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
                sr.Write("\"" + element_data.ElementAt(108).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(109).Trim() + "\",");
                // Columns 186 and 187 are empty, and cell 110 fills column 188.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + element_data.ElementAt(110).Trim() + "\",");
                // Nine blank columns separate cell 110 from cell 111.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 111 to 114 fill columns 198 to 201, after the nine empty columns 189 to
                // 197.
                sr.Write("\"" + element_data.ElementAt(111).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(112).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(113).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(114).Trim() + "\",");
                // Column 202 is empty. Cells 115 to 143 then run without a gap into columns 203 to
                // 231.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + element_data.ElementAt(115).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(116).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(117).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(118).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(119).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(120).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(121).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(122).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(123).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(124).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(125).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(126).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(127).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(128).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(129).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(130).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(131).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(132).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(133).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(134).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(135).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(136).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(137).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(138).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(139).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(140).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(141).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(142).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(143).Trim() + "\",");
                // Eleven empty columns, 232 through 242, come before cell 144.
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
                // Cell 144, in column 243, goes through henkan_hukusuu_space after Trim; it is the
                // only cell handled with more than Trim. The quotes in its text were already
                // doubled by the query, so the helper receives escaped text.
                sr.Write("\"" + henkan_hukusuu_space(element_data.ElementAt(144).Trim())  + "\",");
                // Cells 145 to 169 fill columns 244 to 268.
                sr.Write("\"" + element_data.ElementAt(145).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(146).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(147).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(148).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(149).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(150).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(151).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(152).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(153).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(154).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(155).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(156).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(157).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(158).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(159).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(160).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(161).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(162).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(163).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(164).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(165).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(166).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(167).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(168).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(169).Trim() + "\",");
                // Three cells are joined with no separator into the single column 269. For
                // example, cells 170 = "1", 171 = "2" and 172 = "3" give "123". The full-width
                // gaps sit between operators, not inside the literals, so they add nothing.
                sr.Write("\"" + element_data.ElementAt(170).Trim() +　element_data.ElementAt(171).Trim() +　element_data.ElementAt(172).Trim() +　"\",");
                // Cells 173 to 180 fill columns 270 to 277.
                sr.Write("\"" + element_data.ElementAt(173).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(174).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(175).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(176).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(177).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(178).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(179).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(180).Trim() + "\",");
                // Column 278 is empty. Cell 181 fills column 279, followed by three empty columns,
                // 280 to 282.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + element_data.ElementAt(181).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 182 to 187 fill columns 283 to 288, and column 289 is empty.
                sr.Write("\"" + element_data.ElementAt(182).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(183).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(184).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(185).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(186).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(187).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 188 to 198 fill columns 290 to 300, and column 301 is empty.
                sr.Write("\"" + element_data.ElementAt(188).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(189).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(190).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(191).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(192).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(193).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(194).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(195).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(196).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(197).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(198).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 199 to 202 fill columns 302 to 305, followed by four empty columns, 306 to
                // 309.
                sr.Write("\"" + element_data.ElementAt(199).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(200).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(201).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(202).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 203 to 206 fill columns 310 to 313. Columns 314 and 315 are empty.
                sr.Write("\"" + element_data.ElementAt(203).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(204).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(205).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(206).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 207 and 208 fill columns 316 and 317. Columns 318 and 319 are empty.
                sr.Write("\"" + element_data.ElementAt(207).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(208).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 209 to 214 fill columns 320 to 325, followed by four empty columns, 326 to
                // 329.
                sr.Write("\"" + element_data.ElementAt(209).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(210).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(211).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(212).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(213).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(214).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 215 and 216 fill columns 330 and 331, then columns 332 to 334 are empty.
                sr.Write("\"" + element_data.ElementAt(215).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(216).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 217 to 219 fill columns 335 to 337, then columns 338 and 339 are empty.
                sr.Write("\"" + element_data.ElementAt(217).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(218).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(219).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 220 to 230 fill columns 340 to 350, and column 351 is empty.
                sr.Write("\"" + element_data.ElementAt(220).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(221).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(222).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(223).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(224).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(225).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(226).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(227).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(228).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(229).Trim() + "\",");
                sr.Write("\"" + element_data.ElementAt(230).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 231 and 232 close the row in columns 352 and 353. Index 232 is the highest
                // read, so a page with fewer than 233 matching cells throws at the first index
                // past its last cell.
                sr.Write("\"" + element_data.ElementAt(231).Trim() + "\",");
                // The final field also ends with a comma, and no line break is written. This
                // method only adds fields to the current row.
                sr.Write("\"" + element_data.ElementAt(232).Trim() + "\",");

                // Reached only when every one of the 353 writes completed without throwing.
                flg = true;
            }
            catch (Exception ex)
            {
                // Any exception lands here: ElementAt running past the last matched cell, or a
                // failed write to the stream. Text written before the failure stays in the stream,
                // so a false result can leave a partial row behind.
                flg = false;
            }

        // The flag is the only outcome the caller receives; the exception itself is not rethrown.
        return (flg);
        }
    }
}
