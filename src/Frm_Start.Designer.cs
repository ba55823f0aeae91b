using System;
using System.Drawing;
using System.Windows.Forms;

namespace ReinsKensaku2011
{
    partial class Frm_Start
    {
        private System.ComponentModel.IContainer components = null;

        private Button button1, button2, Btn1, Btn2, Btn3, Btn4, Btn5, Btn6, Btn7, Btn8, Btn9, Btn10, Btn11, Btn12, Btn13, Btn14, Btn15, Btn16;
        private Button Btn_Del1, Btn_Del2, Btn_Del3, Btn_Del4, Btn_Del5, Btn_Del6, Btn_Del7, Btn_Del8, Btn_Del9, Btn_Del10, Btn_Del11, Btn_Del12, Btn_Del13, Btn_Del14, Btn_Del15, Btn_Del16;
        private Button Btn_logPath, Btn_csvPath1, Btn_csvPath2, Btn_csvPath3, Btn_csvPath4, Btn_License, Btn_DX_License, btn_mainte, Btn_Zumen_Path, Btn_BuGaiyousyo_Path, Btn_Gazou_Path, Btn_CustomCode;
        private RadioButton RBtn_Zenshitei, RBtn_Kobetsushitei, Btn_KaiinKbn1, Btn_KaiinKbn2, Btn_KaiinKbn3, Btn_SyozaichiKbn1, Btn_SyozaichiKbn2, Btn_PDF_Syori1, Btn_PDF_Syori2, Btn_PDF_Syori3;
        private CheckBox Chk1, Chk2, Chk3, Chk4, Chk5, Chk6, Chk7, Chk8, Chk9, Chk10, Chk11, Chk12, Chk13, Chk14, Chk15, Chk16;
        private CheckBox Chk_No_Banchi, Chk_No_Todouhuken, Chk_No_Space, Chk_No_Header, Chk_NO_CSV1CSV2, Chk_NO_CSV4, Chk_setsubi_hankaku, Chk_setsubi_no_kaigyou, Chk_Out_Folder, Chk_BuGaiyousyo, Chk_Zumen, Chk_Gazou;
        private TextBox Txt_NM1, Txt_NM2, Txt_NM3, Txt_NM4, Txt_NM5, Txt_NM6, Txt_NM7, Txt_NM8, Txt_NM9, Txt_NM10, Txt_NM11, Txt_NM12, Txt_NM13, Txt_NM14, Txt_NM15, Txt_NM16;
        private TextBox Txt_HTTP, Txt_RiyousyaID, Txt_Password, Txt_csvPath1, Txt_csvPath2, Txt_csvPath3, Txt_csvPath4, Txt_logPath, txt_jyoken_jikko_kankaku, Txt_BuGaiyousyo_Path, Txt_Zumen_Path, Txt_Gazou_Path, Txt_Version, txt_DX_Plugin_Mess;
        private ComboBox Cmb_CSV3_Mode;
        private TrackBar trackBar1, trackBar2;
        private Label Lbl_License, lbl_dx_mess, lbl_csv_out, lab_pdf_1, lab_pdf_2, lbl_gazou;
        private GroupBox groupBox1, groupBox2, groupBox3, groupBox5;
        private TabControl tabControl1;
        private TabPage tabPage1, tabPage2, tabPage3, tabPage4;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 自動実行機能ToolStripMenuItem, するToolStripMenuItem, しないToolStripMenuItem;
        private LinkLabel LinkLabel1, linkLabel2, linkLabel3, linkLabel4, linkLabel5, linkLabel6;
        private Timer timer1;
        private ToolTip toolTip1;
        private SaveFileDialog saveFileDialog1;
        private FolderBrowserDialog folderBrowserDialog1;

