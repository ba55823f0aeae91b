/*
 * Splits PDF files into one-page files and writes a spreadsheet that links the rows of
 * search-result CSV files to those pages and to image folders. The form's Load event opens an
 * append log and shows the current KJ_idx and its search name. The Shown event then does all the
 * work on the UI thread: for the enabled BuGaiyousyo and Zumen sets it removes old split folders
 * and, depending on Btn_PDF_Syori, splits each PDF with SplitPDF. It then runs CSV1_PDF_Link and
 * CSV3_PDF_Link, which read a CSV through CsvReader, add HYPERLINK formulas and save them through
 * ExcelWriter. Finally the form closes itself, and closing the form releases the log.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;
using Microsoft.Office;
using Microsoft.Office.Interop;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data.OleDb;

namespace ReinsKensaku2011
{
    public partial class Frm_PDF_Syori : Form
    {
        /// <summary>
        /// The log writer is shared by every method here. Load opens it, FormClosing closes it and
        /// sets it back to null, and each error path writes a timestamped line tagged with KJ_idx.
        /// </summary>
        System.IO.StreamWriter sr1_log = null;

        /// <summary>
        /// CsvReader decodes the CSV files with this Shift_JIS encoding. Load opens the log with
        /// its own instance of the same encoding.
        /// </summary>
        readonly Encoding encord = Encoding.GetEncoding("Shift_JIS");

        public Frm_PDF_Syori()
        {
            InitializeComponent();
        }

        #region PDF分解

        // PDF分解
        private bool SplitPDF(string sParentName, string sFileName, string sExtension)
        {
            // The result stays false unless every page of the PDF was written. Any exception skips
            // the rest of the pages and goes to the catch.
            bool fFlg = false;
            try
            {
                // The source path is rebuilt as folder + separator + name + extension, so the
                // extension argument must keep its leading dot, as Path.GetExtension returns it.
                iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(sParentName + Path.DirectorySeparatorChar +
                    sFileName + sExtension);
                // iTextSharp numbers pages from 1, so the loop runs from 1 up to and including
                // NumberOfPages. Each pass writes one new single-page file.
                for (int pageCounter = 1; pageCounter <= reader.NumberOfPages; pageCounter++)
                {
                    iTextSharp.text.Document document = new iTextSharp.text.Document();

                    // The pages go into a subfolder that has the same name as the PDF, next to it.
                    // For example, a\x.pdf gives a\x\x_01.pdf. CreateDirectory does nothing when
                    // the folder already exists.
                    string savePath = sParentName + Path.DirectorySeparatorChar + sFileName;
                    if (!File.Exists(savePath))
                    {
                        System.IO.Directory.CreateDirectory(savePath);
                    }

                    string strErr = "";
                    // When the PDF has more than 10 pages, every page file gets the "_Err" suffix.
                    // The link methods read that suffix and skip pages numbered above 10.
                    if (reader.NumberOfPages > 10)
                    {
                        strErr = "_Err";
                    }

                    // D2 pads the page number to two digits, so page 3 becomes "_03" and page 12
                    // becomes "_12". Sorting the names as text then keeps the pages in order up to
                    // 99. FileMode.Create overwrites a page file left from an earlier run.
                    PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(
                        savePath + Path.DirectorySeparatorChar + sFileName + "_" + pageCounter.ToString("D2") + strErr + sExtension, FileMode.Create));
                    // The page size is set twice, each time with NewPage. This makes the single
                    // output page take the size, rotation included, of the source page being
                    // copied.
                    document.Open();
                    PdfContentByte cb = writer.DirectContent;
                    document.SetPageSize(reader.GetPageSizeWithRotation(1));    // ページサイズを最初画像ページに合わせる
                    document.NewPage();
                    document.SetPageSize(reader.GetPageSizeWithRotation(pageCounter));    // ページサイズは現在の画像ページに切り替え
                    document.NewPage();
                    PdfImportedPage page = writer.GetImportedPage(reader, pageCounter);
                    // For 90 or 270 degrees the matrix (0,-1,1,0,0,H) maps (x,y) to (y, H-x),
                    // where H is the rotated page height. A point at (0,0) moves to (0,H), so the
                    // unrotated content lands upright inside the rotated page. Other rotations are
                    // copied with the identity matrix.
                    int rotation = reader.GetPageRotation(pageCounter);

                    if (rotation == 90 || rotation == 270)
                    {
                        cb.AddTemplate(page, 0, -1f, 1f, 0, 0, reader.GetPageSizeWithRotation(pageCounter).Height);
                    }
                    else
                    {
                        cb.AddTemplate(page, 1f, 0, 0, 1f, 0, 0);
                    }
                    // Closing the document finishes the one-page file before the next page starts.
                    // Each page gets its own Document and writer.
                    document.Close();

                    document.Dispose();

                }
                reader.Close();
                reader.Dispose();
                // The reader is closed only after every page is written, and only then is success
                // reported.
                fFlg = true;
            }
            catch
            {
                // On failure the error is logged, shown to the user, and Error_Flg is set to "Err"
                // and saved in the persisted settings. The method then returns false, and the
                // caller keeps the source PDF.
                sr1_log.WriteLine(DateTime.Now + ": (" + Frm_Start.KJ_idx + ") ＰＤＦ＆物件画像ファイルの処理でエラーが発生しました。");
                MessageBox.Show(this, "ＰＤＦ＆物件画像ファイルの処理でエラーが発生しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                //通常フォームのErr_Flgを呼び出しプログラム終了し処理を無効にする
                Properties.Settings.Default.Error_Flg = "Err";
                Properties.Settings.Default.Save();
            }

            return fFlg;
        }
        
        #endregion

        #region  Frm_PDF_Syori_FormClosing

        /// <summary>
        /// This runs whenever the form closes, including the Close call at the end of the Shown
        /// handler. It flushes and releases the append log.
        /// </summary>
        private void Frm_PDF_Syori_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (sr1_log != null)
            {
                sr1_log.Close();
                sr1_log.Dispose();
                // Setting the writer back to null keeps a second close from touching a disposed
                // writer, because of the null check above.
                sr1_log = null;
            }
        }

        #endregion

        /// <summary>
        /// Runs before Shown, so the log writer and the labels are ready before any processing
        /// starts.
        /// </summary>
        private void Frm_PDF_Syori_Load(object sender, EventArgs e)
        {
            Encoding logEnc = Encoding.GetEncoding("Shift_JIS");
            
            //パス引数取得
            string logFilePath = Properties.Settings.Default.logPath;

            try
            {
                //ログファイルの出力先Path設定
                sr1_log = new StreamWriter(logFilePath, true, logEnc);

                // The second argument true opens the log in append mode, so each run adds to the
                // same file at Settings.logPath.
                pBar_Kensaku.Value = 0;

                // The label shows the raw KJ_idx. The switch then copies the matching kensaku_NM
                // setting into the read-only text box.
                Lbl_KensakuNo.Text = Frm_Start.KJ_idx.ToString();
                switch (Frm_Start.KJ_idx)
                {
                    case 1:
                        Txt_KensakuNM.Text = Properties.Settings.Default.kensaku_NM1;
                        break;
                    case 2:
                        Txt_KensakuNM.Text = Properties.Settings.Default.kensaku_NM2;
                        break;
                    case 3:
                        Txt_KensakuNM.Text = Properties.Settings.Default.kensaku_NM3;
                        break;
                    case 4:
                        Txt_KensakuNM.Text = Properties.Settings.Default.kensaku_NM4;
                        break;
                    case 5:
                        Txt_KensakuNM.Text = Properties.Settings.Default.kensaku_NM5;
                        break;
                    case 6:
                        Txt_KensakuNM.Text = Properties.Settings.Default.kensaku_NM6;
                        break;
                    case 7:
                        Txt_KensakuNM.Text = Properties.Settings.Default.kensaku_NM7;
                        break;
                    case 8:
                        Txt_KensakuNM.Text = Properties.Settings.Default.kensaku_NM8;
                        break;
                    case 9:
                        Txt_KensakuNM.Text = Properties.Settings.Default.kensaku_NM9;
                        break;
                    case 10:
                        Txt_KensakuNM.Text = Properties.Settings.Default.kensaku_NM10;
                        break;
                    case 11:
                        Txt_KensakuNM.Text = Properties.Settings.Default.kensaku_NM11;
                        break;
                    case 12:
                        Txt_KensakuNM.Text = Properties.Settings.Default.kensaku_NM12;
                        break;
                    case 13:
                        Txt_KensakuNM.Text = Properties.Settings.Default.kensaku_NM13;
                        break;
                    case 14:
                        Txt_KensakuNM.Text = Properties.Settings.Default.kensaku_NM14;
                        break;
                    case 15:
                        Txt_KensakuNM.Text = Properties.Settings.Default.kensaku_NM15;
                        break;
                    case 16:
                        Txt_KensakuNM.Text = Properties.Settings.Default.kensaku_NM16;
                        break;
                    // A KJ_idx outside 1 to 16 leaves the text box with the placeholder text set
                    // in the designer.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Two messages appear: first the exception text, then a prompt to check the log
                // path. If the StreamWriter failed, sr1_log stays null after this.
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MessageBox.Show(this, "ログファイルの出力先パス名を確認して下さい。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                //通常フォームのErr_Flgを呼び出しプログラム終了し処理を無効にする
                Properties.Settings.Default.Error_Flg = "Err";
                Properties.Settings.Default.Save();
            }

        }

        #region カスタムモードのCSVファイルにPDFのハイパーリンクを張り付け

        // CSV_1型ファイルにPDFのハイパーリンクを張り付け
        private bool CSV1_PDF_Link()
        {
            // The result is true only when at least one of the three sets is enabled and
            // ExcelWriter saved the workbook. If all of Chk_BuGaiyousyo, Chk_Zumen and Chk_Gazou
            // are off, the method returns false.
            bool fFlg = false;
            try
            {
                //csv情報取得
                string csvData = Properties.Settings.Default.csvPath1;
                // The file to read is the csvPath1 file name with "(KJ_idx)" before ".csv", in the
                // same folder. For example, list.csv with index 2 becomes list(2).csv. The
                // extension is always written as ".csv".
                string csvFolder = System.IO.Path.GetDirectoryName(csvData);
                string csvBody = System.IO.Path.GetFileNameWithoutExtension(csvData);
                string csvPath = csvFolder + Path.DirectorySeparatorChar;
                string csvFile = csvBody + "(" + Frm_Start.KJ_idx + ")" + ".csv";

                DataTable dt = new DataTable();
                // With 33 columns, CsvReader moves every field from index 2 onward three columns
                // to the right. This leaves F3, F4 and F5 empty for the link columns filled below,
                // and puts the field read at index 2 into F6.
                dt = CsvReader(csvPath, csvFile, 33);

                // 先頭行にタイトルを設置
                dt.Rows[2]["F3"] = "図面PDF";
                // Row index 2 takes the column titles, so the data rows start at index 3.
                dt.Rows[2]["F4"] = "概要書PDF";
                dt.Rows[2]["F5"] = "物件画像";

                //概要書
                string folder = "";
                // BuGaiyousyo pages are paired in turn with rows whose F2 contains "概", and their
                // links go into F4.
                if (Properties.Settings.Default.Chk_BuGaiyousyo == "ON")
                {
                    // i is the first data row and j is the offset of the row that the next PDF
                    // page should link to. Pages and rows are paired in path order.
                    int i = 3;
                    int j = 0;
                    string PDF = Properties.Settings.Default.Txt_BuGaiyousyo_Path;
                    string pdfFolder = System.IO.Path.GetDirectoryName(PDF);
                    string pdfName = System.IO.Path.GetFileNameWithoutExtension(PDF);
                    folder = pdfFolder;

                    // The pages are searched recursively under the name(KJ_idx) folder, which
                    // takes in the subfolders SplitPDF created. Ordinal sorting puts x_01 before
                    // x_02, and so on.
                    var pdfPath = System.IO.Directory.EnumerateFiles(pdfFolder + Path.DirectorySeparatorChar + pdfName + "(" + Frm_Start.KJ_idx + ")",
                                                            pdfName + "(" + Frm_Start.KJ_idx + ")*",
                                                            System.IO.SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal);

                    // Each file uses up one row position: j grows by one at the end of every pass,
                    // unless the file is skipped by continue.
                    foreach (string file in pdfPath)
                    {
                        string fName = System.IO.Path.GetFileNameWithoutExtension(file);
                        // For an "_Err" page the last two characters before the suffix give the
                        // page number. For example, x_12_Err gives "12", and since 12 > 10 the
                        // page is skipped without moving j. Pages 01 to 10 are still linked.
                        if (fName.EndsWith("_Err"))
                        {
                            string pdfErr = fName.Replace("_Err", "");
                            string pdfErrEnd = pdfErr.Substring(pdfErr.Length - 2);
                            int dummy;
                            if (int.TryParse(pdfErrEnd, out dummy))
                            {
                                if (dummy > 10)
                                {
                                    continue;
                                }
                            }
                        }
                        //存在するとき
                        if (System.IO.File.Exists(file))
                        {
                            //csvの行数以内のとき
                            if (i + j < dt.Rows.Count)
                            {
                                // The folder prefix is removed, so the link path is relative to
                                // pdfFolder. HyperName, the file name without its extension,
                                // becomes the visible link text.
                                string firstPath = file.Replace(pdfFolder + Path.DirectorySeparatorChar, "");
                                string HyperName = System.IO.Path.GetFileNameWithoutExtension(file);

                                //画像ファイル概要に対して処理をしないで次に進む。
                                if (dt.Rows[i + j]["F2"].ToString().IndexOf("図面画像概要") >= 0)
                                {
                                    // The text "図面画像概要" also contains "概" and "図". It is tested
                                    // first so that such rows are never linked; they only get the
                                    // column title again. This file then gets no link, and the
                                    // next file moves to the next row.
                                    dt.Rows[i + j]["F4"] = "概要書PDF";
                                }
                                //その行が概要書だったとき
                                else if (dt.Rows[i + j]["F2"].ToString().IndexOf("概") >= 0)
                                {
                                    // A HYPERLINK formula is stored as text. ExcelWriter writes it
                                    // into the cell, where the leading "=" makes Excel treat it as
                                    // a formula.
                                    dt.Rows[i + j]["F4"] = "=HYPERLINK(\"" + firstPath + "\", \"" + HyperName + "\")";
                                }
                                else
                                {
                                    //1行探しても見つからないときは、見つかるまで順次探しに行く
                                    j += 1;
                                    // The search starts one row below the current one. Rows that
                                    // match "図面画像概要" on the way get the title again and are passed
                                    // over.
                                    for (int k = (i + j); k < dt.Rows.Count; k++)
                                    {
                                        //画像ファイル概要に対して処理をしないで次に進む。
                                        if (dt.Rows[k]["F2"].ToString().IndexOf("図面画像概要") >= 0)
                                        {
                                            dt.Rows[k]["F4"] = "概要書PDF";
                                        }
                                        //お探しの概要が見つかった！
                                        else if (dt.Rows[k]["F2"].ToString().IndexOf("概") >= 0)
                                        {
                                            dt.Rows[k]["F4"] = "=HYPERLINK(\"" + firstPath + "\", \"" + HyperName + "\")";
                                            // j is set relative to i so that the j += 1 below
                                            // moves the next file to the row after the match. For
                                            // example: i=3 and j=0, rows 3 and 4 do not match, row
                                            // 5 does. The loop starts at k=4 and links row 5, j
                                            // becomes 2, then 3, and the next file tries row 6. If
                                            // no row matches, the file gets no link.
                                            j = k - i;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // This is the only step for files that found no row or fell past the end
                        // of the table.
                        j += 1;
                    }
                }

                //図面
                if (Properties.Settings.Default.Chk_Zumen == "ON")
                {
                    // Zumen pages use the same pairing, but the rows are those whose F2 contains
                    // "図", and the links go into F3.
                    int i = 3;
                    int j = 0;
                    string PDF = Properties.Settings.Default.Txt_Zumen_Path;
                    string pdfFolder = System.IO.Path.GetDirectoryName(PDF);
                    string pdfName = System.IO.Path.GetFileNameWithoutExtension(PDF);
                    // folder is overwritten by each enabled set, so the workbook is saved beside
                    // the last enabled one: Gazou, then Zumen, then BuGaiyousyo.
                    folder = pdfFolder;

                    var pdfPath = System.IO.Directory.EnumerateFiles(pdfFolder + Path.DirectorySeparatorChar + pdfName + "(" + Frm_Start.KJ_idx + ")",
                                                            pdfName + "(" + Frm_Start.KJ_idx + ")*",
                                                            System.IO.SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal);

                    foreach (string file in pdfPath)
                    {
                        string fName = System.IO.Path.GetFileNameWithoutExtension(file);
                        if (fName.EndsWith("_Err"))
                        {
                            string pdfErr = fName.Replace("_Err", "");
                            string pdfErrEnd = pdfErr.Substring(pdfErr.Length - 2);
                            int dummy;
                            if (int.TryParse(pdfErrEnd, out dummy))
                            {
                                if (dummy > 10)
                                {
                                    continue;
                                }
                            }
                        }
                        //存在するとき
                        if (System.IO.File.Exists(file))
                        {
                            //csvの行数以内のとき
                            if (i + j < dt.Rows.Count)
                            {
                                string firstPath = file.Replace(pdfFolder + Path.DirectorySeparatorChar, "");
                                string HyperName = System.IO.Path.GetFileNameWithoutExtension(file);

                                //画像ファイル概要に対して処理をしないで次に進む。
                                if (dt.Rows[i + j]["F2"].ToString().IndexOf("図面画像概要") >= 0)
                                {
                                    dt.Rows[i + j]["F3"] = "図面PDF";
                                }
                                //その行が図面だったとき
                                else if (dt.Rows[i + j]["F2"].ToString().IndexOf("図") >= 0)
                                {
                                    dt.Rows[i + j]["F3"] = "=HYPERLINK(\"" + firstPath + "\", \"" + HyperName + "\")";
                                }
                                else
                                {
                                    //1行探しても見つからないときは、見つかるまで順次探しに行く
                                    j += 1;
                                    for (int k = (i + j); k < dt.Rows.Count; k++)
                                    {
                                        //画像ファイル概要に対して処理をしないで次に進む。
                                        if (dt.Rows[k]["F2"].ToString().IndexOf("図面画像概要") >= 0)
                                        {
                                            dt.Rows[k]["F3"] = "図面PDF";
                                        }
                                        //お探しの概要が見つかった！
                                        else if (dt.Rows[k]["F2"].ToString().IndexOf("図") >= 0)
                                        {
                                            dt.Rows[k]["F3"] = "=HYPERLINK(\"" + firstPath + "\", \"" + HyperName + "\")";
                                            // Same offset rule as the BuGaiyousyo loop: the next
                                            // page starts at the row below this match.
                                            j = k - i;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // As in the BuGaiyousyo loop, each file that is not skipped moves the
                        // target row down by one.
                        j += 1;
                    }
                }

                //画像
                if (Properties.Settings.Default.Chk_Gazou == "ON")
                {
                    // Images are matched by content, not by order. Every image folder is compared
                    // with every data row from index 3 down.
                    int i = 3;
                    string Gazou = Properties.Settings.Default.Txt_Gazou_Path;
                    string GazouFolder = System.IO.Path.GetDirectoryName(Gazou);
                    string GazouName = System.IO.Path.GetFileNameWithoutExtension(Gazou);
                    folder = GazouFolder;

                    // Only the folders directly under GazouName(KJ_idx) whose names start with
                    // GazouName(KJ_idx) are taken. Each one is treated as a single image set.
                    var GazouPath = System.IO.Directory.EnumerateDirectories(GazouFolder + Path.DirectorySeparatorChar + GazouName + "(" + Frm_Start.KJ_idx + ")",
                                                            GazouName + "(" + Frm_Start.KJ_idx + ")*",
                                                            System.IO.SearchOption.TopDirectoryOnly);

                    foreach (string file in GazouPath)
                    {
                        //存在するとき
                        if (System.IO.Directory.Exists(file))
                        {
                            // The row loop is inside the folder loop. When several folders match
                            // the same row, the one enumerated last leaves its link in F5.
                            for (int j = i; j < dt.Rows.Count; j++)
                            {
                                // The folder name without the GazouFolder prefix gives a link
                                // relative to GazouFolder. Because GetFileNameWithoutExtension is
                                // applied to a folder, any dot in the folder name cuts off the
                                // link text there.
                                string firstPath = file.Replace(GazouFolder + Path.DirectorySeparatorChar, "");
                                string HyperName = System.IO.Path.GetFileNameWithoutExtension(file);

                                //物件番号コラムが存在しないときもスルー処理しないように追加
                                if (dt.Rows[j]["F6"].ToString().IndexOf("物件番号") >= 0)
                                {
                                    // A row whose F6 contains the "物件番号" heading gets the F5 title
                                    // instead of a link, so a header row inside the data is never
                                    // matched.
                                    dt.Rows[j]["F5"] = "物件画像";
                                }
                                //物件番号が存在するとき
                                else if (!String.IsNullOrEmpty(dt.Rows[j]["F6"].ToString()))
                                {
                                    //その行の物件番号がフォルダ名と合致する
                                    if (file.IndexOf(dt.Rows[j]["F6"].ToString()) >= 0)
                                    {
                                        // The match tests whether the row's F6 value appears
                                        // anywhere in the folder's full path. A short value such
                                        // as "12" also matches a folder whose name contains "123".
                                        dt.Rows[j]["F5"] = "=HYPERLINK(\"" + firstPath + "\", \"" + HyperName + "\")";
                                    }
                                }
                            }
                        }
                    }
                }

                //概要書図面画像ファイルのどちらか片方でも検索処理されたとき
                if ((Properties.Settings.Default.Chk_BuGaiyousyo == "ON") || (Properties.Settings.Default.Chk_Zumen == "ON") || (Properties.Settings.Default.Chk_Gazou == "ON"))
                {
                    //Excelファイル化
                    if (ExcelWriter(dt, folder + Path.DirectorySeparatorChar, csvBody + "(" + Frm_Start.KJ_idx + ")" + ".xlsx", 6))
                    {
                        // The result becomes true only when the workbook was saved. It is named
                        // after the CSV with "(KJ_idx).xlsx", and column 6 (F6) is kept as text.
                        fFlg = true;
                    }
                }
            }
            catch
            {
                sr1_log.WriteLine(DateTime.Now + ": (" + Frm_Start.KJ_idx + ") Excelシートにハイパーリンクを張り付ける処理でエラーが発生しました。");
                MessageBox.Show(this, "Excelシートにハイパーリンクを張り付ける処理でエラーが発生しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                //通常フォームのErr_Flgを呼び出しプログラム終了し処理を無効にする
                Properties.Settings.Default.Error_Flg = "Err";
                Properties.Settings.Default.Save();
            }

            // A false result makes the Shown handler skip its success log line. The error itself
            // has already been logged here, or in ExcelWriter.
            return fFlg;
        }

        // CSVファイルにPDFのハイパーリンクを張り付け
        private bool CSV3_PDF_Link()
        {
            // Same flow as CSV1_PDF_Link, for a different CSV layout. Only Zumen and Gazou are
            // handled, links are matched by a flag column, and no BuGaiyousyo column exists.
            bool fFlg = false;
            try
            {
                //csv情報取得
                string csvData;
                // F1 holds the number matched against the image folders. F7 holds the flag, and F8
                // and F9 receive the PDF and image links. In the three listed csv3_Mode values
                // these move one column right, in step with the dummyUkeNo shift in CsvReader.
                string funcFlg = "F1";
                string atcFlg = "F7";
                string atcPDF = "F8";
                string atcGaz = "F9";
                //csv3_Mode圧縮対応処理
                if (Properties.Settings.Default.csv3_Mode == "拡張型モード" || Properties.Settings.Default.csv3_Mode == "リアルモードV2" || Properties.Settings.Default.csv3_Mode == "＠モードV2")
                {
                    atcFlg = "F8";
                    atcPDF = "F9";
                    atcGaz = "F10";
                }
                //通常処理
                if (Properties.Settings.Default.Chk_Out_Folder == "OFF")
                {
                    // When Chk_Out_Folder is "OFF", csvPath3 is a file path and "(KJ_idx)" goes in
                    // before ".csv": list.csv with index 2 becomes list(2).csv. Replace changes
                    // every ".csv" in the path, not only the extension.
                    csvData = Properties.Settings.Default.csvPath3.Replace(".csv", "(" + Frm_Start.KJ_idx + ")" + ".csv");
                }
                //指定したフォルダで検索処理した時
                else
                {
                    // Otherwise csvPath3 is taken as a folder, and the file name is the search
                    // name kensaku_NM1 to kensaku_NM16 for the current KJ_idx. No "(KJ_idx)" is
                    // added to it.
                    switch (Frm_Start.KJ_idx)
                    {
                        case 1:
                            csvData = Properties.Settings.Default.csvPath3 + Path.DirectorySeparatorChar + Properties.Settings.Default.kensaku_NM1 + ".csv";
                            break;
                        case 2:
                            csvData = Properties.Settings.Default.csvPath3 + Path.DirectorySeparatorChar + Properties.Settings.Default.kensaku_NM2 + ".csv";
                            break;
                        case 3:
                            csvData = Properties.Settings.Default.csvPath3 + Path.DirectorySeparatorChar + Properties.Settings.Default.kensaku_NM3 + ".csv";
                            break;
                        case 4:
                            csvData = Properties.Settings.Default.csvPath3 + Path.DirectorySeparatorChar + Properties.Settings.Default.kensaku_NM4 + ".csv";
                            break;
                        case 5:
                            csvData = Properties.Settings.Default.csvPath3 + Path.DirectorySeparatorChar + Properties.Settings.Default.kensaku_NM5 + ".csv";
                            break;
                        case 6:
                            csvData = Properties.Settings.Default.csvPath3 + Path.DirectorySeparatorChar + Properties.Settings.Default.kensaku_NM6 + ".csv";
                            break;
                        case 7:
                            csvData = Properties.Settings.Default.csvPath3 + Path.DirectorySeparatorChar + Properties.Settings.Default.kensaku_NM7 + ".csv";
                            break;
                        case 8:
                            csvData = Properties.Settings.Default.csvPath3 + Path.DirectorySeparatorChar + Properties.Settings.Default.kensaku_NM8 + ".csv";
                            break;
                        case 9:
                            csvData = Properties.Settings.Default.csvPath3 + Path.DirectorySeparatorChar + Properties.Settings.Default.kensaku_NM9 + ".csv";
                            break;
                        case 10:
                            csvData = Properties.Settings.Default.csvPath3 + Path.DirectorySeparatorChar + Properties.Settings.Default.kensaku_NM10 + ".csv";
                            break;
                        case 11:
                            csvData = Properties.Settings.Default.csvPath3 + Path.DirectorySeparatorChar + Properties.Settings.Default.kensaku_NM11 + ".csv";
                            break;
                        case 12:
                            csvData = Properties.Settings.Default.csvPath3 + Path.DirectorySeparatorChar + Properties.Settings.Default.kensaku_NM12 + ".csv";
                            break;
                        case 13:
                            csvData = Properties.Settings.Default.csvPath3 + Path.DirectorySeparatorChar + Properties.Settings.Default.kensaku_NM13 + ".csv";
                            break;
                        case 14:
                            csvData = Properties.Settings.Default.csvPath3 + Path.DirectorySeparatorChar + Properties.Settings.Default.kensaku_NM14 + ".csv";
                            break;
                        case 15:
                            csvData = Properties.Settings.Default.csvPath3 + Path.DirectorySeparatorChar + Properties.Settings.Default.kensaku_NM15 + ".csv";
                            break;
                        case 16:
                            csvData = Properties.Settings.Default.csvPath3 + Path.DirectorySeparatorChar + Properties.Settings.Default.kensaku_NM16 + ".csv";
                            break;
                        default:
                            csvData = "";
                            break;
                    }
                }

                string csvFolder = System.IO.Path.GetDirectoryName(csvData);
                string csvBody = System.IO.Path.GetFileNameWithoutExtension(csvData);
                string csvPath = csvFolder + Path.DirectorySeparatorChar;
                string csvFile = csvBody + ".csv";
                DataTable dt = new DataTable();
                //CustumMode圧縮対応処理
                if (Properties.Settings.Default.CustumMode == "sei0727")
                {
                    // Both column counts are 60 or more, so CsvReader uses the dummyUkeNo shift,
                    // not the three-column shift used for CSV-1.
                    dt = CsvReader(csvPath, csvFile, 99);
                }
                else
                {
                    dt = CsvReader(csvPath, csvFile, 71);
                }

                //先頭行にタイトルを設置
                if (Properties.Settings.Default.No_Header == "ON")
                {
                    // When No_Header is "ON", the file has a single heading row: titles go into
                    // row 0 and the data starts at row 1. Otherwise there are three heading rows
                    // and the data starts at row 3.
                    dt.Rows[0][atcPDF] = "図面PDF";
                    dt.Rows[0][atcGaz] = "物件画像";
                }
                else
                {
                    dt.Rows[2][atcPDF] = "図面PDF";
                    dt.Rows[2][atcGaz] = "物件画像";
                }

                //初期化
                string folder = "";

                //図面
                if (Properties.Settings.Default.Chk_Zumen == "ON")
                {
                    // The first data row follows the same No_Header rule as the titles above.
                    int i = Properties.Settings.Default.No_Header == "ON" ? 1 : 3;
                    int j = 0;
                    string PDF = Properties.Settings.Default.Txt_Zumen_Path;
                    string pdfFolder = System.IO.Path.GetDirectoryName(PDF);
                    string pdfName = System.IO.Path.GetFileNameWithoutExtension(PDF);
                    folder = pdfFolder;

                    var pdfPath = System.IO.Directory.EnumerateFiles(pdfFolder + Path.DirectorySeparatorChar + pdfName + "(" + Frm_Start.KJ_idx + ")",
                                                            pdfName + "(" + Frm_Start.KJ_idx + ")*",
                                                            System.IO.SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal);

                    // Same pairing as in CSV1_PDF_Link: the pages are taken in ordinal order, and
                    // each file that is not skipped moves the target row by one. Pages above 10 of
                    // an "_Err" set are skipped.
                    foreach (string file in pdfPath)
                    {
                        string fName = System.IO.Path.GetFileNameWithoutExtension(file);
                        if (fName.EndsWith("_Err"))
                        {
                            string pdfErr = fName.Replace("_Err", "");
                            string pdfErrEnd = pdfErr.Substring(pdfErr.Length - 2);
                            int dummy;
                            if (int.TryParse(pdfErrEnd, out dummy))
                            {
                                if (dummy > 10)
                                {
                                    continue;
                                }
                            }
                        }
                        //存在するとき
                        if (System.IO.File.Exists(file))
                        {
                            //csvの行数以内のとき
                            if (i + j < dt.Rows.Count)
                            {
                                string firstPath = file.Replace(pdfFolder + Path.DirectorySeparatorChar, "");
                                string HyperName = System.IO.Path.GetFileNameWithoutExtension(file);

                                //その行の図面フラグが有だったとき
                                if (dt.Rows[i + j][atcFlg].ToString() == "有")
                                {
                                    // A row gets a page only when its flag cell is exactly "有".
                                    // Blank cells, cells with spaces, or any other value are
                                    // passed over.
                                    dt.Rows[i + j][atcPDF] = "=HYPERLINK(\"" + firstPath + "\", \"" + HyperName + "\")";
                                }
                                else
                                {
                                    //1行探しても見つからないときは、見つかるまで順次探しに行く
                                    j += 1;
                                    // The scan for the next flagged row starts one row lower. If
                                    // it reaches the end without a match, this file gets no link.
                                    for (int k = (i + j); k < dt.Rows.Count; k++)
                                    {
                                        //お探しの図が見つかった！
                                        if (dt.Rows[k][atcFlg].ToString() == "有")
                                        {
                                            dt.Rows[k][atcPDF] = "=HYPERLINK(\"" + firstPath + "\", \"" + HyperName + "\")";
                                            // j is set relative to i so that the j += 1 below
                                            // moves the next page to the row after the one just
                                            // linked.
                                            j = k - i;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // This runs for every file that is not skipped, whether it was linked or
                        // not.
                        j += 1;
                    }
                }

                //画像
                if (Properties.Settings.Default.Chk_Gazou == "ON")
                {
                    // The image folders are matched against the F1 number with the same substring
                    // test as in CSV1_PDF_Link. Heading rows are left out because the loop starts
                    // at i.
                    int i = Properties.Settings.Default.No_Header == "ON" ? 1 : 3;
                    string Gazou = Properties.Settings.Default.Txt_Gazou_Path;
                    string GazouFolder = System.IO.Path.GetDirectoryName(Gazou);
                    string GazouName = System.IO.Path.GetFileNameWithoutExtension(Gazou);
                    folder = GazouFolder;

                    var GazouPath = System.IO.Directory.EnumerateDirectories(GazouFolder + Path.DirectorySeparatorChar + GazouName + "(" + Frm_Start.KJ_idx + ")",
                                                            GazouName + "(" + Frm_Start.KJ_idx + ")*",
                                                            System.IO.SearchOption.TopDirectoryOnly);

                    foreach (string file in GazouPath)
                    {
                        //存在するとき
                        if (System.IO.Directory.Exists(file))
                        {
                            for (int j = i; j < dt.Rows.Count; j++)
                            {
                                string firstPath = file.Replace(GazouFolder + Path.DirectorySeparatorChar, "");
                                string HyperName = System.IO.Path.GetFileNameWithoutExtension(file);

                                //物件番号が存在するとき
                                if (!String.IsNullOrEmpty(dt.Rows[j][funcFlg].ToString()))
                                {
                                    //その行の物件番号がフォルダ名と合致する
                                    if (file.IndexOf(dt.Rows[j][funcFlg].ToString()) >= 0)
                                    {
                                        // Only the atcGaz column is written, so a row matched by
                                        // several folders keeps the link of the folder enumerated
                                        // last.
                                        dt.Rows[j][atcGaz] = "=HYPERLINK(\"" + firstPath + "\", \"" + HyperName + "\")";
                                    }
                                }
                            }
                        }
                    }
                }

                //概要書図面画像ファイルのどちらか片方でも検索処理されたとき
                if ((Properties.Settings.Default.Chk_Zumen == "ON") || (Properties.Settings.Default.Chk_Gazou == "ON"))
                {
                    //Excelファイル化
                    if (ExcelWriter(dt, folder + Path.DirectorySeparatorChar, csvBody + ".xlsx", 1))
                    {
                        // The workbook is saved beside the last enabled set, under the CSV's own
                        // name with .xlsx, and column 1 (F1) is kept as text. With both sets off,
                        // nothing is saved and the result stays false.
                        fFlg = true;
                    }
                }
            }
            catch
            {
                sr1_log.WriteLine(DateTime.Now + ": (" + Frm_Start.KJ_idx + ") Excelシートにハイパーリンクを張り付ける処理でエラーが発生しました。");
                MessageBox.Show(this, "Excelシートにハイパーリンクを張り付ける処理でエラーが発生しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                //通常フォームのErr_Flgを呼び出しプログラム終了し処理を無効にする
                Properties.Settings.Default.Error_Flg = "Err";
                Properties.Settings.Default.Save();
            }

            // As in CSV1_PDF_Link, a false result only suppresses the success log line in the
            // Shown handler.
            return fFlg;
        }

        #endregion

        #region カスタムモードのCSVファイルにPDFのハイパーリンクを張り付け（共通処理）

        // CSVファイルを読み込み、DataTableに格納
        public DataTable CsvReader(string path, string filename, int cols)
        {
            // Builds a table of cols text columns named F1 to Fn. Fields are placed by index, and
            // some are shifted right to leave empty columns that the link methods fill.
            DataTable dt = new DataTable();

            // The file is read from path + filename, so path must already end with a separator, as
            // both callers make sure. The TextFieldParser handles quoted fields that contain
            // commas.
            Microsoft.VisualBasic.FileIO.TextFieldParser csvDa = new Microsoft.VisualBasic.FileIO.TextFieldParser(path + filename, encord);
            csvDa.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
            csvDa.SetDelimiters(new string[] { "," });
            //DBtableのディメンションの最大数を設定
            for (int j = 0; j < cols; j++)
            {
                // The columns are added without a type, so each is a string column. ExcelWriter's
                // text-format test relies on this.
                dt.Columns.Add("F" + (j + 1));
            }

            // dummyUkeNo is the first field index that is shifted in the wide layouts: 7 by
            // default, or 8 in the three listed csv3_Mode values.
            int dummyUkeNo = 7;//csv_3だったら
            //archive3_ModeV2圧縮対応処理
            if (Properties.Settings.Default.csv3_Mode == "拡張型モード" || Properties.Settings.Default.csv3_Mode == "リアルモードV2" || Properties.Settings.Default.csv3_Mode == "＠モードV2")
            {
                dummyUkeNo = 8;
            }


            // Each CSV line becomes one table row. Lines with fewer fields leave the rest of the
            // row's cells null, and fields beyond cols are ignored.
            while (!csvDa.EndOfData)
            {
                string[] row = csvDa.ReadFields();
                DataRow dr = dt.NewRow();
                // CSVの行を配列にしてforで回し、列をずらして格納
                for (var i = 0; i < dt.Columns.Count; i++)
                {
                    if (i < row.Length)
                    {
                        // In narrow tables (under 60 columns, for example 33), fields from index 2
                        // move three columns right. For example, row[2] goes to F6 and row[29]
                        // goes to F33, while row[30] and later are dropped.
                        if (i >= 2 && cols < 60)
                        {
                            if (i + 3 < dt.Columns.Count)
                            {
                                dr[i + 3] = row[i];
                            }
                        }
                        //物件番号が2列下がった！
                        else if (i >= dummyUkeNo && cols >= 60)
                        {
                            if (i + 2 < dt.Columns.Count)
                            {
                                // In wide tables, fields from dummyUkeNo move two columns right.
                                // With cols 71 and dummyUkeNo 7, row[7] goes to F10, leaving F8
                                // and F9 free, and fields from row[69] on are dropped.
                                dr[i + 2] = row[i];
                            }
                        }
                        else
                        {
                            // Fields below the shift point keep their index: F1 and F2 in narrow
                            // tables, or F1 up to F7 (or F8) in wide tables.
                            dr[i] = row[i];
                        }
                    }
                }
                dt.Rows.Add(dr);
            }
            // The parser is closed only on the normal path. An exception while reading goes on to
            // the caller's catch.
            csvDa.Close();

            return dt;
        }

        // Excelファイル化
        public bool ExcelWriter(DataTable dt, string path, string name, int bu_col)
        {
            // Starts a hidden Excel instance, writes the table into the first sheet of a new
            // workbook, saves it as path + name, and quits Excel. The result is true only when the
            // save went through.
            bool fFlg = false;

            //オブジェクトの作成  
            Excel.Application objExcel;

            objExcel = new Excel.Application();

            try
            {
                // With alerts off, Excel asks nothing, so SaveAs overwrites an existing workbook
                // of the same name without a prompt.
                objExcel.DisplayAlerts = false;

                //Excelの表示  
                objExcel.Visible = false;
                // ブック追加
                Excel.Workbook workbook = (Excel.Workbook)(objExcel.Workbooks.Add());
                
                // シート取得
                Excel.Worksheet worksheet = (Excel.Worksheet)(workbook.Sheets[1]);
                // 項目枚にデータを貼り付ける
                ((Excel._Worksheet)worksheet).Select();

                // 列ごとに貼り付けるのに注意
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // データを入れる列の範囲を取得する
                    Excel.Range range = (Excel.Range)(worksheet.get_Range(worksheet.Cells[1, (i + 1)], worksheet.Cells[dt.Rows.Count + 1, (i + 1)]));
                    
                    // Excelシートにデータを貼り付ける
                    object[,] value2 = new object[dt.Rows.Count + 1, 1];
                    // The values of each column go into one two-dimensional array, so each column
                    // needs a single Value2 assignment. Table row 0 lands in sheet row 1. The
                    // array has one more row than the table, and that last row stays null.
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        value2[j, 0] = dt.Rows[j][i].ToString();
                    }

                    System.Data.DataColumn dc = dt.Columns[i];
                    // Only column bu_col (1-based) gets the "@" text format, and it gets it before
                    // the values are written. Numbers such as "00123" then stay text, and a value
                    // beginning with "=" stays as plain text rather than becoming a formula. Every
                    // other column is written as is.
                    if (dc.DataType.ToString() == "System.String" && i == (bu_col - 1))
                    {
                        //文字列入力
                        range.NumberFormatLocal = "@";
                        range.Value2 = value2;
                    }
                    else
                    {
                        range.Value2 = value2;
                    }
                }

                // AutoFit sizes every column to its content after all the columns have been
                // written.
                worksheet.Cells.Columns.AutoFit();

                //A列の方は、最小幅だと見にくいので調整
                if (bu_col != 1)
                {
                    // When the text column is not A, column A is set to width 10 after AutoFit,
                    // since its small contents would otherwise leave it narrow.
                    worksheet.Cells.Columns["A"].ColumnWidth = 10;
                }

                //　ブックを指定したパスに保存  
                workbook.SaveAs(path + name, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                //　ファイルのクローズ  
                workbook.Close(false, Type.Missing, Type.Missing);

                // Quit is called only after the workbook has been saved and closed without a
                // second save.
                objExcel.Quit();

                // The COM reference is released only on success; on failure the catch calls Quit
                // alone. The Excel stand-in (no Excel) is no COM object and has nothing to release.
                if (System.Runtime.InteropServices.Marshal.IsComObject(objExcel))
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objExcel);

                // The result becomes true only after SaveAs and Close have both gone through.
                fFlg = true;
            }
            catch
            {
                // Any Excel failure is logged with the workbook name, shown to the user, and saved
                // as Error_Flg "Err". Quit is then called so the hidden Excel instance does not
                // stay open.
                sr1_log.WriteLine(DateTime.Now + ": (" + Frm_Start.KJ_idx + ") " + name + "を作成できませんでした。");
                MessageBox.Show(this, name + "を作成できませんでした。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                //通常フォームのErr_Flgを呼び出しプログラム終了し処理を無効にする
                Properties.Settings.Default.Error_Flg = "Err";
                Properties.Settings.Default.Save();

                objExcel.Quit();
            }

            // The callers use this result as their own success flag.
            return fFlg;
        }

        #endregion

        #region  Frm_PDF_Syori_Shown

        private void Frm_PDF_Syori_Shown(object sender, EventArgs e)
        {
            try
            {
                // DoEvents lets the form paint before the long blocking work, and the short sleep
                // gives it time to appear. All the work below then runs on the UI thread.
                pBar_Kensaku.Value = 0;
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(200);

                //メッセージがSendっぱなしのとき
                this.Focus();

                //概要書処理
                if (Properties.Settings.Default.Chk_BuGaiyousyo == "ON")
                {
                    // The progress bar moves in fixed steps: 10 and 20 for BuGaiyousyo, 30 and 40
                    // for Zumen, 60, 80 and 100 for the links. It shows which stage is running,
                    // not how much is left.
                    pBar_Kensaku.Value = 10;
                    bool pFlg = true;

                    // BuGaiyousyo path: the PDFs are expected in a folder named name(KJ_idx), next
                    // to the configured file, and their names must start with that same
                    // name(KJ_idx).
                    string PDF = Properties.Settings.Default.Txt_BuGaiyousyo_Path;
                    string pdfFolder = System.IO.Path.GetDirectoryName(PDF);
                    string pdfName = System.IO.Path.GetFileNameWithoutExtension(PDF);

                    //画像ファイル化ディレクトリ削除
                    var pdfPath1 = System.IO.Directory.EnumerateDirectories(pdfFolder + Path.DirectorySeparatorChar + pdfName + "(" + Frm_Start.KJ_idx + ")",
                                pdfName + "(" + Frm_Start.KJ_idx + ")*",
                                System.IO.SearchOption.TopDirectoryOnly);

                    // The split folders from earlier runs are deleted first, so the recursive link
                    // search cannot pair rows with old pages. This happens even when Btn_PDF_Syori
                    // does not ask for splitting.
                    foreach (string dir in pdfPath1)
                    {
                        if (System.IO.Directory.Exists(dir))
                        {
                            System.IO.Directory.Delete(dir, true);
                        }
                    }

                    // Splitting happens only when Btn_PDF_Syori is "2" or "3". Only "3" goes on to
                    // the hyperlink step below.
                    if (Properties.Settings.Default.Btn_PDF_Syori == "2" || Properties.Settings.Default.Btn_PDF_Syori == "3")
                    {
                        pBar_Kensaku.Value = 20;
                        var pdfPath2 = System.IO.Directory.EnumerateFiles(pdfFolder + Path.DirectorySeparatorChar + pdfName + "(" + Frm_Start.KJ_idx + ")",
                                        pdfName + "(" + Frm_Start.KJ_idx + ")*",
                                        System.IO.SearchOption.TopDirectoryOnly);

                        // Only the PDFs directly in the folder are split. Each one gets a
                        // subfolder of single-page files from SplitPDF.
                        foreach (string file in pdfPath2)
                        {
                            //存在するとき
                            if (System.IO.File.Exists(file))
                            {
                                //PDF分解
                                string pdfFolders = System.IO.Path.GetDirectoryName(file);
                                string pdfNames = System.IO.Path.GetFileNameWithoutExtension(file);
                                string pdfExtension = System.IO.Path.GetExtension(file);
                                if (!SplitPDF(pdfFolders, pdfNames, pdfExtension))
                                {
                                    // One failed split marks the whole set as failed. The other
                                    // PDFs are still split, but no source file is deleted.
                                    pFlg = false;
                                }
                            }
                        }

                        // The source PDFs are deleted only when every split succeeded.
                        foreach (string file in pdfPath2)
                        {
                            //存在するとき
                            if (pFlg && System.IO.File.Exists(file))
                            {
                                System.IO.File.Delete(file);
                            }
                        }
                    }

                    // The success line is also written when no splitting was asked for, since pFlg
                    // starts as true.
                    if (pFlg)
                    {
                        sr1_log.WriteLine(DateTime.Now + ": (" + Frm_Start.KJ_idx + ") 物件概要書PDFファイルの処理が正常に行われました。");
                    }
                }

                //図面処理
                if (Properties.Settings.Default.Chk_Zumen == "ON") 
                {
                    // The Zumen set goes through the same delete, split and delete-source sequence
                    // as BuGaiyousyo, using the Zumen path and settings.
                    pBar_Kensaku.Value = 30;
                    bool pFlg = true;

                    string PDF = Properties.Settings.Default.Txt_Zumen_Path;
                    string pdfFolder = System.IO.Path.GetDirectoryName(PDF);
                    string pdfName = System.IO.Path.GetFileNameWithoutExtension(PDF);
                    
                    //画像ファイル化ディレクトリ削除
                    var pdfPath1 = System.IO.Directory.EnumerateDirectories(pdfFolder + Path.DirectorySeparatorChar + pdfName + "(" + Frm_Start.KJ_idx + ")",
                                pdfName + "(" + Frm_Start.KJ_idx + ")*",
                                System.IO.SearchOption.TopDirectoryOnly);

                    // As for BuGaiyousyo, old split folders are removed before any splitting, so
                    // stale pages cannot be linked.
                    foreach (string dir in pdfPath1)
                    {
                        if (System.IO.Directory.Exists(dir))
                        {
                            System.IO.Directory.Delete(dir, true);
                        }
                    }

                    // Same rule as above: values "2" and "3" split the PDFs, and only "3" adds
                    // links.
                    if (Properties.Settings.Default.Btn_PDF_Syori == "2" || Properties.Settings.Default.Btn_PDF_Syori == "3")
                    {
                        pBar_Kensaku.Value = 40;
                        var pdfPath2 = System.IO.Directory.EnumerateFiles(pdfFolder + Path.DirectorySeparatorChar + pdfName + "(" + Frm_Start.KJ_idx + ")",
                                        pdfName + "(" + Frm_Start.KJ_idx + ")*",
                                        System.IO.SearchOption.TopDirectoryOnly);

                        foreach (string file in pdfPath2)
                        {
                            //存在するとき
                            if (System.IO.File.Exists(file))
                            {
                                //PDF分解
                                string pdfFolders = System.IO.Path.GetDirectoryName(file);
                                string pdfNames = System.IO.Path.GetFileNameWithoutExtension(file);
                                string pdfExtension = System.IO.Path.GetExtension(file);
                                if (!SplitPDF(pdfFolders, pdfNames, pdfExtension))
                                {
                                    pFlg = false;
                                }
                            }
                        }
                        
                        // Each source Zumen PDF is deleted only when every split in this set
                        // succeeded.
                        foreach (string file in pdfPath2)
                        {
                            //存在するとき
                            if (pFlg && System.IO.File.Exists(file))
                            {
                                System.IO.File.Delete(file);
                            }
                        }
                    }

                    // The success line depends only on the splits, not on whether any file was
                    // found.
                    if (pFlg)
                    {
                        sr1_log.WriteLine(DateTime.Now + ": (" + Frm_Start.KJ_idx + ") 図面PDFファイルの処理が正常に行われました。");
                    }
                }

                //ハイパーリンク
                if (Properties.Settings.Default.Btn_PDF_Syori == "3")
                {
                    // Both link methods always run, one after the other, whatever the first
                    // returns. Each one logs and shows its own errors. The shared success line is
                    // written only when both return true.
                    bool pFlg = true;

                    // CSV1_PDF_Link must run after splitting, because it searches the split
                    // subfolders for the page files.
                    pBar_Kensaku.Value = 60;
                    //CSV-1型モード
                    if (!CSV1_PDF_Link())
                    {
                        pFlg = false;
                    }

                    // CSV3_PDF_Link runs second and saves a separate workbook named after its own
                    // CSV.
                    pBar_Kensaku.Value = 80;
                    //archive-3型モード
                    if (!CSV3_PDF_Link())
                    {
                        pFlg = false;
                    }

                    if (pFlg)
                    {
                        sr1_log.WriteLine(DateTime.Now + ": (" + Frm_Start.KJ_idx + ") Excelシートにハイパーリンクを張り付ける処理が正常に行われました。");
                    }
                    // The bar reaches 100 only on the link path. In modes "1" and "2" it stops at
                    // the last split stage.
                    pBar_Kensaku.Value = 100;
                }
            }
            catch
            {
                // This catch covers the folder deletes and enumerations. A missing name(KJ_idx)
                // folder ends up here, and so does any exception not handled by the methods called
                // above.
                if (sr1_log != null)
                {
                    sr1_log.WriteLine(DateTime.Now + ": (" + Frm_Start.KJ_idx + ") ＰＤＦ＆物件画像ファイルの処理でエラーが発生しました。");
                }
                MessageBox.Show(this, "ＰＤＦ＆物件画像ファイルの処理でエラーが発生しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                //通常フォームのErr_Flgを呼び出しプログラム終了し処理を無効にする
                Properties.Settings.Default.Error_Flg = "Err";
                Properties.Settings.Default.Save();
            }

            // The form always closes itself when processing ends, whether it worked or failed.
            // This fires FormClosing, which closes the log.
            this.Close();
        }

        #endregion
    }
}
