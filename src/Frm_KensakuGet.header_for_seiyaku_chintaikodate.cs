/*
 * Writes one CSV header row of 220 column titles to the supplied writer, for a form that exports
 * search results. Each title is wrapped in double quotes and followed by a comma, with no line
 * break anywhere. Ending the row, and matching these columns to data rows, is left to the caller.
 * Many titles repeat (総額, 月数, 履歴, 距離, 金額, 消費税 and others), so a title is only meaningful by its
 * position in the row. The boolean result reports whether every write finished without an
 * exception.
 */
using System.IO;
using System.Windows.Forms;
using HtmlAgilityPack;
using ReinsKensaku2011.Properties;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : System.Windows.Forms.Form
    {
        //成約賃貸_居住用西暦
        private bool get_bukken_syousai_header_for_seiyaku_chintaikodate(StreamWriter sr)
        {

            // Every write is inside one try, so any exception from the writer (for example a
            // closed stream or an I/O error) ends the header early. Titles already written stay in
            // the stream.
            try
            {
                // Titles are written with no escaping; this is only valid because none of them
                // contains a double quote or comma. A new title with either character would shift
                // every later column.
                sr.Write("\"データ種類\",");
                sr.Write("\"物件種別\",");
                sr.Write("\"物件種目\",");
                sr.Write("\"物件番号\",");
                // The two date columns come before the money columns, so inserting a column here
                // moves every rent and deposit column one position right.
                sr.Write("\"成約年月日\",");
                sr.Write("\"更新年月日\",");
                sr.Write("\"成約賃料\",");
                sr.Write("\"成約前賃料\",");
                sr.Write("\"保証金\",");
                sr.Write("\"権利金\",");
                sr.Write("\"礼金\",");
                sr.Write("\"敷金\",");
                // 償却 and 解約引 each have a 総額/月数/rate triple, so 総額 and 月数 appear twice; the first
                // pair belongs to 償却 and the second to 解約引.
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
                // The per-floor area columns are labelled only on the first one (１Ｆ), so ２Ｆ, ３Ｆ
                // and その他 belong to 建物面積 by position.
                sr.Write("\"建物面積１\",");
                sr.Write("\"建物面積２\",");
                sr.Write("\"建物面積　１Ｆ\",");
                sr.Write("\"２Ｆ\",");
                sr.Write("\"３Ｆ\",");
                sr.Write("\"その他\",");
                sr.Write("\"バルコニー［テラス］面積\",");
                sr.Write("\"建物構造\",");
                sr.Write("\"新築中古区分\",");
                sr.Write("\"建物工法\",");
                sr.Write("\"建物形式\",");
                sr.Write("\"棟総戸数\",");
                sr.Write("\"地上階層\",");
                sr.Write("\"地下階層\",");
                sr.Write("\"所在階\",");
                sr.Write("\"築年月\",");
                // Three renovation slots follow, each a 年月/履歴 pair, so 履歴 occurs three times and
                // is identified only by the preceding ［n］年月.
                sr.Write("\"増改築\",");
                sr.Write("\"［１］年月\",");
                sr.Write("\"履歴\",");
                sr.Write("\"［２］年月\",");
                sr.Write("\"履歴\",");
                sr.Write("\"［３］年月\",");
                sr.Write("\"履歴\",");
                // Layout 1 has a 納戸数 column that layout 2 lacks, so the two layout blocks have
                // different widths: 10 columns versus 9.
                sr.Write("\"間取１　間取\",");
                sr.Write("\"納戸数\",");
                sr.Write("\"［１］\",");
                sr.Write("\"［２］\",");
                sr.Write("\"［３］\",");
                sr.Write("\"［４］\",");
                sr.Write("\"［５］\",");
                sr.Write("\"［６］\",");
                sr.Write("\"［７］\",");
                sr.Write("\"その他\",");
                sr.Write("\"間取２　間取\",");
                sr.Write("\"［１］\",");
                sr.Write("\"［２］\",");
                sr.Write("\"［３］\",");
                sr.Write("\"［４］\",");
                sr.Write("\"［５］\",");
                sr.Write("\"［６］\",");
                sr.Write("\"［７］\",");
                sr.Write("\"その他\",");
                sr.Write("\"接道状況\",");
                sr.Write("\"接道舗装\",");
                // Four road-frontage slots of five columns each (種別, 位置指定, 接面, 方向, 幅員) follow the
                // two overall road columns.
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
                sr.Write("\"その他所在地表示\",");
                // Transport slot 1 has ten columns, including その他交通手段 and 交通. Slots 2 and 3 have
                // only eight, so the three slots cannot be treated as equal-width repeats.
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
                // Equipment/conditions and the two free-text spaces sit between transport and key
                // exchange.
                sr.Write("\"設備・条件\",");
                sr.Write("\"設備フリースペース\",");
                sr.Write("\"条件フリースペース\",");
                sr.Write("\"鍵交換区分\",");
                sr.Write("\"鍵交換代金\",");
                // Five surroundings slots of three columns each; only the first title names the
                // group, and the others are ［２］ to ［５］.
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
                // The parking group reuses 敷金 and 礼金, which already appeared near the start for
                // the unit itself; the second pair here refers to parking by position.
                sr.Write("\"駐車場在否\",");
                sr.Write("\"距離\",");
                sr.Write("\"形式\",");
                sr.Write("\"屋根状況\",");
                sr.Write("\"月額\",");
                sr.Write("\"うち消費税\",");
                sr.Write("\"月額２\",");
                sr.Write("\"敷金\",");
                sr.Write("\"礼金\",");
                // Three facility-cost slots, each a label/金額 pair.
                sr.Write("\"施設費用［１］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［２］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［３］\",");
                sr.Write("\"金額\",");
                // 消費税 follows 管理費, 共益費 and 雑費 in turn, so each of its three occurrences belongs to
                // the fee just before it.
                sr.Write("\"管理組合\",");
                sr.Write("\"管理費\",");
                sr.Write("\"消費税\",");
                sr.Write("\"共益費\",");
                sr.Write("\"消費税\",");
                sr.Write("\"雑費\",");
                sr.Write("\"消費税\",");
                // Five one-time-payment slots, then two monthly-fee slots, each a ［n］/金額 pair,
                // which gives 金額 seven more occurrences.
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
                // The burden ratio (貸主/借主) and the distribution ratio (元付/客付) are two pairs in
                // which only the first title carries the group name.
                sr.Write("\"負担割合　貸主\",");
                sr.Write("\"借主\",");
                sr.Write("\"配分割合　元付\",");
                sr.Write("\"客付\",");
                sr.Write("\"報酬ヶ月\",");
                sr.Write("\"報酬額\",");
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
                // Remarks 1 to 4 and the in-house field are the last free-text columns.
                sr.Write("\"備考１\",");
                sr.Write("\"備考２\",");
                sr.Write("\"備考３\",");
                sr.Write("\"備考４\",");
                sr.Write("\"自社管理欄\",");
                // The final title also ends with a comma and no newline is written, so the row
                // ends with a trailing empty field unless the caller writes something more.
                sr.Write("\"図面有無\",");

                // Reached only after all 220 writes succeed.
                return true;
            }
            catch
            {
                // The exception is discarded and false is returned, so the caller sees only
                // failure, not its cause, and may find a partial header in the stream.
                return false;
            }
        }
    }
}
