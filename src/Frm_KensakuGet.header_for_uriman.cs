/*
 * Writes the column-title row for a CSV export of property detail records to a caller-supplied
 * StreamWriter. The single method emits 200 quoted Japanese labels in a fixed order and reports
 * success or failure as a bool instead of throwing. Many labels repeat inside grouped blocks
 * (contacts, floor plans, transport routes, surroundings, fees), so a column is identified by its
 * position rather than its text.
 */
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace ReinsKensaku2011 {
    public partial class Frm_KensakuGet : System.Windows.Forms.Form {
        /// <summary>
        /// Takes an already-open writer and leaves it open; it neither flushes nor closes it.
        /// Returns true once all 200 labels have been written, or false if any write throws.
        /// </summary>
        private bool get_bukken_syousai_header_for_uriman(StreamWriter sr) {
            // The whole sequence sits in one try block, so a failure partway leaves only the
            // labels written before it in the writer. Nothing is rolled back, and the caller sees
            // only false.
            try {
                // Each label is wrapped in double quotes and followed by a comma, so every call
                // adds exactly one field. None of these labels contains a quote or a comma, so no
                // escaping is needed.
                sr.Write("\"データ種類\",");
                sr.Write("\"物件種別\",");
                sr.Write("\"物件種目\",");
                sr.Write("\"物件番号\",");
                sr.Write("\"登録年月日\",");
                sr.Write("\"更新年月日\",");
                sr.Write("\"価格\",");
                sr.Write("\"うち価格消費税\",");
                sr.Write("\"坪単価\",");
                sr.Write("\"㎡単価\",");
                sr.Write("\"直前価格\",");
                // The first contact block has five columns: person, phone, e-mail, licensed agent.
                // The second block at the next group repeats phone and e-mail without the agent
                // column, so the two blocks differ in width.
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
                sr.Write("\"面積計測方式\",");
                sr.Write("\"専有面積\",");
                sr.Write("\"バルコニー［テラス］面積\",");
                sr.Write("\"専用庭面積\",");
                sr.Write("\"土地共有持分面積\",");
                sr.Write("\"開発面積／総面積\",");
                sr.Write("\"建築面積\",");
                sr.Write("\"延べ面積\",");
                sr.Write("\"建物構造\",");
                sr.Write("\"総戸数\",");
                sr.Write("\"棟総戸数\",");
                sr.Write("\"総棟数\",");
                sr.Write("\"地上階層\",");
                sr.Write("\"地下階層\",");
                sr.Write("\"所在階\",");
                sr.Write("\"バルコニー方向\",");
                // These three bracketed labels are unnamed sub-columns that follow the
                // balcony-direction column. Their meaning comes only from this position.
                sr.Write("\"［１］\",");
                sr.Write("\"［２］\",");
                sr.Write("\"［３］\",");
                sr.Write("\"築年月\",");
                sr.Write("\"増改築\",");
                // Each renovation entry is a pair of columns, year-month and history. The pair
                // repeats three times, so "履歴" appears three times with identical text.
                sr.Write("\"［１］年月\",");
                sr.Write("\"履歴\",");
                sr.Write("\"［２］年月\",");
                sr.Write("\"履歴\",");
                sr.Write("\"［３］年月\",");
                sr.Write("\"履歴\",");
                // The first floor-plan group has 11 columns: plan, room position, storeroom count,
                // seven bracketed slots and "other".
                sr.Write("\"間取１　間取\",");
                sr.Write("\"部屋位置\",");
                sr.Write("\"納戸数\",");
                sr.Write("\"［１］\",");
                sr.Write("\"［２］\",");
                sr.Write("\"［３］\",");
                sr.Write("\"［４］\",");
                sr.Write("\"［５］\",");
                sr.Write("\"［６］\",");
                sr.Write("\"［７］\",");
                sr.Write("\"その他\",");
                // The second floor-plan group drops the room-position and storeroom columns. That
                // gives it 9 columns (plan, seven slots, other), two fewer than the first group.
                sr.Write("\"間取２　間取\",");
                sr.Write("\"［１］\",");
                sr.Write("\"［２］\",");
                sr.Write("\"［３］\",");
                sr.Write("\"［４］\",");
                sr.Write("\"［５］\",");
                sr.Write("\"［６］\",");
                sr.Write("\"［７］\",");
                sr.Write("\"その他\",");
                sr.Write("\"現況\",");
                sr.Write("\"完成予定年月\",");
                sr.Write("\"土地権利\",");
                sr.Write("\"付帯権利\",");
                sr.Write("\"借地料\",");
                sr.Write("\"借地期間\",");
                sr.Write("\"借地期限\",");
                sr.Write("\"定借権利金\",");
                sr.Write("\"定借保証金\",");
                sr.Write("\"定借敷金\",");
                sr.Write("\"国土法届出\",");
                sr.Write("\"最適用途\",");
                sr.Write("\"用途地域１\",");
                sr.Write("\"用途地域２\",");
                sr.Write("\"所在地１\",");
                sr.Write("\"所在地２\",");
                sr.Write("\"所在地３\",");
                sr.Write("\"マンション名\",");
                sr.Write("\"部屋番号\",");
                sr.Write("\"棟番号\",");
                sr.Write("\"その他所在地表示\",");
                // Transport route 1 has 10 columns, counting the extra "other means" and free-text
                // transport columns at its end.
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
                // Routes 2 and 3 have 8 columns each, without the two trailing extras of route 1.
                // Altogether the transport blocks give 10 + 8 + 8 = 26 columns.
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
                // The surroundings block has five entries of three columns each (item, distance,
                // time), 15 columns in all. Only the first entry label carries the group name; the
                // others are bare bracketed numbers.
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
                sr.Write("\"駐車場在否\",");
                sr.Write("\"距離\",");
                sr.Write("\"形式\",");
                sr.Write("\"屋根状況\",");
                sr.Write("\"月額\",");
                sr.Write("\"うち消費税\",");
                sr.Write("\"月額２\",");
                sr.Write("\"敷金\",");
                sr.Write("\"礼金\",");
                // There are three facility-cost entries, each a label followed by "金額". This gives
                // six columns.
                sr.Write("\"施設費用［１］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［２］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［３］\",");
                sr.Write("\"金額\",");
                sr.Write("\"管理組合\",");
                sr.Write("\"管理形態\",");
                sr.Write("\"管理会社名\",");
                sr.Write("\"管理人状況\",");
                sr.Write("\"管理費\",");
                sr.Write("\"消費税\",");
                sr.Write("\"修繕積立金\",");
                // The other lump-sum charges start with a heading column, then five slot/amount
                // pairs, 11 columns in all. The block of other monthly charges after it has two
                // pairs.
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
                sr.Write("\"施主\",");
                sr.Write("\"施工会社名\",");
                sr.Write("\"分譲会社名\",");
                sr.Write("\"一括下請負人\",");
                sr.Write("\"取引態様\",");
                sr.Write("\"報酬形態\",");
                sr.Write("\"取引状況\",");
                sr.Write("\"取引状況の補足\",");
                sr.Write("\"取引条件の有効期限\",");
                sr.Write("\"媒介契約年月日\",");
                sr.Write("\"手数料割合\",");
                sr.Write("\"手数料\",");
                sr.Write("\"オーナーチェンジ\",");
                sr.Write("\"広告転載区分\",");
                sr.Write("\"物件概要書作成可否\",");
                sr.Write("\"引渡時期\",");
                sr.Write("\"引渡年月\",");
                sr.Write("\"引渡旬\",");
                sr.Write("\"備考１\",");
                sr.Write("\"備考２\",");
                sr.Write("\"備考３\",");
                sr.Write("\"備考４\",");
                sr.Write("\"自社管理欄\",");
                // This last label also ends with a comma, and no line break is written. Whatever
                // the writer receives next continues on the same line after this separator.
                sr.Write("\"図面有無\",");
                // Success only means every Write call returned without an exception. The text may
                // still be buffered in the writer rather than stored in the file.
                return true;
            } catch {
                // The bare catch swallows every exception type, including one from a writer that
                // is already closed. The reason is lost and only false reaches the caller.
                return false;
            }
        }
    }
}
