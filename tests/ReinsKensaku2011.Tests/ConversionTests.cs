/*
 * Drives Frm_KensakuGet's conversion of hand-built HTML pages into CSV files and checks what ends
 * up in them. SettingsTest points the program's settings at a new temporary folder for each test
 * and puts every changed setting back on Dispose. Convert sets the output and log paths, then on
 * Ui.Run's STA thread calls init, one converter per page and end, in that order. It keeps the form
 * in f so tests can read its private arrays afterwards. ListPage, Group, Row30 and DetailPage
 * build the markup the converters look for, and Lines and Rows read the results back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace ReinsKensaku2011.Tests
{
    // Settings a test sets are put back after it.
    public abstract class SettingsTest : IDisposable
    {
        /// <summary>
        /// Code page 932 is Shift_JIS. The output files are read with it so the Japanese text in
        /// the assertions compares.
        /// </summary>
        protected static readonly Encoding Sjis = Encoding.GetEncoding(932);
        /// <summary>
        /// Holds each setting's value from before the test's first Set of that name. Later Sets of
        /// the same name leave it alone, so Dispose restores the original value and not an
        /// intermediate one.
        /// </summary>
        readonly Dictionary<string, object> saved = new Dictionary<string, object>();
        /// <summary>
        /// A new empty folder for each test object. xUnit builds one object per test, so outputs
        /// never mix between tests.
        /// </summary>
        protected readonly string dir = Tmp.Dir();

        protected void Set(string name, object value)
        {
            if (!saved.ContainsKey(name)) saved[name] = Cfg.Get(name);
            Cfg.Set(name, value);
        }

        /// <summary>
        /// Restores values in memory only, the same way Set changed them; nothing here saves them.
        /// </summary>
        public void Dispose() { foreach (var kv in saved) Cfg.Set(kv.Key, kv.Value); }
    }

    // Form2's 実行 menu: new Frm_KensakuGet(), init(), henkan_syori (result list -> CSV1) or henkan_syori2
    // (detail page -> CSV2 and CSV4) on each page, end().
    public class ConversionTests : SettingsTest
    {
        /// <summary>
        /// Kept after Convert returns so tests can read private fields such as bukken_no through
        /// Priv; the form is already disposed by then.
        /// </summary>
        Frm_KensakuGet f;

        bool[] Convert(bool detail, params string[] pages)
        {
            // All four outputs and the log go into the test's folder. The files read back carry
            // (2) before the extension, as the expected names show.
            foreach (var n in new[] { "1", "2", "3", "4" }) Set("csvPath" + n, Path.Combine(dir, "c" + n + ".csv"));
            Set("logPath", Path.Combine(dir, "log.txt"));
            // The search name for slot 2. The tests expect it as the first row of CSV1 and of
            // CSV2.
            Set("kensaku_NM2", "検索２");
            // Slot 2 is the condition being run, which matches the kensaku_NM2 set just above.
            Frm_Start.KJ_idx = 2;
            var r = new List<bool>();
            // The converters run on Ui.Run's STA thread with their message boxes answered; an
            // exception thrown there is rethrown here.
            Ui.Run(() =>
            {
                f = new Frm_KensakuGet();
                Assert.True(f.init());
                // One result per page, in page order: true when the page was converted, false when
                // it was refused.
                foreach (var p in pages) r.Add(detail ? f.henkan_syori2(p) : f.henkan_syori(p));
                f.end();
                f.Dispose();
            });
            return r.ToArray();
        }

        string[] Lines(string name) { return File.ReadAllLines(Path.Combine(dir, name), Sjis); }

        // lines of quoted fields (no line breaks or quotes inside), empty lines left out
        List<string[]> Rows(string name)
        {
            // Strips the outer quotes and splits on the quote-comma-quote between fields, so the
            // line "a","b" gives a and b. The length test drops empty lines.
            return Lines(name).Where(l => l.Length > 1).Select(l => l.Substring(1, l.Length - 2).Split(new[] { "\",\"" }, StringSplitOptions.None)).ToList();
        }

        static string ListPage(string tables, string counter = "1 件中 1 ～ 1")
        {
            // Passing counter null leaves out the idpage table; ListPageRefused uses this to build
            // a page that has no count.
            return "<html><body><form>" + tables + (counter == null ? "" : "<table id=\"idpage\"><tr><td><div style=\"FONT-SIZE: 9pt; MARGIN-RIGHT: 1pt\">" +
                counter + "</div></td></tr></table>") + "</form></body></html>";
        }

        // a listing group: its name, then its table of header cells and rows
        static string Group(string name, IEnumerable<string> head, params string[][] rows)
        {
            // A null head gives a group with no header row. Rows alternate between the plain class
            // and the even class, starting plain at index 0.
            return "<table><tr class=\"bukkenName-height\"><td><div>" + name + "</div></td></tr></table><table id=\"SearchResultList\">" +
                (head == null ? "" : "<tr class=\"reinsColor detail-height\"><th>" + string.Join("</th><th>", head) + "</th></tr>") +
                string.Concat(rows.Select((r, i) => "<tr class=\"reinsBackColor detail-height" + (i % 2 == 1 ? " even" : "") + "\"><td>" + string.Join("</td><td>", r) + "</td></tr>")) +
                "</table>";
        }

        // a row of 30 cells (under 29 headings): 2 the icons, 3 the number, 6 the month, 14 not written, 28 the equipment
        static string[] Row30(string icons, string no)
        {
            // Cell 30 has no heading of its own, and dropping cell 14 brings the row down to the
            // 29 columns under Head29. Cell 6's full-width space and cell 28's no-break space are
            // there to be removed.
            return Enumerable.Range(1, 30).Select(c => c == 2 ? icons : c == 3 ? no : c == 6 ? "令和5年　1月" : c == 28 ? "駐車場\u00A0有" : "d" + c).ToArray();
        }

        static readonly string[] Head29 = Enumerable.Range(1, 29).Select(c => "h" + c).ToArray();

        // a detail page, its shaded cells numbered from 0: 0 the listing kind, 1 the property type, cell k "v<k>" unless given
        static string DetailPage(string kind, string type, string map, Dictionary<int, string> cell = null, int cells = 250)
        {
            var sb = new StringBuilder("<html>\r\n<body>\r\n<form>\r\n<table class=\"condtionBox TableSubCategory\"><tr><td><table class=\"TableSubCategoryDetail\">");
            // Value cells alternate between reinsBackColor and reinsBackColor1. Each row sits in
            // its own table row after a caption cell.
            for (int k = 0; k < cells; k++)
                sb.Append("<tr><td class=\"CaptionTitle LabelSubCategory\">h</td><td class=\"reinsBackColor" + (k % 2 == 1 ? "1" : "") + "\">" +
                    (k == 0 ? kind : k == 1 ? type : cell != null && cell.ContainsKey(k) ? cell[k] : "v" + k) + "</td></tr>\r\n");
            // The map code goes into the hidden mapInfoUrlDisp field after site=. The tests expect
            // it split into the last two columns, so 13101123456 gives 13101 and 123456.
            return sb + "</table></td></tr></table>\r\n<table><tr><td><input type=\"hidden\" name=\"mapInfoUrlDisp\" value=\"http://info.jmc.or.jp/searchInfo.aspx?site=" +
                map + "\"></td></tr></table>\r\n</form>\r\n</body>\r\n</html>\r\n";
        }

        [Fact]
        public void ListPageWritesCsv1RowsAndBukkenNo()
        {
            var page = ListPage(Group("売土地", new[] { "種別", "属性", "物件番号" },
                new[] { "土地", "<img src=\"zumen.gif\"/><img src=\"gaiyou.gif\"/>", "100000000001", "x" }, new[] { "土地", "-", "100000000002", "y" }));
            Assert.Equal(new[] { true }, Convert(false, page));
            // The search name, an empty line, the group name and the header row come before the
            // data rows. The zumen and gaiyou images become 図・概, while a plain - passes through.
            Assert.Equal(new[] { "\"検索２\"", "", "\"売土地\"", "\"種別\",\"属性\",\"物件番号\"",
                "\"土地\",\"図・概\",\"100000000001\",\"x\"", "\"土地\",\"-\",\"100000000002\",\"y\"" }, Lines("c1(2).csv"));
            // Slot 0 of bukken_no is skipped; slots 1 and 2 hold the two rows' numbers in order.
            Assert.Equal(new[] { "100000000001", "100000000002" }, ((string[])Priv.Get(f, "bukken_no")).Skip(1).Take(2));
        }

        // Marks from icons, the month without its full-width space, column 14 left out, no-break spaces dropped;
        // numbers and titles run across a page's groups; the search name heads the file once.
        [Fact]
        public void ListPageColumnRules()
        {
            var page1 = ListPage(Group("売土地", Head29, Row30("<img src=\"gazou.gif\"/>", "1001")) +
                Group("売マンション", Head29, Row30("<img src=\"zumen.gif\"/><img src=\"gazou.gif\"/><img src=\"gaiyou.gif\"/>", "1002")));
            var page2 = ListPage(Group("売戸建", Head29, Row30("", "1003")));
            Assert.Equal(new[] { true, true }, Convert(false, page1, page2));
            var rows = Rows("c1(2).csv");
            Assert.Equal(1, rows.Count(r => r[0] == "検索２"));
            var data = rows.Where(r => r[0] == "d1").ToList();
            // Icons map gazou to 画, zumen to 図 and gaiyou to 概, joined with ・ in 図・画・概 order. A
            // row without images gets an empty cell.
            Assert.Equal(new[] { "画", "図・画・概", "" }, data.Select(r => r[1]));
            Assert.All(data, r => Assert.Equal(29, r.Length));
            // Traced through Row30: r[5] is cell 6 with its full-width space gone, r[12] is cell
            // 13, r[13] is cell 15 because cell 14 is dropped, and r[26] is cell 28 with its
            // no-break space removed.
            Assert.All(data, r => Assert.Equal(new[] { "令和5年1月", "d13", "d15", "駐車場有" }, new[] { r[5], r[12], r[13], r[26] }));
            // Page 2 starts again at slot 1, so slot 1 holds its 1003 while slot 2 keeps 1002 from
            // page 1's second group. Titles follow the same slots.
            Assert.Equal(new[] { "1003", "1002" }, ((string[])Priv.Get(f, "bukken_no")).Skip(1).Take(2));
            Assert.Equal(new[] { "売戸建", "売マンション" }, ((string[])Priv.Get(f, "bukken_title")).Skip(1).Take(2));
        }

        [Theory]
        [InlineData("names", "物件名の取得中にエラー")]
        [InlineData("header", "検索詳細ヘッダの取得中にエラー")]
        [InlineData("counter", null)]
        public void ListPageRefused(string fault, string log)
        {
            var row = new[] { "a", "b", "1001", "c" };
            // Three faults in turn: eleven groups on one page, a group without its header row, and
            // a page without the idpage counter.
            var page = fault == "names" ? ListPage(string.Concat(Enumerable.Range(1, 11).Select(i => Group("g" + i, new[] { "a", "b", "c" }, row))))
                : fault == "header" ? ListPage(Group("g", null, row))
                : ListPage(Group("g", new[] { "a", "b", "c" }, row), null);
            Assert.Equal(new[] { false }, Convert(false, page));
            var text = File.ReadAllText(Path.Combine(dir, "log.txt"), Sjis);
            // A missing counter is refused without writing to the log; the other two faults each
            // write their own message.
            if (log == null) Assert.Equal("", text); else Assert.Contains(log, text);
        }

        [Fact]
        public void DetailPageWritesCsv2AndCsv4WithMapCodes()
        {
            // Map code 123 is too short to split, so its row ends in two empty codes rather than
            // being refused.
            Assert.Equal(new[] { true, true, true }, Convert(true,
                DetailPage("売物件", "土地", "13101123456"), DetailPage("売物件", "土地", "123"), DetailPage("売物件", "マン", "27100000001")));
            var c2 = Rows("c2(2).csv");
            Assert.Equal(new[] { "検索２" }, c2[0]);
            // one heading block per run of the same kind
            Assert.Equal(2, c2.Count(r => r[0] == "データ種類"));
            Assert.Equal(new[] { "v2", "v2", "v2" }, c2.Where(r => r[0] == "売物件").Select(r => r[2]));
            var c4 = Rows("c4(2).csv");
            // A header row plus one row per page.
            Assert.Equal(4, c4.Count);
            Assert.All(c4, r => Assert.Equal(c4[0].Length, r.Length));
            Assert.Equal(new[] { "所在地コード１", "所在地コード２" }, c4[0].Skip(c4[0].Length - 2));
            Assert.Equal(new[] { "13101", "123456", "", "", "27100", "000001" }, c4.Skip(1).SelectMany(r => r.Skip(r.Length - 2)));
            Assert.Equal(new[] { "13101", "123456", "", "", "27100", "000001" }, c2.Where(r => r[0] == "売物件").SelectMany(r => r.Skip(r.Length - 2)));
            // A detail run writes no CSV3 file, and CSV1 is still created even though no list page
            // was converted.
            Assert.Equal(new[] { "c1(2).csv", "c2(2).csv", "c4(2).csv", "log.txt" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));
        }

        // CSV4 rows of the kinds whose padding was mended stand column for column under the header, and CSV2 agrees with CSV4.
        [Theory]
        [InlineData("売物件", "戸建")]
        [InlineData("売物件", "マン")]
        [InlineData("成約売物件", "マン")]
        [InlineData("成約売物件", "外全")]
        [InlineData("成約売物件", "外一")]
        [InlineData("賃貸物件", "マン")]
        [InlineData("成約賃貸物件", "マン")]
        public void Csv4RowsLineUpWithHeader(string kind, string type)
        {
            // Every kind and type pair here is converted with the default 250 cells and the same
            // map code.
            Assert.Equal(new[] { true }, Convert(true, DetailPage(kind, type, "13101123456")));
            var c4 = Rows("c4(2).csv");
            Assert.Equal(c4[0].Length, c4[1].Length);
            // The kind leads the row and the split map code ends it, which shows the row neither
            // lost nor gained a column at either end.
            Assert.Equal(new[] { kind, "13101", "123456" }, new[] { c4[1][0], c4[1][c4[1].Length - 2], c4[1][c4[1].Length - 1] });
            var c2 = Rows("c2(2).csv").SkipWhile(r => r[0] != "データ種類").ToList();
            int b2 = Array.IndexOf(c2[0], "バルコニー方向"), b4 = Array.IndexOf(c4[0], "バルコニー方向");
            // The comparison applies only where CSV2's header has バルコニー方向. The two cells starting
            // there must match between the files.
            if (b2 >= 0) Assert.Equal(new[] { c4[1][b4], c4[1][b4 + 1] }, new[] { c2[1][b2], c2[1][b2 + 1] });
        }

        // setsubi_hankaku and setsubi_no_kaigyou shorten runs of spaces and drop line breaks in 設備・条件.
        [Fact]
        public void DetailEquipmentSpacing()
        {
            Set("setsubi_hankaku", "ON");
            Set("setsubi_no_kaigyou", "ON");
            // Cell 134 is where these tests put 設備・条件 for a 売物件 土地 page. The value has a run of
            // three spaces and a CRLF.
            Assert.Equal(new[] { true }, Convert(true, DetailPage("売物件", "土地", "13101123456", new Dictionary<int, string> { { 134, "駐車場   有\r\n角地" } })));
            // Skipping two rows brings CSV2's heading row to the front, so both files are indexed
            // the same way: c[0] is the header and c[1] the data.
            foreach (var c in new[] { Rows("c2(2).csv").Skip(2).ToList(), Rows("c4(2).csv") })
                Assert.Equal("駐車場 有角地", c[1][Array.IndexOf(c[0], "設備・条件")]);
        }

        // A double quote in a cell is doubled, so CSV readers get the cell back whole.
        [Fact]
        public void DetailQuoteIsDoubled()
        {
            Assert.Equal(new[] { true }, Convert(true, DetailPage("売物件", "土地", "13101123456", new Dictionary<int, string> { { 134, "駐車場\"有\"" } })));
            // The doubled quotes appear in both detail outputs, followed by the comma before the
            // next field.
            foreach (var n in new[] { "c2(2).csv", "c4(2).csv" })
                Assert.Contains("\"駐車場\"\"有\"\"\",", File.ReadAllText(Path.Combine(dir, n), Sjis));
        }

        [Fact]
        public void DetailPageWithoutDetailTableRefused()
        {
            // A page without the TableSubCategory tables offers no cells at all, and it is
            // refused.
            Assert.Equal(new[] { false }, Convert(true, "<html><body><form><table><tr><td>x</td></tr></table></form></body></html>"));
        }

        // A page with fewer cells than its writer reads is refused and leaves no part of its row in the file.
        [Fact]
        public void DetailPageTooShortLeavesNoPartialRow()
        {
            // The first page, with 250 cells, passes. The second, with 200, has too few for 成約賃貸物件
            // マン.
            Assert.Equal(new[] { true, false }, Convert(true, DetailPage("成約賃貸物件", "マン", "13101123456"), DetailPage("成約賃貸物件", "マン", "13101123456", null, 200)));
            var c2 = Lines("c2(2).csv");
            Assert.Equal(1, c2.Count(l => l.StartsWith("\"成約賃貸物件\"")));
            // The last line is still the first page's row ending in its map codes, so nothing of
            // the refused row was appended.
            Assert.EndsWith("\"13101\",\"123456\"", c2.Last());
        }

        // An output that cannot be opened: init reports it, sets Error_Flg, and end() then publishes nothing.
        [Fact]
        public void InitFailsOnBadCsv4Path()
        {
            foreach (var n in new[] { "1", "2", "3" }) Set("csvPath" + n, Path.Combine(dir, "c" + n + ".csv"));
            // The folder named none is never created, so CSV4 cannot be opened.
            Set("csvPath4", Path.Combine(dir, "none", "c4.csv"));
            Set("logPath", Path.Combine(dir, "log.txt"));
            // Cleared first so that an Err afterwards can only have come from init.
            Set("Error_Flg", "");
            Frm_Start.KJ_idx = 2;
            bool ok = true;
            Ui.Run(() =>
            {
                f = new Frm_KensakuGet();
                ok = f.init();
                // end still runs after the failed init. Ui.Run would rethrow anything it threw, so
                // the test also shows it does not fail.
                f.end();
                f.Dispose();
            });
            Assert.False(ok);
            Assert.Equal("Err", Cfg.Get("Error_Flg"));
            // Ui.Answer records the message box's text while init waits on it.
            Assert.Contains("CSV4の出力先パス名を確認して下さい。", Ui.Shown);
        }
    }
}
