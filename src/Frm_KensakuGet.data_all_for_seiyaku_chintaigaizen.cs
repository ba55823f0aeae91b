/*
 * Converts one concluded rental listing page, already loaded as an XDocument, into a single CSV
 * record written straight to a StreamWriter. A LINQ to XML query flattens the value cells of the
 * page's detail tables into one ordered sequence, and the method copies cells from it by fixed
 * position into 353 quoted fields. Some fields are joins of two or three cells, and empty fields
 * pad the record where this listing type supplies no value. Nothing here opens, ends or flushes
 * the record; the caller owns sr and must end the line and deal with partial output after a false
 * result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic;
using System.Data.SqlServerCe;	//MS-SQLCE
using HtmlAgilityPack;
using System.Xml.Linq;
using System.Runtime.CompilerServices;
using iTextSharp.text;
using iTextSharp.text.pdf;
using AutoUpdaterDotNET;

namespace ReinsKensaku2011
{
	public partial class Frm_KensakuGet: Form
	{
		/// <summary>
		/// Writes one quoted, comma-separated record for a concluded rental listing to sr, taking
		/// values by position from the listing's detail tables. Returns true only if every field
		/// was written. Returns false on any exception, but fields already passed to sr stay
		/// written until the caller cuts them off.
		/// </summary>
		bool get_bukken_syousai_data_all_for_seiyaku_chintaigaizen(StreamWriter sr, XDocument xmldoc)
		{
			// Starts false so that every path except a complete run of writes reports failure.
			bool ret = false;
			
			// A single bare catch covers the query, every ElementAt lookup and every write, so a
			// short cell list, a null value or an I/O error on sr all end the same way: the method
			// returns false with no detail.
			try
			{
				// Matches nested detail tables inside subcategory tables, then keeps only td cells
				// whose trimmed class is exactly reinsBackColor or reinsBackColor1; the two !=
				// tests can never reject a cell those equality tests accept. Element names are
				// qualified with the class's ns field, so a document parsed under another
				// namespace yields no cells. Embedded double quotes are doubled here for CSV, so a
				// cell reading 5"A becomes 5""A before any field is written.
				var data =
					from e in xmldoc.Descendants(ns + "table")
					where e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory"
					from e2 in e.Descendants(ns + "table")
					where e2.Attribute("class") != null && e2.Attribute("class").Value.Trim() == "TableSubCategoryDetail"
					from e3 in e2.Descendants(ns + "td")
					where e3.Attribute("class") != null && e3.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" 
					&& e3.Attribute("class").Value.Trim() != "tdHeight1" 
					&& ( e3.Attribute("class").Value.Trim() == "reinsBackColor" || e3.Attribute("class").Value.Trim() == "reinsBackColor1")
					select e3.Value.Replace("\"", "\"\"");
	
				//残りの種別項目
				sr.Write("\"" + data.ElementAt(0).Trim() + "\",");
				// The query is deferred, so each ElementAt call walks the matching tables again
				// from the start until it reaches the requested position. The cell order is
				// document order, and every index below depends on the page keeping the same
				// layout.
				sr.Write("\"" + data.ElementAt(1).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(2).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(3).Trim() + "\",");
				// Field 5 is written empty, so cells 4 and 5 land in fields 6 and 7 and not in 5
				// and 6.
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + data.ElementAt(4).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(5).Trim() + "\",");
				// Eighteen empty fields, fields 8 to 25, keep the column layout shared with other
				// listing types; removing one shifts every later column.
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
				// Cells 6 to 13 fill fields 26 to 33 with no gap.
				sr.Write("\"" + data.ElementAt(6).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(7).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(8).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(9).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(10).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(11).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(12).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(13).Trim() + "\",");
				// Joins two cells in reverse order, with the later cell outside full-width
				// parentheses: if cell 14 is "X" and cell 15 is "Y", field 34 becomes Y（X）. Trim
				// runs on each part, so spaces inside the parentheses are dropped.
				sr.Write("\"" + data.ElementAt(15).Trim() + "（" + data.ElementAt(14).Trim() + "）\",");
				// Same pattern for cells 16 and 17, with 17 outside and 16 inside the parentheses.
				sr.Write("\"" + data.ElementAt(17).Trim() + "（" + data.ElementAt(16).Trim() + "）\",");
				sr.Write("\"" + data.ElementAt(18).Trim() + "\",");
				// Cells 19 and 20 are joined the same way, and the next join uses 22 and 23, so
				// each pair consumes two cells but produces one field.
				sr.Write("\"" + data.ElementAt(20).Trim() + "（" + data.ElementAt(19).Trim() + "）\",");
				sr.Write("\"" + data.ElementAt(21).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(23).Trim() + "（" + data.ElementAt(22).Trim() + "）\",");
				sr.Write("\"" + data.ElementAt(24).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(25).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(26).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(27).Trim() + "\",");
				// An empty field sits between cells 27 and 28, so the cell index and the field
				// number drift further apart with every blank.
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + data.ElementAt(28).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(29).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(30).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(31).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(32).Trim() + "\",");
				// Fifteen empty fields follow cell 32 before cell 33 is placed.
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
				// Cell 33 and cells 34 to 36 are separated by one empty field.
				sr.Write("\"" + data.ElementAt(33).Trim() + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + data.ElementAt(34).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(35).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(36).Trim() + "\",");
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
				// After twenty empty fields, cells 37 to 47 map straight onto consecutive fields.
				sr.Write("\"" + data.ElementAt(37).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(38).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(39).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(40).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(41).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(42).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(43).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(44).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(45).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(46).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(47).Trim() + "\",");
				// Single and double blanks between cells 48, 49 and 50 keep those values aligned
				// with fixed columns.
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + data.ElementAt(48).Trim() + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + data.ElementAt(49).Trim() + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				// Cells 50 to 52 follow six empty fields, and four more blanks come before cell
				// 53.
				sr.Write("\"" + data.ElementAt(50).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(51).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(52).Trim() + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + data.ElementAt(53).Trim() + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + data.ElementAt(54).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(55).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(56).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(57).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(58).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(59).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(60).Trim() + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				// Cell 61 is followed by seventeen empty fields, then cells 62 to 85 fill
				// twenty-four fields in a row.
				sr.Write("\"" + data.ElementAt(61).Trim() + "\",");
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
				sr.Write("\"" + data.ElementAt(62).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(63).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(64).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(65).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(66).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(67).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(68).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(69).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(70).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(71).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(72).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(73).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(74).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(75).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(76).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(77).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(78).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(79).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(80).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(81).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(82).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(83).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(84).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(85).Trim() + "\",");
				// Twelve empty fields precede cells 86 to 89.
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
				sr.Write("\"" + data.ElementAt(86).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(87).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(88).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(89).Trim() + "\",");
				sr.Write("\"" + "" + "\",");
				// Cells 90 to 95 are contiguous; three blanks then precede cells 96 to 98.
				sr.Write("\"" + data.ElementAt(90).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(91).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(92).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(93).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(94).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(95).Trim() + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + data.ElementAt(96).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(97).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(98).Trim() + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + data.ElementAt(99).Trim() + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				// The index here comes from the class constant COUNT_BUKKEN_NO and not from a
				// literal. If the constant does not match the cell layout, this field takes a
				// different cell or throws, and the other literal indices do not change with it.
				sr.Write("\"" + data.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");
				// Cells 101 to 126 follow in order with no blanks.
				sr.Write("\"" + data.ElementAt(101).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(102).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(103).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(104).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(105).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(106).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(107).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(108).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(109).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(110).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(111).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(112).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(113).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(114).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(115).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(116).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(117).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(118).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(119).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(120).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(121).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(122).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(123).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(124).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(125).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(126).Trim() + "\",");
				// Eleven empty fields precede the cell that gets extra conversion.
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
				// Cell 127 is trimmed and then passed through henkan_hukusuu_space before quoting;
				// it is the only cell handled this way. Doubled quotes from the query are already
				// in the text the helper receives.
				sr.Write("\"" + henkan_hukusuu_space(data.ElementAt(127).Trim()) + "\",");
				// Cells 128 to 152 map one-to-one onto consecutive fields.
				sr.Write("\"" + data.ElementAt(128).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(129).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(130).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(131).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(132).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(133).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(134).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(135).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(136).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(137).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(138).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(139).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(140).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(141).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(142).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(143).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(144).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(145).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(146).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(147).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(148).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(149).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(150).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(151).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(152).Trim() + "\",");
				// Three cells are joined with no separator into one field: cells "A", "B" and "C"
				// give ABC. Each is trimmed first, so spaces at their edges are lost at the joins.
				sr.Write("\"" + data.ElementAt(153).Trim() + data.ElementAt(154).Trim() + data.ElementAt(155).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(156).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(157).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(158).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(159).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(160).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(161).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(162).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(163).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(164).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(165).Trim() + "\",");
				// Three empty fields separate cell 165 from cells 166 to 171.
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + data.ElementAt(166).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(167).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(168).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(169).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(170).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(171).Trim() + "\",");
				// Single, four-fold and double blanks between cells 171 and 193 keep each value
				// under its own column.
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + data.ElementAt(172).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(173).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(174).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(175).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(176).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(177).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(178).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(179).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(180).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(181).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(182).Trim() + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + data.ElementAt(183).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(184).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(185).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(186).Trim() + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + data.ElementAt(187).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(188).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(189).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(190).Trim() + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + data.ElementAt(191).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(192).Trim() + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + data.ElementAt(193).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(194).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(195).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(196).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(197).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(198).Trim() + "\",");
				// Two empty fields follow cell 198, and blocks of two and three blanks follow
				// later before cells 203 and 206.
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + data.ElementAt(199).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(200).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(201).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(202).Trim() + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + data.ElementAt(203).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(204).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(205).Trim() + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + "" + "\",");
				// Cells 206 to 216 are contiguous; a last blank precedes the final two cells.
				sr.Write("\"" + data.ElementAt(206).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(207).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(208).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(209).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(210).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(211).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(212).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(213).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(214).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(215).Trim() + "\",");
				sr.Write("\"" + data.ElementAt(216).Trim() + "\",");
				sr.Write("\"" + "" + "\",");
				sr.Write("\"" + data.ElementAt(217).Trim() + "\",");
				// Cell 218 is the highest literal index, so the query must yield at least 219
				// cells or this method fails partway. Cells after 218 are ignored. This last field
				// also ends with a comma, and no line break is written here.
				sr.Write("\"" + data.ElementAt(218).Trim() + "\",");

				// Set only after field 353 is written, so true means the whole record reached sr.
				// It does not mean sr has flushed it.
				ret = true;
			}
			catch
			{
				// By this point any fields written before the failure are already in sr. A caller
				// that discards this record must cut them off or rewrite the line itself.
				ret = false;
			}

			// Returned from one exit point after the catch, so the caller sees true or false and
			// never an exception from this method.
			return ret;
		}
	}
}
