/*
 * Turns one detail page, already loaded as an XDocument, into a run of CSV fields. A single LINQ
 * to XML query gathers the text of each data cell inside the detail tables, in document order, and
 * the method then writes chosen cells by position to the supplied StreamWriter. The field order is
 * fixed, so what a cell means rests entirely on its index in the query result. The method relies
 * on the class's ns namespace, the COUNT_BUKKEN_NO constant and the henkan_hukusuu_space helper.
 * It writes no line ending, so the caller places this run within a row and ends the row itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Linq;
using HtmlAgilityPack;
using Microsoft.VisualBasic;

namespace ReinsKensaku2011
{
    /// <summary>
    /// 物件管理詳細画面クラス
    /// </summary>
    public partial class Frm_KensakuGet : System.Windows.Forms.Form
    {

        /// <summary>
        /// 住宅詳細情報の取得処理（賃貸外全処理）
        /// </summary>
        /// <returns>取得結果フラグ</returns>
        private Boolean get_bukken_syousai_data_for_chintaigaizen(StreamWriter sr, XDocument xmldoc)
        {
            // The try covers both the query and every write, so any failure, from a missing cell
            // to a stream error, ends in the catch below instead of reaching the caller.
            try
            {
                // Cells are picked in three steps: tables whose trimmed class is exactly
                // "condtionBox TableSubCategory", then tables inside them whose class is
                // "TableSubCategoryDetail", then td cells whose trimmed class is "reinsBackColor"
                // or "reinsBackColor1". Cells with any other class, or with no class attribute,
                // drop out. Each kept cell's Value joins all its descendant text, and every double
                // quote is doubled for CSV, so a cell reading 2"x" becomes 2""x"". The result is
                // deferred, so each ElementAt below runs the query again from the start and walks
                // to the given position.
                IEnumerable<string> results =
                    xmldoc.Descendants(ns + "table").Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory").Descendants(ns + "table").Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "TableSubCategoryDetail").Descendants(ns + "td").Where(e => e.Attribute("class") != null && e.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" && e.Attribute("class").Value.Trim() != "tdHeight1" && (e.Attribute("class").Value.Trim() == "reinsBackColor" || e.Attribute("class").Value.Trim() == "reinsBackColor1")).Select(e => e.Value.Replace("\"", "\"\""));

                // Each field is written as a quote, the trimmed cell text, a quote and a comma.
                // Trimming comes after the quote doubling, so only surrounding whitespace is lost:
                // a cell holding " 12 " is written as "12" followed by its comma.
                sr.Write("\"" + results.ElementAt(0).Trim() + "\","); //取扱い不動産会社名
                sr.Write("\"" + results.ElementAt(1).Trim() + "\","); //取扱い不動産会社データ提供日
                sr.Write("\"" + results.ElementAt(2).Trim() + "\","); //空室状況
                sr.Write("\"" + results.ElementAt(3).Trim() + "\","); //物件種目
                sr.Write("\"" + results.ElementAt(4).Trim() + "\","); //媒介種類
                sr.Write("\"" + results.ElementAt(5).Trim() + "\","); //物件番号
                sr.Write("\"" + results.ElementAt(6).Trim() + "\","); //おすすめコメント
                sr.Write("\"" + results.ElementAt(7).Trim() + "\","); //住所
                sr.Write("\"" + results.ElementAt(8).Trim() + "\","); //最寄駅１
                sr.Write("\"" + results.ElementAt(9).Trim() + "\","); //最寄駅２
                sr.Write("\"" + results.ElementAt(10).Trim() + "\","); //最寄駅３
                // Two cells feed one column here, the later cell first and the earlier one in
                // full-width parentheses. If cell 12 is A and cell 11 is B, the field is A（B）. The
                // pairs 14/13, 17/16 and 20/19 below follow the same pattern, and each pair uses
                // up two indexes.
                sr.Write("\"" + results.ElementAt(12).Trim() + "（" + results.ElementAt(11).Trim() + "）\","); //最寄駅１徒歩距離
                sr.Write("\"" + results.ElementAt(14).Trim() + "（" + results.ElementAt(13).Trim() + "）\","); //最寄駅２徒歩距離
                // This is a single cell again, so the index steps by one from 15 to the pair 17/16
                // two lines down.
                sr.Write("\"" + results.ElementAt(15).Trim() + "\","); //最寄駅３距離〔M〕
                sr.Write("\"" + results.ElementAt(17).Trim() + "（" + results.ElementAt(16).Trim() + "）\","); //最寄バス停留所名
                sr.Write("\"" + results.ElementAt(18).Trim() + "\","); //最寄バス停車からの距離〔M〕
                sr.Write("\"" + results.ElementAt(20).Trim() + "（" + results.ElementAt(19).Trim() + "）\","); //バス等利用時間（分）
                sr.Write("\"" + results.ElementAt(21).Trim() + "\","); //物件ランク
                sr.Write("\"" + results.ElementAt(22).Trim() + "\","); //用途地域
                sr.Write("\"" + results.ElementAt(23).Trim() + "\","); //山林比率
                sr.Write("\"" + results.ElementAt(24).Trim() + "\","); //加重容積率〔％〕
                // This column has no source cell and is always written empty. The index therefore
                // does not advance, and the next field takes cell 25. From here on, a column's
                // position in the output and its cell index differ.
                sr.Write("\"\",");//キープ状況

                // Reading resumes at cell 25, one column after the empty one, and indexes again
                // rise by one per field.
                sr.Write("\"" + results.ElementAt(25).Trim() + "\","); //間口〔M〕
                sr.Write("\"" + results.ElementAt(26).Trim() + "\","); //建築条件
                sr.Write("\"" + results.ElementAt(27).Trim() + "\","); //全体区画数
                sr.Write("\"" + results.ElementAt(28).Trim() + "\","); //分譲物件説明
                sr.Write("\"" + results.ElementAt(29).Trim() + "\","); //交通状況
                sr.Write("\"" + results.ElementAt(30).Trim() + "\","); //宅地区分
                sr.Write("\"" + results.ElementAt(31).Trim() + "\","); //接道路線
                sr.Write("\"" + results.ElementAt(32).Trim() + "\","); //接道道路延長〔M〕
                sr.Write("\"" + results.ElementAt(33).Trim() + "\","); //接道道路幅員〔M〕
                sr.Write("\"" + results.ElementAt(34).Trim() + "\","); //接道有効巾員〔M〕
                sr.Write("\"" + results.ElementAt(35).Trim() + "\","); //接道持分
                sr.Write("\"" + results.ElementAt(36).Trim() + "\","); //接道向
                sr.Write("\"" + results.ElementAt(37).Trim() + "\","); //接道状況
                sr.Write("\"" + results.ElementAt(38).Trim() + "\","); //他接道路線
                sr.Write("\"" + results.ElementAt(39).Trim() + "\","); //他接道路延長〔M〕
                sr.Write("\"" + results.ElementAt(40).Trim() + "\","); //他接道路幅員〔M〕
                sr.Write("\"" + results.ElementAt(41).Trim() + "\","); //他接有効巾員〔M〕
                sr.Write("\"" + results.ElementAt(42).Trim() + "\","); //他接道持分
                sr.Write("\"" + results.ElementAt(43).Trim() + "\","); //他接道向
                sr.Write("\"" + results.ElementAt(44).Trim() + "\","); //他接道状況
                sr.Write("\"" + results.ElementAt(45).Trim() + "\","); //接面道路合計道路幅員〔M〕
                sr.Write("\"" + results.ElementAt(46).Trim() + "\","); //接面道路合計有効巾員〔M〕
                sr.Write("\"" + results.ElementAt(47).Trim() + "\","); //接面道路合計道路持分
                sr.Write("\"" + results.ElementAt(48).Trim() + "\","); //造成工事完了年
                sr.Write("\"" + results.ElementAt(49).Trim() + "\","); //造成工事完了月
                sr.Write("\"" + results.ElementAt(50).Trim() + "\","); //最低敷地面積〔M2〕
                sr.Write("\"" + results.ElementAt(51).Trim() + "\","); //最高敷地面積〔M2〕
                // The lot-count and site-area columns come in groups of three cells: group one is
                // 52 to 54, group two 55 to 57, group three 58 to 60 and group four 61 to 63.
                // Group five reads only cells 64 and 65, and its last column is written empty
                // below.
                sr.Write("\"" + results.ElementAt(52).Trim() + "\","); //区画数１
                sr.Write("\"" + results.ElementAt(53).Trim() + "\","); //敷地面積（最小）１
                sr.Write("\"" + results.ElementAt(54).Trim() + "\","); //敷地面積（最大）１
                sr.Write("\"" + results.ElementAt(55).Trim() + "\","); //区画数２
                sr.Write("\"" + results.ElementAt(56).Trim() + "\","); //敷地面積（最小）２
                sr.Write("\"" + results.ElementAt(57).Trim() + "\","); //敷地面積（最大）２
                sr.Write("\"" + results.ElementAt(58).Trim() + "\","); //区画数３
                sr.Write("\"" + results.ElementAt(59).Trim() + "\","); //敷地面積（最小）３
                sr.Write("\"" + results.ElementAt(60).Trim() + "\","); //敷地面積（最大）３
                sr.Write("\"" + results.ElementAt(61).Trim() + "\","); //区画数４
                sr.Write("\"" + results.ElementAt(62).Trim() + "\","); //敷地面積（最小）４
                sr.Write("\"" + results.ElementAt(63).Trim() + "\","); //敷地面積（最大）４
                sr.Write("\"" + results.ElementAt(64).Trim() + "\","); //区画数５
                sr.Write("\"" + results.ElementAt(65).Trim() + "\","); //敷地面積（最小）５
                // This column is written empty with no cell consumed, so cell 66 goes to the next
                // column.
                sr.Write("\"\",");//敷地面積（最大）５

                // From cell 66 up to cell 164, each column takes exactly one cell in sequence; the
                // exceptions are the COUNT_BUKKEN_NO field and the status field, whose text is
                // converted.
                sr.Write("\"" + results.ElementAt(66).Trim() + "\","); //配置
                sr.Write("\"" + results.ElementAt(67).Trim() + "\","); //建物構造
                sr.Write("\"" + results.ElementAt(68).Trim() + "\","); //築年
                sr.Write("\"" + results.ElementAt(69).Trim() + "\","); //築月
                sr.Write("\"" + results.ElementAt(70).Trim() + "\","); //保有面積（最小）
                sr.Write("\"" + results.ElementAt(71).Trim() + "\","); //保有（最大）
                sr.Write("\"" + results.ElementAt(72).Trim() + "\","); //延床面積（最小）
                sr.Write("\"" + results.ElementAt(73).Trim() + "\","); //延床（最大）
                sr.Write("\"" + results.ElementAt(74).Trim() + "\","); //空室数
                sr.Write("\"" + results.ElementAt(75).Trim() + "\","); //住戸
                sr.Write("\"" + results.ElementAt(76).Trim() + "\","); //階建
                sr.Write("\"" + results.ElementAt(77).Trim() + "\","); //高層階有り
                sr.Write("\"" + results.ElementAt(78).Trim() + "\","); //何階
                sr.Write("\"" + results.ElementAt(79).Trim() + "\","); //建物第何
                sr.Write("\"" + results.ElementAt(80).Trim() + "\","); //敷地権利
                sr.Write("\"" + results.ElementAt(81).Trim() + "\","); //納建築確認必要の有無
                sr.Write("\"" + results.ElementAt(82).Trim() + "\","); //確認番号年月
                sr.Write("\"" + results.ElementAt(83).Trim() + "\","); //確認番号
                sr.Write("\"" + results.ElementAt(84).Trim() + "\","); //建築確認外なら理由
                sr.Write("\"" + results.ElementAt(85).Trim() + "\","); //耐震
                sr.Write("\"" + results.ElementAt(86).Trim() + "\","); //垂直勾配〔度〕
                sr.Write("\"" + results.ElementAt(87).Trim() + "\","); //水平角度〔度〕
                sr.Write("\"" + results.ElementAt(88).Trim() + "\","); //基準容積率
                sr.Write("\"" + results.ElementAt(89).Trim() + "\","); //容積対象面積特例
                sr.Write("\"" + results.ElementAt(90).Trim() + "\","); //接面街路（北）
                sr.Write("\"" + results.ElementAt(91).Trim() + "\","); //接面街路（西）
                sr.Write("\"" + results.ElementAt(92).Trim() + "\","); //接面街路（東）
                sr.Write("\"" + results.ElementAt(93).Trim() + "\","); //接面街路（南）
                sr.Write("\"" + results.ElementAt(94).Trim() + "\","); //地域地区（市街化区域）
                sr.Write("\"" + results.ElementAt(95).Trim() + "\","); //防火地域
                sr.Write("\"" + results.ElementAt(96).Trim() + "\","); //国立市容積緩和条件
                sr.Write("\"" + results.ElementAt(97).Trim() + "\","); //国立市建ぺい緩和条件
                sr.Write("\"" + results.ElementAt(98).Trim() + "\","); //景観法の規制
                sr.Write("\"" + results.ElementAt(99).Trim() + "\","); //国立市景観計画区域
                // This column's cell index is whatever COUNT_BUKKEN_NO holds, not a literal.
                // Changing that constant moves this field, while the neighbouring fields stay at
                // cells 99 and 101.
                sr.Write("\"" + results.ElementAt(COUNT_BUKKEN_NO).Trim() + "\","); //建築規制その他条例等
                // Literal indexes resume at 101, right after the COUNT_BUKKEN_NO field.
                sr.Write("\"" + results.ElementAt(101).Trim() + "\","); //東側斜線制限
                sr.Write("\"" + results.ElementAt(102).Trim() + "\","); //その他法令上の制限等
                sr.Write("\"" + results.ElementAt(103).Trim() + "\","); //都市計画
                sr.Write("\"" + results.ElementAt(104).Trim() + "\","); //建ぺい率〔％〕
                sr.Write("\"" + results.ElementAt(105).Trim() + "\","); //建築基準法43条１項ただし書
                sr.Write("\"" + results.ElementAt(106).Trim() + "\","); //敷地の接面道路規制規定
                sr.Write("\"" + results.ElementAt(107).Trim() + "\","); //建物の接面道路規制規定
                sr.Write("\"" + results.ElementAt(108).Trim() + "\","); //接面道路後退規定
                sr.Write("\"" + results.ElementAt(109).Trim() + "\","); //角地緩和
                sr.Write("\"" + results.ElementAt(110).Trim() + "\","); //壁面セットバック
                sr.Write("\"" + results.ElementAt(111).Trim() + "\","); //容積率緩和1
                sr.Write("\"" + results.ElementAt(112).Trim() + "\","); //容積率緩和2
                sr.Write("\"" + results.ElementAt(113).Trim() + "\","); //建ぺい率緩和
                sr.Write("\"" + results.ElementAt(114).Trim() + "\","); //指定容積率
                sr.Write("\"" + results.ElementAt(115).Trim() + "\","); //指定建ぺい率
                sr.Write("\"" + results.ElementAt(116).Trim() + "\","); //斜線1
                sr.Write("\"" + results.ElementAt(117).Trim() + "\","); //斜線2
                sr.Write("\"" + results.ElementAt(118).Trim() + "\","); //日影規制1
                sr.Write("\"" + results.ElementAt(119).Trim() + "\","); //日影規制2
                sr.Write("\"" + results.ElementAt(120).Trim() + "\","); //絶対高さ制限〔m〕
                sr.Write("\"" + results.ElementAt(121).Trim() + "\","); //外壁後退
                sr.Write("\"" + results.ElementAt(122).Trim() + "\","); //防火
                sr.Write("\"" + results.ElementAt(123).Trim() + "\","); //新防火規定
                sr.Write("\"" + results.ElementAt(124).Trim() + "\","); //地区計画
                sr.Write("\"" + results.ElementAt(125).Trim() + "\","); //宅造規制
                sr.Write("\"" + results.ElementAt(126).Trim() + "\","); //建築協定
                sr.Write("\"" + results.ElementAt(127).Trim() + "\","); //景観協定
                sr.Write("\"" + results.ElementAt(128).Trim() + "\","); //緑化協定
                sr.Write("\"" + results.ElementAt(129).Trim() + "\","); //解説
                sr.Write("\"" + results.ElementAt(130).Trim() + "\","); //上水
                sr.Write("\"" + results.ElementAt(131).Trim() + "\","); //上水引込管敷設区分
                sr.Write("\"" + results.ElementAt(132).Trim() + "\","); //下水
                sr.Write("\"" + results.ElementAt(133).Trim() + "\","); //下水引込管敷設区分
                sr.Write("\"" + results.ElementAt(134).Trim() + "\","); //ガス
                sr.Write("\"" + results.ElementAt(135).Trim() + "\","); //ガス引込管敷設区分
                sr.Write("\"" + results.ElementAt(136).Trim() + "\","); //電気・電力会社
                sr.Write("\"" + results.ElementAt(137).Trim() + "\","); //電気容量〔A〕
                sr.Write("\"" + results.ElementAt(138).Trim() + "\","); //物件番号
                // This is the only field whose trimmed text passes through henkan_hukusuu_space
                // before it is quoted; every other field is written as trimmed.
                sr.Write("\"" + henkan_hukusuu_space(results.ElementAt(139).Trim()) + "\","); //カレントステータス
                // Single-cell fields continue at 140, directly after the status cell.
                sr.Write("\"" + results.ElementAt(140).Trim() + "\","); //賃料
                sr.Write("\"" + results.ElementAt(141).Trim() + "\","); //共益費
                sr.Write("\"" + results.ElementAt(142).Trim() + "\","); //保証金
                sr.Write("\"" + results.ElementAt(143).Trim() + "\","); //敷金
                sr.Write("\"" + results.ElementAt(144).Trim() + "\","); //権利金
                sr.Write("\"" + results.ElementAt(145).Trim() + "\","); //諸経費
                sr.Write("\"" + results.ElementAt(146).Trim() + "\","); //礼金
                sr.Write("\"" + results.ElementAt(147).Trim() + "\","); //償却金
                sr.Write("\"" + results.ElementAt(148).Trim() + "\","); //造作金
                sr.Write("\"" + results.ElementAt(149).Trim() + "\","); //敷金
                sr.Write("\"" + results.ElementAt(150).Trim() + "\","); //礼金契約更新年月
                sr.Write("\"" + results.ElementAt(151).Trim() + "\","); //敷引金額
                // Twelve consecutive cells, 152 to 163, fill the twelve numbered columns in order.
                sr.Write("\"" + results.ElementAt(152).Trim() + "\","); //償却-1
                sr.Write("\"" + results.ElementAt(153).Trim() + "\","); //償却-2
                sr.Write("\"" + results.ElementAt(154).Trim() + "\","); //償却-3
                sr.Write("\"" + results.ElementAt(155).Trim() + "\","); //償却-4
                sr.Write("\"" + results.ElementAt(156).Trim() + "\","); //償却-5
                sr.Write("\"" + results.ElementAt(157).Trim() + "\","); //償却-6
                sr.Write("\"" + results.ElementAt(158).Trim() + "\","); //償却-7
                sr.Write("\"" + results.ElementAt(159).Trim() + "\","); //償却-8
                sr.Write("\"" + results.ElementAt(160).Trim() + "\","); //償却-9
                sr.Write("\"" + results.ElementAt(161).Trim() + "\","); //償却-10
                sr.Write("\"" + results.ElementAt(162).Trim() + "\","); //償却-11
                sr.Write("\"" + results.ElementAt(163).Trim() + "\","); //償却-12
                sr.Write("\"" + results.ElementAt(164).Trim() + "\","); //実利回り（％）
                // Three cells, 165, 166 and 167, are joined with no separator into one column, so
                // cells A, B and C give ABC. The next field resumes at 168.
                sr.Write("\"" + results.ElementAt(165).Trim() + results.ElementAt(166).Trim() + results.ElementAt(167).Trim() + "\","); //欠損率（％）
                // From here to cell 194, each column again takes one cell in sequence.
                sr.Write("\"" + results.ElementAt(168).Trim() + "\","); //年間収入合計
                sr.Write("\"" + results.ElementAt(169).Trim() + "\","); //月収金額
                sr.Write("\"" + results.ElementAt(170).Trim() + "\","); //年収金額
                sr.Write("\"" + results.ElementAt(171).Trim() + "\","); //引渡可能時期1
                sr.Write("\"" + results.ElementAt(172).Trim() + "\","); //引渡可能時期2
                sr.Write("\"" + results.ElementAt(173).Trim() + "\","); //引渡可能時期3
                sr.Write("\"" + results.ElementAt(174).Trim() + "\","); //建築条件
                sr.Write("\"" + results.ElementAt(175).Trim() + "\","); //用途地域
                sr.Write("\"" + results.ElementAt(176).Trim() + "\","); //指定建蔽率
                sr.Write("\"" + results.ElementAt(177).Trim() + "\","); //指定建蔽率　追加条件
                sr.Write("\"" + results.ElementAt(178).Trim() + "\","); //地目
                sr.Write("\"" + results.ElementAt(179).Trim() + "\","); //課税地目
                sr.Write("\"" + results.ElementAt(180).Trim() + "\","); //固定資産税課税地目
                sr.Write("\"" + results.ElementAt(181).Trim() + "\","); //地勢
                sr.Write("\"" + results.ElementAt(182).Trim() + "\","); //地積
                sr.Write("\"" + results.ElementAt(183).Trim() + "\","); //私道負担
                sr.Write("\"" + results.ElementAt(184).Trim() + "\","); //私道負担有無
                sr.Write("\"" + results.ElementAt(185).Trim() + "\","); //負担面積
                sr.Write("\"" + results.ElementAt(186).Trim() + "\","); //負担割合
                sr.Write("\"" + results.ElementAt(187).Trim() + "\","); //負担形態
                sr.Write("\"" + results.ElementAt(188).Trim() + "\","); //借地権負担金額
                sr.Write("\"" + results.ElementAt(189).Trim() + "\","); //土地借地可能年数年
                sr.Write("\"" + results.ElementAt(190).Trim() + "\","); //土地借地可能年数月
                sr.Write("\"" + results.ElementAt(191).Trim() + "\","); //借地権金額
                sr.Write("\"" + results.ElementAt(192).Trim() + "\","); //前面道路_方位・種別・幅員
                sr.Write("\"" + results.ElementAt(193).Trim() + "\","); //前面道路_未舗装の場合者の概算公道舗装工事負担金
                sr.Write("\"" + results.ElementAt(194).Trim() + "\","); //都市計画区域
                // This column is written empty without reading a cell. The literal empty string
                // adds nothing, and cell 195 goes to the next column.
                sr.Write("\"" + "" + "\","); //昭和60年8月31日以前戸建建物面積1
                // Cells 195 through 214 fill one column each, which includes the ten access
                // columns.
                sr.Write("\"" + results.ElementAt(195).Trim() + "\","); //昭和60年8月31日以前戸建建物現況
                sr.Write("\"" + results.ElementAt(196).Trim() + "\","); //昭和60年8月31日以前戸建建物面積2
                sr.Write("\"" + results.ElementAt(197).Trim() + "\","); //接面道路_前面道路_高低差
                sr.Write("\"" + results.ElementAt(198).Trim() + "\","); //接面道路_２項道路
                sr.Write("\"" + results.ElementAt(199).Trim() + "\","); //接面道路_指定要件（特定DID等）
                sr.Write("\"" + results.ElementAt(200).Trim() + "\","); //接面道路_セットバック要部分面積
                sr.Write("\"" + results.ElementAt(201).Trim() + "\","); //国立市都市計画
                sr.Write("\"" + results.ElementAt(202).Trim() + "\","); //国立市建築基準法等の地方
                sr.Write("\"" + results.ElementAt(203).Trim() + "\","); //国立市その他条例
                sr.Write("\"" + results.ElementAt(204).Trim() + "\","); //区域区分融
                sr.Write("\"" + results.ElementAt(205).Trim() + "\","); //アクセス１
                sr.Write("\"" + results.ElementAt(206).Trim() + "\","); //アクセス２
                sr.Write("\"" + results.ElementAt(207).Trim() + "\","); //アクセス３
                sr.Write("\"" + results.ElementAt(208).Trim() + "\","); //アクセス４
                sr.Write("\"" + results.ElementAt(209).Trim() + "\","); //アクセス５
                sr.Write("\"" + results.ElementAt(210).Trim() + "\","); //アクセス６
                sr.Write("\"" + results.ElementAt(211).Trim() + "\","); //アクセス７
                sr.Write("\"" + results.ElementAt(212).Trim() + "\","); //アクセス８
                sr.Write("\"" + results.ElementAt(213).Trim() + "\","); //アクセス９
                sr.Write("\"" + results.ElementAt(214).Trim() + "\","); //アクセス１０
                // The sixteen geo_info columns take cells 215 to 230. Cell 230 is the highest
                // literal index, so a page that yields fewer than 231 matching cells makes
                // ElementAt throw before this run is complete.
                sr.Write("\"" + results.ElementAt(215).Trim() + "\","); //geo_info11
                sr.Write("\"" + results.ElementAt(216).Trim() + "\","); //geo_info12
                sr.Write("\"" + results.ElementAt(217).Trim() + "\","); //geo_info13
                sr.Write("\"" + results.ElementAt(218).Trim() + "\","); //geo_info14
                sr.Write("\"" + results.ElementAt(219).Trim() + "\","); //geo_info15
                sr.Write("\"" + results.ElementAt(220).Trim() + "\","); //geo_info16
                sr.Write("\"" + results.ElementAt(221).Trim() + "\","); //geo_info17
                sr.Write("\"" + results.ElementAt(222).Trim() + "\","); //geo_info18
                sr.Write("\"" + results.ElementAt(223).Trim() + "\","); //geo_info19
                sr.Write("\"" + results.ElementAt(224).Trim() + "\","); //geo_info20
                sr.Write("\"" + results.ElementAt(225).Trim() + "\","); //geo_info21
                sr.Write("\"" + results.ElementAt(226).Trim() + "\","); //geo_info22
                sr.Write("\"" + results.ElementAt(227).Trim() + "\","); //geo_info23
                sr.Write("\"" + results.ElementAt(228).Trim() + "\","); //geo_info24
                sr.Write("\"" + results.ElementAt(229).Trim() + "\","); //geo_info25
                sr.Write("\"" + results.ElementAt(230).Trim() + "\","); //geo_info26

                // Reached only when every field has been written. Each field, the last included,
                // ends in a comma, so whatever the caller writes next continues the same row.
                return true;
            }
            catch
            {
                // Any exception, such as ElementAt running past the last cell, lands here and
                // yields false. Fields written before the failure stay in the writer, so a false
                // result can follow a partly written run of fields.
                return false;
            }

        }

    }

}
