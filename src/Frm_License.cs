/*
 * Shows the registration state from the settings flags and registers a code with the license
 * server. The public constructor serves the main system; passing true to the protected one serves
 * the plug-in, and dx then picks the label, the title, the product name sent ("DTM" or "TM") and
 * the flag cleared. On success that flag becomes "OFF", is saved, and the dialog closes with OK; a
 * blank code or a refusal changes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ReinsKensaku2011
{
    /// <summary>
    /// ライセンス登録画面
    /// 登録の可否はライセンスサーバーが決める。
    /// </summary>
    public class Frm_License : Form
    {
        private Label Lbl_Jyoutai;
        private TextBox Txt_LicenseCode;
        private Button Btn_Touroku, Btn_Close;
        // true：ＤＸ機能プラグイン（DTM）、false：システム本体（TM）
        private readonly bool dx;

        public Frm_License() : this(false)
        {
        }

        protected Frm_License(bool dx)
        {
            this.dx = dx;
            InitializeComponent();
            //登録状態の表示
            if (dx)
            {
                // "ON" in DTM or TM marks that product as still unregistered; registration turns
                // it "OFF".
                Lbl_Jyoutai.Text = Properties.Settings.Default.DTM == "ON" ? "ＤＸ機能プラグインは、別途ライセンスが必要です。" : "ＤＸ機能プラグインは、ライセンス登録済みです。";
            }
            else if (Properties.Settings.Default.TM == "ON")
            {
                Lbl_Jyoutai.Text = "ご利用中のシステムは、ライセンスが未登録です。（体験版モード）";
            }
            else
            {
                // IM is checked before SFM, so with both "ON" the Ａ suffix is shown.
                Lbl_Jyoutai.Text = "ご利用中のシステムは、ライセンス登録済です。"
                    + (Properties.Settings.Default.IM == "ON" ? "（特別版Ａモード）" : Properties.Settings.Default.SFM == "ON" ? "（特別版Ｂモード）" : "");
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Lbl_Jyoutai = new Label { Name = "Lbl_Jyoutai", Location = new Point(16, 16), Size = new Size(420, 32) };
            this.Txt_LicenseCode = new TextBox { Name = "Txt_LicenseCode", Location = new Point(130, 56), Size = new Size(306, 19) };
            this.Btn_Touroku = new Button { Name = "Btn_Touroku", Text = "登録する", Location = new Point(240, 92), Size = new Size(95, 26) };
            this.Btn_Close = new Button { Name = "Btn_Close", Text = "閉じる", DialogResult = DialogResult.Cancel, Location = new Point(341, 92), Size = new Size(95, 26) };
            this.Btn_Touroku.Click += new EventHandler(this.Btn_Touroku_Click);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(452, 134);
            this.Controls.AddRange(new Control[] { this.Lbl_Jyoutai,
                new Label { Text = "ライセンスコード", Location = new Point(16, 59), Size = new Size(110, 16) }, this.Txt_LicenseCode, this.Btn_Touroku, this.Btn_Close });
            this.AcceptButton = this.Btn_Touroku;
            this.CancelButton = this.Btn_Close;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_License";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = dx ? "ＤＸ機能プラグインのライセンス登録" : "ライセンス登録";
            this.ResumeLayout(false);
        }

        private void Btn_Touroku_Click(object sender, EventArgs e)
        {
            if (Txt_LicenseCode.Text.Trim() == "")
            {
                MessageBox.Show(this, "ライセンスコードを入力してください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Txt_LicenseCode.Focus();
                return;
            }
            //ライセンスサーバーに登録を問い合わせる
            string mess;
            // The server's message is shown only on refusal.
            if (!LicenseServerStandIn.LicenseServer.Register(dx ? "DTM" : "TM", Txt_LicenseCode.Text.Trim(), out mess))
            {
                MessageBox.Show(this, "ライセンス登録できませんでした。\n" + mess, "製品チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (dx)
            {
                Properties.Settings.Default.DTM = "OFF";
            }
            else
            {
                Properties.Settings.Default.TM = "OFF";
            }
            Properties.Settings.Default.Save();
            this.DialogResult = DialogResult.OK;
        }
    }
}
