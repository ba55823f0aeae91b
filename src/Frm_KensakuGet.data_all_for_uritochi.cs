/*
 * Writes one property listing from a parsed HTML page into an open CSV writer, as a long run of
 * quoted, comma-terminated fields. The method gathers every shaded detail cell in document order
 * into one indexed sequence. It then writes each cell at a fixed position, with literal empty
 * fields keeping the column layout in place. Some columns join several cells, and one cell passes
 * through henkan_hukusuu_space first. The bool result tells the caller whether the whole row was
 * written; on false, whatever fields were written before the failure stay in the writer.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
        /// <summary>
        /// Returns true once every field up to cell 188 is written, and false if anything throws.
        /// The cell index is the only link between page and column, so a cell added to or dropped
        /// from the page shifts every later field into the wrong column.
        /// </summary>
        private bool get_bukken_syousai_data_all_for_uritochi(StreamWriter sr, XDocument xmldoc)
        {
            // Set only at the end of the try block or in the catch, so a true result means no step
            // threw.
            bool flg;
            // ElementAt throws when the page has fewer cells than an index asks for, so a short or
            // differently laid-out page ends here in the catch, not with a partly filled row being
            // reported as written.
            try
            {
                // The query keeps td cells whose trimmed class is exactly "reinsBackColor" or
                // "reinsBackColor1", inside "TableSubCategoryDetail" tables, inside "condtionBox
                // TableSubCategory" tables; elements without a class attribute are skipped.
                // Results come in document order. Descendants on a sequence does not remove
                // duplicates, so a cell under two nested matching tables appears twice. Each value
                // has its double quotes doubled for CSV, so a cell reading say "hi" becomes say
                // ""hi"". The query is deferred, so each ElementAt call below enumerates the
                // document again.
                var enumFlg_tokuchoBiko = xmldoc.Descendants(ns + "table").Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory").Descendants(ns + "table").Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "TableSubCategoryDetail").Descendants(ns + "td").Where(e => e.Attribute("class") != null && (e.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" && e.Attribute("class").Value.Trim() != "tdHeight1" && (e.Attribute("class").Value.Trim() == "reinsBackColor" || e.Attribute("class").Value.Trim() == "reinsBackColor1"))).Select(e => e.Value.Replace("\"", "\"\""));
                // Each field is opened and closed with a quote and followed by a comma; Trim runs
                // after the quotes are doubled and removes only surrounding whitespace.
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(0 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(1 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(2 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(3 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(4 ).Trim() + "\",");
                // Literal empty fields have no matching cell on the page; they hold their column
                // so that later values land in the right position, here column 6.
                sr.Write("\"\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(5 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(6 ).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(7 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(8 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(9 ).Trim() + "\",");
                // This run of 37 empty fields fills output columns 13 through 49, so cell 10 is
                // written as column 50.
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
                // Cells 10 through 28 are written in order as columns 50 through 68, with no gaps
                // between them.
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(10 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(11 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(12 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(13 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(14 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(15 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(16 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(17 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(18 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(19 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(20 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(21 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(22 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(23 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(24 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(25 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(26 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(27 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(28 ).Trim() + "\",");
                // Three more placeholder columns, 69 to 71, come before cells 29 and 30.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(29 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(30 ).Trim() + "\",");
                // Two cells are joined into one field with a full-width slash; for example, cells
                // "A" and "B" give "A／B". If both are empty, the field still holds the lone slash.
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(31 ).Trim() + "／" + enumFlg_tokuchoBiko.ElementAt(32).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(33 ).Trim() + "／" + enumFlg_tokuchoBiko.ElementAt(34).Trim() + "\",");
                // These two cells are joined with no separator, so "1" and "2" give the field
                // "12".
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(35 ).Trim() + enumFlg_tokuchoBiko.ElementAt(36 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(37 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(38 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(39 ).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Cell 40 sits alone between two runs of placeholders, as column 84.
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(40 ).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(41 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(42 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(43 ).Trim() + "\",");
                // This run of 58 empty fields covers columns 90 through 147, which is why cell 44
                // comes out as column 148.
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
                // From cell 44 on, the cells run in strict order, broken only by single
                // placeholders at a few positions. Inserting or removing a Write anywhere shifts
                // every later column.
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(44 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(45 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(46 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(47 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(48 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(49 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(50 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(51 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(52 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(53 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(54 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(55 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(56 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(57 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(58 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(59 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(60 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(61 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(62 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(63 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(64 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(65 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(66 ).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(67 ).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(68 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(69 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(70 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(71 ).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(72 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(73 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(74 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(75 ).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(76 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(77 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(78 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(79 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(80 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(81 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(82 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(83 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(84 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(85 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(86 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(87 ).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(88 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(89 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(90 ).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(91 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(92 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(93 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(94 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(95 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(96 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(97 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(98 ).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(99 ).Trim() + "\",");
                // This slot takes its index from the constant COUNT_BUKKEN_NO, not from a literal,
                // and it is the only such slot. The literal index 100 is never used, so the row
                // stays aligned only while that constant points at the intended cell.
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(101).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(102).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(103).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(104).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(105).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(106).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(107).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(108).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(109).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(110).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(111).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(112).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(113).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(114).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(115).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(116).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(117).Trim() + "\",");
                sr.Write("\"\",");
                // Four cells are joined with no separator into one field, for example
                // "a","b","c","d" giving "abcd". Any of them that is empty simply adds nothing.
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(118).Trim() + enumFlg_tokuchoBiko.ElementAt(119).Trim() + enumFlg_tokuchoBiko.ElementAt(120).Trim() + enumFlg_tokuchoBiko.ElementAt(121).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(122).Trim() + enumFlg_tokuchoBiko.ElementAt(123).Trim() + enumFlg_tokuchoBiko.ElementAt(124).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(125).Trim() + enumFlg_tokuchoBiko.ElementAt(126).Trim() + enumFlg_tokuchoBiko.ElementAt(127).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Cells 128 to 131 are likewise joined into one field, and one cell follows it
                // before the next placeholder.
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(128).Trim() + enumFlg_tokuchoBiko.ElementAt(129).Trim() + enumFlg_tokuchoBiko.ElementAt(130).Trim() + enumFlg_tokuchoBiko.ElementAt(131).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(132).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(133).Trim() + "\",");
                // Cell 134 goes through henkan_hukusuu_space after trimming and before the closing
                // quote. The quote doubling done by the query has already been applied to its
                // input.
                sr.Write("\"" + henkan_hukusuu_space(enumFlg_tokuchoBiko.ElementAt(134).Trim()) + "\"," );
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(135).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(136).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Cells 137 through 151 are written as fifteen consecutive fields.
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(137).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(138).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(139).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(140).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(141).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(142).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(143).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(144).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(145).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(146).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(147).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(148).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(149).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(150).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(151).Trim() + "\",");
                // Nine placeholder columns separate cell 151 from cell 152.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Cells 152 to 157 form a block of six fields, followed by twelve placeholders.
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(152).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(153).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(154).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(155).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(156).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(157).Trim() + "\",");
                // From here the row alternates blocks of page cells with runs of empty fields: 12,
                // then 11, 10 and 12 placeholders.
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
                // Cells 158 through 168 are written as eleven consecutive fields.
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(158).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(159).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(160).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(161).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(162).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(163).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(164).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(165).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(166).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(167).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(168).Trim() + "\",");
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
                // Cells 169 through 176 make an eight-field block.
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(169).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(170).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(171).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(172).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(173).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(174).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(175).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(176).Trim() + "\",");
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
                // Cells 177 through 181 make a five-field block, followed by twelve placeholders.
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(177).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(178).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(179).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(180).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(181).Trim() + "\",");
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
                // The final block is cells 182 to 188, so the page must yield at least 189
                // matching cells. Any cells past 188 are ignored.
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(182).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(183).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(184).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(185).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(186).Trim() + "\",");
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(187).Trim() + "\",");
                // The last field also ends with a comma. No line terminator is written, so the
                // caller decides what follows this field.
                sr.Write("\"" + enumFlg_tokuchoBiko.ElementAt(188).Trim() + "\",");
                // Reached only after every Write has succeeded.
                flg = true;
            }
            catch
            {
                // The catch has no filter, so any exception from the query, the writer or
                // henkan_hukusuu_space gives false. Fields written before the failure are not
                // removed from the writer.
                flg = false;
            }
            // Callers can use this result to decide whether the fields just written form a
            // complete row.
            return flg;
        }
    }
}
