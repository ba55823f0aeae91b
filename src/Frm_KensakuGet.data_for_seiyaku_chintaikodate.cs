/*
 * Reads the value cells out of a parsed HTML table document and appends them to a StreamWriter as
 * one run of quoted, comma-terminated CSV fields. A LINQ to XML query collects the value cells of
 * the detail tables in document order and doubles every embedded double quote. The writer then
 * picks those cells by fixed position, trims each one and wraps it in quotes. A few positions are
 * merged into one field, three empty fields are inserted, and one cell passes through
 * henkan_hukusuu_space. The result is reported only through the bool return value, and no line
 * terminator is written here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Sgml;
using System.Net.Cache;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.IO.IsolatedStorage;
using System.Xml.Linq;
using HtmlAgilityPack;
using System.Drawing.Imaging;
using System.Linq;


namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
        /// <summary>
        /// 物件詳細　成約賃貸戸建専用取得
        /// </summary>
        private bool get_bukken_syousai_data_for_seiyaku_chintaikodate(StreamWriter sr, XDocument xmldoc)
        {
            // Set only at the two exits of the try/catch, so it is true exactly when every Write
            // below ran without an exception.
            bool func_Result;
            // A failure part-way through leaves the fields already written in sr. The caller gets
            // false and cuts the partial row off.
            try
            {
                // The query is lazy and never materialised. Each ElementAt call below runs it
                // again from the document root and walks to the requested position. A cell is kept
                // only if its trimmed class is exactly reinsBackColor or reinsBackColor1, and the
                // two inequality tests cannot reject a cell that passes that equality test. The
                // outer and inner table classes must also match exactly after Trim. If matching
                // tables were nested inside one another, their cells would be listed once per
                // matching ancestor, and every later position would shift.
                IEnumerable<string> summary_house = xmldoc.Descendants(ns + "table")
                 .Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory")
                 .Descendants(ns + "table")
                 .Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "TableSubCategoryDetail")
                 .Descendants(ns + "td")
                 .Where(e => e.Attribute("class") != null
                     && e.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory"
                     && e.Attribute("class").Value.Trim() != "tdHeight1"
                     && (e.Attribute("class").Value.Trim() == "reinsBackColor" || e.Attribute("class").Value.Trim() == "reinsBackColor1"))
                 .Select(e => e.Value.Replace("\"", "\"\""));


                // Each field is the cell text with its quotes already doubled, then trimmed,
                // quoted and followed by a comma. For example, the cell text ` 5"A ` becomes
                // `5""A` and is written as `"5""A",`. The highest index read is 222, so the query
                // must yield at least 223 cells. Otherwise ElementAt throws
                // ArgumentOutOfRangeException at the first missing position and the method returns
                // false.
                sr.Write("\"" + summary_house.ElementAt(0).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(1).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(2).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(3).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(4).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(5).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(6).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(7).Trim() + "\",");

                // Four pairs of cells, 8 through 15, collapse into four fields. In each pair the
                // higher index comes first and the lower one follows in full-width parentheses.
                // For example, cell 8 "X" and cell 9 "Y" give "Y（X）". From here on, the zero-based
                // output field number no longer equals the cell index.
                sr.Write("\"" + summary_house.ElementAt(9).Trim() + "（" + summary_house.ElementAt(8).Trim() + "）\",");
                sr.Write("\"" + summary_house.ElementAt(11).Trim() + "（" + summary_house.ElementAt(10).Trim() + "）\",");
                sr.Write("\"" + summary_house.ElementAt(13).Trim() + "（" + summary_house.ElementAt(12).Trim() + "）\",");
                sr.Write("\"" + summary_house.ElementAt(15).Trim() + "（" + summary_house.ElementAt(14).Trim() + "）\",");

                // Because of the merges above, cells 16 to 19 land in output fields 12 to 15, four
                // places below their index.
                sr.Write("\"" + summary_house.ElementAt(16).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(17).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(18).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(19).Trim() + "\",");

                // Inserted empty field at output position 16. It takes no cell, so the cells that
                // follow move one place further along.
                sr.Write("\"\",");

                // Cell 20 is output field 17, and the gap between cell index and field number
                // narrows to three.
                sr.Write("\"" + summary_house.ElementAt(20).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(21).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(22).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(23).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(24).Trim() + "\",");

                // Cells 25 to 44 follow one for one, with no merging or gaps.
                sr.Write("\"" + summary_house.ElementAt(25).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(26).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(27).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(28).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(29).Trim() + "\",");

                sr.Write("\"" + summary_house.ElementAt(30).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(31).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(32).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(33).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(34).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(35).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(36).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(37).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(38).Trim() + "\",");

                sr.Write("\"" + summary_house.ElementAt(39).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(40).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(41).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(42).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(43).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(44).Trim() + "\",");

                // Second inserted empty field, output position 42, placed between cells 44 and 45.
                sr.Write("\"\",");

                // Cell 45 becomes output field 43, so the lag is now two. It stays two up to cell
                // 99, which is field 97.
                sr.Write("\"" + summary_house.ElementAt(45).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(46).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(47).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(48).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(49).Trim() + "\",");

                sr.Write("\"" + summary_house.ElementAt(50).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(51).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(52).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(53).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(54).Trim() + "\",");

                sr.Write("\"" + summary_house.ElementAt(55).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(56).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(57).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(58).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(59).Trim() + "\",");

                // Cells 60 to 99 follow one for one, so each still lands two places below its
                // index.
                sr.Write("\"" + summary_house.ElementAt(60).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(61).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(62).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(63).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(64).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(65).Trim() + "\",");

                sr.Write("\"" + summary_house.ElementAt(66).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(67).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(68).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(69).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(70).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(71).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(72).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(73).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(74).Trim() + "\",");

                sr.Write("\"" + summary_house.ElementAt(75).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(76).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(77).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(78).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(79).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(80).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(81).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(82).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(83).Trim() + "\",");

                sr.Write("\"" + summary_house.ElementAt(84).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(85).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(86).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(87).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(88).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(89).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(90).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(91).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(92).Trim() + "\",");

                sr.Write("\"" + summary_house.ElementAt(93).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(94).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(95).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(96).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(97).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(98).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(99).Trim() + "\",");
                // This column, output field 98, sits between cells 99 and 101. It reads the cell
                // at the position held in COUNT_BUKKEN_NO instead of a literal index. Changing
                // that constant changes which cell fills this column, but its neighbours stay
                // fixed at 99 and 101.
                sr.Write("\"" + summary_house.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");


                // Cell 101 becomes output field 99 and keeps the lag of two. That lag holds
                // through cell 159, which is field 157.
                sr.Write("\"" + summary_house.ElementAt(101).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(102).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(103).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(104).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(105).Trim() + "\",");

                sr.Write("\"" + summary_house.ElementAt(106).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(107).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(108).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(109).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(110).Trim() + "\",");

                sr.Write("\"" + summary_house.ElementAt(111).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(112).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(113).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(114).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(115).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(116).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(117).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(118).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(119).Trim() + "\",");

                sr.Write("\"" + summary_house.ElementAt(120).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(121).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(122).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(123).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(124).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(125).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(126).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(127).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(128).Trim() + "\",");

                sr.Write("\"" + summary_house.ElementAt(129).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(130).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(131).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(132).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(133).Trim() + "\",");
                // Only this column goes through henkan_hukusuu_space. It receives text whose
                // quotes are already doubled and which is already trimmed, and its return value is
                // written unchanged between the quotes.
                sr.Write("\"" + henkan_hukusuu_space(summary_house.ElementAt(134).Trim()) + "\",");
                sr.Write("\"" + summary_house.ElementAt(135).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(136).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(137).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(138).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(139).Trim() + "\",");

                sr.Write("\"" + summary_house.ElementAt(140).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(141).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(142).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(143).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(144).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(145).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(146).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(147).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(148).Trim() + "\",");

                // Cells 149 to 159 are still written one per field before the three-way merge that
                // follows.
                sr.Write("\"" + summary_house.ElementAt(149).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(150).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(151).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(152).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(153).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(154).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(155).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(156).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(157).Trim() + "\",");

                sr.Write("\"" + summary_house.ElementAt(158).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(159).Trim() + "\",");

                // Cells 160, 161 and 162 are joined with no separator into one field, output field
                // 158. For example, "1", "2" and "3" give "123". Each part is trimmed separately,
                // so spaces inside the joined text come only from within a cell.
                sr.Write("\"" + summary_house.ElementAt(160).Trim() + summary_house.ElementAt(161).Trim() + summary_house.ElementAt(162).Trim() + "\",");
                // After the three-way merge, cell 163 is output field 159, so the lag grows to
                // four.
                sr.Write("\"" + summary_house.ElementAt(163).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(164).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(165).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(166).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(167).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(168).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(169).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(170).Trim() + "\",");

                // Cells 171 to 188 continue one for one, each four places below its index.
                sr.Write("\"" + summary_house.ElementAt(171).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(172).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(173).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(174).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(175).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(176).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(177).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(178).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(179).Trim() + "\",");

                sr.Write("\"" + summary_house.ElementAt(180).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(181).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(182).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(183).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(184).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(185).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(186).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(187).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(188).Trim() + "\",");

                // Third inserted empty field, output position 185, placed between cells 188 and
                // 189.
                sr.Write("\"\",");

                // Cell 189 becomes output field 186, and from here to the end each field is three
                // places below its cell index.
                sr.Write("\"" + summary_house.ElementAt(189).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(190).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(191).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(192).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(193).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(194).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(195).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(196).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(197).Trim() + "\",");

                sr.Write("\"" + summary_house.ElementAt(198).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(199).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(200).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(201).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(202).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(203).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(204).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(205).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(206).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(207).Trim() + "\",");

                // Cells 208 to 222 follow one for one.
                sr.Write("\"" + summary_house.ElementAt(208).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(209).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(210).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(211).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(212).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(213).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(214).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(215).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(216).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(217).Trim() + "\",");

                sr.Write("\"" + summary_house.ElementAt(218).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(219).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(220).Trim() + "\",");
                sr.Write("\"" + summary_house.ElementAt(221).Trim() + "\",");


                // The last field is cell 222, which is output field 219, so 220 fields are written
                // in all. It still ends with a comma like every other field.
                sr.Write("\"" + summary_house.ElementAt(222).Trim() + "\",");


                // Reached only after all 220 fields have been written without an exception.
                func_Result = true;

            }
            catch
            {
                // The bare catch takes any exception, whether it comes from the query, from
                // ElementAt running out of cells, from henkan_hukusuu_space or from the writer.
                // The exception itself is discarded, so the caller cannot tell which step failed.
                func_Result = false;

            }
            // True means the full fixed set of fields was appended. False means the writer may
            // hold any prefix of them.
            return func_Result;
        }
    }
}
