/*
 * Turns one detail page, already parsed as an XDocument, into a run of quoted CSV fields appended
 * to an open StreamWriter. The method first builds a query that picks the value cells out of
 * nested detail tables, in document order. It then writes those cells to the stream by fixed
 * position, with a few cells merged into one field and a few empty fields inserted. It returns
 * true once every field has been written and false if any step throws. The caller owns the writer
 * and must supply a page whose cell layout matches the fixed positions.
 */
namespace ReinsKensaku2011
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;

    public partial class Frm_KensakuGet : Form
    {
        /// <summary>
        /// Writes the fields to sr with no leading separator and no line terminator, so each field,
        /// including the last, ends with a comma. The page must yield at least 233 matching cells,
        /// because the highest position read is 232 (0xe8). A missing cell makes ElementAt throw,
        /// and any fields written before that point stay in the stream.
        /// </summary>
        private bool get_bukken_syousai_data_for_chintaiman(StreamWriter sr, XDocument xmldoc)
        {
            // Holds the result so that the try and catch paths share a single return statement at
            // the end.
            bool flag;
            // The whole extraction runs inside this try so that any exception becomes a false
            // result instead of reaching the caller. This covers a table the page lacks, a short
            // cell list, or a write error.
            try
            {
                // Element names are qualified with this.ns, so tables and cells outside that
                // namespace never match. The query looks for an outer table with class
                // "condtionBox TableSubCategory", then inner tables with class
                // "TableSubCategoryDetail", then their td cells. In effect, a cell passes only if
                // its trimmed class is exactly "reinsBackColor" or "reinsBackColor1". Each cell's
                // text, the concatenated text of all its descendants, has every double quote
                // doubled for CSV. For example, 5"A becomes 5""A, which is written as "5""A".
                IEnumerable<string> source = xmldoc.Descendants(this.ns + "table")
                                                   .Where(e => (e.Attribute("class") != null) && (e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory"))
                                                   .Descendants(this.ns + "table")
                                                   .Where(e => (e.Attribute("class") != null) && (e.Attribute("class").Value.Trim() == "TableSubCategoryDetail"))
                                                   .Descendants(this.ns + "td")
                                                   .Where(e => ((e.Attribute("class") != null) && ((e.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory") && (e.Attribute("class").Value.Trim() != "tdHeight1"))) && ((e.Attribute("class").Value.Trim() == "reinsBackColor") || (e.Attribute("class").Value.Trim() == "reinsBackColor1")))
                                                   .Select(e => e.Value.Replace("\"", "\"\""));

                sr.Write("\"" + source.ElementAt<string>(0).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(1).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(2).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(3).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(4).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(5).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(6).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(7).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(8).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(9).Trim() + "\",");
                // Positions 10 to 17 are read in pairs, and each pair becomes one field. The later
                // cell comes first and the earlier cell follows in full-width parentheses. For
                // example, cell 10 = A and cell 11 = B give the field "B（A）". These four pairs
                // produce fields 10 to 13.
                sr.Write("\"" + source.ElementAt<string>(11).Trim() + "（" + source.ElementAt<string>(10).Trim() + "）\",");
                sr.Write("\"" + source.ElementAt<string>(13).Trim() + "（" + source.ElementAt<string>(12).Trim() + "）\",");
                sr.Write("\"" + source.ElementAt<string>(15).Trim() + "（" + source.ElementAt<string>(14).Trim() + "）\",");
                // The hexadecimal literal 0x10 is cell 16. This field is therefore cell 17
                // followed by cell 16 in full-width parentheses.
                sr.Write("\"" + source.ElementAt<string>(17).Trim() + "（" + source.ElementAt<string>(0x10).Trim() + "）\",");
                // After the four merged pairs, field numbers trail cell numbers by four. Cell 18
                // (0x12) becomes field 14, and cell 21 (0x15) becomes field 17.
                sr.Write("\"" + source.ElementAt<string>(0x12).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x13).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(20).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x15).Trim() + "\",");
                // Writes an empty quoted field that takes no cell. It fills field 18, so every
                // later field shifts one step further from its cell number.
                sr.Write("\"\",");
                // From here the next cell lands three fields later in the row than its own number
                // would suggest once the blank is counted. Cell 22 (0x16) becomes field 19, and
                // the offset of three holds until the next blank.
                sr.Write("\"" + source.ElementAt<string>(0x16).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x17).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x18).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x19).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x1a).Trim() + "\",");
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
                // A second empty field that takes no cell. Cell 54 (0x36) on the line above is
                // field 51, and this blank is field 52.
                sr.Write("\"\",");
                // After the second blank, field numbers trail cell numbers by two. Cell 55 (0x37)
                // becomes field 53.
                sr.Write("\"" + source.ElementAt<string>(0x37).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x38).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x39).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x3a).Trim() + "\",");
                // A third empty field that takes no cell. Cell 58 (0x3a) above is field 56, and
                // this blank is field 57.
                sr.Write("\"\",");
                // From here field numbers trail cell numbers by one. Cell 59 (0x3b) becomes field
                // 58, and this lasts until the three-cell merge further down.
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
                sr.Write("\"" + source.ElementAt<string>(110).Trim() + "\",");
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
                sr.Write("\"" + source.ElementAt<string>(0x8b).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(140).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x8d).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x8e).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x8f).Trim() + "\",");
                // Cell 144 (0x90), written as field 143, is the only cell passed through
                // henkan_hukusuu_space before writing. That method receives text already escaped
                // and trimmed, and its return value is written as it stands, with no further
                // trimming or escaping.
                sr.Write("\"" + this.henkan_hukusuu_space(source.ElementAt<string>(0x90).Trim()) + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x91).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x92).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x93).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x94).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x95).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(150).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x97).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x98).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x99).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x9a).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x9b).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x9c).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x9d).Trim() + "\",");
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
                // Three consecutive cells, 170, 171 and 172, are each trimmed and joined with no
                // separator into one field, field 169. For example, cells "1", "2" and "3" give
                // the field "123".
                sr.Write("\"" + source.ElementAt<string>(170).Trim() + source.ElementAt<string>(0xab).Trim() + source.ElementAt<string>(0xac).Trim() + "\",");
                // Because three cells just became one field, field numbers now trail cell numbers
                // by three. Cell 173 (0xad) becomes field 170.
                sr.Write("\"" + source.ElementAt<string>(0xad).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xae).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xaf).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xb0).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xb1).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xb2).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xb3).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(180).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xb5).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xb6).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xb7).Trim() + "\",");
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
                // A fourth empty field that takes no cell. Cell 198 (0xc6) above is field 195, and
                // this blank is field 196.
                sr.Write("\"\",");
                // After the last blank, field numbers trail cell numbers by two to the end of the
                // row. Cell 199 (0xc7) becomes field 197.
                sr.Write("\"" + source.ElementAt<string>(0xc7).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(200).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xc9).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xca).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xcb).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xcc).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xcd).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xce).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xcf).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xd0).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xd1).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xd2).Trim() + "\",");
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
                sr.Write("\"" + source.ElementAt<string>(0xe0).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xe1).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xe2).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xe3).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xe4).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xe5).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(230).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xe7).Trim() + "\",");
                // Cell 232 (0xe8) is the last cell read and is written as field 230. The row
                // therefore holds 231 fields, numbered 0 to 230, and ends with a trailing comma.
                // Any matching cells beyond position 232 are ignored.
                sr.Write("\"" + source.ElementAt<string>(0xe8).Trim() + "\",");
                // Reached only when every ElementAt and Write call above has completed without
                // throwing.
                flag = true;
            }
            catch
            {
                // The exception is discarded, so the caller only learns that the row failed, not
                // why. Fields written before the failure remain in sr.
                flag = false;
            }
            // True means the full row of fields was written. False means the row may be partial or
            // empty.
            return flag;
        }
    }
}
