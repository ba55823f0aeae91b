/*
 * Turns one property detail page, already parsed into an XDocument, into a single comma-separated
 * row written to a StreamWriter. A LINQ to XML query gathers the text of selected value cells from
 * nested detail tables in document order. The method then copies those cells by position into a
 * fixed column layout, padding with empty quoted columns wherever it has nothing to put. The row
 * goes straight to the writer piece by piece and gets no line break here, so line endings and any
 * clean-up after a false result belong to the caller. The query relies on the form's ns field to
 * name elements, and one column passes through henkan_hukusuu_space.
 */
namespace ReinsKensaku2011
{
    using HtmlAgilityPack;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;

    public partial class Frm_KensakuGet : Form
    {
        /// <summary>
        /// Writes one export row from the detail page held in xmldoc and returns true. Every field
        /// is written as "value", with a trailing comma, and no line terminator is written here, so
        /// the caller must end the line. Output columns are fixed by position: the number and order
        /// of Write calls, including the empty "" ones, define the row layout, so adding or
        /// removing a single call shifts every later column. If anything throws, the method returns
        /// false, and get_bukken_syousai_all cuts the fields already written off again.
        /// </summary>
        private bool get_bukken_syousai_data_all_for_seiyaku_chintaiman(StreamWriter sr, XDocument xmldoc)
        {
            // Holds the outcome so that both the success path and the catch fall through to one
            // return at the end.
            bool flag;
            // Every Write sits inside this try along with the query, so a failure part way through
            // still leaves the columns written before it on sr.
            try
            {
                // Selects td cells inside tables whose class is exactly TableSubCategoryDetail,
                // which themselves sit inside tables whose class is exactly "condtionBox
                // TableSubCategory". Only cells whose trimmed class is exactly reinsBackColor or
                // reinsBackColor1 pass, so a cell carrying any extra class is skipped. Element
                // names are qualified with this.ns, so a document in another namespace yields an
                // empty sequence. Each value has its quotes doubled for CSV, so a cell reading 5"A
                // becomes 5""A and is written as "5""A",. The query is deferred and is not
                // materialized.
                IEnumerable<string> table = from e in xmldoc.Descendants(this.ns + "table")
                                                where (e.Attribute("class") != null) && (e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory")
                                                from a in e.Descendants(this.ns + "table")
                                                where (a.Attribute("class") != null) && (a.Attribute("class").Value.Trim() == "TableSubCategoryDetail")
                                                from b in a.Descendants(this.ns + "td")
                                                where (((b.Attribute("class") != null) && (b.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory")) && (b.Attribute("class").Value.Trim() != "tdHeight1")) && ((b.Attribute("class").Value.Trim() == "reinsBackColor") || (b.Attribute("class").Value.Trim() == "reinsBackColor1"))
                                                select b.Value.Replace("\"", "\"\"");
                // Column 1. Because table is a deferred query, each ElementAt runs it again from
                // the start of the document. If the page yields fewer cells than the requested
                // index, ElementAt throws ArgumentOutOfRangeException at that call. Trim runs
                // after the quote doubling, so only the outer whitespace of the cell text is
                // removed.
                sr.Write("\"" + table.ElementAt<string>(0).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(1).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(2).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(3).Trim() + "\",");
                // Column 5 is always blank. The cell index does not advance on blank columns, so
                // index 4 lands in column 6, not column 5.
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(4).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(5).Trim() + "\",");
                // Eighteen blank columns in a row, columns 8 to 25. Their count sets where index 6
                // appears, so removing one moves every later value one column left.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Index 6 lands in column 26, directly after the run of blanks.
                sr.Write("\"" + table.ElementAt<string>(6).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(7).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(8).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(9).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(10).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(11).Trim() + "\",");
                // Writes cell 13 first, then cell 12 inside full-width parentheses. For example,
                // 13 = "A" and 12 = "B" give "A（B）". The pairs 14/15, 16/17 and 18/19 below follow
                // the same reversed pattern, so four columns consume eight cells.
                sr.Write("\"" + table.ElementAt<string>(13).Trim() + "（" + table.ElementAt<string>(12).Trim() + "）\",");
                sr.Write("\"" + table.ElementAt<string>(15).Trim() + "（" + table.ElementAt<string>(14).Trim() + "）\",");
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(17).Trim() + "（" + table.ElementAt<string>(16).Trim() + "）\",");
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(19).Trim() + "（" + table.ElementAt<string>(18).Trim() + "）\",");
                // From here the indexes resume one per column at 20, after the four paired columns
                // have used cells 12 through 19.
                sr.Write("\"" + table.ElementAt<string>(20).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(21).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(22).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(23).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(24).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(25).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(26).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(27).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(28).Trim() + "\",");
                // Seventeen blank columns, columns 50 to 66.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // 0x1d is 29, which continues the sequence after 28. Hexadecimal and decimal
                // literals are mixed below, but they form one rising index sequence (0x1f = 31,
                // 0x20 = 32, 40 = 0x28, and so on).
                sr.Write("\"" + table.ElementAt<string>(0x1d).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(30).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x1f).Trim() + "\",");
                // Twenty-eight blank columns, columns 72 to 99.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Index 0x20 (32) goes to column 100, right after the long blank run.
                sr.Write("\"" + table.ElementAt<string>(0x20).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x21).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x22).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(0x23).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(0x24).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x25).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x26).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x27).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(40).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x29).Trim() + "\",");
                sr.Write("\"\",");
                // Index 0x2a (42) follows 0x29 (41) across the single blank column before it; the
                // blank does not consume a cell.
                sr.Write("\"" + table.ElementAt<string>(0x2a).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x2b).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x2c).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x2d).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(0x2e).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x2f).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x30).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x31).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(50).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x33).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(0x34).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x35).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x36).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x37).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x38).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x39).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x3a).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x3b).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(60).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x3d).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x3e).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x3f).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x40).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x41).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x42).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x43).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x44).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x45).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(70).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x47).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x48).Trim() + "\",");
                sr.Write("\"\",");
                // The hex run continues unbroken from 0x49 (73) to 0x5e (94), one cell per column.
                sr.Write("\"" + table.ElementAt<string>(0x49).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x4a).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x4b).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x4c).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x4d).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x4e).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x4f).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(80).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x51).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x52).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x53).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x54).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x55).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x56).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x57).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x58).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x59).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(90).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x5b).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x5c).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x5d).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(0x5e).Trim() + "\",");
                // Twelve blank columns, columns 172 to 183.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Index 95 follows 0x5e (94), so the sequence stays contiguous across the switch
                // back to decimal literals.
                sr.Write("\"" + table.ElementAt<string>(95).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(96).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(97).Trim() + "\",");
                // Nine blank columns, columns 189 to 197.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(98).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(99).Trim() + "\",");
                // The index here is the field COUNT_BUKKEN_NO, not a literal. The neighbouring
                // reads use 99 and 101, so the cells stay one per column only while that field
                // equals 100. Any other value would repeat or skip a cell in this column.
                sr.Write("\"" + table.ElementAt<string>(COUNT_BUKKEN_NO).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(101).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(102).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(103).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(104).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(105).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(106).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(107).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(108).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(109).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(110).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(111).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(112).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(113).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(114).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(115).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(116).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(117).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(118).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(119).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(120).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(121).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(122).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(123).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(124).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(125).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(126).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(127).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(128).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(129).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(130).Trim() + "\",");
                // Eleven blank columns, columns 232 to 242.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Column 243, the only value passed through henkan_hukusuu_space before it is
                // written. The result is written as returned, after Trim has already been applied
                // to the raw cell.
                sr.Write("\"" + this.henkan_hukusuu_space(table.ElementAt<string>(131).Trim()) + "\",");
                sr.Write("\"" + table.ElementAt<string>(132).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(133).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(134).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(135).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(136).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(137).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(138).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(139).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(140).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(141).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(142).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(143).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(144).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(145).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(146).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(147).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(148).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(149).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(150).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(151).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(152).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(153).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(154).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(155).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(156).Trim() + "\",");
                // Column 269 joins cells 157, 158 and 159 with no separator. For example, "1", "2"
                // and "3" give "123". Three cells fill one column here, so the next column starts
                // at index 160.
                sr.Write("\"" + table.ElementAt<string>(157).Trim() + table.ElementAt<string>(158).Trim() + table.ElementAt<string>(159).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(160).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(161).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(162).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(163).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(164).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(165).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(166).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(167).Trim() + "\",");
                // The single and short blank runs from here on keep later values in their fixed
                // columns. Each blank column shifts everything after it by one without consuming a
                // cell.
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(168).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(169).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(170).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(171).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(172).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(173).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(174).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(175).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(176).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(177).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(178).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(179).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(180).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(181).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(182).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(183).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(184).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(185).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(186).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(187).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(188).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(189).Trim() + "\",");
                // Four blank columns before index 190. They move it to column 310 while the cell
                // sequence continues from 189.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(190).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(191).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(192).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(193).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(194).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(195).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(196).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(197).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(198).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(199).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(200).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(201).Trim() + "\",");
                // Four more blank columns, columns 326 to 329.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(202).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(203).Trim() + "\",");
                // Three blank columns, columns 332 to 334.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(204).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(205).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(206).Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + table.ElementAt<string>(207).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(208).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(209).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(210).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(211).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(212).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(213).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(214).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(215).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(216).Trim() + "\",");
                sr.Write("\"" + table.ElementAt<string>(217).Trim() + "\",");
                sr.Write("\"\",");
                // Index 218 is the second-to-last value column.
                sr.Write("\"" + table.ElementAt<string>(218).Trim() + "\",");
                // Column 353 is the last one written, and it reads cell 219, the highest index
                // used. A page therefore has to yield at least 220 matching cells for the row to
                // complete. Like every other column it ends with a comma, so a complete row ends
                // in a trailing comma.
                sr.Write("\"" + table.ElementAt<string>(219).Trim() + "\",");
                // Reached only when the query and all 353 column writes finished without throwing.
                flag = true;
            }
            catch
            {
                // This catch takes every exception without keeping it, so the reason for a failed
                // row is lost. The caller cuts off whatever part of the row was already written.
                flag = false;
            }
            // True means a full 353-column row is on sr. False means a partial row may be there,
            // with no record of which column failed.
            return flag;
        }
    }
}
