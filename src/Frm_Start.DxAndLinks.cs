/*
 * Handlers on the start form that open helper dialogs, reapply settings to the controls once those
 * dialogs close, choose PDF and image output paths, and switch dependent controls on or off from
 * check boxes. Most handlers read or write values in Settings.Default, so what one dialog stores
 * decides what the form shows next. The three path buttons share one save dialog and run the same
 * check before accepting a path. The rest opens web pages, validates search names when focus
 * leaves their boxes, and toggles a maintenance button after repeated radio-button events.
 */
namespace ReinsKensaku2011
{
    using AutoUpdaterDotNET;
    using HtmlAgilityPack;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.VisualBasic.FileIO;
    using Properties;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.SqlServerCe;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class Frm_Start : Form
    {
        /// <summary>
        /// Shared index placed in the "(n)*" file pattern that the PDF path buttons search for; for
        /// example, with 3 and "図面_検索.pdf" the pattern is "図面_検索(3)*".
        /// </summary>
        public static int KJ_idx;

        /// <summary>
        /// Rebuilds the CSV3 mode list after the custom-code dialog closes, because that dialog may
        /// have changed Settings.Default.CustumMode.
        /// </summary>
        private void Btn_CustomCode_Click(object sender, EventArgs e)
        {
            Frm_CustomCode form = new Frm_CustomCode();
            form.ShowDialog(this);
            form.Dispose();
            // An exact, case-sensitive match on this code gives six entries, the three base modes
            // each followed by its V2 variant; any other value gives only the three base modes.
            if (Operators.CompareString(Settings.Default.CustumMode, "sei0727", false) == 0)
            {
                this.Cmb_CSV3_Mode.Items.Clear();
                this.Cmb_CSV3_Mode.Items.Add("リアルモード");
                this.Cmb_CSV3_Mode.Items.Add("リアルモードV2");
                this.Cmb_CSV3_Mode.Items.Add("拡張型モード");
                this.Cmb_CSV3_Mode.Items.Add("拡張型モードV2");
                this.Cmb_CSV3_Mode.Items.Add("＠モード");
                this.Cmb_CSV3_Mode.Items.Add("＠モードV2");
            }
            else
            {
                this.Cmb_CSV3_Mode.Items.Clear();
                this.Cmb_CSV3_Mode.Items.Add("リアルモード");
                this.Cmb_CSV3_Mode.Items.Add("拡張型モード");
                this.Cmb_CSV3_Mode.Items.Add("＠モード");
            }
            // Restores the saved mode text only after the list is rebuilt, since Items.Clear would
            // otherwise wipe the selection.
            this.Cmb_CSV3_Mode.Text = Settings.Default.csv3_Mode;
        }

        /// <summary>
        /// Rereads the license state once the license dialog closes and updates the message box,
        /// its color, the button and the DX tab to match.
        /// </summary>
        private void Btn_DX_License_Click(object sender, EventArgs e)
        {
            Frm_DX_License form = new Frm_DX_License();
            form.ShowDialog(this);
            form.Dispose();
            // A DTM value of "ON" means a separate license is still needed, so the button stays
            // visible; any other value counts as registered, which hides the button and the notice
            // and enables tabPage4.
            if (Operators.CompareString(Settings.Default.DTM, "ON", false) == 0)
            {
                this.txt_DX_Plugin_Mess.Text = "ＤＸ機能プラグインは、別途ライセンスが必要です。";
                this.txt_DX_Plugin_Mess.BackColor = Color.White;
                this.Btn_DX_License.Visible = true;
            }
            else
            {
                this.txt_DX_Plugin_Mess.Text = "ＤＸ機能プラグインは、ライセンス登録済みです。";
                this.txt_DX_Plugin_Mess.BackColor = Color.DodgerBlue;
                this.Btn_DX_License.Visible = false;
                this.lbl_dx_mess.Visible = false;
                this.tabPage4.Enabled = true;
            }
        }

        /// <summary>
        /// Opens the maintenance dialog modally; the button is shown or hidden by
        /// RBtn_Kobetsushitei_CheckedChanged.
        /// </summary>
        private void btn_mainte_Click(object sender, EventArgs e)
        {
            Form2 form = new Form2();
            form.ShowDialog(this);
            form.Dispose();
        }

        /// <summary>
        /// Lets the user choose the drawing PDF path and stores it only if the chosen folder can be
        /// searched without an error.
        /// </summary>
        private void Btn_Zumen_Path_Click(object sender, EventArgs e)
        {
            this.saveFileDialog1.FileName = "図面_検索.pdf";
            this.saveFileDialog1.Filter = "PDFファイル(*.pdf)|*.pdf";
            this.saveFileDialog1.Title = "保存するファイル名を指定してください。";
            this.saveFileDialog1.CheckPathExists = true;
            this.saveFileDialog1.RestoreDirectory = true;
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string fileName = this.saveFileDialog1.FileName;
                    string directoryPath = Path.GetDirectoryName(fileName);
                    string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);
                    // EnumerateFiles is lazy, so the foreach below is what walks every subfolder;
                    // any error raised by that walk, or by a bad path, goes to the catch and the
                    // text box keeps its old value.
                    IEnumerable<string> enumerable = Directory.EnumerateFiles(directoryPath, fileNameWithoutExtension + "(" + KJ_idx.ToString() + ")*", System.IO.SearchOption.AllDirectories);
                    foreach (string str4 in enumerable)
                    {
                    }
                    this.Txt_Zumen_Path.Text = this.saveFileDialog1.FileName;
                }
                catch
                {
                    MessageBox.Show(this, "指定のＰＤＦ出力先パス名を保存先にするとエラーが発生します。\r\n別の保存先を指定するか、この位置に新規フォルダを作成して、\r\nそのフォルダを保存先に指定するようにしてください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                // Runs whether the path was accepted or rejected, after a confirmed dialog only.
                this.ToolTip_Syokika();
            }
        }

