/*
 * Writes the header row of a comma-separated export of property contract records to a
 * caller-supplied StreamWriter, as one fixed sequence of double-quoted column titles. Each title
 * is written by its own Write call with a trailing comma, so the column order is simply the order
 * of the statements. Any exception thrown while writing is turned into a false result, and a clean
 * run returns true. No line break is written, so ending the row is left to whoever holds the
 * writer.
 */
using System.Windows.Forms;
using System.IO;
using System.Data.Odbc;

using HtmlAgilityPack;


namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
        /// <summary>
        /// Appends to an already open writer and neither flushes nor closes it, so the caller keeps
        /// ownership of the stream and of anything written before or after the header.
        /// </summary>
        private bool get_bukken_syousai_header_for_seiyaku_urikodate(
            StreamWriter sr)
        {
            // Every Write sits inside this try, so a null writer (NullReferenceException) or a
            // disposed or failing stream stops the sequence at the first failing title and is
            // reported as false.
            try
            {

                // Each title is wrapped in literal double quotes and followed by a comma; none of
                // the titles contains a quote or a comma, so no escaping is needed.
                sr.Write("\"データ種類\",");
                sr.Write("\"物件種別\",");
                sr.Write("\"物件種目\",");
                sr.Write("\"物件番号\",");
                sr.Write("\"成約年月日\",");
                sr.Write("\"更新年月日\",");
                // Price columns come in pairs: a price followed by the consumption-tax part
                // included in it, first for the contract price and then for the price before
                // contract.
                sr.Write("\"成約価格\",");
                sr.Write("\"うち成約価格消費税\",");
                sr.Write("\"成約前価格\",");
                sr.Write("\"うち成約前価格消費税\",");
                sr.Write("\"地勢\",");
                sr.Write("\"面積計測方式\",");
                sr.Write("\"土地面積\",");
                sr.Write("\"私道面積\",");
                sr.Write("\"私道負担\",");
                sr.Write("\"負担割合\",");
                sr.Write("\"面積割合\",");
                
                sr.Write("\"敷地延長\",");
                
                sr.Write("\"セットバック区分\",");
                sr.Write("\"後退距離\",");
                sr.Write("\"セットバック面積\",");
                sr.Write("\"建物面積１\",");
                sr.Write("\"建物面積２\",");
                sr.Write("\"建物面積\u3000１Ｆ\",");
                sr.Write("\"２Ｆ\",");
                sr.Write("\"３Ｆ\",");
                sr.Write("\"その他\",");
                sr.Write("\"建物構造\",");
                sr.Write("\"建物工法\",");
                sr.Write("\"建物形式\",");
                sr.Write("\"棟総戸数\",");
                sr.Write("\"地上階層\",");
                sr.Write("\"地下階層\",");
                sr.Write("\"築年月\",");
                sr.Write("\"増改築\",");
                // Renovation history is three numbered slots of a year-month column followed by a
                // history column, so "履歴" appears three times; here and elsewhere, repeated titles
                // mean a column must be found by position, not by name.
                sr.Write("\"［１］年月\",");
                sr.Write("\"履歴\",");
                sr.Write("\"［２］年月\",");
                sr.Write("\"履歴\",");
                sr.Write("\"［３］年月\",");
                sr.Write("\"履歴\",");
                // Each floor-plan group has a plan column, seven numbered room slots and an other
                // column; the first group also has a storage-room count, so 間取１ spans ten columns
                // and 間取２ nine.
                sr.Write("\"間取１\u3000間取\",");
                sr.Write("\"納戸数\",");
                sr.Write("\"［１］\",");
                sr.Write("\"［２］\",");
                sr.Write("\"［３］\",");
                sr.Write("\"［４］\",");
                sr.Write("\"［５］\",");
                sr.Write("\"［６］\",");
                sr.Write("\"［７］\",");
                sr.Write("\"その他\",");
                sr.Write("\"間取２\u3000間取\",");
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
                // Four road-frontage slots of five columns each: type, position designation,
                // frontage, direction and width.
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

                sr.Write("\"土地権利\",");
                sr.Write("\"付帯権利\",");
                sr.Write("\"借地料\",");
                sr.Write("\"借地期間\",");
                sr.Write("\"借地期限\",");
                sr.Write("\"定借権利金\",");
                sr.Write("\"定借保証金\",");
                sr.Write("\"定借敷金\",");
                sr.Write("\"国土法届出\",");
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
                sr.Write("\"再建築\",");
                sr.Write("\"建築確認区分\",");
                sr.Write("\"建築確認番号\",");
                sr.Write("\"所在地１\",");
                sr.Write("\"所在地２\",");
                sr.Write("\"所在地３\",");
                sr.Write("\"その他所在地表示\",");
                // Transport groups differ in width: 交通１ has ten columns, including "その他交通手段" and
                // "交通", while 交通２ and 交通３ have eight each.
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
                sr.Write("\"販売戸数\",");
                sr.Write("\"販売価格\",");
                sr.Write("\"価格帯戸数\",");
                sr.Write("\"販売土地面積\",");
                sr.Write("\"販売建物面積\",");
                sr.Write("\"最多価格帯\",");
                sr.Write("\"管理費\",");
                sr.Write("\"設備・条件\",");
                sr.Write("\"設備フリースペース\",");
                sr.Write("\"条件フリースペース\",");
                // Five surrounding-facility slots of three columns each (facility, distance,
                // time); only the first title carries the group label.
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
                // Fee groups repeat a label-and-amount pair: three facility-cost pairs, then other
                // one-time payments with a leading column and five pairs, then other monthly costs
                // with a leading column and two pairs.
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

                sr.Write("\"一括下請負人\",");

                sr.Write("\"取引態様\",");
                sr.Write("\"報酬形態\",");
                sr.Write("\"取引条件の有効期限\",");
                sr.Write("\"媒介契約年月日\",");
                sr.Write("\"手数料割合\",");
                sr.Write("\"手数料\",");
                sr.Write("\"広告転載区分\",");
                sr.Write("\"物件概要書作成可否\",");
                sr.Write("\"引渡時期\",");
                sr.Write("\"引渡年月\",");
                sr.Write("\"引渡旬\",");
                // Four remarks columns, then the in-house management field and the drawings flag;
                // the last title also ends with a comma, like every other title.
                sr.Write("\"備考１\",");
                sr.Write("\"備考２\",");
                sr.Write("\"備考３\",");
                sr.Write("\"備考４\",");
                sr.Write("\"自社管理欄\",");
                sr.Write("\"図面有無\",");
                // True only means every Write call returned without throwing; because StreamWriter
                // buffers, the text may not yet have reached the underlying file.
                return (true);
            }
            catch
            {
                // The exception is discarded, and titles written before the failure are not taken
                // back, so a false result can leave a partial header in the writer.
                return (false);
            }
        }
    }
}
