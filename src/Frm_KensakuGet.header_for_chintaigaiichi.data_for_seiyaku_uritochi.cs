/*
 * Turns a property detail page, held as an XDocument, into CSV text written to a StreamWriter that
 * the caller supplies. One method writes a fixed row of quoted column labels. The other queries
 * the document for its data cells and writes them, by position, as quoted fields; its trailing
 * comments name the matching labels. Both put a comma after every field and never write a line
 * ending, so row framing is up to the caller. Neither throws: any exception is swallowed and
 * returned as false, and whatever was written before the failure stays in the writer.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Xml.Linq;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
        #region プロパティ
        // CSVヘッダーを設置
        private bool get_bukken_syousai_header_for_chintaigaiichi(StreamWriter sr)
        {
            // Every label is written as a double-quoted string followed by a comma, the last one
            // included, and no newline is written, so after a true return the stream sits in the
            // middle of a line.
            try
            {
                // 賃貸外一データ
                sr.Write("\"データ種類\"" + ",");
                // Labels line up with data fields only by position. Several label texts repeat,
                // such as 消費税, 総額, 月数, 駅名, 距離 and 金額, so anything reading the CSV must tell those
                // columns apart by order, not by header text.
                sr.Write("\"物件種別\"" + ",");
                sr.Write("\"物件種目\"" + ",");
                sr.Write("\"物件番号\"" + ",");
                sr.Write("\"登録年月日\"" + ",");
                sr.Write("\"更新年月日\"" + ",");
                sr.Write("\"賃料\"" + ",");
                sr.Write("\"うち賃料消費税\"" + ",");
                sr.Write("\"坪単価\"" + ",");
                sr.Write("\"㎡単価\"" + ",");
                sr.Write("\"直前賃料\"" + ",");
                sr.Write("\"保証金\"" + ",");
                sr.Write("\"権利金\"" + ",");
                sr.Write("\"消費税\"" + ",");
                sr.Write("\"礼金\"" + ",");
                sr.Write("\"消費税\"" + ",");
                sr.Write("\"敷金\"" + ",");
                sr.Write("\"償却\"" + ",");
                // This 総額 is column 18, counting from zero. The data method fills it by joining
                // cells 18 and 19, so from this column onward its cell indices run ahead of these
                // column positions.
                sr.Write("\"総額\"" + ",");
                sr.Write("\"月数\"" + ",");
                sr.Write("\"償却率\"" + ",");
                sr.Write("\"解約引\"" + ",");
                sr.Write("\"総額\"" + ",");
                sr.Write("\"月数\"" + ",");
                sr.Write("\"解約引率\"" + ",");
                sr.Write("\"契約期間\"" + ",");
                sr.Write("\"契約期限\"" + ",");
                // Only the first label of each contact block carries the block marker (担当１ or
                // 担当２). The phone and e-mail labels after it are identical text in both blocks.
                sr.Write("\"担当１　問合せ担当者\"" + ",");
                sr.Write("\"問合せ電話番号\"" + ",");
                sr.Write("\"Ｅメールアドレス\"" + ",");
                sr.Write("\"取引主任者\"" + ",");
                sr.Write("\"担当２　問合せ担当者\"" + ",");
                sr.Write("\"問合せ電話番号\"" + ",");
                sr.Write("\"Ｅメールアドレス\"" + ",");
                sr.Write("\"会員番号\"" + ",");
                sr.Write("\"会員名\"" + ",");
                sr.Write("\"支店名\"" + ",");
                sr.Write("\"代表電話番号\"" + ",");
                sr.Write("\"代表FAX番号\"" + ",");
                sr.Write("\"所属団体\"" + ",");
                sr.Write("\"所属支部\"" + ",");
                sr.Write("\"免許番号\"" + ",");
                // The area labels from 面積計測方式 to 専用庭面積 are columns 42 to 46. The data method fills
                // them from cells 45 to 49, three past their column positions.
                sr.Write("\"面積計測方式\"" + ",");
                sr.Write("\"使用部分面積\"" + ",");
                sr.Write("\"使用部分面積帯\"" + ",");
                sr.Write("\"バルコニー［テラス］面積\"" + ",");
                sr.Write("\"専用庭面積\"" + ",");
                sr.Write("\"建物構造\"" + ",");
                sr.Write("\"新築中古区分\"" + ",");
                sr.Write("\"地上階層\"" + ",");
                sr.Write("\"地下階層\"" + ",");
                sr.Write("\"所在階\"" + ",");
                sr.Write("\"バルコニー方向\"" + ",");
                // The bare bracketed labels ［１］ to ［３］ have no text context of their own; they are
                // the three columns right after バルコニー方向 and are told apart only by position.
                sr.Write("\"［１］\"" + ",");
                sr.Write("\"［２］\"" + ",");
                sr.Write("\"［３］\"" + ",");
                sr.Write("\"築年月\"" + ",");
                sr.Write("\"増改築\"" + ",");
                sr.Write("\"［１］年月\"" + ",");
                sr.Write("\"履歴\"" + ",");
                sr.Write("\"［２］年月\"" + ",");
                sr.Write("\"履歴\"" + ",");
                sr.Write("\"［３］年月\"" + ",");
                sr.Write("\"履歴\"" + ",");
                sr.Write("\"間取\"" + ",");
                sr.Write("\"部屋位置\"" + ",");
                sr.Write("\"納戸数\"" + ",");
                sr.Write("\"接道状況\"" + ",");
                // Four road-frontage groups follow, each five columns in the order 種別, 位置指定, 接面,
                // 方向, 幅員. The group for road n therefore starts five columns after the group for
                // road n−1.
                sr.Write("\"［１］種別\"" + ",");
                sr.Write("\"位置指定\"" + ",");
                sr.Write("\"接面\"" + ",");
                sr.Write("\"方向\"" + ",");
                sr.Write("\"幅員\"" + ",");
                sr.Write("\"［２］種別\"" + ",");
                sr.Write("\"位置指定\"" + ",");
                sr.Write("\"接面\"" + ",");
                sr.Write("\"方向\"" + ",");
                sr.Write("\"幅員\"" + ",");
                sr.Write("\"［３］種別\"" + ",");
                sr.Write("\"位置指定\"" + ",");
                sr.Write("\"接面\"" + ",");
                sr.Write("\"方向\"" + ",");
                sr.Write("\"幅員\"" + ",");
                sr.Write("\"［４］種別\"" + ",");
                sr.Write("\"位置指定\"" + ",");
                sr.Write("\"接面\"" + ",");
                sr.Write("\"方向\"" + ",");
                sr.Write("\"幅員\"" + ",");
                sr.Write("\"現況\"" + ",");
                sr.Write("\"完成予定年月\"" + ",");
                sr.Write("\"用途地域１\"" + ",");
                sr.Write("\"用途地域２\"" + ",");
                sr.Write("\"所在地１\"" + ",");
                sr.Write("\"所在地２\"" + ",");
                sr.Write("\"所在地３\"" + ",");
                sr.Write("\"建物名\"" + ",");
                sr.Write("\"部屋番号\"" + ",");
                sr.Write("\"棟番号\"" + ",");
                sr.Write("\"その他所在地表示\"" + ",");
                // Transport route 1 has ten labels, because その他交通手段 and 交通 follow its eight.
                // Routes 2 and 3 have exactly eight each.
                sr.Write("\"交通１　沿線名\"" + ",");
                sr.Write("\"駅名\"" + ",");
                sr.Write("\"駅より徒歩\"" + ",");
                sr.Write("\"駅より車\"" + ",");
                sr.Write("\"駅よりバス\"" + ",");
                sr.Write("\"バス停より徒歩\"" + ",");
                sr.Write("\"バス路線名\"" + ",");
                sr.Write("\"バス停名称\"" + ",");
                sr.Write("\"その他交通手段\"" + ",");
                sr.Write("\"交通\"" + ",");
                sr.Write("\"交通２　沿線名\"" + ",");
                sr.Write("\"駅名\"" + ",");
                sr.Write("\"駅より徒歩\"" + ",");
                sr.Write("\"駅より車\"" + ",");
                sr.Write("\"駅よりバス\"" + ",");
                sr.Write("\"バス停より徒歩\"" + ",");
                sr.Write("\"バス路線名\"" + ",");
                sr.Write("\"バス停名称\"" + ",");
                sr.Write("\"交通３　沿線名\"" + ",");
                sr.Write("\"駅名\"" + ",");
                sr.Write("\"駅より徒歩\"" + ",");
                sr.Write("\"駅より車\"" + ",");
                sr.Write("\"駅よりバス\"" + ",");
                sr.Write("\"バス停より徒歩\"" + ",");
                sr.Write("\"バス路線名\"" + ",");
                sr.Write("\"バス停名称\"" + ",");
                sr.Write("\"設備・条件\"" + ",");
                sr.Write("\"設備フリースペース\"" + ",");
                sr.Write("\"条件フリースペース\"" + ",");
                sr.Write("\"鍵交換区分\"" + ",");
                sr.Write("\"鍵交換代金\"" + ",");
                // Five surroundings entries follow, each three columns: the entry, 距離 and 時間. Only
                // the first entry's label includes the word 周辺環境.
                sr.Write("\"周辺環境［１］\"" + ",");
                sr.Write("\"距離\"" + ",");
                sr.Write("\"時間\"" + ",");
                sr.Write("\"［２］\"" + ",");
                sr.Write("\"距離\"" + ",");
                sr.Write("\"時間\"" + ",");
                sr.Write("\"［３］\"" + ",");
                sr.Write("\"距離\"" + ",");
                sr.Write("\"時間\"" + ",");
                sr.Write("\"［４］\"" + ",");
                sr.Write("\"距離\"" + ",");
                sr.Write("\"時間\"" + ",");
                sr.Write("\"［５］\"" + ",");
                sr.Write("\"距離\"" + ",");
                sr.Write("\"時間\"" + ",");
                sr.Write("\"駐車場在否\"" + ",");
                sr.Write("\"距離\"" + ",");
                sr.Write("\"形式\"" + ",");
                sr.Write("\"屋根状況\"" + ",");
                sr.Write("\"月額\"" + ",");
                sr.Write("\"うち消費税\"" + ",");
                sr.Write("\"月額２\"" + ",");
                sr.Write("\"敷金\"" + ",");
                sr.Write("\"礼金\"" + ",");
                // Three facility-cost entries follow, each an item column paired with a 金額 column.
                sr.Write("\"施設費用［１］\"" + ",");
                sr.Write("\"金額\"" + ",");
                sr.Write("\"［２］\"" + ",");
                sr.Write("\"金額\"" + ",");
                sr.Write("\"［３］\"" + ",");
                sr.Write("\"金額\"" + ",");
                sr.Write("\"備品\"" + ",");
                sr.Write("\"管理組合\"" + ",");
                sr.Write("\"管理費\"" + ",");
                sr.Write("\"消費税\"" + ",");
                sr.Write("\"共益費\"" + ",");
                sr.Write("\"消費税\"" + ",");
                sr.Write("\"雑費\"" + ",");
                sr.Write("\"消費税\"" + ",");
                sr.Write("\"その他一時金\"" + ",");
                // その他一時金 is a single column followed by five item and 金額 pairs. その他月額費 below is
                // likewise followed by two pairs.
                sr.Write("\"［１］\"" + ",");
                sr.Write("\"金額\"" + ",");
                sr.Write("\"［２］\"" + ",");
                sr.Write("\"金額\"" + ",");
                sr.Write("\"［３］\"" + ",");
                sr.Write("\"金額\"" + ",");
                sr.Write("\"［４］\"" + ",");
                sr.Write("\"金額\"" + ",");
                sr.Write("\"［５］\"" + ",");
                sr.Write("\"金額\"" + ",");
                sr.Write("\"その他月額費\"" + ",");
                sr.Write("\"［１］\"" + ",");
                sr.Write("\"金額\"" + ",");
                sr.Write("\"［２］\"" + ",");
                sr.Write("\"金額\"" + ",");
                sr.Write("\"更新区分\"" + ",");
                sr.Write("\"更新料\"" + ",");
                sr.Write("\"取引態様\"" + ",");
                sr.Write("\"報酬形態\"" + ",");
                sr.Write("\"取引条件の有効期限\"" + ",");
                sr.Write("\"媒介契約年月日\"" + ",");
                // Only the first column of each split pair carries its group name (負担割合 or 配分割合).
                // 借主 and 客付 are the second columns of those pairs.
                sr.Write("\"負担割合　貸主\"" + ",");
                sr.Write("\"借主\"" + ",");
                sr.Write("\"配分割合　元付\"" + ",");
                sr.Write("\"客付\"" + ",");
                sr.Write("\"報酬ヶ月\"" + ",");
                sr.Write("\"報酬額\"" + ",");
                sr.Write("\"権利譲渡\"" + ",");
                sr.Write("\"造作譲渡\"" + ",");
                sr.Write("\"広告転載区分\"" + ",");
                sr.Write("\"物件概要書作成可否\"" + ",");
                sr.Write("\"入居時期\"" + ",");
                sr.Write("\"入居年月\"" + ",");
                sr.Write("\"入居旬\"" + ",");
                sr.Write("\"建物賃貸借区分\"" + ",");
                sr.Write("\"建物賃貸借期間\"" + ",");
                sr.Write("\"建物賃貸借更新\"" + ",");
                sr.Write("\"保険加入義務\"" + ",");
                sr.Write("\"保険料\"" + ",");
                sr.Write("\"期間\"" + ",");
                sr.Write("\"保険名称\"" + ",");
                sr.Write("\"備考１\"" + ",");
                sr.Write("\"備考２\"" + ",");
                sr.Write("\"備考３\"" + ",");
                sr.Write("\"備考４\"" + ",");
                sr.Write("\"自社管理欄\"" + ",");
                // 図面有無 is the last label, and it too is followed by a comma, so a reader that
                // splits the header on commas sees an empty field after it.
                sr.Write("\"図面有無\"" + ",");
                // Reaching here only means no Write call threw. The text may still be buffered in
                // the StreamWriter rather than on disk.
                return true;
            }
            catch
            {
                // Any exception from the writer, for example because it is closed, ends the header
                // early and returns false. Labels already written stay in the writer, so calling
                // again on the same writer repeats them.
                return false;
            }
        }
        #endregion

        #region フィールド
        #endregion

        #region メソッド

        // Xmlデータを読込み賃貸売地外一ＣＳＶファイルに書き込む
        private bool get_bukken_syousai_data_for_seiyaku_uritochi(StreamWriter sr, XDocument xmldoc)
        {
            // The whole body runs inside one try, so any failure, including a page with too few
            // matching cells, becomes a false return instead of an exception.
            try
            {
                // The query narrows the document in three steps. First it takes tables in the ns
                // namespace whose trimmed class is exactly "condtionBox TableSubCategory". Then it
                // takes tables below those with class "TableSubCategoryDetail". Finally it takes
                // their td cells whose class is "reinsBackColor" or "reinsBackColor1". Class
                // matching is exact and case-sensitive after trimming. Each cell's Value is its
                // full descendant text, with every double quote doubled for CSV: 5"A becomes 5""A.
                var item = from p in (from p in xmldoc.Descendants(ns + "table")
                                      where p.Attribute("class") != null &&
                                         p.Attribute("class").Value.Trim() == "condtionBox TableSubCategory"
                                      select p).Descendants(ns + "table")
                           where p.Attribute("class") != null &&
                              p.Attribute("class").Value.Trim() == "TableSubCategoryDetail"
                           select p into p
                           from s in p.Descendants(ns + "td")
                           where s.Attribute("class") != null &&
                              s.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" &&
                              s.Attribute("class").Value.Trim() != "tdHeight1" &&
                              (s.Attribute("class").Value.Trim() == "reinsBackColor" ||
                              s.Attribute("class").Value.Trim() == "reinsBackColor1")
                           select s.Value.Replace("\"", "\"\"");

                // CSVへ書き込み
                sr.Write("\"" + item.ElementAt(0).Trim() + "\"" + ","); //"データ種類"
                // item is a deferred query, so each ElementAt call here and below re-runs it from
                // the first matching cell. ElementAt throws ArgumentOutOfRangeException when the
                // page has fewer cells than the index. The catch turns that into false, but the
                // fields written before the failure stay in the stream.
                sr.Write("\"" + item.ElementAt(1).Trim() + "\"" + ","); //"物件種別"
                sr.Write("\"" + item.ElementAt(2).Trim() + "\"" + ","); //"物件種目"
                sr.Write("\"" + item.ElementAt(3).Trim() + "\"" + ","); //"物件番号"
                sr.Write("\"" + item.ElementAt(4).Trim() + "\"" + ","); //"登録年月日"
                sr.Write("\"" + item.ElementAt(5).Trim() + "\"" + ","); //"更新年月日"
                sr.Write("\"" + item.ElementAt(6).Trim() + "\"" + ","); //"賃料"
                sr.Write("\"" + item.ElementAt(7).Trim() + "\"" + ","); //"うち賃料消費税"
                sr.Write("\"" + item.ElementAt(8).Trim() + "\"" + ","); //"坪単価"
                sr.Write("\"" + item.ElementAt(9).Trim() + "\"" + ","); //"㎡単価"
                sr.Write("\"" + item.ElementAt(10).Trim() + "\"" + ","); //"直前賃料"
                sr.Write("\"" + item.ElementAt(11).Trim() + "\"" + ","); //"保証金"
                sr.Write("\"" + item.ElementAt(12).Trim() + "\"" + ","); //"権利金"
                sr.Write("\"" + item.ElementAt(13).Trim() + "\"" + ","); //"消費税"
                sr.Write("\"" + item.ElementAt(14).Trim() + "\"" + ","); //"礼金"
                sr.Write("\"" + item.ElementAt(15).Trim() + "\"" + ","); //"消費税"
                sr.Write("\"" + item.ElementAt(16).Trim() + "\"" + ","); //"敷金"
                sr.Write("\"" + item.ElementAt(17).Trim() + "\"" + ","); //"償却"
                // This 総額 field joins two cells with a full-width slash: if cells 18 and 19 hold
                // "a" and "b", it writes "a／b". The label is column 18, but it consumes cells 18
                // and 19.
                sr.Write("\"" + item.ElementAt(18).Trim() + "／" + item.ElementAt(19).Trim() + "\"" + ","); //"総額"
                // Cells 20 and 21 are joined with ／ the same way, so after this field the cell
                // index is two ahead of the column index.
                sr.Write("\"" + item.ElementAt(20).Trim() + "／" + item.ElementAt(21).Trim() + "\"" + ","); //"月数"
                // Cells 22 and 23 are joined with no separator, so "a" and "b" become "ab". After
                // this the cell index is three ahead, and 解約引, which is column 21, reads cell 24.
                sr.Write("\"" + item.ElementAt(22).Trim() + item.ElementAt(23).Trim() + "\"" + ","); //"償却率"
                // From 解約引 through 駅より徒歩 each label takes one cell, so the cell index is the
                // column index plus three. For example, 部屋番号 at column 96 reads cell 99.
                sr.Write("\"" + item.ElementAt(24).Trim() + "\"" + ","); //"解約引"
                sr.Write("\"" + item.ElementAt(25).Trim() + "\"" + ","); //"総額"
                sr.Write("\"" + item.ElementAt(26).Trim() + "\"" + ","); //"月数"
                sr.Write("\"" + item.ElementAt(27).Trim() + "\"" + ","); //"解約引率"
                sr.Write("\"" + item.ElementAt(28).Trim() + "\"" + ","); //"契約期間"
                sr.Write("\"" + item.ElementAt(29).Trim() + "\"" + ","); //"契約期限"
                sr.Write("\"" + item.ElementAt(30).Trim() + "\"" + ","); //"担当１　問合せ担当者"
                sr.Write("\"" + item.ElementAt(31).Trim() + "\"" + ","); //"問合せ電話番号"
                sr.Write("\"" + item.ElementAt(32).Trim() + "\"" + ","); //"Ｅメールアドレス"
                sr.Write("\"" + item.ElementAt(33).Trim() + "\"" + ","); //"取引主任者"
                sr.Write("\"" + item.ElementAt(34).Trim() + "\"" + ","); //"担当２　問合せ担当者"
                sr.Write("\"" + item.ElementAt(35).Trim() + "\"" + ","); //"問合せ電話番号"
                sr.Write("\"" + item.ElementAt(36).Trim() + "\"" + ","); //"Ｅメールアドレス"
                sr.Write("\"" + item.ElementAt(37).Trim() + "\"" + ","); //"会員番号"
                sr.Write("\"" + item.ElementAt(38).Trim() + "\"" + ","); //"会員名"
                sr.Write("\"" + item.ElementAt(39).Trim() + "\"" + ","); //"支店名"
                sr.Write("\"" + item.ElementAt(40).Trim() + "\"" + ","); //"代表電話番号"
                sr.Write("\"" + item.ElementAt(41).Trim() + "\"" + ","); //"代表FAX番号"
                sr.Write("\"" + item.ElementAt(42).Trim() + "\"" + ","); //"所属団体"
                sr.Write("\"" + item.ElementAt(43).Trim() + "\"" + ","); //"所属支部"
                sr.Write("\"" + item.ElementAt(44).Trim() + "\"" + ","); //"免許番号"
                sr.Write("\"" + item.ElementAt(45).Trim() + "\"" + ","); //"面積計測方式"
                sr.Write("\"" + item.ElementAt(46).Trim() + "\"" + ","); //"使用部分面積"
                sr.Write("\"" + item.ElementAt(47).Trim() + "\"" + ","); //"使用部分面積帯"
                sr.Write("\"" + item.ElementAt(48).Trim() + "\"" + ","); //"バルコニー［テラス］面積
                sr.Write("\"" + item.ElementAt(49).Trim() + "\"" + ","); //"専用庭面積
                sr.Write("\"" + item.ElementAt(50).Trim() + "\"" + ","); //"建物構造"
                sr.Write("\"" + item.ElementAt(51).Trim() + "\"" + ","); //"新築中古区分"
                sr.Write("\"" + item.ElementAt(52).Trim() + "\"" + ","); //"地上階層"
                sr.Write("\"" + item.ElementAt(53).Trim() + "\"" + ","); //"地下階層"
                sr.Write("\"" + item.ElementAt(54).Trim() + "\"" + ","); //"所在階"
                sr.Write("\"" + item.ElementAt(55).Trim() + "\"" + ","); //"バルコニー方向"
                sr.Write("\"" + item.ElementAt(56).Trim() + "\"" + ","); //"［１］"
                sr.Write("\"" + item.ElementAt(57).Trim() + "\"" + ","); //"［２］"
                sr.Write("\"" + item.ElementAt(58).Trim() + "\"" + ","); //"［３］"
                sr.Write("\"" + item.ElementAt(59).Trim() + "\"" + ","); //"築年月"
                sr.Write("\"" + item.ElementAt(60).Trim() + "\"" + ","); //"増改築"
                sr.Write("\"" + item.ElementAt(61).Trim() + "\"" + ","); //"［１］年月"
                sr.Write("\"" + item.ElementAt(62).Trim() + "\"" + ","); //"履歴"
                sr.Write("\"" + item.ElementAt(63).Trim() + "\"" + ","); //"［２］年月"
                sr.Write("\"" + item.ElementAt(64).Trim() + "\"" + ","); //"履歴"
                sr.Write("\"" + item.ElementAt(65).Trim() + "\"" + ","); //"［３］年月"
                sr.Write("\"" + item.ElementAt(66).Trim() + "\"" + ","); //"履歴"
                sr.Write("\"" + item.ElementAt(67).Trim() + "\"" + ","); //"間取"
                sr.Write("\"" + item.ElementAt(68).Trim() + "\"" + ","); //"部屋位置"
                sr.Write("\"" + item.ElementAt(69).Trim() + "\"" + ","); //"納戸数"
                sr.Write("\"" + item.ElementAt(70).Trim() + "\"" + ","); //"接道状況"
                sr.Write("\"" + item.ElementAt(71).Trim() + "\"" + ","); //"［１］種別"
                sr.Write("\"" + item.ElementAt(72).Trim() + "\"" + ","); //"位置指定"
                sr.Write("\"" + item.ElementAt(73).Trim() + "\"" + ","); //"接面"
                sr.Write("\"" + item.ElementAt(74).Trim() + "\"" + ","); //"方向"
                sr.Write("\"" + item.ElementAt(75).Trim() + "\"" + ","); //"幅員"
                sr.Write("\"" + item.ElementAt(76).Trim() + "\"" + ","); //"［２］種別"
                sr.Write("\"" + item.ElementAt(77).Trim() + "\"" + ","); //"位置指定"
                sr.Write("\"" + item.ElementAt(78).Trim() + "\"" + ","); //"接面"
                sr.Write("\"" + item.ElementAt(79).Trim() + "\"" + ","); //"方向"
                sr.Write("\"" + item.ElementAt(80).Trim() + "\"" + ","); //"幅員"
                sr.Write("\"" + item.ElementAt(81).Trim() + "\"" + ","); //"［３］種別"
                sr.Write("\"" + item.ElementAt(82).Trim() + "\"" + ","); //"位置指定"
                sr.Write("\"" + item.ElementAt(83).Trim() + "\"" + ","); //"接面"
                sr.Write("\"" + item.ElementAt(84).Trim() + "\"" + ","); //"方向"
                sr.Write("\"" + item.ElementAt(85).Trim() + "\"" + ","); //"幅員"
                sr.Write("\"" + item.ElementAt(86).Trim() + "\"" + ","); //"［４］種別"
                sr.Write("\"" + item.ElementAt(87).Trim() + "\"" + ","); //"位置指定"
                sr.Write("\"" + item.ElementAt(88).Trim() + "\"" + ","); //"接面"
                sr.Write("\"" + item.ElementAt(89).Trim() + "\"" + ","); //"方向"
                sr.Write("\"" + item.ElementAt(90).Trim() + "\"" + ","); //"幅員"
                sr.Write("\"" + item.ElementAt(91).Trim() + "\"" + ","); //"現況"
                sr.Write("\"" + item.ElementAt(92).Trim() + "\"" + ","); //"完成予定年月"
                sr.Write("\"" + item.ElementAt(93).Trim() + "\"" + ","); //"用途地域１"
                sr.Write("\"" + item.ElementAt(94).Trim() + "\"" + ","); //"用途地域２"
                sr.Write("\"" + item.ElementAt(95).Trim() + "\"" + ","); //"所在地１"
                sr.Write("\"" + item.ElementAt(96).Trim() + "\"" + ","); //"所在地２"
                sr.Write("\"" + item.ElementAt(97).Trim() + "\"" + ","); //"所在地３"
                sr.Write("\"" + item.ElementAt(98).Trim() + "\"" + ","); //"建物名"
                sr.Write("\"" + item.ElementAt(99).Trim() + "\"" + ","); //"部屋番号"
                // 棟番号 reads the cell at index COUNT_BUKKEN_NO instead of a literal, in the slot
                // between cells 99 and 101. Which cell lands in this column therefore depends on
                // that constant's value.
                sr.Write("\"" + item.ElementAt(COUNT_BUKKEN_NO).Trim() + "\"" + ","); //"棟番号"
                sr.Write("\"" + item.ElementAt(101).Trim() + "\"" + ","); //"その他所在地表示"
                sr.Write("\"" + item.ElementAt(102).Trim() + "\"" + ","); //"交通１　沿線名"
                sr.Write("\"" + item.ElementAt(103).Trim() + "\"" + ","); //"駅名"
                sr.Write("\"" + item.ElementAt(104).Trim() + "\"" + ","); //"駅より徒歩"
                // 駅より車, column 102, joins four cells, 105 to 108, with nothing between them. It
                // starts a run where route 1's time fields each consume several cells.
                sr.Write("\"" + item.ElementAt(105).Trim() + item.ElementAt(106).Trim() + item.ElementAt(107).Trim() + item.ElementAt(108).Trim() + "\"" + ","); //"駅より車"
                // 駅よりバス joins cells 109 to 111 and, below, バス停より徒歩 joins 112 to 114, both with no
                // separator.
                sr.Write("\"" + item.ElementAt(109).Trim() + item.ElementAt(110).Trim() + item.ElementAt(111).Trim() + "\"" + ","); //"駅よりバス"
                sr.Write("\"" + item.ElementAt(112).Trim() + item.ElementAt(113).Trim() + item.ElementAt(114).Trim() + "\"" + ","); //"バス停より徒歩"
                // バス路線名 joins four cells, 115 to 118. That leaves バス停名称, column 106, reading cell
                // 119, so the cell index is now 13 ahead of the column index.
                sr.Write("\"" + item.ElementAt(115).Trim() + item.ElementAt(116).Trim() + item.ElementAt(117).Trim() + item.ElementAt(118).Trim() + "\"" + ","); //"バス路線名"
                sr.Write("\"" + item.ElementAt(119).Trim() + "\"" + ","); //"バス停名称"
                sr.Write("\"" + item.ElementAt(120).Trim() + "\"" + ","); //"その他交通手段"
                // Cell 121 is trimmed, then passed through henkan_hukusuu_space, then quoted. It
                // is the only field here that gets this step, and the quote doubling from the
                // query has already been applied to its text.
                sr.Write("\"" + henkan_hukusuu_space(item.ElementAt(121).Trim()) + "\"" + ","); //"交通"
                // Routes 2 and 3 take one cell per label, cells 122 to 137. Route 1 above joined
                // several cells for some of its time fields.
                sr.Write("\"" + item.ElementAt(122).Trim() + "\"" + ","); //"交通２　沿線名"
                sr.Write("\"" + item.ElementAt(123).Trim() + "\"" + ","); //"駅名"
                sr.Write("\"" + item.ElementAt(124).Trim() + "\"" + ","); //"駅より徒歩"
                sr.Write("\"" + item.ElementAt(125).Trim() + "\"" + ","); //"駅より車"
                sr.Write("\"" + item.ElementAt(126).Trim() + "\"" + ","); //"駅よりバス"
                sr.Write("\"" + item.ElementAt(127).Trim() + "\"" + ","); //"バス停より徒歩"
                sr.Write("\"" + item.ElementAt(128).Trim() + "\"" + ","); //"バス路線名"
                sr.Write("\"" + item.ElementAt(129).Trim() + "\"" + ","); //"バス停名称"
                sr.Write("\"" + item.ElementAt(130).Trim() + "\"" + ","); //"交通３　沿線名"
                sr.Write("\"" + item.ElementAt(131).Trim() + "\"" + ","); //"駅名"
                sr.Write("\"" + item.ElementAt(132).Trim() + "\"" + ","); //"駅より徒歩"
                sr.Write("\"" + item.ElementAt(133).Trim() + "\"" + ","); //"駅より車"
                sr.Write("\"" + item.ElementAt(134).Trim() + "\"" + ","); //"駅よりバス"
                sr.Write("\"" + item.ElementAt(135).Trim() + "\"" + ","); //"バス停より徒歩"
                sr.Write("\"" + item.ElementAt(136).Trim() + "\"" + ","); //"バス路線名"
                sr.Write("\"" + item.ElementAt(137).Trim() + "\"" + ","); //"バス停名称"
                sr.Write("\"" + item.ElementAt(138).Trim() + "\"" + ","); //"設備・条件"
                sr.Write("\"" + item.ElementAt(139).Trim() + "\"" + ","); //"設備フリースペース"
                sr.Write("\"" + item.ElementAt(140).Trim() + "\"" + ","); //"条件フリースペース"
                sr.Write("\"" + item.ElementAt(141).Trim() + "\"" + ","); //"鍵交換区分"
                sr.Write("\"" + item.ElementAt(142).Trim() + "\"" + ","); //"鍵交換代金"
                // Each surroundings entry reads three consecutive cells (entry, distance, time).
                // The five entries cover cells 143 to 157.
                sr.Write("\"" + item.ElementAt(143).Trim() + "\"" + ","); //"周辺環境［１］"
                sr.Write("\"" + item.ElementAt(144).Trim() + "\"" + ","); //"距離"
                sr.Write("\"" + item.ElementAt(145).Trim() + "\"" + ","); //"時間"
                sr.Write("\"" + item.ElementAt(146).Trim() + "\"" + ","); //"［２］"
                sr.Write("\"" + item.ElementAt(147).Trim() + "\"" + ","); //"距離"
                sr.Write("\"" + item.ElementAt(148).Trim() + "\"" + ","); //"時間"
                sr.Write("\"" + item.ElementAt(149).Trim() + "\"" + ","); //"［３］"
                sr.Write("\"" + item.ElementAt(150).Trim() + "\"" + ","); //"距離"
                sr.Write("\"" + item.ElementAt(151).Trim() + "\"" + ","); //"時間"
                sr.Write("\"" + item.ElementAt(152).Trim() + "\"" + ","); //"［４］"
                sr.Write("\"" + item.ElementAt(153).Trim() + "\"" + ","); //"距離"
                sr.Write("\"" + item.ElementAt(154).Trim() + "\"" + ","); //"時間"
                sr.Write("\"" + item.ElementAt(155).Trim() + "\"" + ","); //"［５］"
                sr.Write("\"" + item.ElementAt(156).Trim() + "\"" + ","); //"距離"
                sr.Write("\"" + item.ElementAt(157).Trim() + "\"" + ","); //"時間"
                // The parking and facility-cost fields map one cell per label, from cell 158 to
                // cell 172.
                sr.Write("\"" + item.ElementAt(158).Trim() + "\"" + ","); //"駐車場在否"
                sr.Write("\"" + item.ElementAt(159).Trim() + "\"" + ","); //"距離"
                sr.Write("\"" + item.ElementAt(160).Trim() + "\"" + ","); //"形式"
                sr.Write("\"" + item.ElementAt(161).Trim() + "\"" + ","); //"屋根状況"
                sr.Write("\"" + item.ElementAt(162).Trim() + "\"" + ","); //"月額"
                sr.Write("\"" + item.ElementAt(163).Trim() + "\"" + ","); //"うち消費税"
                sr.Write("\"" + item.ElementAt(164).Trim() + "\"" + ","); //"月額２"
                sr.Write("\"" + item.ElementAt(165).Trim() + "\"" + ","); //"敷金"
                sr.Write("\"" + item.ElementAt(166).Trim() + "\"" + ","); //"礼金"
                sr.Write("\"" + item.ElementAt(167).Trim() + "\"" + ","); //"施設費用［１］"
                sr.Write("\"" + item.ElementAt(168).Trim() + "\"" + ","); //"金額"
                sr.Write("\"" + item.ElementAt(169).Trim() + "\"" + ","); //"［２］"
                sr.Write("\"" + item.ElementAt(170).Trim() + "\"" + ","); //"金額"
                sr.Write("\"" + item.ElementAt(171).Trim() + "\"" + ","); //"［３］"
                sr.Write("\"" + item.ElementAt(172).Trim() + "\"" + ","); //"金額"
                // 備品, read from cell 173, is the last field this method writes. Like every field
                // before it, it is followed by a comma and no line ending.
                sr.Write("\"" + item.ElementAt(173).Trim() + "\"" + ","); //"備品"

                // True means every ElementAt call above found its cell, so the page yielded at
                // least 174 matching cells, since ElementAt(173) succeeded.
                return true;
            }
            catch
            {
                // エラーが起きたらFalse
                return false;
            }
        }

        #endregion //メソッド

    }
}
