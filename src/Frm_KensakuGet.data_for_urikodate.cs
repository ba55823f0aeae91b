/*
 * Converts a page already parsed into an XDocument into one comma-separated record written to the
 * given StreamWriter. A LINQ query narrows the page to data cells inside detail tables that sit
 * within sub-category box tables, and the method then reads those cells by fixed position. Each
 * value is wrapped in double quotes and followed by a comma. Some positions are merged into a
 * single field, and two empty fields are inserted, so the output columns do not map one-to-one
 * onto the cells. The method returns true only when every write finished, returns false on any
 * exception, and writes no line terminator of its own.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Linq;


namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {

        /// <summary>
        /// Writes 226 quoted fields to sr, each followed by a comma, built from the first 241
        /// matching cells (indices 0 to 240). Because fields are picked by index, the page layout
        /// must produce the cells in exactly this order. A page with one extra or missing cell
        /// shifts every later column without any error.
        /// </summary>
        private bool get_bukken_syousai_data_for_urikodate(StreamWriter sr, XDocument xmldoc)
        {
            // Result flag. It becomes true only after the last write, so a false return covers
            // every failure point in the try block.
            bool f;

            try
            {
                // The query runs in three levels. First it finds tables whose trimmed class is
                // exactly "condtionBox TableSubCategory". Next it finds descendant tables with
                // class "TableSubCategoryDetail". Last it keeps td cells whose trimmed class is
                // exactly "reinsBackColor" or "reinsBackColor1". A class attribute listing any
                // extra name fails these equality tests. Each cell's Value joins all of its
                // descendant text, and every double quote in it is doubled so the value can sit
                // inside a quoted CSV field. q is never materialized, so each ElementAt call below
                // enumerates the query again from its start.
                IEnumerable<string> q =
                from e in
                    (
                    from t in
                        (
                        from e2 in xmldoc.Descendants(ns + "table")
                        where e2.Attribute("class") != null
                        where e2.Attribute("class").Value.Trim() == "condtionBox TableSubCategory"
                        select e2
                        )
                    from e3 in t.Descendants(ns + "table")
                    where e3.Attribute("class") != null
                    where e3.Attribute("class").Value.Trim() == "TableSubCategoryDetail"
                    select e3
                    )
                from e4 in e.Descendants(ns + "td")
                where e4.Attribute("class") != null
                where e4.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory"
                where e4.Attribute("class").Value.Trim() != "tdHeight1"
                where e4.Attribute("class").Value.Trim() == "reinsBackColor" || e4.Attribute("class").Value.Trim() == "reinsBackColor1"
                select e4.Value.Replace("\"", "\"\"");

                // Every field follows the same pattern: opening quote, trimmed cell text, closing
                // quote, comma. Trim runs after the quote doubling and removes only surrounding
                // whitespace. For example, a cell whose text is ` ab"c ` becomes `ab""c` and is
                // written as `"ab""c",`.
                sr.Write("\"" + q.ElementAt(0).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(1).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(2).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(3).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(4).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(5).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(6).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(7).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(8).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(9).Trim() + "\",");

                sr.Write("\"" + q.ElementAt(10).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(11).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(12).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(13).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(14).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(15).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(16).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(17).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(18).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(19).Trim() + "\",");

                sr.Write("\"" + q.ElementAt(20).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(21).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(22).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(23).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(24).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(25).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(26).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(27).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(28).Trim() + "\",");
                // Two adjacent cells share one field, joined by a full-width slash. If cell 29
                // trims to "10" and cell 30 trims to "20", the field is written as `"10／20",`.
                sr.Write("\"" + q.ElementAt(29).Trim() + "／" + q.ElementAt(30).Trim() + "\",");

                // The same slash join is applied to cells 31 and 32, which also reduces the column
                // count by one.
                sr.Write("\"" + q.ElementAt(31).Trim() + "／" + q.ElementAt(32).Trim() + "\",");
                // Cells 33 and 34 are concatenated with no separator. For example, "A" and "B"
                // yield the field `"AB",`.
                sr.Write("\"" + q.ElementAt(33).Trim() + q.ElementAt(34).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(35).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(36).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(37).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(38).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(39).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(40).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(41).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(42).Trim() + "\",");

                sr.Write("\"" + q.ElementAt(43).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(44).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(45).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(46).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(47).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(48).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(49).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(50).Trim() + "\",");
                // This field is empty and written as `"",`. Cell 51 therefore goes into the
                // following column. If this line is removed, every later column shifts left by
                // one.
                sr.Write("\"" + "\",");
                sr.Write("\"" + q.ElementAt(51).Trim() + "\",");

                sr.Write("\"" + q.ElementAt(52).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(53).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(54).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(55).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(56).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(57).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(58).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(59).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(60).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(61).Trim() + "\",");

                sr.Write("\"" + q.ElementAt(62).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(63).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(64).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(65).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(66).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(67).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(68).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(69).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(70).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(71).Trim() + "\",");

                sr.Write("\"" + q.ElementAt(72).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(73).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(74).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(75).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(76).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(77).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(78).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(79).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(80).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(81).Trim() + "\",");

                sr.Write("\"" + q.ElementAt(82).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(83).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(84).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(85).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(86).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(87).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(88).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(89).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(90).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(91).Trim() + "\",");

                sr.Write("\"" + q.ElementAt(92).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(93).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(94).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(95).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(96).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(97).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(98).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(99).Trim() + "\",");
                // The index here comes from COUNT_BUKKEN_NO rather than a literal. Which cell
                // fills this column depends on that constant's value, but the column count stays
                // the same either way.
                sr.Write("\"" + q.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(101).Trim() + "\",");

                sr.Write("\"" + q.ElementAt(102).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(103).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(104).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(105).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(106).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(107).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(108).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(109).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(110).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(111).Trim() + "\",");

                sr.Write("\"" + q.ElementAt(112).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(113).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(114).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(115).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(116).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(117).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(118).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(119).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(120).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(121).Trim() + "\",");

                sr.Write("\"" + q.ElementAt(122).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(123).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(124).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(125).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(126).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(127).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(128).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(129).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(130).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(131).Trim() + "\",");

                sr.Write("\"" + q.ElementAt(132).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(133).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(134).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(135).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(136).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(137).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(138).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(139).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(140).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(141).Trim() + "\",");

                sr.Write("\"" + q.ElementAt(142).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(143).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(144).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(145).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(146).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(147).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(148).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(149).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(150).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(151).Trim() + "\",");

                sr.Write("\"" + q.ElementAt(152).Trim() + "\",");
                // Four consecutive cells form one field with no separator. For example, "1", "2",
                // "3" and "4" give `"1234",`. Together with the next four lines, this step merges
                // cells 153 to 169 (seventeen cells) into five columns.
                sr.Write("\"" + q.ElementAt(153).Trim() + q.ElementAt(154).Trim() + q.ElementAt(155).Trim() + q.ElementAt(156).Trim() + "\",");
                // Cells 157 to 159 are joined into one field.
                sr.Write("\"" + q.ElementAt(157).Trim() + q.ElementAt(158).Trim() + q.ElementAt(159).Trim() + "\",");
                // Cells 160 to 162 are joined into one field.
                sr.Write("\"" + q.ElementAt(160).Trim() + q.ElementAt(161).Trim() + q.ElementAt(162).Trim() + "\",");
                // Cells 163 to 165 are joined into one field.
                sr.Write("\"" + q.ElementAt(163).Trim() + q.ElementAt(164).Trim() + q.ElementAt(165).Trim() + "\",");
                // Cells 166 to 169, four in all, are joined into one field.
                sr.Write("\"" + q.ElementAt(166).Trim() + q.ElementAt(167).Trim() + q.ElementAt(168).Trim() + q.ElementAt(169).Trim() + "\",");

                sr.Write("\"" + q.ElementAt(170).Trim() + "\",");
                // Only this field passes through henkan_hukusuu_space. The helper receives the
                // already escaped and trimmed text, and its return value is written between the
                // quotes unchanged.
                sr.Write("\"" + henkan_hukusuu_space(q.ElementAt(171).Trim()) + "\",");
                sr.Write("\"" + q.ElementAt(172).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(173).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(174).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(175).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(176).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(177).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(178).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(179).Trim() + "\",");

                sr.Write("\"" + q.ElementAt(180).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(181).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(182).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(183).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(184).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(185).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(186).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(187).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(188).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(189).Trim() + "\",");

                sr.Write("\"" + q.ElementAt(190).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(191).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(192).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(193).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(194).Trim() + "\",");
                // Cells 195 to 197 are concatenated into a single field. From this point on, cell
                // indices run two ahead of the column position they would have had without the
                // merge.
                sr.Write("\"" + q.ElementAt(195).Trim() + q.ElementAt(196).Trim() + q.ElementAt(197).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(198).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(199).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(200).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(201).Trim() + "\",");

                sr.Write("\"" + q.ElementAt(202).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(203).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(204).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(205).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(206).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(207).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(208).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(209).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(210).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(211).Trim() + "\",");

                sr.Write("\"" + q.ElementAt(212).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(213).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(214).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(215).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(216).Trim() + "\",");
                // This is the second inserted empty field. It sits between cell 216 and cell 217,
                // and it shifts the remaining 24 fields right by one column.
                sr.Write("\"" + "\",");

                sr.Write("\"" + q.ElementAt(217).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(218).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(219).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(220).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(221).Trim() + "\",");

                sr.Write("\"" + q.ElementAt(222).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(223).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(224).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(225).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(226).Trim() + "\",");

                sr.Write("\"" + q.ElementAt(227).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(228).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(229).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(230).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(231).Trim() + "\",");

                sr.Write("\"" + q.ElementAt(232).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(233).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(234).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(235).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(236).Trim() + "\",");

                sr.Write("\"" + q.ElementAt(237).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(238).Trim() + "\",");
                sr.Write("\"" + q.ElementAt(239).Trim() + "\",");

                // The last field still ends with a comma. Cell 240 is the highest index read, so a
                // page with 240 or fewer matching cells makes ElementAt throw somewhere in the
                // sequence above.
                sr.Write("\"" + q.ElementAt(240).Trim() + "\",");

                // Execution reaches this line only when all 226 fields have been written without
                // an exception.
                f = true;
            }
            catch
            {
                // The bare catch takes every exception type. That includes the
                // ArgumentOutOfRangeException that ElementAt throws when a cell index runs past
                // the end of q. Any fields written before the failure remain in sr, so the stream
                // may hold a partial record when false is returned.
                f = false;

            }


            // true means a full record was written. false means the writer may contain anything
            // from zero fields up to the point where the exception occurred.
            return f;

        }
    }
}
