/*
 * Tests that drive the drawing-PDF form, Frm_PDF_Syori, through the saved settings. Setup writes
 * the settings and a source PDF with a chosen number of pages, and Csvs writes the two search
 * CSVs. Run shows the form through Ui.Run, so its message boxes are answered and their texts are
 * collected. Each test then checks the split files, the formulas in the workbooks, Error_Flg, and
 * the shown or logged messages.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace ReinsKensaku2011.Tests
{
    // Program.Main's run loop after CSV3: Application.Run(new Frm_PDF_Syori()) splits the downloaded drawing PDFs
    // (Btn_PDF_Syori "2") and links their pages from workbooks made of CSV1 and CSV3 ("3").
    public class PdfTests : SettingsTest
    {
        /// <summary>
        /// The source PDF is written into this folder, and the split parts are expected in a nested
        /// folder of the same name.
        /// </summary>
        string Src { get { return Path.Combine(dir, "zumen(1)"); } }

        void Setup(string mode, int pages)
        {
            // Only base paths are set here; Csvs writes c1(1).csv and c3(1).csv beside them, and
            // the workbooks checked later carry the same "(1)".
            foreach (var n in new[] { "1", "3" }) Set("csvPath" + n, Path.Combine(dir, "c" + n + ".csv"));
            Set("logPath", Path.Combine(dir, "log.txt"));
            Set("Txt_Zumen_Path", Path.Combine(dir, "zumen.pdf"));
            Set("Chk_Zumen", "ON");
            Set("Chk_BuGaiyousyo", "OFF");
            Set("Chk_Gazou", "OFF");
            Set("Chk_Out_Folder", "OFF");
            Set("No_Header", "OFF");
            Set("csv3_Mode", "リアルモード");
            Set("CustumMode", "");
            Set("Btn_PDF_Syori", mode);
            Set("Error_Flg", "");
            Frm_Start.KJ_idx = 1;
            Directory.CreateDirectory(Src);
            using (var fs = new FileStream(Path.Combine(Src, "zumen(1).pdf"), FileMode.Create))
            {
                var doc = new Document();
                PdfWriter.GetInstance(doc, fs);
                doc.Open();
                // NewPage before each paragraph still gives exactly pages pages, because
                // iTextSharp skips an empty first page; the split tests count on that.
                for (int i = 1; i <= pages; i++) { doc.NewPage(); doc.Add(new Paragraph("page " + i)); }
                doc.Close();
            }
        }

        // CSV1 and CSV3 of the search: the drawing mark (図 / 有) on rows 1 and 3 of three, or on every row of n
        void Csvs(int n = 3, bool title = true)
        {
            // This sets one mark flag per row. For n = 3 it gives true, false, true; for n = 12
            // every row is marked.
            var rows = Enumerable.Range(1, n).Select(i => n > 3 || i != 2).ToList();
            // In CSV1, marked rows get 属性 "図・概" and the others "概", with object numbers counting
            // up from 1001. The tests expect its links in column C.
            File.WriteAllText(Path.Combine(dir, "c1(1).csv"), "\"検索１\"\n\n\"売土地\"\n\"種別\",\"属性\",\"物件番号\"\n" +
                string.Concat(rows.Select((z, i) => "\"土地\",\"" + (z ? "図・概" : "概") + "\",\"" + (1001 + i) + "\"\n")), Sjis);
            // In CSV3, 図面有無 is the seventh column. The two-line title is left out when title is
            // false, and the links are expected in column H.
            File.WriteAllText(Path.Combine(dir, "c3(1).csv"), (title ? "\"検索１\"\n\"2024/01/01\"\n" : "") + "\"物件番号\",\"b\",\"c\",\"d\",\"e\",\"f\",\"図面有無\",\"h\"\n" +
                string.Concat(rows.Select((z, i) => "\"" + (1001 + i) + "\",\"\",\"\",\"\",\"\",\"\",\"" + (z ? "有" : "無") + "\",\"x\"\n")), Sjis);
        }

        /// <summary>
        /// Application.Run returns only when the form closes. If it never closes, Ui.Run fails
        /// after 60 s.
        /// </summary>
        static void Run() { Ui.Run(() => Application.Run(new Frm_PDF_Syori())); }

        /// <summary>
        /// The reader is closed in finally, so the part file is not left open.
        /// </summary>
        static int Pages(string path) { var r = new PdfReader(path); try { return r.NumberOfPages; } finally { r.Close(); } }

        // formulas of the workbook's sheet: cell reference -> formula
        string[] Formulas(string name)
        {
            // The workbook is opened read-only. Only the first sheet's formula cells are listed,
            // in document order, as "C4 formula".
            using (var x = SpreadsheetDocument.Open(Path.Combine(dir, name), false))
                return x.WorkbookPart.WorksheetParts.First().Worksheet.Descendants<DocumentFormat.OpenXml.Spreadsheet.Cell>().Where(c => c.CellFormula != null)
                    .Select(c => c.CellReference + " " + c.CellFormula.Text).ToArray();
        }

        [Fact]
        public void SplitsMultiPagePdf()
        {
            // Mode "2" with three pages expects three one-page parts numbered _01 to _03, the
            // source removed, and no workbook written.
            Setup("2", 3);
            Run();
            Assert.Equal("", Cfg.Get("Error_Flg"));
            var parts = Directory.GetFiles(Path.Combine(Src, "zumen(1)")).Select(Path.GetFileName).OrderBy(f => f).ToArray();
            Assert.Equal(new[] { "zumen(1)_01.pdf", "zumen(1)_02.pdf", "zumen(1)_03.pdf" }, parts);
            Assert.All(parts, p => Assert.Equal(1, Pages(Path.Combine(Src, "zumen(1)", p))));
            Assert.False(File.Exists(Path.Combine(Src, "zumen(1).pdf")));
            Assert.False(File.Exists(Path.Combine(dir, "c1(1).xlsx")));
        }

        [Fact]
        public void WritesLinkedWorkbooks()
        {
            // With rows 1 and 3 marked and two pages, page 1 is expected on the first marked row
            // and page 2 on the second.
            Setup("3", 2);
            Csvs();
            Run();
            Assert.Empty(Ui.Shown);
            Assert.Equal("", Cfg.Get("Error_Flg"));
            // {0} is the page number, which fills both the relative path and the shown name.
            string link = "HYPERLINK(\"zumen(1)/zumen(1)/zumen(1)_0{0}.pdf\", \"zumen(1)_0{0}\")";
            Assert.Equal(new[] { "C4 " + string.Format(link, 1), "C6 " + string.Format(link, 2) }, Formulas("c1(1).xlsx"));
            Assert.Equal(new[] { "H4 " + string.Format(link, 1), "H6 " + string.Format(link, 2) }, Formulas("c3(1).xlsx"));
            Assert.Contains("Excelシートにハイパーリンクを張り付ける処理が正常に行われました。", File.ReadAllText(Path.Combine(dir, "log.txt"), Sjis));
        }

        // 見出し行なし: CSV3 starts with its heading row, so both link passes start at the row after it.
        [Fact]
        public void NoHeaderLinksFromFirstRow()
        {
            Setup("3", 2);
            Set("No_Header", "ON");
            // The image folder made for 1001 adds an I2 link on the first data row, next to its
            // drawing link.
            Set("Chk_Gazou", "ON");
            Set("Txt_Gazou_Path", Path.Combine(dir, "gazou.jpg"));
            Directory.CreateDirectory(Path.Combine(dir, "gazou(1)", "gazou(1)_1001"));
            Csvs(3, false);
            Run();
            string link = "HYPERLINK(\"zumen(1)/zumen(1)/zumen(1)_0{0}.pdf\", \"zumen(1)_0{0}\")";
            Assert.Equal(new[] { "H2 " + string.Format(link, 1), "I2 HYPERLINK(\"gazou(1)/gazou(1)_1001\", \"gazou(1)_1001\")", "H4 " + string.Format(link, 2) },
                Formulas("c3(1).xlsx"));
        }

        // A source of more than 10 pages is split with "_Err" names, and only its first 10 pages are linked.
        [Fact]
        public void LongPdfLinksTenPages()
        {
            // Eleven pages with twelve marked rows: all eleven parts get "_Err" names, and
            // Range(4, 10) expects links on C4 to C13 only.
            Setup("3", 11);
            Csvs(12);
            Run();
            Assert.Equal(11, Directory.GetFiles(Path.Combine(Src, "zumen(1)"), "*_Err.pdf").Length);
            Assert.Equal(Enumerable.Range(4, 10).Select(r => "C" + r).ToArray(), Formulas("c1(1).xlsx").Select(f => f.Split(' ')[0]).ToArray());
        }

        [Fact]
        public void BrokenPdfSetsErr()
        {
            Setup("2", 1);
            // Overwriting the generated PDF with plain text makes the split fail. The source is
            // expected to remain afterwards.
            File.WriteAllText(Path.Combine(Src, "zumen(1).pdf"), "not a pdf");
            Run();
            Assert.Equal("Err", Cfg.Get("Error_Flg"));
            Assert.Contains("ＰＤＦ＆物件画像ファイルの処理でエラーが発生しました。", Ui.Shown);
            Assert.True(File.Exists(Path.Combine(Src, "zumen(1).pdf")));
        }
    }
}
