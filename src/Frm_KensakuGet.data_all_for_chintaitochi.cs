/*
 * Flattens one listing's detail page, already parsed into an XDocument, into a single
 * comma-separated record on a caller-supplied StreamWriter. It first collects the text of the data
 * cells from the page's detail tables into an array, in document order. It then writes those cells
 * by fixed index into a fixed column layout. Blank quoted fields fill the columns that this page
 * does not supply. Element names come from the form's shared ns field, and one cell is passed
 * through the form's henkan_hukusuu_space before it is written.
 */
namespace ReinsKensaku2011
{
    using HtmlAgilityPack;
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using System;
    using System.Data.SqlServerCe;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Xml.Linq;

    public partial class Frm_KensakuGet : Form
    {
        /// <summary>
        /// Writes one rental land listing record from the detail page to sr. Each field is written
        /// in double quotes and followed by a comma, so the record ends with a trailing comma. No
        /// line break is written here, so the caller must end the record. Returns false if anything
        /// inside the try throws. Any fields written before the failure stay in sr, so a false
        /// result leaves a partial record there until the caller cuts it off.
        /// </summary>
        private bool get_bukken_syousai_data_all_for_chintaitochi(StreamWriter sr, XDocument xmldoc)
        {
            bool flag;
            // The try covers both the query and every write. A page with too few cells and a
            // failing writer therefore end the same way, as a false result.
            try
            {
                // Element names are qualified with this.ns, so only elements in that namespace
                // match. The query takes each table whose trimmed class is exactly "condtionBox
                // TableSubCategory", then each nested table whose trimmed class is exactly
                // "TableSubCategoryDetail", then each td under it. A cell is kept only when its
                // trimmed class is "reinsBackColor" or "reinsBackColor1", so the two != tests
                // exclude nothing further. d.Value joins all text beneath the cell. Doubling every
                // double quote makes that text safe inside a quoted CSV field.
                var source = from e in xmldoc.Descendants(this.ns + "table")
                                 where (e.Attribute("class") != null) && (e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory")
                                 from t in e.Descendants(this.ns + "table")
                                 where (t.Attribute("class") != null) && (t.Attribute("class").Value.Trim() == "TableSubCategoryDetail")
                                 from d in t.Descendants(this.ns + "td")
                                 where (((d.Attribute("class") != null) && (d.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory")) && (d.Attribute("class").Value.Trim() != "tdHeight1")) && ((d.Attribute("class").Value.Trim() == "reinsBackColor") || (d.Attribute("class").Value.Trim() == "reinsBackColor1"))
                                 select d.Value.Replace("\"", "\"\"");
                // ToArray runs the lazy query once, so the many indexed reads below do not walk
                // the document again. The highest index read is 169, so the page must yield at
                // least 170 cells. Any extra cells are ignored. If nothing matches, the array is
                // empty and strArray[0] throws before anything is written.
                string[] strArray = source.ToArray<string>();
                // Each cell is trimmed after its quotes are doubled, so only surrounding
                // whitespace is lost. For example, a cell holding ` a"b ` becomes `a""b` and is
                // written as `"a""b",`.
                sr.Write("\"" + strArray[0].Trim() + "\",");
                sr.Write("\"" + strArray[1].Trim() + "\",");
                sr.Write("\"" + strArray[2].Trim() + "\",");
                sr.Write("\"" + strArray[3].Trim() + "\",");
                sr.Write("\"" + strArray[4].Trim() + "\",");
                // Literal "" fields are placeholders that hold their column positions in the
                // layout. The method writes 353 fields in all, 186 of them blank. Adding or
                // removing any write here shifts every later column.
                sr.Write("\"\",");
                sr.Write("\"" + strArray[5].Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Cells are consumed in strictly increasing index order, while columns advance one
                // per write. An index therefore tells you which cell is read, not which column it
                // lands in.
                sr.Write("\"" + strArray[6].Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + strArray[7].Trim() + "\",");
                sr.Write("\"" + strArray[8].Trim() + "\",");
                sr.Write("\"" + strArray[9].Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Two cells share this column, with the higher index first and the lower one in
                // full-width parentheses. If cell 10 is "X" and cell 11 is "Y", the field becomes
                // "Y（X）". Both cells are trimmed, and the closing parenthesis sits inside the
                // quotes.
                sr.Write("\"" + strArray[11].Trim() + "（" + strArray[10].Trim() + "）\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Same pairing as above: cell 13 is written first, followed by cell 12 in
                // full-width parentheses.
                sr.Write("\"" + strArray[13].Trim() + "（" + strArray[12].Trim() + "）\",");
                sr.Write("\"\",");
                // Same pairing again, with cell 15 followed by cell 14 in parentheses. These three
                // merged columns are why 170 cells fill only 167 columns.
                sr.Write("\"" + strArray[15].Trim() + "（" + strArray[14].Trim() + "）\",");
                // Indices written in hex are ordinary numbers: 0x10 is 16. This run continues the
                // sequence directly from 15, with no cell skipped.
                sr.Write("\"" + strArray[0x10].Trim() + "\",");
                sr.Write("\"" + strArray[0x11].Trim() + "\",");
                sr.Write("\"" + strArray[0x12].Trim() + "\",");
                sr.Write("\"" + strArray[0x13].Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"" + strArray[20].Trim() + "\",");
                sr.Write("\"" + strArray[0x15].Trim() + "\",");
                sr.Write("\"" + strArray[0x16].Trim() + "\",");
                sr.Write("\"" + strArray[0x17].Trim() + "\",");
                sr.Write("\"" + strArray[0x18].Trim() + "\",");
                sr.Write("\"" + strArray[0x19].Trim() + "\",");
                sr.Write("\"" + strArray[0x1a].Trim() + "\",");
                sr.Write("\"" + strArray[0x1b].Trim() + "\",");
                sr.Write("\"" + strArray[0x1c].Trim() + "\",");
                sr.Write("\"" + strArray[0x1d].Trim() + "\",");
                sr.Write("\"" + strArray[30].Trim() + "\",");
                sr.Write("\"" + strArray[0x1f].Trim() + "\",");
                sr.Write("\"" + strArray[0x20].Trim() + "\",");
                sr.Write("\"" + strArray[0x21].Trim() + "\",");
                sr.Write("\"" + strArray[0x22].Trim() + "\",");
                sr.Write("\"" + strArray[0x23].Trim() + "\",");
                sr.Write("\"" + strArray[0x24].Trim() + "\",");
                sr.Write("\"" + strArray[0x25].Trim() + "\",");
                sr.Write("\"" + strArray[0x26].Trim() + "\",");
                sr.Write("\"" + strArray[0x27].Trim() + "\",");
                sr.Write("\"" + strArray[40].Trim() + "\",");
                // A single blank column separates cell 40 from cell 41.
                sr.Write("\"\",");
                sr.Write("\"" + strArray[0x29].Trim() + "\",");
                sr.Write("\"" + strArray[0x2a].Trim() + "\",");
                sr.Write("\"" + strArray[0x2b].Trim() + "\",");
                // This run writes 78 blank columns in a row. Cell 44 is the next cell read after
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
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Reading resumes at cell 44 and continues without gaps through cell 66.
                sr.Write("\"" + strArray[0x2c].Trim() + "\",");
                sr.Write("\"" + strArray[0x2d].Trim() + "\",");
                sr.Write("\"" + strArray[0x2e].Trim() + "\",");
                sr.Write("\"" + strArray[0x2f].Trim() + "\",");
                sr.Write("\"" + strArray[0x30].Trim() + "\",");
                sr.Write("\"" + strArray[0x31].Trim() + "\",");
                sr.Write("\"" + strArray[50].Trim() + "\",");
                sr.Write("\"" + strArray[0x33].Trim() + "\",");
                sr.Write("\"" + strArray[0x34].Trim() + "\",");
                sr.Write("\"" + strArray[0x35].Trim() + "\",");
                sr.Write("\"" + strArray[0x36].Trim() + "\",");
                sr.Write("\"" + strArray[0x37].Trim() + "\",");
                sr.Write("\"" + strArray[0x38].Trim() + "\",");
                sr.Write("\"" + strArray[0x39].Trim() + "\",");
                sr.Write("\"" + strArray[0x3a].Trim() + "\",");
                sr.Write("\"" + strArray[0x3b].Trim() + "\",");
                sr.Write("\"" + strArray[60].Trim() + "\",");
                sr.Write("\"" + strArray[0x3d].Trim() + "\",");
                sr.Write("\"" + strArray[0x3e].Trim() + "\",");
                sr.Write("\"" + strArray[0x3f].Trim() + "\",");
                sr.Write("\"" + strArray[0x40].Trim() + "\",");
                sr.Write("\"" + strArray[0x41].Trim() + "\",");
                sr.Write("\"" + strArray[0x42].Trim() + "\",");
                // Fifteen blank columns come before cell 67.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + strArray[0x43].Trim() + "\",");
                sr.Write("\"" + strArray[0x44].Trim() + "\",");
                sr.Write("\"" + strArray[0x45].Trim() + "\",");
                sr.Write("\"" + strArray[70].Trim() + "\",");
                sr.Write("\"" + strArray[0x47].Trim() + "\",");
                sr.Write("\"" + strArray[0x48].Trim() + "\",");
                sr.Write("\"" + strArray[0x49].Trim() + "\",");
                sr.Write("\"" + strArray[0x4a].Trim() + "\",");
                sr.Write("\"" + strArray[0x4b].Trim() + "\",");
                // Three blank columns sit between cell 75 and cell 76.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + strArray[0x4c].Trim() + "\",");
                sr.Write("\"" + strArray[0x4d].Trim() + "\",");
                sr.Write("\"" + strArray[0x4e].Trim() + "\",");
                // Four blank columns sit between cell 78 and cell 79.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + strArray[0x4f].Trim() + "\",");
                sr.Write("\"" + strArray[80].Trim() + "\",");
                sr.Write("\"" + strArray[0x51].Trim() + "\",");
                sr.Write("\"" + strArray[0x52].Trim() + "\",");
                sr.Write("\"" + strArray[0x53].Trim() + "\",");
                sr.Write("\"" + strArray[0x54].Trim() + "\",");
                sr.Write("\"" + strArray[0x55].Trim() + "\",");
                sr.Write("\"" + strArray[0x56].Trim() + "\",");
                sr.Write("\"" + strArray[0x57].Trim() + "\",");
                sr.Write("\"" + strArray[0x58].Trim() + "\",");
                sr.Write("\"" + strArray[0x59].Trim() + "\",");
                sr.Write("\"" + strArray[90].Trim() + "\",");
                sr.Write("\"" + strArray[0x5b].Trim() + "\",");
                sr.Write("\"" + strArray[0x5c].Trim() + "\",");
                sr.Write("\"" + strArray[0x5d].Trim() + "\",");
                sr.Write("\"" + strArray[0x5e].Trim() + "\",");
                sr.Write("\"" + strArray[0x5f].Trim() + "\",");
                sr.Write("\"" + strArray[0x60].Trim() + "\",");
                sr.Write("\"" + strArray[0x61].Trim() + "\",");
                sr.Write("\"" + strArray[0x62].Trim() + "\",");
                sr.Write("\"" + strArray[0x63].Trim() + "\",");
                sr.Write("\"" + strArray[100].Trim() + "\",");
                sr.Write("\"" + strArray[0x65].Trim() + "\",");
                sr.Write("\"" + strArray[0x66].Trim() + "\",");
                sr.Write("\"" + strArray[0x67].Trim() + "\",");
                sr.Write("\"" + strArray[0x68].Trim() + "\",");
                sr.Write("\"" + strArray[0x69].Trim() + "\",");
                // Eleven blank columns follow cell 105.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Cell 106 is the only cell passed through henkan_hukusuu_space, and it is trimmed
                // before that call. Its result is written without being trimmed again, and its
                // quotes were already doubled by the query.
                sr.Write("\"" + this.henkan_hukusuu_space(strArray[0x6a].Trim()) + "\",");
                sr.Write("\"" + strArray[0x6b].Trim() + "\",");
                sr.Write("\"" + strArray[0x6c].Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + strArray[0x6d].Trim() + "\",");
                sr.Write("\"" + strArray[0x6e].Trim() + "\",");
                sr.Write("\"" + strArray[0x6f].Trim() + "\",");
                sr.Write("\"" + strArray[0x70].Trim() + "\",");
                sr.Write("\"" + strArray[0x71].Trim() + "\",");
                sr.Write("\"" + strArray[0x72].Trim() + "\",");
                sr.Write("\"" + strArray[0x73].Trim() + "\",");
                sr.Write("\"" + strArray[0x74].Trim() + "\",");
                sr.Write("\"" + strArray[0x75].Trim() + "\",");
                sr.Write("\"" + strArray[0x76].Trim() + "\",");
                sr.Write("\"" + strArray[0x77].Trim() + "\",");
                sr.Write("\"" + strArray[120].Trim() + "\",");
                sr.Write("\"" + strArray[0x79].Trim() + "\",");
                sr.Write("\"" + strArray[0x7a].Trim() + "\",");
                sr.Write("\"" + strArray[0x7b].Trim() + "\",");
                // Nine blank columns separate cell 123 from cell 124.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + strArray[0x7c].Trim() + "\",");
                sr.Write("\"" + strArray[0x7d].Trim() + "\",");
                sr.Write("\"" + strArray[0x7e].Trim() + "\",");
                sr.Write("\"" + strArray[0x7f].Trim() + "\",");
                sr.Write("\"" + strArray[0x80].Trim() + "\",");
                sr.Write("\"" + strArray[0x81].Trim() + "\",");
                // Twelve blank columns separate cell 129 from cell 130.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + strArray[130].Trim() + "\",");
                sr.Write("\"" + strArray[0x83].Trim() + "\",");
                sr.Write("\"" + strArray[0x84].Trim() + "\",");
                sr.Write("\"" + strArray[0x85].Trim() + "\",");
                sr.Write("\"" + strArray[0x86].Trim() + "\",");
                sr.Write("\"" + strArray[0x87].Trim() + "\",");
                sr.Write("\"" + strArray[0x88].Trim() + "\",");
                sr.Write("\"" + strArray[0x89].Trim() + "\",");
                sr.Write("\"" + strArray[0x8a].Trim() + "\",");
                sr.Write("\"" + strArray[0x8b].Trim() + "\",");
                sr.Write("\"" + strArray[140].Trim() + "\",");
                // A single blank column separates cell 140 from cell 141.
                sr.Write("\"\",");
                sr.Write("\"" + strArray[0x8d].Trim() + "\",");
                sr.Write("\"" + strArray[0x8e].Trim() + "\",");
                sr.Write("\"" + strArray[0x8f].Trim() + "\",");
                sr.Write("\"" + strArray[0x90].Trim() + "\",");
                // Four blank columns come before cells 145 to 148.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + strArray[0x91].Trim() + "\",");
                sr.Write("\"" + strArray[0x92].Trim() + "\",");
                sr.Write("\"" + strArray[0x93].Trim() + "\",");
                sr.Write("\"" + strArray[0x94].Trim() + "\",");
                // Two blank columns come before cells 149 and 150, and two more follow them.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + strArray[0x95].Trim() + "\",");
                sr.Write("\"" + strArray[150].Trim() + "\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + strArray[0x97].Trim() + "\",");
                sr.Write("\"" + strArray[0x98].Trim() + "\",");
                sr.Write("\"" + strArray[0x99].Trim() + "\",");
                sr.Write("\"" + strArray[0x9a].Trim() + "\",");
                sr.Write("\"" + strArray[0x9b].Trim() + "\",");
                sr.Write("\"" + strArray[0x9c].Trim() + "\",");
                // Four blank columns separate cell 156 from cell 157.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + strArray[0x9d].Trim() + "\",");
                sr.Write("\"" + strArray[0x9e].Trim() + "\",");
                sr.Write("\"" + strArray[0x9f].Trim() + "\",");
                sr.Write("\"" + strArray[160].Trim() + "\",");
                sr.Write("\"" + strArray[0xa1].Trim() + "\",");
                // Three blank columns separate cell 161 from cell 162.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + strArray[0xa2].Trim() + "\",");
                sr.Write("\"" + strArray[0xa3].Trim() + "\",");
                // Seven blank columns separate cell 163 from cell 164.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"" + strArray[0xa4].Trim() + "\",");
                sr.Write("\"" + strArray[0xa5].Trim() + "\",");
                sr.Write("\"" + strArray[0xa6].Trim() + "\",");
                sr.Write("\"" + strArray[0xa7].Trim() + "\",");
                sr.Write("\"\",");
                // Cells 168 and 169 are the last ones read. Reaching them is what sets the
                // 170-cell minimum. The final field still ends with a comma, like every other
                // field.
                sr.Write("\"" + strArray[0xa8].Trim() + "\",");
                sr.Write("\"" + strArray[0xa9].Trim() + "\",");
                // flag becomes true only after every one of the 353 writes has returned.
                flag = true;
            }
            catch
            {
                // Every exception type lands here and is discarded. The caller cannot tell a short
                // page, for example one with only 100 cells that stops at the read of
                // strArray[100], from a failure of the writer itself.
                flag = false;
            }
            return flag;
        }


    }
}
