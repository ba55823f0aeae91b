/*
 * Writes the header row of a CSV export for contracted rental property records, with one quoted
 * Japanese column label per field, each followed by a comma. The single method takes a writer the
 * caller has already opened. It emits 216 labels in a fixed order and reports success or failure
 * as a bool instead of throwing. Several labels repeat, such as tax, total, months, area,
 * distance, time and amount, so columns can only be told apart by position. Any data rows written
 * under this header must keep exactly this order and count.
 */
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
        /// <summary>
        /// Writes into the caller's StreamWriter and never opens, flushes or closes it, so the
        /// caller owns the stream and must flush or dispose it before the buffered text reaches the
        /// file.
        /// </summary>
        bool get_bukken_syousai_header_for_seiyaku_chintaigaizen(StreamWriter sr)
        {
            // Any exception from a Write, such as an I/O error or a writer that is already
            // disposed, is caught and turned into a false result.
            try
            {
                // Labels are written as literal quoted strings with no escaping, which works only
                // because none of them contains a double quote or comma.
                sr.Write("\"データ種類\"" + ",");
                sr.Write("\"物件種別\"" + ",");
                sr.Write("\"物件種目\"" + ",");
                sr.Write("\"物件番号\"" + ",");
                sr.Write("\"成約年月日\"" + ",");
                sr.Write("\"更新年月日\"" + ",");
                // Rent, per-tsubo price and per-square-metre price are written twice, first for
                // the contracted values and then for the values before contract; each rent is
                // followed by the consumption tax it includes.
                sr.Write("\"成約賃料\"" + ",");
                sr.Write("\"うち成約賃料消費税\"" + ",");
                sr.Write("\"成約坪単価\"" + ",");
                sr.Write("\"成約㎡単価\"" + ",");
                sr.Write("\"成約前賃料\"" + ",");
                sr.Write("\"うち成約前賃料消費税\"" + ",");
                sr.Write("\"成約前坪単価\"" + ",");
                sr.Write("\"成約前㎡単価\"" + ",");
                sr.Write("\"保証金\"" + ",");
                sr.Write("\"権利金\"" + ",");
                // This 消費税 qualifies 権利金 just before it, and the one two columns down qualifies
                // 礼金, but the labels alone do not say which amount each tax belongs to.
                sr.Write("\"消費税\"" + ",");
                sr.Write("\"礼金\"" + ",");
                sr.Write("\"消費税\"" + ",");
                sr.Write("\"敷金\"" + ",");
                // 償却 and 解約引 each take three columns (total, months, rate), so the labels 総額 and
                // 月数 appear twice in a row.
                sr.Write("\"償却\"" + ",");
                sr.Write("\"総額\"" + ",");
                sr.Write("\"月数\"" + ",");
                sr.Write("\"償却率\"" + ",");
                sr.Write("\"解約引\"" + ",");
                sr.Write("\"総額\"" + ",");
                sr.Write("\"月数\"" + ",");
                sr.Write("\"解約引率\"" + ",");
                sr.Write("\"契約期間\"" + ",");
                sr.Write("\"契約期限\"" + ",");
                sr.Write("\"地勢\"" + ",");
                sr.Write("\"面積計測方式\"" + ",");
                sr.Write("\"土地面積\"" + ",");
                sr.Write("\"土地面積帯\"" + ",");
                sr.Write("\"建物面積１\"" + ",");
                sr.Write("\"建物面積２\"" + ",");
                // Only the first floor-area column carries the 建物面積 prefix; the columns after it
                // show just ２Ｆ, ３Ｆ and その他.
                sr.Write("\"建物面積　１Ｆ\"" + ",");
                sr.Write("\"２Ｆ\"" + ",");
                sr.Write("\"３Ｆ\"" + ",");
                sr.Write("\"その他\"" + ",");
                sr.Write("\"部分面積　［１］\"" + ",");
                sr.Write("\"面積\"" + ",");
                sr.Write("\"［２］\"" + ",");
                sr.Write("\"面積\"" + ",");
                sr.Write("\"バルコニー［テラス］面積\"" + ",");
                sr.Write("\"建物構造\"" + ",");
                sr.Write("\"新築中古区分\"" + ",");
                sr.Write("\"地上階層\"" + ",");
                sr.Write("\"地下階層\"" + ",");
                sr.Write("\"所在階\"" + ",");
                sr.Write("\"築年月\"" + ",");
                sr.Write("\"増改築\"" + ",");
                // Three extension or renovation entries follow, each as a year-month column and a
                // history column, and the history label is the same for all three.
                sr.Write("\"［１］年月\"" + ",");
                sr.Write("\"履歴\"" + ",");
                sr.Write("\"［２］年月\"" + ",");
                sr.Write("\"履歴\"" + ",");
                sr.Write("\"［３］年月\"" + ",");
                sr.Write("\"履歴\"" + ",");
                sr.Write("\"間取\"" + ",");
                sr.Write("\"納戸数\"" + ",");
                sr.Write("\"接道状況\"" + ",");
                sr.Write("\"接道舗装\"" + ",");
                // Four road-frontage groups of five columns each (type, designation, frontage,
                // direction, width) take 20 columns, and only the first label of each group
                // carries its bracketed index.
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
                sr.Write("\"地目\"" + ",");
                sr.Write("\"現況地目\"" + ",");
                sr.Write("\"都市計画\"" + ",");
                sr.Write("\"地域地区\"" + ",");
                sr.Write("\"建ぺい率\"" + ",");
                sr.Write("\"容積率\"" + ",");
                sr.Write("\"容積率の制限内容\"" + ",");
                sr.Write("\"その他法令上の制限\"" + ",");
                sr.Write("\"所在地１\"" + ",");
                sr.Write("\"所在地２\"" + ",");
                sr.Write("\"所在地３\"" + ",");
                sr.Write("\"建物名\"" + ",");
                sr.Write("\"その他所在地表示\"" + ",");
                // The first transport group has 10 columns, two more than groups two and three,
                // because it ends with その他交通手段 and 交通; a row writer that treated the three groups
                // alike would shift every later column by two.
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
                // Five surroundings entries of three columns each (item, distance, time) give 15
                // columns, with the distance and time labels repeated five times.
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
                // Facility costs, other one-off payments and other monthly costs use
                // index-and-amount pairs: 3, 5 and 2 pairs. The one-off and monthly groups also
                // begin with a heading column of their own, so the three groups take 6, 11 and 5
                // columns.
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
                // Burden and distribution ratios each span two columns, and the second column of
                // each is labelled only with the party name.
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
                // The last label still ends with a comma and no line terminator is written, so the
                // row ends in a trailing empty field. The caller's next write continues on this
                // same line unless it ends the line first.
                sr.Write("\"図面有無\",");
                // Reached only when all 216 writes have succeeded.
                return true;
            }
            catch
            {
                // A false result can follow a partly written header, because labels already
                // written are not removed from the stream.
                return false;
            }


        }

    }
}
