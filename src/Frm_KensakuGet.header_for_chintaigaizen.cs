/*
 * Writes the header row of a CSV export of rental property detail records as one run of quoted,
 * comma-terminated column labels on a StreamWriter supplied by the caller.
 * get_bukken_syousai_header_for_chintaigaizen writes the labels in a fixed order and reports
 * success as a bool instead of throwing. It neither opens, flushes nor closes the stream, and
 * writes no line break, so the caller owns the stream and decides what follows the last label.
 * Data rows written after it must emit their fields in exactly this order, since columns are
 * matched by position.
 */
using System.IO;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true once all labels are written, or false if any write throws; earlier labels
        /// stay in the stream either way, so a false result can leave a partial header behind.
        /// </summary>
        private bool get_bukken_syousai_header_for_chintaigaizen(StreamWriter sr)
        {
            // The catch takes every exception type, so an I/O error or a disposed writer shows up
            // only as the false return value.
            try
            {
                // Each label is wrapped in double quotes and followed by a comma. None of the
                // labels contains a quote, so none needs escaping. The 228 writes from here to the
                // last label give 228 columns, and the text ends with a comma, not a newline.
                sr.Write("\"データ種類\",");
                sr.Write("\"物件種別\",");
                sr.Write("\"物件種目\",");
                sr.Write("\"物件番号\",");
                sr.Write("\"登録年月日\",");
                sr.Write("\"更新年月日\",");
                // Several labels repeat, such as 消費税, 総額, 月数 and 金額, so a reader cannot find a
                // column by its name alone. Each repeated label belongs to the field just before
                // it, for example the 消費税 after 権利金 and the one after 礼金.
                sr.Write("\"賃料\",");
                sr.Write("\"うち賃料消費税\",");
                sr.Write("\"坪単価\",");
                sr.Write("\"㎡単価\",");
                sr.Write("\"直前賃料\",");
                sr.Write("\"保証金\",");
                sr.Write("\"権利金\",");
                sr.Write("\"消費税\",");
                sr.Write("\"礼金\",");
                sr.Write("\"消費税\",");
                // 敷金 is followed by 償却 and its 総額, 月数 and 償却率, and 解約引 then repeats the same
                // three-column pattern.
                sr.Write("\"敷金\",");
                sr.Write("\"償却\",");
                sr.Write("\"総額\",");
                sr.Write("\"月数\",");
                sr.Write("\"償却率\",");
                sr.Write("\"解約引\",");
                sr.Write("\"総額\",");
                sr.Write("\"月数\",");
                sr.Write("\"解約引率\",");
                sr.Write("\"契約期間\",");
                sr.Write("\"契約期限\",");
                // The two contact blocks have the same shape: a person label that carries the
                // block prefix (担当１ or 担当２), then phone and e-mail columns that carry no prefix.
                sr.Write("\"担当１　問合せ担当者\",");
                sr.Write("\"問合せ電話番号\",");
                sr.Write("\"Ｅメールアドレス\",");
                sr.Write("\"取引主任者\",");
                sr.Write("\"担当２　問合せ担当者\",");
                sr.Write("\"問合せ電話番号\",");
                sr.Write("\"Ｅメールアドレス\",");
                sr.Write("\"会員番号\",");
                sr.Write("\"会員名\",");
                sr.Write("\"支店名\",");
                sr.Write("\"代表電話番号\",");
                sr.Write("\"代表FAX番号\",");
                sr.Write("\"所属団体\",");
                sr.Write("\"所属支部\",");
                sr.Write("\"免許番号\",");
                sr.Write("\"地勢\",");
                sr.Write("\"面積計測方式\",");
                sr.Write("\"土地面積\",");
                sr.Write("\"土地面積帯\",");
                // Labels use full-width brackets, digits and letters (［１］, １Ｆ, Ｅ), so code that
                // compares header text must match these exact characters.
                sr.Write("\"建物面積１\",");
                sr.Write("\"建物面積２\",");
                sr.Write("\"建物面積　１Ｆ\",");
                sr.Write("\"２Ｆ\",");
                sr.Write("\"３Ｆ\",");
                sr.Write("\"その他\",");
                sr.Write("\"部分面積　［１］\",");
                sr.Write("\"面積\",");
                sr.Write("\"［２］\",");
                sr.Write("\"面積\",");
                sr.Write("\"バルコニー［テラス］面積\",");
                sr.Write("\"建物構造\",");
                sr.Write("\"新築中古区分\",");
                sr.Write("\"地上階層\",");
                sr.Write("\"地下階層\",");
                sr.Write("\"所在階\",");
                sr.Write("\"築年月\",");
                sr.Write("\"増改築\",");
                // The alteration history has three slots, and each slot is a year-month column
                // followed by a 履歴 column.
                sr.Write("\"［１］年月\",");
                sr.Write("\"履歴\",");
                sr.Write("\"［２］年月\",");
                sr.Write("\"履歴\",");
                sr.Write("\"［３］年月\",");
                sr.Write("\"履歴\",");
                sr.Write("\"間取\",");
                sr.Write("\"納戸数\",");
                sr.Write("\"接道状況\",");
                sr.Write("\"接道舗装\",");
                // Each of the four road-access slots is five columns: 種別, 位置指定, 接面, 方向 and 幅員,
                // which makes 20 columns in all.
                sr.Write("\"［１］種別\",");
                sr.Write("\"位置指定\",");
                sr.Write("\"接面\",");
                sr.Write("\"方向\",");
                sr.Write("\"幅員\",");
                sr.Write("\"［２］種別\",");
                sr.Write("\"位置指定\",");
                sr.Write("\"接面\",");
                sr.Write("\"方向\",");
                sr.Write("\"幅員\",");
                sr.Write("\"［３］種別\",");
                sr.Write("\"位置指定\",");
                sr.Write("\"接面\",");
                sr.Write("\"方向\",");
                sr.Write("\"幅員\",");
                sr.Write("\"［４］種別\",");
                sr.Write("\"位置指定\",");
                sr.Write("\"接面\",");
                sr.Write("\"方向\",");
                sr.Write("\"幅員\",");
                sr.Write("\"現況\",");
                sr.Write("\"完成予定年月\",");
                sr.Write("\"用途地域１\",");
                sr.Write("\"用途地域２\",");
                sr.Write("\"地目\",");
                sr.Write("\"現況地目\",");
                sr.Write("\"都市計画\",");
                sr.Write("\"地域地区\",");
                sr.Write("\"建ぺい率\",");
                sr.Write("\"容積率\",");
                sr.Write("\"容積率の制限内容\",");
                sr.Write("\"その他法令上の制限\",");
                sr.Write("\"所在地１\",");
                sr.Write("\"所在地２\",");
                sr.Write("\"所在地３\",");
                sr.Write("\"建物名\",");
                sr.Write("\"その他所在地表示\",");
                // Only the first transit block has the extra その他交通手段 and 交通 columns, so it is 10
                // columns wide, while the blocks for 交通２ and 交通３ are 8 columns each.
                sr.Write("\"交通１　沿線名\",");
                sr.Write("\"駅名\",");
                sr.Write("\"駅より徒歩\",");
                sr.Write("\"駅より車\",");
                sr.Write("\"駅よりバス\",");
                sr.Write("\"バス停より徒歩\",");
                sr.Write("\"バス路線名\",");
                sr.Write("\"バス停名称\",");
                sr.Write("\"その他交通手段\",");
                sr.Write("\"交通\",");
                sr.Write("\"交通２　沿線名\",");
                sr.Write("\"駅名\",");
                sr.Write("\"駅より徒歩\",");
                sr.Write("\"駅より車\",");
                sr.Write("\"駅よりバス\",");
                sr.Write("\"バス停より徒歩\",");
                sr.Write("\"バス路線名\",");
                sr.Write("\"バス停名称\",");
                sr.Write("\"交通３　沿線名\",");
                sr.Write("\"駅名\",");
                sr.Write("\"駅より徒歩\",");
                sr.Write("\"駅より車\",");
                sr.Write("\"駅よりバス\",");
                sr.Write("\"バス停より徒歩\",");
                sr.Write("\"バス路線名\",");
                sr.Write("\"バス停名称\",");
                sr.Write("\"設備・条件\",");
                sr.Write("\"設備フリースペース\",");
                sr.Write("\"条件フリースペース\",");
                sr.Write("\"鍵交換区分\",");
                sr.Write("\"鍵交換代金\",");
                // Five surrounding-facility slots follow, each a name column plus 距離 and 時間, for
                // 15 columns. Only the first slot's name label carries the 周辺環境 prefix.
                sr.Write("\"周辺環境［１］\",");
                sr.Write("\"距離\",");
                sr.Write("\"時間\",");
                sr.Write("\"［２］\",");
                sr.Write("\"距離\",");
                sr.Write("\"時間\",");
                sr.Write("\"［３］\",");
                sr.Write("\"距離\",");
                sr.Write("\"時間\",");
                sr.Write("\"［４］\",");
                sr.Write("\"距離\",");
                sr.Write("\"時間\",");
                sr.Write("\"［５］\",");
                sr.Write("\"距離\",");
                sr.Write("\"時間\",");
                // The parking group runs from 駐車場在否 through 礼金, nine columns, before the
                // facility-fee pairs begin.
                sr.Write("\"駐車場在否\",");
                sr.Write("\"距離\",");
                sr.Write("\"形式\",");
                sr.Write("\"屋根状況\",");
                sr.Write("\"月額\",");
                sr.Write("\"うち消費税\",");
                sr.Write("\"月額２\",");
                sr.Write("\"敷金\",");
                sr.Write("\"礼金\",");
                sr.Write("\"施設費用［１］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［２］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［３］\",");
                sr.Write("\"金額\",");
                sr.Write("\"備品\",");
                sr.Write("\"管理組合\",");
                sr.Write("\"管理費\",");
                sr.Write("\"消費税\",");
                sr.Write("\"共益費\",");
                sr.Write("\"消費税\",");
                sr.Write("\"雑費\",");
                sr.Write("\"消費税\",");
                // The one-time fee group is a heading column followed by five name and amount
                // pairs, 11 columns in all. The monthly fee group that follows uses the same
                // layout with two pairs.
                sr.Write("\"その他一時金\",");
                sr.Write("\"［１］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［２］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［３］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［４］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［５］\",");
                sr.Write("\"金額\",");
                sr.Write("\"その他月額費\",");
                sr.Write("\"［１］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［２］\",");
                sr.Write("\"金額\",");
                sr.Write("\"更新区分\",");
                sr.Write("\"更新料\",");
                sr.Write("\"取引態様\",");
                sr.Write("\"報酬形態\",");
                sr.Write("\"取引条件の有効期限\",");
                sr.Write("\"媒介契約年月日\",");
                sr.Write("\"負担割合　貸主\",");
                sr.Write("\"借主\",");
                sr.Write("\"配分割合　元付\",");
                sr.Write("\"客付\",");
                sr.Write("\"報酬ヶ月\",");
                sr.Write("\"報酬額\",");
                sr.Write("\"権利譲渡\",");
                sr.Write("\"造作譲渡\",");
                sr.Write("\"広告転載区分\",");
                sr.Write("\"物件概要書作成可否\",");
                sr.Write("\"入居時期\",");
                sr.Write("\"入居年月\",");
                sr.Write("\"入居旬\",");
                sr.Write("\"建物賃貸借区分\",");
                sr.Write("\"建物賃貸借期間\",");
                sr.Write("\"建物賃貸借更新\",");
                sr.Write("\"保険加入義務\",");
                sr.Write("\"保険料\",");
                sr.Write("\"期間\",");
                sr.Write("\"保険名称\",");
                sr.Write("\"備考１\",");
                sr.Write("\"備考２\",");
                sr.Write("\"備考３\",");
                sr.Write("\"備考４\",");
                sr.Write("\"自社管理欄\",");
                // The final label also ends with a comma, the same as every other label, so a
                // caller that ends the row here must write its own line break.
                sr.Write("\"図面有無\",");

                // The result tells the caller whether to go on writing data rows. Reaching this
                // line means all 228 writes returned without an exception.
                return true;
            }
            catch
            {
                // The exception is discarded without logging, so the caller cannot tell which
                // label failed or why.
                return false;
            }
        }


    }
}
