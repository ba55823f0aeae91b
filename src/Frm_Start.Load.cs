/*
 * Prepares the start window when it loads. It applies the trial and license state of the main tool
 * and of the plugin, and checks the sixteen saved search-condition slots against a local SQL
 * Server Compact table. It then copies the saved settings into the controls and decides whether
 * the countdown timer for automatic execution starts. All state lives in
 * Properties.Settings.Default, where switches are strings compared exactly against "ON", so any
 * other value counts as off. Frm_Start_Load calls ResetKensakuName_for_DB before it reads the slot
 * names, so slots with no matching row show up blank and unchecked. Last, it builds an
 * AES-encrypted Base64 string from the MAC address, OS and application versions and the two trial
 * switches, and passes it as the query string of the AutoUpdater.NET check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO; //for File IO
using WebCacheTool; //for コピー
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Net;
using System.Data.SqlServerCe;

namespace ReinsKensaku2011
{
    public partial class Frm_Start : Form
    {

        /// <summary>
        /// Runs once when the form loads, and the order of its steps matters. The launch counter is
        /// lowered before the Save after Error_Flg, which persists it. An expired plugin trial
        /// forces the detail-screen switches OFF before they are read back into the check boxes.
        /// The trial check sets button1.Enabled, and that value later decides whether the timer
        /// starts.
        /// </summary>
        private void Frm_Start_Load(object sender, EventArgs e)
        {
            //DT Edition Add+++
            if (Properties.Settings.Default.DTM == "ON")
            {
                //DX対応機能を使いたい場合は、ライセンスを購入する必要のお知らせ
                txt_DX_Plugin_Mess.Text = "ＤＸ機能プラグインは、別途ライセンスが必要です。";
                // The white background and the visible license button mark the plugin as
                // unlicensed and still in trial.
                txt_DX_Plugin_Mess.BackColor = Color.White;
                Btn_DX_License.Visible = true;
                int day = 0;
                DateTime d;
                // DXS_Date holds the start of the plugin trial. If it does not parse, day stays 0
                // and the full 30 days are shown as remaining.
                if (DateTime.TryParse(Properties.Settings.Default.DXS_Date, out d))
                {
                    // TotalDays is truncated toward zero, so 29.9 elapsed days count as 29 and
                    // still leave 1 day. A start date in the future gives a negative count and
                    // more than 30 days left.
                    day = (int)(DateTime.Now - d).TotalDays;
                }
                lbl_dx_mess.Visible = true;
                // Example: a start 12 days ago gives day 12, and the label shows 18 days
                // remaining. From day 30 on, the else branch runs.
                if (30 - day > 0)
                {
                    lbl_dx_mess.Text = "（残りあと " + (30 - day).ToString("") + "日間ご試用できます。）";
                    tabPage4.Enabled = true;
                }
                else
                {
                    lbl_dx_mess.Text = "（ご試用期間が終了しました。）";
                    // Disabling tabPage4 stops the plugin options from being changed once the
                    // trial has ended.
                    tabPage4.Enabled = false;
                    Chk_BuGaiyousyo.Checked = false;
                    Chk_Zumen.Checked = false;
                    Chk_Gazou.Checked = false;
                    // The three switches are saved OFF here, so the reads further down keep the
                    // matching boxes unchecked on every later start until DTM is no longer "ON".
                    Properties.Settings.Default.Chk_BuGaiyousyo = "OFF";
                    Properties.Settings.Default.Chk_Zumen = "OFF";
                    Properties.Settings.Default.Chk_Gazou = "OFF";
                    Properties.Settings.Default.Save();
                }

            }
            else
            {
                //ライセンス済みであることのお知らせ
                txt_DX_Plugin_Mess.Text = "ＤＸ機能プラグインは、ライセンス登録済みです。";
                // DTM other than "ON" is treated as licensed: the message turns blue, the license
                // button and the remaining-days label are hidden, and the tab is usable.
                txt_DX_Plugin_Mess.BackColor = Color.DodgerBlue;
                Btn_DX_License.Visible = false;
                lbl_dx_mess.Visible = false;
                tabPage4.Enabled = true;
            }
            //DT Edition Add---


            if (Properties.Settings.Default.TM == "ON")
            {
                // TM "ON" marks the main tool as a trial, so the title shows trial mode and the
                // license button is offered.
                this.Text = "検索データ自動取得システムＤＴ（体験版モード）";
                Btn_License.Visible = true;

                // NK holds the remaining launch count as text. int.Parse throws if it is not an
                // integer, which would abort the rest of this handler.
                int sikou = int.Parse(Properties.Settings.Default.NK);
                sikou = sikou - 1;
                // Example: NK "3" becomes 2, is stored as "2", and the message says 2 launches
                // remain. NK "0" becomes -1 and lands here. NK is not written in this branch, so
                // it stays "0" and every later start is blocked again.
                if (sikou < 0)
                {
                    MessageBox.Show(this, "体験版モードでは、これ以上実行できません。", "製品チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Disabling button1 also keeps the auto-run timer from starting further down,
                    // because that start is guarded by button1.Enabled.
                    button1.Enabled = false;
                    timer1.Stop();
                }
                else
                {
                    // The new count is only assigned here; the Save a few steps below is what
                    // persists it.
                    Properties.Settings.Default.NK = sikou.ToString();
                    MessageBox.Show(this, "ライセンス登録されるまでは、体験版モードとなります。" + "\n　　　　　　" + "（残り" + sikou.ToString() + "回　起動できます。）", "製品チェック", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // IM and SFM select edition-specific titles; IM wins if both are "ON".
                if (Properties.Settings.Default.IM == "ON")
                {
                    this.Text = "検索データ自動取得システムＤＴ（壱邸モード）";
                }
                else if (Properties.Settings.Default.SFM == "ON")
                {
                    this.Text = "検索データ自動取得システムＤＴ（佐藤不動産モード）";
                }
                else
                {
                    this.Text = "検索データ自動取得システムＤＴ";
                }
                Btn_License.Visible = false;
            }

            // Error_Flg is set to "Err" and saved at this point, together with any new NK value
            // from the trial branch.
            Properties.Settings.Default.Error_Flg = "Err";
            Properties.Settings.Default.Save();

            //DBと名称データの整合性を取る。途中でErrorがあれば、全て空白にしてデータを抹消
            if (ResetKensakuName_for_DB() == false)
            {
                // A false result only shows this message and loading goes on. Slots cleared before
                // the failure stay cleared, because the method saves in its finally block.
                MessageBox.Show(this, "内部エラーが発生しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The custom mode "sei0727" adds V2 variants, giving six CSV3 modes instead of three.
            if (Properties.Settings.Default.CustumMode == "sei0727")
            {
                Cmb_CSV3_Mode.Items.Clear();
                Cmb_CSV3_Mode.Items.Add("リアルモード");
                Cmb_CSV3_Mode.Items.Add("リアルモードV2");
                Cmb_CSV3_Mode.Items.Add("拡張型モード");
                Cmb_CSV3_Mode.Items.Add("拡張型モードV2");
                Cmb_CSV3_Mode.Items.Add("＠モード");
                Cmb_CSV3_Mode.Items.Add("＠モードV2");
            }
            else
            {
                Cmb_CSV3_Mode.Items.Clear();
                Cmb_CSV3_Mode.Items.Add("リアルモード");
                Cmb_CSV3_Mode.Items.Add("拡張型モード");
                Cmb_CSV3_Mode.Items.Add("＠モード");
            }


            //Config保管データ取込み
            Txt_HTTP.Text = Properties.Settings.Default.naviGate;
            Txt_RiyousyaID.Text = Properties.Settings.Default.riyousyaId;
            Txt_Password.Text = Properties.Settings.Default.LoginPassword;

            Txt_csvPath1.Text = Properties.Settings.Default.csvPath1;
            Txt_csvPath2.Text = Properties.Settings.Default.csvPath2;
            Txt_csvPath3.Text = Properties.Settings.Default.csvPath3;
            Txt_csvPath4.Text = Properties.Settings.Default.csvPath4;
            // The item list is filled above first, so the saved mode text can match one of the
            // items.
            Cmb_CSV3_Mode.Text = Properties.Settings.Default.csv3_Mode;
            Txt_logPath.Text = Properties.Settings.Default.logPath;



            //検索条件名称の取込み
            if (Properties.Settings.Default.ZenShitei == "ON")
            {
                // In all-conditions mode the sixteen per-slot check boxes are disabled, though
                // their checked states are still loaded below.
                RBtn_Zenshitei.Checked = true;
                Chk1.Enabled = false;
                Chk2.Enabled = false;
                Chk3.Enabled = false;
                Chk4.Enabled = false;
                Chk5.Enabled = false;
                Chk6.Enabled = false;
                Chk7.Enabled = false;
                Chk8.Enabled = false;
                Chk9.Enabled = false;
                Chk10.Enabled = false;
                Chk11.Enabled = false;
                Chk12.Enabled = false;
                Chk13.Enabled = false;
                Chk14.Enabled = false;
                Chk15.Enabled = false;
                Chk16.Enabled = false;
            }
            else
            {
                // Individual mode enables the sixteen slot check boxes so each slot can be chosen.
                RBtn_Kobetsushitei.Checked = true;
                Chk1.Enabled = true;
                Chk2.Enabled = true;
                Chk3.Enabled = true;
                Chk4.Enabled = true;
                Chk5.Enabled = true;
                Chk6.Enabled = true;
                Chk7.Enabled = true;
                Chk8.Enabled = true;
                Chk9.Enabled = true;
                Chk10.Enabled = true;
                Chk11.Enabled = true;
                Chk12.Enabled = true;
                Chk13.Enabled = true;
                Chk14.Enabled = true;
                Chk15.Enabled = true;
                Chk16.Enabled = true;
            }

            // ResetKensakuName_for_DB has already blanked these names for slots with no database
            // row.
            Txt_NM1.Text = Properties.Settings.Default.kensaku_NM1;
            Txt_NM2.Text = Properties.Settings.Default.kensaku_NM2;
            Txt_NM3.Text = Properties.Settings.Default.kensaku_NM3;
            Txt_NM4.Text = Properties.Settings.Default.kensaku_NM4;
            Txt_NM5.Text = Properties.Settings.Default.kensaku_NM5;
            Txt_NM6.Text = Properties.Settings.Default.kensaku_NM6;
            Txt_NM7.Text = Properties.Settings.Default.kensaku_NM7;
            Txt_NM8.Text = Properties.Settings.Default.kensaku_NM8;
            Txt_NM9.Text = Properties.Settings.Default.kensaku_NM9;
            Txt_NM10.Text = Properties.Settings.Default.kensaku_NM10;
            Txt_NM11.Text = Properties.Settings.Default.kensaku_NM11;
            Txt_NM12.Text = Properties.Settings.Default.kensaku_NM12;
            Txt_NM13.Text = Properties.Settings.Default.kensaku_NM13;
            Txt_NM14.Text = Properties.Settings.Default.kensaku_NM14;
            Txt_NM15.Text = Properties.Settings.Default.kensaku_NM15;
            Txt_NM16.Text = Properties.Settings.Default.kensaku_NM16;

            // Only slots that hold a name become editable and reachable by Tab. Empty slots keep
            // whatever ReadOnly and TabStop the designer gave them.
            if (!string.IsNullOrEmpty(Txt_NM1.Text))
            {
                Txt_NM1.ReadOnly = false;
                Txt_NM1.TabStop = true;
            }
            if (!string.IsNullOrEmpty(Txt_NM2.Text))
            {
                Txt_NM2.ReadOnly = false;
                Txt_NM2.TabStop = true;
            }
            if (!string.IsNullOrEmpty(Txt_NM3.Text))
            {
                Txt_NM3.ReadOnly = false;
                Txt_NM3.TabStop = true;
            }
            if (!string.IsNullOrEmpty(Txt_NM4.Text))
            {
                Txt_NM4.ReadOnly = false;
                Txt_NM4.TabStop = true;
            }
            if (!string.IsNullOrEmpty(Txt_NM5.Text))
            {
                Txt_NM5.ReadOnly = false;
                Txt_NM5.TabStop = true;
            }
            if (!string.IsNullOrEmpty(Txt_NM6.Text))
            {
                Txt_NM6.ReadOnly = false;
                Txt_NM6.TabStop = true;
            }
            if (!string.IsNullOrEmpty(Txt_NM7.Text))
            {
                Txt_NM7.ReadOnly = false;
                Txt_NM7.TabStop = true;
            }
            if (!string.IsNullOrEmpty(Txt_NM8.Text))
            {
                Txt_NM8.ReadOnly = false;
                Txt_NM8.TabStop = true;
            }
            if (!string.IsNullOrEmpty(Txt_NM9.Text))
            {
                Txt_NM9.ReadOnly = false;
                Txt_NM9.TabStop = true;
            }
            if (!string.IsNullOrEmpty(Txt_NM10.Text))
            {
                Txt_NM10.ReadOnly = false;
                Txt_NM10.TabStop = true;
            }
            if (!string.IsNullOrEmpty(Txt_NM11.Text))
            {
                Txt_NM11.ReadOnly = false;
                Txt_NM11.TabStop = true;
            }
            if (!string.IsNullOrEmpty(Txt_NM12.Text))
            {
                Txt_NM12.ReadOnly = false;
                Txt_NM12.TabStop = true;
            }
            if (!string.IsNullOrEmpty(Txt_NM13.Text))
            {
                Txt_NM13.ReadOnly = false;
                Txt_NM13.TabStop = true;
            }
            if (!string.IsNullOrEmpty(Txt_NM14.Text))
            {
                Txt_NM14.ReadOnly = false;
                Txt_NM14.TabStop = true;
            }
            if (!string.IsNullOrEmpty(Txt_NM15.Text))
            {
                Txt_NM15.ReadOnly = false;
                Txt_NM15.TabStop = true;
            }
            if (!string.IsNullOrEmpty(Txt_NM16.Text))
            {
                Txt_NM16.ReadOnly = false;
                Txt_NM16.TabStop = true;
            }

            // Each slot box is checked only for an exact "ON". Slots cleared by the database check
            // were set to "OFF" and come out unchecked.
            if (Properties.Settings.Default.kensaku_CHK1 == "ON")
            {
                Chk1.Checked = true;
            }
            else
            {
                Chk1.Checked = false;
            }
            if (Properties.Settings.Default.kensaku_CHK2 == "ON")
            {
                Chk2.Checked = true;
            }
            else
            {
                Chk2.Checked = false;
            }
            if (Properties.Settings.Default.kensaku_CHK3 == "ON")
            {
                Chk3.Checked = true;
            }
            else
            {
                Chk3.Checked = false;
            }
            if (Properties.Settings.Default.kensaku_CHK4 == "ON")
            {
                Chk4.Checked = true;
            }
            else
            {
                Chk4.Checked = false;
            }
            if (Properties.Settings.Default.kensaku_CHK5 == "ON")
            {
                Chk5.Checked = true;
            }
            else
            {
                Chk5.Checked = false;
            }
            if (Properties.Settings.Default.kensaku_CHK6 == "ON")
            {
                Chk6.Checked = true;
            }
            else
            {
                Chk6.Checked = false;
            }
            if (Properties.Settings.Default.kensaku_CHK7 == "ON")
            {
                Chk7.Checked = true;
            }
            else
            {
                Chk7.Checked = false;
            }
            if (Properties.Settings.Default.kensaku_CHK8 == "ON")
            {
                Chk8.Checked = true;
            }
            else
            {
                Chk8.Checked = false;
            }
            if (Properties.Settings.Default.kensaku_CHK9 == "ON")
            {
                Chk9.Checked = true;
            }
            else
            {
                Chk9.Checked = false;
            }
            if (Properties.Settings.Default.kensaku_CHK10 == "ON")
            {
                Chk10.Checked = true;
            }
            else
            {
                Chk10.Checked = false;
            }
            if (Properties.Settings.Default.kensaku_CHK11 == "ON")
            {
                Chk11.Checked = true;
            }
            else
            {
                Chk11.Checked = false;
            }
            if (Properties.Settings.Default.kensaku_CHK12 == "ON")
            {
                Chk12.Checked = true;
            }
            else
            {
                Chk12.Checked = false;
            }
            if (Properties.Settings.Default.kensaku_CHK13 == "ON")
            {
                Chk13.Checked = true;
            }
            else
            {
                Chk13.Checked = false;
            }
            if (Properties.Settings.Default.kensaku_CHK14 == "ON")
            {
                Chk14.Checked = true;
            }
            else
            {
                Chk14.Checked = false;
            }
            if (Properties.Settings.Default.kensaku_CHK15 == "ON")
            {
                Chk15.Checked = true;
            }
            else
            {
                Chk15.Checked = false;
            }
            if (Properties.Settings.Default.kensaku_CHK16 == "ON")
            {
                Chk16.Checked = true;
            }
            else
            {
                Chk16.Checked = false;
            }
            //その他　チェック設定参照

            if (Properties.Settings.Default.No_Banchi == "ON")
            {
                // The output options below follow the same rule: an exact "ON" checks the box and
                // anything else clears it.
                Chk_No_Banchi.Checked = true;
            }
            else
            {
                Chk_No_Banchi.Checked = false;
            }
            if (Properties.Settings.Default.No_Todouhuken == "ON")
            {
                Chk_No_Todouhuken.Checked = true;
            }
            else
            {
                Chk_No_Todouhuken.Checked = false;
            }


            if (Properties.Settings.Default.No_Space == "ON")
            {
                Chk_No_Space.Checked = true;
            }
            else
            {
                Chk_No_Space.Checked = false;
            }
            if (Properties.Settings.Default.No_Header == "ON")
            {
                Chk_No_Header.Checked = true;
            }
            else
            {
                Chk_No_Header.Checked = false;
            }

            if (Properties.Settings.Default.Chk_Out_Folder == "ON")
            {
                Chk_Out_Folder.Checked = true;
            }
            else
            {
                Chk_Out_Folder.Checked = false;
            }

            if (Properties.Settings.Default.NO_CSV1CSV2 == "ON")
            {
                Chk_NO_CSV1CSV2.Checked = true;
            }
            else
            {
                Chk_NO_CSV1CSV2.Checked = false;
            }
            if (Properties.Settings.Default.NO_CSV4 == "ON")
            {
                Chk_NO_CSV4.Checked = true;
            }
            else
            {
                Chk_NO_CSV4.Checked = false;
            }

            if (Properties.Settings.Default.setsubi_hankaku == "ON")
            {
                Chk_setsubi_hankaku.Checked = true;
            }
            else
            {
                Chk_setsubi_hankaku.Checked = false;
            }
            if (Properties.Settings.Default.setsubi_no_kaigyou == "ON")
            {
                Chk_setsubi_no_kaigyou.Checked = true;
            }
            else
            {
                Chk_setsubi_no_kaigyou.Checked = false;
            }



            //マチ事設定参照
            trackBar1.Value = int.Parse(Properties.Settings.Default.Machijikan);
            // The wait time assigned to trackBar1 just before this line must parse as an integer
            // inside the track bar's Minimum to Maximum range, or the assignment throws; the same
            // holds for trackBar2 further down.
            txt_jyoken_jikko_kankaku.Text = Properties.Settings.Default.txt_jyoken_jikko_kankaku;

            //詳細画面設定参照
            if (Properties.Settings.Default.Chk_BuGaiyousyo == "ON")
            {
                // These reads come after the plugin trial check, so an expired trial has already
                // forced all three switches to "OFF".
                Chk_BuGaiyousyo.Checked = true;
            }
            else
            {
                Chk_BuGaiyousyo.Checked = false;
            }

            if (Properties.Settings.Default.Chk_Zumen == "ON")
            {
                Chk_Zumen.Checked = true;
            }
            else
            {
                Chk_Zumen.Checked = false;
            }

            if (Properties.Settings.Default.Chk_Gazou == "ON")
            {
                Chk_Gazou.Checked = true;
            }
            else
            {
                Chk_Gazou.Checked = false;
            }
            Txt_BuGaiyousyo_Path.Text = Properties.Settings.Default.Txt_BuGaiyousyo_Path;
            Txt_Zumen_Path.Text = Properties.Settings.Default.Txt_Zumen_Path;
            Txt_Gazou_Path.Text = Properties.Settings.Default.Txt_Gazou_Path;

            //取込処理区分
            switch (Properties.Settings.Default.Btn_KaiinKbn)
            {
                // An unknown or empty value falls to the default, which selects the first button;
                // the two switches below follow the same rule.
                case "1":
                    Btn_KaiinKbn1.Checked = true;
                    break;
                case "2":
                    Btn_KaiinKbn2.Checked = true;
                    break;
                case "3":
                    Btn_KaiinKbn3.Checked = true;
                    break;
                default:
                    Btn_KaiinKbn1.Checked = true;
                    break;
            }

            switch (Properties.Settings.Default.Btn_SyozaichiKbn)
            {
                case "1":
                    Btn_SyozaichiKbn1.Checked = true;
                    break;
                case "2":
                    Btn_SyozaichiKbn2.Checked = true;
                    break;
                default:
                    Btn_SyozaichiKbn1.Checked = true;
                    break;
            }

            switch (Properties.Settings.Default.Btn_PDF_Syori)
            {
                case "1":
                    Btn_PDF_Syori1.Checked = true;
                    break;
                case "2":
                    Btn_PDF_Syori2.Checked = true;
                    break;
                case "3":
                    Btn_PDF_Syori3.Checked = true;
                    break;
                default:
                    Btn_PDF_Syori1.Checked = true;
                    break;
            }




            //Downloadはマチ事
            trackBar2.Value = int.Parse(Properties.Settings.Default.DownLoad_Machijikan);

            //画面を表示したら、実行ボタンにFocusを合わせる。
            button1.Focus();

            // An empty user ID and password mean the first run. The form switches to registration,
            // disables groupBox1 and stops the timer.
            if (Properties.Settings.Default.riyousyaId == "" && Properties.Settings.Default.password == "")
            {
                //登録
                groupBox1.Enabled = false;
                button1.Text = "上記内容で登録する";
                button2.Visible = false;
                toolStripStatusLabel1.Text = "";
                timer1.Stop();
            }
            else
            {
                //参照
                groupBox1.Enabled = true;
                button1.Text = "上記内容で登録し、実行する";
                button2.Visible = true;
                // remain_time supplies the countdown seconds shown, formatted with no decimals.
                toolStripStatusLabel1.Text = "あと、" + remain_time.ToString("0") + "秒後に自動実行されます。";
                // A trial that has used up its launches disabled button1, so in that case the
                // timer does not start.
                if (button1.Enabled)
                {//ボタンが禁止されていなければ
                    timer1.Start(); //ボタンを起動する。
                }
            }

            ToolTip_Syokika();

            //自動実行機能が使えないユーザー
            if (Properties.Settings.Default.TimerKinou != "ON")
            {//自動実行禁止（ライセンス違反）
                button2.Visible = false;
                toolStripStatusLabel1.Text = "自動実行停止中";
                toolStripStatusLabel1.ForeColor = Color.Black;
                timer1.Stop();
            }

            //Mainte ON OFF設定
            if (Properties.Settings.Default.mainte_mode == "ON")
            {
                btn_mainte.Visible = true;
            }
            else
            {
                btn_mainte.Visible = false;
            }

            Txt_Version.Text = "Version " + Application.ProductVersion;

            // Only an exact "OFF" shows the registered text. A TM value that is neither "ON" nor
            // "OFF" gets the non-trial title above but the unregistered text here.
            if (Properties.Settings.Default.TM == "OFF")
            {
                Lbl_License.Text = "ご利用中のシステムは、ライセンス登録済です。";
            }
            else
            {
                Lbl_License.Text = "ご利用中のシステムは、ライセンスが未登録です。";
            }


            //---->ここから---ツール自体のバージョンアップ
            string url = "";

            try
            {
                // On failure the four fields are set to "error", so the payload still has six
                // fields, with "error" in the MAC position. Only mac_addr goes into the payload
                // below.
                if (get_computer_info() == false)
                {
                    pc_name = "error";
                    ip_addr = "error";
                    gw_addr = "error";
                    mac_addr = "error";
                }
                OperatingSystem os = Environment.OSVersion;
                string os_ver = os.Version.ToString();
                // Environment.Is64BitOperatingSystem reports on the OS, not the process, so a
                // 32-bit build running on 64-bit Windows still sends "64".
                string os_bit = "32";
                if (Environment.Is64BitOperatingSystem)
                    os_bit = "64";

                //Ver情報を記録
                string app_ver = Application.ProductVersion.ToString(); //Application version
                string TM_mode = Properties.Settings.Default.TM;
                string DTM_mode = Properties.Settings.Default.DTM;

                // Example: a MAC of 001122AABBCC on a 64-bit OS with TM "OFF" and DTM "ON" gives
                // six comma-separated fields: 001122AABBCC, the OS version, 64, the app version,
                // OFF, ON. PhysicalAddress.ToString gives hex digits without separators.
                string naiyou = mac_addr + "," + os_ver + "," + os_bit + "," + app_ver + "," + TM_mode + "," + DTM_mode;

                // Encrypt returns an empty string on any failure, and the query then becomes just
                // "?".
                string kono_edition = Encrypt(naiyou);
                string ne = Decrypt(kono_edition);
                string[] items = ne.Split(',');

                // The whole Base64 string becomes the query part of the update URL.
                url = "?" + kono_edition;



            }
            catch
            {
                // Any exception while gathering the information drops the query entirely.
                url = "";
            }


            // The update check is outside the try, so it runs on every load, with or without the
            // payload.
            AutoUpdaterDotNET.AutoUpdater.Start("https://evnenia.example/update_sw/ReinsKensakuDT2012/autoupdate.xml" + url);




        }

        /// <summary>
        /// Fills pc_name, ip_addr, gw_addr and mac_addr, preferring the first active adapter that
        /// has a non-link-local IPv4 address. It returns true once enumeration finishes, even if no
        /// adapter qualified, and false only on an exception.
        /// </summary>
        private bool get_computer_info()
        {
            bool bb = false;
            bool findflg = false;
            //意図  :PC情報を取得し、IPにより自ネットワークを判定する
            //引数  :なし
            //帰る値:OK         :true
            //               NG         :false
            pc_name = "";
            ip_addr = "";
            gw_addr = "";
            mac_addr = "";
            // The four fields were cleared just above, so an exception partway through leaves
            // partial values. The caller then overwrites them with "error".
            try
            {
                pc_name = Dns.GetHostName();
                NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();

                foreach (NetworkInterface adapter in adapters)
                {
                    // Skips adapters that are down, loopback or tunnel, and any whose name
                    // contains the Npcap loopback adapter text.
                    if (adapter.OperationalStatus == OperationalStatus.Up
                         &&
                        adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback
                         &&
                        adapter.NetworkInterfaceType != NetworkInterfaceType.Tunnel
                        &&
                        adapter.Name.IndexOf("Npcap Loopback Adapter") < 0 //仮想メートルかどうかの判定
                        )
                    {
                        IPInterfaceProperties properties = adapter.GetIPProperties();
                        UnicastIPAddressInformationCollection uniCast = properties.UnicastAddresses;

                        foreach (UnicastIPAddressInformation uni in uniCast)
                        {
                            // ip_addr is overwritten for each unicast address. If no qualifying
                            // IPv4 address turns up, it ends as the last address of the last
                            // adapter checked, which may be IPv6.
                            ip_addr = uni.Address.ToString();
                            if (uni.Address.AddressFamily == AddressFamily.InterNetwork)
                            {//IPv4アドレスの場合
                                // 169.254.x.x is the IPv4 link-local range, assigned when no DHCP
                                // lease is obtained; such an address does not count as found.
                                if (ip_addr.StartsWith("169.254.") == false) //Lunk選択ネットワーク
                                {
                                    findflg = true;
                                    break;
                                }
                            }
                        }

                        GatewayIPAddressInformationCollection gateway = properties.GatewayAddresses;
                        // Takes only the first gateway of the adapter. With none, gw_addr keeps
                        // the previous adapter's value or stays empty.
                        foreach (GatewayIPAddressInformation info in gateway)
                        {
                            gw_addr = info.Address.ToString();
                            break;
                        }

                        PhysicalAddress address = adapter.GetPhysicalAddress();
                        // The MAC comes from the current adapter even when it had no qualifying
                        // IPv4 address, and later adapters overwrite it.
                        mac_addr = address.ToString();

                        // Stopping here keeps the IP address, gateway and MAC from the same
                        // adapter once a usable IPv4 address is found.
                        if (findflg == true) { break; }
                    }
                }
                bb = true;
                return bb;
            }
            catch (System.Exception ex)
            {
                // The error is shown to the user from inside the Load handler, and then false is
                // returned.
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return bb;
            }
        }
        /// <summary>
        /// Encrypts text with AES in CBC mode with PKCS7 padding and returns Base64. The text is
        /// encoded as UTF-16 (Encoding.Unicode), and the key and IV are the UTF-8 bytes of AesKey
        /// and AesIV. The IV must be 16 bytes to match the 128-bit block. A key or IV of an invalid
        /// length makes its setter throw, and any exception returns an empty string.
        /// </summary>
        private string Encrypt(string text)
        {
            try
            {
                var encryptor = new System.Security.Cryptography.AesCryptoServiceProvider();
                encryptor.BlockSize = 128;
                encryptor.KeySize = 128;
                encryptor.IV = System.Text.Encoding.UTF8.GetBytes(AesIV);
                encryptor.Key = System.Text.Encoding.UTF8.GetBytes(AesKey);
                encryptor.Mode = System.Security.Cryptography.CipherMode.CBC;
                encryptor.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
                // Example: "AB" is 4 bytes in UTF-16. PKCS7 pads it to one 16-byte block, which
                // gives 24 Base64 characters.
                var bytes = System.Text.Encoding.Unicode.GetBytes(text);
                using (var encryptTransform = encryptor.CreateEncryptor())
                {
                    var encryptedBytes = encryptTransform.TransformFinalBlock(bytes, 0, bytes.Length);
                    return System.Convert.ToBase64String(encryptedBytes);
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Reverses Encrypt. The key, IV, mode, padding and UTF-16 decoding must match Encrypt
        /// exactly, or the text will not come back. Malformed Base64, a wrong key or bad padding
        /// all return an empty string.
        /// </summary>
        private string Decrypt(string text)
        {
            try
            {
                var decryptor = new System.Security.Cryptography.AesCryptoServiceProvider();
                decryptor.BlockSize = 128;
                decryptor.KeySize = 128;
                decryptor.IV = System.Text.Encoding.UTF8.GetBytes(AesIV);
                decryptor.Key = System.Text.Encoding.UTF8.GetBytes(AesKey);
                decryptor.Mode = System.Security.Cryptography.CipherMode.CBC;
                decryptor.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
                var bytes = System.Convert.FromBase64String(text);
                using (var decryptTransform = decryptor.CreateDecryptor())
                {
                    var decryptedBytes = decryptTransform.TransformFinalBlock(bytes, 0, bytes.Length);
                    return System.Text.Encoding.Unicode.GetString(decryptedBytes);
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// For each of the sixteen slots, looks for a JyoukenHozon row with idx 0 and KJ_idx equal
        /// to the slot number. When no row exists, the slot's saved name is blanked and its check
        /// switch is set to "OFF". Returns false if any step throws.
        /// </summary>
        private bool ResetKensakuName_for_DB()
        {
            //DBと名称データの整合性を取る。途中でErrorがあれば、全て空白にしてデータを抹消
            bool result = false;
            // AppData holds the connection string for the SQL Server Compact database.
            SqlCeConnection c1 = new SqlCeConnection(Properties.Settings.Default.AppData);
            SqlCeCommand cmd = null;

            try
            {
                //***DB検索
                for (int iNo = 1; iNo <= 16; iNo++)
                {

                    // A new command is built for each slot, and the connection is opened and
                    // closed around each single query.
                    cmd = new SqlCeCommand("SELECT KJ_idx FROM JyoukenHozon WHERE idx = 0 AND KJ_idx = @kj_idx", c1);
                    cmd.Parameters.AddWithValue("@kj_idx", iNo);
                    cmd.Connection.Open();
                    // ExecuteScalar returns null when no row matches, and that is the case that
                    // clears the slot.
                    Object test = cmd.ExecuteScalar();
                    c1.Close();

                    // When a row exists, the slot's settings are left untouched.
                    if (test != null)
                    {
                    }
                    else
                    {
                        // Example: with no row for KJ_idx 5, kensaku_NM5 becomes "" and
                        // kensaku_CHK5 becomes "OFF".
                        switch (iNo)
                        {
                            case 1:
                                Properties.Settings.Default.kensaku_NM1 = "";
                                Properties.Settings.Default.kensaku_CHK1 = "OFF";
                                break;
                            case 2:
                                Properties.Settings.Default.kensaku_NM2 = "";
                                Properties.Settings.Default.kensaku_CHK2 = "OFF";
                                break;
                            case 3:
                                Properties.Settings.Default.kensaku_NM3 = "";
                                Properties.Settings.Default.kensaku_CHK3 = "OFF";
                                break;
                            case 4:
                                Properties.Settings.Default.kensaku_NM4 = "";
                                Properties.Settings.Default.kensaku_CHK4 = "OFF";
                                break;
                            case 5:
                                Properties.Settings.Default.kensaku_NM5 = "";
                                Properties.Settings.Default.kensaku_CHK5 = "OFF";
                                break;
                            case 6:
                                Properties.Settings.Default.kensaku_NM6 = "";
                                Properties.Settings.Default.kensaku_CHK6 = "OFF";
                                break;
                            case 7:
                                Properties.Settings.Default.kensaku_NM7 = "";
                                Properties.Settings.Default.kensaku_CHK7 = "OFF";
                                break;
                            case 8:
                                Properties.Settings.Default.kensaku_NM8 = "";
                                Properties.Settings.Default.kensaku_CHK8 = "OFF";
                                break;
                            case 9:
                                Properties.Settings.Default.kensaku_NM9 = "";
                                Properties.Settings.Default.kensaku_CHK9 = "OFF";
                                break;
                            case 10:
                                Properties.Settings.Default.kensaku_NM10 = "";
                                Properties.Settings.Default.kensaku_CHK10 = "OFF";
                                break;
                            case 11:
                                Properties.Settings.Default.kensaku_NM11 = "";
                                Properties.Settings.Default.kensaku_CHK11 = "OFF";
                                break;
                            case 12:
                                Properties.Settings.Default.kensaku_NM12 = "";
                                Properties.Settings.Default.kensaku_CHK12 = "OFF";
                                break;
                            case 13:
                                Properties.Settings.Default.kensaku_NM13 = "";
                                Properties.Settings.Default.kensaku_CHK13 = "OFF";
                                break;
                            case 14:
                                Properties.Settings.Default.kensaku_NM14 = "";
                                Properties.Settings.Default.kensaku_CHK14 = "OFF";
                                break;
                            case 15:
                                Properties.Settings.Default.kensaku_NM15 = "";
                                Properties.Settings.Default.kensaku_CHK15 = "OFF";
                                break;
                            case 16:
                                Properties.Settings.Default.kensaku_NM16 = "";
                                Properties.Settings.Default.kensaku_CHK16 = "OFF";
                                break;
                        }
                    }
                }
                result = true;
            }
            catch
            {
                // On failure, slots handled before the exception stay changed and later slots are
                // not checked.
                result = false;
            }
            finally
            {
                //***Finally処理
                c1.Close();
                // Save runs in finally, so any slots cleared are persisted whether or not a query
                // failed.
                Properties.Settings.Default.Save();
            }

            return result;
        }

    }

}
