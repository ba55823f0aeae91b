namespace ReinsKensaku2011 {
    public partial class Frm_Start : System.Windows.Forms.Form {
        private void ToolTip_Syokika() {
            toolTip1.SetToolTip(this.RBtn_Zenshitei, "検索名が設定されているすべての検索条件を出力指定します。");
            toolTip1.SetToolTip(this.RBtn_Kobetsushitei, "チェックを付けた個別の検索条件のみを出力指定します。");
            toolTip1.SetToolTip(this.Chk1, "検索条件No.1を出力指定します。");
            toolTip1.SetToolTip(this.Chk2, "検索条件No.2を出力指定します。");
            toolTip1.SetToolTip(this.Chk3, "検索条件No.3を出力指定します。");
            toolTip1.SetToolTip(this.Chk4, "検索条件No.4を出力指定します。");
            toolTip1.SetToolTip(this.Chk5, "検索条件No.5を出力指定します。");
            toolTip1.SetToolTip(this.Chk6, "検索条件No.6を出力指定します。");
            toolTip1.SetToolTip(this.Chk7, "検索条件No.7を出力指定します。");
            toolTip1.SetToolTip(this.Chk8, "検索条件No.8を出力指定します。");
            toolTip1.SetToolTip(this.Chk9, "検索条件No.9を出力指定します。");
            toolTip1.SetToolTip(this.Chk10, "検索条件No.10を出力指定します。");
            toolTip1.SetToolTip(this.Chk11, "検索条件No.11を出力指定します。");
            toolTip1.SetToolTip(this.Chk12, "検索条件No.12を出力指定します。");
            toolTip1.SetToolTip(this.Chk13, "検索条件No.13を出力指定します。");
            toolTip1.SetToolTip(this.Chk14, "検索条件No.14を出力指定します。");
            toolTip1.SetToolTip(this.Chk15, "検索条件No.15を出力指定します。");
            toolTip1.SetToolTip(this.Chk16, "検索条件No.16を出力指定します。");
            toolTip1.SetToolTip(this.Txt_NM1, global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM1);
            toolTip1.SetToolTip(this.Txt_NM2, global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM2);
            toolTip1.SetToolTip(this.Txt_NM3, global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM3);
            toolTip1.SetToolTip(this.Txt_NM4, global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM4);
            toolTip1.SetToolTip(this.Txt_NM5, global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM5);
            toolTip1.SetToolTip(this.Txt_NM6, global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM6);
            toolTip1.SetToolTip(this.Txt_NM7, global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM7);
            toolTip1.SetToolTip(this.Txt_NM8, global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM8);
            toolTip1.SetToolTip(this.Txt_NM9, global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM9);
            toolTip1.SetToolTip(this.Txt_NM10, global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM10);
            toolTip1.SetToolTip(this.Txt_NM11, global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM11);
            toolTip1.SetToolTip(this.Txt_NM12, global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM12);
            toolTip1.SetToolTip(this.Txt_NM13, global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM13);
            toolTip1.SetToolTip(this.Txt_NM14, global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM14);
            toolTip1.SetToolTip(this.Txt_NM15, global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM15);
            toolTip1.SetToolTip(this.Txt_NM16, global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM16);
            toolTip1.SetToolTip(this.Btn1, "検索条件No.1を新規作成または編集します。");
            toolTip1.SetToolTip(this.Btn2, "検索条件No.2を新規作成または編集します。");
            toolTip1.SetToolTip(this.Btn3, "検索条件No.3を新規作成または編集します。");
            toolTip1.SetToolTip(this.Btn4, "検索条件No.4を新規作成または編集します。");
            toolTip1.SetToolTip(this.Btn5, "検索条件No.5を新規作成または編集します。");
            toolTip1.SetToolTip(this.Btn6, "検索条件No.6を新規作成または編集します。");
            toolTip1.SetToolTip(this.Btn7, "検索条件No.7を新規作成または編集します。");
            toolTip1.SetToolTip(this.Btn8, "検索条件No.8を新規作成または編集します。");
            toolTip1.SetToolTip(this.Btn9, "検索条件No.9を新規作成または編集します。");
            toolTip1.SetToolTip(this.Btn10, "検索条件No.10を新規作成または編集します。");
            toolTip1.SetToolTip(this.Btn11, "検索条件No.11を新規作成または編集します。");
            toolTip1.SetToolTip(this.Btn12, "検索条件No.12を新規作成または編集します。");
            toolTip1.SetToolTip(this.Btn13, "検索条件No.13を新規作成または編集します。");
            toolTip1.SetToolTip(this.Btn14, "検索条件No.14を新規作成または編集します。");
            toolTip1.SetToolTip(this.Btn15, "検索条件No.15を新規作成または編集します。");
            toolTip1.SetToolTip(this.Btn16, "検索条件No.16を新規作成または編集します。");
            toolTip1.SetToolTip(this.Btn_Del1, "検索条件No.1を削除します。");
            toolTip1.SetToolTip(this.Btn_Del2, "検索条件No.2を削除します。");
            toolTip1.SetToolTip(this.Btn_Del3, "検索条件No.3を削除します。");
            toolTip1.SetToolTip(this.Btn_Del4, "検索条件No.4を削除します。");
            toolTip1.SetToolTip(this.Btn_Del5, "検索条件No.5を削除します。");
            toolTip1.SetToolTip(this.Btn_Del6, "検索条件No.6を削除します。");
            toolTip1.SetToolTip(this.Btn_Del7, "検索条件No.7を削除します。");
            toolTip1.SetToolTip(this.Btn_Del8, "検索条件No.8を削除します。");
            toolTip1.SetToolTip(this.Btn_Del9, "検索条件No.9を削除します。");
            toolTip1.SetToolTip(this.Btn_Del10, "検索条件No.10を削除します。");
            toolTip1.SetToolTip(this.Btn_Del11, "検索条件No.11を削除します。");
            toolTip1.SetToolTip(this.Btn_Del12, "検索条件No.12を削除します。");
            toolTip1.SetToolTip(this.Btn_Del13, "検索条件No.13を削除します。");
            toolTip1.SetToolTip(this.Btn_Del14, "検索条件No.14を削除します。");
            toolTip1.SetToolTip(this.Btn_Del15, "検索条件No.15を削除します。");
            toolTip1.SetToolTip(this.Btn_Del16, "検索条件No.16を削除します。");
            toolTip1.SetToolTip(this.Txt_HTTP, global::ReinsKensaku2011.Properties.Settings.Default.naviGate);
            toolTip1.SetToolTip(this.Txt_csvPath1, global::ReinsKensaku2011.Properties.Settings.Default.csvPath1);
            toolTip1.SetToolTip(this.Txt_csvPath2, global::ReinsKensaku2011.Properties.Settings.Default.csvPath2);
            toolTip1.SetToolTip(this.Txt_csvPath3, global::ReinsKensaku2011.Properties.Settings.Default.csvPath3);
            toolTip1.SetToolTip(this.Txt_csvPath4, global::ReinsKensaku2011.Properties.Settings.Default.csvPath4);
            toolTip1.SetToolTip(this.Txt_logPath, global::ReinsKensaku2011.Properties.Settings.Default.logPath);
            toolTip1.SetToolTip(this.Btn_logPath, "ログファイルの出力先パス名を指定します。");
            toolTip1.SetToolTip(this.Btn_csvPath1, "CSV1の出力先パス名を指定します。");
            toolTip1.SetToolTip(this.Btn_csvPath2, "CSV2の出力先パス名を指定します。");
            toolTip1.SetToolTip(this.Btn_csvPath3, "CSV3の出力先パス名を指定します。");
            toolTip1.SetToolTip(this.Btn_csvPath4, "CSV4の出力先パス名を指定します。");
            toolTip1.SetToolTip(this.trackBar1, "物件データ取込時の１件処理毎のウエイト時間を指定します。");
            toolTip1.SetToolTip(this.trackBar2, "物件概要書出力または図面要求時の１回処理毎のサーバー処理待ち時間を指定します。");
            toolTip1.SetToolTip(this.Txt_BuGaiyousyo_Path, global::ReinsKensaku2011.Properties.Settings.Default.Txt_BuGaiyousyo_Path);
            toolTip1.SetToolTip(this.Txt_Zumen_Path, global::ReinsKensaku2011.Properties.Settings.Default.Txt_Zumen_Path);
            toolTip1.SetToolTip(this.Txt_Gazou_Path, global::ReinsKensaku2011.Properties.Settings.Default.Txt_Gazou_Path);
        }
        private void RBtn_Zenshitei_CheckedChanged(object sender, System.EventArgs e) {
            if (RBtn_Zenshitei.Checked) {
                this.Chk1.Enabled = false;
                this.Chk2.Enabled = false;
                this.Chk3.Enabled = false;
                this.Chk4.Enabled = false;
                this.Chk5.Enabled = false;
                this.Chk6.Enabled = false;
                this.Chk7.Enabled = false;
                this.Chk8.Enabled = false;
                this.Chk9.Enabled = false;
                this.Chk10.Enabled = false;
                this.Chk11.Enabled = false;
                this.Chk12.Enabled = false;
                this.Chk13.Enabled = false;
                this.Chk14.Enabled = false;
                this.Chk15.Enabled = false;
                this.Chk16.Enabled = false;
            } else {
                this.Chk1.Enabled = true;
                this.Chk2.Enabled = true;
                this.Chk3.Enabled = true;
                this.Chk4.Enabled = true;
                this.Chk5.Enabled = true;
                this.Chk6.Enabled = true;
                this.Chk7.Enabled = true;
                this.Chk8.Enabled = true;
                this.Chk9.Enabled = true;
                this.Chk10.Enabled = true;
                this.Chk11.Enabled = true;
                this.Chk12.Enabled = true;
                this.Chk13.Enabled = true;
                this.Chk14.Enabled = true;
                this.Chk15.Enabled = true;
                this.Chk16.Enabled = true;
            }
        }
        private void button2_Click(object sender, System.EventArgs e) {
            // 処理中断
            timer1.Stop();
        }
        private void Btn_logPath_Click(object sender, System.EventArgs e) {
            saveFileDialog1.FileName = "検索システムログ.log";
            saveFileDialog1.Filter = "LOGファイル(*.log)|*.log|すべてのファイル(*.*)|*.*";
            saveFileDialog1.Title = "保存するファイル名を指定してください。";
            saveFileDialog1.CheckPathExists = true;
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.Txt_logPath.Text = saveFileDialog1.FileName;
                ToolTip_Syokika();
            }
        }

        private void Btn_csvPath1_Click(object sender, System.EventArgs e) {
            saveFileDialog1.FileName = "CSV1_検索.csv";
            saveFileDialog1.Filter = "CSVファイル(*.csv)|*.csv";
            saveFileDialog1.Title = "保存するファイル名を指定してください。";
            saveFileDialog1.CheckPathExists = true;
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.Txt_csvPath1.Text = saveFileDialog1.FileName;
                ToolTip_Syokika();
            }
        }

        private void Btn_csvPath2_Click(object sender, System.EventArgs e) {
            saveFileDialog1.FileName = "CSV2_検索.csv";
            saveFileDialog1.Filter = "CSVファイル(*.csv)|*.csv";
            saveFileDialog1.Title = "保存するファイル名を指定してください。";
            saveFileDialog1.CheckPathExists = true;
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.Txt_csvPath2.Text = saveFileDialog1.FileName;
                ToolTip_Syokika();
            }
        }

        private void Btn_csvPath3_Click(object sender, System.EventArgs e) {
            if (this.Chk_Out_Folder.Checked) {
                folderBrowserDialog1.Description = "フォルダを指定してください。";
                folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.Desktop;
                folderBrowserDialog1.SelectedPath = @"C:\Windows";
                folderBrowserDialog1.ShowNewFolderButton = true;
                if (folderBrowserDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                    this.Txt_csvPath3.Text = folderBrowserDialog1.SelectedPath;
                    ToolTip_Syokika();
                }
            } else {
                saveFileDialog1.FileName = "CSV3_検索.csv";
                saveFileDialog1.Filter = "CSVファイル(*.csv)|*.csv";
                saveFileDialog1.Title = "保存するファイル名を指定してください。";
                saveFileDialog1.CheckPathExists = true;
                saveFileDialog1.RestoreDirectory = true;
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    this.Txt_csvPath3.Text = saveFileDialog1.FileName;
                    ToolTip_Syokika();
                }
            }
        }

        private void Btn_csvPath4_Click(object sender, System.EventArgs e) {
            saveFileDialog1.FileName = "CSV4_検索.csv";
            saveFileDialog1.Filter = "CSVファイル(*.csv)|*.csv";
            saveFileDialog1.Title = "保存するファイル名を指定してください。";
            saveFileDialog1.CheckPathExists = true;
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.Txt_csvPath4.Text = saveFileDialog1.FileName;
                ToolTip_Syokika();
            }
        }

        private void Btn_License_Click(object sender, System.EventArgs e) {
            Frm_License frmLicn = new Frm_License();
            frmLicn.ShowDialog(this);
            frmLicn.Dispose();

            if (global::ReinsKensaku2011.Properties.Settings.Default.TM == "ON") {
                // 体験版
                this.Text = "検索データ自動取得システムＤＴ（体験版モード）";
                Btn_License.Visible = true;
            } else {
                if (global::ReinsKensaku2011.Properties.Settings.Default.IM == "ON") {
                    this.Text = "検索データ自動取得システムＤＴ（特別版Ａモード）";
                } else if (global::ReinsKensaku2011.Properties.Settings.Default.SFM == "ON") {
                    this.Text = "検索データ自動取得システムＤＴ（特別版Ｂモード）";
                } else {
                    // 製品版
                    this.Text = "検索データ自動取得システムＤＴ";
                }
                Btn_License.Visible = false;
            }
        }

        private void Btn1_Click(object sender, System.EventArgs e) {
            // 処理中断
            timer1.Stop();
            if (!inp_check(1)) return;
            app_Setting(1);
            KJ_idx = 1;

            Frm_SetteiGet frmSetteiGet = new Frm_SetteiGet();

            frmSetteiGet.ShowDialog(this);
            frmSetteiGet.Dispose();

            if (this.Txt_NM1.ReadOnly) {
                this.Txt_NM1.Text = global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM1;
            }
            if (this.Txt_NM1.Text != "") {
                this.Txt_NM1.ReadOnly = false;
                this.Txt_NM1.TabStop = true;
            }
            ToolTip_Syokika();
        }

        private void Btn2_Click(object sender, System.EventArgs e) {
            // 処理中断
            timer1.Stop();
            if (!inp_check(1)) return;
            app_Setting(1);
            KJ_idx = 2;
            Frm_SetteiGet frmSetteiGet = new Frm_SetteiGet();

            frmSetteiGet.ShowDialog(this);
            frmSetteiGet.Dispose();

            if (this.Txt_NM2.ReadOnly) {
                this.Txt_NM2.Text = global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM2;
            }
            if (this.Txt_NM2.Text != "") {
                this.Txt_NM2.ReadOnly = false;
                this.Txt_NM2.TabStop = true;
            }
            ToolTip_Syokika();
        }

        private void Btn3_Click(object sender, System.EventArgs e) {
            // 処理中断
            timer1.Stop();
            if(!inp_check(1))return;
            app_Setting(1);
            KJ_idx = 3;
            Frm_SetteiGet frmSetteiGet = new Frm_SetteiGet();

            frmSetteiGet.ShowDialog(this);
            frmSetteiGet.Dispose();

            if (this.Txt_NM3.ReadOnly) {
                this.Txt_NM3.Text = global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM3;
            }
            if (this.Txt_NM3.Text != "") {
                this.Txt_NM3.ReadOnly = false;
                this.Txt_NM3.TabStop = true;
            }
            ToolTip_Syokika();
        }

        private void Btn4_Click(object sender, System.EventArgs e) {
            // 処理中断
            timer1.Stop();
            if (!inp_check(1)) return;
            app_Setting(1);
            KJ_idx = 4;
            Frm_SetteiGet frmSetteiGet = new Frm_SetteiGet();

            frmSetteiGet.ShowDialog(this);
            frmSetteiGet.Dispose();

            if (this.Txt_NM4.ReadOnly) {
                this.Txt_NM4.Text = global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM4;
            }
            if (this.Txt_NM4.Text != "") {
                this.Txt_NM4.ReadOnly = false;
                this.Txt_NM4.TabStop = true;
            }
            ToolTip_Syokika();
        }

        private void Btn5_Click(object sender, System.EventArgs e) {
            // 処理中断
            timer1.Stop();
            if (!inp_check(1)) return;
            app_Setting(1);
            KJ_idx = 5;
            Frm_SetteiGet frmSetteiGet = new Frm_SetteiGet();

            frmSetteiGet.ShowDialog(this);
            frmSetteiGet.Dispose();

            if (this.Txt_NM5.ReadOnly) {
                this.Txt_NM5.Text = global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM5;
            }
            if (this.Txt_NM5.Text != "") {
                this.Txt_NM5.ReadOnly = false;
                this.Txt_NM5.TabStop = true;
            }
            ToolTip_Syokika();
        }

        private void Btn6_Click(object sender, System.EventArgs e) {
            // 処理中断
            timer1.Stop();
            if (!inp_check(1)) return;
            app_Setting(1);
            KJ_idx = 6;
            Frm_SetteiGet frmSetteiGet = new Frm_SetteiGet();

            frmSetteiGet.ShowDialog(this);
            frmSetteiGet.Dispose();

            if (this.Txt_NM6.ReadOnly) {
                this.Txt_NM6.Text = global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM6;
            }
            if (this.Txt_NM6.Text != "") {
                this.Txt_NM6.ReadOnly = false;
                this.Txt_NM6.TabStop = true;
            }
            ToolTip_Syokika();
        }

        private void Btn7_Click(object sender, System.EventArgs e) {
            // 処理中断
            timer1.Stop();
            if (!inp_check(1)) return;
            app_Setting(1);
            KJ_idx = 7;
            Frm_SetteiGet frmSetteiGet = new Frm_SetteiGet();

            frmSetteiGet.ShowDialog(this);
            frmSetteiGet.Dispose();

            if (this.Txt_NM7.ReadOnly) {
                this.Txt_NM7.Text = global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM7;
            }
            if (this.Txt_NM7.Text != "") {
                this.Txt_NM7.ReadOnly = false;
                this.Txt_NM7.TabStop = true;
            }
            ToolTip_Syokika();
        }

        private void Btn8_Click(object sender, System.EventArgs e) {
            // 処理中断
            timer1.Stop();
            if (!inp_check(1)) return;
            app_Setting(1);
            KJ_idx = 8;
            Frm_SetteiGet frmSetteiGet = new Frm_SetteiGet();

            frmSetteiGet.ShowDialog(this);
            frmSetteiGet.Dispose();

            if (this.Txt_NM8.ReadOnly) {
                this.Txt_NM8.Text = global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM8;
            }
            if (this.Txt_NM8.Text != "") {
                this.Txt_NM8.ReadOnly = false;
                this.Txt_NM8.TabStop = true;
            }
            ToolTip_Syokika();
        }

        private void Btn9_Click(object sender, System.EventArgs e) {
            // 処理中断
            timer1.Stop();
            if (!inp_check(1)) return;
            app_Setting(1);
            KJ_idx = 9;
            Frm_SetteiGet frmSetteiGet = new Frm_SetteiGet();

            frmSetteiGet.ShowDialog(this);
            frmSetteiGet.Dispose();

            if (this.Txt_NM9.ReadOnly) {
                this.Txt_NM9.Text = global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM9;
            }
            if (this.Txt_NM9.Text != "") {
                this.Txt_NM9.ReadOnly = false;
                this.Txt_NM9.TabStop = true;
            }
            ToolTip_Syokika();
        }

        private void Btn10_Click(object sender, System.EventArgs e) {
            // 処理中断
            timer1.Stop();
            if (!inp_check(1)) return;
            app_Setting(1);
            KJ_idx = 10;
            Frm_SetteiGet frmSetteiGet = new Frm_SetteiGet();

            frmSetteiGet.ShowDialog(this);
            frmSetteiGet.Dispose();

            if (this.Txt_NM10.ReadOnly) {
                this.Txt_NM10.Text = global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM10;
            }
            if (this.Txt_NM10.Text != "") {
                this.Txt_NM10.ReadOnly = false;
                this.Txt_NM10.TabStop = true;
            }
            ToolTip_Syokika();
        }

        private void Btn11_Click(object sender, System.EventArgs e) {
            // 処理中断
            timer1.Stop();
            if (!inp_check(1)) return;
            app_Setting(1);
            KJ_idx = 11;
            Frm_SetteiGet frmSetteiGet = new Frm_SetteiGet();

            frmSetteiGet.ShowDialog(this);
            frmSetteiGet.Dispose();

            if (this.Txt_NM11.ReadOnly) {
                this.Txt_NM11.Text = global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM11;
            }
            if (this.Txt_NM11.Text != "") {
                this.Txt_NM11.ReadOnly = false;
                this.Txt_NM11.TabStop = true;
            }
            ToolTip_Syokika();
        }

        private void Btn12_Click(object sender, System.EventArgs e) {
            // 処理中断
            timer1.Stop();
            if (!inp_check(1)) return;
            app_Setting(1);
            KJ_idx = 12;
            Frm_SetteiGet frmSetteiGet = new Frm_SetteiGet();

            frmSetteiGet.ShowDialog(this);
            frmSetteiGet.Dispose();

            if (this.Txt_NM12.ReadOnly) {
                this.Txt_NM12.Text = global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM12;
            }
            if (this.Txt_NM12.Text != "") {
                this.Txt_NM12.ReadOnly = false;
                this.Txt_NM12.TabStop = true;
            }
            ToolTip_Syokika();
        }

        private void Btn13_Click(object sender, System.EventArgs e) {
            // 処理中断
            timer1.Stop();
            if (!inp_check(1)) return;
            app_Setting(1);
            KJ_idx = 13;
            Frm_SetteiGet frmSetteiGet = new Frm_SetteiGet();

            frmSetteiGet.ShowDialog(this);
            frmSetteiGet.Dispose();

            if (this.Txt_NM13.ReadOnly) {
                this.Txt_NM13.Text = global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM13;
            }
            if (this.Txt_NM13.Text != "") {
                this.Txt_NM13.ReadOnly = false;
                this.Txt_NM13.TabStop = true;
            }
            ToolTip_Syokika();
        }

        private void Btn14_Click(object sender, System.EventArgs e) {
            // 処理中断
            timer1.Stop();
            if (!inp_check(1)) return;
            app_Setting(1);
            KJ_idx = 14;
            Frm_SetteiGet frmSetteiGet = new Frm_SetteiGet();

            frmSetteiGet.ShowDialog(this);
            frmSetteiGet.Dispose();

            if (this.Txt_NM14.ReadOnly) {
                this.Txt_NM14.Text = global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM14;
            }
            if (this.Txt_NM14.Text != "") {
                this.Txt_NM14.ReadOnly = false;
                this.Txt_NM14.TabStop = true;
            }
            ToolTip_Syokika();
        }

        private void Btn15_Click(object sender, System.EventArgs e) {
            // 処理中断
            timer1.Stop();
            if (!inp_check(1)) return;
            app_Setting(1);
            KJ_idx = 15;
            Frm_SetteiGet frmSetteiGet = new Frm_SetteiGet();

            frmSetteiGet.ShowDialog(this);
            frmSetteiGet.Dispose();

            if (this.Txt_NM15.ReadOnly) {
                this.Txt_NM15.Text = global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM15;
            }
            if (this.Txt_NM15.Text != "") {
                this.Txt_NM15.ReadOnly = false;
                this.Txt_NM15.TabStop = true;
            }
            ToolTip_Syokika();
        }

        private void Btn16_Click(object sender, System.EventArgs e) {
            // 処理中断
            timer1.Stop();
            if (!inp_check(1)) return;
            app_Setting(1);
            KJ_idx = 16;
            Frm_SetteiGet frmSetteiGet = new Frm_SetteiGet();

            frmSetteiGet.ShowDialog(this);
            frmSetteiGet.Dispose();

            if (this.Txt_NM16.ReadOnly) {
                this.Txt_NM16.Text = global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM16;
            }
            if (this.Txt_NM16.Text != "") {
                this.Txt_NM16.ReadOnly = false;
                this.Txt_NM16.TabStop = true;
            }
            ToolTip_Syokika();
        }

        private void するToolStripMenuItem_Click(object sender, System.EventArgs e) {
            global::ReinsKensaku2011.Properties.Settings.Default.TimerKinou = "ON";
            global::ReinsKensaku2011.Properties.Settings.Default.Save();
            System.Windows.Forms.MessageBox.Show(this, "「自動実行機能を使用する」に設定しました。"
                + "\n設定は次回起動時より有効となります。", "確認", System.Windows.Forms.MessageBoxButtons.OK
                , System.Windows.Forms.MessageBoxIcon.Information);
        }

        private void しないToolStripMenuItem_Click(object sender, System.EventArgs e) {
            global::ReinsKensaku2011.Properties.Settings.Default.TimerKinou = "OFF";
            global::ReinsKensaku2011.Properties.Settings.Default.Save();
            System.Windows.Forms.MessageBox.Show(this, "「自動実行機能を使用しない」に設定しました。"
                + "\n設定は次回起動時より有効となります。", "確認", System.Windows.Forms.MessageBoxButtons.OK
                , System.Windows.Forms.MessageBoxIcon.Information);
        }

        private void Btn_Del1_Click(object sender, System.EventArgs e) {
            if (Properties.Settings.Default.kensaku_NM1 != "") {
                if (System.Windows.Forms.MessageBox.Show(this, "検索条件No.1を削除します。よろしいですか？", "確認"
                    , System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.OK) {

                    global::ReinsKensaku2011.Properties.Settings.Default.kensaku_CHK1 = "OFF";
                    global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM1 = "";
                    global::ReinsKensaku2011.Properties.Settings.Default.Save();
                    Chk1.Checked = false;
                    this.Txt_NM1.Text = global::ReinsKensaku2011.Properties.Settings.Default.kensaku_NM1;
                    this.Txt_NM1.ReadOnly = true;
                    this.Txt_NM1.TabStop = false;
                    ToolTip_Syokika();

                    if (!Delete_Jyouken_Hozon_for_DB(1)) {
                        System.Windows.Forms.MessageBox.Show(this, "検索条件をＤＢから削除する処理でエラーが発生しました。"
                            , "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
            }
        }
    }
}
