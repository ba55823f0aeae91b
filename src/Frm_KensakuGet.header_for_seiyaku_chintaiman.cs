/*
 * Writes the header row of a CSV of contracted-lease property details to the caller's
 * StreamWriter, one quoted column name per Write call, in a fixed column order. Every name,
 * including the last, is followed by a comma, and no line break is written, so whatever the caller
 * writes next continues on the same line unless it writes a line break first. The writer is
 * neither flushed nor closed here; it stays owned by the caller. The result is true when every
 * write completed and false when any write threw.
 */
using System;
using System.IO;
using System.Windows.Forms;
using HtmlAgilityPack;
using WebCacheTool;
using System.Data.SqlServerCe;
using System.Data.Common;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Windows.Forms;
using System.Net.Mail;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
        /// <summary>
        /// 物件詳細の、Csv 見出し情報を取得して、 CSV の見出しを sr に書き込む
        /// </summary>
        /// <remarks>
        /// 成約賃貸・店舗事務所・貸売地の CSV の見出しは、同じ項目なので、賃貸用にひとつの関数で対応する
        /// </remarks>
        private Boolean get_bukken_syousai_header_for_seiyaku_chintaiman(StreamWriter sr)
        {
            // The bare catch turns any exception into a false result, including a
            // NullReferenceException when sr is null and an error from a writer that is already
            // closed. Names written before the failure stay in the writer, so a false result can
            // leave a partial header behind.
            try
            {
                // The sequence of calls is the column order. Inserting, removing or reordering a
                // line here shifts every later column, so any row writer paired with this header
                // has to change in step with it.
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
                sr.Write("\"権利金\",");
                sr.Write("\"礼金\",");
                sr.Write("\"敷金\",");
                sr.Write("\"償却\",");
                // Column names are not unique. 総額 and 月数 appear once after 償却 and again after 解約引,
                // so a reader that looks columns up by name gets collisions and must address them
                // by position.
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
                sr.Write("\"賃貸戸数\",");
                sr.Write("\"棟総戸数\",");
                sr.Write("\"総棟数\",");
                sr.Write("\"地上階層\",");
                sr.Write("\"地下階層\",");
                sr.Write("\"所在階\",");
                sr.Write("\"バルコニー方向\",");
                // Bare bracketed numbers such as ［１］ to ［３］ are extra slots that follow the named
                // column before them. They are not columns of their own kind.
                sr.Write("\"［１］\",");
                sr.Write("\"［２］\",");
                sr.Write("\"［３］\",");
                sr.Write("\"築年月\",");
                sr.Write("\"増改築\",");
                // 増改築 is followed by three pairs of a year-month column and a 履歴 column, which
                // makes six columns after the 増改築 column itself.
                sr.Write("\"［１］年月\",");
                sr.Write("\"履歴\",");
                sr.Write("\"［２］年月\",");
                sr.Write("\"履歴\",");
                sr.Write("\"［３］年月\",");
                sr.Write("\"履歴\",");
                sr.Write("\"間取１　間取\",");
                sr.Write("\"部屋位置\",");
                sr.Write("\"納戸数\",");
                // Seven numbered slots and その他 follow 納戸数. 間取２ below repeats the same eight-slot
                // pattern.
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
                // 接道状況 is followed by four blocks of five columns each (種別, 位置指定, 接面, 方向, 幅員),
                // which is 20 columns after the 接道状況 column itself.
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
                sr.Write("\"最適用途\",");
                sr.Write("\"所在地１\",");
                sr.Write("\"所在地２\",");
                sr.Write("\"所在地３\",");
                sr.Write("\"マンション名\",");
                sr.Write("\"部屋番号\",");
                sr.Write("\"棟番号\",");
                sr.Write("\"その他所在地表示\",");
                // The transport groups differ in length. 交通１ has ten columns because it adds
                // その他交通手段 and 交通, while 交通２ and 交通３ have eight each, so positions after this point
                // cannot be computed as three equal blocks.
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
                // 周辺環境 has five triples of a name or slot column, 距離 and 時間, which is 15 columns
                // in all.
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
                sr.Write("\"施設費用［１］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［２］\",");
                sr.Write("\"金額\",");
                sr.Write("\"［３］\",");
                sr.Write("\"金額\",");
                sr.Write("\"管理組合\",");
                // 消費税 appears three times, each directly after the fee it belongs to (管理費, 共益費,
                // 雑費). This is another repeated name that is told apart only by position.
                sr.Write("\"管理費\",");
                sr.Write("\"消費税\",");
                sr.Write("\"共益費\",");
                sr.Write("\"消費税\",");
                sr.Write("\"雑費\",");
                sr.Write("\"消費税\",");
                sr.Write("\"その他一時金\",");
                // その他一時金 is followed by five slot and 金額 pairs, and その他月額費 below has only two such
                // pairs.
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
                // The final column also gets a trailing comma. A reader that splits on commas
                // therefore sees one empty field at the end of the header, so data rows need the
                // same trailing comma for the column counts to agree.
                sr.Write("\"図面有無\",");
                // True only means no Write threw. StreamWriter buffers its output and nothing is
                // flushed here, so the header may not have reached the underlying stream yet.
                return true;
            }
            catch
            {
                // The exception is discarded, so the return value is the only signal of failure
                // that the caller gets.
                return false;
            }
        }
    }
}
