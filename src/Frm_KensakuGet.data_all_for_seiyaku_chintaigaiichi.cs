/*
 * Turns one parsed detail page into part of a CSV row. A LINQ to XML query collects the text of
 * selected table cells, and the method writes them by fixed position to the caller's StreamWriter,
 * mixed with empty quoted fields. The query escapes quotes in each cell, each value is trimmed as
 * it is written, and a few columns join two or three cells into one. The method writes no line
 * break, so the caller owns the row's start and end and the stream itself. It reports success as a
 * bool instead of throwing, and the form's Dispose override sits below it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Linq;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
        /// <summary>
        /// The page must yield at least 206 matching cells, since the highest literal index read is
        /// 205. Returns true once every field is written and false on any exception. sr must
        /// already be open and positioned where this row's fields belong; nothing is flushed or
        /// closed here.
        /// </summary>
        bool get_bukken_syousai_data_all_for_seiyaku_chintaigaiichi(StreamWriter sr, XDocument xmldoc)
        {
            // The try covers both the cell reads and the writes. A missing cell (ElementAt throws
            // ArgumentOutOfRangeException) and an I/O error from sr both end in the catch below.
            try
            {
                // Walks outer table elements whose trimmed class is exactly "condtionBox
                // TableSubCategory", then nested tables classed "TableSubCategoryDetail", then
                // every td inside them, in document order. A cell is kept only when its trimmed
                // class is "reinsBackColor" or "reinsBackColor1"; cells with no class attribute
                // are skipped. Each kept cell's full text, including nested elements, has every
                // double quote doubled, which is the CSV escape inside a quoted field. For
                // example, a cell reading 5"A becomes 5""A.
                var plice_condtion_title_name = from s in xmldoc.Descendants(ns + "table")
                                                where ((s.Attribute("class") != null) && (s.Attribute("class").Value.Trim() == "condtionBox TableSubCategory"))
                                                from t in s.Descendants(ns + "table")
                                                where ((t.Attribute("class") != null) && (t.Attribute("class").Value.Trim() == "TableSubCategoryDetail"))
                                                from v in t.Descendants(ns + "td")
                                                where ((v.Attribute("class") != null) &&
                                                       (v.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory") &&
                                                       (v.Attribute("class").Value.Trim() != "tdHeight1") &&
                                                       ((v.Attribute("class").Value.Trim() == "reinsBackColor") || (v.Attribute("class").Value.Trim() == "reinsBackColor1"))
                                                    )
                                                select v.Value.Replace("\"", "\"\"");



                // The query is never materialized, so each ElementAt call enumerates it again from
                // the first match; finding cell n walks n+1 matches. The order of cells on the
                // page therefore fixes which value lands in which column. Every write has the form
                // quote, trimmed value, quote, comma.
                sr.Write("\"" + plice_condtion_title_name.ElementAt(0).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(1).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(2).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(3).Trim() + "\",");
                // Empty quoted fields fill columns this page does not supply, and each one shifts
                // every later value one column to the right. Trace: cells 0 to 3 fill columns 1 to
                // 4, this blank is column 5, so cell 4 lands in column 6.
                sr.Write("\"\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(4).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(5).Trim() + "\",");
                // This run of eighteen blanks fills columns 8 to 25, which is why cell 6 is
                // written as column 26. Adding or removing a blank here moves every later column.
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
                // Cells 6 to 13 go straight into columns 26 to 33, one cell per column.
                sr.Write("\"" + plice_condtion_title_name.ElementAt(6).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(7).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(8).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(9).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(10).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(11).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(12).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(13).Trim() + "\",");
                // Two cells make one field. The later cell comes first and the earlier one follows
                // in full-width parentheses: if cell 14 is A and cell 15 is B, the field is
                // "B（A）". Each such line uses two indices, so the index advances by two for a
                // single column here.
                sr.Write("\"" + plice_condtion_title_name.ElementAt(15).Trim()  + "（" + plice_condtion_title_name.ElementAt(14).Trim() + "）\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(17).Trim()  + "（" + plice_condtion_title_name.ElementAt(16).Trim() + "）\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(18).Trim() + "\",");
                // Same pairing for cells 19 and 20. Cell 18 between the pairs stands alone, and
                // cells 22 and 23 pair the same way two lines further on.
                sr.Write("\"" + plice_condtion_title_name.ElementAt(20).Trim()  + "（" + plice_condtion_title_name.ElementAt(19).Trim() + "）\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(21).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(23).Trim()  + "（" + plice_condtion_title_name.ElementAt(22).Trim() + "）\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(24).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(25).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(26).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(27).Trim() + "\",");
                // A single blank in column 44 separates cell 27 from cells 28 to 32, which then
                // fill columns 45 to 49.
                sr.Write("\"\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(28).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(29).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(30).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(31).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(32).Trim() + "\",");
                // Seventeen blanks, columns 50 to 66, so cell 33 becomes column 67.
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
                // Cell 33 sits between this run and two more blanks, so cells 34 and 35 take
                // columns 70 and 71.
                sr.Write("\"" + plice_condtion_title_name.ElementAt(33).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(34).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(35).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(36).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(37).Trim() + "\",");
                // Nineteen blanks, columns 83 to 101, put cell 38 in column 102.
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
                sr.Write("\"" + plice_condtion_title_name.ElementAt(38).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(39).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Blanks never consume a cell: after the six blanks above, reading resumes at cell
                // 40, the index right after cell 39.
                sr.Write("\"" + plice_condtion_title_name.ElementAt(40).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(41).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(42).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(43).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(44).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(45).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(46).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(47).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(48).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(49).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(50).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(51).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(52).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(53).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(54).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(55).Trim() + "\",");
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
                sr.Write("\"" + plice_condtion_title_name.ElementAt(56).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(57).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(58).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(59).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(60).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(61).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(62).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(63).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(64).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(65).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(66).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(67).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(68).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(69).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(70).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(71).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(72).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(73).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(74).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(75).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(76).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(77).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(78).Trim() + "\",");
                // Twelve blanks separate cell 78 from cells 79 and 80. A second run of twelve
                // follows before cell 81.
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
                sr.Write("\"" + plice_condtion_title_name.ElementAt(79).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(80).Trim() + "\",");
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
                sr.Write("\"" + plice_condtion_title_name.ElementAt(81).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(82).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(83).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(84).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(85).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(86).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(87).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(88).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(89).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(90).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(91).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(92).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(93).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(94).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(95).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(96).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(97).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(98).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(99).Trim() + "\",");
                // This index comes from the constant COUNT_BUKKEN_NO, not a literal, so a change
                // to that constant changes which cell lands in this column without touching its
                // neighbours.
                sr.Write("\"" + plice_condtion_title_name.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(101).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(102).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(103).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(104).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(105).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(106).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(107).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(108).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(109).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(110).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(111).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(112).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(113).Trim() + "\",");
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
                // Only cell 114 is passed through henkan_hukusuu_space. It is trimmed first, and
                // the helper's result is written in place of the raw text.
                sr.Write("\"" + henkan_hukusuu_space(plice_condtion_title_name.ElementAt(114).Trim()) + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(115).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(116).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(117).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(118).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(119).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(120).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(121).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(122).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(123).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(124).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(125).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(126).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(127).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(128).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(129).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(130).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(131).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(132).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(133).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(134).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(135).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(136).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(137).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(138).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(139).Trim() + "\",");
                // Three cells are joined with no separator into one field. Cells X, Y and Z give
                // "XYZ", and the next field reads cell 143.
                sr.Write("\"" + plice_condtion_title_name.ElementAt(140).Trim() + plice_condtion_title_name.ElementAt(141).Trim() + plice_condtion_title_name.ElementAt(142).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(143).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(144).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(145).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(146).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(147).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(148).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(149).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(150).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(151).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(152).Trim() + "\",");
                // After these three blanks, reading resumes at cell 153, the index after cell 152.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(153).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(154).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(155).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(156).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(157).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(158).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(159).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(160).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(161).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(162).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(163).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(164).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(165).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(166).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(167).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(168).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(169).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(170).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(171).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(172).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(173).Trim() + "\",");
                // The tail mixes runs of one to four blanks with groups of cells up to index 205.
                // That is the highest index read and the reason at least 206 cells are needed.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(174).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(175).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(176).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(177).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(178).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(179).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(180).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(181).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(182).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(183).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(184).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(185).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(186).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(187).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(188).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(189).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(190).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(191).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(192).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(193).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(194).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(195).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(196).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(197).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(198).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(199).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(200).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(201).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(202).Trim() + "\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(203).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + plice_condtion_title_name.ElementAt(204).Trim() + "\",");
                // The last field still ends in a comma, so the row written here ends in a
                // separator. Whatever the caller writes next continues on the same line.
                sr.Write("\"" + plice_condtion_title_name.ElementAt(205).Trim() + "\",");
                // Reached only after every field is written, so true means the whole positional
                // map was emitted.
                return true;
            }
            catch
            {
                // Any exception lands here and is neither logged nor rethrown. Fields written
                // before the failing one stay in sr, so on false the stream holds a partial row.
                // For example, if cell 4 were missing, only cells 0 to 3 and the blank after them
                // would have been written.
                return false;
            }
        }

        /// <summary>
        /// Standard Form dispose pattern. When called through Dispose(), disposing is true and the
        /// components container is released if it exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is false when called from a finalizer, and then managed objects such as
            // components are left alone.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs in both cases so Form can release its window handle and child controls.
            base.Dispose(disposing);
        }
    }
}
