/*
 * Writes the quoted, comma-separated header row of Japanese column labels for the rental-land
 * contract export into a caller-supplied StreamWriter. The method only writes labels: it neither
 * opens, flushes nor closes the stream, so the caller owns it. Columns are positional, so any data
 * rows written after this header must follow the same order and count.
 */
using System.IO;
using System.Windows.Forms;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
        /// <summary>
        /// Returns true once every label is written and false if any write throws. It does not
        /// report which label failed or how much was already written.
        /// </summary>
        private bool get_bukken_syousai_header_for_seiyaku_chintaitochi(StreamWriter sr)
        {
            // Any exception from a Write call, such as a failed or disposed stream, lands in the
            // catch below rather than reaching the caller.
            try
            {
                // Each cell is the label in double quotes followed by a comma. None of the labels
                // contain quotes or commas, so no CSV escaping is needed.
                sr.Write("\"データ種類\",");
                sr.Write("\"物件種別\",");
                sr.Write("\"物件種目\",");
                sr.Write("\"物件番号\",");

                sr.Write("\"成約年月日\",");
                sr.Write("\"更新年月日\",");

                sr.Write("\"成約賃料\",");
                sr.Write("\"成約坪単価\",");
                sr.Write("\"成約㎡単価\",");
                sr.Write("\"成約前賃料\",");
                sr.Write("\"成約前坪単価\",");
                sr.Write("\"成約前㎡単価\",");
                sr.Write("\"保証金\",");
                sr.Write("\"礼金\",");
                sr.Write("\"敷金\",");
                // The amortisation group (償却) and the cancellation-deduction group (解約引) each add
                // their own 総額 and 月数 columns. Those two labels therefore appear twice, and header
                // names are not unique keys.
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
                sr.Write("\"地勢\",");
                sr.Write("\"面積計測方式\",");
                sr.Write("\"土地面積\",");
                sr.Write("\"土地面積帯\",");
                sr.Write("\"接道状況\",");
                sr.Write("\"接道舗装\",");
                // Four road-frontage slots follow, each with five columns: type, designated
                // position, frontage, direction and width. Only the type label carries the slot
                // number ［１］ to ［４］.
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
                sr.Write("\"地目\",");
                sr.Write("\"現況地目\",");
                sr.Write("\"最適用途\",");
                sr.Write("\"都市計画\",");
                sr.Write("\"地域地区\",");
                sr.Write("\"建ぺい率\",");
                sr.Write("\"容積率\",");
                sr.Write("\"容積率の制限内容\",");
                sr.Write("\"その他法令上の制限\",");

                sr.Write("\"所在地１\",");
                sr.Write("\"所在地２\",");
                sr.Write("\"所在地３\",");
                sr.Write("\"その他所在地表示\",");
                sr.Write("\"交通１\u3000沿線名\",");
                sr.Write("\"駅名\",");
                sr.Write("\"駅より徒歩\",");
                sr.Write("\"駅より車\",");
                sr.Write("\"駅よりバス\",");
                sr.Write("\"バス停より徒歩\",");
                sr.Write("\"バス路線名\",");
                sr.Write("\"バス停名称\",");
                sr.Write("\"その他交通手段\",");
                sr.Write("\"交通\",");
                sr.Write("\"交通２\u3000沿線名\",");
                sr.Write("\"駅名\",");
                sr.Write("\"駅より徒歩\",");
                sr.Write("\"駅より車\",");
                sr.Write("\"駅よりバス\",");
                sr.Write("\"バス停より徒歩\",");
                sr.Write("\"バス路線名\",");
                sr.Write("\"バス停名称\",");
                sr.Write("\"交通３\u3000沿線名\",");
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
                // Five surrounding-environment slots follow, each with a name, distance and time
                // column, so they add fifteen columns.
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
                // Repeating groups follow as label and 金額 pairs: three facility-cost slots, five
                // other lump-sum slots and two other monthly-fee slots. Only the first label in
                // each group names the group.
                sr.Write("\"施設費用［１］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［２］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［３］\",");
                sr.Write("\"金額\",");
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
                sr.Write("\"負担割合\u3000貸主\",");
                sr.Write("\"借主\",");
                sr.Write("\"配分割合\u3000元付\",");
                sr.Write("\"客付\",");
                sr.Write("\"報酬ヶ月\",");
                sr.Write("\"報酬額\",");
                sr.Write("\"広告転載区分\",");
                sr.Write("\"物件概要書作成可否\",");
                sr.Write("\"引渡時期\",");
                sr.Write("\"引渡年月\",");
                sr.Write("\"引渡旬\",");
                sr.Write("\"賃貸借期間\",");
                sr.Write("\"賃貸借更新\",");
                sr.Write("\"備考１\",");
                sr.Write("\"備考２\",");
                sr.Write("\"備考３\",");
                sr.Write("\"備考４\",");
                sr.Write("\"自社管理欄\",");
                // The final label still ends with a comma, and no line break is written. Whatever
                // the caller writes next continues on this same line unless it ends the line
                // first.
                sr.Write("\"図面有無\",");

                // Success here only means the writes were accepted. Buffered text may not reach
                // the file until the caller flushes or disposes the stream.
                return true;
            }
            catch
            {
                // The exception is discarded, and any labels already written stay in the stream as
                // a partial header.
                return false;
            }
        }
    }
}
