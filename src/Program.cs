/*
 * Starts the application and drives a chain of WinForms forms, each run with its own
 * Application.Run. Before any form opens it blocks a second instance, points the AppData setting
 * at a database file, checks the registry for the SQL Server Compact 3.5 SP2 runtimes and offers
 * to install any that are missing, then upgrades the database schema. If required settings are
 * blank, only Frm_Start is shown. Otherwise start_point snapshots settings, applies command-line
 * overrides, sets WebBrowser emulation registry values and starts a child process, and end_point
 * reverses these on every exit path after that. Between the two, each row flagged in
 * Frm_Start.jikkou_KJ_idx runs a fetch form, a conversion form and optionally a PDF form, and
 * Settings.Default.Error_Flg is the shared signal that stops the loop.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Configuration;
using System.ComponentModel;
using System.Diagnostics;
using System.Resources;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Security.Principal;
using System.Security.Permissions;
using ReinsKensaku2011.Properties;

namespace ReinsKensaku2011
{
    /// <summary>
    /// All state lives in static fields shared by Main, start_point, end_point and the registry
    /// helpers, so the order Main calls them in matters.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Child process created by open_child_process and stopped by close_child_process; it stays
        /// null until start_point runs, and close_child_process then returns true at once. Inside
        /// Main a local string named p hides this field, so p there means the startup folder.
        /// </summary>
        static Process p;

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Set only after start_point has run, so the outer catch calls end_point only when
            // there are settings, registry values or a child process to undo.
            bool started = false;
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // アプリケーションが既に起動されているなら起動させない
                if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1)
                    return;

                // DBへの接続文字列設定(ユーザー用データ内か、インストール先の場所か)
                if (Settings.Default.IsUpgrated == false)
                {
                    // Upgrade copies user settings from a previous application version; the
                    // IsUpgrated flag, persisted by the Save calls just below, keeps this to a
                    // single run per settings file.
                    Settings.Default.Upgrade();
                    Settings.Default.IsUpgrated = true;
                }
                //内部データベースファイルは既定で、"アプリケーションデータ\EVNENIA.JP\検索データ自動取得システムＤＴ\ReinsKensakuDB.sdf"を使用する
                string db_path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AGRIMO.JP", "検索データ自動取得システムＤＴ", "ReinsKensakuDB.sdf");
                // If the per-user database file exists under the roaming ApplicationData folder it
                // is used; otherwise AppData falls back to the ReinsKensakuDBConnectionString
                // setting. db_upgrade opens whatever AppData ends up holding.
                if (File.Exists(db_path) == true)
                {
                    Settings.Default.AppData = "Data Source=" + db_path;
                    Settings.Default.Save();
                }
                else
                {
                    Settings.Default.AppData = Settings.Default.ReinsKensakuDBConnectionString;
                    Settings.Default.Save();
                }

                //実行ファイルのパスを取得する
                string p = Application.StartupPath;

                //SQLCeRuntimeのインストール状態を確認する(方法はレジストリにスキャンをかける)
                if (install_check() == false)
                    return;

                // No x64 runtime can be installed on a 32-bit OS, so the x64 flag is forced true
                // there and only the x86 check decides whether installation is offered.
                // install_check must already have run for these flags to mean anything.
                if (Environment.Is64BitOperatingSystem == true)
                {
                }
                else
                {
                    ms_scce_runtime_x64 = true;
                }

                // The prompt appears when either runtime is missing. Startup continues after it
                // whatever the answer, including when the user picks No.
                if (ms_scce_runtime_x86 == false || ms_scce_runtime_x64 == false)
                {
                    DialogResult ret2 = MessageBox.Show("追加で「SQL Server Compact 3.5 SP2」のインストールが必要です。\n" +
                    "　　自動でインストールする場合は　「はい」\n" +
                    "　　手動でインストールする場合は　「いいえ」\n" +
                    "を選択してください。", "追加インストールの確認", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (ret2 == DialogResult.Yes)
                    {
                        try
                        {
                            // msiexec /qb runs the installer with a basic progress UI. The MSI
                            // files are looked for in the startup folder held in the local p, and
                            // WaitForExit blocks, so the database is opened only after both
                            // installs end.
                            if (ms_scce_runtime_x86 == false)
                            {
                                Process prc1 = Process.Start("msiexec", "/qb /i \"" + p + "\\SSCERuntime_x86-JPN.msi\"");
                                prc1.WaitForExit();
                            }
                            if (ms_scce_runtime_x64 == false)
                            {
                                Process prc2 = Process.Start("msiexec", "/qb /i \"" + p + "\\SSCERuntime_x64-JPN.msi\"");
                                prc2.WaitForExit();
                            }
                        }
                        catch
                        {
                            // Reached when msiexec cannot be started or waited on; startup stops
                            // before the database is touched.
                            MessageBox.Show("追加の「SQL Server Compact 3.5 SP2」のインストールに失敗しました。",
                                "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }

                //内部データベースのアップグレード処理を実行する
                if (db_upgrade() == false)
                {
                    // db_upgrade returns false when reading the version table fails; the
                    // application then exits without showing any form.
                    MessageBox.Show("内部データベースのアップグレード処理に失敗しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //riyousyaIDとpasswordが未設定時(初期化された時)はシステム取扱説明書を起動させる
                if (Settings.Default.riyousyaId == "" && Settings.Default.password == "")
                {
                    //設定値の一部が空欄になっていることがある。それでは困るので
                    //ここで全部リセットしてしまいます。(リスクあり)
                    if (Settings.Default.naviGate == "" ||
                        Settings.Default.ReinsJikangaiUrl == "" ||
                        Settings.Default.ReinsMainteUrl == "" ||
                        Settings.Default.IM == "" ||
                        Settings.Default.NK == "" ||
                        Settings.Default.TM == "" ||
                        Settings.Default.SFM == "" ||
                        Settings.Default.ZenShitei == "" ||
                        Settings.Default.ReinsKensakuDBConnectionString == "" ||
                        Settings.Default.TimerKinou == "" ||
                        Settings.Default.No_Banchi == "" ||
                        Settings.Default.No_Header == "" ||
                        Settings.Default.Machijikan == "" ||
                        Settings.Default.setsubi_hankaku == "" ||
                        Settings.Default.setsubi_no_kaigyou == "" )
                    {
                        //設定値が初期化されていない!

                        Settings.Default.Reset();
                        //初期化してしまったので、覚悟の上で(先程消してしまった)DB接続文字列を再設定する

                        string p_path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AGRIMO.JP", "検索データ自動取得システムＤＴ", "ReinsKensakuDB.sdf");
                        // Reset cleared AppData along with everything else, so the same database
                        // path choice as at startup is made again before Frm_Start runs.
                        if (File.Exists(p_path) == true)
                        {
                            Settings.Default.AppData = "Data Source=" + p_path;
                            Settings.Default.Save();
                        }
                        else
                        {
                            Settings.Default.AppData = Settings.Default.ReinsKensakuDBConnectionString;
                            Settings.Default.Save();
                        }

                        MessageBox.Show("設定値に異常が見つかったため初期化されました。", "設定値エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // After a first run or a reset, only Frm_Start is shown. start_point and the
                    // row loop are skipped, so there is nothing for end_point to undo.
                    Application.Run(new Frm_Start());
                }
                //naviGate,riyousyaId,password,csvPath1,csvPath2,csvPath3,csvPath4,logPath, csv3_Mode の内に""があれば取扱説明書を起動させる
                else if (Settings.Default.naviGate == "" ||
                    Settings.Default.riyousyaId == "" ||
                    Settings.Default.password == "" ||
                    Settings.Default.csvPath1 == "" ||
                    Settings.Default.csvPath2 == "" ||
                    Settings.Default.csvPath3 == "" ||
                    Settings.Default.csvPath4 == "" ||
                    Settings.Default.logPath == "" ||
                    Settings.Default.csv3_Mode == "")
                {
                    // A blank value in any of these settings also ends the run after Frm_Start
                    // alone, again without start_point.
                    Application.Run(new Frm_Start());
                }
                else
                {
                    //取扱説明書を起動しない場合はここから処理を行う

                    //「エラー」を初期化する
                    if (Settings.Default.Error_Flg == "Err")
                    {
                        // A leftover "Err" from an earlier run is cleared, so the checks after
                        // each form react only to errors raised in this run.
                        Settings.Default.Error_Flg = "";
                        Settings.Default.Save();
                    }

                    // start_point must come before any form: it takes the settings snapshot that
                    // end_point restores, applies argument overrides and starts the child process.
                    start_point();
                    started = true;

                    Application.Run(new Frm_Start());

                    //全条件の実行を拒否されマスターさんに戻された!
                    if (Settings.Default.Error_Flg == "Err")
                    {
                        // An "Err" set while Frm_Start was open ends the run before any row is
                        // processed.
                        end_point();
                        return;
                    }

                    //全条件の実行を中止(X)されマスターさんに戻された!
                    if (!Frm_Start.fclose_status)
                    {
                        // When Frm_Start leaves fclose_status false, no row runs and the
                        // start_point changes are undone.
                        end_point();
                        return;
                    }

                    // scroll_num counts rows already started, so the wait form runs before every
                    // row except the first. Example: rows 2 and 5 checked with a positive interval
                    // gives row 2 at once, then the wait form, then row 5. A non-numeric
                    // txt_jyoken_jikko_kankaku makes int.Parse throw into the outer catch.
                    int scroll_num = 0;
                    // Rows are 1-based, 1 through 16, so jikkou_KJ_idx needs at least 17 elements;
                    // index 0 is never read.
                    for (int rows_idx = 1; rows_idx <= 16; rows_idx++)
                    {
                        // チェックが付いている条件なら
                        if (Frm_Start.jikkou_KJ_idx[rows_idx] == 1)
                        {
                            //"実行"の条件が2つ以上ある場合は指定秒数待機させる(先ず頭に、先着順です。)
                            if (scroll_num > 0)
                                if (int.Parse(Settings.Default.txt_jyoken_jikko_kankaku) > 0)
                                    Application.Run(new Frm_WaitTimer());
                            scroll_num++;

                            // Frm_Start.KJ_idx is set before this row's forms run and also
                            // supplies the "(n)" suffix of the CSV files deleted further down.
                            Frm_Start.KJ_idx = rows_idx;
                            Application.Run(new Frm_KensakuGet());

                            //検索結果取得の拒否等があった場合処理を中止します
                            if (Settings.Default.Error_Flg == "Err")
                            {
                                end_point();
                                return;
                            }
                            GC.Collect();

                            // "NoData" skips only the CSV conversion; the PDF step and the file
                            // deletion still run for this condition.
                            if (Settings.Default.Error_Flg != "NoData")
                            {
                                // CustumMode "brirenia" selects Frm_Henkan_Ext_brirenia; any other
                                // value uses Frm_Henkan_Ext.
                                if (Settings.Default.CustumMode == "brirenia")
                                    Application.Run(new Frm_Henkan_Ext_brirenia());
                                else
                                    Application.Run(new Frm_Henkan_Ext());
                                if (Settings.Default.Error_Flg == "Err")
                                {
                                    end_point();
                                    return;
                                }
                            }
                            // The PDF form runs when any of the three check settings is exactly
                            // "ON"; the comparison is case-sensitive, so "on" does not count.
                            if (((Settings.Default.Chk_BuGaiyousyo == "ON") ||
                                  (Settings.Default.Chk_Zumen == "ON")) ||
                                   (Settings.Default.Chk_Gazou == "ON"))
                            {
                                Application.Run(new Frm_PDF_Syori());
                                if (Settings.Default.Error_Flg == "Err")
                                {
                                    end_point();
                                    return;
                                }
                            }

                            //外部CSVにファイルを書き出すチェックがOFFの時は使用したCSVは削除する
                            if (Settings.Default.NO_CSV1CSV2 == "ON")
                            {
                                // The per-row name comes from putting "(n)" before ".csv". For row
                                // 3, C:\out\a.csv becomes C:\out\a(3).csv. Replace changes every
                                // ".csv" in the path, and File.Delete does nothing if the file is
                                // absent.
                                File.Delete(Settings.Default.csvPath1.Replace(".csv", "(" + Frm_Start.KJ_idx + ").csv"));
                                File.Delete(Settings.Default.csvPath2.Replace(".csv", "(" + Frm_Start.KJ_idx + ").csv"));
                            }
                            if (Settings.Default.NO_CSV4 == "ON")
                            {
                                File.Delete(Settings.Default.csvPath4.Replace(".csv", "(" + Frm_Start.KJ_idx + ").csv"));
                            }

                        }
                    }
                    // Normal completion after every checked row; end_point restores what
                    // start_point changed.
                    end_point();
                }
            }
            catch (Exception ex)
            {
                // Any exception that reaches here is shown first. end_point then runs only if
                // start_point had run, so the overrides, registry values and child process are
                // cleaned up even when a row fails.
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (started)
                    end_point();
                // The message text must equal this Japanese string exactly, so the same
                // configuration error reported in another language skips this branch.
                if (ex.Message == "構成システムを初期化できませんでした。")
                {
                    MessageBox.Show("何らかの原因で設定ファイルが壊れたようです。\r\n" +
                        "システムは一旦終了します。\r\n\r\n" +
                        "次回システム起動時に設定ファイルが初期化されますので\r\n" +
                        "設定に問題がないか確認をお願いいたします。\r\n" +
                        "問題がある場合は、正しく再設定をお願いいたします。", "警告",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // アプリケーションの構成情報を取得
                    System.Configuration.Configuration config =
                     System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);

                    // 設定ファイルのパス
                    if (File.Exists(config.FilePath))
                    {
                        // File.Move fails if the target exists, so an earlier .old is deleted
                        // first. Renaming the broken user config lets the next start build fresh
                        // settings.
                        if (File.Exists(config.FilePath + ".old")) File.Delete(config.FilePath + ".old");
                        File.Move(config.FilePath, config.FilePath + ".old");
                    }
                }
            }
        }

        /// <summary>
        /// First command-line argument, kept so end_point knows whether start_point replaced
        /// settings with the "nk0"/"nk1" values.
        /// </summary>
        static string s_Argument = "";
        /// <summary>
        /// This field and the s_ fields below it snapshot the settings start_point may overwrite,
        /// and end_point writes them back. A setting added to the overrides must be copied here and
        /// restored there, or its override stays saved after the run.
        /// </summary>
        static string s_logPath = "";
        static string s_csvPath1 = "";
        static string s_csvPath2 = "";
        static string s_csvPath3 = "";
        static string s_csvPath4 = "";
        static string s_TimerKinou = "";
        static string s_setsubi_hankaku = "";
        static string s_setsubi_no_kaigyou = "";
        static string s_no_csv1csv2 = "";
        static string s_no_csv4 = "";
        static string s_chk_out_folder = "";
        static string s_chk_bu_gaiyousyo = "";
        static string s_chk_zumen = "";
        /// <summary>
        /// Snapshots settings, applies argument overrides, sets browser emulation, fills DXS_Date
        /// when it is empty and starts the child process. Exceptions are shown and swallowed, so
        /// Main goes on to the forms even if this fails partway.
        /// </summary>
        static void start_point()
        {
            try
            {
                // GetCommandLineArgs puts the executable path at index 0, so cmds[1] is the first
                // real argument; any further arguments are ignored.
                string[] cmds = Environment.GetCommandLineArgs();
                if (cmds.Length > 1)
                    s_Argument = cmds[1];
                else
                    s_Argument = "";

                //ログを残す場所の設定をする
                //ただし、編集する際は一旦保存し 編集が完了したら戻る
                s_logPath = Settings.Default.logPath;
                s_csvPath1 = Settings.Default.csvPath1;
                s_csvPath2 = Settings.Default.csvPath2;
                s_csvPath3 = Settings.Default.csvPath3;
                s_csvPath4 = Settings.Default.csvPath4;
                s_TimerKinou = Settings.Default.TimerKinou;
                s_setsubi_hankaku = Settings.Default.setsubi_hankaku;
                s_setsubi_no_kaigyou = Settings.Default.setsubi_no_kaigyou;
                s_no_csv1csv2 = Settings.Default.NO_CSV1CSV2;
                s_no_csv4 = Settings.Default.NO_CSV4;
                s_chk_out_folder = Settings.Default.Chk_Out_Folder;
                s_chk_bu_gaiyousyo = Settings.Default.Chk_BuGaiyousyo;
                s_chk_zumen = Settings.Default.Chk_Zumen;

                //引数付きで起動した場合は既定の出力先と設定で実行する
                //ただし、編集する際は一旦保存し 編集が完了したら戻る

                string s_path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                string s_path2 = Path.Combine(s_path, "日報検索データベース") + Path.DirectorySeparatorChar;

                // Only "nk0" and "nk1" change settings, and the two differ only in TimerKinou
                // ("OFF" versus "ON"). Any other argument, or none, leaves the user's settings
                // untouched.
                switch (s_Argument)
                {
                    case "nk0":
                        Settings.Default.logPath       = s_path2 + "検索システムログ.log";
                        Settings.Default.csvPath1      = s_path2 + "CSV1_検索.csv";
                        Settings.Default.csvPath2 = s_path2 + "CSV2_検索.csv";
                        Settings.Default.csvPath3 = s_path2 + "CSV3_検索.csv";
                        Settings.Default.csvPath4 = s_path2 + "CSV4_検索.csv";
                        Settings.Default.TimerKinou = "OFF";
                        Settings.Default.setsubi_hankaku = "ON";
                        Settings.Default.setsubi_no_kaigyou = "ON";
                        Settings.Default.NO_CSV1CSV2 = "OFF";
                        Settings.Default.NO_CSV4 = "OFF";
                        Settings.Default.Chk_Out_Folder = "OFF";
                        Settings.Default.Chk_BuGaiyousyo = "OFF";
                        Settings.Default.Chk_Zumen = "OFF";
                        // Saving here persists the override values. Only end_point writes the
                        // snapshot back.
                        Settings.Default.Save();
                        break;
                    case "nk1":
                        Settings.Default.logPath       = s_path2 + "検索システムログ.log";
                        Settings.Default.csvPath1      = s_path2 + "CSV1_検索.csv";
                        Settings.Default.csvPath2      = s_path2 + "CSV2_検索.csv";
                        Settings.Default.csvPath3 = s_path2 + "CSV3_検索.csv";
                        Settings.Default.csvPath4 = s_path2 + "CSV4_検索.csv";
                        Settings.Default.TimerKinou = "ON";
                        Settings.Default.setsubi_hankaku = "ON";
                        Settings.Default.setsubi_no_kaigyou = "ON";
                        Settings.Default.NO_CSV1CSV2 = "OFF";
                        Settings.Default.NO_CSV4 = "OFF";
                        Settings.Default.Chk_Out_Folder = "OFF";
                        Settings.Default.Chk_BuGaiyousyo = "OFF";
                        Settings.Default.Chk_Zumen = "OFF";
                        Settings.Default.Save();
                        break;
                    default:
                        break;
                }
                //WebBrowserのバージョンを最新版に変更する------------------
                setRegistry_for_WebBrowser_LatestVersion();
                //-------------------------------------

                //固定資産税路線価の最終取得日を入れる
                //もし何かわけがわからずClearされてしまった時もNOW:を入れてあげて翌日以降にセットする
                if (String.IsNullOrEmpty(Settings.Default.DXS_Date))
                {
                    // An empty DXS_Date gets today's short date in the current culture's format.
                    // This method does not call Save after setting it.
                    Settings.Default.DXS_Date = System.DateTime.Now.ToShortDateString();
                }

                //子プロセスを起動しておく
                if (open_child_process() == false)
                {
                    // A child process that fails to start is reported, but startup continues.
                    MessageBox.Show("子プロセスの起動処理に失敗しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reverses start_point. It restores the snapshot for "nk0"/"nk1" only, deletes the
        /// emulation registry values and stops the child process. Errors are shown and swallowed so
        /// that Main can still return.
        /// </summary>
        static void end_point()
        {
            try
            {
                // The snapshot is written back only when an override was applied. Otherwise the
                // current settings are left as they are.
                if (s_Argument == "nk0" || s_Argument == "nk1")
                {
                    //ログを残す場所の設定をしていたら結果を元に戻す
                    Settings.Default.logPath = s_logPath;
                    Settings.Default.csvPath1   = s_csvPath1;
                    Settings.Default.csvPath2   = s_csvPath2;
                    Settings.Default.csvPath3   = s_csvPath3;
                    Settings.Default.csvPath4   = s_csvPath4;
                    Settings.Default.TimerKinou = s_TimerKinou;
                    Settings.Default.setsubi_hankaku    = s_setsubi_hankaku;
                    Settings.Default.setsubi_no_kaigyou = s_setsubi_no_kaigyou;
                    Settings.Default.NO_CSV1CSV2        = s_no_csv1csv2;
                    Settings.Default.NO_CSV4            = s_no_csv4;
                    Settings.Default.Chk_Out_Folder     = s_chk_out_folder;
                    Settings.Default.Chk_BuGaiyousyo    = s_chk_bu_gaiyousyo;
                    Settings.Default.Chk_Zumen          = s_chk_zumen;
                    Settings.Default.Save();
                }

                //WebBrowserのバージョンをシステムデフォルトに戻す---------------
                resetRegistry_for_WebBrowser_LatestVersion();
                //-------------------------------------

                if (close_child_process() == false)
                {
                    // A failure to stop the child process is reported only; Main still returns
                    // normally.
                    MessageBox.Show("子プロセスの終了処理に失敗しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return;
        }



        /// <summary>
        /// install_check sets these when a matching uninstall entry is found. Both start false and
        /// are never set back to false, and Main forces the x64 flag true on a 32-bit OS.
        /// </summary>
        static bool ms_scce_runtime_x86 = false;
        static bool ms_scce_runtime_x64 = false;
        /// <summary>
        /// Scans uninstall entries under HKLM and matches the exact DisplayName of each runtime. On
        /// a 64-bit OS it reads both the native key and the Wow6432Node key, and either name can
        /// set its flag from either key. Any registry exception is shown and returns false, which
        /// makes Main exit.
        /// </summary>
        static bool install_check()
        {
            try
            {
                if (Environment.Is64BitOperatingSystem == true)
                {
                    //SQL Server Compact 3.5 SP2 の確認(64bitビューのHKLM)
                    RegistryKey regKeyLM64 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);

                    string subKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
                    RegistryKey target = regKeyLM64.OpenSubKey(subKey, false);
                    if (target != null)
                    {
                        string[] ss = target.GetSubKeyNames();
                        foreach (string s in ss)
                        {
                            string appDisplayName = null;
                            RegistryKey targetOfSubKey = regKeyLM64.OpenSubKey(subKey + "\\" + s, false);

                            // An entry with no DisplayName falls back to its subkey name, which
                            // is_ignored_app then filters.
                            if (targetOfSubKey.GetValue("DisplayName") != null)
                                appDisplayName = targetOfSubKey.GetValue("DisplayName").ToString();
                            else
                                appDisplayName = s;

                            if (is_ignored_app(s, appDisplayName) == false)
                            {
                                switch (appDisplayName)
                                {
                                    // Exact, case-sensitive match on the Japanese-language runtime
                                    // names, so other language editions leave the flags false.
                                    case "Microsoft SQL Server Compact 3.5 SP2 JPN":
                                        ms_scce_runtime_x86 = true;
                                        break;
                                    case "Microsoft SQL Server Compact 3.5 SP2 x64 JPN":
                                        ms_scce_runtime_x64 = true;
                                        break;
                                }
                            }
                        }
                    }

                    //SQL Server Compact 3.5 SP2 の確認(Wow6432Node用)
                    string subKey2 = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
                    // Wow6432Node is named explicitly inside the 64-bit view, because that is
                    // where 32-bit installers register their uninstall entries.
                    RegistryKey target2 = regKeyLM64.OpenSubKey(subKey2, false);
                    if (target2 != null)
                    {
                        string[] ss = target2.GetSubKeyNames();
                        foreach (string s in ss)
                        {
                            string appDisplayName = null;
                            RegistryKey targetOfSubKey = regKeyLM64.OpenSubKey(subKey2 + "\\" + s, false);

                            if (targetOfSubKey.GetValue("DisplayName") != null)
                                appDisplayName = targetOfSubKey.GetValue("DisplayName").ToString();
                            else
                                appDisplayName = s;

                            if (is_ignored_app(s, appDisplayName) == false)
                            {
                                switch (appDisplayName)
                                {
                                    case "Microsoft SQL Server Compact 3.5 SP2 JPN":
                                        ms_scce_runtime_x86 = true;
                                        break;
                                    case "Microsoft SQL Server Compact 3.5 SP2 x64 JPN":
                                        ms_scce_runtime_x64 = true;
                                        break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    //SQL Server Compact 3.5 SP2 の確認(HKLM\SOFTWARE\用)
                    string subKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
                    // A 32-bit OS has no registry views, so only the single Uninstall key is
                    // scanned.
                    RegistryKey target = Registry.LocalMachine.OpenSubKey(subKey, false);
                    if (target != null)
                    {
                        string[] ss = target.GetSubKeyNames();
                        foreach (string s in ss)
                        {
                            string appDisplayName = null;
                            RegistryKey targetOfSubKey = Registry.LocalMachine.OpenSubKey(subKey + "\\" + s, false);

                            if (targetOfSubKey.GetValue("DisplayName") != null)
                                appDisplayName = targetOfSubKey.GetValue("DisplayName").ToString();
                            else
                                appDisplayName = s;

                            if (is_ignored_app(s, appDisplayName) == false)
                            {
                                switch (appDisplayName)
                                {
                                    case "Microsoft SQL Server Compact 3.5 SP2 JPN":
                                        ms_scce_runtime_x86 = true;
                                        break;
                                    case "Microsoft SQL Server Compact 3.5 SP2 x64 JPN":
                                        ms_scce_runtime_x64 = true;
                                        break;
                                }
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        //is_ignored_app
        //更新プログラム(KB)と名前がGUIDのものは対象外とする
        private static bool is_ignored_app(string subKey, string appName)
        {
            // Example: a subkey "KB123" is skipped, and so is a name wrapped in braces at both
            // ends. "Microsoft SQL Server Compact 3.5 SP2 JPN" passes through.
            if (subKey.StartsWith("KB"))    return true;
            if (appName.StartsWith("{") && appName.EndsWith("}")) return true;
            return false;
        }

        //db アップグレード
        static bool db_upgrade()
        {
            // AppData holds the connection string chosen in Main. Open sits outside the try, so a
            // failure to open propagates to Main's catch instead of returning false.
            SqlCeConnection cn = new SqlCeConnection(Settings.Default.AppData);
            cn.Open();
            bool ret = false;
            try
            {
                //バージョン情報にバージョンを適宜記入してアップグレード処理内容で分岐させている

                string sql = "SELECT VERSION FROM M_DB_VER WHERE ID = '01'";
                DataSet ds = new DataSet();
                using (SqlCeDataAdapter a = new SqlCeDataAdapter(sql, cn))
                {
                    a.Fill(ds);
                }
                // If M_DB_VER has no row with ID '01', no upgrade runs, but the method still
                // returns true.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    string version = ds.Tables[0].Rows[0]["VERSION"].ToString();
                    // All steps share one transaction, so the table creation and the version bump
                    // commit together or not at all.
                    SqlCeTransaction txn = cn.BeginTransaction();
                    SqlCeCommand cmd = cn.CreateCommand();
                    cmd.Transaction = txn;
                    try
                    {
                        if (version == "2.3")
                        {
                        }

                        // My_Logテーブルを作る
                        if (version == "2.3")
                        {
                            // Only a database at version "2.3" gets the My_Log table. The version
                            // is read once, so every step tests the same value.
                            cmd.CommandText =
                              "CREATE TABLE My_Log(" +
                                "no "       + "bigint      IDENTITY (1,1)    NOT NULL, " +
                                "ie_ver "   + "nvarchar    (50), " +
                                "url "      + "nvarchar    (1000), " +
                                "title "    + "nvarchar    (1000), " +
                                "type "     + "nvarchar    (50), " +
                                "ready "    + "nvarchar    (50), " +
                                "staustxt " + "nvarchar    (256), " +
                                "stime "    + "nvarchar    (50), " +
                                "doctext "  + "image, " +
                                "tab "      + "nvarchar    (20), " +
                                "CONSTRAINT " + "PK__My_Log__000000000000011E" + "  PRIMARY KEY (no), " +
                                "CONSTRAINT " + "UQ__My_Log__0000000000000119" + "  UNIQUE (no) " +
                                ");";
                            cmd.ExecuteNonQuery();
                        }


                        //バージョン番号を上げる
                        if (version == "2.3")
                        {
                            // Raising the version to "2.6" keeps the CREATE TABLE from running
                            // again on the next start, where it would fail on the existing table.
                            cmd.CommandText = "UPDATE M_DB_VER SET VERSION = '2.6' WHERE ID = '01'";
                            cmd.ExecuteNonQuery();
                        }

                        txn.Commit();
                    }
                    catch (Exception e1)
                    {
                        // A failed step rolls back both statements and is reported here. It is not
                        // rethrown, so ret is still set true below.
                        txn.Rollback();
                        MessageBox.Show(e1.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                ret = true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (cn != null)
                {
                    cn.Close();
                    cn.Dispose();
                }
            }
            return ret;
        }

        //WebBrowserのバージョンを最新版に変更する
        private static void setRegistry_for_WebBrowser_LatestVersion()
        {
            try
            {
                // ProcessName is the executable's file name without its extension. Both "name.exe"
                // and "name.vshost.exe" get the same value.
                string ProcessName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
                string version = Program.getInternetExplorerVersion();
                // Chosen by version prefix: "11.0.9600.x" gives 11001, "9.11.x" also gives 11001,
                // "8.0.x" gives 8888, and any prefix not listed keeps 7000.
                int brow_ver = 7000;
                if (version.StartsWith("7.0."))
                {
                    // IE7.0
                    brow_ver = 7000;
                }
                else if (version.StartsWith("8.0."))
                {
                    // IE8.0
                    brow_ver = 8888;
                }
                else if (version.StartsWith("9.0."))
                {
                    // IE9.0
                    brow_ver = 9999;
                }
                else if (version.StartsWith("9.10.") || version.StartsWith("10."))
                {
                    // IE10.0
                    // 10001(decimal)= 0x00002711(hex)
                    brow_ver = 10001;
                }
                else if (version.StartsWith("9.11.") || version.StartsWith("11."))
                {
                    // IE11
                    brow_ver = 11001;
                }
                else
                {
                    brow_ver = 7000;
                }

                //32bit OS
                RegistryKey regKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION");
                regKey.SetValue(ProcessName + ".vshost.exe", brow_ver);
                regKey.SetValue(ProcessName + ".exe", brow_ver);
                regKey.Close();
                // On a 64-bit OS the same two values are also written under the Wow6432Node path
                // in HKCU.
                if (Environment.Is64BitOperatingSystem)
                {
                    //64bit OS
                    RegistryKey regKey64 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Wow6432Node\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION");
                    regKey64.SetValue(ProcessName + ".vshost.exe", brow_ver);
                    regKey64.SetValue(ProcessName + ".exe", brow_ver);
                    regKey64.Close();
                }
            }
            catch
            {
                MessageBox.Show("レジストリへの書き込みに失敗しました。", "エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the four values setRegistry_for_WebBrowser_LatestVersion wrote. DeleteValue
        /// throws when a value is absent, which sends control to the catch and skips the remaining
        /// deletions.
        /// </summary>
        private static void resetRegistry_for_WebBrowser_LatestVersion()
        {
            try
            {
                string ProcessName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
                //32bit OS
                RegistryKey regKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION");
                regKey.DeleteValue(ProcessName + ".vshost.exe");
                regKey.DeleteValue(ProcessName + ".exe");
                regKey.Close();
                if (Environment.Is64BitOperatingSystem)
                {
                    //64bit OS
                    RegistryKey regKey64 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Wow6432Node\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION");
                    regKey64.DeleteValue(ProcessName + ".vshost.exe");
                    regKey64.DeleteValue(ProcessName + ".exe");
                    regKey64.Close();
                }
            }
            catch
            {
                MessageBox.Show("レジストリへの書き込みに失敗しました。", "エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// Internet Explorer のバージョンをレジストリから取得する
        /// </summary>
        private static string getInternetExplorerVersion()
        {
            // Prefers svcVersion and falls back to Version. It returns null when the key or both
            // values are missing.
            string HkLMkeyIE = @"SOFTWARE\Microsoft\Internet Explorer";
            string HkLMvalueIEService = "svcVersion";
            string HkLMvalueIE = "Version";

            try
            {
                //svcVersion を取得する(無ければ Version)
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(HkLMkeyIE);
                string ver = (String)rk.GetValue(HkLMvalueIEService);
                if (ver == null)
                    ver = (String)rk.GetValue(HkLMvalueIE);
                rk.Close();
                return ver;
            }
            catch (NullReferenceException)
            {
                // Reached when the key itself could not be opened. The retry opens the same key
                // again, and if it is still absent the inner catch returns null.
                try
                {
                    //Version を取得する
                    RegistryKey rk = Registry.LocalMachine.OpenSubKey(HkLMkeyIE);
                    string ver = (String)rk.GetValue(HkLMvalueIE);
                    rk.Close();
                    return ver;
                }
                catch (NullReferenceException)
                {
                    return null;
                }
            }
        }



        /// <summary>
        /// Starts FileSaveDialog_Cancel.exe with no window and with standard input redirected. The
        /// handle is kept in p for close_child_process.
        /// </summary>
        static bool open_child_process()
        {
            try
            {
                p = new Process();
                p.StartInfo.FileName = "FileSaveDialog_Cancel.exe";
                p.StartInfo.Arguments = "";
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.UseShellExecute = false;
                // 標準入力を受け取れるようにする
                p.StartInfo.RedirectStandardInput = true;
                p.Start();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Asks the process to close, waits up to 1000 ms, then kills it if it is still running. It
        /// returns true when there is nothing to stop, and false only when one of these calls
        /// throws.
        /// </summary>
        static bool close_child_process()
        {
            try
            {
                if (p == null)
                    return true;
                if (p.HasExited)
                    return true;
                p.CloseMainWindow();
                p.WaitForExit(1000);
                if (p.HasExited == false)
                {
                    p.Kill();
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
