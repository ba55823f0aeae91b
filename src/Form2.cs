/*
 * Shows the My_Log table of a SQL Server Compact database in a read-only grid, newest row first,
 * and acts on the selected row. It can render that row's stored page bytes in Form4 or Form3,
 * write them to an html file beside the database and open it through the shell, or pass their
 * UTF-8 text to Frm_KensakuGet's conversion routines. The File menu clears the log, copies the
 * database file out as a backup, or copies a chosen file over it. dgv_disp rebuilds the grid's
 * DataSource after anything that can change the table, keeping the user's selection and scroll
 * position. db_path turns the connection string into the file path shared by backup, restore and
 * the html export.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;

namespace ReinsKensaku2011
{
    public partial class Form2 : Form
    {
        /// <inheritdoc/>
        public Form2()
        {
            InitializeComponent();
        }

        #region フォームLOAD
        /// <summary>
        /// フォームが開く際に呼出されます。
        /// 全データグリッドに表示を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form2_Load(object sender, EventArgs e)
        {
            // The bool result is ignored here; on failure dgv_disp has already shown the error and
            // the grid stays unbound.
            dgv_disp();
        }
        #endregion

        #region dgv_disp()
        /// <summary>
        /// データグリッドに表示を行います。
        /// </summary>
        /// <returns></returns>
        private bool dgv_disp()
        {
            bool sts = false;
            // Each call opens and closes its own connection, so a restore that swaps the file is
            // seen by the next call without any cached state.
            SqlCeConnection cnn = new SqlCeConnection(ReinsKensaku2011.Properties.Settings.Default.AppData);
            try
            {
                cnn.Open();	//	データベースへ接続する

                DataSet ds = new DataSet();
                // The grid columns are generated from these selected names, and every
                // Columns["..."] lookup below depends on them. Renaming one makes the lookup
                // return null, and the resulting exception ends up in the outer catch as an error
                // box. Sorting by no descending puts the most recent entry on top, since no is an
                // identity column (see delete_log).
                string sql = "SELECT ";
                sql += " ie_ver,";
                sql += " url,";
                sql += " title,";
                sql += " type,";
                sql += " tab,";
                sql += " ready,";
                sql += " staustxt,";
                sql += " stime,";
                sql += " no,";
                sql += " doctext ";
                sql += " FROM My_Log ";
                sql += "ORDER BY no DESC";
                using (SqlCeDataAdapter da = new SqlCeDataAdapter(sql, cnn))
                {
                    da.Fill(ds);

                    da.Dispose();
                }

                string wno = "";
                DataGridViewRow obj = null;

                try
                {
                    // The selected row's no is saved before rebinding so the same log entry can be
                    // reselected afterwards. With no selection, or on the first load, the indexer
                    // throws and wno stays empty, which matches no row.
                    wno = dataGridView1.SelectedRows[0].Cells["no"].Value.ToString();
                }
                catch
                {
                    wno = "";
                }

                int pos = -1;
                try
                {
                    // FirstDisplayedCell is null on an empty grid, so the exception path falls
                    // back to the top row.
                    pos = dataGridView1.FirstDisplayedCell.RowIndex;
                }
                catch
                {
                    pos = 0;
                }

                dataGridView1.DataSource = ds.Tables[0];
                // Mono's grid makes no column for a byte[] field, so doctext is then bound by hand.
                if (dataGridView1.Columns["doctext"] == null)
                    dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = "doctext", DataPropertyName = "doctext" });
                // doctext holds the raw page bytes. It stays bound but hidden, so the row actions
                // can read the byte[] straight from the cell's Value.
                dataGridView1.Columns["doctext"].Visible = false;

                dataGridView1.RowHeadersWidth = 15;
                dataGridView1.Columns["url"].Width = 470;
                dataGridView1.Columns["title"].Width = 217;
                dataGridView1.Columns["stime"].Width = 120;
                dataGridView1.Columns["tab"].Width = 50;
                dataGridView1.Columns["no"].Width = 75;

                dataGridView1.Columns["ie_ver"].HeaderText = "IEバージョン";
                dataGridView1.Columns["url"].HeaderText = "アクセスURL";
                dataGridView1.Columns["title"].HeaderText = "タイトル";
                dataGridView1.Columns["type"].HeaderText = "ソースタイプ";
                dataGridView1.Columns["ready"].HeaderText = "READY";
                dataGridView1.Columns["tab"].HeaderText = "タブ";
                dataGridView1.Columns["stime"].HeaderText = "アクセス日時";
                dataGridView1.Columns["no"].HeaderText = "連番";
                dataGridView1.Columns["staustxt"].HeaderText = "ステータス";

                // Finds the row whose no equals the saved one. For example, if no 120 was selected
                // at index 30 and three new rows arrive, it is now at index 33. The scroll is
                // first reset to the old top row, and only if row 33 is then off screen is it
                // scrolled to the top.
                for (int j = 0; j < dataGridView1.RowCount; j++)
                {
                    if (dataGridView1.Rows[j].Cells["no"].Value.ToString() == wno)
                    {
                        obj = dataGridView1.Rows[j];
                        obj.Selected = true;
                        dataGridView1.FirstDisplayedScrollingRowIndex = pos;
                        if (!obj.Displayed)
                        {
                            dataGridView1.FirstDisplayedScrollingRowIndex = j;
                        }

                        break;
                    }
                }


                // Only reached when binding, column setup and reselection all succeeded.
                sts = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                if (cnn != null)
                {
                    cnn.Close();	//	データベースへの接続を切断する
                    cnn.Dispose();
                }
            }

            return sts;
        }
        #endregion

        /// <summary>
        /// The database file the program opened (AppData = "Data Source=path", where
        /// |DataDirectory| is the exe's folder). Backup, restore and the html file use it.
        /// </summary>
        private string db_path()
        {
            // Strips the keyword and expands the placeholder. "Data
            // Source=|DataDirectory|\log.sdf" with the exe in C:\App\ gives C:\App\log.sdf. Only
            // these two literal substrings are replaced; everything else in the setting is kept as
            // it is.
            return ReinsKensaku2011.Properties.Settings.Default.AppData.Replace("Data Source=", "").Replace("|DataDirectory|\\", AppDomain.CurrentDomain.BaseDirectory);
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Uses the current selection rather than e.RowIndex. With FullRowSelect and single
            // selection, the double-clicked row is normally the one selected.
            disp_by_standard_browser();
        }

        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ブラウザ表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form1 frm = new Form1();
            // Modal, so the reload below runs only after Form1 closes, picking up any rows written
            // meanwhile while dgv_disp keeps the selection.
            frm.ShowDialog(this);
            dgv_disp();
        }

        private void henkansyoriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string doctext;
            try
            {
                // Throws when nothing is selected, and the cast below throws when doctext is
                // DBNull. Both land in the catch, which reports them as "no log". So does any
                // exception thrown by Frm_KensakuGet itself.
                int no = dataGridView1.SelectedRows[0].Index;
                byte[] doc_text = (byte[])dataGridView1.Rows[no].Cells["doctext"].Value;
                doctext = Encoding.UTF8.GetString(doc_text);

                Frm_KensakuGet fra_henkan = new Frm_KensakuGet();
                // A failed init only adds a warning box; henkan_syori is still called afterwards.
                if (fra_henkan.init() == false)
                {
                    MessageBox.Show(this, "変換処理１の初期化でエラーが発生しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (fra_henkan.henkan_syori(doctext) == false)
                {
                    MessageBox.Show(this, "変換処理１で変換エラーが発生しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(this, "変換処理１が成功しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // end is called before Dispose on both the success and the failure paths of the
                // conversion.
                fra_henkan.end();
                fra_henkan.Dispose();
            }
            catch
            {
                MessageBox.Show(this, "ログがありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void henkansyori2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string doctext;
            try
            {
                // Same flow as the first conversion handler, but it calls henkan_syori2. Its catch
                // also reports every failure as "no log".
                int no = dataGridView1.SelectedRows[0].Index;
                byte[] doc_text = (byte[])dataGridView1.Rows[no].Cells["doctext"].Value;  
                doctext = Encoding.UTF8.GetString(doc_text);

                Frm_KensakuGet fra_henkan = new Frm_KensakuGet();
                if (fra_henkan.init() == false)
                {
                    MessageBox.Show(this, "変換処理２の初期化でエラーが発生しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (fra_henkan.henkan_syori2(doctext) == false)
                {
                    MessageBox.Show(this, "変換処理２で変換エラーが発生しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(this, "変換処理２が成功しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                fra_henkan.end();
                fra_henkan.Dispose();
            }
            catch
            {
                MessageBox.Show(this, "ログがありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #region ログ消去LToolStripMenuItem_Click
        /// <summary>
        /// ログを消去します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ログ消去LToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The grid is reloaded only when the delete committed. After a failure it keeps
            // showing the old rows.
            if (delete_log() == false)
            {
                MessageBox.Show(this, "ログ消去中にエラーが発生しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                dgv_disp();
                MessageBox.Show(this, "ログを消去しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region delete_log()
        /// <summary>
        /// ログを削除します。
        /// </summary>
        /// <returns></returns>
        private bool delete_log()
        {
            bool sts = false;
            SqlCeConnection cnn = new SqlCeConnection(ReinsKensaku2011.Properties.Settings.Default.AppData);
            SqlCeTransaction tr = null;
            try
            {
                cnn.Open();	//	データベースへ接続する

                // Both statements share one transaction, so the Rollback in the catch also undoes
                // the DELETE when the ALTER fails.
                tr = cnn.BeginTransaction();

                SqlCeCommand cmd = cnn.CreateCommand();
                cmd.Transaction = tr;

                //・全データ削除
                cmd.CommandText = "DELETE FROM My_Log";
                cmd.ExecuteNonQuery();

                //a)・IDENTITY列No.を初期値1に戻す。(IDENTITYシード値を１に戻す)
                cmd.CommandText = "ALTER TABLE My_Log ALTER COLUMN no IDENTITY(1,1)";
                // After this, the next inserted row gets no 1 again. For example, clearing 500
                // rows and logging one page yields a single row with no 1.
                cmd.ExecuteNonQuery();

                tr.Commit();

                sts = true;
            }
            catch (Exception ex)
            {
                // tr is null when the failure happened during Open or BeginTransaction, so
                // there is nothing to roll back.
                if (tr != null)
                {
                    // tr is null when Open or BeginTransaction failed, so the null check is what
                    // prevents a second exception inside the catch.
                    tr.Rollback();
                }
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                if (cnn != null)
                {
                    cnn.Close();	//	データベースへの接続を切断する
                    cnn.Dispose();
                }
            }

            return sts;
        }
        #endregion

        #region dBバックアップToolStripMenuItem_Click
        /// <summary>
        /// データベースのバックアップを行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dBバックアップToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The cursor is reset at the end on every path, because both catches swallow their
            // exceptions instead of leaving the method.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                string save_file;

                // The default name and the .sdf filter only suggest a target; the user can still
                // choose any path.
                saveFileDialog1.FileName = "検索DBバックアップ.sdf";
                saveFileDialog1.Filter = "DBバックアップファイル(*.sdf)|*.sdf";
                saveFileDialog1.Title = "DBバックアップファイル名を指定してください。";

                saveFileDialog1.CheckPathExists = true;
                saveFileDialog1.RestoreDirectory = true;
                //[ファイル]ダイアログボックスを表示する
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //OKボタンがクリックされたとき
                    save_file = saveFileDialog1.FileName;
                    try
                    {
                        // Copies the database file byte for byte. Both methods here that open it
                        // close the connection in finally, so this form holds no connection open
                        // during the copy. The overwrite flag lets an existing backup be replaced
                        // after SaveFileDialog's overwrite prompt.
                        System.IO.File.Copy(db_path(), save_file, true);
                        MessageBox.Show(this, "DBバックアップが作成されました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch
                    {
                        MessageBox.Show(this, "DBバックアップの作成に失敗しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region dBリストアRToolStripMenuItem_Click
        /// <summary>
        /// データベースのリストアを行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dBリストアRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cursor handling matches backup: set before the dialog, reset after the catch.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                string save_file;

                // Cleared so the dialog opens without the designer's placeholder file name.
                openFileDialog1.FileName = "";
                openFileDialog1.Filter = "DBバックアップファイル(*.sdf)|*.sdf";
                openFileDialog1.Title = "リストアするDBバックアップファイルを選択して下さい。";

                openFileDialog1.CheckPathExists = true;
                openFileDialog1.RestoreDirectory = true;
                //[ファイル]ダイアログボックスを表示する
                if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //OKボタンがクリックされたとき
                    save_file = openFileDialog1.FileName;
                    // Answering No, or cancelling the dialog, leaves the database file untouched.
                    if (MessageBox.Show(this, "DBバックアップからリストアを行います。\r\n" +
                            "この処理は途中で取り消すことができません。\r\n\r\n" +
                            "本当に実行してもよろしいですか？",
                            "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        if (save_file != "")
                        {
                            // The backup is copied over the live file only when a file already
                            // exists at db_path.
                            string datasource = db_path();

                            if (System.IO.File.Exists(datasource) == true)
                            {
                                System.IO.File.Copy(save_file, datasource, true);
                            }
                            
                        }
                        // Reloads from the file now at db_path. Because dgv_disp opens a fresh
                        // connection, the grid shows the restored contents.
                        dgv_disp();
                        MessageBox.Show(this, "DBバックアップがリストアされました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                // The handler already runs on the UI thread, so Invoke runs the message box
                // synchronously before the cursor is reset.
                this.Invoke(new Action(() =>
                {
                    MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }));
            }
            Cursor.Current = Cursors.Default;
        }
        #endregion

        private void 選択行をWEBブラウザ表示WToolStripMenuItem_Click(object sender, EventArgs e)
        {
            disp_by_webbrowser();
        }

        private void hTML表示HToolStripMenuItem_Click(object sender, EventArgs e)
        {
            disp_by_html();
        }

        private void 選択行をWEBブラウザ表示WToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            disp_by_webbrowser();
        }

        private void 選択行をHTML表示HToolStripMenuItem_Click(object sender, EventArgs e)
        {
            disp_by_html();
        }

        #region ページ内容表示:disp_by_webbrowser()
        /// <summary>
        /// 選択行をWEBブラウザで表示します。
        /// </summary>
        private void disp_by_webbrowser()
        {
            try
            {
                // Form4 receives the raw bytes, not decoded text. The grid is reloaded after the
                // dialog closes so changes to the table show up.
                int no = dataGridView1.SelectedRows[0].Index;

                string noo = dataGridView1.Rows[no].Cells["no"].Value.ToString();
                byte[] doc_text = (byte[])dataGridView1.Rows[no].Cells["doctext"].Value;
                

                Form4 frm = new Form4(doc_text);
                frm.ShowDialog(this);
                dgv_disp();
            }
            catch
            {
                MessageBox.Show(this, "ログがありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
        #region ページ内容表示:disp_by_html()
        /// <summary>
        /// 選択行をHTML表示を行います。
        /// </summary>
        private void disp_by_html()
        {
            try
            {
                // Same row lookup as disp_by_webbrowser, but Form3 shows the bytes and no reload
                // follows.
                int no = dataGridView1.SelectedRows[0].Index;
                string noo = dataGridView1.Rows[no].Cells["no"].Value.ToString();
                byte[] doc_text = (byte[])dataGridView1.Rows[no].Cells["doctext"].Value;
                Form3 frm =new Form3(doc_text);
                frm.ShowDialog(this);
            }
            catch
            {
                MessageBox.Show(this, "ログがありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        private void 選択行をIEで表示IToolStripMenuItem_Click(object sender, EventArgs e)
        {
            disp_by_standard_browser();
        }

        private void 選択行をIEで表示IToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            disp_by_standard_browser();
        }

        #region 標準ブラウザで表示:disp_by_standard_browser()
        /// <summary>
        /// 選択行を標準ブラウザで表示します。
        /// </summary>
        private void disp_by_standard_browser()
        {
            string doctext;
            try
            {
                int no = dataGridView1.SelectedRows[0].Index;
                string noo = dataGridView1.Rows[no].Cells["no"].Value.ToString();
                byte[] doc_text = (byte[])dataGridView1.Rows[no].Cells["doctext"].Value;

                //日時をファイル名にする
                string filename = Path.GetDirectoryName(db_path());
                // The file name comes from the stime cell text with slashes, colons and spaces
                // removed. A value shaped yyyy/MM/dd HH:mm:ss becomes yyyyMMddHHmmss.html in the
                // database folder. Two entries with the same text therefore share a file name.
                filename = Path.Combine(filename, dataGridView1.Rows[no].Cells["stime"].Value.ToString().Replace("/", "").Replace(":", "").Replace(" ", "") + ".html");

                doctext = Encoding.UTF8.GetString(doc_text);
                // append is false, so an existing file of that name is replaced. Encoding.UTF8
                // also writes a byte order mark at the start.
                StreamWriter writer = new StreamWriter(filename, false, Encoding.UTF8);
                writer.Write(doctext);
                writer.Close();

                // The shell opens a file URI built from the path, with backslashes turned into
                // forward slashes. This hands the file to whatever program is registered for it.
                System.Diagnostics.Process.Start(string.Format("file:///{0}", filename.Replace("\\", "/")));
            }
            catch
            {
                MessageBox.Show(this, "ログがありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}
