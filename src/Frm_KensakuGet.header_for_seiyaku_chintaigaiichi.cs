/*
 * Writes the header row of a CSV export for contracted rental listings to a caller-supplied
 * StreamWriter, as 204 double-quoted Japanese column labels each followed by a comma. It writes
 * only this one row and no line break, so the caller must end the line and then write data rows
 * whose fields follow exactly the same column order. It reports success as a boolean instead of
 * throwing, so the caller decides whether to abandon the output file.
 */
using System.CodeDom.Compiler;
using System.Data.SqlServerCe;
using System.IO;
using System.Net.Mime;
using System.Windows.Forms;
// ダウンロードオブジェクト
using WebCacheTool;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
        /// <summary>
        /// 成約賃貸一括出力ヘッダ
        /// </summary>
        private bool get_bukken_syousai_header_for_seiyaku_chintaigaiichi(StreamWriter sr)
        {
            // Any exception from a write, for example an I/O failure or a writer that is already
            // closed, is caught below and turned into a false result; labels written before the
            // failure stay in the stream, so a false result can leave a partial header behind.
            try
            {
                // Each label is written with its surrounding quotes and a trailing comma, so data
                // rows must produce one field for every column in this exact sequence for the
                // columns to line up under their labels.
                sr.Write("\"データ種類\",");
                sr.Write("\"物件種別\",");
                sr.Write("\"物件種目\",");
                sr.Write("\"物件番号\",");
                sr.Write("\"成約年月日\",");
                sr.Write("\"更新年月日\",");
                // Rent columns come as amount, tax included in it, price per tsubo and price per
                // square metre, first for the contracted rent and then for the rent before
                // contract.
                sr.Write("\"成約賃料\",");
                sr.Write("\"うち成約賃料消費税\",");
                sr.Write("\"成約坪単価\",");
                sr.Write("\"成約㎡単価\",");
                sr.Write("\"成約前賃料\",");
                sr.Write("\"うち成約前賃料消費税\",");
                sr.Write("\"成約前坪単価\",");
                sr.Write("\"成約前㎡単価\",");
                // Several labels repeat, such as 消費税 here and 総額 and 月数 below, so the header alone
                // cannot tell those columns apart; each is identified only by its position, and
                // reordering any of them would silently mislabel the data.
                sr.Write("\"保証金\",");
                sr.Write("\"権利金\",");
                sr.Write("\"消費税\",");
                sr.Write("\"礼金\",");
                sr.Write("\"消費税\",");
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
                sr.Write("\"面積計測方式\",");
                sr.Write("\"使用部分面積\",");
                sr.Write("\"使用部分面積帯\",");
                sr.Write("\"バルコニー［テラス］面積\",");
                sr.Write("\"専用庭面積\",");
                sr.Write("\"建物構造\",");
                sr.Write("\"新築中古区分\",");
                sr.Write("\"地上階層\",");
                sr.Write("\"地下階層\",");
                sr.Write("\"所在階\",");
                sr.Write("\"バルコニー方向\",");
                // These bracketed numbers follow バルコニー方向 and carry no other name, so they are told
                // apart only by their place after it.
                sr.Write("\"［１］\",");
                sr.Write("\"［２］\",");
                sr.Write("\"［３］\",");
                sr.Write("\"築年月\",");
                sr.Write("\"増改築\",");
                sr.Write("\"［１］年月\",");
                sr.Write("\"履歴\",");
                sr.Write("\"［２］年月\",");
                sr.Write("\"履歴\",");
                sr.Write("\"［３］年月\",");
                sr.Write("\"履歴\",");
                sr.Write("\"間取\",");
                sr.Write("\"部屋位置\",");
                sr.Write("\"納戸数\",");
                // Road frontage spans four repeated groups of five columns, type, position
                // designation, frontage, direction and width; the groups differ only by the
                // bracketed number on their first label, 20 columns in all.
                sr.Write("\"接道状況\",");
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
                sr.Write("\"所在地１\",");
                sr.Write("\"所在地２\",");
                sr.Write("\"所在地３\",");
                sr.Write("\"建物名\",");
                sr.Write("\"部屋番号\",");
                sr.Write("\"棟番号\",");
                sr.Write("\"その他所在地表示\",");
                // Transport has three route groups that are not the same width: the first has ten
                // columns, including other means and a free transport column, while the second and
                // third have eight each.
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
                // Surroundings come as five groups of name, distance and time, 15 columns in all.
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
                // Parking takes nine columns, from availability through distance, form, roof,
                // monthly amounts, deposit and key money.
                sr.Write("\"駐車場在否\",");
                sr.Write("\"距離\",");
                sr.Write("\"形式\",");
                sr.Write("\"屋根状況\",");
                sr.Write("\"月額\",");
                sr.Write("\"うち消費税\",");
                sr.Write("\"月額２\",");
                sr.Write("\"敷金\",");
                sr.Write("\"礼金\",");
                // Facility fees are three pairs of a label column followed by an amount column.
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
                // Other one-off costs take five label and amount pairs and other monthly costs
                // two, each pair marked only by its bracketed number.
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
                // The last label also ends with a comma and no line break is written, so whatever
                // the caller writes next continues this same line.
                sr.Write("\"図面有無\",");
                // True means every label was handed to the writer; it does not mean the writer has
                // flushed them to the file.
                return true;
            }
            catch
            {
            }
            // Reached only when a write threw; the caught exception is discarded, so the caller
            // learns only that the header failed, not why.
            return false;
        }
    }
}
