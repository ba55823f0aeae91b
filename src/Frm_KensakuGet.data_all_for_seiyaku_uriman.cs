/*
 * Turns one property detail page, already parsed into an XDocument, into a single CSV row written
 * to a StreamWriter. A LINQ query collects the value cells of the page's detail tables in document
 * order, doubling any double quote so each value can be wrapped in quotes. The writer then emits
 * those cells by position, with quoted empty fields between them, so that each value lands at a
 * fixed column. A few columns join several cells into one, and one cell is passed through
 * henkan_hukusuu_space. The method returns true once every field has been written and false if
 * anything throws, and it writes no line break.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using WebCacheTool;


namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {

        /// <summary>
        /// Writes 353 quoted fields to sr, each followed by a comma, drawn from cells 0 to 191 of
        /// the query below. The cell at index COUNT_BUKKEN_NO is also read. Cell positions are
        /// fixed: a page that yields fewer than 192 matching cells, or extra cells before a given
        /// one, shifts or breaks every later column. Row termination is left to whatever writes to
        /// sr next. The writer must already be open, and xmldoc must use the namespace held in ns,
        /// or the query finds nothing.
        /// </summary>
        private bool get_bukken_syousai_data_all_for_seiyaku_uriman(StreamWriter sr, XDocument xmldoc)
        {
            // Holds the result until the single return at the end; it becomes true only after the
            // last field is written.
            bool ret = false;

            // The query walks each "condtionBox TableSubCategory" table, then every
            // "TableSubCategoryDetail" table inside it, then every td inside that, keeping
            // document order. Only cells whose trimmed class is exactly "reinsBackColor" or
            // "reinsBackColor1" are kept, so caption cells and unclassed cells take no index. Each
            // kept value has every double quote doubled: 3"x becomes 3""x, written as "3""x". The
            // query is lazy, and Enumerable.ElementAt on it walks from the start on every call, so
            // each write below re-runs the whole query over xmldoc.
            try
            {
                //書き出し変数
                IEnumerable<string> syouhin_joho =
                    from e in xmldoc.Descendants(ns + "table")
                    where ((e.Attribute("class") != null) && (e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory"))
                    from t in e.Descendants(ns + "table")
                    where ((t.Attribute("class") != null) && (t.Attribute("class").Value.Trim() == "TableSubCategoryDetail"))
                    from d in t.Descendants(ns + "td")
                    where ((d.Attribute("class") != null)
                    && ((d.Attribute("class").Value.Trim() == "reinsBackColor") || (d.Attribute("class").Value.Trim() == "reinsBackColor1"))
                    && (d.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory")
                    && (d.Attribute("class").Value.Trim() != "tdHeight1"))

                    select d.Value.Replace("\"", "\"\"");






                //CSVファイル出力処理
                sr.Write("\"" + syouhin_joho.ElementAt<string>(0).Trim() + "\",");
                // Cells 0 to 3 fill columns 1 to 4. Trim runs after the quote doubling, so it only
                // strips whitespace at each end of the value.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(1).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(2).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(3).Trim() + "\",");
                // A quoted empty field, written as "",. It holds column 5, so cell 4 lands in
                // column 6 and cell 5 in column 7.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(4).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(5).Trim() + "\",");
                
                // Five empty fields fill columns 8 to 12.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");

                // Cells 6 to 13 fill columns 13 to 20, right before the long blank run.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(6).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(7).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(8).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(9).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(10).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(11).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(12).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(13).Trim() + "\",");

                // This run of blank columns is forty-six columns long. Its length
                // decides where cell 14 lands, so change it only together with whatever reads the
                // column order.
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

                
                // Cell 14 lands in column 67, after 66 columns written so far.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(14).Trim() + "\",");


                // Column 68 is empty, and the eleven empty fields that follow fill columns 69 to
                // 79.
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

                // Cells 15 to 17 fill columns 80 to 82.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(15).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(16).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(17).Trim() + "\",");

                // Six cells, 18 to 23, are trimmed and joined with no separator into column 83.
                // Trimmed values "A", "B", "", "C", "D", "E" give "ABCDE". From here on, the cell
                // index runs five behind the number of cells consumed per column.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(18).Trim() + syouhin_joho.ElementAt<string>(19).Trim() + syouhin_joho.ElementAt<string>(20).Trim() + syouhin_joho.ElementAt<string>(21).Trim() + syouhin_joho.ElementAt<string>(22).Trim() + syouhin_joho.ElementAt<string>(23).Trim() + "\",");
                // Cells 24 to 26 fill columns 84 to 86.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(24).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(25).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(26).Trim() + "\",");

                // Fifteen empty fields fill columns 87 to 101.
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

                // Cell 27 fills column 102, followed by five empty columns, 103 to 107.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(27).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cell 28 fills column 108. Column 109 is empty, and cell 29 fills column 110.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(28).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(29).Trim() + "\",");

                // Cells 30 to 33 fill columns 111 to 114. Column 115 is empty, and cell 34 fills
                // column 116.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(30).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(31).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(32).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(33).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(34).Trim() + "\",");

                // Cells 35 to 37 fill columns 117 to 119. Column 120 is empty, and cell 38 fills
                // column 121.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(35).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(36).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(37).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(38).Trim() + "\",");

                // Cells 39 to 43 fill columns 122 to 126, and column 127 is left empty.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(39).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(40).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(41).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(42).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(43).Trim() + "\",");
                sr.Write("\"" + "" + "\",");

                // Twenty consecutive cells, 44 to 63, fill columns 128 to 147 one to one.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(44).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(45).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(46).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(47).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(48).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(49).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(50).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(51).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(52).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(53).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(54).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(55).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(56).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(57).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(58).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(59).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(60).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(61).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(62).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(63).Trim() + "\",");

                // Twenty-two empty fields, in two groups of eleven, fill columns 148 to 169.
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

                // Cells 64 and 65 fill columns 170 and 171, and column 172 is empty.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(64).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(65).Trim() + "\",");

                sr.Write("\"" + "" + "\",");

                // Cells 66 to 70 fill columns 173 to 177, and column 178 is empty.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(66).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(67).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(68).Trim() + "\",");

                sr.Write("\"" + syouhin_joho.ElementAt<string>(69).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(70).Trim() + "\",");

                sr.Write("\"" + "" + "\",");

                // Cells 71 to 77 fill columns 179 to 185. Twelve empty fields follow, filling
                // columns 186 to 197.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(71).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(72).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(73).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(74).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(75).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(76).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(77).Trim() + "\",");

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
                
                // Cells 78 to 81 fill columns 198 to 201. Column 202 is empty, and cell 82 fills
                // column 203.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(78).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(79).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(80).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(81).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(82).Trim() + "\",");

                // Cells 83 to 110 run one to one into columns 204 to 231. The one exception is the
                // position between 99 and 101, whose index comes from a constant.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(83).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(84).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(85).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(86).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(87).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(88).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(89).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(90).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(91).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(92).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(93).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(94).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(95).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(96).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(97).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(98).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(99).Trim() + "\",");
                // The index here is COUNT_BUKKEN_NO, not a literal, so this column shows whichever
                // cell that constant selects. If its value is past the last matching cell,
                // ElementAt throws and the row stops here.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(COUNT_BUKKEN_NO).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(101).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(102).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(103).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(104).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(105).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(106).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(107).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(108).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(109).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(110).Trim() + "\",");

                // Eleven empty fields, these ten and the one below, fill columns 232 to 242.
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
                
                
                
                
                // Cell 111 is trimmed, then passed through henkan_hukusuu_space, and the result is
                // written as returned, with no second Trim. It is the only cell given extra
                // processing. Quote doubling already happened in the query, so whatever that
                // method returns goes into column 243 as is.
                sr.Write("\"" + henkan_hukusuu_space(syouhin_joho.ElementAt<string>(111).Trim()) + "\",");
                


                // Cells 112 and 113 fill columns 244 and 245.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(112).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(113).Trim() + "\",");
              
                // Two empty fields fill columns 246 and 247.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");

                // Cells 114 to 133 fill columns 248 to 267 one to one.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(114).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(115).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(116).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(117).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(118).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(119).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(120).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(121).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(122).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(123).Trim() + "\",");

                sr.Write("\"" + syouhin_joho.ElementAt<string>(124).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(125).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(126).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(127).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(128).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(129).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(130).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(131).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(132).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(133).Trim() + "\",");

                // Cell 134 fills column 268.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(134).Trim() + "\",");
                // Cells 135 to 137 are trimmed and joined with no separator into column 269. Cells
                // 138 to 145 then fill columns 270 to 277.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(135).Trim() + syouhin_joho.ElementAt<string>(136).Trim() + syouhin_joho.ElementAt<string>(137).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(138).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(139).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(140).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(141).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(142).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(143).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(144).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(145).Trim() + "\",");

                // Column 278 is empty. Cells 146 to 149 then fill columns 279 to 282.
                sr.Write("\"" + "" + "\",");
                
                sr.Write("\"" + syouhin_joho.ElementAt<string>(146).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(147).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(148).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(149).Trim() + "\",");
                // Cells 150 and 151 are joined with the ideographic comma "、" into column 283. The
                // separator is always written, so "X" and an empty cell give "X、", and two empty
                // cells give just "、".
                sr.Write("\"" + syouhin_joho.ElementAt<string>(150).Trim() + "、" + syouhin_joho.ElementAt<string>(151).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(152).Trim() + "\",");
                // Four empty fields fill columns 285 to 288, after cell 152 in column 284.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                
                // Cells 153 and 154 are joined with "、" into column 289, the same way as above.
                // Cells 155 to 163 then fill columns 290 to 298.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(153).Trim() + "、" + syouhin_joho.ElementAt<string>(154).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(155).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(156).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(157).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(158).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(159).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(160).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(161).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(162).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(163).Trim() + "\",");

                sr.Write("\"" + syouhin_joho.ElementAt<string>(164).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(165).Trim() + "\",");
                // Column 301 is empty, between cell 165 in column 300 and cell 166 in column 302.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(166).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(167).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(168).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(169).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(170).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(171).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(172).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(173).Trim() + "\",");
                // Two empty fields fill columns 310 and 311, after cells 166 to 173 in columns 302
                // to 309.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");

                // Cells 174 and 175 fill columns 312 and 313. Columns 314 and 315 are empty, and
                // cells 176 to 179 fill columns 316 to 319.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(174).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(175).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(176).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(177).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(178).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(179).Trim() + "\",");
                // Seven empty fields fill columns 320 to 326.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cell 180 fills column 327. Columns 328 and 329 are empty, and cell 181 fills
                // column 330.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(180).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(181).Trim() + "\",");

                // Cells 182 to 185 fill columns 331 to 334.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(182).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(183).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(184).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(185).Trim() + "\",");
                // Twelve empty fields, these six and the six after the gap, fill columns 335 to
                // 346.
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
                // Cells 186 to 189 fill columns 347 to 350, and column 351 is empty.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(186).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(187).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(188).Trim() + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(189).Trim() + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + syouhin_joho.ElementAt<string>(190).Trim() + "\",");
                // Cell 191 is the highest literal index read, so the page must yield at least 192
                // matching cells. It fills column 353, the last, and keeps the trailing comma that
                // every field has; no line break follows.
                sr.Write("\"" + syouhin_joho.ElementAt<string>(191).Trim() + "\",");

                // Reached only after all 353 writes succeed.
                ret = true;
            }
            catch
            {
                // Any exception from the try block lands here, for example ElementAt past the last
                // cell or a write failure on sr. The exception itself is discarded. Fields written
                // before the failure stay in sr, so a failed call can leave a partial row in the
                // output.
                ret = false;
            }
            // The method's only exit point; callers see just this flag, never the reason for a
            // failure.
            return ret;
        }


    }
}
