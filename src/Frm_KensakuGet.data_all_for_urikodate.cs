/*
 * Flattens one parsed page into a single row of 353 quoted fields written to a StreamWriter. One
 * LINQ query gathers the text of data cells from detail tables nested in condition-box tables. The
 * method reads those cells by position: indexes 0 to 99 directly, then a second run counted from
 * COUNT_BUKKEN_NO. Empty fields sit between them so each cell lands in a fixed column, and a few
 * columns join two to four cells. The method returns true once every field is written and false on
 * any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {        
        #region "売買_売戸建"


        /// <summary>
            /// 【個別_売戸建取得】
            /// </summary>
            #region "【個別_売戸建取得】"
            private bool get_bukken_syousai_data_all_for_urikodate(System.IO.StreamWriter sr, XDocument xmldoc)
            {
                // The query is deferred, so it is not run here; it runs inside the try, at each
                // ElementAt, so any failure while walking the document also ends in the catch.
                IEnumerable<string> XmlList;
                try
                {
                    // Element names are built as ns + local name, so only elements in that XML
                    // namespace match; on a page without it the sequence is empty and the first
                    // ElementAt throws. Cells come out in document order, outer table first, then
                    // each detail table inside it, then its cells. A class passes only if, after
                    // Trim, it equals reinsBackColor or reinsBackColor1 exactly, so a cell with
                    // any extra class token is left out and every later index moves down by one.
                    XmlList =
                    from e in xmldoc.Descendants(ns + "table")
                    where e.Attribute("class") != null &&
                     e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory"
                    from e1 in e.Descendants(ns + "table")
                    where e1.Attribute("class") != null &&
                     e1.Attribute("class").Value.Trim() == "TableSubCategoryDetail"
                    from e2 in e1.Descendants(ns + "td")
                    where e2.Attribute("class") != null &&
                     e2.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" &&
                     e2.Attribute("class").Value.Trim() != "tdHeight1" &&
                     (e2.Attribute("class").Value.Trim() == "reinsBackColor" ||
                     e2.Attribute("class").Value.Trim()  == "reinsBackColor1")
                    select e2.Value.Replace("\"", "\"\"")
                    ;

                    // Every field is written as a quote, the trimmed cell text, a quote and a
                    // comma, including the last field. No line break is written here, so the
                    // caller must end the row. Cell text is written between the quotes, with each
                    // double quote in it doubled by the query above. If
                    // there are fewer matched cells than an index asks for, ElementAt throws, the
                    // catch returns false, and any fields already written stay in the stream.
                    sr.Write("\"" + XmlList.ElementAt(0).Trim() + "\",");
                    // Position in the cell sequence, not any label on the page, decides which
                    // column a value fills. Cells 0 to 4 become columns 1 to 5 and column 6 is
                    // blank, so cell 5 lands in column 7.
                    sr.Write("\"" + XmlList.ElementAt(1).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(2).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(3).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(4).Trim() + "\",");
                    // A blank placeholder column. Removing it, or any other blank write below,
                    // moves every later field one column to the left.
                    sr.Write("\"\",");
                    sr.Write("\"" + XmlList.ElementAt(5).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(6).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(7).Trim() + "\",");

                    // Columns 10 and 11 are blank, which puts cell 8 in column 12.
                    sr.Write("\"\",");
                    sr.Write("\"\",");
                    sr.Write("\"" + XmlList.ElementAt(8).Trim() + "\",");

                    // Ten blank columns begin here. With the runs of two, ten, twelve and three
                    // that follow, 37 blanks fill columns 13 to 49.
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
                    // Worked count: 12 columns so far plus 37 blanks puts cell 9 in column 50 and
                    // cell 10 in column 51.
                    sr.Write("\"" + XmlList.ElementAt(9).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(10).Trim() + "\",");

                    sr.Write("\"" + XmlList.ElementAt(11).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(12).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(13).Trim() + "\",");

                    sr.Write("\"" + XmlList.ElementAt(14).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(15).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(16).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(17).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(18).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(19).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(20).Trim() + "\",");

                    sr.Write("\"" + XmlList.ElementAt(21).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(22).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(23).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(24).Trim() + "\",");

                    // Blank column 66, between cell 24 in column 65 and cells 25 and 26 in columns
                    // 67 and 68.
                    sr.Write("\"\",");
                    sr.Write("\"" + XmlList.ElementAt(25).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(26).Trim() + "\",");

                    sr.Write("\"\",");
                    sr.Write("\"\",");
                    sr.Write("\"\",");

                    sr.Write("\"" + XmlList.ElementAt(27).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(28).Trim() + "\",");


                    // Two cells share one column, each trimmed on its own and joined by a
                    // full-width slash. For example, cells " 1 " and " 2 " give 1／2 in column 74.
                    sr.Write("\"" + XmlList.ElementAt(29).Trim() + "／" + XmlList.ElementAt(30).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(31).Trim() + "／" + XmlList.ElementAt(32).Trim() + "\",");
                    // Cells 33 and 34 are joined with no separator, so column 76 holds both texts
                    // run together. Cells 35 to 37 then fill columns 77 to 79.
                    sr.Write("\"" + XmlList.ElementAt(33).Trim() + XmlList.ElementAt(34).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(35).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(36).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(37).Trim() + "\",");

                    // Ten blank columns, 80 to 89, put cell 38 in column 90.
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
                    sr.Write("\"" + XmlList.ElementAt(38).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(39).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(40).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(41).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(42).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(43).Trim() + "\",");


                    // Six blank columns, 96 to 101, come between cell 43 and cell 44.
                    sr.Write("\"\",");
                    sr.Write("\"\",");
                    sr.Write("\"\",");
                    sr.Write("\"\",");
                    sr.Write("\"\",");
                    sr.Write("\"\",");

                    // Cells 44 to 46 fill columns 102 to 104. The blank that follows is column
                    // 105.
                    sr.Write("\"" + XmlList.ElementAt(44).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(45).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(46).Trim() + "\",");
                    sr.Write("\"\",");

                    sr.Write("\"\",");
                    sr.Write("\"\",");
                    sr.Write("\"\",");
                    sr.Write("\"\",");

                    // Cell 47 takes column 110. A single blank at column 111 separates it from
                    // cells 48 and 49.
                    sr.Write("\"" + XmlList.ElementAt(47).Trim() + "\",");
                    sr.Write("\"\",");
                    sr.Write("\"" + XmlList.ElementAt(48).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(49).Trim() + "\",");

                    sr.Write("\"\",");
                    sr.Write("\"\",");
                    sr.Write("\"\",");
                    sr.Write("\"\",");
                    sr.Write("\"\",");

                    // After five blanks, cell 50 lands in column 119.
                    sr.Write("\"" + XmlList.ElementAt(50).Trim() + "\",");
                    sr.Write("\"\",");
                    sr.Write("\"" + XmlList.ElementAt(51).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(52).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(53).Trim() + "\",");                    
                    sr.Write("\"" + XmlList.ElementAt(54).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(55).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(56).Trim() + "\",");

                    // Cell 57 takes column 128 and sits between two blanks.
                    sr.Write("\"\",");
                    sr.Write("\"" + XmlList.ElementAt(57).Trim() + "\",");
                    sr.Write("\"\",");

                    // From here to cell 99 there are no blanks. Cells 58 to 99 fill columns 130 to
                    // 171 one to one.
                    sr.Write("\"" + XmlList.ElementAt(58).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(59).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(60).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(61).Trim() + "\",");

                    sr.Write("\"" + XmlList.ElementAt(62).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(63).Trim() + "\",");

                    sr.Write("\"" + XmlList.ElementAt(64).Trim() + "\",");

                    sr.Write("\"" + XmlList.ElementAt(65).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(66).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(67).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(68).Trim() + "\",");

                    sr.Write("\"" + XmlList.ElementAt(69).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(70).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(71).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(72).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(73).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(74).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(75).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(76).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(77).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(78).Trim() + "\",");

                    sr.Write("\"" + XmlList.ElementAt(79).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(80).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(81).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(82).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(83).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(84).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(85).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(86).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(87).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(88).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(89).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(90).Trim() + "\",");

                    sr.Write("\"" + XmlList.ElementAt(91).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(92).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(93).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(94).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(95).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(96).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(97).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(98).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(99).Trim() + "\",");

                    // Cell 99 ends the fixed-index block at column 171. This blank is column 172.
                    sr.Write("\"\",");
                    // The second block is read relative to COUNT_BUKKEN_NO, whatever its value.
                    // Cells between index 99 and that offset are not written. The highest index
                    // read is COUNT_BUKKEN_NO + 140, so the page must yield at least
                    // COUNT_BUKKEN_NO + 141 matching cells for the method to return true.
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 1).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 2).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 3).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 4).Trim() + "\",");

                    // Blank column 178. Offsets 5 to 8 follow in columns 179 to 182.
                    sr.Write("\"\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 5).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 6).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 7).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 8).Trim() + "\",");

                    // Blank column 183. Offsets 9 to 12 fill 184 to 187, and the blank after them
                    // is 188.
                    sr.Write("\"\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 9).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 10).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 11).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 12).Trim() + "\",");
                    sr.Write("\"\",");

                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 13).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 14).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 15).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 16).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 17).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 18).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 19).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 20).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 21).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 22).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 23).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 24).Trim() + "\",");

                    // Four blank columns, 201 to 204, follow offset 24 in column 200.
                    sr.Write("\"\",");
                    sr.Write("\"\",");
                    sr.Write("\"\",");
                    sr.Write("\"\",");

                    // Offsets 25 to 52 fill 28 columns in a row, 205 to 232, with no blanks
                    // between them.
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 25).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 26).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 27).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 28).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 29).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 30).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 31).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 32).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 33).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 34).Trim() + "\",");

                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 35).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 36).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 37).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 38).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 39).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 40).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 41).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 42).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 43).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 44).Trim() + "\",");

                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 45).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 46).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 47).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 48).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 49).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 50).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 51).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 52).Trim() + "\",");

                    // Four cells are trimmed separately and joined with no separator into one
                    // field, column 233.
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 53).Trim()
                        + XmlList.ElementAt(COUNT_BUKKEN_NO + 54).Trim()
                        + XmlList.ElementAt(COUNT_BUKKEN_NO + 55).Trim()
                        + XmlList.ElementAt(COUNT_BUKKEN_NO + 56).Trim() + "\",");
                    // Blank column 234. The next write joins three cells, offsets 57 to 59, into
                    // column 235.
                    sr.Write("\"\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 57).Trim()
                        + XmlList.ElementAt(COUNT_BUKKEN_NO + 58).Trim()
                        + XmlList.ElementAt(COUNT_BUKKEN_NO + 59).Trim() + "\",");

                    // Blank column 236, then three joined fields in columns 237, 238 and 239
                    // (three, three and four cells).
                    sr.Write("\"\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 60).Trim()
                        + XmlList.ElementAt(COUNT_BUKKEN_NO + 61).Trim()
                        + XmlList.ElementAt(COUNT_BUKKEN_NO + 62).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 63).Trim()
                        + XmlList.ElementAt(COUNT_BUKKEN_NO + 64).Trim()
                        + XmlList.ElementAt(COUNT_BUKKEN_NO + 65).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 66).Trim()
                        + XmlList.ElementAt(COUNT_BUKKEN_NO + 67).Trim()
                        + XmlList.ElementAt(COUNT_BUKKEN_NO + 68).Trim()
                        + XmlList.ElementAt(COUNT_BUKKEN_NO + 69).Trim() + "\",");

                    // Offset 70 sits alone in column 241, with a blank on each side.
                    sr.Write("\"\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 70).Trim() + "\",");
                    sr.Write("\"\",");

                    // Only this field is passed through henkan_hukusuu_space, and that happens
                    // after Trim. Every other field is written as trimmed, quote-doubled text only.
                    sr.Write("\"" + henkan_hukusuu_space(XmlList.ElementAt(COUNT_BUKKEN_NO + 71).Trim()) + "\",");
                    // Offsets 72 and 73 fill columns 244 and 245. The two blanks after them are
                    // 246 and 247.
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 72).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 73).Trim() + "\",");

                    sr.Write("\"\",");
                    sr.Write("\"\",");

                    // Offsets 74 to 94 fill columns 248 to 268 with no gaps.
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 74).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 75).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 76).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 77).Trim() + "\",");

                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 78).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 79).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 80).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 81).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 82).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 83).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 84).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 85).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 86).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 87).Trim() + "\",");

                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 88).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 89).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 90).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 91).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 92).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 93).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 94).Trim() + "\",");

                    // Three cells are joined into column 269. Each joined field uses up more cells
                    // than columns, so cell offsets and column numbers drift apart from here on.
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 95).Trim()
                        + XmlList.ElementAt(COUNT_BUKKEN_NO + 96).Trim()
                        + XmlList.ElementAt(COUNT_BUKKEN_NO + 97).Trim() + "\",");
                    // Offsets 98 to 105 fill columns 270 to 277.
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 98).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 99).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 100).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 101).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 102).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 103).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 104).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 105).Trim() + "\",");
                    // Twelve blank columns, 278 to 289.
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

                    // Offsets 106 to 116 fill columns 290 to 300. Column 301 is blank.
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 106).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 107).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 108).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 109).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 110).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 111).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 112).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 113).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 114).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 115).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 116).Trim() + "\",");
                    sr.Write("\"\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 117).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 118).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 119).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 120).Trim() + "\",");
                    // Three blanks, 306 to 308, then offset 121 in column 309 and two more blanks.
                    sr.Write("\"\",");
                    sr.Write("\"\",");
                    sr.Write("\"\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 121).Trim() + "\",");
                    sr.Write("\"\",");
                    sr.Write("\"\",");
                    // Offsets 122 to 129 fill columns 312 to 319.
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 122).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 123).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 124).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 125).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 126).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 127).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 128).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 129).Trim() + "\",");
                    // Ten blank columns, 320 to 329.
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

                    // Offsets 130 to 134 fill columns 330 to 334.
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 130).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 131).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 132).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 133).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 134).Trim() + "\",");
                    // Twelve blank columns, 335 to 346.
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
                    // Offsets 135 to 138 fill columns 347 to 350. Column 351 is blank.
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 135).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 136).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 137).Trim() + "\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 138).Trim() + "\",");
                    sr.Write("\"\",");
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 139).Trim() + "\",");
                    // Offset 140 fills column 353, the last field. Like every field it ends with a
                    // comma, so the row ends with one too.
                    sr.Write("\"" + XmlList.ElementAt(COUNT_BUKKEN_NO + 140).Trim() + "\",");


                }
                catch
                {
                    // The catch has no filter, so a short cell list, a failed write or a failure
                    // inside henkan_hukusuu_space all give false. Fields already written are not
                    // removed from the stream.
                    return false;
                }
                // Reached only after all 353 fields have been written.
                return true;
            }
            #endregion

        #endregion
    }
}
