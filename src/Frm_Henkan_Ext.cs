/*
 * Builds the CSV3 file for the current condition (Frm_Start.KJ_idx) from that condition's CSV4
 * property data and CSV1 result list. Load opens an appending log writer, Shown runs the
 * conversion only when that writer exists, logs the result and closes the form, and FormClosing
 * releases the writer. A failure in Load or in the conversion sets the shared Error_Flg setting to
 * "Err" and saves it. The conversion reads both files with CsvRows, picks the column list from
 * csv3_Mode and CustumMode, and writes one quoted row per CSV4 record, finding each value by its
 * CSV4 header name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ReinsKensaku2011
{
    // 検索データ(CSV4)と検索結果一覧(CSV1)から、条件ごとのCSV3を作成する
    public partial class Frm_Henkan_Ext : Form
    {
        /// <summary>
        /// Null when Load could not open the log; Shown then skips the conversion, and FormClosing
        /// sets it back to null so a second close does nothing.
        /// </summary>
        System.IO.StreamWriter sr1_log = null;

        /// <summary>
        /// Shift_JIS is used for the log, for reading both CSVs and for writing CSV3.
        /// </summary>
        readonly Encoding encord = Encoding.GetEncoding("Shift_JIS");

        // CSV3の列：CSV4の見出し名（同名の列は値の入っているもの）。図面有無はCSV1の図マーク、所在地は所在地１～３から作る
        static readonly string[] csv3_Koumoku = {
            "物件番号", "データ種類", "物件種別", "物件種目", "登録年月日", "更新年月日", "図面有無",
            "所在地", "マンション名", "建物名", "部屋番号", "価格", "坪単価", "㎡単価", "賃料", "成約価格", "成約賃料",
            "交通１　沿線名", "駅名", "駅より徒歩", "駅より車", "駅よりバス", "バス停より徒歩",
            "土地面積", "建物面積１", "専有面積", "バルコニー［テラス］面積", "間取", "築年月", "建物構造",
            "地上階層", "地下階層", "所在階", "総戸数", "用途地域１", "用途地域２", "地目", "都市計画", "建ぺい率", "容積率",
            "接道状況", "接道舗装", "［１］種別", "接面", "方向", "幅員", "現況", "引渡時期", "引渡年月", "土地権利",
            "管理費", "修繕積立金", "保証金", "権利金", "礼金", "敷金", "取引態様", "報酬形態",
            "会員名", "代表電話番号", "担当１　問合せ担当者", "問合せ電話番号", "設備・条件", "設備フリースペース",
            "備考１", "備考２", "備考３", "備考４", "会員番号",
            // sei0727
            "うち価格消費税", "直前価格", "成約坪単価", "成約㎡単価", "私道面積", "私道負担", "セットバック区分",
            "建築面積", "延べ面積", "新築中古区分", "バルコニー方向", "増改築", "交通２　沿線名", "交通３　沿線名",
            "その他交通手段", "最適用途", "地域地区", "容積率の制限内容", "その他法令上の制限", "再建築",
            "借地料", "借地期間", "管理形態", "管理会社名", "管理人状況", "取引状況", "想定利回り", "自社管理欄" };

        // 見出しの列が空のときに読む列（賃貸の面積は使用部分面積にある）
        static readonly Dictionary<string, string> daigae = new Dictionary<string, string> { { "間取", "間取１　間取" }, { "専有面積", "使用部分面積" } };

        public Frm_Henkan_Ext()
        {
            InitializeComponent();
        }

        private void Frm_Henkan_Ext_Load(object sender, EventArgs e)
        {
            try
            {
                //ログファイルの出力先Path設定
                sr1_log = new StreamWriter(Properties.Settings.Default.logPath, true, encord);

                pBar_Kensaku.Value = 0;
                Lbl_KensakuNo.Text = Frm_Start.KJ_idx.ToString();
                // If the writer opened but this line throws, sr1_log stays set, so Shown still
                // runs the conversion even though Error_Flg is "Err".
                Txt_KensakuNM.Text = (string)Properties.Settings.Default["kensaku_NM" + Frm_Start.KJ_idx];
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MessageBox.Show(this, "ログファイルの出力先パス名を確認して下さい。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                //通常フォームのErr_Flgを呼び出しプログラム終了し処理を無効にする
                Properties.Settings.Default.Error_Flg = "Err";
                Properties.Settings.Default.Save();
            }
        }

        private void Frm_Henkan_Ext_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (sr1_log != null)
            {
                sr1_log.Close();
                sr1_log.Dispose();
                sr1_log = null;
            }
        }

        private void Frm_Henkan_Ext_Shown(object sender, EventArgs e)
        {
            if (sr1_log != null)
            {
                try
                {
                    pBar_Kensaku.Value = 10;
                    // Lets the bar repaint at 10 before the conversion blocks the UI thread.
                    System.Windows.Forms.Application.DoEvents();

                    CSV3_Henkan();

                    pBar_Kensaku.Value = 100;
                    sr1_log.WriteLine(DateTime.Now + ": (" + Frm_Start.KJ_idx + ") CSV3ファイルへの変換処理が正常に行われました。");
                }
                catch
                {
                    // Every exception from CSV3_Henkan lands here, including one raised mid-write
                    // that leaves a partial file; this log line and the flag are the only record.
                    sr1_log.WriteLine(DateTime.Now + ": (" + Frm_Start.KJ_idx + ") CSV3ファイルへの変換処理でエラーが発生しました。");
                    MessageBox.Show(this, "CSV3ファイルへの変換処理でエラーが発生しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    //通常フォームのErr_Flgを呼び出しプログラム終了し処理を無効にする
                    Properties.Settings.Default.Error_Flg = "Err";
                    Properties.Settings.Default.Save();
                }
            }
            // Runs in every case, so the form is a one-shot step.
            this.Close();
        }

        // CSV4の物件ごとに1行、CSV3に書き出す
        private void CSV3_Henkan()
        {
            Properties.Settings st = Properties.Settings.Default;
            string kensakuNM = (string)st["kensaku_NM" + Frm_Start.KJ_idx];
            // Default name: with "data\csv3.csv" and condition 2 this gives "data\csv3(2).csv";
            // Replace changes every ".csv" in the path.
            string csv3Path = st.csvPath3.Replace(".csv", "(" + Frm_Start.KJ_idx + ").csv");
            if (st.Chk_Out_Folder == "ON")
            {
                // Here csvPath3 is treated as a folder and the file is named after the search
                // name.
                csv3Path = Path.Combine(st.csvPath3, kensakuNM + ".csv");
            }

            //CSV1の物件番号(3列目)ごとの図・画・概マーク(2列目)
            Dictionary<string, string> mark = new Dictionary<string, string>();
            foreach (string[] row in CsvRows(st.csvPath1.Replace(".csv", "(" + Frm_Start.KJ_idx + ").csv")))
            {
                // Rows with fewer than three fields are skipped, and a repeated property number
                // keeps the mark of its last row.
                if (row.Length > 2) mark[row[2]] = row[1];
            }
            // Row 0 is the header; values are matched by these names, not by position.
            List<string[]> csv4 = CsvRows(st.csvPath4.Replace(".csv", "(" + Frm_Start.KJ_idx + ").csv"));

            //図面フラグはF7、拡張型モード・リアルモードV2・＠モードV2は成約年月日を挟んでF8
            List<string> koumoku = csv3_Koumoku.ToList();
            if (st.csv3_Mode == "拡張型モード" || st.csv3_Mode == "リアルモードV2" || st.csv3_Mode == "＠モードV2")
            {
                // The base list has 69 names and the sei0727 list 97, so here the list holds 70 or
                // 98 and the Take below drops the last one (会員番号 or 自社管理欄).
                koumoku.Insert(6, "成約年月日");
            }
            //Frm_PDF_Syoriが読み込み時にリンク2列を足して71列(sei0727は99列)になる
            koumoku = koumoku.Take(st.CustumMode == "sei0727" ? 97 : 69).ToList();

            // Overwrites any earlier file for this condition.
            using (StreamWriter sw = new StreamWriter(csv3Path, false, encord))
            {
                // Unless No_Header is ON, the quoted search name and current time precede the
                // column header row.
                if (st.No_Header != "ON")
                {
                    sw.WriteLine("\"" + kensakuNM + "\"");
                    sw.WriteLine("\"" + DateTime.Now + "\"");
                }
                sw.WriteLine("\"" + string.Join("\",\"", koumoku) + "\"");

                // Starts at 1 to skip the header; a header-only CSV4 gives a file with headers
                // only.
                for (int i = 1; i < csv4.Count; i++)
                {
                    string[] row = csv4[i];
                    Func<string, string> atai = null;
                    // Scans columns up to the shorter of header and row and returns the first
                    // non-empty value under header k, so duplicate headers fall through to the
                    // filled one; if none, it retries with the daigae name, else "". The variable
                    // is set to null first so the lambda can call itself.
                    atai = k => Enumerable.Range(0, Math.Min(csv4[0].Length, row.Length)).Where(c => csv4[0][c] == k).Select(c => row[c]).FirstOrDefault(s => s != "")
                        ?? (daigae.ContainsKey(k) ? atai(daigae[k]) : "");
                    List<string> data = new List<string>();
                    foreach (string k in koumoku)
                    {
                        string s = atai(k);
                        if (k == "図面有無")
                        {
                            // "有" only when the property number appears in CSV1 and its mark
                            // contains 図.
                            s = mark.ContainsKey(atai("物件番号")) && mark[atai("物件番号")].Contains("図") ? "有" : "無";
                        }
                        else if (k == "所在地")
                        {
                            // No_Banchi strips a trailing run of digits with optional 番地, 番, 号 or
                            // dash: "本町１丁目２番３号" becomes "本町１丁目".
                            s = (st.No_Todouhuken == "ON" ? "" : atai("所在地１")) + atai("所在地２") +
                                (st.No_Banchi == "ON" ? Regex.Replace(atai("所在地３"), "[ 　]*(?:[0-9０-９]+(?:番地|番|号|[-－‐−])?)+$", "") : atai("所在地３"));
                            // Removes half- and full-width spaces anywhere in the joined address.
                            if (st.No_Space == "ON") s = s.Replace(" ", "").Replace("　", "");
                        }
                        else if (k.StartsWith("設備"))
                        {
                            // Applies to both 設備 columns: runs of half-width spaces collapse to
                            // one.
                            if (st.setsubi_hankaku == "ON") s = Regex.Replace(s, " +", " ");
                            if (st.setsubi_no_kaigyou == "ON") s = s.Replace("\r", "").Replace("\n", "");
                        }
                        // Inner quotes are doubled so commas, quotes and line breaks survive.
                        data.Add("\"" + s.Replace("\"", "\"\"") + "\"");
                    }
                    sw.WriteLine(string.Join(",", data));
                    // Integer math maps rows onto 10..100: row 50 of 101 gives 10 + 4500/101 = 54.
                    pBar_Kensaku.Value = 10 + 90 * i / csv4.Count;
                }
            }
        }

        // CSVファイルを読み込み、行ごとの配列にする
        private List<string[]> CsvRows(string path)
        {
            List<string[]> rows = new List<string[]>();
            using (Microsoft.VisualBasic.FileIO.TextFieldParser csvDa = new Microsoft.VisualBasic.FileIO.TextFieldParser(path, encord))
            {
                csvDa.SetDelimiters(",");
                while (!csvDa.EndOfData)
                {
                    // Each record can have its own field count, which is why callers check
                    // lengths.
                    rows.Add(csvDa.ReadFields());
                }
            }
            return rows;
        }
    }
}
