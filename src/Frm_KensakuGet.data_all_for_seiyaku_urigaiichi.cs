/*
 * Turns one parsed property-detail page into a single CSV row. A LINQ to XML query collects the
 * text of table cells that have class reinsBackColor or reinsBackColor1. Only cells inside a
 * TableSubCategoryDetail table that sits within a "condtionBox TableSubCategory" table are
 * collected. The method then writes 353 quoted, comma-terminated fields to the supplied
 * StreamWriter. Each field is one cell picked by its position in that sequence, a join of several
 * cells, or a fixed empty string that only holds a column place. The ns field, shared with the
 * rest of the partial class, supplies the XML namespace for element names, and the returned bool
 * says whether every write ran.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml.Linq;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet
    {
        // 詳細画面からデータを取得して出力
        private bool get_bukken_syousai_data_all_for_seiyaku_urigaiichi(StreamWriter sr, XDocument xmldoc)
        {
            // Stays false unless control reaches the last statement of the try block.
            bool result = false;
            // The query and all 353 writes share this one try, so the first failing cell index
            // stops all further output.
            try
            {
                // Cells are collected in document order: each matching outer table, then each
                // matching inner table inside it, then each td inside that. Index n is therefore
                // the n-th qualifying cell across the whole page. Class values are trimmed and
                // then compared exactly, so a class listing the names in another order or adding a
                // third name is skipped. d.Value joins all text below the td, and quotes are
                // doubled here, so 4"B becomes 4""B and stays one CSV field once wrapped in
                // quotes.
                var data = from e in xmldoc.Descendants(ns + "table")
                      where (e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory")  // 指定の物件属性
                      from m in e.Descendants(ns + "table")
                      where (m.Attribute("class") != null && m.Attribute("class").Value.Trim() == "TableSubCategoryDetail")  // 指定の項目名称
                      from d in m.Descendants(ns + "td")
                      where (d.Attribute("class") != null && d.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" && d.Attribute("class").Value.Trim() != "tdHeight1" &&
                              (d.Attribute("class").Value.Trim() == "reinsBackColor" || d.Attribute("class").Value.Trim() == "reinsBackColor1")) // 必要以外の属性は削除
                      select d.Value.Replace("\"", "\"\"");

                // data is a deferred query, so each ElementAt call re-runs it from the start and
                // walks to the given index. Trim after quote-doubling removes only outer
                // whitespace and leaves doubled quotes intact. Every write wraps one value in
                // quotes and ends it with a comma, so a value's column is set purely by how many
                // writes come before it.
                sr.Write("\"" + data.ElementAt(0).Trim() + "\",");     //全物番 ()
                sr.Write("\"" + data.ElementAt(1).Trim() + "\",");     //物都道 ()
                sr.Write("\"" + data.ElementAt(2).Trim() + "\",");     //物市区 ()
                sr.Write("\"" + data.ElementAt(3).Trim() + "\",");     //物町域 ()
                // An empty column consumes no cell, so cell numbering continues with 4 on the next
                // line. Adding or deleting any such write shifts every later column in the row.
                sr.Write("\"" + "" + "\",");    //物丁目 ()
                sr.Write("\"" + data.ElementAt(4).Trim() + "\",");     //物小字 ()
                sr.Write("\"" + data.ElementAt(5).Trim() + "\",");     //物地番 ()
                sr.Write("\"" + "" + "\",");    //物地番親 ()
                sr.Write("\"" + "" + "\",");    //物地番子 ()
                sr.Write("\"" + "" + "\",");    //住居１ ()
                sr.Write("\"" + "" + "\",");    //住居２ ()
                sr.Write("\"" + "" + "\",");    //住居３ ()
                // 物沿線１ and 物沿線２ take cells 6 and 7; the two empty fields after them use no cell,
                // so cell 8 follows directly.
                sr.Write("\"" + data.ElementAt(6).Trim() + "\",");     //物沿線１ ()
                sr.Write("\"" + data.ElementAt(7).Trim() + "\",");     //物沿線２ ()
                sr.Write("\"" + "" + "\",");    //沿線不明
                sr.Write("\"" + "" + "\",");    //源泉区分
                // Of the five numbered 物駅/物駅距 pairs, only the first takes cells, 8 and 9; the
                // other four pairs are written as empty quoted fields.
                sr.Write("\"" + data.ElementAt(8).Trim() + "\",");     //物駅-1 ()
                sr.Write("\"" + data.ElementAt(9).Trim() + "\",");     //物駅距-1 ()
                sr.Write("\"" + "" + "\",");    //物駅-2
                sr.Write("\"" + "" + "\",");    //物駅距-2
                sr.Write("\"" + "" + "\",");    //物駅-3
                sr.Write("\"" + "" + "\",");    //物駅距-3
                sr.Write("\"" + "" + "\",");    //物駅-4
                sr.Write("\"" + "" + "\",");    //物駅距-4
                sr.Write("\"" + "" + "\",");    //物駅-5
                sr.Write("\"" + "" + "\",");    //物駅距-5
                sr.Write("\"" + "" + "\",");    //棟成績
                sr.Write("\"" + "" + "\",");    //物速度上下
                sr.Write("\"" + "" + "\",");    //物速度
                sr.Write("\"" + "" + "\",");    //物特件"/>
                sr.Write("\"" + "" + "\",");    //物用地"/>
                sr.Write("\"" + "" + "\",");    //物用状況"/>
                sr.Write("\"" + "" + "\",");    //物最近交通"/>
                sr.Write("\"" + "" + "\",");    //物地形"/>
                sr.Write("\"" + "" + "\",");    //物接面方向"/>
                sr.Write("\"" + "" + "\",");    //物接道間口"/>
                // Thirty unlabelled empty fields start here. Nothing is read for them, but their
                // count alone decides which column cell 10 lands in.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cell 10 is read right after cell 9 in the page sequence, even though 48 output
                // columns separate the two.
                sr.Write("\"" + data.ElementAt(10).Trim() + "\",");    //物接方1"/>
                sr.Write("\"" + "" + "\",");    //物接方向2"/>
                sr.Write("\"" + "" + "\",");    //物接間口2"/>
                sr.Write("\"" + "" + "\",");    //物接道状態2"/>
                sr.Write("\"" + "" + "\",");    //物接道方位2"/>
                sr.Write("\"" + "" + "\",");    //物接方向3"/>
                sr.Write("\"" + "" + "\",");    //物接間口3"/>
                sr.Write("\"" + "" + "\",");    //物接道状態3"/>
                sr.Write("\"" + "" + "\",");    //物接道方位3"/>
                sr.Write("\"" + "" + "\",");    //物接方向4"/>
                sr.Write("\"" + "" + "\",");    //物接間口4"/>
                sr.Write("\"" + "" + "\",");    //物接道状態4"/>
                sr.Write("\"" + "" + "\",");    //物接道方位4"/>
                // Cells 11, 12 and 13 go to three consecutive 物道路０ columns, after twelve empty 物接
                // fields that use no cell.
                sr.Write("\"" + data.ElementAt(11).Trim() + "\",");    //物道路0（種目）"/>
                sr.Write("\"" + data.ElementAt(12).Trim() + "\",");    //物道路０（構造）"/>
                sr.Write("\"" + data.ElementAt(13).Trim() + "\",");    //物道路０（幅員）"/>
                // Six consecutive cells, 14 to 19, are trimmed separately and concatenated with no
                // separator into one field. For example, cells "A", "B", "", "C", "", "D" give
                // "ABCD". A page with fewer than twenty qualifying cells has failed by this line
                // at the latest.
                sr.Write("\"" + data.ElementAt(14).Trim() + data.ElementAt(15).Trim() + data.ElementAt(16).Trim() + data.ElementAt(17).Trim() + data.ElementAt(18).Trim() + data.ElementAt(19).Trim() + "\",");    //物道路０(前道区長）"/>
                sr.Write("\"" + "" + "\",");    //物道路０
                sr.Write("\"" + "" + "\",");    //物道路２
                sr.Write("\"" + "" + "\",");    //物道路３
                sr.Write("\"" + "" + "\",");    //物道路４
                sr.Write("\"" + "" + "\",");    //物道旅０（私道１）
                sr.Write("\"" + "" + "\",");    //物道旅０（私道２）
                sr.Write("\"" + "" + "\",");    //物道旅０（私道３）
                sr.Write("\"" + "" + "\",");    //物道旅０（私道４）
                sr.Write("\"" + "" + "\",");    //物道才６（幅員）
                sr.Write("\"" + "" + "\",");    //物道才６（区長）
                sr.Write("\"" + "" + "\",");    //物道才６（所在）
                sr.Write("\"" + "" + "\",");    //物道才６（私道１）
                sr.Write("\"" + "" + "\",");    //物道才６（私道２）
                sr.Write("\"" + "" + "\",");    //物道才６（私道３）
                sr.Write("\"" + "" + "\",");    //物道才６（私道４）
                // Three unlabelled empty fields keep the 物道路１８ value in its fixed column.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 20, 21 and 22 are spread over the next few columns with empty fields
                // between them, so those empty writes decide where each of these cells ends up.
                sr.Write("\"" + data.ElementAt(20).Trim() + "\",");    //物道路１８（仕様）
                sr.Write("\"" + "" + "\",");    //物道才８
                sr.Write("\"" + "" + "\",");    //物道路１９（幅員）
                sr.Write("\"" + data.ElementAt(21).Trim() + "\",");    //物道才９（区長）
                sr.Write("\"" + "" + "\",");    //物道才９
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + data.ElementAt(22).Trim() + "\",");    //物道路１０（仕様）
                sr.Write("\"" + "" + "\",");    //物道才２０
                // Cells 23 to 27 fill five consecutive columns; the 私道３持分 column after them is
                // written empty.
                sr.Write("\"" + data.ElementAt(23).Trim() + "\",");    //物道路２１（幅員）
                sr.Write("\"" + data.ElementAt(24).Trim() + "\",");    //物道路２２（区長）
                sr.Write("\"" + data.ElementAt(25).Trim() + "\",");    //物道路２３（所在）
                sr.Write("\"" + data.ElementAt(26).Trim() + "\",");    //物道物２４（私道１持分）
                sr.Write("\"" + data.ElementAt(27).Trim() + "\",");    //物道路２５（私道２持分）
                sr.Write("\"" + "" + "\",");    //物道路２６（私道３持分）
                sr.Write("\"" + data.ElementAt(28).Trim() + "\",");    //物地積１
                sr.Write("\"" + data.ElementAt(29).Trim() + "\",");    //物地積２
                sr.Write("\"" + data.ElementAt(30).Trim() + "\",");    //物地測
                sr.Write("\"" + data.ElementAt(31).Trim() + "\",");    //物建蔽率
                // 物容積率 is written empty without skipping a cell, so cell 31 goes to 物建蔽率 above and
                // cell 32 goes to 物用途区域 below.
                sr.Write("\"" + "" + "\",");    //物容積率
                // Cells 32 to 38 go one for one into the 物用途 and 物地目 columns.
                sr.Write("\"" + data.ElementAt(32).Trim() + "\",");    //物用途区域
                sr.Write("\"" + data.ElementAt(33).Trim() + "\",");    //物用途地域２
                sr.Write("\"" + data.ElementAt(34).Trim() + "\",");    //物用途地域３
                sr.Write("\"" + data.ElementAt(35).Trim() + "\",");    //物用途地域４
                sr.Write("\"" + data.ElementAt(36).Trim() + "\",");    //物用途地域５
                sr.Write("\"" + data.ElementAt(37).Trim() + "\",");    //物用途追加説明
                sr.Write("\"" + data.ElementAt(38).Trim() + "\",");    //物地目
                sr.Write("\"" + "" + "\",");    //物私道負担
                sr.Write("\"" + data.ElementAt(39).Trim() + "\",");    //物私道面積
                sr.Write("\"" + data.ElementAt(40).Trim() + "\",");    //物他交通
                sr.Write("\"" + "" + "\",");    //物現在の利用状況
                sr.Write("\"" + "" + "\",");    //物国立法区域
                sr.Write("\"" + "" + "\",");    //物市街地再開発（市街地開発事業）
                sr.Write("\"" + "" + "\",");    //物土地区回整理
                sr.Write("\"" + "" + "\",");    //物防火
                sr.Write("\"" + "" + "\",");    //物準防火
                sr.Write("\"" + "" + "\",");    //物建蔽兼屔
                sr.Write("\"" + "" + "\",");    //物高保険
                sr.Write("\"" + "" + "\",");    //物区域不明
                sr.Write("\"" + "" + "\",");    //物三低
                sr.Write("\"" + "" + "\",");    //物市計る
                sr.Write("\"" + "" + "\",");    //物区計る
                sr.Write("\"" + "" + "\",");    //物区計海
                sr.Write("\"" + "" + "\",");    //物開計外
                sr.Write("\"" + "" + "\",");    //物区域外
                sr.Write("\"" + "" + "\",");    //物保安林
                sr.Write("\"" + "" + "\",");    //物地区計画
                // Twenty-two unlabelled empty fields follow; their count fixes the column of every
                // later value in the row.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Reading resumes with cell 41, the one after 物他交通's cell 40, because the empty
                // block above consumed no cells.
                sr.Write("\"" + data.ElementAt(41).Trim() + "\",");    //物都計
                sr.Write("\"" + data.ElementAt(42).Trim() + "\",");    //物一中専
                sr.Write("\"" + "" + "\",");    //物緑条例
                sr.Write("\"" + data.ElementAt(43).Trim() + "\",");    //物条事前協議
                sr.Write("\"" + data.ElementAt(44).Trim() + "\",");    //物不動産純所得
                sr.Write("\"" + data.ElementAt(45).Trim() + "\",");    //物総面積
                sr.Write("\"" + data.ElementAt(46).Trim() + "\",");    //物土売買予定価額
                sr.Write("\"" + data.ElementAt(47).Trim() + "\",");    //物駐車台数
                sr.Write("\"" + data.ElementAt(48).Trim() + "\",");    //物駐輪台数
                sr.Write("\"" + data.ElementAt(49).Trim() + "\",");    //物自転車置場
                sr.Write("\"" + data.ElementAt(50).Trim() + "\",");    //物母子生年
                sr.Write("\"" + data.ElementAt(51).Trim() + "\",");    //物代課値日
                sr.Write("\"" + data.ElementAt(52).Trim() + "\",");    //物代課値時
                sr.Write("\"" + "" + "\",");    //物代課分
                sr.Write("\"" + data.ElementAt(53).Trim() + "\",");    //物代課租
                sr.Write("\"" + data.ElementAt(54).Trim() + "\",");    //物代課一般
                sr.Write("\"" + "" + "\",");    //物代課取込年
                sr.Write("\"" + "" + "\",");    //物代課絵図年
                sr.Write("\"" + "" + "\",");    //物名更生土
                sr.Write("\"" + "" + "\",");    //物解体完工
                sr.Write("\"" + "" + "\",");    //物調達年
                sr.Write("\"" + "" + "\",");    //物解完年
                sr.Write("\"" + "" + "\",");    //物状況確認年
                // Five unlabelled empty fields come before cell 55.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                // Cells 55 to 57 and then 58 to 63 fill the 物代課 columns, with 物代課スケルトン written
                // empty between them.
                sr.Write("\"" + data.ElementAt(55).Trim() + "\",");    //物代課固取可能日
                sr.Write("\"" + data.ElementAt(56).Trim() + "\",");    //物代課取決
                sr.Write("\"" + data.ElementAt(57).Trim() + "\",");    //物代課明決
                sr.Write("\"" + "" + "\",");    //物代課スケルトン
                sr.Write("\"" + data.ElementAt(58).Trim() + "\",");    //物代課即
                sr.Write("\"" + data.ElementAt(59).Trim() + "\",");    //物代課相談
                sr.Write("\"" + data.ElementAt(60).Trim() + "\",");    //物代課継続
                sr.Write("\"" + data.ElementAt(61).Trim() + "\",");    //物代課現説日
                sr.Write("\"" + data.ElementAt(62).Trim() + "\",");    //物代課現説時
                sr.Write("\"" + data.ElementAt(63).Trim() + "\",");    //物代課媒介
                // Cells 64 to 87 map one for one onto the next 24 columns. If a page shows an
                // extra or a missing qualifying cell anywhere earlier, every value from that point
                // on shifts by one column instead of causing a failure.
                sr.Write("\"" + data.ElementAt(64).Trim() + "\",");    //物定借再契"/>
                sr.Write("\"" + data.ElementAt(65).Trim() + "\",");    //物定借再契報"/>
                sr.Write("\"" + data.ElementAt(66).Trim() + "\",");    //物定借更新"/>
                sr.Write("\"" + data.ElementAt(67).Trim() + "\",");    //物定借更新報"/>
                sr.Write("\"" + data.ElementAt(68).Trim() + "\",");    //物定借禁止"/>
                sr.Write("\"" + data.ElementAt(69).Trim() + "\",");    //物定借打消"/>
                sr.Write("\"" + data.ElementAt(70).Trim() + "\",");    //物定借打消報"/>
                sr.Write("\"" + data.ElementAt(71).Trim() + "\",");    //物定借標準"/>
                sr.Write("\"" + data.ElementAt(72).Trim() + "\",");    //物定借経過"/>
                sr.Write("\"" + data.ElementAt(73).Trim() + "\",");    //物定借事前"/>
                sr.Write("\"" + data.ElementAt(74).Trim() + "\",");    //物定借期間"/>
                sr.Write("\"" + data.ElementAt(75).Trim() + "\",");    //物社団区分"/>
                sr.Write("\"" + data.ElementAt(76).Trim() + "\",");    //物所有不明１"/>
                sr.Write("\"" + data.ElementAt(77).Trim() + "\",");    //物所有不明２"/>
                sr.Write("\"" + data.ElementAt(78).Trim() + "\",");    //物登記不明"/>
                sr.Write("\"" + data.ElementAt(79).Trim() + "\",");    //物令２６改正"/>
                sr.Write("\"" + data.ElementAt(80).Trim() + "\",");    //物やま"/>
                sr.Write("\"" + data.ElementAt(81).Trim() + "\",");    //物指標"/>
                sr.Write("\"" + data.ElementAt(82).Trim() + "\",");    //物談報"/>
                sr.Write("\"" + data.ElementAt(83).Trim() + "\",");    //物依媒"/>
                sr.Write("\"" + data.ElementAt(84).Trim() + "\",");    //物物調人数"/>
                sr.Write("\"" + data.ElementAt(85).Trim() + "\",");    //物家無用地"/>
                sr.Write("\"" + data.ElementAt(86).Trim() + "\",");    //物家広告不可"/>
                sr.Write("\"" + data.ElementAt(87).Trim() + "\",");    //物媒介終了報"/>
                // Eleven empty fields precede the remark column; cell 88 is read only after them.
                sr.Write("\"" + "" + "\",");    //物建大値"/>
                sr.Write("\"" + "" + "\",");    //物鑑定評価"/>
                sr.Write("\"" + "" + "\",");    //物調査報酬"/>
                sr.Write("\"" + "" + "\",");    //物調査実費"/>
                sr.Write("\"" + "" + "\",");    //物試算国地差"/>
                sr.Write("\"" + "" + "\",");    //物試算需国地差"/>
                sr.Write("\"" + "" + "\",");    //物試算報額一種"/>
                sr.Write("\"" + "" + "\",");    //物試算報額二種"/>
                sr.Write("\"" + "" + "\",");    //物試算報額三種"/>
                sr.Write("\"" + "" + "\",");    //物試算報額四種"/>
                sr.Write("\"" + "" + "\",");    //物試算報額五種"/>
                // Cell 88 is the only value passed through henkan_hukusuu_space, after trimming.
                // Quote-doubling has already been applied by the query, and whatever that helper
                // returns is what gets quoted.
                sr.Write("\"" + henkan_hukusuu_space(data.ElementAt(88).Trim()) + "\",");    //物広告備考１ ()
                sr.Write("\"" + data.ElementAt(89).Trim() + "\",");    //物ご案内不可
                sr.Write("\"" + data.ElementAt(90).Trim() + "\",");    //物公図確認
                sr.Write("\"" + "" + "\",");    //物測量確認
                sr.Write("\"" + "" + "\",");    //物地急勾配
                sr.Write("\"" + data.ElementAt(91).Trim() + "\",");    //物調壁面
                sr.Write("\"" + data.ElementAt(92).Trim() + "\",");    //物調給水
                sr.Write("\"" + data.ElementAt(93).Trim() + "\",");    //物調排水
                sr.Write("\"" + data.ElementAt(94).Trim() + "\",");    //物調車路
                sr.Write("\"" + data.ElementAt(95).Trim() + "\",");    //物調方位調査
                sr.Write("\"" + data.ElementAt(96).Trim() + "\",");    //物調打診面
                sr.Write("\"" + data.ElementAt(97).Trim() + "\",");    //物調計算比率
                sr.Write("\"" + data.ElementAt(98).Trim() + "\",");    //物調査不可対応
                sr.Write("\"" + data.ElementAt(99).Trim() + "\",");    //物調ガス日
                // This column's cell index comes from the COUNT_BUKKEN_NO constant instead of a
                // literal. Changing that constant changes which cell lands here, while the
                // neighbouring columns keep reading cells 99 and 101.
                sr.Write("\"" + data.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");    //物調ガスその他"/>
                sr.Write("\"" + data.ElementAt(101).Trim() + "\",");    //物調防火対象"/>
                sr.Write("\"" + data.ElementAt(102).Trim() + "\",");    //物調災害報"/>
                sr.Write("\"" + data.ElementAt(103).Trim() + "\",");    //物調災害年"/>
                sr.Write("\"" + data.ElementAt(104).Trim() + "\",");    //物調水害"/>
                sr.Write("\"" + data.ElementAt(105).Trim() + "\",");    //物調異常"/>
                sr.Write("\"" + data.ElementAt(106).Trim() + "\",");    //物調飼育年"/>
                sr.Write("\"" + data.ElementAt(107).Trim() + "\",");    //物調状態"/>
                sr.Write("\"" + data.ElementAt(108).Trim() + "\",");    //物調案内方
                sr.Write("\"" + data.ElementAt(109).Trim() + "\",");    //物調ザ確認"/>
                sr.Write("\"" + data.ElementAt(110).Trim() + "\",");    //物調状確認"/>
                sr.Write("\"" + data.ElementAt(111).Trim() + "\",");    //物調案内備考
                // Cells 112, 113 and 114 are trimmed and joined with no separator into the single
                // 物調立て看板 field; cells "X", "", "Y" give "XY".
                sr.Write("\"" + data.ElementAt(112).Trim() + data.ElementAt(113).Trim() + data.ElementAt(114).Trim() + "\",");    //物調立て看板"/>
                sr.Write("\"" + data.ElementAt(115).Trim() + "\",");    //物調備考郡
                sr.Write("\"" + data.ElementAt(116).Trim() + "\",");    //物鍵保管場所
                sr.Write("\"" + data.ElementAt(117).Trim() + "\",");    //物見出語
                sr.Write("\"" + data.ElementAt(118).Trim() + "\",");    //物広告種別
                sr.Write("\"" + data.ElementAt(119).Trim() + "\",");    //物パアド一括
                sr.Write("\"" + data.ElementAt(120).Trim() + "\",");    //物パアド部
                sr.Write("\"" + data.ElementAt(121).Trim() + "\",");    //物旧広告略称
                sr.Write("\"" + data.ElementAt(122).Trim() + "\",");    //物アド変更
                // 物広告非掲載 is written empty, and cell 123 goes to the following column.
                sr.Write("\"" + "" + "\",");    //物広告非掲載
                sr.Write("\"" + data.ElementAt(123).Trim() + "\",");    //物更価格賃料
                sr.Write("\"" + data.ElementAt(124).Trim() + "\",");    //物更改定
                sr.Write("\"" + data.ElementAt(125).Trim() + "\",");    //物更掲確認
                sr.Write("\"" + data.ElementAt(126).Trim() + "\",");    //物更確認
                // Two cells are joined with the ideographic comma 、, so cells "A" and "B" give
                // "A、B". When both cells are empty, the field is "、" rather than an empty string.
                sr.Write("\"" + data.ElementAt(127).Trim() + "、" + data.ElementAt(128).Trim() + "\",");    //物契掛実日
                sr.Write("\"" + data.ElementAt(129).Trim() + "\",");    //物契掛決確
                sr.Write("\"" + "" + "\",");    //物契掛納税
                sr.Write("\"" + "" + "\",");    //物契掛双事
                sr.Write("\"" + "" + "\",");    //物契掛解除求
                sr.Write("\"" + "" + "\",");
                // The same two-cell join with 、 as for 物契掛実日, using cells 130 and 131. The
                // unlabelled empty field just above keeps this value in its column.
                sr.Write("\"" + data.ElementAt(130).Trim() + "、" + data.ElementAt(131).Trim() + "\",");    //物契掛解予
                sr.Write("\"" + data.ElementAt(132).Trim() + "\",");    //物契掛決継予
                sr.Write("\"" + data.ElementAt(133).Trim() + "\",");    //物契掛決明
                sr.Write("\"" + data.ElementAt(134).Trim() + "\",");    //物契掛訂現
                sr.Write("\"" + data.ElementAt(135).Trim() + "\",");    //物契掛敷等解
                sr.Write("\"" + data.ElementAt(136).Trim() + "\",");    //物契掛敷引額
                sr.Write("\"" + data.ElementAt(137).Trim() + "\",");    //物契掛槌音
                sr.Write("\"" + data.ElementAt(138).Trim() + "\",");    //物契掛白手
                sr.Write("\"" + data.ElementAt(139).Trim() + "\",");    //物契掛混持分
                sr.Write("\"" + data.ElementAt(140).Trim() + "\",");    //物契掛引渡期
                sr.Write("\"" + data.ElementAt(141).Trim() + "\",");    //物契掛引渡求
                sr.Write("\"" + data.ElementAt(142).Trim() + "\",");    //物契掛備考1
                sr.Write("\"" + "" + "\",");    //物契掛備考2
                // Cells 143 to 149 fill the 物登 columns consecutively; the three columns that
                // follow are written empty.
                sr.Write("\"" + data.ElementAt(143).Trim() + "\",");    //物登記日
                sr.Write("\"" + data.ElementAt(144).Trim() + "\",");    //物登確認
                sr.Write("\"" + data.ElementAt(145).Trim() + "\",");    //物登情１８
                sr.Write("\"" + data.ElementAt(146).Trim() + "\",");    //物登情２１
                sr.Write("\"" + data.ElementAt(147).Trim() + "\",");    //物登情２３
                sr.Write("\"" + data.ElementAt(148).Trim() + "\",");    //物登情６７
                sr.Write("\"" + data.ElementAt(149).Trim() + "\",");    //物登情５３
                sr.Write("\"" + "" + "\",");    //物登他権
                sr.Write("\"" + "" + "\",");    //物登抵
                sr.Write("\"" + "" + "\",");    //物登区分
                // Cells 150 and 151 go to the two 物管 columns, with empty fields on either side
                // that use no cell.
                sr.Write("\"" + data.ElementAt(150).Trim() + "\",");    //物管区分
                sr.Write("\"" + data.ElementAt(151).Trim() + "\",");    //物管掛年
                sr.Write("\"" + "" + "\",");    //物管掛完
                sr.Write("\"" + "" + "\",");    //物歴実日
                sr.Write("\"" + data.ElementAt(152).Trim() + "\",");    //物歴更新
                sr.Write("\"" + data.ElementAt(153).Trim() + "\",");    //物歴標準
                sr.Write("\"" + data.ElementAt(154).Trim() + "\",");    //物歴相談
                sr.Write("\"" + data.ElementAt(155).Trim() + "\",");    //物物確認
                sr.Write("\"" + "" + "\",");    //物移情１０
                sr.Write("\"" + "" + "\",");    //物移情１１
                sr.Write("\"" + "" + "\",");    //物移情１３
                sr.Write("\"" + "" + "\",");    //物移情１７
                sr.Write("\"" + "" + "\",");    //物移再契
                sr.Write("\"" + "" + "\",");    //物移他願
                // Only the 物移人公八 pair reads cells, 156 and 157; the 物移人社八 pair after it stays
                // empty.
                sr.Write("\"" + data.ElementAt(156).Trim() + "\",");    //物移人公八出
                sr.Write("\"" + data.ElementAt(157).Trim() + "\",");    //物移人公八期
                sr.Write("\"" + "" + "\",");    //物移人社八出
                sr.Write("\"" + "" + "\",");    //物移人社八期
                // Cells 158 to 162 run consecutively into the 物移掛 columns and 物移歴相談.
                sr.Write("\"" + data.ElementAt(158).Trim() + "\",");    //物移掛決実
                sr.Write("\"" + data.ElementAt(159).Trim() + "\",");    //物移掛決不
                sr.Write("\"" + data.ElementAt(160).Trim() + "\",");    //物移掛決双
                sr.Write("\"" + data.ElementAt(161).Trim() + "\",");    //物移掛所死
                sr.Write("\"" + data.ElementAt(162).Trim() + "\",");    //物移歴相談
                sr.Write("\"" + "" + "\",");    //物移歴相済
                sr.Write("\"" + "" + "\",");    //物移歴決済
                sr.Write("\"" + "" + "\",");    //物移仕出
                sr.Write("\"" + "" + "\",");    //物移管出
                sr.Write("\"" + "" + "\",");    //物移情１３出
                sr.Write("\"" + "" + "\",");    //物保登念
                // Six unlabelled empty fields come before cell 163.
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + "" + "\",");
                sr.Write("\"" + data.ElementAt(163).Trim() + "\",");    //物移他依
                sr.Write("\"" + data.ElementAt(164).Trim() + "\",");    //物移限方
                sr.Write("\"" + data.ElementAt(165).Trim() + "\",");    //物移限中
                sr.Write("\"" + data.ElementAt(166).Trim() + "\",");    //物異区分
                sr.Write("\"" + "" + "\",");    //物異完
                sr.Write("\"" + data.ElementAt(167).Trim() + "\",");    //物異報
                // The last field still ends with a comma and no line terminator is written, so the
                // row ends in a trailing comma and any line ending must be added outside this
                // method. Cell 168 is the highest literal index, so the page needs at least 169
                // qualifying cells, or more if COUNT_BUKKEN_NO is larger. Cells beyond the last
                // index read are ignored.
                sr.Write("\"" + data.ElementAt(168).Trim() + "\",");    //物依期限
                // Reached only after all 353 writes have run without an exception.
                result = true;
            }
            catch
            {
                // Any exception thrown in the try lands here and yields false. That includes
                // ElementAt running past the end of the cell sequence, a null xmldoc surfacing at
                // the first ElementAt, and a write error from the stream. Fields written before
                // the failure stay in the writer, so the row may be left partial.
                result = false;
            }
            // Callers get true for a complete row and false otherwise; exceptions from the try
            // block are not rethrown.
            return result;
        }

    }
}