        /// <summary>
        /// Same flow as Btn_Zumen_Path_Click, for the property outline PDF, using the same KJ_idx
        /// pattern.
        /// </summary>
        private void Btn_BuGaiyousyo_Path_Click(object sender, EventArgs e)
        {
            this.saveFileDialog1.FileName = "物件概要書_検索.pdf";
            this.saveFileDialog1.Filter = "PDFファイル(*.pdf)|*.pdf";
            this.saveFileDialog1.Title = "保存するファイル名を指定してください。";
            this.saveFileDialog1.CheckPathExists = true;
            this.saveFileDialog1.RestoreDirectory = true;
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string fileName = this.saveFileDialog1.FileName;
                    string directoryPath = Path.GetDirectoryName(fileName);
                    string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);
                    IEnumerable<string> enumerable = Directory.EnumerateFiles(directoryPath, fileNameWithoutExtension + "(" + KJ_idx.ToString() + ")*", System.IO.SearchOption.AllDirectories);
                    foreach (string str4 in enumerable)
                    {
                    }
                    this.Txt_BuGaiyousyo_Path.Text = this.saveFileDialog1.FileName;
                }
                catch
                {
                    MessageBox.Show(this, "指定のＰＤＦ出力先パス名を保存先にするとエラーが発生します。\r\n別の保存先を指定するか、この位置に新規フォルダを作成して、\r\nそのフォルダを保存先に指定するようにしてください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                this.ToolTip_Syokika();
            }
        }

        /// <summary>
        /// Same flow for the property image, but the search pattern is just the base name plus "*",
        /// with no KJ_idx part.
        /// </summary>
        private void Btn_Gazou_Path_Click(object sender, EventArgs e)
        {
            this.saveFileDialog1.FileName = "物件画像_検索.jpg";
            this.saveFileDialog1.Filter = "JPGファイル(*.jpg)|*.jpg";
            this.saveFileDialog1.Title = "保存するファイル名を指定してください。";
            this.saveFileDialog1.CheckPathExists = true;
            this.saveFileDialog1.RestoreDirectory = true;
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string fileName = this.saveFileDialog1.FileName;
                    string directoryPath = Path.GetDirectoryName(fileName);
                    string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);
                    // For "物件画像_検索.jpg" the pattern is "物件画像_検索*", which also matches names that
                    // carry an index suffix.
                    IEnumerable<string> enumerable = Directory.EnumerateFiles(directoryPath, fileNameWithoutExtension + "*", System.IO.SearchOption.AllDirectories);
                    foreach (string str4 in enumerable)
                    {
                    }
                    this.Txt_Gazou_Path.Text = this.saveFileDialog1.FileName;
                }
                catch
                {
                    MessageBox.Show(this, "指定の物件画像出力先パス名を保存先にするとエラーが発生します。\r\n別の保存先を指定するか、この位置に新規フォルダを作成して、\r\nそのフォルダを保存先に指定するようにしてください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                this.ToolTip_Syokika();
            }
        }

        /// <summary>
        /// Enables the outline path label, box and button with the check box, plus groupBox2 and
        /// groupBox5, so these options can be used only while this output is on.
        /// </summary>
        private void Chk_BuGaiyousyo_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Chk_BuGaiyousyo.Checked)
            {
                this.lab_pdf_1.Enabled = true;
                this.Txt_BuGaiyousyo_Path.Enabled = true;
                this.Btn_BuGaiyousyo_Path.Enabled = true;
                this.groupBox2.Enabled = true;
                this.groupBox5.Enabled = true;
            }
            else
            {
                this.lab_pdf_1.Enabled = false;
                this.Txt_BuGaiyousyo_Path.Enabled = false;
                this.Btn_BuGaiyousyo_Path.Enabled = false;
                this.groupBox2.Enabled = false;
                this.groupBox5.Enabled = false;
            }
        }

        /// <summary>
        /// Enables the image path label, box and button only while image output is checked.
        /// </summary>
        private void Chk_Gazou_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Chk_Gazou.Checked)
            {
                this.lbl_gazou.Enabled = true;
                this.Txt_Gazou_Path.Enabled = true;
                this.Btn_Gazou_Path.Enabled = true;
            }
            else
            {
                this.lbl_gazou.Enabled = false;
                this.Txt_Gazou_Path.Enabled = false;
                this.Btn_Gazou_Path.Enabled = false;
            }
        }

        /// <summary>
        /// Checked means CSV3 output goes to a folder and unchecked means it goes to a file path;
        /// the label changes and the value is tested against that mode.
        /// </summary>
        private void Chk_Out_Folder_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Chk_Out_Folder.Checked)
            {
                // The label changes only when the current text is not an existing folder; an empty
                // box changes the label with no warning.
                if (!Directory.Exists(this.Txt_csvPath3.Text))
                {
                    this.lbl_csv_out.Text = "CSV3の出力先フォルダ名　　　（旧近畿レインズデータ）";
                    // A non-empty value that is not a folder is cleared, and the user is taken to
                    // tabPage1 with focus on the browse button to pick one.
                    if (!string.IsNullOrEmpty(this.Txt_csvPath3.Text))
                    {
                        MessageBox.Show(this, "CSV3の出力先フォルダを設定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.tabControl1.SelectedTab = this.tabPage1;
                        this.Txt_csvPath3.Text = "";
                        this.Btn_csvPath3.Focus();
                    }
                }
            }
            else if (!File.Exists(this.Txt_csvPath3.Text))
            {
                this.lbl_csv_out.Text = "CSV3の出力先パス名(1～9)　（旧近畿レインズデータ）";
                if (!string.IsNullOrEmpty(this.Txt_csvPath3.Text))
                {
                    MessageBox.Show(this, "CSV3の出力先パス名を設定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.tabControl1.SelectedTab = this.tabPage1;
                    this.Txt_csvPath3.Text = "";
                    this.Btn_csvPath3.Focus();
                }
            }
        }

        /// <summary>
        /// Enables the drawing PDF path controls only while drawing output is checked.
        /// </summary>
        private void Chk_Zumen_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Chk_Zumen.Checked)
            {
                this.lab_pdf_2.Enabled = true;
                this.Txt_Zumen_Path.Enabled = true;
                this.Btn_Zumen_Path.Enabled = true;
            }
            else
            {
                this.lab_pdf_2.Enabled = false;
                this.Txt_Zumen_Path.Enabled = false;
                this.Btn_Zumen_Path.Enabled = false;
            }
        }

        /// <summary>
        /// Designer dispose pattern: releases the components container only on an explicit dispose,
        /// then lets the base form release its handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each link label opens a fixed page in the default web browser through Process.Start.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://vendor.example/wp/?page_id=2876");
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://vendor.example/wp/?page_id=9151");
        }

        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://vendor.example/wp/?page_id=2683");
        }

        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://vendor.example/wp/?page_id=2680");
        }

        private void linkLabel6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://vendor.example/wp/?page_id=11918");
        }

        private void LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://vendor.example/");
        }

        /// <summary>
        /// Counts this radio button's CheckedChanged events, which fire both when it becomes
        /// checked and when it is cleared; on every tenth event the maintenance mode flips.
        /// </summary>
        private void RBtn_Kobetsushitei_CheckedChanged(object sender, EventArgs e)
        {
            int num = this.mainte_count + 1;
            this.mainte_count = num;
            // For example, a count of 9 becomes 10 here, is reset to 0, and the mode is flipped
            // and saved to disk.
            if (num >= 10)
            {
                this.mainte_count = 0;
                // The saved setting and the button's visibility change together, so the button
                // stays hidden while the mode is "OFF".
                if (Operators.CompareString(Settings.Default.mainte_mode, "ON", false) == 0)
                {
                    Settings.Default.mainte_mode = "OFF";
                    this.btn_mainte.Visible = false;
                }
                else
                {
                    Settings.Default.mainte_mode = "ON";
                    this.btn_mainte.Visible = true;
                }
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Rejects an empty search name only when one was stored before, so a name that started
        /// empty can remain empty.
        /// </summary>
        private void Txt_NM12_Leave(object sender, EventArgs e)
        {
            // On rejection, focus returns to the box before the message is shown and the setting
            // is not changed.
            if (!string.IsNullOrEmpty(Settings.Default.kensaku_NM12) && string.IsNullOrEmpty(this.Txt_NM12.Text))
            {
                this.Txt_NM12.Focus();
                MessageBox.Show(this, "検索名を空欄にすることはできません。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // The value is set in Settings.Default memory only; this handler does not call
                // Save. The tooltip is updated so the full name shows on hover.
                Settings.Default.kensaku_NM12 = this.Txt_NM12.Text;
                this.toolTip1.SetToolTip(this.Txt_NM12, Settings.Default.kensaku_NM12);
            }
        }

        /// <summary>
        /// Same check and store as Txt_NM12_Leave, for search name 13.
        /// </summary>
        private void Txt_NM13_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Settings.Default.kensaku_NM13) && string.IsNullOrEmpty(this.Txt_NM13.Text))
            {
                this.Txt_NM13.Focus();
                MessageBox.Show(this, "検索名を空欄にすることはできません。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                Settings.Default.kensaku_NM13 = this.Txt_NM13.Text;
                this.toolTip1.SetToolTip(this.Txt_NM13, Settings.Default.kensaku_NM13);
            }
        }

        /// <summary>
        /// Same check and store as Txt_NM12_Leave, for search name 14.
        /// </summary>
        private void Txt_NM14_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Settings.Default.kensaku_NM14) && string.IsNullOrEmpty(this.Txt_NM14.Text))
            {
                this.Txt_NM14.Focus();
                MessageBox.Show(this, "検索名を空欄にすることはできません。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                Settings.Default.kensaku_NM14 = this.Txt_NM14.Text;
                this.toolTip1.SetToolTip(this.Txt_NM14, Settings.Default.kensaku_NM14);
            }
        }

        /// <summary>
        /// Same check and store as Txt_NM12_Leave, for search name 15.
        /// </summary>
        private void Txt_NM15_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Settings.Default.kensaku_NM15) && string.IsNullOrEmpty(this.Txt_NM15.Text))
            {
                this.Txt_NM15.Focus();
                MessageBox.Show(this, "検索名を空欄にすることはできません。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                Settings.Default.kensaku_NM15 = this.Txt_NM15.Text;
                this.toolTip1.SetToolTip(this.Txt_NM15, Settings.Default.kensaku_NM15);
            }
        }

        /// <summary>
        /// Same check and store as Txt_NM12_Leave, for search name 16.
        /// </summary>
        private void Txt_NM16_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Settings.Default.kensaku_NM16) && string.IsNullOrEmpty(this.Txt_NM16.Text))
            {
                this.Txt_NM16.Focus();
                MessageBox.Show(this, "検索名を空欄にすることはできません。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                Settings.Default.kensaku_NM16 = this.Txt_NM16.Text;
                this.toolTip1.SetToolTip(this.Txt_NM16, Settings.Default.kensaku_NM16);
            }
        }
    }
}
