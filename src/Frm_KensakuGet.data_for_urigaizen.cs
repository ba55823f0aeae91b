/*
 * Turns one parsed detail page into a single row of comma-separated, double-quoted fields and
 * writes it to a StreamWriter. The query gathers the highlighted td cells inside the detail
 * sub-tables. Each cell's text has its quotes escaped and is trimmed, and the cells are written in
 * document order, starting at an offset taken from the form's COUNT_BUKKEN_NO field. Some cells
 * are merged into a single field and two fields are written empty, so the row's column count
 * differs from the number of cells read. Success or failure comes back as a bool instead of an
 * exception.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using System.IO;
using System.Xml.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.xml;

using System.Configuration.Provider;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
	/// <summary>
	/// Appends one CSV row built from the cells of xmldoc to sr and returns true once every field
	/// has been written. It returns false on any exception. It writes no newline: every field, the
	/// last one included, ends with a comma. Element names in the query are qualified with the
	/// form's ns field, so xmldoc must use that namespace for any cell to match.
	/// </summary>
	private bool get_bukken_syousai_data_for_urigaizen(StreamWriter sr, XDocument xmldoc)
	{
            bool res;
	    // The query below is lazy, so declaring it cannot fail. Missing or unexpected markup only
	    // surfaces at the first ElementAt call, which is still inside this try.
	    try {
		// Walks three levels: tables whose trimmed class is "condtionBox TableSubCategory", then
		// the "TableSubCategoryDetail" tables inside them, then their td cells. The null check on
		// the class attribute must come first, because cells without a class would otherwise throw
		// on .Value. Because the last condition demands an exact match, only cells whose trimmed
		// class is "reinsBackColor" or "reinsBackColor1" pass. Value joins all text inside a cell,
		// and each quote in it is doubled for CSV, so a cell reading A"B ends up as "A""B" in the
		// file.
		var list_td = xmldoc.Descendants(ns + "table")
		.Where(e => e.Attribute("class") != null
			    && e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory")
		.Descendants(ns + "table")
		.Where(e => e.Attribute("class") != null
			    && e.Attribute("class").Value.Trim() == "TableSubCategoryDetail")
		.Descendants(ns + "td")
		.Where(e => e.Attribute("class") != null
			    && e.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory"
			    && e.Attribute("class").Value.Trim() != "tdHeight1"
			    && (e.Attribute("class").Value.Trim() == "reinsBackColor" || e.Attribute("class").Value.Trim() == "reinsBackColor1"))
		.Select(e => e.Value.Replace("\"", "\"\""));
		// Each cell is fetched at index COUNT_BUKKEN_NO - 100 + k, for k from 0 to 211. With
		// COUNT_BUKKEN_NO at 100, this line reads cell 0 and the last line reads cell 211. If
		// COUNT_BUKKEN_NO is below 100, the index is negative and ElementAt throws before anything
		// is written. Because list_td is not materialized, every ElementAt call runs the query
		// again from the first matching element.
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - 100).Trim() + "\",");
		// Cells 0 through 28 map one to one onto columns 0 through 28. This alignment holds only
		// until the merged fields below.
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 1)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 2)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 3)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 4)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 5)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 6)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 7)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 8)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 9)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 10)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 11)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 12)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 13)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 14)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 15)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 16)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 17)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 18)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 19)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 20)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 21)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 22)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 23)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 24)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 25)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 26)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 27)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 28)).Trim() + "\",");
		// Two cells share one field, joined by a full-width slash, so the values A and B become
		// A／B. From here on, output columns run one behind cell numbers.
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 29)).Trim() + "／" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 30)).Trim() + "\",");
		// Same pattern as the line above. Cells 31 and 32 become column 30, so the lag grows to
		// two.
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 31)).Trim() + "／" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 32)).Trim() + "\",");
		// Cells 33 and 34 are concatenated with no separator, so 10 and X become 10X in column 31.
		// After this line, cell k lands in column k - 3; cell 35, for example, lands in column 32.
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 33)).Trim() + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 34)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 35)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 36)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 37)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 38)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 39)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 40)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 41)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 42)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 43)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 44)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 45)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 46)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 47)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 48)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 49)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 50)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 51)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 52)).Trim() + "\",");
		sr.Write("\"\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 53)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 54)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 55)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 56)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 57)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 58)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 59)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 60)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 61)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 62)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 63)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 64)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 65)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 66)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 67)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 68)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 69)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 70)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 71)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 72)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 73)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 74)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 75)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 76)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 77)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 78)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 79)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 80)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 81)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 82)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 83)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 84)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 85)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 86)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 87)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 88)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 89)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 90)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 91)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 92)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 93)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 94)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 95)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 96)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 97)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 98)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 99)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 100)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 101)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 102)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 103)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 104)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 105)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 106)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 107)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 108)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 109)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 110)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 111)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 112)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 113)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 114)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 115)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 116)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 117)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 118)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 119)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 120)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 121)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 122)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 123)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 124)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 125)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 126)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 127)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 128)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 129)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 130)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 131)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 132)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 133)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 134)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 135)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 136)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 137)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 138)).Trim() + "\",");
		// Cell 139 is the only cell passed through henkan_hukusuu_space. The helper receives text
		// that is already trimmed and has its quotes doubled, and its result is written without
		// any further trimming.
		sr.Write("\"" + henkan_hukusuu_space(list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 139)).Trim()) + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 140)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 141)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 142)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 143)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 144)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 145)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 146)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 147)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 148)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 149)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 150)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 151)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 152)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 153)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 154)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 155)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 156)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 157)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 158)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 159)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 160)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 161)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 162)).Trim() + "\",");
		// Three cells, 163, 164 and 165, are concatenated with no separators into column 161. From
		// here, cell k lands in column k - 4; for example, cell 166 goes to column 162.
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 163)).Trim() + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 164)).Trim() + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 165)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 166)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 167)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 168)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 169)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 170)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 171)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 172)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 173)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 174)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 175)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 176)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 177)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 178)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 179)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 180)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 181)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 182)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 183)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 184)).Trim() + "\",");
		// The second empty placeholder, at column 181. It also consumes no cell, so cell k now
		// lands in column k - 3; for example, cell 185 goes to column 182.
		sr.Write("\"\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 185)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 186)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 187)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 188)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 189)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 190)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 191)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 192)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 193)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 194)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 195)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 196)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 197)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 198)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 199)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 200)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 201)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 202)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 203)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 204)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 205)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 206)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 207)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 208)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 209)).Trim() + "\",");
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 210)).Trim() + "\",");
		// This is the highest index read, COUNT_BUKKEN_NO + 111. The query must therefore yield at
		// least COUNT_BUKKEN_NO + 112 cells, or this call or an earlier one throws. Cell 211 lands
		// in column 208, so a complete row has 209 fields. The trailing comma after it is kept.
		sr.Write("\"" + list_td.ElementAt(COUNT_BUKKEN_NO - (100 - 211)).Trim() + "\",");
                // This point is reached only when all 209 fields have been written without an
                // exception.
                res = true;
            }
	    catch {
                // Every exception ends up here, including an out-of-range ElementAt, an exception
                // thrown by henkan_hukusuu_space, or a stream write error, and each of them
                // becomes false. Fields written before the failure are not removed from sr, so a
                // false result can leave a partial row in the output.
                res = false;
            }
            // res is assigned on both paths, so the method always returns either true or false and
            // never throws.
            return res;
	}
    }
}
