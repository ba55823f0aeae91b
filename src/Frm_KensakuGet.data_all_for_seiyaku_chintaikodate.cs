/*
 * Turns one parsed detail page into a single CSV record by picking table cells in document order
 * and writing them to the stream as quoted, comma-terminated fields. A LINQ to XML query narrows
 * the page to td cells with class reinsBackColor or reinsBackColor1 that sit inside
 * TableSubCategoryDetail tables, which in turn sit inside condtionBox TableSubCategory tables. The
 * zero-based position of each cell in that sequence decides which output column it fills. Fixed
 * empty fields are interleaved so that every value lands at a set column. A true result means the
 * whole record was written, and false means some step threw.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
        /// <summary>
        /// Writes one record to sr from xmldoc and returns whether every write succeeded. The
        /// column layout depends only on the order of the Write calls below. Inserting, removing or
        /// reordering any call shifts every later column. The record needs at least 223 matching
        /// cells, because the highest literal index read is 222, plus any cell that COUNT_BUKKEN_NO
        /// points to. If there are fewer, ElementAt throws, the catch turns that into false, and
        /// the fields before that point have already been written.
        /// </summary>
        private bool get_bukken_syousai_data_all_for_seiyaku_chintaikodate(StreamWriter sr, XDocument xmldoc)
        {
            //【文字列出力】
            IEnumerable<string> items;
            // The query below is deferred, so it runs inside the ElementAt calls, not where it is
            // assigned. That keeps query failures, missing cells and stream write errors all
            // inside this try. On a sequence like this that is not a list, each ElementAt call
            // runs the query again from the start and walks forward to the requested position.
            try
            {
                //【HTML解析】
                items = from e in
                            xmldoc.Descendants(ns + "table")
                            .Where(e => e.Attribute("class") != null &&
                                            e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory")
                            .Descendants(ns + "table")
                            .Where(e => e.Attribute("class") != null &&
                                            e.Attribute("class").Value.Trim() == "TableSubCategoryDetail")
                            .Descendants(ns + "td")
                            .Where(e => e.Attribute("class") != null &&
                                            e.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" &&
                                            e.Attribute("class").Value.Trim() != "tdHeight1" &&
                                            (e.Attribute("class").Value.Trim() == "reinsBackColor" ||
                                             e.Attribute("class").Value.Trim() == "reinsBackColor1"))
                        select e.Value.Replace("\"", "\"\"");

                // Each field is written as a double quote, then the value, then a closing quote
                // and a comma. Trim runs after quote doubling, so only outer whitespace is removed
                // and escaped quotes stay intact. For example, the cell text ` 5"A ` becomes
                // `5""A` and is written as `"5""A",`. Items 0 to 3 fill columns 1 to 4 in order.
                sr.Write("\"" + items.ElementAt(0).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(1).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(2).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(3).Trim() + "\",");
                // This writes an empty quoted field, `"",`, which takes up a column without
                // reading a cell. The item index does not advance, so item 4 on the next line
                // lands in column 6, not column 5.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(4).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(5).Trim() + "\",");
                // This is a run of 18 empty fields, from this line through the one before item 6.
                // Items 5 and 6 end up 18 columns apart even though they are next to each other in
                // the cell sequence. The run has to stay at that length to keep item 6 and
                // everything after it in place.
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
                // Item 6 is followed by three empty fields, and item 7 by another three. Each of
                // these cells therefore stands alone between blank columns.
                sr.Write("\"" + items.ElementAt(6).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(7).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // This field combines two cells with the later one first. The text of item 9 comes
                // first, then item 8 inside full-width parentheses. For example, if item 8 is "A"
                // and item 9 is "B", the field is written as `"B（A）",`. Both parts are trimmed on
                // their own, so there is no whitespace next to the parentheses.
                sr.Write("\"" + items.ElementAt(9).Trim() + "（" + items.ElementAt(8).Trim() + "）" + "\",");
                // This uses the same reversed pair pattern with items 11 and 10. The blank fields
                // between this pair and the pairs for 13/12 and 15/14 keep each combined field at
                // its own column.
                sr.Write("\"" + items.ElementAt(11).Trim() + "（" + items.ElementAt(10).Trim() + "）" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(13).Trim() + "（" + items.ElementAt(12).Trim() + "）" + "\",");
                sr.Write("\"" + "" + "\",");
                // This is the last paired field, made from item 15 in front of item 14 in
                // parentheses. From the next line on, items are mostly read one per field again,
                // starting at item 16.
                sr.Write("\"" + items.ElementAt(15).Trim() + "（" + items.ElementAt(14).Trim() + "）" + "\",");
                // Items 16 to 19 are written in order. An empty column follows, and then items 20
                // to 24 continue without gaps.
                sr.Write("\"" + items.ElementAt(16).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(17).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(18).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(19).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(20).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(21).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(22).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(23).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(24).Trim() + "\",");
                // Here 15 empty fields run up to item 25. Each added or removed line in this run
                // moves item 25 and all later columns by one.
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
                // Item 25 and items 26 to 28 are separated by one empty field. After item 28 comes
                // the longest blank run in the record, which is 20 empty fields.
                sr.Write("\"" + items.ElementAt(25).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(26).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(27).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(28).Trim() + "\",");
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
                // Items 29 to 34 go into six columns next to each other. The short runs of empty
                // fields below keep items 35, 36 and 37 to 39 at their set positions.
                sr.Write("\"" + items.ElementAt(29).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(30).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(31).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(32).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(33).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(34).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(35).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(36).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(37).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(38).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(39).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(40).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(41).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(42).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(43).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Item 44 sits between blank runs, and then items 45 to 93 follow mostly in one
                // unbroken stretch of columns. Only items 50 to 52 have single empty fields beside
                // them.
                sr.Write("\"" + items.ElementAt(44).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(45).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(46).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(47).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(48).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(49).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(50).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(51).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(52).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(53).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(54).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(55).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(56).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(57).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(58).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(59).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(60).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(61).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(62).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(63).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(64).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(65).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(66).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(67).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(68).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(69).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(70).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(71).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(72).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(73).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(74).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(75).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(76).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(77).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(78).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(79).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(80).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(81).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(82).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(83).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(84).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(85).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(86).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(87).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(88).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(89).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(90).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(91).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(92).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(93).Trim() + "\",");
                // Here 12 empty fields come before item 94. They keep the block that starts at
                // item 94 aligned after the long run that ended with item 93.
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
                // Items 94 to 99 are read in order except for one empty column after item 97.
                sr.Write("\"" + items.ElementAt(94).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(95).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(96).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(97).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(98).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(99).Trim() + "\",");
                // The cell read here is chosen by the constant COUNT_BUKKEN_NO, not by a literal,
                // unlike every other field. Changing that constant changes which cell appears in
                // this column. The neighbouring fields still read items 99 and 101 directly.
                sr.Write("\"" + items.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(101).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(102).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(103).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Items 104 to 106 follow three empty fields and come before four more. After
                // that, items 107 to 133 fill a single run of columns next to each other.
                sr.Write("\"" + items.ElementAt(104).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(105).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(106).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(107).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(108).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(109).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(110).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(111).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(112).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(113).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(114).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(115).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(116).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(117).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(118).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(119).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(120).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(121).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(122).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(123).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(124).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(125).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(126).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(127).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(128).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(129).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(130).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(131).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(132).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(133).Trim() + "\",");
                // Here 11 empty fields come before item 134. Their count fixes the column of the
                // field below and of everything after it.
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
                // Only this cell goes through henkan_hukusuu_space after trimming and before being
                // written. The other fields use the trimmed text as it is.
                sr.Write("\"" + henkan_hukusuu_space(items.ElementAt(134).Trim()) + "\",");
                sr.Write("\"" + items.ElementAt(135).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(136).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(137).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(138).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(139).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(140).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(141).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(142).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(143).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(144).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(145).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(146).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(147).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(148).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(149).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(150).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(151).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(152).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(153).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(154).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(155).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(156).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(157).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(158).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(159).Trim() + "\",");
                // Three cells, items 160, 161 and 162, are trimmed and joined with no separator
                // into one field. For example, the cells "A", "B" and "C" are written as `"ABC",`.
                // Three items are used for one column, so item 163 comes right after in the next
                // column.
                sr.Write("\"" + items.ElementAt(160).Trim() + items.ElementAt(161).Trim() + items.ElementAt(162).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(163).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(164).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(165).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(166).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(167).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(168).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(169).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(170).Trim() + "\",");
                // From here down, single or short runs of empty fields are placed between the
                // cells from item 171 to item 222. Each item's column therefore depends on the
                // running count of blank fields above it as well as its index.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(171).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(172).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(173).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(174).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(175).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(176).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(177).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(178).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(179).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(180).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(181).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(182).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(183).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(184).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(185).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(186).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(187).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(188).Trim() + "\",");
                // The empty field after item 188 separates it from the block of items 189 to 192.
                // That block is followed by four more blanks.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(189).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(190).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(191).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(192).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(193).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(194).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(195).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(196).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(197).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(198).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Items 199 to 204 are written in order. The blank runs around them set their
                // columns, and the same is true of the pair 205 and 206 and the group 207 to 209.
                sr.Write("\"" + items.ElementAt(199).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(200).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(201).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(202).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(203).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(204).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(205).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(206).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(207).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(208).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(209).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Items 210 to 220 fill a run of columns with no gaps. One empty field follows
                // before the last two cells.
                sr.Write("\"" + items.ElementAt(210).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(211).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(212).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(213).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(214).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(215).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(216).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(217).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(218).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(219).Trim() + "\",");
                sr.Write("\"" + items.ElementAt(220).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + items.ElementAt(221).Trim() + "\",");
                // Item 222 is the last field, and it still ends with a comma like every other
                // field. No line break is written here, so whatever is written to sr next
                // continues the same line.
                sr.Write("\"" + items.ElementAt(222).Trim() + "\",");
                // This point is reached only when every ElementAt call and every write above
                // finished without throwing.
                return true;
            }
            catch
            {
                // Any exception ends up here, including a shortage of cells, a failed write or an
                // error raised inside henkan_hukusuu_space. The caller only receives false. Fields
                // written before the failure stay in sr, so a false result can leave a partial
                // record in the output.
                return false;
            }
        }
    }
}
