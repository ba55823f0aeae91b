/*
 * Turns one detail page, already parsed into an XDocument, into a fixed run of CSV fields written
 * to a StreamWriter supplied by the caller. A single LINQ query picks out the value cells of the
 * page's detail tables in document order. The method then places those cells by position onto 353
 * output columns and fills the other columns with empty quoted fields, so every row keeps the same
 * layout. Some columns join two to four cells into one value. The caller owns the stream, the row
 * ending and what to do when the method returns false.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ReinsKensaku2011
{

    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class Frm_KensakuGet : Form
    {

      
        #region "成約検索結果csvダウンロード押下時の処理"
        /// <summary>
        /// 成約物件（売土地）の詳細データをCSVに書き出す
        /// </summary>
        /// <param name="sr"></param>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        private bool get_bukken_syousai_data_all_for_seiyaku_uritochi(StreamWriter sr, System.Xml.Linq.XDocument xmldoc)
        {

            // Any exception raised inside this block ends in the catch below and becomes a false
            // result. This covers a missing cell, a null document and a write error on the stream.
            try
            {
                // The query is deferred and never materialized, so each ElementAt call below runs
                // it again from the document root and walks forward to the requested position.
                // Cells come from td elements inside a table whose trimmed class is exactly
                // "TableSubCategoryDetail", and that table must sit inside a table whose class is
                // exactly "condtionBox TableSubCategory"; a class with extra words does not match.
                // Only td cells whose trimmed class is "reinsBackColor" or "reinsBackColor1" are
                // kept. Quote doubling happens here, before the trimming done at each write.
                var n1 = xmldoc.Descendants(ns + "table")
                                    .Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory")
                                    .Descendants(ns + "table")
                                    .Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "TableSubCategoryDetail")
                                    .Descendants(ns + "td")
                                    .Where(e =>
                                        e.Attribute("class") != null &&
                                        e.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" &&
                                        e.Attribute("class").Value.Trim() != "tdHeight1" &&
                                        (
                                        e.Attribute("class").Value.Trim() == "reinsBackColor" ||
                                        e.Attribute("class").Value.Trim() == "reinsBackColor1"
                                        )

                                    )
                                    .Select(e => e.Value.Replace("\"", "\"\""));


                // Each field is written as a double-quoted value followed by a comma, including
                // the last field. Nothing in this method ends the row, so the line break must come
                // from the caller. Cell text is trimmed, and any double quote in it is doubled.
                sr.Write("\"" + n1.ElementAt(0).Trim() + "\",");
                // Output columns follow cell positions but with gaps. Cells 0 to 3 fill columns
                // one to four, and the next write is an empty placeholder, so cell 4 lands in
                // column six. Adding or removing any single write shifts every later column for
                // whatever reads the file.
                sr.Write("\"" + n1.ElementAt(1).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(2).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(3).Trim() + "\",");
                // An empty pair of quotes still takes up a column. These placeholders keep later
                // cells at fixed column numbers, so they must stay even though they carry no data.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + n1.ElementAt(4).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(5).Trim() + "\",");
                // Five placeholders, columns 8 to 12, come before cell 6, which lands in column
                // 13.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + n1.ElementAt(6).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + n1.ElementAt(7).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(8).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(9).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + n1.ElementAt(10).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(11).Trim() + "\",");
                // A run of 44 placeholders covers columns 21 to 64. The next real value, cell 12,
                // lands in column 65.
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
                sr.Write("\"" + n1.ElementAt(12).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(13).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(14).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(15).Trim() + "\",");
                // Columns 69 to 71 are blank. Cells 16 and 17 then fill columns 72 and 73.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + n1.ElementAt(16).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(17).Trim() + "\",");
                // Two cells are trimmed separately and joined with a full-width slash into one
                // column. If cell 18 holds "A" and cell 19 holds "B", the column reads "A／B", with
                // no spaces around the slash.
                sr.Write("\"" + n1.ElementAt(18).Trim() + "／" + n1.ElementAt(19).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(20).Trim() + "／" + n1.ElementAt(21).Trim() + "\",");
                // Cells 22 and 23 are joined with no separator. The end of cell 22 runs straight
                // into the start of cell 23 in this single column.
                sr.Write("\"" + n1.ElementAt(22).Trim() + n1.ElementAt(23).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(24).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(25).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(26).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cell 27 fills column 84. It sits between four blanks before it and two blanks
                // after it.
                sr.Write("\"" + n1.ElementAt(27).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + n1.ElementAt(28).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(29).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(30).Trim() + "\",");
                // A run of 58 placeholders covers columns 90 to 147. It is the longest gap in the
                // row.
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
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 31 to 53 fill columns 148 to 170 in one unbroken run. From this point,
                // most columns carry cell data, with only short gaps between them.
                sr.Write("\"" + n1.ElementAt(31).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(32).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(33).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(34).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(35).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(36).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(37).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(38).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(39).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(40).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(41).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(42).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(43).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(44).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(45).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(46).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(47).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(48).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(49).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(50).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(51).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(52).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(53).Trim() + "\",");
                // Column 171 is blank, so cell 54 lands in column 172. The same pattern follows:
                // one blank, then cell 55 in column 174.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + n1.ElementAt(54).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + n1.ElementAt(55).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(56).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(57).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(58).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + n1.ElementAt(59).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(60).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(61).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(62).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + n1.ElementAt(63).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(64).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(65).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(66).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(67).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(68).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(69).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(70).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(71).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(72).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(73).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(74).Trim() + "\",");
                // Two blanks take columns 196 and 197. Cells 75 to 77 then fill columns 198 to
                // 200.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + n1.ElementAt(75).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(76).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(77).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + n1.ElementAt(78).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(79).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(80).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(81).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(82).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(83).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(84).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(85).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(86).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(87).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(88).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(89).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(90).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(91).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(92).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(93).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(94).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(95).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(96).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(97).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(98).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(99).Trim() + "\",");
                // This position takes its index from COUNT_BUKKEN_NO instead of a literal, while
                // its neighbors read cells 99 and 101. Changing that member changes which cell
                // fills this column. A value past the last available cell makes ElementAt throw,
                // and the method returns false.
                sr.Write("\"" + n1.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(101).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(102).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(103).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(104).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                // Four cells, 105 to 108, are each trimmed and then run together with no separator
                // into column 233. For example, "a", "b", "c" and "d" give "abcd".
                sr.Write("\"" + n1.ElementAt(105).Trim()  + n1.ElementAt(106).Trim() + n1.ElementAt(107).Trim() + n1.ElementAt(108).Trim() + "\",");
                // Cells 109 to 111 are joined the same way into column 234. Column 235 is then
                // left blank.
                sr.Write("\"" + n1.ElementAt(109).Trim() + n1.ElementAt(110).Trim() + n1.ElementAt(111).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 112 to 114 join into column 236. Two blanks follow.
                sr.Write("\"" + n1.ElementAt(112).Trim() + n1.ElementAt(113).Trim() + n1.ElementAt(114).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 115 to 118 join into column 239. This is the last multi-cell column in the
                // row.
                sr.Write("\"" + n1.ElementAt(115).Trim() + n1.ElementAt(116).Trim() + n1.ElementAt(117).Trim() + n1.ElementAt(118).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(119).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + n1.ElementAt(120).Trim() + "\",");
                // Cell 121 is trimmed and passed through henkan_hukusuu_space before quoting.
                // Quote doubling already happened in the query, so the value returned by that call
                // is written between the quotes as it comes back.
                sr.Write("\"" + henkan_hukusuu_space(n1.ElementAt(121).Trim()) + "\",");
                sr.Write("\"" + n1.ElementAt(122).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(123).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + n1.ElementAt(124).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(125).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(126).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(127).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(128).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(129).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(130).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(131).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(132).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(133).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(134).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(135).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(136).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(137).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(138).Trim() + "\",");
                // Nine placeholders cover columns 263 to 271. Cells 139 to 144 then fill columns
                // 272 to 277.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + n1.ElementAt(139).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(140).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(141).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(142).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(143).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(144).Trim() + "\",");
                // Twelve placeholders cover columns 278 to 289. Cells 145 to 155 then fill columns
                // 290 to 300.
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
                sr.Write("\"" + n1.ElementAt(145).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(146).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(147).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(148).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(149).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(150).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(151).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(152).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(153).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(154).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(155).Trim() + "\",");
                // Eleven placeholders cover columns 301 to 311. Cells 156 and 157 follow in
                // columns 312 and 313.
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
                sr.Write("\"" + n1.ElementAt(156).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(157).Trim() + "\",");
                // Two blanks take columns 314 and 315. Cells 158 to 161 then fill columns 316 to
                // 319.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + n1.ElementAt(158).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(159).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(160).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(161).Trim() + "\",");
                // Ten placeholders cover columns 320 to 329. Cells 162 to 166 then fill columns
                // 330 to 334.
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
                sr.Write("\"" + n1.ElementAt(162).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(163).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(164).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(165).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(166).Trim() + "\",");
                // Twelve placeholders cover columns 335 to 346. These are the last blanks in the
                // row.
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
                // Cells 167 to 173 fill the final seven columns, 347 to 353. Cell 173 is the
                // highest index read, so the page must yield at least 174 matching cells. With
                // fewer cells, the method fails partway through the row.
                sr.Write("\"" + n1.ElementAt(167).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(168).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(169).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(170).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(171).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(172).Trim() + "\",");
                sr.Write("\"" + n1.ElementAt(173).Trim() + "\",");

                // True means only that every field reached the writer without an exception. The
                // StreamWriter may still hold the fields in its buffer, and the row has no line
                // ending yet.
                return true;
            }
            catch
            {
                // False gives no detail about which cell or write failed. If the page has no
                // matching cells at all, the first ElementAt throws before anything is written. A
                // failure after that leaves the fields written so far in the stream, because
                // nothing is rolled back.
                return false;
            }

        }

        #endregion
    }
}
