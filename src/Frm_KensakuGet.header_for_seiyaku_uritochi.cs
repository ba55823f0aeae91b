/*
 * Writes the header row of a quoted, comma-separated export of closed-sale land records to the
 * given writer, one quoted label per column in a fixed order. The method writes only labels, with
 * no data and no line terminator, and reports through its return value whether every write
 * completed. It writes 161 columns, and a data row that goes under this header needs the same
 * count and order to line up.
 */
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;
using System.Data.SqlServerCe;
using HtmlAgilityPack;
namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
        /// <summary>
        /// 成約
        /// </summary>
        /// <param name="sr"></param>
        /// <returns></returns>
        private bool get_bukken_syousai_header_for_seiyaku_uritochi(StreamWriter sr)
        {
            // Any exception from the writer, such as a closed or disposed stream or an I/O
            // failure, is caught here and turned into a false result rather than propagated.
            try
            {
                              //データ種類 、物件種別 、物件種目、物件番号、成約年月日、更新年月日、成約価格、成約坪単価、成約㎡単価、
                //成約前価格、成約前坪単価、成約前㎡単価、地勢、建築条件、面積計測方式、土地面積、私道面積、私道負担、負担割合、面積割合、
                //敷地延長、セットバック区分、後退距離、セットバック面積、開発面積/総面積、工事完了年月、販売総面積、販売区画数、接道状況、
                //接道舗装、［１］種別、位置指定、接面、方向、幅員、［２］種別、位置指定、接面、方向、幅員、［３］種別、位置指定、接面、方向、幅員、
                //［４］種別、位置指定、接面、方向、幅員、現況、借地権種類、付帯権利、借地料、借地期間、借地期限、定借権利金、定借保証金、定借敷金、
                //国土法届出、用途地域１、用途地域２、地目、現況地目、最適用途、都市計画、地域地区、建ぺい率、容積率、容積率の制限内容、その他法令上の制限、
                //再建築、所在地１、所在地２、所在地３、その他所在地表示、交通１　沿線名、駅名、駅より徒歩、駅より車、駅よりバス、バス停より徒歩、バス路線名、
                //バス停名称、その他交通手段、交通、交通２　沿線名、駅名、駅より徒歩、駅より車、駅よりバス、バス停より徒歩、バス路線名、バス停名称、交通３　沿線名、
                //駅名、駅より徒歩、駅より車、駅よりバス、バス停より徒歩、バス路線名、バス停名称、販売価格、価格帯区画数、販売面積、最多価格帯、管理費等、
                //現況有姿分譲地、設備・条件、設備フリースペース、条件フリースペース、周辺環境［１］、距離、時間、［２］、距離、時間、［３］、距離、時間、
                //［４］、距離、時間、［５］、距離、時間、施設費用［１］、金額、［２］、金額、［３］、金額、その他一時金、［１］、金額、［２］、金額、［３］、
                //金額、［４］、金額、［５］、金額、取引態様、報酬形態、取引条件の有効期限、媒介契約年月日、手数料割合、手数料、広告転載区分、
                //物件概要書作成可否、引渡時期、引渡年月、引渡旬、備考１、備考２、備考３、備考４、都市計画法その他、自社管理欄、図面有無
                sr.Write("\"データ種類\",");
                // Each label is wrapped in literal double quotes and followed by a comma, so a
                // label that contains a slash or a full-width character stays a single field.
                sr.Write("\"物件種別\",");
                sr.Write("\"物件種目\",");
                sr.Write("\"物件番号\",");
                sr.Write("\"成約年月日\",");
                sr.Write("\"更新年月日\",");
                sr.Write("\"成約価格\",");
                sr.Write("\"成約坪単価\",");
                sr.Write("\"成約㎡単価\",");
                // The pre-contract price, tsubo unit price and square-metre unit price mirror the
                // three contract-price columns just above, in the same order.
                sr.Write("\"成約前価格\",");
                sr.Write("\"成約前坪単価\",");
                sr.Write("\"成約前㎡単価\",");
                sr.Write("\"地勢\",");
                sr.Write("\"建築条件\",");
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
                sr.Write("\"開発面積/総面積\",");
                sr.Write("\"工事完了年月\",");
                sr.Write("\"販売総面積\",");
                sr.Write("\"販売区画数\",");
                sr.Write("\"接道状況\",");
                sr.Write("\"接道舗装\",");
                // Road frontage comes as four blocks of five columns (type, designation, frontage,
                // direction, width). Only each block's first label carries its index, so the later
                // labels repeat and column names are not unique across the header.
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
                // These columns cover the leasehold: type, attached rights, rent, term and
                // deadline, then three fixed-term deposit amounts.
                sr.Write("\"現況\",");
                sr.Write("\"借地権種類\",");
                sr.Write("\"付帯権利\",");
                sr.Write("\"借地料\",");
                sr.Write("\"借地期間\",");
                sr.Write("\"借地期限\",");
                sr.Write("\"定借権利金\",");
                sr.Write("\"定借保証金\",");
                sr.Write("\"定借敷金\",");
                // The zoning and legal-restriction columns run from the land-use notification
                // through the rebuild flag.
                sr.Write("\"国土法届出\",");
                sr.Write("\"用途地域１\",");
                sr.Write("\"用途地域２\",");
                sr.Write("\"地目\",");
                sr.Write("\"現況地目\",");
                sr.Write("\"最適用途\",");
                sr.Write("\"都市計画\",");
                sr.Write("\"地域地区\",");
                sr.Write("\"建ぺい率\",");
                sr.Write("\"容積率\",");
                sr.Write("\"容積率の制限内容\",");
                sr.Write("\"その他法令上の制限\",");
                sr.Write("\"再建築\",");
                // Location is split into three address parts plus a free-form extra address
                // column.
                sr.Write("\"所在地１\",");
                sr.Write("\"所在地２\",");
                sr.Write("\"所在地３\",");
                sr.Write("\"その他所在地表示\",");
                // The first transport block has ten columns because it adds "other means" and a
                // general transport column at the end. The second and third blocks have only
                // eight.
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
                // These columns hold the sale summary: price, lots per price band, area, most
                // common price band, management fees, the as-is flag, then equipment and
                // conditions with two free-text columns.
                sr.Write("\"販売価格\",");
                sr.Write("\"価格帯区画数\",");
                sr.Write("\"販売面積\",");
                sr.Write("\"最多価格帯\",");
                sr.Write("\"管理費等\",");
                sr.Write("\"現況有姿分譲地\",");
                sr.Write("\"設備・条件\",");
                sr.Write("\"設備フリースペース\",");
                sr.Write("\"条件フリースペース\",");
                // Surroundings take five triplets of name, distance and time. Only the first name
                // column carries the word for surroundings; the other four carry just the
                // bracketed index.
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
                // Facility costs are three label-and-amount pairs, with only the first label
                // named.
                sr.Write("\"施設費用［１］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［２］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［３］\",");
                sr.Write("\"金額\",");
                // Other one-time payments start with their own heading column, then five indexed
                // label-and-amount pairs, eleven columns in all.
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
                // The transaction columns cover terms, commission, advertising, handover timing,
                // four remarks columns, planning notes, an internal management column and the
                // drawings flag.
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
                sr.Write("\"備考１\",");
                sr.Write("\"備考２\",");
                sr.Write("\"備考３\",");
                sr.Write("\"備考４\",");
                sr.Write("\"都市計画法その他\",");
                sr.Write("\"自社管理欄\",");
                // The last label also ends with a comma and no newline is written, so the caller
                // must end the line before any data row follows.
                sr.Write("\"図面有無\",");
                return true;
            }
            catch
            {
                // On false some labels may already have reached the writer, because nothing is
                // rolled back. The caller cannot tell how many columns were written.
                return false;
            }
        }
    }
}
