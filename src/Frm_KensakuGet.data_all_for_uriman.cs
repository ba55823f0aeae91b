/*
 * Reads the value cells of a page held in an XDocument and writes them to a StreamWriter as one
 * run of double-quoted, comma-terminated CSV fields in a fixed column order. Blank fields fill the
 * columns that the page does not supply. A single LINQ query collects the cells in document order.
 * The method then takes them strictly by position, from cell 0 to cell 205, so the page's cell
 * order is the column map. It returns true once every field is written and false if any step
 * throws; it never writes a line break.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Drawing.Imaging;
using System.Xml.Linq;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {

        #region "Newうまい家かんたん（ＣＳＶ出力用）"
        /// <summary>
        /// Newうまい家かんたん（ＣＳＶ出力用）
        /// </summary>
        private bool get_bukken_syousai_data_all_for_uriman(System.IO.StreamWriter sr, XDocument xmldoc) //2012.02.12
        {

            // Set in only two places: at the end of the try block or in the catch. The single
            // return at the bottom then reports which one ran.
            bool return_value;

            // The query keeps td cells whose class, after trimming, is exactly reinsBackColor or
            // reinsBackColor1, found inside TableSubCategoryDetail tables within condtionBox
            // TableSubCategory tables. A missing class attribute is skipped, not dereferenced.
            // Each value has every double quote doubled for CSV, so A"B is written as "A""B". The
            // query is deferred, so each ElementAt call below enumerates it again from the start
            // of the document.
            try
            {

                //要素一覧を取得する
                System.Collections.Generic.IEnumerable<string> element_list = 
                    from table in xmldoc.Descendants(ns + "table")
                    where table.Attribute("class") != null && (table.Attribute("class").Value.Trim() == "condtionBox TableSubCategory")
                    from detail in table.Descendants(ns + "table")
                    where detail.Attribute("class") != null && (detail.Attribute("class").Value.Trim() == "TableSubCategoryDetail")
                    from cell in detail.Descendants(ns + "td")
                    where cell.Attribute("class") != null &&
                    cell.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" &&
                    cell.Attribute("class").Value.Trim() != "tdHeight1" &&
                    (cell.Attribute("class").Value.Trim() == "reinsBackColor" || cell.Attribute("class").Value.Trim() == "reinsBackColor1")
                    select cell.Value.Replace("\"", "\"\"");



                //会社名
                sr.Write("\"" + element_list.ElementAt(0).Trim() + "\",");  			    //会社名

                //所属事務所
                sr.Write("\"" + element_list.ElementAt(1).Trim() + "\",");  //所属事務所

                //所属事務所FAX
                sr.Write("\"" + element_list.ElementAt(2).Trim() + "\",");  //所属事務所FAX

                //ログインID
                sr.Write("\"" + element_list.ElementAt(3).Trim() + "\",");  //ログインID

                //最終ログイン日時
                sr.Write("\"" + element_list.ElementAt(4).Trim() + "\",");  //最終ログイン日時

                //更新日
                sr.Write("\"\",");

                //情報提供日
                sr.Write("\"" + element_list.ElementAt(5).Trim() + "\",");  //情報提供日

                //登録日
                sr.Write("\"" + element_list.ElementAt(6).Trim() + "\",");  //登録日

                //次回更新予定日
                sr.Write("\"" + element_list.ElementAt(7).Trim() + "\",");  //次回更新予定日

                //入力方法
                sr.Write("\"" + element_list.ElementAt(8).Trim() + "\",");  //入力方法

                //物件番号
                sr.Write("\"" + element_list.ElementAt(9).Trim() + "\",");  //物件番号

                //最終確認日
                sr.Write("\"" + element_list.ElementAt(10).Trim() + "\",");  //最終確認日

                // Thirty-seven empty columns for import fields this page does not supply. The count
                // must match the import layout exactly, or every later column shifts.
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

                // Twelve fields (cells 0 to 10 plus the blank date column) and the 37 blanks fill
                // columns 1 to 49. Cells 11 to 25 therefore land in columns 50 to 64; in this run,
                // cell n goes to column n+39.
                sr.Write("\"" + element_list.ElementAt(11).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(12).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(13).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(14).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(15).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(16).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(17).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(18).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(19).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(20).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(21).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(22).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(23).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(24).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(25).Trim() + "\",");
                // These two blanks push cell 26 to column 67, so from here the gap between cell
                // index and column grows to 41.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + element_list.ElementAt(26).Trim() + "\",");

                // Twelve blank columns, 68 to 79, so that cell 27 starts at column 80.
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

                sr.Write("\"" + element_list.ElementAt(27).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(28).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(29).Trim() + "\",");
                // Cells 30 to 35 are trimmed one by one and joined with no separator into the
                // single column 83. For example, "12", "-", "3" and three empty cells give "12-3".
                // Any spacing between the pieces on the page is lost. Because each piece already
                // has its quotes doubled, the joined text is still valid inside one quoted field.
                sr.Write("\"" + element_list.ElementAt(30).Trim() + element_list.ElementAt(31).Trim() + element_list.ElementAt(32).Trim() + element_list.ElementAt(33).Trim() + element_list.ElementAt(34).Trim() + element_list.ElementAt(35).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(36).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(37).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(38).Trim() + "\",");

                // Fifteen blank columns, 87 to 101. Cell 39 then sits alone at column 102.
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

                sr.Write("\"" + element_list.ElementAt(39).Trim() + "\",");

                // Five blank columns, 103 to 107, before cell 40 at column 108.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");

                sr.Write("\"" + element_list.ElementAt(40).Trim() + "\",");
                // Single blank fields are placed between cells here and below. The cell index
                // keeps counting up by one while the column skips. Adding or dropping one of these
                // lines moves every later field by one column.
                sr.Write("\"\",");
                sr.Write("\"" + element_list.ElementAt(41).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(42).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(43).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(44).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(45).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + element_list.ElementAt(46).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(47).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(48).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(49).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + element_list.ElementAt(50).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(51).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(52).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(53).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(54).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(55).Trim() + "\",");
                sr.Write("\"\",");
                // Twenty consecutive cells, 56 to 75, fill columns 128 to 147 with no blanks
                // between them.
                sr.Write("\"" + element_list.ElementAt(56).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(57).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(58).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(59).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(60).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(61).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(62).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(63).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(64).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(65).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(66).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(67).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(68).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(69).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(70).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(71).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(72).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(73).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(74).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(75).Trim() + "\",");

                // Twenty-two blank columns, 148 to 169.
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

                // Cells 76 to 89 fill columns 170 to 185, with single blanks at columns 172 and
                // 178.
                sr.Write("\"" + element_list.ElementAt(76).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(77).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + element_list.ElementAt(78).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(79).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(80).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(81).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(82).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + element_list.ElementAt(83).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(84).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(85).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(86).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(87).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(88).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(89).Trim() + "\",");

                // Twelve blank columns, 186 to 197, before cells 90 to 93 at columns 198 to 201.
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

                sr.Write("\"" + element_list.ElementAt(90).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(91).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(92).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(93).Trim() + "\",");
                sr.Write("\"\",");
                // The longest unbroken run: 29 cells, 94 to 122, fill columns 203 to 231. A change
                // in the page's cell count anywhere before here shifts this whole run.
                sr.Write("\"" + element_list.ElementAt(94).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(95).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(96).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(97).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(98).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(99).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(100).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(101).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(102).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(103).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(104).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(105).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(106).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(107).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(108).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(109).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(110).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(111).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(112).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(113).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(114).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(115).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(116).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(117).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(118).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(119).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(120).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(121).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(122).Trim() + "\",");

                // Eleven blank columns, 232 to 242.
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

                // Cell 123 alone is passed through henkan_hukusuu_space after trimming and before
                // quoting. Whatever that call returns is written as is. Quote doubling has already
                // happened in the query.
                sr.Write("\"" + henkan_hukusuu_space(element_list.ElementAt(123).Trim()) + "\",");
                sr.Write("\"" + element_list.ElementAt(124).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(125).Trim() + "\",");
                // Two blank columns, 246 and 247, between cell 125 and cell 126.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + element_list.ElementAt(126).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(127).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(128).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(129).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(130).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(131).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(132).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(133).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(134).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(135).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(136).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(137).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(138).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(139).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(140).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(141).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(142).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(143).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(144).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(145).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(146).Trim() + "\",");
                // Cells 147, 148 and 149 are trimmed and joined with no separator into column 269,
                // in the same way as column 83.
                sr.Write("\"" + element_list.ElementAt(147).Trim() + element_list.ElementAt(148).Trim() + element_list.ElementAt(149).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(150).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(151).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(152).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(153).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(154).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(155).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(156).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(157).Trim() + "\",");
                // One blank column, 278, between cell 157 and cell 158.
                sr.Write("\"\",");
                sr.Write("\"" + element_list.ElementAt(158).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(159).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(160).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(161).Trim() + "\",");
                // Cells 162 and 163 share column 283, joined by an ideographic comma. The
                // separator is always written, so "A" and an empty cell give "A、", and two empty
                // cells give just "、".
                sr.Write("\"" + element_list.ElementAt(162).Trim() + "、" + element_list.ElementAt(163).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(164).Trim() + "\",");
                // Four blank columns, 285 to 288, between the two joined pairs.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Cells 165 and 166 are joined by the same rule into column 289.
                sr.Write("\"" + element_list.ElementAt(165).Trim() + "、" + element_list.ElementAt(166).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(167).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(168).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(169).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(170).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(171).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(172).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(173).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(174).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(175).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(176).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(177).Trim() + "\",");
                // One blank column, 301, splitting cells 167 to 185 into runs of eleven and eight.
                sr.Write("\"\",");
                sr.Write("\"" + element_list.ElementAt(178).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(179).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(180).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(181).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(182).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(183).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(184).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(185).Trim() + "\",");
                // Two blank columns, 310 and 311, before cells 186 to 193 at columns 312 to 319.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + element_list.ElementAt(186).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(187).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(188).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(189).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(190).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(191).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(192).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(193).Trim() + "\",");

                // Seven blank columns, 320 to 326.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");

                // Cell 194 goes to column 327. The two blanks after it push cells 195 to 199 to
                // columns 330 to 334.
                sr.Write("\"" + element_list.ElementAt(194).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + element_list.ElementAt(195).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(196).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(197).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(198).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(199).Trim() + "\",");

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

                // Cells 200 to 203 fill columns 347 to 350.
                sr.Write("\"" + element_list.ElementAt(200).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(201).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(202).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(203).Trim() + "\",");
                // One blank column, 351, before the last two cells.
                sr.Write("\"\",");
                // Cells 204 and 205 fill columns 352 and 353. This last field also ends with a
                // comma, and no line end is written here.
                sr.Write("\"" + element_list.ElementAt(204).Trim() + "\",");
                sr.Write("\"" + element_list.ElementAt(205).Trim() + "\",");

                // Reached only after all 353 fields have been written, which needs at least 206
                // matching cells. Any cells beyond index 205 are ignored.
                return_value = true;

            }
            catch
            {
                // Any exception lands here. That includes the ArgumentOutOfRangeException from
                // ElementAt when the page has fewer than 206 matching cells, and errors thrown by
                // the writer. Fields written before the failure stay in the stream. The exception
                // itself is discarded, and only false reaches the caller.
                return_value = false;
            }

            // True means one complete row of fields was written; false means the row may be
            // partial.
            return return_value;

        }


        #endregion



    }
}
