/*
 * Shows the start-up menu form where the user enters login details, output paths and up to sixteen
 * search keywords, and starts a run either from the confirm button or when a countdown timer runs
 * out. Both start paths do the same steps: stop the timer, validate with inp_check, write every
 * control value into Properties.Settings through app_Setting, and then derive the static
 * jikkou_KJ_idx flags from those saved settings. They then set fclose_status and close the form.
 * The two static fields are the state that survives the form. inp_error is the shared failure
 * path: it shows the message, brings the offending control's tab forward and returns false.
 */
using System;
using System.Windows.Forms;

namespace ReinsKensaku2011
{
    /// <summary>
    /// スタート時のメニュー画面
    /// </summary>
    public partial class Frm_Start : Form
    {
        /// <summary>
        /// One flag per search condition, read back through the static field once the form is gone.
        /// Slots 1 to 16 match kensaku_NM1..16 and Chk1..16, and 1 means that condition runs. Slot
        /// 0 is never written here, so it keeps its default of 0.
        /// </summary>
        public static int[] jikkou_KJ_idx = new int[17];
        /// <summary>
        /// Becomes true only when a run is started by button1_Click or timer1_Tick. Nothing here
        /// sets it back to false, and because it is static, a value from an earlier run stays until
        /// other code changes it.
        /// </summary>
        public static bool fclose_status;

        /// <summary>
        /// Counts down once per timer tick; with a start value of 10, the label shows 10 down to 0
        /// before the automatic run begins.
        /// </summary>
        private int remain_time = 10; //自動実行までの秒数
        private int mainte_count = 0; //メンテナンスモード切替のクリック数
        private string pc_name, ip_addr, gw_addr, mac_addr;
        //バージョンアップ問合せの暗号鍵（AES-128、UTF-8で16バイト）
        private const string AesKey = "ReinsKensaku2011";
        private const string AesIV = "KensakuDataDT_IV";

        public Frm_Start()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 確定ボタンクリック時のイベント処理
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Stops the countdown first, so a tick cannot start a second run while this one
            // validates and closes. If validation then fails, the timer is not restarted and the
            // form waits for the user.
            this.timer1.Stop();
            //入力チェック
            if (inp_check(0) == false) return;

