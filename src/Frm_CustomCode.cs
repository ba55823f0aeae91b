/*
 * Dialog that edits the CustumMode setting: the constructor shows the stored value, OK trims the
 * entry, saves it at once and closes with OK, and Cancel closes without saving.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ReinsKensaku2011
{
    /// <summary>
    /// カスタムコード（お客様別の出力形式）の設定画面
    /// </summary>
    public class Frm_CustomCode : Form
    {
        private TextBox Txt_CustomCode;
        private Button Btn_OK, Btn_Cancel;

        public Frm_CustomCode()
        {
            InitializeComponent();
            Txt_CustomCode.Text = Properties.Settings.Default.CustumMode;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Txt_CustomCode = new TextBox { Name = "Txt_CustomCode", Location = new Point(16, 36), Size = new Size(300, 19) };
            this.Btn_OK = new Button { Name = "Btn_OK", Text = "設定する", Location = new Point(120, 70), Size = new Size(95, 26) };
            this.Btn_Cancel = new Button { Name = "Btn_Cancel", Text = "キャンセル", DialogResult = DialogResult.Cancel, Location = new Point(221, 70), Size = new Size(95, 26) };
            this.Btn_OK.Click += new EventHandler(this.Btn_OK_Click);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(332, 110);
            this.Controls.AddRange(new Control[] {
                new Label { Text = "カスタムコード（使用しない場合は空欄）", Location = new Point(16, 14), Size = new Size(300, 16) }, this.Txt_CustomCode, this.Btn_OK, this.Btn_Cancel });
            this.AcceptButton = this.Btn_OK;
            this.CancelButton = this.Btn_Cancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_CustomCode";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "カスタムコード";
            this.ResumeLayout(false);
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // A blank or all-space entry is stored as an empty string.
            Properties.Settings.Default.CustumMode = Txt_CustomCode.Text.Trim();
            Properties.Settings.Default.Save();
            this.DialogResult = DialogResult.OK;
        }
    }
}
