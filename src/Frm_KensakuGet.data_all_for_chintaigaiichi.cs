/*
 * Turns one property-detail page, already parsed into an XDocument, into a single comma-separated
 * record written straight into the given StreamWriter. A LINQ to XML query walks nested tables
 * down to the value cells and doubles any double quote in each cell's text. The long run of Write
 * calls that follows reads those cells by position and writes each as a quoted field followed by a
 * comma, with fixed blank fields filling the columns this page does not supply. Column placement
 * depends only on the order of the Write calls and on the order of cells in the page; no cell is
 * matched to a heading by name. The method returns true once every field is written and false if
 * anything throws, including when a page has too few cells.
 */
using System;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using WebCacheTool;
using System.Xml.Linq;  //C# 3.5の時に追加

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {

        /// <summary>
        /// XMLデータセットより物件詳細をget
        /// </summary>
        private bool get_bukken_syousai_data_all_for_chintaigaiichi(System.IO.StreamWriter sr, XDocument xmldoc) {

            // The query and every Write sit in one catch-all block, so any exception turns into a
            // false return. That includes ElementAt running past the last cell and the writer
            // failing. Fields already written before the failure stay in the stream, so a false
            // result can leave a partial record behind in the output.
            try {

                //各項目ごとに格納

                var syousai_ichiran_data = from e in xmldoc
                        .Descendants(ns + "table")
                        .Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory")
                        .Descendants(ns + "table")
                        .Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "TableSubCategoryDetail")
                        .Descendants(ns + "td")
                        .Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" && e.Attribute("class").Value.Trim() != "tdHeight1" && (e.Attribute("class").Value.Trim() == "reinsBackColor" || e.Attribute("class").Value.Trim() == "reinsBackColor1"))
                                          select e.Value.Replace("\"", "\"\"");

                // The query is never copied into a list, so each ElementAt call enumerates the
                // filtered cells again from the start and takes the one at that position. Each
                // field is the cell text with its quotes already doubled by the select, trimmed of
                // surrounding whitespace, wrapped in quotes and followed by a comma. For example,
                // a cell holding ab"c is written as "ab""c", so an embedded quote cannot end the
                // field early.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(0).Trim() + "\",");                            //賃貸事業


                // Cells 1 to 4 go into consecutive columns. After this the cell index and the
                // column number drift apart, because blank fields are interleaved between cells
                // and a few fields combine several cells.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(1).Trim() + "\",");                            //都道府県名
                sr.Write("\"" + syousai_ichiran_data.ElementAt(2).Trim() + "\",");                            //市区町村名・物件区
                sr.Write("\"" + syousai_ichiran_data.ElementAt(3).Trim() + "\",");                            //所在地名
                sr.Write("\"" + syousai_ichiran_data.ElementAt(4).Trim() + "\",");                            //沿線名１
                // A blank field is a pair of quotes plus a comma, and it uses up no cell. It holds
                // the place of a column this page does not fill. Removing one would shift every
                // later value one column to the left, and adding one would shift them all right.
                sr.Write("\"\",");                                                                      //沿線名１・駅名１付属コード名称
                sr.Write("\"" + syousai_ichiran_data.ElementAt(5).Trim() + "\",");                            //駅までの概略距離１
                // This blank starts a run of thirteen in a row. It ends when cell 6 is written, so
                // cell 5 and cell 6 land fourteen columns apart.
                sr.Write("\"\",");                                                                            //駅徒歩区分コード名称１
                sr.Write("\"\",");                                                                            //沿線名２
                sr.Write("\"\",");                                                                            //沿線名２・駅名２付属コード名称
                sr.Write("\"\",");                                                                            //駅までの概略距離２
                sr.Write("\"\",");                                                                            //駅徒歩区分コード名称２
                sr.Write("\"\",");                                                                            //沿線名３
                sr.Write("\"\",");                                                                            //沿線名３・駅名３付属コード名称
                sr.Write("\"\",");                                                                            //駅までの概略距離３
                sr.Write("\"\",");                                                                            //駅徒歩区分コード名称３
                sr.Write("\"\",");                                                                            //バスまでの概略距離１
                sr.Write("\"\",");                                                                            //バス停留所名１
                sr.Write("\"\",");                                                                            //停歩
                sr.Write("\"\",");                                                                            //バスまでの概略距離２
                // Cells 6 and 7 carry no label but still take two fixed columns. Their place comes
                // only from where this pair of writes sits among the others.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(6).Trim() + "\",");
                sr.Write("\"" + syousai_ichiran_data.ElementAt(7).Trim() + "\",");
                sr.Write("\"" + syousai_ichiran_data.ElementAt(8).Trim() + "\",");                            //バストイレ
                sr.Write("\"" + syousai_ichiran_data.ElementAt(9).Trim() + "\",");                            //シャワー
                sr.Write("\"" + syousai_ichiran_data.ElementAt(10).Trim() + "\",");                           //専有面積
                // Eight unlabeled blanks run from here. They keep the money fields that follow in
                // the columns the record layout expects.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Two cells merge into one field here. The later cell goes first and the earlier
                // one follows inside full-width parentheses. For example, if cell 11 holds A and
                // cell 12 holds B, the field becomes "B（A）". This write reads two cells but moves
                // forward only one column.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(12).Trim() + "（" + syousai_ichiran_data.ElementAt(11).Trim() + "）\",");        //敷金
                // Same pattern with cells 13 and 14: cell 14 outside the parentheses, cell 13
                // inside. If cell 13 is empty, the field still carries the empty parentheses （）
                // after cell 14's text.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(14).Trim() + "（" + syousai_ichiran_data.ElementAt(13).Trim() + "）\",");        //礼金
                // Cell 15 stands alone, which is why the next pair is 16 and 17 rather than 15 and
                // 16.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(15).Trim() + "\",");                           //保証金他
                // Cell 17 goes outside the parentheses and cell 16 inside, the same swapped order
                // as the two pairs above.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(17).Trim() + "（" + syousai_ichiran_data.ElementAt(16).Trim() + "）\",");       //管理費
                // Cell 18 stands alone between two paired fields, so the last pair reads cells 19
                // and 20.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(18).Trim() + "\",");                           //転借料
                // Last of the four paired fields: cell 20 outside, cell 19 inside. Across the four
                // pairs, eight cells fill only four columns.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(20).Trim() + "（" + syousai_ichiran_data.ElementAt(19).Trim() + "）\",");       //共益費
                // From here cells 21 to 24 map one to one onto consecutive columns, with no blanks
                // between them.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(21).Trim() + "\",");                           //間取１・図
                sr.Write("\"" + syousai_ichiran_data.ElementAt(22).Trim() + "\",");                           //間取２・洋室
                sr.Write("\"" + syousai_ichiran_data.ElementAt(23).Trim() + "\",");                           //間取３・DK
                sr.Write("\"" + syousai_ichiran_data.ElementAt(24).Trim() + "\",");                           //間取４・LD等
                // This blank uses up no cell, so the field after it reads cell 25 even though it
                // sits two columns further on.
                sr.Write("\"\",");                                                                            //間取５・納戸
                // Cells 25 to 31 fill seven consecutive columns. A cell added or dropped in this
                // part of the page would move every later value into the wrong column.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(25).Trim() + "\",");                           //広さタイプ１
                sr.Write("\"" + syousai_ichiran_data.ElementAt(26).Trim() + "\",");                           //広さタイプ２
                sr.Write("\"" + syousai_ichiran_data.ElementAt(27).Trim() + "\",");                           //広さタイプ３
                sr.Write("\"" + syousai_ichiran_data.ElementAt(28).Trim() + "\",");                           //広さタイプ４
                sr.Write("\"" + syousai_ichiran_data.ElementAt(29).Trim() + "\",");                           //広さタイプ５
                sr.Write("\"" + syousai_ichiran_data.ElementAt(30).Trim() + "\",");                           //広さタイプ６
                sr.Write("\"" + syousai_ichiran_data.ElementAt(31).Trim() + "\",");                           //広さタイプ７
                // Cells 32 to 44 run in unbroken order. Cell 33 has no label but still takes its
                // own column.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(32).Trim() + "\",");                           //築年月
                sr.Write("\"" + syousai_ichiran_data.ElementAt(33).Trim() + "\",");
                sr.Write("\"" + syousai_ichiran_data.ElementAt(34).Trim() + "\",");                           //建物名
                sr.Write("\"" + syousai_ichiran_data.ElementAt(35).Trim() + "\",");                           //貸主コード
                sr.Write("\"" + syousai_ichiran_data.ElementAt(36).Trim() + "\",");                           //貸主氏名
                sr.Write("\"" + syousai_ichiran_data.ElementAt(37).Trim() + "\",");                           //契約期間
                sr.Write("\"" + syousai_ichiran_data.ElementAt(38).Trim() + "\",");                           //契約期間備考
                sr.Write("\"" + syousai_ichiran_data.ElementAt(39).Trim() + "\",");                           //ペット飼育相談
                sr.Write("\"" + syousai_ichiran_data.ElementAt(40).Trim() + "\",");                           //取引態様
                sr.Write("\"" + syousai_ichiran_data.ElementAt(41).Trim() + "\",");                           //取引態様備考
                sr.Write("\"" + syousai_ichiran_data.ElementAt(42).Trim() + "\",");                           //色分け
                sr.Write("\"" + syousai_ichiran_data.ElementAt(43).Trim() + "\",");                           //入居時期
                sr.Write("\"" + syousai_ichiran_data.ElementAt(44).Trim() + "\",");                           //入居時期月日
                // Two blanks, the first unlabeled, separate cell 44 from cell 45.
                sr.Write("\"\",");
                sr.Write("\"\",");                                                                            //備考・地目付属コード名称
                sr.Write("\"" + syousai_ichiran_data.ElementAt(45).Trim() + "\",");                           //備考・地目
                // The same two-blank pattern appears again, this time between cell 45 and cell 46.
                sr.Write("\"\",");
                sr.Write("\"\",");                                                                            //建物－マンション管理人宿直備考・階数付属コード名称
                sr.Write("\"" + syousai_ichiran_data.ElementAt(46).Trim() + "\",");                           //建物－マンション管理人備考・階数
                // Cell 47 is the last cell before a run of nine blanks that ends at cell 48.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(47).Trim() + "\",");                           //建物－マンション・地下
                // Nine blank columns start here. Cells 48 and 49 sit right after them and read on
                // in order.
                sr.Write("\"\",");                                                                            //建物－マンション・地上
                sr.Write("\"\",");                                                                            //建物－マンション・部屋のある階
                sr.Write("\"\",");                                                                            //建物－マンション・建物全体の階数階
                sr.Write("\"\",");                                                                            //建物－マンション・地階
                sr.Write("\"\",");                                                                            //建物－マンション・階建て
                sr.Write("\"\",");                                                                            //建物－マンション・建物上部専有面積
                sr.Write("\"\",");                                                                            //建物－マンション・建物地下階専有面積
                sr.Write("\"\",");                                                                            //建物－駐車場・敷地外保管場所１
                sr.Write("\"\",");                                                                            //建物－駐車場・敷地外保管場所２
                // Cells 48 and 49 are the last cells read before the longest stretch of blanks in
                // the first half of the record.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(48).Trim() + "\",");                           //照明
                sr.Write("\"" + syousai_ichiran_data.ElementAt(49).Trim() + "\",");                           //ガステレビ
                // Twelve labeled blanks start here. Together with the seven unlabeled ones after
                // them, they make nineteen blank columns in a row between cell 49 and cell 50.
                sr.Write("\"\",");                                                                            //敷地面積
                sr.Write("\"\",");                                                                            //借地料
                sr.Write("\"\",");                                                                            //コンビニＦｒ
                sr.Write("\"\",");                                                                            //建物－一戸建て
                sr.Write("\"\",");                                                                            //保険相談
                sr.Write("\"\",");                                                                            //建物－一戸建て・延べ床面積
                sr.Write("\"\",");                                                                            //建物－一戸建て・１階床面積
                sr.Write("\"\",");                                                                            //建物－一戸建て・２階床面積
                sr.Write("\"\",");                                                                            //建物－一戸建て・３階床面積
                sr.Write("\"\",");                                                                            //建物－一戸建て・地下
                sr.Write("\"\",");                                                                            //都心２５ｋｍ
                sr.Write("\"\",");                                                                            //最寄－駅から徒歩
                // Seven unlabeled blank columns come before the zoning field. Their count fixes
                // where cell 50 lands.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Cell 50 is the first cell read after the nineteen blanks.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(50).Trim() + "\",");                           //用途地域付属コード名称
                // Two blanks separate cell 50 from cell 51.
                sr.Write("\"\",");                                                                            //土地権利
                sr.Write("\"\",");                                                                            //設備・床下収納
                // Cell 51 stands between two blank runs. The six blanks after it all hold columns
                // ahead of cell 52.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(51).Trim() + "\",");                           //設備－エアコン付属コード名称
                // Six blanks in a row start here and end before cell 52.
                sr.Write("\"\",");                                                                            //設備－エレベータ
                sr.Write("\"\",");                                                                            //間取２・面積
                sr.Write("\"\",");                                                                            //間取３・面積
                sr.Write("\"\",");                                                                            //間取４・面積
                sr.Write("\"\",");                                                                            //建物－ペット飼育の相談備考
                sr.Write("\"\",");                                                                            //単位
                // Cells 52 to 54 fill three consecutive columns.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(52).Trim() + "\",");                           //台所
                sr.Write("\"" + syousai_ichiran_data.ElementAt(53).Trim() + "\",");                           //冷蔵庫
                sr.Write("\"" + syousai_ichiran_data.ElementAt(54).Trim() + "\",");                           //設備－その他の施設付属コード名称
                // A single blank separates cell 54 from cell 55.
                sr.Write("\"\",");                                                                            //用途地域備考
                // Cells 55 to 58 continue in order.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(55).Trim() + "\",");                           //設備－その他設備付属コード名称
                sr.Write("\"" + syousai_ichiran_data.ElementAt(56).Trim() + "\",");                           //設備・その他設備
                sr.Write("\"" + syousai_ichiran_data.ElementAt(57).Trim() + "\",");                           //設備－洋室付属コード名称
                sr.Write("\"" + syousai_ichiran_data.ElementAt(58).Trim() + "\",");                           //バルコニー・広縁
                // One blank separates cell 58 from cell 59.
                sr.Write("\"\",");                                                                            //その他建物のある階数階
                // Cells 59 to 65 run without a gap. The order of the labels is no guide to cell
                // order; only the position of each write counts.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(59).Trim() + "\",");                           //建物－一戸建て階建て
                sr.Write("\"" + syousai_ichiran_data.ElementAt(60).Trim() + "\",");                           //バイク置場
                sr.Write("\"" + syousai_ichiran_data.ElementAt(61).Trim() + "\",");                           //物件－南側斜線制限
                sr.Write("\"" + syousai_ichiran_data.ElementAt(62).Trim() + "\",");                           //物件－セットバック
                sr.Write("\"" + syousai_ichiran_data.ElementAt(63).Trim() + "\",");                           //物件－防火地域付属コード名称
                sr.Write("\"" + syousai_ichiran_data.ElementAt(64).Trim() + "\",");                           //物件－都道３０
                sr.Write("\"" + syousai_ichiran_data.ElementAt(65).Trim() + "\",");                           //物件－接面道路４
                // An unlabeled blank between cell 65 and cell 66 shifts cells 66 and 67 one column
                // to the right.
                sr.Write("\"\",");
                sr.Write("\"" + syousai_ichiran_data.ElementAt(66).Trim() + "\",");                           //物件－接面道路２
                sr.Write("\"" + syousai_ichiran_data.ElementAt(67).Trim() + "\",");                           //物件－都道２
                // Seventeen blanks in a row start here: ten labeled, then seven unlabeled. Cell 68
                // is the next value read.
                sr.Write("\"\",");                                                                            //物件－接面道路３
                sr.Write("\"\",");                                                                            //物件－接面道路５
                sr.Write("\"\",");                                                                            //物件－都道５７
                sr.Write("\"\",");                                                                            //物件－接面道路６
                sr.Write("\"\",");                                                                            //物件－都道５６
                sr.Write("\"\",");                                                                            //物件－都道４２
                sr.Write("\"\",");                                                                            //物件－都道４６
                sr.Write("\"\",");                                                                            //物件－公法上の規制
                sr.Write("\"\",");                                                                            //物件－都道６
                sr.Write("\"\",");                                                                            //物件－都道７
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Cell 68 sits between two blank runs, with one blank directly after it.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(68).Trim() + "\",");                           //物件－面積（建築基準法）
                // A single blank between cell 68 and cell 69.
                sr.Write("\"\",");                                                                            //物件-土地／宅地－対象
                // Cells 69 to 90 form one unbroken run of twenty-two columns, each read straight
                // after the one before.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(69).Trim() + "\",");                           //物件－都道２４
                sr.Write("\"" + syousai_ichiran_data.ElementAt(70).Trim() + "\",");                           //物件－都道２５
                sr.Write("\"" + syousai_ichiran_data.ElementAt(71).Trim() + "\",");                           //物件－都道３２
                sr.Write("\"" + syousai_ichiran_data.ElementAt(72).Trim() + "\",");                           //物件－都道２３
                sr.Write("\"" + syousai_ichiran_data.ElementAt(73).Trim() + "\",");                           //物件－建築確認
                sr.Write("\"" + syousai_ichiran_data.ElementAt(74).Trim() + "\",");                           //物件－都市／市街化調整－根拠法令区分
                sr.Write("\"" + syousai_ichiran_data.ElementAt(75).Trim() + "\",");                           //物件－建築確認年月
                sr.Write("\"" + syousai_ichiran_data.ElementAt(76).Trim() + "\",");                           //物件－都道２６
                sr.Write("\"" + syousai_ichiran_data.ElementAt(77).Trim() + "\",");                           //物件－都道２７
                sr.Write("\"" + syousai_ichiran_data.ElementAt(78).Trim() + "\",");                           //物件－都道２８
                sr.Write("\"" + syousai_ichiran_data.ElementAt(79).Trim() + "\",");                           //物件－都道２９
                sr.Write("\"" + syousai_ichiran_data.ElementAt(80).Trim() + "\",");                           //物件－都道２２
                sr.Write("\"" + syousai_ichiran_data.ElementAt(81).Trim() + "\",");                           //物件－都道２１
                sr.Write("\"" + syousai_ichiran_data.ElementAt(82).Trim() + "\",");                           //物件－都道２０
                sr.Write("\"" + syousai_ichiran_data.ElementAt(83).Trim() + "\",");                           //都道３１
                sr.Write("\"" + syousai_ichiran_data.ElementAt(84).Trim() + "\",");                          //都道３３
                sr.Write("\"" + syousai_ichiran_data.ElementAt(85).Trim() + "\",");                           //都道３４
                sr.Write("\"" + syousai_ichiran_data.ElementAt(86).Trim() + "\",");                           //都道３５
                sr.Write("\"" + syousai_ichiran_data.ElementAt(87).Trim() + "\",");                           //都道５５
                sr.Write("\"" + syousai_ichiran_data.ElementAt(88).Trim() + "\",");                           //都道５４
                sr.Write("\"" + syousai_ichiran_data.ElementAt(89).Trim() + "\",");                           //都道５３
                // Cell 90 ends that run. Twelve blanks follow, and then reading resumes at cell
                // 91.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(90).Trim() + "\",");                           //専有面積（平方メートル）
                // Twelve blank columns start here, the last one unlabeled.
                sr.Write("\"\",");                                                                            //物件－持分
                sr.Write("\"\",");                                                                            //建築面積
                sr.Write("\"\",");                                                                            //建物面積（方メートル）
                sr.Write("\"\",");                                                                            //建物面積（６メートル道路後退線）（平方メートル）
                sr.Write("\"\",");                                                                            //債権用情報－駐車場賃料持分
                sr.Write("\"\",");                                                                            //債権用情報－当該駐車対象台数
                sr.Write("\"\",");                                                                            //債権用情報－当該駐車賃料
                sr.Write("\"\",");                                                                            //債権用情報－当該駐車賃料消費税
                sr.Write("\"\",");                                                                            //物件－城下町
                sr.Write("\"\",");                                                                            //物件－道路に関する規制
                sr.Write("\"\",");                                                                            //現行法規定
                sr.Write("\"\",");
                // Cells 91 and 92 take two columns between two runs of twelve blanks.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(91).Trim() + "\",");                           //土地面積（平方ｍ）
                sr.Write("\"" + syousai_ichiran_data.ElementAt(92).Trim() + "\",");                           //建物面積
                // Another twelve blanks, the last two unlabeled.
                sr.Write("\"\",");                                                                            //物件－参考／駐車場保管場所備考１
                sr.Write("\"\",");                                                                            //物件－参考／駐車場保管場所備考２
                sr.Write("\"\",");                                                                            //捜－保険種類
                sr.Write("\"\",");                                                                            //捜－受領済情報－適合証明備考
                sr.Write("\"\",");                                                                            //捜－受領済情報－除却証明備考
                sr.Write("\"\",");                                                                            //物件－道路付属コード名称
                sr.Write("\"\",");                                                                            //捜－受領済情報－１（名称）２（番号）
                sr.Write("\"\",");                                                                            //捜－受領済情報－（番号）
                sr.Write("\"\",");                                                                            //捜－受領済情報－（名称）
                sr.Write("\"\",");                                                                            //捜－受領済情報－共用の有無
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Cells 93 to 95 come next, then one blank.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(93).Trim() + "\",");                           //入力者－格付
                sr.Write("\"" + syousai_ichiran_data.ElementAt(94).Trim() + "\",");                           //物件－接面道路１
                sr.Write("\"" + syousai_ichiran_data.ElementAt(95).Trim() + "\",");                           //公法外規制－水道
                // This single blank shifts cell 96 and everything after it one column to the
                // right.
                sr.Write("\"\",");                                                                            //公法外規制－その他付属コード名称
                // Cells 96 to 125 form the longest unbroken run, thirty cells in thirty
                // consecutive columns.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(96).Trim() + "\",");                           //引渡
                sr.Write("\"" + syousai_ichiran_data.ElementAt(97).Trim() + "\",");                           //取引態様コード
                sr.Write("\"" + syousai_ichiran_data.ElementAt(98).Trim() + "\",");                           //不－所在地・市区町名・物件区
                sr.Write("\"" + syousai_ichiran_data.ElementAt(99).Trim() + "\",");                           //沿線駅徒歩１
                sr.Write("\"" + syousai_ichiran_data.ElementAt(100).Trim() + "\",");                          //沿線駅徒歩２
                sr.Write("\"" + syousai_ichiran_data.ElementAt(101).Trim() + "\",");                          //沿線駅徒歩３
                sr.Write("\"" + syousai_ichiran_data.ElementAt(102).Trim() + "\",");                          //執り－物件番号
                sr.Write("\"" + syousai_ichiran_data.ElementAt(103).Trim() + "\",");　　　　　　　　　　      //標準－標準地番号
                sr.Write("\"" + syousai_ichiran_data.ElementAt(104).Trim() + "\",");　　　　　　　　　        //標準－標準地住所
                sr.Write("\"" + syousai_ichiran_data.ElementAt(105).Trim() + "\",");　　　　　　　　　　      //標準－最寄り駅１徒歩
                sr.Write("\"" + syousai_ichiran_data.ElementAt(106).Trim() + "\",");                          //標準－最寄り駅２徒歩
                sr.Write("\"" + syousai_ichiran_data.ElementAt(107).Trim() + "\",");                          //標準－沿線駅の概略距離１・駅のタイプ
                sr.Write("\"" + syousai_ichiran_data.ElementAt(108).Trim() + "\",");                          //標準－沿線駅の概略距離２・駅のタイプ
                sr.Write("\"" + syousai_ichiran_data.ElementAt(109).Trim() + "\",");                          //標準－沿線駅の概略距離３・駅のタイプ
                sr.Write("\"" + syousai_ichiran_data.ElementAt(110).Trim() + "\",");                          //標準－最寄り駅３徒歩
                sr.Write("\"" + syousai_ichiran_data.ElementAt(111).Trim() + "\",");                          //残置P１（工事の実施時期）
                sr.Write("\"" + syousai_ichiran_data.ElementAt(112).Trim() + "\",");                          //残置P３（工事の実施の確約の有無）
                sr.Write("\"" + syousai_ichiran_data.ElementAt(113).Trim() + "\",");                          //間取２残
                sr.Write("\"" + syousai_ichiran_data.ElementAt(114).Trim() + "\",");                          //間取３残
                sr.Write("\"" + syousai_ichiran_data.ElementAt(115).Trim() + "\",");                          //間取４残
                sr.Write("\"" + syousai_ichiran_data.ElementAt(116).Trim() + "\",");                          //間取５残
                sr.Write("\"" + syousai_ichiran_data.ElementAt(117).Trim() + "\",");                          //接面道路３残
                sr.Write("\"" + syousai_ichiran_data.ElementAt(118).Trim() + "\",");                          //接面道路４残
                sr.Write("\"" + syousai_ichiran_data.ElementAt(119).Trim() + "\",");                          //接面道路６残
                sr.Write("\"" + syousai_ichiran_data.ElementAt(120).Trim() + "\",");                          //物件－都道５７
                sr.Write("\"" + syousai_ichiran_data.ElementAt(121).Trim() + "\",");                          //物件－都道５８
                sr.Write("\"" + syousai_ichiran_data.ElementAt(122).Trim() + "\",");                          //物件－都道５９
                sr.Write("\"" + syousai_ichiran_data.ElementAt(123).Trim() + "\",");                          //物件－都道６０
                sr.Write("\"" + syousai_ichiran_data.ElementAt(124).Trim() + "\",");                          //物件－都道６１
                sr.Write("\"" + syousai_ichiran_data.ElementAt(125).Trim() + "\",");                          //物件－都道６２
                // Eleven blank columns start here and end before cell 126.
                sr.Write("\"\",");                                                                            //都道３３３
                sr.Write("\"\",");                                                                            //都道３３４
                sr.Write("\"\",");                                                                            //都道３３５
                sr.Write("\"\",");                                                                            //都道３３６
                sr.Write("\"\",");                                                                            //都道３３７
                sr.Write("\"\",");                                                                            //都道３３８
                sr.Write("\"\",");                                                                            //都道３３９
                sr.Write("\"\",");                                                                            //都道３４０
                sr.Write("\"\",");                                                                            //都道３４１
                sr.Write("\"\",");                                                                            //都道３４２
                sr.Write("\"\",");                                                                            //都道３４３
                // Cell 126 is the only cell passed through henkan_hukusuu_space. By then its
                // quotes are already doubled and its edges trimmed. The helper's result goes into
                // the field with no further trim or quote handling, so it is written exactly as
                // henkan_hukusuu_space returns it.
                sr.Write("\"" + henkan_hukusuu_space(syousai_ichiran_data.ElementAt(126).Trim()) + "\",");   //概算修繕積立金
                // Cell 127 has no label but still takes its own column between cell 126 and cell
                // 128.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(127).Trim() + "\",");
                // Cells 128 to 151 continue in order with no blanks between them.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(128).Trim() + "\",");                          //見晴条件
                sr.Write("\"" + syousai_ichiran_data.ElementAt(129).Trim() + "\",");                          //見晴条件備考
                sr.Write("\"" + syousai_ichiran_data.ElementAt(130).Trim() + "\",");                          //他主体による工事の状況
                sr.Write("\"" + syousai_ichiran_data.ElementAt(131).Trim() + "\",");                          //他主体による工事の状況備考
                sr.Write("\"" + syousai_ichiran_data.ElementAt(132).Trim() + "\",");                          //備考転置
                sr.Write("\"" + syousai_ichiran_data.ElementAt(133).Trim() + "\",");                          //物件－都道４８
                sr.Write("\"" + syousai_ichiran_data.ElementAt(134).Trim() + "\",");                          //物件－接面道路
                sr.Write("\"" + syousai_ichiran_data.ElementAt(135).Trim() + "\",");                          //接面道路２残
                sr.Write("\"" + syousai_ichiran_data.ElementAt(136).Trim() + "\",");                          //削除希望日
                sr.Write("\"" + syousai_ichiran_data.ElementAt(137).Trim() + "\",");                          //届出年月
                sr.Write("\"" + syousai_ichiran_data.ElementAt(138).Trim() + "\",");                          //届出番号
                sr.Write("\"" + syousai_ichiran_data.ElementAt(139).Trim() + "\",");                          //整理番号
                sr.Write("\"" + syousai_ichiran_data.ElementAt(140).Trim() + "\",");                          //システム利用者業者番号
                sr.Write("\"" + syousai_ichiran_data.ElementAt(141).Trim() + "\",");                          //システム利用者TEL
                sr.Write("\"" + syousai_ichiran_data.ElementAt(142).Trim() + "\",");                          //システム利用者名
                sr.Write("\"" + syousai_ichiran_data.ElementAt(143).Trim() + "\",");                          //入力者TEL
                sr.Write("\"" + syousai_ichiran_data.ElementAt(144).Trim() + "\",");                          //問合せ者TEL
                sr.Write("\"" + syousai_ichiran_data.ElementAt(145).Trim() + "\",");                          //問合せ者名
                sr.Write("\"" + syousai_ichiran_data.ElementAt(146).Trim() + "\",");                          //問合せ者名カナ
                sr.Write("\"" + syousai_ichiran_data.ElementAt(147).Trim() + "\",");                          //問合せ者商号・社名
                sr.Write("\"" + syousai_ichiran_data.ElementAt(148).Trim() + "\",");                          //入力者・商号
                sr.Write("\"" + syousai_ichiran_data.ElementAt(149).Trim() + "\",");                          //入力者名
                sr.Write("\"" + syousai_ichiran_data.ElementAt(150).Trim() + "\",");                          //貸主TEL
                sr.Write("\"" + syousai_ichiran_data.ElementAt(151).Trim() + "\",");                          //貸主住所
                // Three cells join into one field with no separator. If cells 152, 153 and 154
                // trim to A, B and C, the field is "ABC". This write reads three cells but takes
                // only one column.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(152).Trim() + syousai_ichiran_data.ElementAt(153).Trim() + syousai_ichiran_data.ElementAt(154).Trim() + "\",");                          //貸主の代理／管理の代行－商号（住所）
                // Reading resumes at cell 155, two past where one cell per column would put it,
                // because the field above used three cells.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(155).Trim() + "\",");                          //家賃・転借料
                sr.Write("\"" + syousai_ichiran_data.ElementAt(156).Trim() + "\",");                          //管理費・共益費(一括表記含む)
                sr.Write("\"" + syousai_ichiran_data.ElementAt(157).Trim() + "\",");                          //消費税
                sr.Write("\"" + syousai_ichiran_data.ElementAt(158).Trim() + "\",");                          //鉄道沿線情報
                sr.Write("\"" + syousai_ichiran_data.ElementAt(159).Trim() + "\",");                          //見晴
                sr.Write("\"" + syousai_ichiran_data.ElementAt(160).Trim() + "\",");                          //他主体による工事
                sr.Write("\"" + syousai_ichiran_data.ElementAt(161).Trim() + "\",");                          //接面道路
                sr.Write("\"" + syousai_ichiran_data.ElementAt(162).Trim() + "\",");                          //削除希望日
                sr.Write("\"" + syousai_ichiran_data.ElementAt(163).Trim() + "\",");                          //報酬額
                sr.Write("\"" + syousai_ichiran_data.ElementAt(164).Trim() + "\",");                          //報酬区分
                // This blank form gives exactly the same pair of quotes and comma as the shorter
                // blank form used earlier. The two spellings are interchangeable.
                sr.Write("\"" + "" + "\",");                                                                  //間取図１－項目１
                sr.Write("\"" + "" + "\",");                                                                  //間取図１－項目２
                sr.Write("\"" + "" + "\",");                                                                  //間取図２－項目１
                // Cells 165 to 170 fill six consecutive columns after three blanks.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(165).Trim() + "\",");                          //登録パターン
                sr.Write("\"" + syousai_ichiran_data.ElementAt(166).Trim() + "\",");                          //平置
                sr.Write("\"" + syousai_ichiran_data.ElementAt(167).Trim() + "\",");                          //機械式番
                sr.Write("\"" + syousai_ichiran_data.ElementAt(168).Trim() + "\",");                          //機械式高
                sr.Write("\"" + syousai_ichiran_data.ElementAt(169).Trim() + "\",");                          //間取センチ１
                sr.Write("\"" + syousai_ichiran_data.ElementAt(170).Trim() + "\",");                          //間取センチ２
                // One blank between cell 170 and cell 171.
                sr.Write("\"" + "" + "\",");                                                                  //機械式付属コード名称
                // Cells 171 to 181 run in order.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(171).Trim() + "\",");                          //物件４－擁壁情報
                sr.Write("\"" + syousai_ichiran_data.ElementAt(172).Trim() + "\",");                          //物件４－区域区分
                sr.Write("\"" + syousai_ichiran_data.ElementAt(173).Trim() + "\",");                          //項目（物４・がけ）条例指定年月日
                sr.Write("\"" + syousai_ichiran_data.ElementAt(174).Trim() + "\",");                          //項目（物４・がけ）条例指定番号
                sr.Write("\"" + syousai_ichiran_data.ElementAt(175).Trim() + "\",");                          //項目（物４・地すべり）条例指定年月日
                sr.Write("\"" + syousai_ichiran_data.ElementAt(176).Trim() + "\",");                          //項目（物４・地すべり）条例指定番号
                sr.Write("\"" + syousai_ichiran_data.ElementAt(177).Trim() + "\",");                          //項目（物４・急傾斜）条例指定年月日
                sr.Write("\"" + syousai_ichiran_data.ElementAt(178).Trim() + "\",");                          //項目（物４・急傾斜）条例指定番号
                sr.Write("\"" + syousai_ichiran_data.ElementAt(179).Trim() + "\",");                          //管理費・共益費備考(一括表記含む)
                sr.Write("\"" + syousai_ichiran_data.ElementAt(180).Trim() + "\",");                          //物件－定期借地
                sr.Write("\"" + syousai_ichiran_data.ElementAt(181).Trim() + "\",");                          //物件－定期借地期限
                // A single blank separates cell 181 from cell 182.
                sr.Write("\"" + "" + "\",");                                                                  //事務所
                // Cells 182 to 185 fill four columns in a row.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(182).Trim() + "\",");                          //横全長
                sr.Write("\"" + syousai_ichiran_data.ElementAt(183).Trim() + "\",");                          //横有効長
                sr.Write("\"" + syousai_ichiran_data.ElementAt(184).Trim() + "\",");                          //奥行
                sr.Write("\"" + syousai_ichiran_data.ElementAt(185).Trim() + "\",");                          //天井有効高
                // Four blanks in a row start here and end before cell 186.
                sr.Write("\"" + "" + "\",");                                                                  //シアタールーム
                sr.Write("\"" + "" + "\",");                                                                  //保証会社利用
                sr.Write("\"" + "" + "\",");                                                                  //火災保険充足
                sr.Write("\"" + "" + "\",");                                                                  //地震保険充足
                // Cells 186 to 189 follow in order, then two blanks.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(186).Trim() + "\",");                          //ドアｔｏドア問合せ先
                sr.Write("\"" + syousai_ichiran_data.ElementAt(187).Trim() + "\",");                          //間取　広さ調整
                sr.Write("\"" + syousai_ichiran_data.ElementAt(188).Trim() + "\",");                          //間取り１　　広さ調整
                sr.Write("\"" + syousai_ichiran_data.ElementAt(189).Trim() + "\",");                          //間取り２　　広さ調整
                // Two blanks between cell 189 and cell 190.
                sr.Write("\"" + "" + "\",");                                                                  //間取り３　　広さ調整
                sr.Write("\"" + "" + "\",");                                                                  //間取り４　　広さ調整
                // Cells 190 and 191 sit between two pairs of blanks.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(190).Trim() + "\",");                          //借入可能額
                sr.Write("\"" + syousai_ichiran_data.ElementAt(191).Trim() + "\",");                          //借入可能条件
                // Two more blanks come before cell 192.
                sr.Write("\"" + "" + "\",");                                                                  //シアタールーム備考
                sr.Write("\"" + "" + "\",");                                                                  //条件物件面積
                // Cells 192 to 197 fill six consecutive columns.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(192).Trim() + "\",");                          //特徴コメント
                sr.Write("\"" + syousai_ichiran_data.ElementAt(193).Trim() + "\",");                          //スタッフ一言コメント
                sr.Write("\"" + syousai_ichiran_data.ElementAt(194).Trim() + "\",");                          //リノベーション備考
                sr.Write("\"" + syousai_ichiran_data.ElementAt(195).Trim() + "\",");                          //リノベーション施工会社名称
                sr.Write("\"" + syousai_ichiran_data.ElementAt(196).Trim() + "\",");                          //リノベーション施工会社・部署
                sr.Write("\"" + syousai_ichiran_data.ElementAt(197).Trim() + "\",");                          //リノベーション施工会社・担当
                // Two blanks separate cell 197 from cell 198.
                sr.Write("\"" + "" + "\",");                                                                  //間取図３－項目１
                sr.Write("\"" + "" + "\",");                                                                  //間取図４－項目１
                // Cells 198 to 201 continue in order.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(198).Trim() + "\",");                          //間取り１・専有面積
                sr.Write("\"" + syousai_ichiran_data.ElementAt(199).Trim() + "\",");                          //間取り２・専有面積
                sr.Write("\"" + syousai_ichiran_data.ElementAt(200).Trim() + "\",");                          //間取り３・専有面積
                sr.Write("\"" + syousai_ichiran_data.ElementAt(201).Trim() + "\",");                          //間取り４・専有面積
                // Three blanks start here, then reading resumes at cell 202.
                sr.Write("\"" + "" + "\",");                                                                  //間取り５・専有面積
                sr.Write("\"" + "" + "\",");                                                                  //間取り６・専有面積
                sr.Write("\"" + "" + "\",");                                                                  //間取り７・専有面積
                // Cells 202 to 204 are written in ascending cell order, whatever order their
                // labels suggest.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(202).Trim() + "\",");                          //物件－農地面積３
                sr.Write("\"" + syousai_ichiran_data.ElementAt(203).Trim() + "\",");                          //物件－農地面積２
                sr.Write("\"" + syousai_ichiran_data.ElementAt(204).Trim() + "\",");                          //物件－農地面積１
                // Two blanks, the second unlabeled, come before cell 205.
                sr.Write("\"" + "" + "\",");                                                                  //設備－面付属コード名称
                sr.Write("\"\",");
                // Cells 205 to 215 form one unbroken run of eleven columns.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(205).Trim() + "\",");                          //家賃・借地料
                sr.Write("\"" + syousai_ichiran_data.ElementAt(206).Trim() + "\",");                          //家賃・借地料のうち家賃
                sr.Write("\"" + syousai_ichiran_data.ElementAt(207).Trim() + "\",");                          //家賃・借地料のうち駐車場賃料
                sr.Write("\"" + syousai_ichiran_data.ElementAt(208).Trim() + "\",");                          //管理費・共益費
                sr.Write("\"" + syousai_ichiran_data.ElementAt(209).Trim() + "\",");                          //送料負担
                sr.Write("\"" + syousai_ichiran_data.ElementAt(210).Trim() + "\",");                          //家賃・借地料・消費税
                sr.Write("\"" + syousai_ichiran_data.ElementAt(211).Trim() + "\",");                          //管理費・共益費・消費税
                sr.Write("\"" + syousai_ichiran_data.ElementAt(212).Trim() + "\",");                          //計測単位
                sr.Write("\"" + syousai_ichiran_data.ElementAt(213).Trim() + "\",");                          //空港－敷地面積
                sr.Write("\"" + syousai_ichiran_data.ElementAt(214).Trim() + "\",");                          //看板表示敷地面積
                sr.Write("\"" + syousai_ichiran_data.ElementAt(215).Trim() + "\",");　　　　　　　　　        //自動－自動面積
                // A single blank between cell 215 and cell 216.
                sr.Write("\"" + "" + "\",");                                                                  //備考・リノベーション付属フラグ
                // Cells 216 and 217 are the last values read. Index 217 is the highest used
                // anywhere, so a page must yield at least 218 matching cells or ElementAt throws
                // and the method returns false. Any cells past 217 are ignored.
                sr.Write("\"" + syousai_ichiran_data.ElementAt(216).Trim() + "\",");                          //貸主メールアドレス
                sr.Write("\"" + syousai_ichiran_data.ElementAt(217).Trim() + "\",");                          //項目（物４・津波）条例指定番号

                // Reached only when every write has succeeded. The method writes 353 fields in
                // all: 212 from cells and 141 blanks. It writes no line terminator, so the record
                // ends in a comma and is still open in the stream when this returns.
                return true;
            } catch {
                // The bare catch discards the exception itself, so the caller sees only false.
                // Nothing tells it which cell or which write failed.
                return false;
            }
        }

    }
}
