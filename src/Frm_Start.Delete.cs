using System;
using System.Windows.Forms;

namespace ReinsKensaku2011
{
    partial class Frm_Start
    {
        private void Btn_Del2_Click(object sender, EventArgs e)
        {
            //クリックしたっときの処理
            if (Properties.Settings.Default.kensaku_NM2 != "" )
            {
                if (MessageBox.Show(this, "検索条件No.2を削除します。よろしいですか？",
                                       "確認",
                                       MessageBoxButtons.OKCancel,
                                       MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    Properties.Settings.Default.kensaku_CHK2= "OFF";
                    Properties.Settings.Default.kensaku_NM2 = "";
                    Properties.Settings.Default.Save();
                    Chk2.Checked = false;
                    Txt_NM2.Text = Properties.Settings.Default.kensaku_NM2;
                    Txt_NM2.ReadOnly = true;
                    Txt_NM2.TabStop = false;
                    ToolTip_Syokika();

                    bool flg = Delete_Jyouken_Hozon_for_DB(2);
                    if (flg == false)
                    {
                        MessageBox.Show(this, "検索条件をＤＢから削除する処理でエラーが発生しました。",
                                          "エラー",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Error);
                    }
                }
            }
        }
        private void Btn_Del3_Click(object sender, EventArgs e)
        {
            //クリックしたっときの処理
            if (Properties.Settings.Default.kensaku_NM3 != "")
            {
                if (MessageBox.Show(this, "検索条件No.3を削除します。よろしいですか？",
                                       "確認",
                                       MessageBoxButtons.OKCancel,
                                       MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    Properties.Settings.Default.kensaku_CHK3 = "OFF";
                    Properties.Settings.Default.kensaku_NM3 = "";
                    Properties.Settings.Default.Save();
                    Chk3.Checked = false;
                    Txt_NM3.Text = Properties.Settings.Default.kensaku_NM3;
                    Txt_NM3.ReadOnly = true;
                    Txt_NM3.TabStop = false;
                    ToolTip_Syokika();

                    bool flg = Delete_Jyouken_Hozon_for_DB(3);
                    if (flg == false)
                    {
                        MessageBox.Show(this, "検索条件をＤＢから削除する処理でエラーが発生しました。",
                                          "エラー",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Error);
                    }
                }
            }
        }
        private void Btn_Del4_Click(object sender, EventArgs e)
        {
            //クリックしたっときの処理
            if (Properties.Settings.Default.kensaku_NM4 != "")
            {
                if (MessageBox.Show(this, "検索条件No.4を削除します。よろしいですか？",
                                       "確認",
                                       MessageBoxButtons.OKCancel,
                                       MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    Properties.Settings.Default.kensaku_CHK4 = "OFF";
                    Properties.Settings.Default.kensaku_NM4 = "";
                    Properties.Settings.Default.Save();
                    Chk4.Checked = false;
                    Txt_NM4.Text = Properties.Settings.Default.kensaku_NM4;
                    Txt_NM4.ReadOnly = true;
                    Txt_NM4.TabStop = false;
                    ToolTip_Syokika();

                    bool flg = Delete_Jyouken_Hozon_for_DB(4);
                    if (flg == false)
                    {
                        MessageBox.Show(this, "検索条件をＤＢから削除する処理でエラーが発生しました。",
                                          "エラー",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Error);
                    }
                }
            }
        }
        private void Btn_Del5_Click(object sender, EventArgs e)
        {
            //クリックしたっときの処理
            if (Properties.Settings.Default.kensaku_NM5 != "")
            {
                if (MessageBox.Show(this, "検索条件No.5を削除します。よろしいですか？",
                                       "確認",
                                       MessageBoxButtons.OKCancel,
                                       MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    Properties.Settings.Default.kensaku_CHK5 = "OFF";
                    Properties.Settings.Default.kensaku_NM5 = "";
                    Properties.Settings.Default.Save();
                    Chk5.Checked = false;
                    Txt_NM5.Text = Properties.Settings.Default.kensaku_NM5;
                    Txt_NM5.ReadOnly = true;
                    Txt_NM5.TabStop = false;
                    ToolTip_Syokika();

                    bool flg = Delete_Jyouken_Hozon_for_DB(5);
                    if (flg == false)
                    {
                        MessageBox.Show(this, "検索条件をＤＢから削除する処理でエラーが発生しました。",
                                          "エラー",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Error);
                    }
                }
            }
        }


        private void Btn_Del6_Click(object sender, EventArgs e)
        {
            //クリックしたっときの処理
            if (Properties.Settings.Default.kensaku_NM6 != "")
            {
                if (MessageBox.Show(this, "検索条件No.6を削除します。よろしいですか？",
                                       "確認",
                                       MessageBoxButtons.OKCancel,
                                       MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    Properties.Settings.Default.kensaku_CHK6 = "OFF";
                    Properties.Settings.Default.kensaku_NM6 = "";
                    Properties.Settings.Default.Save();
                    Chk6.Checked = false;
                    Txt_NM6.Text = Properties.Settings.Default.kensaku_NM6;
                    Txt_NM6.ReadOnly = true;
                    Txt_NM6.TabStop = false;
                    ToolTip_Syokika();

                    bool flg = Delete_Jyouken_Hozon_for_DB(6);
                    if (flg == false)
                    {
                        MessageBox.Show(this, "検索条件をＤＢから削除する処理でエラーが発生しました。",
                                          "エラー",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Error);
                    }
                }
            }
        }
        private void Btn_Del7_Click(object sender, EventArgs e)
        {
            //クリックしたっときの処理
            if (Properties.Settings.Default.kensaku_NM7 != "")
            {
                if (MessageBox.Show(this, "検索条件No.7を削除します。よろしいですか？",
                                       "確認",
                                       MessageBoxButtons.OKCancel,
                                       MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    Properties.Settings.Default.kensaku_CHK7 = "OFF";
                    Properties.Settings.Default.kensaku_NM7 = "";
                    Properties.Settings.Default.Save();
                    Chk7.Checked = false;
                    Txt_NM7.Text = Properties.Settings.Default.kensaku_NM7;
                    Txt_NM7.ReadOnly = true;
                    Txt_NM7.TabStop = false;
                    ToolTip_Syokika();

                    bool flg = Delete_Jyouken_Hozon_for_DB(7);
                    if (flg == false)
                    {
                        MessageBox.Show(this, "検索条件をＤＢから削除する処理でエラーが発生しました。",
                                          "エラー",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Error);
                    }
                }
            }
        }
        private void Btn_Del8_Click(object sender, EventArgs e)
        {
            //クリックしたっときの処理
            if (Properties.Settings.Default.kensaku_NM8 != "")
            {
                if (MessageBox.Show(this, "検索条件No.8を削除します。よろしいですか？",
                                       "確認",
                                       MessageBoxButtons.OKCancel,
                                       MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    Properties.Settings.Default.kensaku_CHK8 = "OFF";
                    Properties.Settings.Default.kensaku_NM8 = "";
                    Properties.Settings.Default.Save();
                    Chk8.Checked = false;
                    Txt_NM8.Text = Properties.Settings.Default.kensaku_NM8;
                    Txt_NM8.ReadOnly = true;
                    Txt_NM8.TabStop = false;
                    ToolTip_Syokika();

                    bool flg = Delete_Jyouken_Hozon_for_DB(8);
                    if (flg == false)
                    {
                        MessageBox.Show(this, "検索条件をＤＢから削除する処理でエラーが発生しました。",
                                          "エラー",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Error);
                    }
                }
            }
        }
        private void Btn_Del9_Click(object sender, EventArgs e)
        {
            //クリックしたっときの処理
            if (Properties.Settings.Default.kensaku_NM9 != "")
            {
                if (MessageBox.Show(this, "検索条件No.9を削除します。よろしいですか？",
                                       "確認",
                                       MessageBoxButtons.OKCancel,
                                       MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    Properties.Settings.Default.kensaku_CHK9 = "OFF";
                    Properties.Settings.Default.kensaku_NM9 = "";
                    Properties.Settings.Default.Save();
                    Chk9.Checked = false;
                    Txt_NM9.Text = Properties.Settings.Default.kensaku_NM9;
                    Txt_NM9.ReadOnly = true;
                    Txt_NM9.TabStop = false;
                    ToolTip_Syokika();

                    bool flg = Delete_Jyouken_Hozon_for_DB(9);
                    if (flg == false)
                    {
                        MessageBox.Show(this, "検索条件をＤＢから削除する処理でエラーが発生しました。",
                                          "エラー",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Error);
                    }
                }
            }
        }
        private void Btn_Del10_Click(object sender, EventArgs e)
        {
            //クリックしたっときの処理
            if (Properties.Settings.Default.kensaku_NM10 != "")
            {
                if (MessageBox.Show(this, "検索条件No.10を削除します。よろしいですか？",
                                       "確認",
                                       MessageBoxButtons.OKCancel,
                                       MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    Properties.Settings.Default.kensaku_CHK10 = "OFF";
                    Properties.Settings.Default.kensaku_NM10 = "";
                    Properties.Settings.Default.Save();
                    Chk10.Checked = false;
                    Txt_NM10.Text = Properties.Settings.Default.kensaku_NM10;
                    Txt_NM10.ReadOnly = true;
                    Txt_NM10.TabStop = false;
                    ToolTip_Syokika();

                    bool flg = Delete_Jyouken_Hozon_for_DB(10);
                    if (flg == false)
                    {
                        MessageBox.Show(this, "検索条件をＤＢから削除する処理でエラーが発生しました。",
                                          "エラー",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Error);
                    }
                }
            }
        }
        private void Btn_Del11_Click(object sender, EventArgs e)
        {
            //クリックしたっときの処理
            if (Properties.Settings.Default.kensaku_NM11 != "")
            {
                if (MessageBox.Show(this, "検索条件No.11を削除します。よろしいですか？",
                                       "確認",
                                       MessageBoxButtons.OKCancel,
                                       MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    Properties.Settings.Default.kensaku_CHK11 = "OFF";
                    Properties.Settings.Default.kensaku_NM11 = "";
                    Properties.Settings.Default.Save();
                    Chk11.Checked = false;
                    Txt_NM11.Text = Properties.Settings.Default.kensaku_NM11;
                    Txt_NM11.ReadOnly = true;
                    Txt_NM11.TabStop = false;
                    ToolTip_Syokika();

                    bool flg = Delete_Jyouken_Hozon_for_DB(11);
                    if (flg == false)
                    {
                        MessageBox.Show(this, "検索条件をＤＢから削除する処理でエラーが発生しました。",
                                          "エラー",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Error);
                    }
                }
            }
        }
        private void Btn_Del12_Click(object sender, EventArgs e)
        {
            //クリックしたっときの処理
            if (Properties.Settings.Default.kensaku_NM12 != "")
            {
                if (MessageBox.Show(this, "検索条件No.12を削除します。よろしいですか？",
                                       "確認",
                                       MessageBoxButtons.OKCancel,
                                       MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    Properties.Settings.Default.kensaku_CHK12 = "OFF";
                    Properties.Settings.Default.kensaku_NM12 = "";
                    Properties.Settings.Default.Save();
                    Chk12.Checked = false;
                    Txt_NM12.Text = Properties.Settings.Default.kensaku_NM12;
                    Txt_NM12.ReadOnly = true;
                    Txt_NM12.TabStop = false;
                    ToolTip_Syokika();

                    bool flg = Delete_Jyouken_Hozon_for_DB(12);
                    if (flg == false)
                    {
                        MessageBox.Show(this, "検索条件をＤＢから削除する処理でエラーが発生しました。",
                                          "エラー",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Error);
                    }
                }
            }
        }
        private void Btn_Del13_Click(object sender, EventArgs e)
        {
            //クリックしたっときの処理
            if (Properties.Settings.Default.kensaku_NM13 != "")
            {
                if (MessageBox.Show(this, "検索条件No.13を削除します。よろしいですか？",
                                       "確認",
                                       MessageBoxButtons.OKCancel,
                                       MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    Properties.Settings.Default.kensaku_CHK13 = "OFF";
                    Properties.Settings.Default.kensaku_NM13 = "";
                    Properties.Settings.Default.Save();
                    Chk13.Checked = false;
                    Txt_NM13.Text = Properties.Settings.Default.kensaku_NM13;
                    Txt_NM13.ReadOnly = true;
                    Txt_NM13.TabStop = false;
                    ToolTip_Syokika();

                    bool flg = Delete_Jyouken_Hozon_for_DB(13);
                    if (flg == false)
                    {
                        MessageBox.Show(this, "検索条件をＤＢから削除する処理でエラーが発生しました。",
                                          "エラー",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Error);
                    }
                }
            }
        }
        private void Btn_Del14_Click(object sender, EventArgs e)
        {
            //クリックしたっときの処理
            if (Properties.Settings.Default.kensaku_NM14 != "")
            {
                if (MessageBox.Show(this, "検索条件No.14を削除します。よろしいですか？",
                                       "確認",
                                       MessageBoxButtons.OKCancel,
                                       MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    Properties.Settings.Default.kensaku_CHK14 = "OFF";
                    Properties.Settings.Default.kensaku_NM14 = "";
                    Properties.Settings.Default.Save();
                    Chk14.Checked = false;
                    Txt_NM14.Text = Properties.Settings.Default.kensaku_NM14;
                    Txt_NM14.ReadOnly = true;
                    Txt_NM14.TabStop = false;
                    ToolTip_Syokika();

                    bool flg = Delete_Jyouken_Hozon_for_DB(14);
                    if (flg == false)
                    {
                        MessageBox.Show(this, "検索条件をＤＢから削除する処理でエラーが発生しました。",
                                          "エラー",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Error);
                    }
                }
            }
        }
        private void Btn_Del15_Click(object sender, EventArgs e)
        {
            //クリックしたっときの処理
            if (Properties.Settings.Default.kensaku_NM15 != "")
            {
                if (MessageBox.Show(this, "検索条件No.15を削除します。よろしいですか？",
                                       "確認",
                                       MessageBoxButtons.OKCancel,
                                       MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    Properties.Settings.Default.kensaku_CHK15 = "OFF";
                    Properties.Settings.Default.kensaku_NM15 = "";
                    Properties.Settings.Default.Save();
                    Chk15.Checked = false;
                    Txt_NM15.Text = Properties.Settings.Default.kensaku_NM15;
                    Txt_NM15.ReadOnly = true;
                    Txt_NM15.TabStop = false;
                    ToolTip_Syokika();

                    bool flg = Delete_Jyouken_Hozon_for_DB(15);
                    if (flg == false)
                    {
                        MessageBox.Show(this, "検索条件をＤＢから削除する処理でエラーが発生しました。",
                                          "エラー",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Error);
                    }
                }
            }
        }
        private void Btn_Del16_Click(object sender, EventArgs e)
        {
            //クリックしたっときの処理
            if (Properties.Settings.Default.kensaku_NM16 != "")
            {
                if (MessageBox.Show(this, "検索条件No.16を削除します。よろしいですか？",
                                       "確認",
                                       MessageBoxButtons.OKCancel,
                                       MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    Properties.Settings.Default.kensaku_CHK16 = "OFF";
                    Properties.Settings.Default.kensaku_NM16 = "";
                    Properties.Settings.Default.Save();
                    Chk16.Checked = false;
                    Txt_NM16.Text = Properties.Settings.Default.kensaku_NM16;
                    Txt_NM16.ReadOnly = true;
                    Txt_NM16.TabStop = false;
                    ToolTip_Syokika();

                    bool flg = Delete_Jyouken_Hozon_for_DB(16);
                    if (flg == false)
                    {
                        MessageBox.Show(this, "検索条件をＤＢから削除する処理でエラーが発生しました。",
                                          "エラー",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Error);
                    }
                }
            }
        }

        private bool Delete_Jyouken_Hozon_for_DB(int KJ_idx)
        {
            bool flg = false;
            // SQL Connection,Transactionの作成
            using (System.Data.SqlServerCe.SqlCeConnection connection
                = new System.Data.SqlServerCe.SqlCeConnection(
                        Properties.Settings.Default.AppData))
            {
                connection.Open();
                System.Data.SqlServerCe.SqlCeTransaction transaction
                    = connection.BeginTransaction();

                // Command を作成
                System.Data.SqlServerCe.SqlCeCommand command
                    = connection.CreateCommand();
                command.Transaction = transaction;

                try
                {
                    command.CommandText = "DELETE FROM JyoukenHozon WHERE KJ_idx = " + KJ_idx;
                    command.ExecuteNonQuery();

                    transaction.Commit();
                    flg = true;
                }
                catch (Exception)
                {
                    // 例外発生時はロールバック
                    transaction.Rollback();
                }
                finally
                {
                    connection.Close();
                }
            }
            return flg;
        }

        private void Frm_Start_FormClosing(object sender, FormClosingEventArgs e)
        {
            app_Setting(0);
        }

        private void Txt_NM1_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Properties.Settings.Default.kensaku_NM1) == false)
            {
                if (string.IsNullOrEmpty(Txt_NM1.Text) == true)
                {
                    Txt_NM1.Focus();
                    MessageBox.Show(this, "検索名を空欄にすることはできません。",
                                               "入力エラー",
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Exclamation);
                }
                else
                {
                    Properties.Settings.Default.kensaku_NM1 = Txt_NM1.Text;
                    toolTip1.SetToolTip(Txt_NM1, Properties.Settings.Default.kensaku_NM1);
                }
            }
            else
            {
                Properties.Settings.Default.kensaku_NM1 = Txt_NM1.Text;
                toolTip1.SetToolTip(Txt_NM1, Properties.Settings.Default.kensaku_NM1);
            }
        }
        private void Txt_NM2_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Properties.Settings.Default.kensaku_NM2) == false)
            {
                if (string.IsNullOrEmpty(Txt_NM2.Text) == true)
                {
                    Txt_NM2.Focus();
                    MessageBox.Show(this, "検索名を空欄にすることはできません。",
                                               "入力エラー",
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Exclamation);
                }
                else
                {
                    Properties.Settings.Default.kensaku_NM2 = Txt_NM2.Text;
                    toolTip1.SetToolTip(Txt_NM2, Properties.Settings.Default.kensaku_NM2);
                }
            }
            else
            {
                Properties.Settings.Default.kensaku_NM2 = Txt_NM2.Text;
                toolTip1.SetToolTip(Txt_NM2, Properties.Settings.Default.kensaku_NM2);
            }
        }
        private void Txt_NM3_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Properties.Settings.Default.kensaku_NM3) == false)
            {
                if (string.IsNullOrEmpty(Txt_NM3.Text) == true)
                {
                    Txt_NM3.Focus();
                    MessageBox.Show(this, "検索名を空欄にすることはできません。",
                                               "入力エラー",
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Exclamation);
                }
                else
                {
                    Properties.Settings.Default.kensaku_NM3 = Txt_NM3.Text;
                    toolTip1.SetToolTip(Txt_NM3, Properties.Settings.Default.kensaku_NM3);
                }
            }
            else
            {
                Properties.Settings.Default.kensaku_NM3 = Txt_NM3.Text;
                toolTip1.SetToolTip(Txt_NM3, Properties.Settings.Default.kensaku_NM3);
            }
        }
        private void Txt_NM4_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Properties.Settings.Default.kensaku_NM4) == false)
            {
                if (string.IsNullOrEmpty(Txt_NM4.Text) == true)
                {
                    Txt_NM4.Focus();
                    MessageBox.Show(this, "検索名を空欄にすることはできません。",
                                               "入力エラー",
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Exclamation);
                }
                else
                {
                    Properties.Settings.Default.kensaku_NM4 = Txt_NM4.Text;
                    toolTip1.SetToolTip(Txt_NM4, Properties.Settings.Default.kensaku_NM4);
                }
            }
            else
            {
                Properties.Settings.Default.kensaku_NM4 = Txt_NM4.Text;
                toolTip1.SetToolTip(Txt_NM4, Properties.Settings.Default.kensaku_NM4);
            }
        }
        private void Txt_NM5_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Properties.Settings.Default.kensaku_NM5) == false)
            {
                if (string.IsNullOrEmpty(Txt_NM5.Text) == true)
                {
                    Txt_NM5.Focus();
                    MessageBox.Show(this, "検索名を空欄にすることはできません。",
                                               "入力エラー",
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Exclamation);
                }
                else
                {
                    Properties.Settings.Default.kensaku_NM5 = Txt_NM5.Text;
                    toolTip1.SetToolTip(Txt_NM5, Properties.Settings.Default.kensaku_NM5);
                }
            }
            else
            {
                Properties.Settings.Default.kensaku_NM5 = Txt_NM5.Text;
                toolTip1.SetToolTip(Txt_NM5, Properties.Settings.Default.kensaku_NM5);
            }
        }
        private void Txt_NM6_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Properties.Settings.Default.kensaku_NM6) == false)
            {
                if (string.IsNullOrEmpty(Txt_NM6.Text) == true)
                {
                    Txt_NM6.Focus();
                    MessageBox.Show(this, "検索名を空欄にすることはできません。",
                                               "入力エラー",
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Exclamation);
                }
                else
                {
                    Properties.Settings.Default.kensaku_NM6 = Txt_NM6.Text;
                    toolTip1.SetToolTip(Txt_NM6, Properties.Settings.Default.kensaku_NM6);
                }
            }
            else
            {
                Properties.Settings.Default.kensaku_NM6 = Txt_NM6.Text;
                toolTip1.SetToolTip(Txt_NM6, Properties.Settings.Default.kensaku_NM6);
            }
        }
        private void Txt_NM7_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Properties.Settings.Default.kensaku_NM7) == false)
            {
                if (string.IsNullOrEmpty(Txt_NM7.Text) == true)
                {
                    Txt_NM7.Focus();
                    MessageBox.Show(this, "検索名を空欄にすることはできません。",
                                               "入力エラー",
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Exclamation);
                }
                else
                {
                    Properties.Settings.Default.kensaku_NM7 = Txt_NM7.Text;
                    toolTip1.SetToolTip(Txt_NM7, Properties.Settings.Default.kensaku_NM7);
                }
            }
            else
            {
                Properties.Settings.Default.kensaku_NM7 = Txt_NM7.Text;
                toolTip1.SetToolTip(Txt_NM7, Properties.Settings.Default.kensaku_NM7);
            }
        }
        private void Txt_NM8_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Properties.Settings.Default.kensaku_NM8) == false)
            {
                if (string.IsNullOrEmpty(Txt_NM8.Text) == true)
                {
                    Txt_NM8.Focus();
                    MessageBox.Show(this, "検索名を空欄にすることはできません。",
                                               "入力エラー",
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Exclamation);
                }
                else
                {
                    Properties.Settings.Default.kensaku_NM8 = Txt_NM8.Text;
                    toolTip1.SetToolTip(Txt_NM8, Properties.Settings.Default.kensaku_NM8);
                }
            }
            else
            {
                Properties.Settings.Default.kensaku_NM8 = Txt_NM8.Text;
                toolTip1.SetToolTip(Txt_NM8, Properties.Settings.Default.kensaku_NM8);
            }
        }
        private void Txt_NM9_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Properties.Settings.Default.kensaku_NM9) == false)
            {
                if (string.IsNullOrEmpty(Txt_NM9.Text) == true)
                {
                    Txt_NM9.Focus();
                    MessageBox.Show(this, "検索名を空欄にすることはできません。",
                                               "入力エラー",
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Exclamation);
                }
                else
                {
                    Properties.Settings.Default.kensaku_NM9 = Txt_NM9.Text;
                    toolTip1.SetToolTip(Txt_NM9, Properties.Settings.Default.kensaku_NM9);
                }
            }
            else
            {
                Properties.Settings.Default.kensaku_NM9 = Txt_NM9.Text;
                toolTip1.SetToolTip(Txt_NM9, Properties.Settings.Default.kensaku_NM9);
            }
        }
        private void Txt_NM10_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Properties.Settings.Default.kensaku_NM10) == false)
            {
                if (string.IsNullOrEmpty(Txt_NM10.Text) == true)
                {
                    Txt_NM10.Focus();
                    MessageBox.Show(this, "検索名を空欄にすることはできません。",
                                               "入力エラー",
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Exclamation);
                }
                else
                {
                    Properties.Settings.Default.kensaku_NM10 = Txt_NM10.Text;
                    toolTip1.SetToolTip(Txt_NM10, Properties.Settings.Default.kensaku_NM10);
                }
            }
            else
            {
                Properties.Settings.Default.kensaku_NM10 = Txt_NM10.Text;
                toolTip1.SetToolTip(Txt_NM10, Properties.Settings.Default.kensaku_NM10);
            }
        }
        private void Txt_NM11_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Properties.Settings.Default.kensaku_NM11) == false)
            {
                if (string.IsNullOrEmpty(Txt_NM11.Text) == true)
                {
                    Txt_NM11.Focus();
                    MessageBox.Show(this, "検索名を空欄にすることはできません。",
                                               "入力エラー",
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Exclamation);
                }
                else
                {
                    Properties.Settings.Default.kensaku_NM11 = Txt_NM11.Text;
                    toolTip1.SetToolTip(Txt_NM11, Properties.Settings.Default.kensaku_NM11);
                }
            }
            else
            {
                Properties.Settings.Default.kensaku_NM11 = Txt_NM11.Text;
                toolTip1.SetToolTip(Txt_NM11, Properties.Settings.Default.kensaku_NM11);
            }
        }

    }
}