            //入力内容をXMLファイルに出力する
            app_Setting(0);
            // The flags are read from Properties.Settings rather than from the controls, so
            // app_Setting(0) must run first; without it they would reflect the previous save. In
            // the all-keywords mode, a slot is 1 when its keyword text is not empty, whatever its
            // checkbox says. For example, Txt_NM3 = "x" with Chk3 unchecked gives slot 3 = 1.
            if (Properties.Settings.Default.ZenShitei == "ON")
            {
                if (Properties.Settings.Default.kensaku_NM1 != "")
                {
                    jikkou_KJ_idx[1] = 1;
                } else {
                    jikkou_KJ_idx[1] = 0;
                }
                if (Properties.Settings.Default.kensaku_NM2 != "")
                {
                    jikkou_KJ_idx[2] = 1;
                } else {
                    jikkou_KJ_idx[2] = 0;
                }
                if (Properties.Settings.Default.kensaku_NM3 != "")
                {
                    jikkou_KJ_idx[3] = 1;
                } else {
                    jikkou_KJ_idx[3] = 0;
                }
                if (Properties.Settings.Default.kensaku_NM4 != "")
                {
                    jikkou_KJ_idx[4] = 1;
                } else {
                    jikkou_KJ_idx[4] = 0;
                }
                if (Properties.Settings.Default.kensaku_NM5 != "")
                {
                    jikkou_KJ_idx[5] = 1;
                } else {
                    jikkou_KJ_idx[5] = 0;
                }
                if (Properties.Settings.Default.kensaku_NM6 != "")
                {
                    jikkou_KJ_idx[6] = 1;
                } else {
                    jikkou_KJ_idx[6] = 0;
                }
                if (Properties.Settings.Default.kensaku_NM7 != "")
                {
                    jikkou_KJ_idx[7] = 1;
                } else {
                    jikkou_KJ_idx[7] = 0;
                }
                if (Properties.Settings.Default.kensaku_NM8 != "")
                {
                    jikkou_KJ_idx[8] = 1;
                } else {
                    jikkou_KJ_idx[8] = 0;
                }
                if (Properties.Settings.Default.kensaku_NM9 != "")
                {
                    jikkou_KJ_idx[9] = 1;
                } else {
                    jikkou_KJ_idx[9] = 0;
                }
                if (Properties.Settings.Default.kensaku_NM10 != "")
                {
                    jikkou_KJ_idx[10] = 1;
                } else {
                    jikkou_KJ_idx[10] = 0;
                }
                if (Properties.Settings.Default.kensaku_NM11 != "")
                {
                    jikkou_KJ_idx[11] = 1;
                } else {
                    jikkou_KJ_idx[11] = 0;
                }
                if (Properties.Settings.Default.kensaku_NM12 != "")
                {
                    jikkou_KJ_idx[12] = 1;
                } else {
                    jikkou_KJ_idx[12] = 0;
                }
                if (Properties.Settings.Default.kensaku_NM13 != "")
                {
                    jikkou_KJ_idx[13] = 1;
                } else {
                    jikkou_KJ_idx[13] = 0;
                }
                if (Properties.Settings.Default.kensaku_NM14 != "")
                {
                    jikkou_KJ_idx[14] = 1;
                } else {
                    jikkou_KJ_idx[14] = 0;
                }
                if (Properties.Settings.Default.kensaku_NM15 != "")
                {
                    jikkou_KJ_idx[15] = 1;
                } else {
                    jikkou_KJ_idx[15] = 0;
                }
                if (Properties.Settings.Default.kensaku_NM16 != "")
                {
                    jikkou_KJ_idx[16] = 1;
                } else {
                    jikkou_KJ_idx[16] = 0;
                }
            } else {
                // In the checkbox mode, only the saved "ON"/"OFF" value counts and the keyword
                // text is ignored. For example, Chk5 checked with Txt_NM5 empty still gives slot 5
                // = 1.
                if (Properties.Settings.Default.kensaku_CHK1 == "ON")
                {
                    jikkou_KJ_idx[1] = 1;
                } else {
                    jikkou_KJ_idx[1] = 0;
                }
                if (Properties.Settings.Default.kensaku_CHK2 == "ON")
                {
                    jikkou_KJ_idx[2] = 1;
                } else {
                    jikkou_KJ_idx[2] = 0;
                }
                if (Properties.Settings.Default.kensaku_CHK3 == "ON")
                {
                    jikkou_KJ_idx[3] = 1;
                } else {
                    jikkou_KJ_idx[3] = 0;
                }
                if (Properties.Settings.Default.kensaku_CHK4 == "ON")
                {
                    jikkou_KJ_idx[4] = 1;
                } else {
                    jikkou_KJ_idx[4] = 0;
                }
                if (Properties.Settings.Default.kensaku_CHK5 == "ON")
                {
                    jikkou_KJ_idx[5] = 1;
                } else {
                    jikkou_KJ_idx[5] = 0;
                }
                if (Properties.Settings.Default.kensaku_CHK6 == "ON")
                {
                    jikkou_KJ_idx[6] = 1;
                } else {
                    jikkou_KJ_idx[6] = 0;
                }
                if (Properties.Settings.Default.kensaku_CHK7 == "ON")
                {
                    jikkou_KJ_idx[7] = 1;
                } else {
                    jikkou_KJ_idx[7] = 0;
                }
                if (Properties.Settings.Default.kensaku_CHK8 == "ON")
                {
                    jikkou_KJ_idx[8] = 1;
                } else {
                    jikkou_KJ_idx[8] = 0;
                }
                if (Properties.Settings.Default.kensaku_CHK9 == "ON")
                {
                    jikkou_KJ_idx[9] = 1;
                } else {
                    jikkou_KJ_idx[9] = 0;
                }
                if (Properties.Settings.Default.kensaku_CHK10 == "ON")
                {
                    jikkou_KJ_idx[10] = 1;
                } else {
                    jikkou_KJ_idx[10] = 0;
                }
                if (Properties.Settings.Default.kensaku_CHK11 == "ON")
                {
                    jikkou_KJ_idx[11] = 1;
                } else {
                    jikkou_KJ_idx[11] = 0;
                }
                if (Properties.Settings.Default.kensaku_CHK12 == "ON")
                {
                    jikkou_KJ_idx[12] = 1;
                } else {
                    jikkou_KJ_idx[12] = 0;
                }
                if (Properties.Settings.Default.kensaku_CHK13 == "ON")
                {
                    jikkou_KJ_idx[13] = 1;
                } else {
                    jikkou_KJ_idx[13] = 0;
                }
                if (Properties.Settings.Default.kensaku_CHK14 == "ON")
                {
                    jikkou_KJ_idx[14] = 1;
                } else {
                    jikkou_KJ_idx[14] = 0;
                }
                if (Properties.Settings.Default.kensaku_CHK15 == "ON")
                {
                    jikkou_KJ_idx[15] = 1;
                } else {
                    jikkou_KJ_idx[15] = 0;
                }
                if (Properties.Settings.Default.kensaku_CHK16 == "ON")
                {
                    jikkou_KJ_idx[16] = 1;
                } else {
                    jikkou_KJ_idx[16] = 0;
                }
            }
            // The flag is set before Close so that it is already true by the time the form's
            // closing handlers run.
            fclose_status = true;
            this.Close();
        }

