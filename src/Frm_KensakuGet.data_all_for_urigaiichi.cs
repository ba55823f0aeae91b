/*
 * Turns one parsed listing detail page into a single CSV record for a sold listing, with a fixed
 * layout of 353 quoted fields. A LINQ query gathers the text of the data cells under the detail
 * tables, in document order, as one positional sequence. The writes then take fields from it by
 * index, join several cells into one field, or write empty placeholders in between. Because every
 * field is picked by position, a page that gains, loses or reorders a data cell shifts every later
 * field. A page with too few cells stops the record part-way through.
 */
using System.Linq;
using System.Xml.Linq;

namespace ReinsKensaku2011 {
    public partial class Frm_KensakuGet : System.Windows.Forms.Form {
        /// <summary>
        /// Writes one record for a sold listing from the parsed detail page. Every field is wrapped
        /// in double quotes and followed by a comma, including the last one, and no line break is
        /// written here, so the caller must end the record. The method returns true only if every
        /// indexed cell existed. On false, the fields written before the failing cell are already
        /// in the writer; the caller cuts them off.
        /// </summary>
        private bool get_bukken_syousai_data_all_for_urigaiichi(System.IO.StreamWriter sr,
                                                                System.Xml.Linq.XDocument xmldoc) {
            // bret is assigned on both paths, true after the last write and false in the catch, so
            // it needs no starting value.
            bool bret;
            try {
                // The cells are picked in three filtered steps. First come outer tables whose
                // trimmed class is exactly "condtionBox TableSubCategory", then the tables under
                // them with class "TableSubCategoryDetail", then the td cells under those whose
                // trimmed class is "reinsBackColor" or "reinsBackColor1". Elements without a class
                // attribute are skipped, because the null test comes first and && stops before
                // .Value is read. Each cell's Value joins all the text beneath it, and each double
                // quote is doubled, so a cell reading 12"A is written as "12""A",. The query is
                // deferred, not a list, so each ElementAt below runs it again from the start.
                var rr01 =
                (from reins_bukken in xmldoc.Descendants(ns + "table")
                 where reins_bukken.Attribute("class") != null &&
                                    reins_bukken.Attribute("class").Value.Trim() == "condtionBox TableSubCategory"
                 select reins_bukken).Descendants(ns + "table")
                                     .Where(e => e.Attribute("class") != null &&
                                     e.Attribute("class").Value.Trim() == "TableSubCategoryDetail")
                                     .Descendants(ns + "td")
                   .Where(e => e.Attribute("class") != null &&
                          e.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" &&
                       e.Attribute("class").Value.Trim() != "tdHeight1" &&
                 (e.Attribute("class").Value.Trim() == "reinsBackColor" ||
                       e.Attribute("class").Value.Trim() == "reinsBackColor1"))
                                     .Select(e => e.Value.Replace("\"", "\"\""));

                //1.不動産番号
                sr.Write("\"" + rr01.ElementAt(00).Trim() + "\",");
                //2.物件番号
                sr.Write("\"" + rr01.ElementAt(01).Trim() + "\",");
                //3.登録日
                sr.Write("\"" + rr01.ElementAt(02).Trim() + "\",");
                //4.更新日
                sr.Write("\"" + rr01.ElementAt(03).Trim() + "\",");
                //5.登録時間
                sr.Write("\"" + rr01.ElementAt(04).Trim() + "\",");
                //6.更新時間
                sr.Write("\"\",");
                //7.物件登録/更新
                sr.Write("\"" + rr01.ElementAt(05).Trim() + "\",");
                //8.最新状況通知日
                sr.Write("\"" + rr01.ElementAt(06).Trim() + "\",");
                //9.報告依頼
                sr.Write("\"" + rr01.ElementAt(07).Trim() + "\",");
                //10.写真更新日
                sr.Write("\"\",");
                //11.関連会社①
                sr.Write("\"\",");
                //12.取引様態
                sr.Write("\"" + rr01.ElementAt(08).Trim() + "\",");
                // Columns 13 to 49 are 37 empty placeholders written as "",. They push cell 9 into
                // column 50, and adding or removing one of these lines moves every column after
                // it.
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
                // Cells 9 to 23 fill columns 50 to 64 one to one. From here on, a cell's column is
                // its index plus the number of placeholders written before it, plus one, so an
                // index is not a column number.
                sr.Write("\"" + rr01.ElementAt(09).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(10).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(11).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(12).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(13).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(14).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(15).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(16).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(17).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(18).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(19).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(20).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(21).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(22).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(23).Trim() + "\",");
                // Columns 65 and 66 stay empty, and cell 24 lands in column 67.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + rr01.ElementAt(24).Trim() + "\",");
                // Twelve empty fields, columns 68 to 79; cells 25 to 27 follow in columns 80 to
                // 82.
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
                sr.Write("\"" + rr01.ElementAt(25).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(26).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(27).Trim() + "\",");
                // Column 83 joins six consecutive cells, 28 to 33, after trimming each one, with
                // nothing between them. Cells "1", "2" and four empty ones give "12", so the parts
                // cannot be split again from the output. ElementAt throws here if the page has
                // fewer than 34 matching cells, and the record then ends after column 82.
                sr.Write("\"" + rr01.ElementAt(28).Trim() + rr01.ElementAt(29).Trim() + rr01.ElementAt(30).Trim() + rr01.ElementAt(31).Trim() + rr01.ElementAt(32).Trim() + rr01.ElementAt(33).Trim() + "\",");
                // Eighteen empty fields, columns 84 to 101; cell 34 follows in column 102.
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
                sr.Write("\"" + rr01.ElementAt(34).Trim() + "\",");
                // Up to column 130, cells 34 to 54 are written in short runs split by one or two
                // empty fields, at columns 103-104, 106-107, 109, 115, 120 and 128.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + rr01.ElementAt(35).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + rr01.ElementAt(36).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + rr01.ElementAt(37).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(38).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(39).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(40).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(41).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + rr01.ElementAt(42).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(43).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(44).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(45).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + rr01.ElementAt(46).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(47).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(48).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(49).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(50).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(51).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(52).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + rr01.ElementAt(53).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(54).Trim() + "\",");
                // Thirty-nine empty fields, columns 131 to 169, the longest run of placeholders in
                // the record; cells 55 and 56 then fill columns 170 and 171.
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
                sr.Write("\"" + rr01.ElementAt(55).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(56).Trim() + "\",");
                sr.Write("\"\",");
                // Cells 57 to 66 fill columns 173 to 182; column 183 stays empty, and cells 67 and
                // 68 go to columns 184 and 185.
                sr.Write("\"" + rr01.ElementAt(57).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(58).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(59).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(60).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(61).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(62).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(63).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(64).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(65).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(66).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + rr01.ElementAt(67).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(68).Trim() + "\",");
                // Twelve empty fields, columns 186 to 197; cells 69 to 71 follow in columns 198 to
                // 200.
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
                sr.Write("\"" + rr01.ElementAt(69).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(70).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(71).Trim() + "\",");
                sr.Write("\"\",");
                // Thirty cells in a row, indexes 72 to 101, fill columns 202 to 231. Column 230
                // takes its index from the constant COUNT_BUKKEN_NO rather than a literal, so the
                // value of that constant decides which cell is written there.
                sr.Write("\"" + rr01.ElementAt(72).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(73).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(74).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(75).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(76).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(77).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(78).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(79).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(80).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(81).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(82).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(83).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(84).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(85).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(86).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(87).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(88).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(89).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(90).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(91).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(92).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(93).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(94).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(95).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(96).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(97).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(98).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(99).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(101).Trim() + "\",");
                // Eleven empty fields, columns 232 to 242.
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
                // Only this field, column 243 from cell 102, goes through henkan_hukusuu_space. It
                // gets the cell after quote doubling and Trim, and its result is wrapped in quotes
                // without further escaping.
                sr.Write("\"" + henkan_hukusuu_space(rr01.ElementAt(102).Trim()) + "\",");
                sr.Write("\"" + rr01.ElementAt(103).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(104).Trim() + "\",");
                // Columns 246 and 247 stay empty between cells 104 and 105.
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Cells 105 to 125 fill columns 248 to 268 one to one.
                sr.Write("\"" + rr01.ElementAt(105).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(106).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(107).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(108).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(109).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(110).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(111).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(112).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(113).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(114).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(115).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(116).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(117).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(118).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(119).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(120).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(121).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(122).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(123).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(124).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(125).Trim() + "\",");
                // Column 269 joins cells 126, 127 and 128 with no separator, so a page that splits
                // one value over three cells is written back as one string.
                sr.Write("\"" + rr01.ElementAt(126).Trim() + rr01.ElementAt(127).Trim() + rr01.ElementAt(128).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(129).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(130).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(131).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(132).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(133).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(134).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(135).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(136).Trim() + "\",");
                // Column 278 stays empty; cells 137 to 140 then fill columns 279 to 282.
                sr.Write("\"\",");
                sr.Write("\"" + rr01.ElementAt(137).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(138).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(139).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(140).Trim() + "\",");
                // Column 283 joins cells 141 and 142 with the Japanese comma 、 between them. The
                // separator is written even when one side is empty, so cells "X" and "" give "X、",
                // and two empty cells give "、".
                sr.Write("\"" + rr01.ElementAt(141).Trim() + "、" + rr01.ElementAt(142).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(143).Trim() + "\",");
                // Four empty fields, columns 285 to 288.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Column 289 joins cells 144 and 145 with 、, in the same way as column 283, and
                // the output has one field fewer than the cells read.
                sr.Write("\"" + rr01.ElementAt(144).Trim() + "、" + rr01.ElementAt(145).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(146).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(147).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(148).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(149).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(150).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(151).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(152).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(153).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(154).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(155).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(156).Trim() + "\",");
                // Column 301 stays empty between cells 156 and 157.
                sr.Write("\"\",");
                sr.Write("\"" + rr01.ElementAt(157).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(158).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(159).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(160).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(161).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(162).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(163).Trim() + "\",");
                // Columns 309 to 311 stay empty; cells 164 to 171 follow in columns 312 to 319.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + rr01.ElementAt(164).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(165).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(166).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(167).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(168).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(169).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(170).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(171).Trim() + "\",");
                // Six empty fields, columns 320 to 325.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + rr01.ElementAt(172).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(173).Trim() + "\",");
                // Columns 328 and 329 stay empty; cells 174 to 178 then fill columns 330 to 334.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + rr01.ElementAt(174).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(175).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(176).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(177).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(178).Trim() + "\",");
                // Twelve empty fields, columns 335 to 346; cells 179 to 182 follow in columns 347
                // to 350.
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
                sr.Write("\"" + rr01.ElementAt(179).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(180).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(181).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(182).Trim() + "\",");
                sr.Write("\"\",");
                // Cells 183 and 184 close the record in columns 352 and 353. Like every other
                // field, the last one ends with a comma.
                sr.Write("\"" + rr01.ElementAt(183).Trim() + "\",");
                sr.Write("\"" + rr01.ElementAt(184).Trim() + "\",");
                // true is set only after column 353 is written, so the page must yield at least
                // 185 matching cells, indexes 0 to 184. Cells past the highest index used are read
                // by no write and are left out of the record.
                bret = true;
            } catch {
                // The bare catch takes any exception, not only ElementAt running past the last
                // cell. A null xmldoc fails when the query is built, and a failing StreamWriter
                // fails on Write. All of these come back as the same false, with no detail of
                // which failed.
                bret = false;
            }
            return bret;
        }
    }
}
