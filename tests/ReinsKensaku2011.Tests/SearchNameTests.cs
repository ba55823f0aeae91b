/*
 * Tests Frm_SetteiGet's private KensakuName_Touroku, which builds a search name from the condition
 * rows saved for one slot of JyoukenHozon. Name stores each row, calls the method, reloads the
 * settings and returns the stored kensaku_NM value.
 */
using Xunit;

namespace ReinsKensaku2011.Tests
{
    public class SearchNameTests
    {
        // Saves rows "TAG|name|value[|type|checked]" for slot kj, then builds that slot's name.
        static string Name(int kj, params string[] rows)
        {
            Db.Fresh();
            // The next slot holds ensenName1 = 別線. Since 別線 never appears in an expected name,
            // only slot kj's rows may be read.
            Db.Exec("INSERT INTO JyoukenHozon VALUES (" + (kj + 1) + ", 0, 'ensenName1', '', 'INPUT', '別線', 'text', 'False')");
            for (int i = 0; i < rows.Length; i++)
            {
                // The suffix fills in the type and checked flag. "INPUT|kakaku1|1000" becomes
                // INPUT, kakaku1, 1000, text, False; for five-part rows only v[0] to v[4] are
                // used.
                string[] v = (rows[i] + "|text|False").Split('|');
                Db.Exec("INSERT INTO JyoukenHozon VALUES (" + kj + ", " + i + ", '" + v[1] + "', '', '" + v[0] + "', '" + v[2] + "', '" + v[3] + "', '" + v[4] + "')");
            }
            // Setting "old" first makes a kept or empty result visible.
            Cfg.Set("kensaku_NM" + kj, "old");
            Ui.Run(() => { using (var f = new Frm_SetteiGet()) Assert.True((bool)Priv.Call(f, "KensakuName_Touroku", kj)); });
            // Reload drops unsaved values, so the name must have been saved by the method.
            Cfg.Reload();
            return (string)Cfg.Get("kensaku_NM" + kj);
        }

        [Fact]
        public void KensakuNameTourokuBuildsTheNameFromSavedRows()
        {
            Assert.Equal("【売物件】土地、戸建 ＪＲ線　駅Ａ、大阪市、北区、1000万円～2000万円", Name(5,
                "SELECT|dataSyuruiStr|1", "INPUT|dataSyuruiKubun|2|radio|False", "INPUT|dataSyuruiKubun|1|radio|True",
                "SELECT|bukkenSyubetu1Str|1", "SELECT|bukkenSyubetu2Str|2", "INPUT|ensenName1|ＪＲ線", "INPUT|eki1Name_start|駅Ａ",
                "INPUT|syozaiti11Name|大阪市", "INPUT|syozaiti12Name|北区", "INPUT|kakaku1|1000", "INPUT|kakaku2|2000"));
        }

        /// <summary>
        /// Each case expects a part to be left out when its lead is missing. For example, kakaku2
        /// without kakaku1 adds no price, and eki2 without ensenName2 adds no station.
        /// </summary>
        [Theory]
        [InlineData("【成約賃貸物件】", "SELECT|dataSyuruiStr|5", "INPUT|dataSyuruiKubun|2|radio|True")]
        [InlineData("", "SELECT|dataSyuruiStr|2", "INPUT|dataSyuruiKubun|1|radio|True")]
        [InlineData("", "INPUT|eki2Name_start|駅Ｂ", "INPUT|kakaku2|2000")]
        [InlineData("線Ｂ、線Ｃ　駅Ｃ", "INPUT|ensenName2|線Ｂ", "INPUT|ensenName3|線Ｃ", "INPUT|eki3Name_start|駅Ｃ")]
        public void KensakuNameTourokuLeavesOutPartsMissingTheirLead(string name, params string[] rows)
        {
            Assert.Equal(name, Name(16, rows));
        }
    }
}
