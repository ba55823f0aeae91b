/*
 * Turns one parsed detail page into a single row of quoted, comma-separated fields on a writer
 * supplied by the caller. It collects the text of each table cell with class "reinsBackColor" or
 * "reinsBackColor1" inside a "TableSubCategoryDetail" table, itself nested in a "condtionBox
 * TableSubCategory" table, in document order. Those cell texts are then written by fixed position:
 * most singly, some joined into one field, plus two empty placeholder fields. Each output column
 * is therefore tied to a cell's ordinal on the page. The bool result reports whether every write
 * finished, and any exception becomes false.
 */
namespace ReinsKensaku2011
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;

    public partial class Frm_KensakuGet : Form
    {
        /// <summary>
        /// Needs at least 225 matching cells (indices 0 to 224) and writes 210 fields. That is 225
        /// cells, minus 17 absorbed by merged fields, plus two empty placeholders. No line
        /// terminator is written and the last field also ends in a comma, so the caller decides
        /// what ends the row. Element names are built from this.ns. If that does not match the
        /// page's namespace, no cell matches, ElementAt(0) throws before anything is written, and
        /// the result is false.
        /// </summary>
        private bool get_bukken_syousai_data_for_seiyaku_urikodate(StreamWriter sr, XDocument xmldoc)
        {
            // Set to true only after the last write, so false means the row may be partial or
            // absent.
            bool flag;
            // The bare catch covers everything thrown in this block, including a missing cell, a
            // null document or writer, and I/O errors from the writer. Fields written before the
            // failure stay in the writer, because nothing here rewinds it. Example: with only 100
            // matching cells, 98 fields covering cells 0 to 99 are written, then ElementAt(100)
            // throws and false is returned.
            try
            {
                // The query works in three levels: outer tables chosen by exact trimmed class,
                // detail tables beneath them, then their td cells. A cell survives only if its
                // whole trimmed class string is one of the two background classes, so a cell
                // carrying any extra class token is dropped. XElement.Value joins all text below
                // the cell, which flattens inner markup. Quote doubling happens here, before
                // trimming, so escaping is applied once to every index. ToArray fixes the order
                // and makes ElementAt an indexed lookup.
                string[] source = xmldoc.Descendants(this.ns + "table").Where<XElement>(e => ((e.Attribute("class") != null) && (e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory"))).Descendants<XElement>(this.ns + "table").Where<XElement>(e => ((e.Attribute("class") != null) && (e.Attribute("class").Value.Trim() == "TableSubCategoryDetail"))).Descendants<XElement>(this.ns + "td").Where<XElement>(e => ((e.Attribute("class") != null) && (e.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory") && (e.Attribute("class").Value.Trim() != "tdHeight1") && ((e.Attribute("class").Value.Trim() == "reinsBackColor") || (e.Attribute("class").Value.Trim() == "reinsBackColor1")))).Select<XElement, string>(e => e.Value.Replace("\"", "\"\"")).ToArray<string>();
                // Each value is trimmed, which also removes full-width spaces because
                // char.IsWhiteSpace covers them. It is then written between double quotes, with
                // each double quote inside the text doubled. The column order
                // of the output file depends on the order of these writes.
                sr.Write("\"" + source.ElementAt<string>(0).Trim() + "\",");
                // Cells 0 to 14 map one-to-one onto the first fifteen columns. From here on a
                // column's content depends only on position, so one extra or missing matching cell
                // on the page shifts every later column.
                sr.Write("\"" + source.ElementAt<string>(1).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(2).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(3).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(4).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(5).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(6).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(7).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(8).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(9).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(10).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(11).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(12).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(13).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(14).Trim() + "\",");
                // Two cells share one field, joined by a full-width solidus: cells "A" and "B"
                // become "A／B". The separator is written even when one side is empty, giving "A／"
                // or "／B".
                sr.Write("\"" + source.ElementAt<string>(15).Trim() + "／" + source.ElementAt<string>(16).Trim() + "\",");
                // Same full-width joining as the previous field, applied to cells 17 and 18.
                sr.Write("\"" + source.ElementAt<string>(17).Trim() + "／" + source.ElementAt<string>(18).Trim() + "\",");
                // Cells 19 and 20 are joined with no separator, so "12" and "ab" become "12ab".
                // After these three merges the zero-based output column is three less than the
                // cell index; cell 21 lands in column 18.
                sr.Write("\"" + source.ElementAt<string>(19).Trim() + source.ElementAt<string>(20).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(21).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(22).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(23).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(24).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(25).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(26).Trim() + "\",");
                // From 27 on, indices are written as hexadecimal literals that continue the same
                // contiguous sequence. 0x1b is 27, and 0x1f (31) falls between 30 and 0x20 (32).
                sr.Write("\"" + source.ElementAt<string>(0x1b).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x1c).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x1d).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(30).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x1f).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x20).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x21).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x22).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x23).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x24).Trim() + "\",");
                // A fixed empty field with no source cell. It moves every later column right by
                // one, so cell 37 lands in zero-based column 35: 37, minus three merges, plus one
                // placeholder.
                sr.Write("\"\",");
                // Cells 37 through 138 are copied one per field in order, the longest unmerged
                // run.
                sr.Write("\"" + source.ElementAt<string>(0x25).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x26).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x27).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(40).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x29).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x2a).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x2b).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x2c).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x2d).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x2e).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x2f).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x30).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x31).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(50).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x33).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x34).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x35).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x36).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x37).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x38).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x39).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x3a).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x3b).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(60).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x3d).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x3e).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x3f).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x40).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x41).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x42).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x43).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x44).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x45).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(70).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x47).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x48).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x49).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x4a).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x4b).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x4c).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x4d).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x4e).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x4f).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(80).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x51).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x52).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x53).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x54).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x55).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x56).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x57).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x58).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x59).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(90).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x5b).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x5c).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x5d).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x5e).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x5f).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x60).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x61).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x62).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x63).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(100).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x65).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x66).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x67).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x68).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x69).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x6a).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x6b).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x6c).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x6d).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x6e).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x6f).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x70).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x71).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x72).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x73).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x74).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x75).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x76).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x77).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(120).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x79).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x7a).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x7b).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x7c).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x7d).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x7e).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x7f).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x80).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x81).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(130).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x83).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x84).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x85).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x86).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x87).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x88).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x89).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x8a).Trim() + "\",");
                // Cells 139 to 142 are joined with no separator. Together with the four fields
                // below, 17 cells collapse into 5 fields.
                sr.Write("\"" + source.ElementAt<string>(0x8b).Trim() + source.ElementAt<string>(140).Trim() + source.ElementAt<string>(0x8d).Trim() + source.ElementAt<string>(0x8e).Trim() + "\",");
                // This field and the next two each join three consecutive cells: 143 to 145, 146
                // to 148, and 149 to 151.
                sr.Write("\"" + source.ElementAt<string>(0x8f).Trim() + source.ElementAt<string>(0x90).Trim() + source.ElementAt<string>(0x91).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x92).Trim() + source.ElementAt<string>(0x93).Trim() + source.ElementAt<string>(0x94).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x95).Trim() + source.ElementAt<string>(150).Trim() + source.ElementAt<string>(0x97).Trim() + "\",");
                // Joins four cells, 152 to 155. Afterwards cell 156 lands in zero-based column
                // 142, fourteen below its index.
                sr.Write("\"" + source.ElementAt<string>(0x98).Trim() + source.ElementAt<string>(0x99).Trim() + source.ElementAt<string>(0x9a).Trim() + source.ElementAt<string>(0x9b).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x9c).Trim() + "\",");
                // Cell 157 is the only value passed through henkan_hukusuu_space, after quote
                // doubling and trimming. Whatever it returns is written between the quotes as is.
                sr.Write("\"" + this.henkan_hukusuu_space(source.ElementAt<string>(0x9d).Trim()) + "\",");
                // Cells 158 through 180 are written one per field.
                sr.Write("\"" + source.ElementAt<string>(0x9e).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x9f).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(160).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xa1).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xa2).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xa3).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xa4).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xa5).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xa6).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xa7).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xa8).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xa9).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(170).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xab).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xac).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xad).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xae).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xaf).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xb0).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xb1).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xb2).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xb3).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(180).Trim() + "\",");
                // Cells 181, 182 and 183 are joined into one field with no separator.
                sr.Write("\"" + source.ElementAt<string>(0xb5).Trim() + source.ElementAt<string>(0xb6).Trim() + source.ElementAt<string>(0xb7).Trim() + "\",");
                // Cells 184 through 202 are written one per field.
                sr.Write("\"" + source.ElementAt<string>(0xb8).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xb9).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xba).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xbb).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xbc).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xbd).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(190).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xbf).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xc0).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xc1).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xc2).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xc3).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xc4).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xc5).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xc6).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xc7).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(200).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xc9).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xca).Trim() + "\",");
                // A second fixed empty placeholder. After it the offset is minus fifteen, so cell
                // 203 lands in zero-based column 188.
                sr.Write("\"\",");
                sr.Write("\"" + source.ElementAt<string>(0xcb).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xcc).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xcd).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xce).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xcf).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xd0).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xd1).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(210).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xd3).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xd4).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xd5).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xd6).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xd7).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xd8).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xd9).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xda).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xdb).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(220).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xdd).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xde).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xdf).Trim() + "\",");
                // Cell 224 is the last one read, landing in zero-based column 209. Any further
                // matching cells on the page are ignored.
                sr.Write("\"" + source.ElementAt<string>(0xe0).Trim() + "\",");
                // Reached only when all 210 writes have returned without throwing.
                flag = true;
            }
            catch
            {
                // Nothing is rethrown or logged. From the result alone, the caller cannot tell a
                // short page from a failed write.
                flag = false;
            }
            return flag;
        }

    }
}
