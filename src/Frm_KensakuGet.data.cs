/*
 * Reads a property-detail page held as an XDocument and writes one delimited text row to a
 * StreamWriter. The first two highlighted detail cells give a listing category and a property
 * type, and that pair picks one of twenty handlers that write the row's fields. The map-info
 * fields are then appended, and they also supply the row's line ending. The two methods run the
 * same steps and differ only in which handler family they call. Both rely on the class members ns
 * and xml and return false when a handler fails or anything throws.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlServerCe;
using System.Xml.Linq;
using HtmlAgilityPack;
using Microsoft.VisualBasic.FileIO;
using AutoUpdaterDotNET;
#pragma warning disable 0168
#pragma warning restore 0162
#pragma warning disable 0414
#pragma warning disable 0219


namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : System.Windows.Forms.Form
    {
        //売物件詳細データ取得
        private bool get_bukken_syousai_data_all(StreamWriter sr, XDocument xmldoc)
        {
            // Everything that can throw sits inside this try, so any failure becomes a false
            // return. This includes the lazy LINQ queries, which only run when ElementAt or
            // foreach enumerates them.
            try
            {
                // Keeps the text of td cells inside a TableSubCategoryDetail table nested in the
                // condtionBox TableSubCategory table. A cell's class must equal reinsBackColor or
                // reinsBackColor1, which already rules out the two excluded classes. The first
                // cell left holds the category and the second the property type. The query is
                // deferred, so each ElementAt call below re-runs it from the start.
                var sre = xmldoc.Descendants(ns + "table")
                                  .Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory")
                                  .Descendants(ns + "table")
                                  .Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "TableSubCategoryDetail")
                                  .Descendants(ns + "td")
                                  .Where(e => e.Attribute("class") != null &&
                                                e.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" &&
                                                e.Attribute("class").Value.Trim() != "tdHeight1" &&
                                                (e.Attribute("class").Value.Trim() == "reinsBackColor" || e.Attribute("class").Value.Trim() == "reinsBackColor1")
                                  )
                                  .Select(e => e.Value);

                // The category comes from the first cell, trimmed. For example, a page whose first
                // two cells read 売物件 and マン goes to get_bukken_syousai_data_all_for_uriman. A
                // category not listed reaches default: nothing is written by the dispatch, but the
                // map fields below are still written.
                switch (sre.ElementAt(0).Trim())
                {
                    case "売物件":
                        // The second cell picks the property type. The same five labels are tested
                        // under each of the four categories, which gives twenty handlers in all.
                        switch (sre.ElementAt(1).Trim())
                        {
                            case "土地":
                                    // Each handler writes its fields to sr and is passed the
                                    // member xml, not the xmldoc parameter that the category was
                                    // read from. A false result returns at once, so the map fields
                                    // and the row's line ending are never written.
                                    if (get_bukken_syousai_data_all_for_uritochi(sr, xml) == false)
                                    return false;
                                break;
                            case "戸建":
                                    if (get_bukken_syousai_data_all_for_urikodate(sr, xml) == false)
                                    return false;
                                break;
                            case "マン":
                                    if (get_bukken_syousai_data_all_for_uriman(sr, xml) == false)
                                    return false;
                                break;
                            case "外全":
                                    if (get_bukken_syousai_data_all_for_urigaizen(sr, xml) == false)
                                    return false;
                                break;
                            case "外一":
                                    if (get_bukken_syousai_data_all_for_urigaiichi(sr, xml) == false)
                                    return false;
                                break;
                            // An unknown type label writes nothing here and falls through to the
                            // map fields.
                            default: break;
                        }
                        break;
                    // 成約売物件 routes to the seiyaku_uri handlers, using the same five type labels as
                    // the 売物件 branch.
                    case "成約売物件":
                        switch (sre.ElementAt(1).Trim())
                        {
                            case "土地":
                                    if (get_bukken_syousai_data_all_for_seiyaku_uritochi(sr, xml) == false)
                                    return false;
                                break;
                            case "戸建":
                                    if (get_bukken_syousai_data_all_for_seiyaku_urikodate(sr, xml) == false)
                                    return false;
                                break;
                            case "マン":
                                    if (get_bukken_syousai_data_all_for_seiyaku_uriman(sr, xml) == false)
                                    return false;
                                break;
                            case "外全":
                                    if (get_bukken_syousai_data_all_for_seiyaku_urigaizen(sr, xml) == false)
                                    return false;
                                break;
                            case "外一":
                                    if (get_bukken_syousai_data_all_for_seiyaku_urigaiichi(sr, xml) == false)
                                    return false;
                                break;
                            default: break;
                        }
                        break;
                    // 賃貸物件 routes to the chintai handlers, using the same five type labels.
                    case "賃貸物件":
                        switch (sre.ElementAt(1).Trim())
                        {
                            case "土地":
                                    if (get_bukken_syousai_data_all_for_chintaitochi(sr, xml) == false)
                                    return false;
                                break;
                            case "戸建":
                                    if (get_bukken_syousai_data_all_for_chintaikodate(sr, xml) == false)
                                    return false;
                                break;
                            case "マン":
                                    if (get_bukken_syousai_data_all_for_chintaiman(sr, xml) == false)
                                    return false;
                                break;
                            case "外全":
                                    if (get_bukken_syousai_data_all_for_chintaigaizen(sr, xml) == false)
                                    return false;
                                break;
                            case "外一":
                                    if (get_bukken_syousai_data_all_for_chintaigaiichi(sr, xml) == false)
                                    return false;
                                break;
                            default: break;
                        }
                        break;
                    // 成約賃貸物件 routes to the seiyaku_chintai handlers, using the same five type
                    // labels.
                    case "成約賃貸物件":
                        switch (sre.ElementAt(1).Trim())
                        {
                            case "土地":
                                    if (get_bukken_syousai_data_all_for_seiyaku_chintaitochi(sr, xml) == false)
                                    return false;
                                break;
                            case "戸建":
                                    if (get_bukken_syousai_data_all_for_seiyaku_chintaikodate(sr, xml) == false)
                                    return false;
                                break;
                            case "マン":
                                    if (get_bukken_syousai_data_all_for_seiyaku_chintaiman(sr, xml) == false)
                                    return false;
                                break;
                            case "外全":
                                    if (get_bukken_syousai_data_all_for_seiyaku_chintaigaizen(sr, xml) == false)
                                    return false;
                                break;
                            case "外一":
                                    if (get_bukken_syousai_data_all_for_seiyaku_chintaigaiichi(sr, xml) == false)
                                    return false;
                                break;
                            default: break;
                        }
                        break;
                    // An unknown category skips every handler, but the method still continues to
                    // the map fields and can return true.
                    default: break;
                }

                // Collects the input elements found under tr elements anywhere in the page. The
                // sequence is lazy, so each ElementAt below re-evaluates it.
                var m = xmldoc.Descendants(ns + "tr").SelectMany(e => e.Descendants(ns + "input"));
                // o counts the items already passed, so ElementAt(o) fetches the same input the
                // foreach is currently on.
                var o = 0;
                foreach (var sta in m)
                {
                    // The test runs on the element's serialized markup, so the marker matches
                    // wherever it appears in the tag, whether in a name or a value.
                    if (m.ElementAt(o).ToString().Trim().IndexOf("mapInfoUrlDisp") != -1)
                    {
                        string tmpcharse = m.ElementAt(o).ToString().Trim();
                        // The Replace passes strip the markup down to the value. This pass removes
                        // the angle bracket, the word input and the self-closing end.
                        tmpcharse = tmpcharse.Replace("<", "")
                                             .Replace("input", "")
                                             .Replace("<", "")
                                             .Replace("/>", "");
                        // Removes quotes, newlines, the type attribute text and every space. With
                        // the spaces gone, the attributes run together, ready for the key names to
                        // be deleted.
                        tmpcharse = tmpcharse.Replace("\"", "")
                                                 .Replace("\n", "")
                                                 .Replace("type", "")
                                                 .Replace("hidden", "")
                                                 .Replace(" ", "");
                        // Removing '=' before the URL prefix below is why that prefix ends at site
                        // with no equals sign; with the order swapped, the prefix would no longer
                        // match.
                        tmpcharse = tmpcharse.Replace("name", "")
                                                 .Replace("mapInfoUrlDisp", "")
                                                 .Replace("hidden", "")
                                                 .Replace("=","");
                        // Deletes the fixed URL prefix, leaving the word value and whatever
                        // followed the query key.
                        tmpcharse = tmpcharse.Replace("http://info.jmc.or.jp/searchInfo.aspx?site", "");
                        // After value is removed, only the characters that followed site= in the
                        // original value should remain.
                        tmpcharse = tmpcharse.Replace("value", "").Trim();
                        // An exact length of eleven characters is split five plus six. For
                        // example, a remainder of 12345678901 is written as "12345","678901"
                        // followed by a newline.
                        if (tmpcharse.Length == 11)
                        {
                            sr.Write("\"" + tmpcharse.Substring(0, 5) + "\",");
                            // This second field carries the row's newline, so a successful match
                            // is what finishes the row.
                            sr.Write("\"" + tmpcharse.Substring(5, 6) + "\"\n");
                            // Stops at the first input that reduces to eleven characters, so later
                            // inputs are never examined.
                            break;
                        }
                        else
                        {
                            // Any other length writes two empty quoted fields and a line ending,
                            // then keeps searching. A page with two unusable map inputs therefore
                            // gets two line endings. If no input contains the marker, this method
                            // writes no map fields and no line ending at all.
                            sr.Write("\"\",");
                            sr.Write("\"\"\n");
                        }
                    }
                    o++;
                }
            }
            catch
            {
                // Any exception, including one raised when fewer than two category cells exist, is
                // reported as false rather than propagated. The caller gets no detail about the
                // cause, and get_bukken_syousai_all cuts off the columns already written.
                return false;
            }
            // True only means that no handler returned false and nothing threw; an unknown
            // category or type also ends here with true.
            return true;
        }
        //売物件詳細データ取得
        private bool get_bukken_syousai_data(StreamWriter sr, XDocument xmldoc)
        {
            // Same steps as get_bukken_syousai_data_all; the category and type select handlers
            // from the family without the _all_ infix.
            try
            {
                // Same cell query as the other method: the first matching cell gives the category
                // and the second gives the type.
                var sre = xmldoc.Descendants(ns + "table")
                                  .Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory")
                                  .Descendants(ns + "table")
                                  .Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "TableSubCategoryDetail")
                                  .Descendants(ns + "td")
                                  .Where(e => e.Attribute("class") != null &&
                                                e.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" &&
                                                e.Attribute("class").Value.Trim() != "tdHeight1" &&
                                                (e.Attribute("class").Value.Trim() == "reinsBackColor" || e.Attribute("class").Value.Trim() == "reinsBackColor1")
                                  )
                                  .Select(e => e.Value);

                // For example, 賃貸物件 with 戸建 calls get_bukken_syousai_data_for_chintaikodate.
                // Unknown labels write nothing and fall through to the map fields.
                switch (sre.ElementAt(0).Trim())
                {
                    case "売物件":
                        switch (sre.ElementAt(1).Trim())
                        {
                            case "土地":
                                // A false from any handler returns immediately, skipping the map
                                // fields, so this method adds no line ending to the row.
                                if (get_bukken_syousai_data_for_uritochi(sr, xml) == false)
                                    return false;
                                break;
                            case "戸建":
                                if (get_bukken_syousai_data_for_urikodate(sr, xml) == false)
                                    return false;
                                break;
                            case "マン":
                                if (get_bukken_syousai_data_for_uriman(sr, xml) == false)
                                    return false;
                                break;
                            case "外全":
                                if (get_bukken_syousai_data_for_urigaizen(sr, xml) == false)
                                    return false;
                                break;
                            case "外一":
                                if (get_bukken_syousai_data_for_urigaiichi(sr, xml) == false)
                                    return false;
                                break;
                            // An unknown type under 売物件 writes nothing and continues to the map
                            // fields.
                            default: break;
                        }
                        break;
                    case "成約売物件":
                        switch (sre.ElementAt(1).Trim())
                        {
                            case "土地":
                                if (get_bukken_syousai_data_for_seiyaku_uritochi(sr, xml) == false)
                                    return false;
                                break;
                            case "戸建":
                                if (get_bukken_syousai_data_for_seiyaku_urikodate(sr, xml) == false)
                                    return false;
                                break;
                            case "マン":
                                if (get_bukken_syousai_data_for_seiyaku_uriman(sr, xml) == false)
                                    return false;
                                break;
                            case "外全":
                                if (get_bukken_syousai_data_for_seiyaku_urigaizen(sr, xml) == false)
                                    return false;
                                break;
                            case "外一":
                                if (get_bukken_syousai_data_for_seiyaku_urigaiichi(sr, xml) == false)
                                    return false;
                                break;
                            default: break;
                        }
                        break;
                    case "賃貸物件":
                        switch (sre.ElementAt(1).Trim())
                        {
                            case "土地":
                                if (get_bukken_syousai_data_for_chintaitochi(sr, xml) == false)
                                    return false;
                                break;
                            case "戸建":
                                if (get_bukken_syousai_data_for_chintaikodate(sr, xml) == false)
                                    return false;
                                break;
                            case "マン":
                                if (get_bukken_syousai_data_for_chintaiman(sr, xml) == false)
                                    return false;
                                break;
                            case "外全":
                                if (get_bukken_syousai_data_for_chintaigaizen(sr, xml) == false)
                                    return false;
                                break;
                            case "外一":
                                if (get_bukken_syousai_data_for_chintaigaiichi(sr, xml) == false)
                                    return false;
                                break;
                            default: break;
                        }
                        break;
                    case "成約賃貸物件":
                        switch (sre.ElementAt(1).Trim())
                        {
                            case "土地":
                                if (get_bukken_syousai_data_for_seiyaku_chintaitochi(sr, xml) == false)
                                    return false;
                                break;
                            case "戸建":
                                if (get_bukken_syousai_data_for_seiyaku_chintaikodate(sr, xml) == false)
                                    return false;
                                break;
                            case "マン":
                                if (get_bukken_syousai_data_for_seiyaku_chintaiman(sr, xml) == false)
                                    return false;
                                break;
                            case "外全":
                                if (get_bukken_syousai_data_for_seiyaku_chintaigaizen(sr, xml) == false)
                                    return false;
                                break;
                            case "外一":
                                if (get_bukken_syousai_data_for_seiyaku_chintaigaiichi(sr, xml) == false)
                                    return false;
                                break;
                            default: break;
                        }
                        break;
                    // An unknown category skips all twenty handlers but still writes the map
                    // fields.
                    default: break;
                }

                // Map-info extraction works as in the other method. The first input whose markup
                // contains mapInfoUrlDisp and reduces to eleven characters yields two fields and
                // the newline.
                var m = xmldoc.Descendants(ns + "tr").SelectMany(e => e.Descendants(ns + "input"));
                var o = 0;
                foreach (var sta in m)
                {
                    if (m.ElementAt(o).ToString().Trim().IndexOf("mapInfoUrlDisp") != -1)
                    {
                        string tmpcharse = m.ElementAt(o).ToString().Trim();
                        // The same Replace order applies here: '=' must go before the URL prefix
                        // is removed, or the prefix text will not match.
                        tmpcharse = tmpcharse.Replace("<", "")
                                             .Replace("input", "")
                                             .Replace("<", "")
                                             .Replace("/>", "");
                        tmpcharse = tmpcharse.Replace("\"", "")
                                                 .Replace("\n", "")
                                                 .Replace("type", "")
                                                 .Replace("hidden", "")
                                                 .Replace(" ", "");
                        tmpcharse = tmpcharse.Replace("name", "")
                                                 .Replace("mapInfoUrlDisp", "")
                                                 .Replace("hidden", "")
                                                 .Replace("=", "");
                        tmpcharse = tmpcharse.Replace("http://info.jmc.or.jp/searchInfo.aspx?site", "");
                        tmpcharse = tmpcharse.Replace("value", "").Trim();
                        // Eleven characters split five plus six, exactly as above; any other
                        // length produces an empty pair.
                        if (tmpcharse.Length == 11)
                        {
                            sr.Write("\"" + tmpcharse.Substring(0, 5) + "\",");
                            sr.Write("\"" + tmpcharse.Substring(5, 6) + "\"\n");
                            break;
                        }
                        else
                        {
                            // Empty fields plus a line ending are written for each unusable match,
                            // and the loop goes on to the next input.
                            sr.Write("\"\",");
                            sr.Write("\"\"\n");
                        }
                    }
                    o++;
                }
            }
            catch
            {
                // Exceptions become false here in the same way as in the full-detail variant, so a
                // partially written row is cut off by get_bukken_syousai.
                return false;
            }
            // Returned when nothing threw and no handler failed, including when no handler ran or
            // no map input was found.
            return true;
        }
    }
}
