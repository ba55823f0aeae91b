/*
 * Turns one parsed detail page into a run of quoted, comma-separated fields on a shared writer.
 * The method collects the text of every matching cell from nested sub-category tables, in document
 * order. It then writes 216 columns from cells 0 through 0xda, joining some cells into one column,
 * passing one through henkan_hukusuu_space and inserting three empty columns. It writes no line
 * break, so the caller owns the start and end of each row and the writer itself. Success or
 * failure comes back only as the returned flag; this code logs nothing.
 */
namespace ReinsKensaku2011
{
    using HtmlAgilityPack;
    using Microsoft.CSharp;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Xml.Linq;

    public partial class Frm_KensakuGet : Form
    {
        /// <summary>
        /// Returns true after writing every column and false if anything throws. Columns go to the
        /// writer one at a time, so on failure the columns written before the throw stay in the
        /// stream, and the caller gets false with part of a row already emitted. xmldoc must hold
        /// the page with its element names in the form's ns namespace, because every element name
        /// in the query is built from ns.
        /// </summary>
        private bool get_bukken_syousai_data_for_seiyaku_chintaigaizen(StreamWriter sr, XDocument xmldoc)
        {
            // Holds the result for the single return at the end; it is set in both the try and the
            // catch.
            bool flag;
            // Everything that can fail sits inside this block: building the query, every ElementAt
            // lookup and every write to sr.
            try
            {
                // Keeps tables whose trimmed class is exactly "condtionBox TableSubCategory", then
                // their descendant tables with class "TableSubCategoryDetail", then every td below
                // those whose trimmed class is "reinsBackColor" or "reinsBackColor1". Class values
                // are compared as whole strings, so the same classes in another order do not
                // match. A td without a class attribute is dropped by the null check before Value
                // is read. Each kept cell's full text, including nested elements, has every double
                // quote doubled so it can sit inside a quoted CSV field; for example 5"A becomes
                // 5""A. The query is not stored in a list, so each ElementAt below runs it again
                // from the start of the document.
                IEnumerable<string> source = from e in ((from e in (from e in xmldoc.Descendants(this.ns + "table")
                    where (e.Attribute("class") != null) && (e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory")
                    select e).Descendants<XElement>(this.ns + "table")
                    where (e.Attribute("class") != null) && (e.Attribute("class").Value.Trim() == "TableSubCategoryDetail")
                    select e).Descendants<XElement>(this.ns + "td"))
                    where ((((e.Attribute("class") != null) && (e.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory")) && (e.Attribute("class").Value.Trim() != "tdHeight1")) && ((e.Attribute("class").Value.Trim() == "reinsBackColor") || (e.Attribute("class").Value.Trim() == "reinsBackColor1"))) select e.Value.Replace("\"", "\"\"");
                // Every column follows one pattern: an opening quote, the trimmed cell text, a
                // closing quote and a comma. The last column also gets a comma, so a row ends with
                // a trailing comma. Trim runs after the quote doubling and strips only whitespace,
                // so it never splits a doubled quote. Indexes count positions in the filtered cell
                // sequence, not in the page, so a matching cell added or removed early on the page
                // shifts every later column. ElementAt throws ArgumentOutOfRangeException when the
                // page has fewer cells than an index asks for.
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
                sr.Write("\"" + source.ElementAt<string>(10).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(11).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(12).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(13).Trim() + "\",");
                // Two cells share one column: the higher index comes first and the lower one
                // follows in full-width parentheses. If cell 14 reads "A" and cell 15 reads "B",
                // the column is B（A）. From here on, the column number no longer equals the cell
                // index.
                sr.Write("\"" + source.ElementAt<string>(15).Trim() + "（" + source.ElementAt<string>(14).Trim() + "）\",");
                // Cells 0x11 (17) and 0x10 (16) are joined the same way. Hex and decimal literals
                // are mixed throughout, but all of them index the same sequence.
                sr.Write("\"" + source.ElementAt<string>(0x11).Trim() + "（" + source.ElementAt<string>(0x10).Trim() + "）\",");
                sr.Write("\"" + source.ElementAt<string>(0x12).Trim() + "\",");
                // Cells 20 and 0x13 (19) are joined the same way, with the higher index first.
                // Cell 0x12 on the line above and cell 0x15 on the next line each get a column of
                // their own.
                sr.Write("\"" + source.ElementAt<string>(20).Trim() + "（" + source.ElementAt<string>(0x13).Trim() + "）\",");
                sr.Write("\"" + source.ElementAt<string>(0x15).Trim() + "\",");
                // Last of the four parenthesised pairs: cell 0x17 (23), followed by cell 0x16 (22)
                // in parentheses.
                sr.Write("\"" + source.ElementAt<string>(0x17).Trim() + "（" + source.ElementAt<string>(0x16).Trim() + "）\",");
                sr.Write("\"" + source.ElementAt<string>(0x18).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x19).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x1a).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x1b).Trim() + "\",");
                // Writes an empty quoted column that reads no cell. The next line goes on with
                // cell 0x1c, so the column count rises by one while the cell index stays where it
                // was. Removing or moving this line shifts every later column in the output.
                sr.Write("\"\",");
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
                // Second empty column, written the same way between cells 0x35 and 0x36.
                sr.Write("\"\",");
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
                // This index comes from the COUNT_BUKKEN_NO member, not a literal. If that value
                // changes, this column reads a different cell, while its neighbours 0x63 and 0x65
                // stay fixed.
                sr.Write("\"" + source.ElementAt<string>(COUNT_BUKKEN_NO).Trim() + "\",");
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
                // Cell 0x7f (127) is trimmed and then passed through henkan_hukusuu_space before
                // it is quoted. It is the only cell sent through another method, and that method
                // receives text whose quotes are already doubled.
                sr.Write("\"" + this.henkan_hukusuu_space(source.ElementAt<string>(0x7f).Trim()) + "\",");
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
                sr.Write("\"" + source.ElementAt<string>(0x90).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x91).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x92).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x93).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x94).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x95).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(150).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x97).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0x98).Trim() + "\",");
                // Three cells, 0x99, 0x9a and 0x9b (153 to 155), are joined into one column with
                // no separator. Cells reading "1", "2" and "3" give 123.
                sr.Write("\"" + source.ElementAt<string>(0x99).Trim() + source.ElementAt<string>(0x9a).Trim() + source.ElementAt<string>(0x9b).Trim() + "\",");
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
                sr.Write("\"" + source.ElementAt<string>(0xb5).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xb6).Trim() + "\",");
                // Third and last empty column, written between cells 0xb6 and 0xb7.
                sr.Write("\"\",");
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
                sr.Write("\"" + source.ElementAt<string>(210).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xd3).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xd4).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xd5).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xd6).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xd7).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xd8).Trim() + "\",");
                sr.Write("\"" + source.ElementAt<string>(0xd9).Trim() + "\",");
                // The highest index read is 0xda (218), so the page needs at least 219 matching
                // cells, or more if COUNT_BUKKEN_NO is larger. Tally of columns: 216 in all, of
                // which three are empty. That leaves 213 columns that read cells: 208 hold one
                // cell each, four hold a pair and one holds three, which uses 208 + 8 + 3 = 219
                // cells.
                sr.Write("\"" + source.ElementAt<string>(0xda).Trim() + "\",");
                // Reached only when every lookup and write above has succeeded.
                flag = true;
            }
            catch (Exception exception1)
            {
                // Records the exception through the Visual Basic runtime's ProjectData and clears
                // it again right after, so no error state is left behind and the exception itself
                // is discarded. Every exception type ends up here, whether it is a missing cell, a
                // null xmldoc or a write failure on sr.
                ProjectData.SetProjectError(exception1);
                // False tells the caller the row is incomplete. The writer is not rewound, so
                // whatever was written before the throw remains in it.
                flag = false;
                ProjectData.ClearProjectError();
            }
            // Single exit for both outcomes, after the catch has dealt with any exception.
            return flag;
        }
    }

}