        // 名前・表示文字・位置・大きさをまとめて設定する
        private static T Put<T>(T c, string name, string text, int x, int y, int w, int h) where T : Control
        {
            c.Name = name;
            c.Text = text;
            c.Location = new Point(x, y);
            c.Size = new Size(w, h);
            return c;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new Timer(this.components) { Interval = 1000 };
            this.toolTip1 = new ToolTip(this.components);
            this.saveFileDialog1 = new SaveFileDialog();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.するToolStripMenuItem = new ToolStripMenuItem("する") { Name = "するToolStripMenuItem" };
            this.しないToolStripMenuItem = new ToolStripMenuItem("しない") { Name = "しないToolStripMenuItem" };
            this.自動実行機能ToolStripMenuItem = new ToolStripMenuItem("自動実行機能を使用", null, this.するToolStripMenuItem, this.しないToolStripMenuItem) { Name = "自動実行機能ToolStripMenuItem" };
            this.menuStrip1 = new MenuStrip { Name = "menuStrip1" };
            this.menuStrip1.Items.Add(this.自動実行機能ToolStripMenuItem);
            // 
            // groupBox1（検索条件No.1～16）
            // 
            this.groupBox1 = Put(new GroupBox(), "groupBox1", "検索条件", 12, 30, 776, 264);
            this.RBtn_Zenshitei = Put(new RadioButton(), "RBtn_Zenshitei", "全指定で検索", 16, 18, 130, 20);
            this.RBtn_Kobetsushitei = Put(new RadioButton(), "RBtn_Kobetsushitei", "個別指定で検索", 160, 18, 140, 20);
            this.groupBox1.Controls.AddRange(new Control[] { this.RBtn_Zenshitei, this.RBtn_Kobetsushitei });
            CheckBox[] chk = { this.Chk1 = new CheckBox(), this.Chk2 = new CheckBox(), this.Chk3 = new CheckBox(), this.Chk4 = new CheckBox(), this.Chk5 = new CheckBox(), this.Chk6 = new CheckBox(), this.Chk7 = new CheckBox(), this.Chk8 = new CheckBox(), this.Chk9 = new CheckBox(), this.Chk10 = new CheckBox(), this.Chk11 = new CheckBox(), this.Chk12 = new CheckBox(), this.Chk13 = new CheckBox(), this.Chk14 = new CheckBox(), this.Chk15 = new CheckBox(), this.Chk16 = new CheckBox() };
            TextBox[] nm = { this.Txt_NM1 = new TextBox(), this.Txt_NM2 = new TextBox(), this.Txt_NM3 = new TextBox(), this.Txt_NM4 = new TextBox(), this.Txt_NM5 = new TextBox(), this.Txt_NM6 = new TextBox(), this.Txt_NM7 = new TextBox(), this.Txt_NM8 = new TextBox(), this.Txt_NM9 = new TextBox(), this.Txt_NM10 = new TextBox(), this.Txt_NM11 = new TextBox(), this.Txt_NM12 = new TextBox(), this.Txt_NM13 = new TextBox(), this.Txt_NM14 = new TextBox(), this.Txt_NM15 = new TextBox(), this.Txt_NM16 = new TextBox() };
            Button[] btn = { this.Btn1 = new Button(), this.Btn2 = new Button(), this.Btn3 = new Button(), this.Btn4 = new Button(), this.Btn5 = new Button(), this.Btn6 = new Button(), this.Btn7 = new Button(), this.Btn8 = new Button(), this.Btn9 = new Button(), this.Btn10 = new Button(), this.Btn11 = new Button(), this.Btn12 = new Button(), this.Btn13 = new Button(), this.Btn14 = new Button(), this.Btn15 = new Button(), this.Btn16 = new Button() };
            Button[] del = { this.Btn_Del1 = new Button(), this.Btn_Del2 = new Button(), this.Btn_Del3 = new Button(), this.Btn_Del4 = new Button(), this.Btn_Del5 = new Button(), this.Btn_Del6 = new Button(), this.Btn_Del7 = new Button(), this.Btn_Del8 = new Button(), this.Btn_Del9 = new Button(), this.Btn_Del10 = new Button(), this.Btn_Del11 = new Button(), this.Btn_Del12 = new Button(), this.Btn_Del13 = new Button(), this.Btn_Del14 = new Button(), this.Btn_Del15 = new Button(), this.Btn_Del16 = new Button() };
            EventHandler[] btn_click = { this.Btn1_Click, this.Btn2_Click, this.Btn3_Click, this.Btn4_Click, this.Btn5_Click, this.Btn6_Click, this.Btn7_Click, this.Btn8_Click, this.Btn9_Click, this.Btn10_Click, this.Btn11_Click, this.Btn12_Click, this.Btn13_Click, this.Btn14_Click, this.Btn15_Click, this.Btn16_Click };
            EventHandler[] del_click = { this.Btn_Del1_Click, this.Btn_Del2_Click, this.Btn_Del3_Click, this.Btn_Del4_Click, this.Btn_Del5_Click, this.Btn_Del6_Click, this.Btn_Del7_Click, this.Btn_Del8_Click, this.Btn_Del9_Click, this.Btn_Del10_Click, this.Btn_Del11_Click, this.Btn_Del12_Click, this.Btn_Del13_Click, this.Btn_Del14_Click, this.Btn_Del15_Click, this.Btn_Del16_Click };
            EventHandler[] nm_leave = { this.Txt_NM1_Leave, this.Txt_NM2_Leave, this.Txt_NM3_Leave, this.Txt_NM4_Leave, this.Txt_NM5_Leave, this.Txt_NM6_Leave, this.Txt_NM7_Leave, this.Txt_NM8_Leave, this.Txt_NM9_Leave, this.Txt_NM10_Leave, this.Txt_NM11_Leave, this.Txt_NM12_Leave, this.Txt_NM13_Leave, this.Txt_NM14_Leave, this.Txt_NM15_Leave, this.Txt_NM16_Leave };
            for (int i = 0; i < 16; i++)
            {
                // 左列にNo.1～8、右列にNo.9～16
                int x = 16 + i / 8 * 380, y = 46 + i % 8 * 26;
                string no = (i + 1).ToString();
                Put(chk[i], "Chk" + no, "No." + no, x, y + 2, 58, 20);
                Put(nm[i], "Txt_NM" + no, "", x + 60, y + 2, 190, 19);
                nm[i].ReadOnly = true;
                nm[i].TabStop = false;
                Put(btn[i], "Btn" + no, "設定", x + 254, y, 52, 24);
                Put(del[i], "Btn_Del" + no, "削除", x + 308, y, 52, 24);
                btn[i].Click += btn_click[i];
                del[i].Click += del_click[i];
                nm[i].Leave += nm_leave[i];
                this.groupBox1.Controls.AddRange(new Control[] { chk[i], nm[i], btn[i], del[i] });
            }
            // 
            // tabPage1（ログイン・出力先）
            // 
            this.tabPage1 = new TabPage("ログイン・出力先") { Name = "tabPage1" };
            this.Txt_HTTP = Put(new TextBox(), "Txt_HTTP", "", 330, 10, 426, 19);
            this.Txt_RiyousyaID = Put(new TextBox(), "Txt_RiyousyaID", "", 330, 36, 150, 19);
            this.Txt_Password = Put(new TextBox(), "Txt_Password", "", 606, 36, 150, 19);
            this.Txt_Password.PasswordChar = '*';
            this.lbl_csv_out = Put(new Label(), "lbl_csv_out", "CSV3の出力先パス名(1～9)　（旧近畿レインズデータ）", 8, 117, 320, 16);
            this.Txt_csvPath1 = Put(new TextBox(), "Txt_csvPath1", "", 330, 62, 370, 19);
            this.Txt_csvPath2 = Put(new TextBox(), "Txt_csvPath2", "", 330, 88, 370, 19);
            this.Txt_csvPath3 = Put(new TextBox(), "Txt_csvPath3", "", 330, 114, 370, 19);
            this.Txt_csvPath4 = Put(new TextBox(), "Txt_csvPath4", "", 330, 140, 370, 19);
            this.Txt_logPath = Put(new TextBox(), "Txt_logPath", "", 330, 166, 370, 19);
            this.Btn_csvPath1 = Put(new Button(), "Btn_csvPath1", "参照", 704, 60, 52, 23);
            this.Btn_csvPath2 = Put(new Button(), "Btn_csvPath2", "参照", 704, 86, 52, 23);
            this.Btn_csvPath3 = Put(new Button(), "Btn_csvPath3", "参照", 704, 112, 52, 23);
            this.Btn_csvPath4 = Put(new Button(), "Btn_csvPath4", "参照", 704, 138, 52, 23);
            this.Btn_logPath = Put(new Button(), "Btn_logPath", "参照", 704, 164, 52, 23);
            this.tabPage1.Controls.AddRange(new Control[] {
                Put(new Label(), "", "認証画面URL", 8, 13, 300, 16), this.Txt_HTTP,
                Put(new Label(), "", "利用者ID", 8, 39, 300, 16), this.Txt_RiyousyaID,
                Put(new Label(), "", "パスワード", 500, 39, 100, 16), this.Txt_Password,
                Put(new Label(), "", "CSV1の出力先パス名", 8, 65, 300, 16), this.Txt_csvPath1, this.Btn_csvPath1,
                Put(new Label(), "", "CSV2の出力先パス名", 8, 91, 300, 16), this.Txt_csvPath2, this.Btn_csvPath2,
                this.lbl_csv_out, this.Txt_csvPath3, this.Btn_csvPath3,
                Put(new Label(), "", "CSV4の出力先パス名", 8, 143, 300, 16), this.Txt_csvPath4, this.Btn_csvPath4,
                Put(new Label(), "", "ログファイルの出力先パス名", 8, 169, 300, 16), this.Txt_logPath, this.Btn_logPath });
            // 
            // tabPage2（物件CSVToExcel）
            // 
            this.tabPage2 = new TabPage("物件CSVToExcel") { Name = "tabPage2" };
            this.Cmb_CSV3_Mode = Put(new ComboBox(), "Cmb_CSV3_Mode", "", 160, 10, 180, 20);
            this.Chk_Out_Folder = Put(new CheckBox(), "Chk_Out_Folder", "CSV3を検索名ごとのファイルにしてフォルダへ出力する", 8, 40, 500, 20);
            this.Chk_No_Header = Put(new CheckBox(), "Chk_No_Header", "CSV3に見出し行を出力しない", 8, 64, 500, 20);
            this.Chk_No_Banchi = Put(new CheckBox(), "Chk_No_Banchi", "所在地の番地を出力しない", 8, 88, 500, 20);
            this.Chk_No_Todouhuken = Put(new CheckBox(), "Chk_No_Todouhuken", "所在地の都道府県名を出力しない", 8, 112, 500, 20);
            this.Chk_No_Space = Put(new CheckBox(), "Chk_No_Space", "空白を取り除く", 8, 136, 500, 20);
            this.linkLabel4 = Put(new LinkLabel(), "linkLabel4", "CSV3の出力モードについて", 520, 13, 236, 16);
            this.linkLabel5 = Put(new LinkLabel(), "linkLabel5", "物件CSVToExcelについて", 520, 39, 236, 16);
            this.tabPage2.Controls.AddRange(new Control[] {
                Put(new Label(), "", "CSV3の出力モード", 8, 13, 150, 16), this.Cmb_CSV3_Mode,
                this.Chk_Out_Folder, this.Chk_No_Header, this.Chk_No_Banchi, this.Chk_No_Todouhuken, this.Chk_No_Space, this.linkLabel4, this.linkLabel5 });
            // 
            // tabPage3（その他）
            // 
            this.tabPage3 = new TabPage("その他") { Name = "tabPage3" };
            this.Chk_NO_CSV1CSV2 = Put(new CheckBox(), "Chk_NO_CSV1CSV2", "実行後にCSV1・CSV2を削除する", 8, 10, 400, 20);
            this.Chk_NO_CSV4 = Put(new CheckBox(), "Chk_NO_CSV4", "実行後にCSV4を削除する", 8, 34, 400, 20);
            this.Chk_setsubi_hankaku = Put(new CheckBox(), "Chk_setsubi_hankaku", "設備を半角文字で出力する", 8, 58, 400, 20);
            this.Chk_setsubi_no_kaigyou = Put(new CheckBox(), "Chk_setsubi_no_kaigyou", "設備の改行を取り除く", 8, 82, 400, 20);
            this.trackBar1 = Put(new TrackBar(), "trackBar1", "", 300, 108, 200, 45);
            this.trackBar1.Minimum = 1;
            this.trackBar1.Maximum = 10;
            this.trackBar1.Value = 1;
            this.txt_jyoken_jikko_kankaku = Put(new TextBox(), "txt_jyoken_jikko_kankaku", "", 300, 164, 60, 19);
            this.Btn_CustomCode = Put(new Button(), "Btn_CustomCode", "カスタムコード", 604, 8, 152, 24);
            this.tabPage3.Controls.AddRange(new Control[] {
                this.Chk_NO_CSV1CSV2, this.Chk_NO_CSV4, this.Chk_setsubi_hankaku, this.Chk_setsubi_no_kaigyou,
                Put(new Label(), "", "物件データ取込時のウエイト時間", 8, 116, 290, 16), this.trackBar1,
                Put(new Label(), "", "検索条件の実行間隔（秒）", 8, 167, 290, 16), this.txt_jyoken_jikko_kankaku, this.Btn_CustomCode });
            // 
            // tabPage4（物件概要書・図面・物件画像）
            // 
            this.tabPage4 = new TabPage("図面等ダウンロード") { Name = "tabPage4" };
            this.Chk_BuGaiyousyo = Put(new CheckBox(), "Chk_BuGaiyousyo", "物件概要書を出力する", 8, 6, 300, 20);
            this.lab_pdf_1 = Put(new Label(), "lab_pdf_1", "物件概要書の出力先パス名", 24, 31, 180, 16);
            this.Txt_BuGaiyousyo_Path = Put(new TextBox(), "Txt_BuGaiyousyo_Path", "", 210, 28, 490, 19);
            this.Btn_BuGaiyousyo_Path = Put(new Button(), "Btn_BuGaiyousyo_Path", "参照", 704, 26, 52, 23);
            this.groupBox2 = Put(new GroupBox(), "groupBox2", "会員情報", 24, 50, 360, 42);
            this.Btn_KaiinKbn1 = Put(new RadioButton(), "Btn_KaiinKbn1", "元付会員", 10, 16, 100, 20);
            this.Btn_KaiinKbn2 = Put(new RadioButton(), "Btn_KaiinKbn2", "自社", 120, 16, 100, 20);
            this.Btn_KaiinKbn3 = Put(new RadioButton(), "Btn_KaiinKbn3", "表示しない", 230, 16, 120, 20);
            this.groupBox2.Controls.AddRange(new Control[] { this.Btn_KaiinKbn1, this.Btn_KaiinKbn2, this.Btn_KaiinKbn3 });
            this.groupBox5 = Put(new GroupBox(), "groupBox5", "所在地３", 396, 50, 360, 42);
            this.Btn_SyozaichiKbn1 = Put(new RadioButton(), "Btn_SyozaichiKbn1", "表示する", 10, 16, 120, 20);
            this.Btn_SyozaichiKbn2 = Put(new RadioButton(), "Btn_SyozaichiKbn2", "表示しない", 140, 16, 120, 20);
            this.groupBox5.Controls.AddRange(new Control[] { this.Btn_SyozaichiKbn1, this.Btn_SyozaichiKbn2 });
            this.Chk_Zumen = Put(new CheckBox(), "Chk_Zumen", "図面を出力する", 8, 96, 300, 20);
            this.lab_pdf_2 = Put(new Label(), "lab_pdf_2", "図面の出力先パス名", 24, 121, 180, 16);
            this.Txt_Zumen_Path = Put(new TextBox(), "Txt_Zumen_Path", "", 210, 118, 490, 19);
            this.Btn_Zumen_Path = Put(new Button(), "Btn_Zumen_Path", "参照", 704, 116, 52, 23);
            this.Chk_Gazou = Put(new CheckBox(), "Chk_Gazou", "物件画像を出力する", 8, 142, 300, 20);
            this.lbl_gazou = Put(new Label(), "lbl_gazou", "物件画像の出力先パス名", 24, 167, 180, 16);
            this.Txt_Gazou_Path = Put(new TextBox(), "Txt_Gazou_Path", "", 210, 164, 490, 19);
            this.Btn_Gazou_Path = Put(new Button(), "Btn_Gazou_Path", "参照", 704, 162, 52, 23);
            // 出力チェックが外れている間は出力先を入力させない（CheckedChangedと同じ初期状態）
            foreach (Control c in new Control[] { this.lab_pdf_1, this.Txt_BuGaiyousyo_Path, this.Btn_BuGaiyousyo_Path, this.groupBox2, this.groupBox5,
                this.lab_pdf_2, this.Txt_Zumen_Path, this.Btn_Zumen_Path, this.lbl_gazou, this.Txt_Gazou_Path, this.Btn_Gazou_Path })
            {
                c.Enabled = false;
            }
            this.groupBox3 = Put(new GroupBox(), "groupBox3", "ＰＤＦ処理", 8, 188, 440, 42);
            this.Btn_PDF_Syori1 = Put(new RadioButton(), "Btn_PDF_Syori1", "処理しない", 10, 16, 110, 20);
            this.Btn_PDF_Syori2 = Put(new RadioButton(), "Btn_PDF_Syori2", "ページ分割", 124, 16, 110, 20);
            this.Btn_PDF_Syori3 = Put(new RadioButton(), "Btn_PDF_Syori3", "ページ分割＋リンク", 238, 16, 190, 20);
            this.groupBox3.Controls.AddRange(new Control[] { this.Btn_PDF_Syori1, this.Btn_PDF_Syori2, this.Btn_PDF_Syori3 });
            this.trackBar2 = Put(new TrackBar(), "trackBar2", "", 586, 188, 170, 45);
            this.trackBar2.Minimum = 1;
            this.trackBar2.Maximum = 10;
            this.trackBar2.Value = 1;
            this.tabPage4.Controls.AddRange(new Control[] {
                this.Chk_BuGaiyousyo, this.lab_pdf_1, this.Txt_BuGaiyousyo_Path, this.Btn_BuGaiyousyo_Path, this.groupBox2, this.groupBox5,
                this.Chk_Zumen, this.lab_pdf_2, this.Txt_Zumen_Path, this.Btn_Zumen_Path,
                this.Chk_Gazou, this.lbl_gazou, this.Txt_Gazou_Path, this.Btn_Gazou_Path, this.groupBox3,
                Put(new Label(), "", "サーバー処理待ち時間", 456, 196, 128, 16), this.trackBar2 });
            // 
            // tabControl1
            // 
            this.tabControl1 = Put(new TabControl(), "tabControl1", "", 12, 300, 776, 264);
            this.tabControl1.TabPages.AddRange(new TabPage[] { this.tabPage1, this.tabPage2, this.tabPage3, this.tabPage4 });
            // 
            // ライセンス・ＤＸ機能プラグイン・バージョン（tabPage4の外）
            // 
            this.Lbl_License = Put(new Label(), "Lbl_License", "", 12, 575, 330, 16);
            this.Btn_License = Put(new Button(), "Btn_License", "ライセンス登録", 346, 570, 130, 24);
            this.txt_DX_Plugin_Mess = Put(new TextBox(), "txt_DX_Plugin_Mess", "", 12, 602, 330, 19);
            this.txt_DX_Plugin_Mess.ReadOnly = true;
            this.txt_DX_Plugin_Mess.TabStop = false;
            this.Btn_DX_License = Put(new Button(), "Btn_DX_License", "ＤＸライセンス登録", 346, 599, 130, 24);
            this.lbl_dx_mess = Put(new Label(), "lbl_dx_mess", "", 12, 626, 330, 16);
            this.linkLabel6 = Put(new LinkLabel(), "linkLabel6", "ＤＸ機能プラグインについて", 346, 627, 190, 16);
            this.Txt_Version = Put(new TextBox(), "Txt_Version", "", 12, 648, 150, 16);
            this.Txt_Version.ReadOnly = true;
            this.Txt_Version.BorderStyle = BorderStyle.None;
            this.Txt_Version.TabStop = false;
            this.LinkLabel1 = Put(new LinkLabel(), "LinkLabel1", "ホームページ", 170, 648, 90, 16);
            this.linkLabel2 = Put(new LinkLabel(), "linkLabel2", "取扱説明書", 264, 648, 90, 16);
            this.linkLabel3 = Put(new LinkLabel(), "linkLabel3", "よくあるご質問", 358, 648, 110, 16);
            this.btn_mainte = Put(new Button(), "btn_mainte", "メンテナンス", 490, 599, 110, 24);
            this.button1 = Put(new Button(), "button1", "上記内容で登録し、実行する", 608, 570, 180, 36);
            this.button2 = Put(new Button(), "button2", "自動実行を中止する", 608, 612, 180, 28);
            // 
            // statusStrip1
            // 
            this.toolStripStatusLabel1 = new ToolStripStatusLabel { Name = "toolStripStatusLabel1", ForeColor = Color.Red };
            this.statusStrip1 = new StatusStrip { Name = "statusStrip1" };
            this.statusStrip1.Items.Add(this.toolStripStatusLabel1);
            // 
            // イベント
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.するToolStripMenuItem.Click += new EventHandler(this.するToolStripMenuItem_Click);
            this.しないToolStripMenuItem.Click += new EventHandler(this.しないToolStripMenuItem_Click);
            this.RBtn_Zenshitei.CheckedChanged += new EventHandler(this.RBtn_Zenshitei_CheckedChanged);
            this.RBtn_Kobetsushitei.CheckedChanged += new EventHandler(this.RBtn_Kobetsushitei_CheckedChanged);
            this.Btn_csvPath1.Click += new EventHandler(this.Btn_csvPath1_Click);
            this.Btn_csvPath2.Click += new EventHandler(this.Btn_csvPath2_Click);
            this.Btn_csvPath3.Click += new EventHandler(this.Btn_csvPath3_Click);
            this.Btn_csvPath4.Click += new EventHandler(this.Btn_csvPath4_Click);
            this.Btn_logPath.Click += new EventHandler(this.Btn_logPath_Click);
            this.Chk_Out_Folder.CheckedChanged += new EventHandler(this.Chk_Out_Folder_CheckedChanged);
            this.linkLabel4.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            this.linkLabel5.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel5_LinkClicked);
            this.Btn_CustomCode.Click += new EventHandler(this.Btn_CustomCode_Click);
            this.Chk_BuGaiyousyo.CheckedChanged += new EventHandler(this.Chk_BuGaiyousyo_CheckedChanged);
            this.Btn_BuGaiyousyo_Path.Click += new EventHandler(this.Btn_BuGaiyousyo_Path_Click);
            this.Chk_Zumen.CheckedChanged += new EventHandler(this.Chk_Zumen_CheckedChanged);
            this.Btn_Zumen_Path.Click += new EventHandler(this.Btn_Zumen_Path_Click);
            this.Chk_Gazou.CheckedChanged += new EventHandler(this.Chk_Gazou_CheckedChanged);
            this.Btn_Gazou_Path.Click += new EventHandler(this.Btn_Gazou_Path_Click);
            this.Btn_License.Click += new EventHandler(this.Btn_License_Click);
            this.Btn_DX_License.Click += new EventHandler(this.Btn_DX_License_Click);
            this.linkLabel6.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel6_LinkClicked);
            this.LinkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabel1_LinkClicked);
            this.linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            this.linkLabel3.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            this.btn_mainte.Click += new EventHandler(this.btn_mainte_Click);
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // Frm_Start
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 692);
            this.Controls.AddRange(new Control[] {
                this.groupBox1, this.tabControl1, this.Lbl_License, this.Btn_License, this.txt_DX_Plugin_Mess, this.Btn_DX_License, this.lbl_dx_mess, this.linkLabel6,
                this.Txt_Version, this.LinkLabel1, this.linkLabel2, this.linkLabel3, this.btn_mainte, this.button1, this.button2, this.statusStrip1, this.menuStrip1 });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Frm_Start";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "検索データ自動取得システムＤＴ";
            this.FormClosing += new FormClosingEventHandler(this.Frm_Start_FormClosing);
            this.Load += new EventHandler(this.Frm_Start_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
