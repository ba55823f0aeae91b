/*
 * Drives Form2's log-clearing, backup and restore menu handlers against a fresh database upgraded
 * by Program.db_upgrade. Ui.Answers supplies the file paths and the confirmation in the order the
 * handlers ask for them. Each test then checks what remains in My_Log and the messages collected
 * in Ui.Shown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ReinsKensaku2011.Tests
{
    public class MaintenanceTests
    {
        /// <summary>
        /// Program is looked up by name and used only as the target for Priv.Call.
        /// </summary>
        static readonly Type Program = typeof(Frm_Start).Assembly.GetType("ReinsKensaku2011.Program");

        // A fresh database upgraded to 2.6, its log holding the given pages.
        static void LogDb(params string[] urls)
        {
            Db.Fresh();
            Ui.Run(() => Priv.Call(Program, "db_upgrade"));
            foreach (string url in urls)
                Db.Exec("INSERT INTO My_Log (url) VALUES ('" + url + "')");
        }

        static string Urls() { return string.Join(",", Db.Rows("SELECT no, url FROM My_Log ORDER BY no").ConvertAll(r => r[0] + r[1].ToString())); }

        [Fact]
        public void Form2ClearsTheLogBacksUpAndRestores()
        {
            LogDb("http://localhost/a", "http://localhost/b");
            string backup = Path.Combine(Tmp.Dir(), "backup.sdf");
            // Answers are taken in order: the backup save path, the restore source path, then Yes
            // to the restore confirmation.
            Ui.Answers.Enqueue(backup);
            Ui.Answers.Enqueue(backup);
            Ui.Answers.Enqueue(DialogResult.Yes);
            Ui.Run(() =>
            {
                var f = new Form2();
                f.Show();
                Assert.Equal(2, ((DataGridView)Priv.Get(f, "dataGridView1")).Rows.Count);
                Priv.Click(f, "ログ消去LToolStripMenuItem_Click");
                Assert.Equal("", Urls());
                Db.Exec("INSERT INTO My_Log (url) VALUES ('http://localhost/c')");
                Priv.Click(f, "dBバックアップToolStripMenuItem_Click");
                Db.Exec("INSERT INTO My_Log (url) VALUES ('http://localhost/d')");
                Priv.Click(f, "dBリストアRToolStripMenuItem_Click");
                f.Dispose();
            });
            // Only c remains, because d was added after the backup. Its no of 1 shows that
            // clearing the log also reset the numbering.
            Assert.Equal("1http://localhost/c", Urls());
            Assert.Equal(new[] { "ログを消去しました。", "DBバックアップが作成されました。",
                "DBバックアップからリストアを行います。\r\nこの処理は途中で取り消すことができません。\r\n\r\n本当に実行してもよろしいですか？",
                "DBバックアップがリストアされました。" }, Ui.Shown);
        }

        [Fact]
        public void Form2KeepsTheDatabaseWhenBackupFailsOrRestoreIsDeclined()
        {
            LogDb("http://localhost/a");
            string backup = Path.Combine(Tmp.Dir(), "backup.sdf");
            File.WriteAllText(backup, "not a database");
            // Backing up into a folder that does not exist fails. The restore then offers a file
            // that is not a database, but the No answer stops it before anything is touched.
            Ui.Answers.Enqueue(Path.Combine(Tmp.Dir(), "missing", "backup.sdf"));
            Ui.Answers.Enqueue(backup);
            Ui.Answers.Enqueue(DialogResult.No);
            Ui.Run(() =>
            {
                var f = new Form2();
                Priv.Click(f, "dBバックアップToolStripMenuItem_Click");
                Priv.Click(f, "dBリストアRToolStripMenuItem_Click");
                f.Dispose();
            });
            Assert.Equal("1http://localhost/a", Urls());
            Assert.Equal("DBバックアップの作成に失敗しました。", Ui.Shown[0]);
            // Two messages appear: the backup failure and the restore confirmation that was
            // answered No.
            Assert.Equal(2, Ui.Shown.Count);
        }
    }
}
