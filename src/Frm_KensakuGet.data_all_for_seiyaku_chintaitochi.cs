/*
 * Turns one parsed detail page into a run of quoted CSV fields appended to a writer the caller
 * already holds. It collects, in document order, the text of the cells whose class is
 * reinsBackColor or reinsBackColor1 inside TableSubCategoryDetail tables that sit within
 * "condtionBox TableSubCategory" tables. It doubles any embedded quote marks, then writes the
 * cells at fixed positions, mixed with empty fields, so every page yields the same column layout.
 * The method only appends: it writes no line terminator and neither flushes nor closes the writer.
 * Any exception makes it return false, and the fields already written stay in the stream.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using HtmlAgilityPack;
using System.IO;

using System.Data.SqlServerCe;
using System.Xml.Linq;
using AutoUpdaterDotNET;

using WebCacheTool;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
        /// <summary>
        /// Appends one record's fields from xmldoc to sr and returns true, or returns false if
        /// anything throws. Each Write is one output column, so adding or removing a Write shifts
        /// every later column in the file. The page must yield at least 157 matching cells, because
        /// index 156 is read, plus enough for the COUNT_BUKKEN_NO position; otherwise a read past
        /// the end throws and the row stops partway.
        /// </summary>
        bool get_bukken_syousai_data_all_for_seiyaku_chintaitochi(StreamWriter sr, XDocument xmldoc)
        {
            // qry1 holds a deferred LINQ query, not a list. Every ElementAt below walks the XML
            // again from the first matching table until it reaches the requested position, so the
            // work grows with the square of the cell count. The indices stay consistent only
            // because xmldoc is not changed between the writes.
            IEnumerable<string> qry1;
            bool result;
            
            // The try wraps both building the query and every write, so the first failure anywhere
            // ends output mid-row. Fields written before that point are not undone.
            try
            {
                // Three nested filters pick the outer tables, then the detail tables inside them,
                // then the cells. Class names are compared exactly after Trim, so a cell whose
                // class attribute holds an extra name, such as "reinsBackColor wide", is dropped
                // and every later index moves down by one. e.Value joins the text of all
                // descendant nodes. Doubling quotes makes the text valid inside a quoted CSV
                // field: a "b" becomes a ""b"".
                qry1 = xmldoc.Descendants(ns + "table").Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory")
                     .Descendants(ns + "table").Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "TableSubCategoryDetail")
                     .Descendants(ns + "td").Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" && e.Attribute("class").Value.Trim() != "tdHeight1"
                            && (e.Attribute("class").Value.Trim() == "reinsBackColor" || e.Attribute("class").Value.Trim() == "reinsBackColor1")
                         )
                         .Select(e =>
                         e.Value.Replace("\"", "\"\"")
                    );
                // Each field is an opening quote, the trimmed text, a closing quote and a comma.
                // Trim runs after quote doubling and only removes whitespace. For example, cell
                // text "  12-3 " is written as "12-3",.
                sr.Write("\"" + qry1.ElementAt(0).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(1).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(2).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(3).Trim() + "\",");
                // Writes an empty quoted field. This keeps a column in the shared layout that this
                // page type does not fill; removing it would move every later value one column
                // left.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + qry1.ElementAt(4).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(5).Trim() + "\",");
                // These are 18 empty fields in a row. The cell index does not advance across them,
                // so from here on the column number and the cell index no longer match.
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

                // Cell 6 comes after the run of empty fields. Only the writes that read qry1
                // consume a cell, so the index continues where it left off.
                sr.Write("\"" + qry1.ElementAt(6).Trim() + "\",");

                // This is a single empty column between cell 6 and cell 7.
                sr.Write("\"" + "" + "\",");

                sr.Write("\"" + qry1.ElementAt(7).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(8).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(9).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + qry1.ElementAt(10).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(11).Trim() + "\",");
                // Two cells are merged into one column, with the later cell (13) first and the
                // earlier cell (12) inside full-width parentheses. If cell 12 is X and cell 13 is
                // Y, the field is "Y（X）". Each part is trimmed separately before joining.
                sr.Write("\"" + qry1.ElementAt(13).Trim() + "（" + qry1.ElementAt(12).Trim() + "）" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // This is the same merge for cells 15 and 14, and two lines down for cells 17 and
                // 16. The empty field between them keeps those merged values in their fixed
                // columns.
                sr.Write("\"" + qry1.ElementAt(15).Trim() + "（" + qry1.ElementAt(14).Trim() + "）" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + qry1.ElementAt(17).Trim() + "（" + qry1.ElementAt(16).Trim() + "）" + "\",");
                sr.Write("\"" + qry1.ElementAt(18).Trim() + "\",");

                // Cells 19 to 21 are written in sequence, then one empty column appears before
                // cells 22 to 26.
                sr.Write("\"" + qry1.ElementAt(19).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(20).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(21).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + qry1.ElementAt(22).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(23).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(24).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(25).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(26).Trim() + "\",");

                // These are 15 empty fields in a row between cell 26 and cell 27.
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

                // Cell 27 is followed by an empty column, and then cells 28 to 30.
                sr.Write("\"" + qry1.ElementAt(27).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + qry1.ElementAt(28).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(29).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(30).Trim() + "\",");
                // This is the longest gap, 78 consecutive empty fields. Any column inserted in
                // this stretch must come with a matching empty field removed, or all columns from
                // cell 31 on shift.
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
                // Cells 31 through 53 fill 23 consecutive columns with no gaps, so here the cell
                // index and the column step together.
                sr.Write("\"" + qry1.ElementAt(31).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(32).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(33).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(34).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(35).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(36).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(37).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(38).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(39).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(40).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(41).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(42).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(43).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(44).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(45).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(46).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(47).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(48).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(49).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(50).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(51).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(52).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(53).Trim() + "\",");
                // These are 15 empty fields between cell 53 and cell 54.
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
                // Cells 54 to 62 are written consecutively, then come three empty fields and cells
                // 63 to 65.
                sr.Write("\"" + qry1.ElementAt(54).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(55).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(56).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(57).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(58).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(59).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(60).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(61).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(62).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + qry1.ElementAt(63).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(64).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(65).Trim() + "\",");
                // Four empty fields come before the next block of cells.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 66 through 92 fill 27 consecutive columns.
                sr.Write("\"" + qry1.ElementAt(66).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(67).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(68).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(69).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(70).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(71).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(72).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(73).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(74).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(75).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(76).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(77).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(78).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(79).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(80).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(81).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(82).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(83).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(84).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(85).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(86).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(87).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(88).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(89).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(90).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(91).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(92).Trim() + "\",");
                // These are 11 empty fields before the cell that gets special handling.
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
                // Cell 93 is the only value passed through henkan_hukusuu_space before writing.
                // Trim and quote doubling have already been applied, so the helper receives text
                // with no outer whitespace and with quotes already doubled.
                sr.Write("\"" + henkan_hukusuu_space(qry1.ElementAt(93).Trim()) + "\",");
                sr.Write("\"" + qry1.ElementAt(94).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(95).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + qry1.ElementAt(96).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(97).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(98).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(99).Trim() + "\",");
                // The index here comes from COUNT_BUKKEN_NO rather than a literal. Changing that
                // member moves only this field's source cell and leaves the literal indices on
                // either side unchanged.
                sr.Write("\"" + qry1.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(101).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(102).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(103).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(104).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(105).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(106).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(107).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(108).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(109).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(110).Trim() + "\",");
                // These are nine empty fields between cell 110 and cell 111.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + qry1.ElementAt(111).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(112).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(113).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(114).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(115).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(116).Trim() + "\",");
                // These are 12 empty fields between cell 116 and cell 117.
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
                // Cells 117 to 127 are written in order, then one empty column, then cells 128 to
                // 131.
                sr.Write("\"" + qry1.ElementAt(117).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(118).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(119).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(120).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(121).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(122).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(123).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(124).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(125).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(126).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(127).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + qry1.ElementAt(128).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(129).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(130).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(131).Trim() + "\",");
                // From here to the end, short runs of cells alternate with two to seven empty
                // fields. Each run keeps its place only by the exact count of the empty writes
                // before it.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + qry1.ElementAt(132).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(133).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(134).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(135).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + qry1.ElementAt(136).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(137).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + qry1.ElementAt(138).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(139).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(140).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(141).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(142).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(143).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + qry1.ElementAt(144).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(145).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(146).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(147).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(148).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 149 and 150 are followed by seven empty fields.
                sr.Write("\"" + qry1.ElementAt(149).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(150).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + qry1.ElementAt(151).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(152).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(153).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(154).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                // Cell 156 is the highest literal index read. A page with fewer matching cells
                // fails on this line or earlier.
                sr.Write("\"" + qry1.ElementAt(155).Trim() + "\",");
                sr.Write("\"" + qry1.ElementAt(156).Trim() + "\",");
                // This is reached only after every write returned without throwing. The last field
                // also ends with a comma, and nothing here writes a newline or flushes sr.
                result = true;
            }
            catch
            {
                // Every exception lands here and is swallowed without logging. That includes an
                // out-of-range ElementAt on a short page, an I/O error from sr and a null xmldoc.
                // The caller learns only that the row failed, not where it stopped or what was
                // already written.
                result = false;
            }
            // The single return reports the outcome. Callers that continue after false will find a
            // partial row in sr unless they discard it themselves.
            return result;
        }

    }
}
