/*
 * Writes the CSV header rows for exported property detail records. One method writes a single
 * fixed header row that lists the fields of every property kind at once. The other reads the
 * detail page XDocument and takes the data kind and the property type from the first two
 * highlighted cells. When that pair differs from the one saved in bukken_out_name by the previous
 * call, it writes a blank line, a quoted title line, the labels from the helper matching the pair,
 * and two location-code columns. Because the pair is kept between calls, a run of records with the
 * same kind and type shares one header block, and both methods report failure by returning false
 * rather than throwing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ReinsKensaku2011 {

    public partial class Frm_KensakuGet : Form {

        // ヘッダ出力　すべて
        private bool get_bukken_syousai_header_all(System.IO.StreamWriter sr, System.Xml.Linq.XDocument xmldoc)
        {
            // Any exception from the writer, such as an IOException or an ObjectDisposedException
            // on a closed stream, is caught and turned into a false return. Labels written before
            // the failure stay in the stream, so a false result can leave a partial header row.
            try
            {

                // Each label is written as one double-quoted cell followed by a comma. A column is
                // identified by its position, not by its label text, because several labels
                // repeat: 坪単価 and ㎡単価 appear in both the price group and the rent group, and 消費税,
                // 総額 and 月数 each occur more than once. Inserting, removing or reordering a label
                // shifts every column after it.
                sr.Write("\"データ種類\",");
                sr.Write("\"物件種別\",");
                sr.Write("\"物件種目\",");
                sr.Write("\"物件番号\",");
                sr.Write("\"登録年月日\",");
                sr.Write("\"成約年月日\",");
                sr.Write("\"更新年月日\",");
                sr.Write("\"価格\",");
                sr.Write("\"うち価格消費税\",");
                sr.Write("\"坪単価\",");
                sr.Write("\"㎡単価\",");
                sr.Write("\"直前価格\",");
                sr.Write("\"成約価格\",");
                sr.Write("\"うち成約価格消費税\",");
                sr.Write("\"成約坪単価\",");
                sr.Write("\"成約㎡単価\",");
                sr.Write("\"成約前価格\",");
                sr.Write("\"うち成約前価格消費税\",");
                sr.Write("\"成約前坪単価\",");
                sr.Write("\"成約前㎡単価\",");
                sr.Write("\"賃料\",");
                sr.Write("\"うち賃料消費税\",");
                sr.Write("\"坪単価\",");
                sr.Write("\"㎡単価\",");
                sr.Write("\"直前賃料\",");
                sr.Write("\"成約賃料\",");
                sr.Write("\"うち成約賃料消費税\",");
                sr.Write("\"成約坪単価\",");
                sr.Write("\"成約㎡単価\",");
                sr.Write("\"成約前賃料\",");
                sr.Write("\"うち成約前賃料消費税\",");
                sr.Write("\"成約前坪単価\",");
                sr.Write("\"成約前㎡単価\",");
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
                sr.Write("\"建築条件\",");

                sr.Write("\"面積計測方式\",");
                sr.Write("\"土地面積\",");
                sr.Write("\"土地面積帯\",");
                sr.Write("\"使用部分面積\",");
                sr.Write("\"使用部分面積帯\",");
                sr.Write("\"私道面積\",");
                sr.Write("\"私道負担\",");
                sr.Write("\"負担割合\",");
                sr.Write("\"面積割合\",");
                sr.Write("\"敷地延長\",");
                sr.Write("\"セットバック区分\",");
                sr.Write("\"後退距離\",");
                sr.Write("\"セットバック面積\",");
                sr.Write("\"専有面積\",");
                sr.Write("\"バルコニー［テラス］面積\",");
                sr.Write("\"専用庭面積\",");

                sr.Write("\"土地共有持分面積\",");
                sr.Write("\"開発面積／総面積\",");
                sr.Write("\"建築面積\",");
                sr.Write("\"延べ面積\",");
                sr.Write("\"工事完了年月\",");

                sr.Write("\"販売総面積\",");
                sr.Write("\"販売区画数\",");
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
                sr.Write("\"専用庭面積\",");
                sr.Write("\"建物構造\",");
                sr.Write("\"建物工法\",");
                sr.Write("\"建物形式\",");
                sr.Write("\"新築中古区分\",");
                sr.Write("\"建物工法\",");
                sr.Write("\"建物形式\",");
                sr.Write("\"総戸数\",");
                sr.Write("\"賃貸戸数\",");
                sr.Write("\"棟総戸数\",");
                sr.Write("\"総棟数\",");
                sr.Write("\"地上階層\",");
                sr.Write("\"地下階層\",");
                sr.Write("\"所在階\",");
                sr.Write("\"バルコニー方向\",");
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
                // 間取１ spans eleven columns (間取, 部屋位置, 納戸数, seven numbered slots, その他). 間取２ spans
                // only nine (間取, seven slots, その他) because it has no 部屋位置 or 納戸数, so the two
                // blocks are not the same width.
                sr.Write("\"間取\",");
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
                sr.Write("\"間取２　間取\",");
                sr.Write("\"［１］\",");
                sr.Write("\"［２］\",");
                sr.Write("\"［３］\",");
                sr.Write("\"［４］\",");
                sr.Write("\"［５］\",");
                sr.Write("\"［６］\",");
                sr.Write("\"［７］\",");
                sr.Write("\"その他\",");
                
                // After 接道状況 and 接道舗装, the road-access section has four numbered slots of five
                // columns each (種別, 位置指定, 接面, 方向, 幅員), twenty columns in all. Only the 種別 label of
                // each slot carries the slot number.
                sr.Write("\"接道状況\",");
                sr.Write("\"接道舗装\",");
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
                sr.Write("\"借地権種類\",");
                sr.Write("\"土地権利\",");
                sr.Write("\"付帯権利\",");
                sr.Write("\"借地料\",");
                sr.Write("\"借地期間\",");
                sr.Write("\"借地期限\",");
                sr.Write("\"造作譲渡金\",");
                sr.Write("\"定借権利金\",");
                sr.Write("\"定借保証金\",");
                sr.Write("\"定借敷金\",");
                sr.Write("\"国土法届出\",");
                sr.Write("\"最適用途\",");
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
                sr.Write("\"建築確認区分\",");
                sr.Write("\"建築確認番号\",");
                sr.Write("\"所在地１\",");
                sr.Write("\"所在地２\",");
                sr.Write("\"所在地３\",");
                sr.Write("\"マンション名\",");
                sr.Write("\"建物名\",");
                sr.Write("\"部屋番号\",");
                sr.Write("\"棟番号\",");
                sr.Write("\"その他所在地表示\",");
                // Transport route 1 takes ten columns: the eight shared fields plus その他交通手段 and
                // 交通. Routes 2 and 3 take only the eight shared fields, so the three route blocks
                // differ in width.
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
                sr.Write("\"販売戸数\",");
                sr.Write("\"販売価格\",");
                sr.Write("\"価格帯区画数\",");
                sr.Write("\"価格帯戸数\",");
                sr.Write("\"販売面積\",");
                sr.Write("\"販売土地面積\",");
                sr.Write("\"販売建物面積\",");
                sr.Write("\"最多価格帯\",");
                sr.Write("\"管理費等\",");
                sr.Write("\"管理費\",");
                sr.Write("\"現況有姿分譲地\",");
                sr.Write("\"設備・条件\",");
                sr.Write("\"設備フリースペース\",");
                sr.Write("\"条件フリースペース\",");
                sr.Write("\"鍵交換区分\",");
                sr.Write("\"鍵交換代金\",");

                // The surroundings section has five slots of three columns each (the numbered
                // name, 距離, 時間), fifteen columns in all. Only the first slot's label includes
                // 周辺環境.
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
                sr.Write("\"備品\",");

                sr.Write("\"管理組合\",");
                sr.Write("\"管理形態\",");
                sr.Write("\"管理会社名\",");
                sr.Write("\"管理人状況\",");
                sr.Write("\"管理費\",");
                sr.Write("\"消費税\",");
                sr.Write("\"共益費\",");
                sr.Write("\"消費税\",");
                sr.Write("\"雑費\",");
                sr.Write("\"消費税\",");
                sr.Write("\"修繕積立金\",");
                sr.Write("\"その他一時金\",");
                // その他一時金 is followed by five slots of a numbered name and 金額, ten columns. The
                // その他月額費 block after it has two such slots, four columns.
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
                
                sr.Write("\"更新区分\",");
                sr.Write("\"更新料\",");

                sr.Write("\"取引態様\",");
                sr.Write("\"報酬形態\",");
                sr.Write("\"取引状況\",");
                sr.Write("\"取引状況の補足\",");
                sr.Write("\"取引条件の有効期限\",");
                sr.Write("\"媒介契約年月日\",");
                sr.Write("\"手数料割合\",");
                sr.Write("\"手数料\",");
                sr.Write("\"負担割合　貸主\",");
                sr.Write("\"借主\",");
                sr.Write("\"配分割合　元付\",");
                sr.Write("\"客付\",");
                sr.Write("\"報酬ヶ月\",");
                sr.Write("\"報酬額\",");
                sr.Write("\"想定利回り\",");
                sr.Write("\"オーナーチェンジ\",");
                sr.Write("\"権利譲渡\",");
                sr.Write("\"造作譲渡\",");
                sr.Write("\"広告転載区分\",");
                sr.Write("\"物件概要書作成可否\",");

                sr.Write("\"引渡時期\",");
                sr.Write("\"引渡年月\",");
                sr.Write("\"引渡旬\",");
                sr.Write("\"入居時期\",");
                sr.Write("\"入居年月\",");
                sr.Write("\"入居旬\",");
                sr.Write("\"賃貸借期間\",");
                sr.Write("\"賃貸借更新\",");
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
                sr.Write("\"都市計画法その他\",");
                sr.Write("\"自社管理欄\",");
         
                sr.Write("\"図面有無\",");
         
                sr.Write("\"所在地コード１\",");
                // The last label has no trailing comma and ends with a bare "\n". The header row
                // therefore ends with a line feed alone rather than with the writer's NewLine,
                // which defaults to Environment.NewLine.
                sr.Write("\"所在地コード２\"\n");

                // Reached only when every label was written without an exception.
                return true;
            }
            catch
            {
                return false;
            }
        }
        // ヘッダ出力
        private bool get_bukken_syousai_header(System.IO.StreamWriter sr, System.Xml.Linq.XDocument xmldoc)
        {
            // If fewer than two cells match, the first ElementAt call throws before anything is
            // written. The catch then returns false, and bukken_out_name keeps its old value.
            try
            {
                // The query walks the tables whose trimmed class is exactly "condtionBox
                // TableSubCategory", then the nested tables classed "TableSubCategoryDetail", then
                // their td cells. The equality test means only cells classed "reinsBackColor" or
                // "reinsBackColor1" are kept, and the null checks skip elements with no class
                // attribute. Each cell yields its concatenated text. The query is lazy, so each
                // ElementAt call runs the traversal again from the document root.
                IEnumerable<string> ivalue = xmldoc.Descendants(ns + "table")
                        .Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory")
                        .Descendants(ns + "table")
                        .Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "TableSubCategoryDetail")
                        .Descendants(ns + "td")
                        .Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" && e.Attribute("class").Value.Trim() != "tdHeight1" && (e.Attribute("class").Value.Trim() == "reinsBackColor" || e.Attribute("class").Value.Trim() == "reinsBackColor1"))
                        .Select(e => e.Value);

                // The first two cell values, each trimmed and then joined, form the key. For
                // example, cells "売物件" and "土地" give "売物件土地". If the key equals the one saved by
                // the previous call, nothing is written. The key is saved again unchanged, so
                // consecutive records of one kind and type share a single header block.
                if (bukken_out_name != ivalue.ElementAt(0).Trim() + ivalue.ElementAt(1).Trim())
                {
                    // Writes a blank line that separates this header block from the rows already
                    // written. It uses the writer's NewLine, unlike the "\n" that ends the header
                    // row below.
                    sr.WriteLine("");

                    // Writes one quoted cell on its own line, taken from bukken_title at index
                    // click_bukken_no. An out-of-range index throws and is caught below, so the
                    // method returns false after the blank line has already been written.
                    sr.WriteLine("\"" + bukken_title[click_bukken_no] + "\"");
                    // データ
                    switch (ivalue.ElementAt(0).Trim())
                    {
                        // Dispatch is on exact trimmed text. The outer switch takes the data kind
                        // from the first cell and the inner switch takes the property type from
                        // the second, which selects one of twenty helpers (four kinds times five
                        // types). Each helper writes its labels to sr and returns whether it
                        // succeeded. A false result returns at once, skipping the location-code
                        // columns and leaving bukken_out_name unchanged, so the next call for the
                        // same pair tries the whole header block again.
                        case "売物件":
                            switch (ivalue.ElementAt(1).Trim())
                            {
                                case "土地":
                                    if (get_bukken_syousai_header_for_uritochi(sr) == false)
                                        return false;
                                    break;
                                case "戸建":
                                    if (get_bukken_syousai_header_for_urikodate(sr) == false)
                                        return false;
                                    break;
                                case "マン":
                                    if (get_bukken_syousai_header_for_uriman(sr) == false)
                                        return false;
                                    break;
                                case "外全":
                                    if (get_bukken_syousai_header_for_urigaizen(sr) == false)
                                        return false;
                                    break;
                                case "外一":
                                    if (get_bukken_syousai_header_for_urigaiichi(sr) == false)
                                        return false;
                                    break;
                                // An unrecognised property type writes no type-specific labels.
                                // The location-code columns still follow and the key is still
                                // saved, so the header block for that pair holds only the title
                                // line and those two columns.
                                default:
                                    break;
                            }
                            break;
                        case "成約売物件":
                            switch (ivalue.ElementAt(1).Trim())
                            {
                                case "土地":
                                    if (get_bukken_syousai_header_for_seiyaku_uritochi(sr) == false)
                                        return false;
                                    break;
                                case "戸建":
                                    if (get_bukken_syousai_header_for_seiyaku_urikodate(sr) == false)
                                        return false;
                                    break;
                                case "マン":
                                    if (get_bukken_syousai_header_for_seiyaku_uriman(sr) == false)
                                        return false;
                                    break;
                                case "外全":
                                    if (get_bukken_syousai_header_for_seiyaku_urigaizen(sr) == false)
                                        return false;
                                    break;
                                case "外一":
                                    if (get_bukken_syousai_header_for_seiyaku_urigaiichi(sr) == false)
                                        return false;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case "賃貸物件":
                            switch (ivalue.ElementAt(1).Trim())
                            {
                                case "土地":
                                    if (get_bukken_syousai_header_for_chintaitochi(sr) == false)
                                        return false;
                                    break;
                                case "戸建":
                                    if (get_bukken_syousai_header_for_chintaikodate(sr) == false)
                                        return false;
                                    break;
                                case "マン":
                                    if (get_bukken_syousai_header_for_chintaiman(sr) == false)
                                        return false;
                                    break;
                                case "外全":
                                    if (get_bukken_syousai_header_for_chintaigaizen(sr) == false)
                                        return false;
                                    break;
                                case "外一":
                                    if (get_bukken_syousai_header_for_chintaigaiichi(sr) == false)
                                        return false;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case "成約賃貸物件":
                            switch (ivalue.ElementAt(1).Trim())
                            {
                                case "土地":
                                    if (get_bukken_syousai_header_for_seiyaku_chintaitochi(sr) == false)
                                        return false;
                                    break;
                                case "戸建":
                                    if (get_bukken_syousai_header_for_seiyaku_chintaikodate(sr) == false)
                                        return false;
                                    break;
                                case "マン":
                                    if (get_bukken_syousai_header_for_seiyaku_chintaiman(sr) == false)
                                        return false;
                                    break;
                                case "外全":
                                    if (get_bukken_syousai_header_for_seiyaku_chintaigaizen(sr) == false)
                                        return false;
                                    break;
                                case "外一":
                                    if (get_bukken_syousai_header_for_seiyaku_chintaigaiichi(sr) == false)
                                        return false;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // An unrecognised data kind is handled the same way as an unrecognised
                        // type: a blank line, the title line, and the two location-code columns,
                        // with the key saved afterwards.
                        default:
                            break;
                    }
                    // 所在地コード1　所在地コード2
                    sr.Write("\"所在地コード１\",");
                    // These two columns are written after whatever the selected helper wrote, or
                    // alone when no helper matched. The bare "\n" ends the header row.
                    sr.Write("\"所在地コード２\"\n");
                }
                // Saved only on a successful pass, whether or not a header was written. A failure
                // in a helper or in the writer therefore never marks the pair as done.
                bukken_out_name = ivalue.ElementAt(0).Trim() + ivalue.ElementAt(1).Trim();
                return true;
            }
            catch
            {
                // The caller receives only false, with no exception details. Any output written
                // before the failure stays in the stream.
                return false;
            }
        }
    }
}
