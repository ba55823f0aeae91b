/*
 * Runs Frm_Henkan_Ext on the UI thread through Ui.Run after Setup has pointed the settings at a
 * temporary folder and written the Shift-JIS CSV1 and CSV4 inputs. The input and output names
 * carry "(3)", matching Frm_Start.KJ_idx = 3, as the expected output c3(3).csv shows. The checks
 * then cover column positions, merged values, Error_Flg, the log and the messages shown.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ReinsKensaku2011.Tests
{
    // Program.Main's run loop after a search: Application.Run(new Frm_Henkan_Ext()) makes CSV3 from CSV4 and CSV1's marks.
    public class Csv3Tests : SettingsTest
    {

        /// <summary>
        /// Setup and the form run are split so that MissingInputSetsErr can break an input between
        /// them.
        /// </summary>
        void Run(params string[] options)
        {
            Setup(options);
            Ui.Run(() => Application.Run(new Frm_Henkan_Ext()));
        }

        void Setup(params string[] options)
        {
            foreach (var n in new[] { "1", "3", "4" }) Set("csvPath" + n, Path.Combine(dir, "c" + n + ".csv"));
            Set("logPath", Path.Combine(dir, "log.txt"));
            Set("kensaku_NM3", "検索３");
            Set("Error_Flg", "");
            foreach (var o in new[] { "Chk_Out_Folder", "No_Header", "No_Todouhuken", "No_Banchi", "No_Space" }) Set(o, "OFF");
            Set("csv3_Mode", "リアルモード");
            Set("CustumMode", "");
            // Options come in name-then-value pairs that are applied over the defaults above. An
            // odd count makes options[i + 1] run past the end of the array.
            for (int i = 0; i < options.Length; i += 2) Set(options[i], options[i + 1]);
            Frm_Start.KJ_idx = 3;
            // In CSV1, row 1001 has "図" in 属性 and row 1002 does not, which the tests expect to
            // become 図面有無 "有" and "無".
            File.WriteAllText(Path.Combine(dir, "c1(3).csv"), "\"検索３\"\n\n\"売土地\"\n\"種別\",\"属性\",\"物件番号\"\n\"土地\",\"図・概\",\"1001\"\n\"土地\",\"概\",\"1002\"\n", Sjis);
            // CSV4 has two 管理費 columns, the first empty and the second 12000, and row 1002 stops
            // after 所在地３, so its later fields, 価格 among them, are absent.
            File.WriteAllText(Path.Combine(dir, "c4(3).csv"), "\"物件番号\",\"所在地１\",\"所在地２\",\"所在地３\",\"価格\",\"間取\",\"間取１　間取\",\"管理費\",\"管理費\",\"使用部分面積\",\"専有面積\"\n" +
                "\"1001\",\"東京都\",\"千代田区\",\"丸の内　一丁目 1-2\",\"5000\",\"\",\"3LDK\",\"\",\"12000\",\"60.5\",\"\"\n\"1002\",\"大阪府\",\"北区\",\"梅田３丁目\"\n", Sjis);
        }

        /// <summary>
        /// Strips the outer quotes and splits on "," between fields, e.g. "\"a\",\"b\"" gives a and
        /// b. This holds only while every field is quoted and contains no "," sequence.
        /// </summary>
        static string[] Fields(string line) { return line.Substring(1, line.Length - 2).Split(new[] { "\",\"" }, System.StringSplitOptions.None); }

        [Fact]
        public void WritesCsv3ForCondition()
        {
            Run();
            var lines = File.ReadAllLines(Path.Combine(dir, "c3(3).csv"), Sjis);
            // Five lines: the title at 0, the header at 2 and one row per property at 3 and 4.
            Assert.Equal(5, lines.Length);
            Assert.Equal("\"検索３\"", lines[0]);
            var head = Fields(lines[2]);
            // The normal-mode header has 69 columns, so these indexes only hold while that layout
            // stays fixed.
            Assert.Equal(69, head.Length);
            Assert.Equal(new[] { "物件番号", "図面有無", "所在地", "価格" }, new[] { head[0], head[6], head[7], head[11] });
            Assert.Equal(new[] { "専有面積", "間取", "管理費" }, new[] { head[25], head[27], head[50] });
            // of the same-named columns the filled one; 間取 from 間取１　間取, 専有面積 from 使用部分面積
            Assert.Equal(new[] { "1001", "有", "東京都千代田区丸の内　一丁目 1-2", "5000", "60.5", "3LDK", "12000" }, new[] { 0, 6, 7, 11, 25, 27, 50 }.Select(i => Fields(lines[3])[i]));
            // Row 1002's 価格 is empty because its CSV4 row ends after 所在地３.
            Assert.Equal(new[] { "1002", "無", "大阪府北区梅田３丁目", "" }, new[] { 0, 6, 7, 11 }.Select(i => Fields(lines[4])[i]));
            Assert.Equal("", Cfg.Get("Error_Flg"));
            Assert.Contains("CSV3ファイルへの変換処理が正常に行われました。", File.ReadAllText(Path.Combine(dir, "log.txt"), Sjis));
        }

        // The output folder, no heading lines, the extended mode's 成約年月日, and 所在地 without prefecture, lot number or spaces.
        [Fact]
        public void Options()
        {
            // csvPath3 names the folder itself, and with Chk_Out_Folder ON the output file is
            // named after kensaku_NM3, giving 検索３.csv.
            Run("csvPath3", dir, "Chk_Out_Folder", "ON", "No_Header", "ON", "csv3_Mode", "拡張型モード", "No_Todouhuken", "ON", "No_Banchi", "ON", "No_Space", "ON");
            var lines = File.ReadAllLines(Path.Combine(dir, "検索３.csv"), Sjis);
            // With No_Header ON the title lines are gone, leaving the header at 0 and two rows.
            Assert.Equal(3, lines.Length);
            var head = Fields(lines[0]);
            // 拡張型モード puts 成約年月日 at 6, which moves 図面有無 to 7 and 所在地 to 8.
            Assert.Equal(new[] { "成約年月日", "図面有無", "所在地" }, new[] { head[6], head[7], head[8] });
            Assert.Equal(new[] { "有", "千代田区丸の内一丁目" }, new[] { Fields(lines[1])[7], Fields(lines[1])[8] });
            Assert.Equal("北区梅田３丁目", Fields(lines[2])[8]);
        }

        [Theory]
        [InlineData(false, "CSV3ファイルへの変換処理でエラーが発生しました。")]
        [InlineData(true, "ログファイルの出力先パス名を確認して下さい。")]
        public void MissingInputSetsErr(bool badLog, string message)
        {
            Setup();
            // A log path that names a folder cannot be written as a file, which is the second
            // failure case. The first case deletes CSV4 instead.
            if (badLog) Set("logPath", dir);
            else File.Delete(Path.Combine(dir, "c4(3).csv"));
            Ui.Run(() => Application.Run(new Frm_Henkan_Ext()));
            Assert.Equal("Err", Cfg.Get("Error_Flg"));
            Assert.Contains(message, Ui.Shown);
        }
    }
}