        // 指定時間後、自動実行されるタイマー
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The label shows the current count before it is decremented. Starting from 10, ticks
            // show 10, 9, … 0, and the tick that shows 0 drops the count to -1 and starts the run,
            // so it takes 11 ticks in total.
            this.toolStripStatusLabel1.Text = "あと、" + this.remain_time.ToString("0") + "秒後に自動実行されます。";

            this.remain_time--;
            // The check is < 0, not <= 0, so the "0 seconds" message stays visible for one full
            // interval before the run starts.
            if (this.remain_time < 0)
            {
                // Stops the timer before validating; if inp_check fails, the method returns with
                // the timer stopped and the countdown does not resume.
                this.timer1.Stop();
                //入力チェック
                if (inp_check(0) == false) return;

                //入力内容をXMLファイルに出力する
                app_Setting(0);
                // Same mapping as in button1_Click, copied step for step. A change to how slots
                // are derived has to be made in both places, or manual and automatic runs will
                // select different conditions.
                if (Properties.Settings.Default.ZenShitei == "ON")
                {
                    if (Properties.Settings.Default.kensaku_NM1 != "")
                    {
                        jikkou_KJ_idx[1] = 1;
                    } else {
                        jikkou_KJ_idx[1] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_NM2 != "")
                    {
                        jikkou_KJ_idx[2] = 1;
                    } else {
                        jikkou_KJ_idx[2] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_NM3 != "")
                    {
                        jikkou_KJ_idx[3] = 1;
                    } else {
                        jikkou_KJ_idx[3] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_NM4 != "")
                    {
                        jikkou_KJ_idx[4] = 1;
                    } else {
                        jikkou_KJ_idx[4] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_NM5 != "")
                    {
                        jikkou_KJ_idx[5] = 1;
                    } else {
                        jikkou_KJ_idx[5] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_NM6 != "")
                    {
                        jikkou_KJ_idx[6] = 1;
                    } else {
                        jikkou_KJ_idx[6] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_NM7 != "")
                    {
                        jikkou_KJ_idx[7] = 1;
                    } else {
                        jikkou_KJ_idx[7] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_NM8 != "")
                    {
                        jikkou_KJ_idx[8] = 1;
                    } else {
                        jikkou_KJ_idx[8] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_NM9 != "")
                    {
                        jikkou_KJ_idx[9] = 1;
                    } else {
                        jikkou_KJ_idx[9] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_NM10 != "")
                    {
                        jikkou_KJ_idx[10] = 1;
                    } else {
                        jikkou_KJ_idx[10] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_NM11 != "")
                    {
                        jikkou_KJ_idx[11] = 1;
                    } else {
                        jikkou_KJ_idx[11] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_NM12 != "")
                    {
                        jikkou_KJ_idx[12] = 1;
                    } else {
                        jikkou_KJ_idx[12] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_NM13 != "")
                    {
                        jikkou_KJ_idx[13] = 1;
                    } else {
                        jikkou_KJ_idx[13] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_NM14 != "")
                    {
                        jikkou_KJ_idx[14] = 1;
                    } else {
                        jikkou_KJ_idx[14] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_NM15 != "")
                    {
                        jikkou_KJ_idx[15] = 1;
                    } else {
                        jikkou_KJ_idx[15] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_NM16 != "")
                    {
                        jikkou_KJ_idx[16] = 1;
                    } else {
                        jikkou_KJ_idx[16] = 0;
                    }
                } else {
                    if (Properties.Settings.Default.kensaku_CHK1 == "ON")
                    {
                        jikkou_KJ_idx[1] = 1;
                    } else {
                        jikkou_KJ_idx[1] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_CHK2 == "ON")
                    {
                        jikkou_KJ_idx[2] = 1;
                    } else {
                        jikkou_KJ_idx[2] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_CHK3 == "ON")
                    {
                        jikkou_KJ_idx[3] = 1;
                    } else {
                        jikkou_KJ_idx[3] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_CHK4 == "ON")
                    {
                        jikkou_KJ_idx[4] = 1;
                    } else {
                        jikkou_KJ_idx[4] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_CHK5 == "ON")
                    {
                        jikkou_KJ_idx[5] = 1;
                    } else {
                        jikkou_KJ_idx[5] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_CHK6 == "ON")
                    {
                        jikkou_KJ_idx[6] = 1;
                    } else {
                        jikkou_KJ_idx[6] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_CHK7 == "ON")
                    {
                        jikkou_KJ_idx[7] = 1;
                    } else {
                        jikkou_KJ_idx[7] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_CHK8 == "ON")
                    {
                        jikkou_KJ_idx[8] = 1;
                    } else {
                        jikkou_KJ_idx[8] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_CHK9 == "ON")
                    {
                        jikkou_KJ_idx[9] = 1;
                    } else {
                        jikkou_KJ_idx[9] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_CHK10 == "ON")
                    {
                        jikkou_KJ_idx[10] = 1;
                    } else {
                        jikkou_KJ_idx[10] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_CHK11 == "ON")
                    {
                        jikkou_KJ_idx[11] = 1;
                    } else {
                        jikkou_KJ_idx[11] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_CHK12 == "ON")
                    {
                        jikkou_KJ_idx[12] = 1;
                    } else {
                        jikkou_KJ_idx[12] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_CHK13 == "ON")
                    {
                        jikkou_KJ_idx[13] = 1;
                    } else {
                        jikkou_KJ_idx[13] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_CHK14 == "ON")
                    {
                        jikkou_KJ_idx[14] = 1;
                    } else {
                        jikkou_KJ_idx[14] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_CHK15 == "ON")
                    {
                        jikkou_KJ_idx[15] = 1;
                    } else {
                        jikkou_KJ_idx[15] = 0;
                    }
                    if (Properties.Settings.Default.kensaku_CHK16 == "ON")
                    {
                        jikkou_KJ_idx[16] = 1;
                    } else {
                        jikkou_KJ_idx[16] = 0;
                    }
                }
                // As on the button path, the flag is set before Close; the form only closes when
                // validation has passed.
                fclose_status = true;
                this.Close();
            }
        }

        /// <summary>
        /// 入力内容をアプリケーション設定に書き込んで保存する
        /// 「mode」は呼び出し場所のバリエーションで、
        /// 0の場合は「Frm_Start.cs」から呼び出されていることを示す。
        /// </summary>
        private void app_Setting(int mode)
        {
            // Mode 0 and mode 1 share this block: the login URL, user ID, password, the four CSV
            // paths, the CSV3 mode and the log path. Text is stored exactly as entered, with no
            // trimming.
            if (mode == 0 || mode == 1)
            {
                //このアプリケーション設定項目の「naviGate」に認証画面URLを設定する
                Properties.Settings.Default.naviGate = Txt_HTTP.Text;
                // The password is stored in the user settings encrypted for this user (LoginPassword).
                Properties.Settings.Default.riyousyaId = Txt_RiyousyaID.Text;
                Properties.Settings.Default.LoginPassword = Txt_Password.Text;
                Properties.Settings.Default.csvPath1 = Txt_csvPath1.Text;
                Properties.Settings.Default.csvPath2 = Txt_csvPath2.Text;
                Properties.Settings.Default.csvPath3 = Txt_csvPath3.Text;
                Properties.Settings.Default.csvPath4 = Txt_csvPath4.Text;
                Properties.Settings.Default.csv3_Mode = Cmb_CSV3_Mode.Text;
                Properties.Settings.Default.logPath = Txt_logPath.Text;
            }
            // Only mode 0 saves search keywords, checkbox options, download settings and slider
            // values. A mode 1 call leaves all of these at their earlier saved values.
            if (mode == 0)
            { //Frm_Start.csのみで処理する
                //全指定で検索ラジオボタン
                if (RBtn_Zenshitei.Checked)
                {
                    // Every on/off option is stored as the string "ON" or "OFF" rather than a
                    // bool. The start paths compare against "ON" exactly, so any other value
                    // counts as off.
                    Properties.Settings.Default.ZenShitei = "ON";
                }
                else
                {
                    Properties.Settings.Default.ZenShitei = "OFF";
                }

                //キーワードテキスト
                Properties.Settings.Default.kensaku_NM1 = Txt_NM1.Text;
                // Each keyword box N is saved to kensaku_NMN. An empty box stores "", which is
                // what marks slot N off in the all-keywords mode.
                Properties.Settings.Default.kensaku_NM2 = Txt_NM2.Text;
                Properties.Settings.Default.kensaku_NM3 = Txt_NM3.Text;
                Properties.Settings.Default.kensaku_NM4 = Txt_NM4.Text;
                Properties.Settings.Default.kensaku_NM5 = Txt_NM5.Text;
                Properties.Settings.Default.kensaku_NM6 = Txt_NM6.Text;
                Properties.Settings.Default.kensaku_NM7 = Txt_NM7.Text;
                Properties.Settings.Default.kensaku_NM8 = Txt_NM8.Text;
                Properties.Settings.Default.kensaku_NM9 = Txt_NM9.Text;
                Properties.Settings.Default.kensaku_NM10 = Txt_NM10.Text;
                Properties.Settings.Default.kensaku_NM11 = Txt_NM11.Text;
                Properties.Settings.Default.kensaku_NM12 = Txt_NM12.Text;
                Properties.Settings.Default.kensaku_NM13 = Txt_NM13.Text;
                Properties.Settings.Default.kensaku_NM14 = Txt_NM14.Text;
                Properties.Settings.Default.kensaku_NM15 = Txt_NM15.Text;
                Properties.Settings.Default.kensaku_NM16 = Txt_NM16.Text;

                //キーワードチェック
                if (Chk1.Checked)
                {
                    // Chk1..Chk16 map one to one onto kensaku_CHK1..16, and these are the values
                    // the checkbox mode reads back.
                    Properties.Settings.Default.kensaku_CHK1 = "ON";
                }
                else
                {
                    Properties.Settings.Default.kensaku_CHK1 = "OFF";
                }
                if (Chk2.Checked)
                {
                    Properties.Settings.Default.kensaku_CHK2 = "ON";
                }
                else
                {
                    Properties.Settings.Default.kensaku_CHK2 = "OFF";
                }
                if (Chk3.Checked)
                {
                    Properties.Settings.Default.kensaku_CHK3 = "ON";
                }
                else
                {
                    Properties.Settings.Default.kensaku_CHK3 = "OFF";
                }
                if (Chk4.Checked)
                {
                    Properties.Settings.Default.kensaku_CHK4 = "ON";
                }
                else
                {
                    Properties.Settings.Default.kensaku_CHK4 = "OFF";
                }
                if (Chk5.Checked)
                {
                    Properties.Settings.Default.kensaku_CHK5 = "ON";
                }
                else
                {
                    Properties.Settings.Default.kensaku_CHK5 = "OFF";
                }
                if (Chk6.Checked)
                {
                    Properties.Settings.Default.kensaku_CHK6 = "ON";
                }
                else
                {
                    Properties.Settings.Default.kensaku_CHK6 = "OFF";
                }
                if (Chk7.Checked)
                {
                    Properties.Settings.Default.kensaku_CHK7 = "ON";
                }
                else
                {
                    Properties.Settings.Default.kensaku_CHK7 = "OFF";
                }
                if (Chk8.Checked)
                {
                    Properties.Settings.Default.kensaku_CHK8 = "ON";
                }
                else
                {
                    Properties.Settings.Default.kensaku_CHK8 = "OFF";
                }
                if (Chk9.Checked)
                {
                    Properties.Settings.Default.kensaku_CHK9 = "ON";
                }
                else
                {
                    Properties.Settings.Default.kensaku_CHK9 = "OFF";
                }
                if (Chk10.Checked)
                {
                    Properties.Settings.Default.kensaku_CHK10 = "ON";
                }
                else
                {
                    Properties.Settings.Default.kensaku_CHK10 = "OFF";
                }
                if (Chk11.Checked)
                {
                    Properties.Settings.Default.kensaku_CHK11 = "ON";
                }
                else
                {
                    Properties.Settings.Default.kensaku_CHK11 = "OFF";
                }
                if (Chk12.Checked)
                {
                    Properties.Settings.Default.kensaku_CHK12 = "ON";
                }
                else
                {
                    Properties.Settings.Default.kensaku_CHK12 = "OFF";
                }
                if (Chk13.Checked)
                {
                    Properties.Settings.Default.kensaku_CHK13 = "ON";
                }
                else
                {
                    Properties.Settings.Default.kensaku_CHK13 = "OFF";
                }
                if (Chk14.Checked)
                {
                    Properties.Settings.Default.kensaku_CHK14 = "ON";
                }
                else
                {
                    Properties.Settings.Default.kensaku_CHK14 = "OFF";
                }
                if (Chk15.Checked)
                {
                    Properties.Settings.Default.kensaku_CHK15 = "ON";
                }
                else
                {
                    Properties.Settings.Default.kensaku_CHK15 = "OFF";
                }
                if (Chk16.Checked)
                {
                    Properties.Settings.Default.kensaku_CHK16 = "ON";
                }
                else
                {
                    Properties.Settings.Default.kensaku_CHK16 = "OFF";
                }

                //物件CSVToExcelタブ
                if (Chk_No_Banchi.Checked)
                {
                    // Options for the CSV-to-Excel tab; each checkbox becomes "ON" or "OFF" under
                    // a setting of its own name.
                    Properties.Settings.Default.No_Banchi = "ON";
                }
                else
                {
                    Properties.Settings.Default.No_Banchi = "OFF";
                }
                if (Chk_No_Todouhuken.Checked)
                {
                    Properties.Settings.Default.No_Todouhuken = "ON";
                }
                else
                {
                    Properties.Settings.Default.No_Todouhuken = "OFF";
                }
                if (Chk_No_Space.Checked)
                {
                    Properties.Settings.Default.No_Space = "ON";
                }
                else
                {
                    Properties.Settings.Default.No_Space = "OFF";
                }
                if (Chk_No_Header.Checked)
                {
                    Properties.Settings.Default.No_Header = "ON";
                }
                else
                {
                    Properties.Settings.Default.No_Header = "OFF";
                }
                // Chk_Out_Folder is also checked in inp_check mode 0, where it requires the CSV3
                // path to be an existing folder.
                if (Chk_Out_Folder.Checked)
                {
                    Properties.Settings.Default.Chk_Out_Folder = "ON";
                }
                else
                {
                    Properties.Settings.Default.Chk_Out_Folder = "OFF";
                }

                //その他タブ
                if (Chk_NO_CSV1CSV2.Checked)
                {
                    Properties.Settings.Default.NO_CSV1CSV2 = "ON";
                }
                else
                {
                    Properties.Settings.Default.NO_CSV1CSV2 = "OFF";
                }
                if (Chk_NO_CSV4.Checked)
                {
                    Properties.Settings.Default.NO_CSV4 = "ON";
                }
                else
                {
                    Properties.Settings.Default.NO_CSV4 = "OFF";
                }
                if (Chk_setsubi_hankaku.Checked)
                {
                    Properties.Settings.Default.setsubi_hankaku = "ON";
                }
                else
                {
                    Properties.Settings.Default.setsubi_hankaku = "OFF";
                }
                if (Chk_setsubi_no_kaigyou.Checked)
                {
                    Properties.Settings.Default.setsubi_no_kaigyou = "ON";
                }
                else
                {
                    Properties.Settings.Default.setsubi_no_kaigyou = "OFF";
                }
                // Slider positions are stored as decimal strings, for example a value of 3 is
                // stored as "3". The interval text is stored raw, after inp_check mode 0 has
                // confirmed it parses as an int.
                Properties.Settings.Default.Machijikan = this.trackBar1.Value.ToString();
                Properties.Settings.Default.txt_jyoken_jikko_kankaku = this.txt_jyoken_jikko_kankaku.Text;
            
                //図面等ダウンロードタブ
                if (Chk_BuGaiyousyo.Checked)
                {
                    Properties.Settings.Default.Chk_BuGaiyousyo = "ON";
                }
                else
                {
                    Properties.Settings.Default.Chk_BuGaiyousyo = "OFF";
                }
                // The path is saved even when Chk_BuGaiyousyo is off. Validation only requires it
                // when the box is checked.
                Properties.Settings.Default.Txt_BuGaiyousyo_Path = Txt_BuGaiyousyo_Path.Text;
                // The first checked radio button wins, and if none is checked the value falls back
                // to "1", so the setting is always "1", "2" or "3".
                if (Btn_KaiinKbn1.Checked)
                {
                    Properties.Settings.Default.Btn_KaiinKbn = "1";
                }
                else if (Btn_KaiinKbn2.Checked)
                {
                    Properties.Settings.Default.Btn_KaiinKbn = "2";
                }
                else if (Btn_KaiinKbn3.Checked)
                {
                    Properties.Settings.Default.Btn_KaiinKbn = "3";
                }
                else
                {
                    Properties.Settings.Default.Btn_KaiinKbn = "1";
                }
                // Same fallback rule with two choices: the setting is always "1" or "2".
                if (Btn_SyozaichiKbn1.Checked)
                {
                    Properties.Settings.Default.Btn_SyozaichiKbn = "1";
                }
                else if (Btn_SyozaichiKbn2.Checked)
                {
                    Properties.Settings.Default.Btn_SyozaichiKbn = "2";
                }
                else
                {
                    Properties.Settings.Default.Btn_SyozaichiKbn = "1";
                }
                if (Chk_Zumen.Checked)
                {
                    Properties.Settings.Default.Chk_Zumen = "ON";
                }
                else
                {
                    Properties.Settings.Default.Chk_Zumen = "OFF";
                }
                // As with the other download paths, the text is saved whether or not its checkbox
                // is on.
                Properties.Settings.Default.Txt_Zumen_Path = Txt_Zumen_Path.Text;
                if (Chk_Gazou.Checked)
                {
                    Properties.Settings.Default.Chk_Gazou = "ON";
                }
                else
                {
                    Properties.Settings.Default.Chk_Gazou = "OFF";
                }
                Properties.Settings.Default.Txt_Gazou_Path = Txt_Gazou_Path.Text;

                // Three-way choice with the same first-checked-wins order and a "1" fallback.
                if (Btn_PDF_Syori1.Checked)
                {
                    Properties.Settings.Default.Btn_PDF_Syori = "1";
                }
                else if (Btn_PDF_Syori2.Checked)
                {
                    Properties.Settings.Default.Btn_PDF_Syori = "2";
                }
                else if (Btn_PDF_Syori3.Checked)
                {
                    Properties.Settings.Default.Btn_PDF_Syori = "3";
                }
                else
                {
                    Properties.Settings.Default.Btn_PDF_Syori = "1";
                }
                // The second slider is saved as a string in the same way as Machijikan.
                Properties.Settings.Default.DownLoad_Machijikan = this.trackBar2.Value.ToString();
            }
            // Runs for every mode: each save clears the error flag, so a successful start always
            // begins with Error_Flg = "".
            Properties.Settings.Default.Error_Flg = ""; //エラーフラグをクリアする。
            // Save writes all changed values to the user settings store in one go. The assignments
            // above already change the in-memory values, and without this call they would not
            // persist to the next start.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// 入力チェック
        /// 「mode」が0の場合は実行に必要な項目すべて、1の場合は検索条件の設定に必要な項目を調べる。
        /// </summary>
        private bool inp_check(int mode)
        {
            // koumoku and hissu are parallel arrays of 13 entries each. Entry i's label is used in
            // the message for control i, so any insertion must be made at the same position in
            // both.
            string[] koumoku = { "認証画面URL", "利用者ID", "パスワード", "ログファイルの出力先パス名",
                "CSV1の出力先パス名", "CSV2の出力先パス名", "CSV3の出力先パス名", "CSV4の出力先パス名", "CSV3の出力モード", "検索条件の実行間隔",
                "物件概要書の出力先パス名", "図面の出力先パス名", "物件画像の出力先パス名" };
            // The last three download paths count as required only when their checkbox is on.
            // Otherwise the entry is null and the loop skips it.
            Control[] hissu = { Txt_HTTP, Txt_RiyousyaID, Txt_Password, Txt_logPath,
                Txt_csvPath1, Txt_csvPath2, Txt_csvPath3, Txt_csvPath4, Cmb_CSV3_Mode, txt_jyoken_jikko_kankaku,
                Chk_BuGaiyousyo.Checked ? Txt_BuGaiyousyo_Path : null, Chk_Zumen.Checked ? Txt_Zumen_Path : null, Chk_Gazou.Checked ? Txt_Gazou_Path : null };
            // Mode 0 checks all 13 entries; any other mode checks only the first four (URL, user
            // ID, password, log path). For example, with mode 1 an empty CSV1 path passes.
            for (int i = 0; i < (mode == 0 ? hissu.Length : 4); i++)
            {
                // Only an exactly empty string fails. Text made of spaces passes this test, and
                // the first empty required control in array order is the one reported.
                if (hissu[i] != null && hissu[i].Text == "")
                {
                    return inp_error(hissu[i], koumoku[i] + "を入力してください。");
                }
            }
            // These checks run only in mode 0 and only after every required field is non-empty.
            if (mode == 0)
            {
                int kankaku;
                // Any value int.TryParse accepts passes, including 0 and negative numbers. Text
                // such as "10s" or a value beyond the int range fails.
                if (!int.TryParse(txt_jyoken_jikko_kankaku.Text, out kankaku))
                {
                    return inp_error(txt_jyoken_jikko_kankaku, "検索条件の実行間隔は数字で入力してください。");
                }
                // When output to a folder is enabled, the CSV3 path must name an existing
                // directory; a path to a file or a folder not yet created is rejected.
                if (Chk_Out_Folder.Checked && !System.IO.Directory.Exists(Txt_csvPath3.Text))
                {
                    return inp_error(Txt_csvPath3, "CSV3の出力先フォルダを設定してください。");
                }
            }
            // Reached only when no check returned early.
            return true;
        }

        // 入力エラーを知らせ、その項目のタブを開いて入力位置を合わせる
        private bool inp_error(Control koumoku, string mess)
        {
            // Walks outward through every parent. Each TabPage found is assigned in turn, so the
            // last one assigned, the outermost, is the one left selected.
            for (Control p = koumoku.Parent; p != null; p = p.Parent)
            {
                if (p is TabPage) tabControl1.SelectedTab = (TabPage)p;
            }
            // The message box is modal and owned by this form, so focus moves only after the user
            // closes it.
            MessageBox.Show(this, mess, "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            koumoku.Focus();
            // Always returns false, which lets callers write return inp_error(...) as the failing
            // result of inp_check.
            return false;
        }
    }
}
