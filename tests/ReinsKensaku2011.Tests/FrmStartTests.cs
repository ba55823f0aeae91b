/*
 * Checks Frm_Start and Frm_License by driving their private controls and handlers through Priv on
 * Ui.Run's thread, with dialog answers queued in Ui.Answers beforehand. The tests cover saving the
 * screen into settings, the input checks, the sixteen delete buttons, how the run button picks
 * condition slots, the trial start count, a database that cannot be opened, licence registration,
 * and the custom code that widens the CSV3 modes. Where a test must see what was saved rather than
 * only set, it calls Cfg.Reload first. Db.Fresh gives database tests their own copy.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ReinsKensaku2011.Tests
{
    public class FrmStartTests
    {
        /// <summary>
        /// Controls are private fields of the form. This finds one by name and casts it to Control
        /// so its Text can be used.
        /// </summary>
        static Control C(object form, string name) { return (Control)Priv.Get(form, name); }

        // The start screen with every required field filled.
        static Frm_Start Filled()
        {
            var f = new Frm_Start();
            // Each field's text is its own name, so a saved setting shows which field it came
            // from; riyousyaId holding Txt_RiyousyaID is one example.
            foreach (string n in new[] { "Txt_RiyousyaID", "Txt_Password", "Txt_logPath", "Txt_csvPath1", "Txt_csvPath2", "Txt_csvPath3", "Txt_csvPath4", "Cmb_CSV3_Mode" })
                C(f, n).Text = n;
            // An address for Txt_HTTP and 0 for the interval, which inp_check requires to be a
            // number.
            C(f, "Txt_HTTP").Text = "http://localhost/";
            C(f, "txt_jyoken_jikko_kankaku").Text = "0";
            return f;
        }

        /// <summary>
        /// One saved condition row for slot kj; the delete tests count rows by KJ_idx.
        /// </summary>
        static void Hozon(int kj) { Db.Exec("INSERT INTO JyoukenHozon VALUES (" + kj + ", 0, 'a', '', 'SELECT', '1', 'select-one', '')"); }

        [Fact]
        public void AppSettingSavesTheScreen()
        {
            // Set beforehand so that the empty Error_Flg asserted below shows app_Setting cleared
            // it.
            Cfg.Set("Error_Flg", "Err");
            Ui.Run(() =>
            {
                var f = Filled();
                for (int n = 1; n <= 16; n++)
                {
                    C(f, "Txt_NM" + n).Text = "条件" + n;
                    ((CheckBox)C(f, "Chk" + n)).Checked = n % 2 == 0;
                }
                ((RadioButton)C(f, "RBtn_Zenshitei")).Checked = true;
                ((CheckBox)C(f, "Chk_No_Banchi")).Checked = true;
                ((TrackBar)C(f, "trackBar1")).Value = 7;
                Priv.Call(f, "app_Setting", 0);
                f.Dispose();
            });
            // Reload drops unsaved values, so each assertion below sees only what app_Setting
            // saved.
            Cfg.Reload();
            Assert.Equal("http://localhost/", Cfg.Get("naviGate"));
            Assert.Equal("Txt_RiyousyaID", Cfg.Get("riyousyaId"));
            Assert.Equal("Cmb_CSV3_Mode", Cfg.Get("csv3_Mode"));
            for (int n = 1; n <= 16; n++)
            {
                Assert.Equal("条件" + n, Cfg.Get("kensaku_NM" + n));
                // Even slots were checked, so slot 2 reads ON and slot 3 reads OFF.
                Assert.Equal(n % 2 == 0 ? "ON" : "OFF", Cfg.Get("kensaku_CHK" + n));
            }
            Assert.Equal("ON", Cfg.Get("ZenShitei"));
            Assert.Equal("ON", Cfg.Get("No_Banchi"));
            // The track bar's value 7 is saved as the string 7.
            Assert.Equal("7", Cfg.Get("Machijikan"));
            Assert.Equal("", Cfg.Get("Error_Flg"));
            // The password is not kept as typed; the start screen shows it again as typed.
            Assert.DoesNotContain("Txt_Password", (string)Cfg.Get("password"));
            // A fresh database lets the start screen's Load open it before it shows the password.
            Db.Fresh();
            // Load reads the stored setting back through LoginPassword's decryption and shows the
            // typed text again.
            Ui.Run(() => { using (var f = new Frm_Start()) { Priv.Click(f, "Frm_Start_Load"); Assert.Equal("Txt_Password", C(f, "Txt_Password").Text); } });
        }

        [Theory]
        [InlineData(0, "Txt_RiyousyaID", "", null, "利用者IDを入力してください。")]
        [InlineData(0, "txt_jyoken_jikko_kankaku", "x", null, "検索条件の実行間隔は数字で入力してください。")]
        [InlineData(0, "Txt_Zumen_Path", "", "Chk_Zumen", "図面の出力先パス名を入力してください。")]
        [InlineData(0, "Txt_csvPath3", "/nonexistent", "Chk_Out_Folder", "CSV3の出力先フォルダを設定してください。")]
        [InlineData(1, "Txt_csvPath1", "", null, null)]
        public void InpCheckRefusesWhatARunCannotUse(int mode, string field, string text, string check, string message)
        {
            bool ok = false;
            TabPage tab = null, page = null;
            Ui.Run(() =>
            {
                var f = Filled();
                // The field is emptied, the box checked and then the text set, so the value in
                // place when inp_check runs is the one under test.
                C(f, field).Text = "";
                if (check != null) ((CheckBox)C(f, check)).Checked = true;
                C(f, field).Text = text;
                // Mode 1 lets an empty CSV1 path pass, while mode 0 refuses each of the other
                // cases.
                ok = (bool)Priv.Call(f, "inp_check", mode);
                tab = ((TabControl)C(f, "tabControl1")).SelectedTab;
                page = C(f, field).Parent as TabPage;
                f.Dispose();
            });
            // A refusal returns false and shows exactly one message, the expected one.
            Assert.Equal(message == null, ok);
            Assert.Equal(message == null ? new string[0] : new[] { message }, Ui.Shown);
            // On a refusal, the tab that holds the field is brought to the front.
            if (message != null) Assert.Same(page, tab);
        }

        [Fact]
        public void DeleteNClearsItsNameCheckAndRowsOnly()
        {
            Db.Fresh();
            for (int n = 1; n <= 16; n++)
            {
                Cfg.Set("kensaku_NM" + n, "条件" + n);
                Cfg.Set("kensaku_CHK" + n, "ON");
                Hozon(n);
            }
            Ui.Run(() =>
            {
                var f = new Frm_Start();
                for (int n = 1; n <= 16; n++)
                {
                    // OK answers the confirmation that each delete button shows.
                    Ui.Answers.Enqueue(DialogResult.OK);
                    Priv.Click(f, "Btn_Del" + n + "_Click");
                    for (int k = 1; k <= 16; k++)
                    {
                        // After button n, slots 1 to n are cleared and the rest are untouched.
                        // With n = 3, slot 3 is empty, OFF and has no rows, while slot 4 keeps
                        // 条件4, ON and its one row.
                        Assert.Equal(k <= n ? "" : "条件" + k, Cfg.Get("kensaku_NM" + k));
                        Assert.Equal(k <= n ? "OFF" : "ON", Cfg.Get("kensaku_CHK" + k));
                        Assert.Equal(k <= n ? 0 : 1, Db.Rows("SELECT idx FROM JyoukenHozon WHERE KJ_idx = " + k).Count);
                    }
                }
                f.Dispose();
            });
            // One confirmation per button, sixteen in all.
            Assert.Equal(16, Ui.Shown.Count);
        }

        [Theory]
        [InlineData("条件3", DialogResult.Cancel)]
        [InlineData("", DialogResult.OK)]
        public void DeleteNKeepsAllWhenCancelledOrUnnamed(string name, DialogResult answer)
        {
            Db.Fresh();
            Hozon(3);
            Cfg.Set("kensaku_NM3", name);
            Cfg.Set("kensaku_CHK3", "ON");
            // Cancel on a named slot, or OK on a slot with no name, both leave its name, its check
            // and its saved row as they were.
            Ui.Answers.Enqueue(answer);
            Ui.Run(() => { using (var f = new Frm_Start()) Priv.Click(f, "Btn_Del3_Click"); });
            Assert.Equal(name, Cfg.Get("kensaku_NM3"));
            Assert.Equal("ON", Cfg.Get("kensaku_CHK3"));
            Assert.Single(Db.Rows("SELECT idx FROM JyoukenHozon WHERE KJ_idx = 3"));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void RunButtonSelectsByNameOrByCheck(bool zenShitei)
        {
            // Reset first so that true afterwards proves the run button set it.
            Frm_Start.fclose_status = false;
            Ui.Run(() =>
            {
                var f = Filled();
                // Odd slots are named, even slots checked.
                for (int n = 1; n <= 16; n++)
                {
                    C(f, "Txt_NM" + n).Text = n % 2 == 1 ? "条件" + n : "";
                    ((CheckBox)C(f, "Chk" + n)).Checked = n % 2 == 0;
                }
                ((RadioButton)C(f, zenShitei ? "RBtn_Zenshitei" : "RBtn_Kobetsushitei")).Checked = true;
                Priv.Click(f, "button1_Click");
                f.Dispose();
            });
            Assert.True(Frm_Start.fclose_status);
            for (int n = 1; n <= 16; n++)
                Assert.Equal(n % 2 == 1 == zenShitei ? 1 : 0, Frm_Start.jikkou_KJ_idx[n]);
        }

        [Theory]
        [InlineData("3", "2", true, "ライセンス登録されるまでは、体験版モードとなります。\n　　　　　　（残り2回　起動できます。）")]
        [InlineData("0", "0", false, "体験版モードでは、これ以上実行できません。")]
        public void TrialStartCountsDown(string nk, string left, bool runs, string message)
        {
            Db.Fresh();
            // Trial mode with TM ON. DTM, TimerKinou and both wait times are fixed so every case
            // starts from the same settings.
            Cfg.Set("TM", "ON");
            Cfg.Set("NK", nk);
            Cfg.Set("DTM", "OFF");
            Cfg.Set("TimerKinou", "OFF");
            Cfg.Set("Machijikan", "1");
            Cfg.Set("DownLoad_Machijikan", "1");
            bool enabled = !runs;
            Ui.Run(() =>
            {
                var f = new Frm_Start();
                Priv.Click(f, "Frm_Start_Load");
                enabled = C(f, "button1").Enabled;
                f.Dispose();
            });
            Cfg.Reload();
            // After Reload, NK shows the saved count: 3 becomes 2, while 0 stays 0 and the run
            // button is disabled.
            Assert.Equal(left, Cfg.Get("NK"));
            Assert.Equal(runs, enabled);
            // The first message shown is the trial notice, which carries the remaining count.
            Assert.Equal(message, Ui.Shown[0]);
        }

        // A database file that cannot be opened: the start screen reports it instead of failing to open.
        [Fact]
        public void StartReportsADatabaseItCannotOpen()
        {
            // A Data Source in a new empty folder, naming a file that does not exist.
            Cfg.Set("AppData", "Data Source=" + System.IO.Path.Combine(Tmp.Dir(), "none.sdf"));
            Cfg.Set("TM", "ON");
            Cfg.Set("NK", "3");
            Cfg.Set("DTM", "OFF");
            Cfg.Set("TimerKinou", "OFF");
            Ui.Run(() =>
            {
                var f = new Frm_Start();
                Priv.Click(f, "Frm_Start_Load");
                f.Dispose();
            });
            // The failure is reported in a message box. Ui.Run returning normally shows that Load
            // did not throw.
            Assert.Contains("内部エラーが発生しました。", Ui.Shown);
        }

        /// <summary>
        /// An empty code is refused with a prompt. A filled code is refused with the form's message
        /// followed by the licence server's own.
        /// </summary>
        [Theory]
        [InlineData("", "ライセンスコードを入力してください。")]
        [InlineData("ABCD-1234", "ライセンス登録できませんでした。\nライセンスサーバーが登録を受け付けませんでした。")]
        public void LicenseRefusesACode(string code, string message)
        {
            Cfg.Set("TM", "ON");
            DialogResult result = DialogResult.None;
            Ui.Run(() =>
            {
                var f = new Frm_License();
                C(f, "Txt_LicenseCode").Text = code;
                Priv.Click(f, "Btn_Touroku_Click");
                result = f.DialogResult;
                f.Dispose();
            });
            Assert.Equal(new[] { message }, Ui.Shown);
            Assert.NotEqual(DialogResult.OK, result);
            // A refused code leaves TM as it was.
            Assert.Equal("ON", Cfg.Get("TM"));
        }

        [Theory]
        [InlineData("sei0727", 6)]
        [InlineData("", 3)]
        public void CustomCodeSetsTheCsv3Modes(string code, int modes)
        {
            // Set to x first so that the saved value can only have come from the dialog.
            Cfg.Set("CustumMode", "x");
            Cfg.Set("csv3_Mode", "拡張型モード");
            string[] items = null;
            string text = null;
            // Runs when the custom code form opens modally: it types the code and presses OK.
            Ui.Answers.Enqueue((Action<Form>)(f =>
            {
                C(f, "Txt_CustomCode").Text = code;
                Priv.Click(f, "Btn_OK_Click");
            }));
            Ui.Run(() =>
            {
                var f = new Frm_Start();
                Priv.Click(f, "Btn_CustomCode_Click");
                var cmb = (ComboBox)C(f, "Cmb_CSV3_Mode");
                items = cmb.Items.Cast<string>().ToArray();
                text = cmb.Text;
                f.Dispose();
            });
            Cfg.Reload();
            Assert.Equal(code, Cfg.Get("CustumMode"));
            Assert.Equal(modes, items.Length);
            // The code sei0727 yields six modes, including ＠モードV2; an empty code leaves three.
            Assert.Equal(modes == 6, items.Contains("＠モードV2"));
            // The mode chosen beforehand stays selected after the list is rebuilt.
            Assert.Equal("拡張型モード", text);
        }
    }
}
