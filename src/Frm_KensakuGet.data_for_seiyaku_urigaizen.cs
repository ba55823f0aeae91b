/*
 * Reads one detail-result page held as an XDocument and appends its property fields to an open
 * StreamWriter as a single comma-separated row of quoted values. A LINQ to XML query picks the
 * value cells inside the detail sub-tables, and the method then writes them by fixed position, so
 * the page layout decides which cell lands in which column. The caller must pass a writer already
 * positioned where the row belongs, because the method writes no line terminator. It returns true
 * when every field was written and false when any step throws.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Xml.Linq;
using System.Linq.Expressions;
using AutoUpdaterDotNET;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
        /// <summary>売却外全　詳細結果</summary>
        private bool get_bukken_syousai_data_for_seiyaku_urigaizen(StreamWriter sr, XDocument xmldoc)
        {
            // Left unassigned here; the try path and the catch path each set it, so the single
            // return below always has a value.
            bool ret_code;

            // The query keeps each td whose trimmed class is exactly reinsBackColor or
            // reinsBackColor1, found under a TableSubCategoryDetail table inside a condtionBox
            // TableSubCategory table, in document order. If tables of the matched classes nest, a
            // cell is yielded once per matching ancestor pair, which shifts every later position.
            // Each value has its double quotes doubled for CSV, so the cell text a"b is written as
            // "a""b",. The query is deferred, so each ElementAt call enumerates it again from the
            // start. The highest index read is 195, so a page with fewer cells throws partway
            // through.
            try
            {
                // ③tableれいんず-物件番号
                //<table class="condtionBox TableSubCategory"guid = "ON">
                //<table class="TableSubCategoryDetail">         
                //<td class="reinsBackColor"> 
                //<td class="reinsBackColor1">
                var selecteData = from e in xmldoc.Descendants(ns + "table")
                                  where e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory"
                                  from f in e.Descendants(ns + "table")
                                  where f.Attribute("class") != null && f.Attribute("class").Value.Trim() == "TableSubCategoryDetail"
                                  from g in f.Descendants(ns + "td")
                                  where g.Attribute("class") != null && g.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" &&
                                    g.Attribute("class").Value.Trim() != "tdHeight1" &&
                                    (g.Attribute("class").Value.Trim() == "reinsBackColor" || g.Attribute("class").Value.Trim() == "reinsBackColor1")
                                  select g.Value.Replace("\"", "\"\"");

                // ①物件番号
                sr.Write("\"" + selecteData.ElementAt(0).Trim() + "\",");
                // 　価格
                sr.Write("\"" + selecteData.ElementAt(1).Trim() + "\",");
                // 　所在地
                sr.Write("\"" + selecteData.ElementAt(2).Trim() + "\",");
                // 　沿線
                sr.Write("\"" + selecteData.ElementAt(3).Trim() + "\",");
                // 　接点地点
                sr.Write("\"" + selecteData.ElementAt(4).Trim() + "\",");
                // 　間取り
                sr.Write("\"" + selecteData.ElementAt(5).Trim() + "\",");
                // 　専有面積
                sr.Write("\"" + selecteData.ElementAt(6).Trim() + "\",");
                // 　階数
                sr.Write("\"" + selecteData.ElementAt(7).Trim() + "\",");
                // 　バルコニー方向
                sr.Write("\"" + selecteData.ElementAt(8).Trim() + "\",");
                // 　向き
                sr.Write("\"" + selecteData.ElementAt(9).Trim() + "\",");
                // 　専有部住宅面積
                sr.Write("\"" + selecteData.ElementAt(10).Trim() + "\",");
                // 　築年月
                sr.Write("\"" + selecteData.ElementAt(11).Trim() + "\",");
                // 　他データ専有面積
                sr.Write("\"" + selecteData.ElementAt(12).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(13).Trim() + "\",");
                // 　管理費
                sr.Write("\"" + selecteData.ElementAt(14).Trim() + "\",");
                // 　修繕積立金
                sr.Write("\"" + selecteData.ElementAt(15).Trim() + "／" + selecteData.ElementAt(16).Trim() + "\",");
                // 　地目／現況
                sr.Write("\"" + selecteData.ElementAt(17).Trim() + "／" + selecteData.ElementAt(18).Trim() + "\",");
                // 　宅地面積／私道負担
                sr.Write("\"" + selecteData.ElementAt(19).Trim() + selecteData.ElementAt(20).Trim() + "\",");
                // 　建物面積
                sr.Write("\"" + selecteData.ElementAt(21).Trim() + "\",");
                // 　年式（リフォーム年月）
                sr.Write("\"" + selecteData.ElementAt(22).Trim() + "\",");
                // 　方角
                sr.Write("\"" + selecteData.ElementAt(23).Trim() + "\",");
                // 　敷地の面積
                sr.Write("\"" + selecteData.ElementAt(24).Trim() + "\",");
                // 　他データ敷地面積
                sr.Write("\"" + selecteData.ElementAt(25).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(26).Trim() + "\",");
                // 　敷地の権利形態
                sr.Write("\"" + selecteData.ElementAt(27).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(28).Trim() + "\",");
                // 　建物の構造
                sr.Write("\"" + selecteData.ElementAt(29).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(30).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(31).Trim() + "\",");
                // 　法令による制限
                sr.Write("\"" + selecteData.ElementAt(32).Trim() + "\",");
                // 　備考
                sr.Write("\"" + selecteData.ElementAt(33).Trim() + "\",");
                // 　展開図
                sr.Write("\"" + selecteData.ElementAt(34).Trim() + "\",");
                // 　建物配置
                sr.Write("\"" + selecteData.ElementAt(35).Trim() + "\",");
                // 　駐車場
                sr.Write("\"" + selecteData.ElementAt(36).Trim() + "\",");
                // 　その他
                sr.Write("\"" + selecteData.ElementAt(37).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(38).Trim() + "\",");
                // 　敷地図
                sr.Write("\"\",");
                // 　接道状況
                sr.Write("\"" + selecteData.ElementAt(39).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(40).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(41).Trim() + "\",");
                // 　私道負担面積
                sr.Write("\"" + selecteData.ElementAt(42).Trim() + "\",");
                // 　建築確認番号年月日
                sr.Write("\"" + selecteData.ElementAt(43).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(44).Trim() + "\",");
                // 　セットバック
                sr.Write("\"" + selecteData.ElementAt(45).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(46).Trim() + "\",");
                // 　瑕疵保険
                sr.Write("\"" + selecteData.ElementAt(47).Trim() + "\",");
                // 　住宅性能評価・認定
                sr.Write("\"" + selecteData.ElementAt(48).Trim() + "\",");
                // 　建設住宅性能評価書
                sr.Write("\"" + selecteData.ElementAt(49).Trim() + "\",");
                // 　長期優良住宅認定書
                sr.Write("\"" + selecteData.ElementAt(50).Trim() + "\",");
                // 　Sマーク　
                sr.Write("\"" + selecteData.ElementAt(51).Trim() + "\",");
                // 　認定書
                sr.Write("\"" + selecteData.ElementAt(52).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(53).Trim() + "\",");
                // 　ｻｰﾋﾞｽ期間
                sr.Write("\"" + selecteData.ElementAt(54).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(55).Trim() + "\",");
                // 　守備範囲
                sr.Write("\"" + selecteData.ElementAt(56).Trim() + "\",");
                // 　ｲﾝﾀｰﾈｯﾄ対応
                sr.Write("\"" + selecteData.ElementAt(57).Trim() + "\",");
                // 　バリアフリー対応
                sr.Write("\"" + selecteData.ElementAt(58).Trim() + "\",");
                // 　容積率
                sr.Write("\"" + selecteData.ElementAt(59).Trim() + "\",");
                // 　建ぺい率
                sr.Write("\"" + selecteData.ElementAt(60).Trim() + "\",");
                // 　設備
                sr.Write("\"" + selecteData.ElementAt(61).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(62).Trim() + "\",");
                // 　構造
                sr.Write("\"" + selecteData.ElementAt(63).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(64).Trim() + "\",");
                // 　台所
                sr.Write("\"" + selecteData.ElementAt(65).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(66).Trim() + "\",");
                // 　浴室
                sr.Write("\"" + selecteData.ElementAt(67).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(68).Trim() + "\",");
                // 　ﾄｲﾚ
                sr.Write("\"" + selecteData.ElementAt(69).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(70).Trim() + "\",");
                // 　清掃状況
                sr.Write("\"" + selecteData.ElementAt(71).Trim() + "\",");
                // 　基礎
                sr.Write("\"" + selecteData.ElementAt(72).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(73).Trim() + "\",");
                // 　床下空間
                sr.Write("\"" + selecteData.ElementAt(74).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(75).Trim() + "\",");
                // 　屋根
                sr.Write("\"" + selecteData.ElementAt(76).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(77).Trim() + "\",");
                // 　雨樋
                sr.Write("\"" + selecteData.ElementAt(78).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(79).Trim() + "\",");
                // 　外壁
                sr.Write("\"" + selecteData.ElementAt(80).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(81).Trim() + "\",");
                // 　内装(床)
                sr.Write("\"" + selecteData.ElementAt(82).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(83).Trim() + "\",");
                // 　内装(壁)
                sr.Write("\"" + selecteData.ElementAt(84).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(85).Trim() + "\",");
                // 　天井
                sr.Write("\"" + selecteData.ElementAt(86).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(87).Trim() + "\",");
                // 　建具
                sr.Write("\"" + selecteData.ElementAt(88).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(89).Trim() + "\",");
                // 　ﾊﾟﾌﾞﾘｯｸｽﾍﾟｰｽ
                sr.Write("\"" + selecteData.ElementAt(90).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(91).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(92).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(93).Trim() + "\",");
                // 　浄化槽
                sr.Write("\"" + selecteData.ElementAt(94).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(95).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(96).Trim() + "\",");
                // 　備考２
                sr.Write("\"" + selecteData.ElementAt(97).Trim() + "\",");
                // 　補修
                sr.Write("\"" + selecteData.ElementAt(98).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(99).Trim() + "\",");
                // 　リノベーション
                sr.Write("\"" + selecteData.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(101).Trim() + "\",");
                // 　リフォーム後の新基準確認の対応
                sr.Write("\"" + selecteData.ElementAt(102).Trim() + "\",");
                // 　上下水道
                sr.Write("\"" + selecteData.ElementAt(103).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(104).Trim() + "\",");
                // 　都市ガス
                sr.Write("\"" + selecteData.ElementAt(105).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(106).Trim() + "\",");
                // 　プロパンガス
                sr.Write("\"" + selecteData.ElementAt(107).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(108).Trim() + "\",");
                // 　電気
                sr.Write("\"" + selecteData.ElementAt(109).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(110).Trim() + "\",");
                // 　ﾌﾟﾛﾊﾟﾝ　ｶﾞｽ容量/世帯
                sr.Write("\"" + selecteData.ElementAt(111).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(112).Trim() + "\",");
                // 　電気容量　アンペア
                sr.Write("\"" + selecteData.ElementAt(113).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(114).Trim() + "\",");
                // 　駐車場保管場所
                sr.Write("\"" + selecteData.ElementAt(115).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(116).Trim() + "\",");
                // 　駐車場の契約期間
                sr.Write("\"" + selecteData.ElementAt(117).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(118).Trim() + "\",");
                // 　駐車場の空き区画数
                sr.Write("\"" + selecteData.ElementAt(119).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(120).Trim() + "\",");
                // 　駐車場の台数
                sr.Write("\"" + selecteData.ElementAt(121).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(122).Trim() + "\",");
                // 　駐車場の月額料金
                sr.Write("\"" + selecteData.ElementAt(123).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(124).Trim() + "\",");
                // 　新築年月日
                sr.Write("\"" + henkan_hukusuu_space(selecteData.ElementAt(125).Trim()) + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(126).Trim() + "\",");
                // 　取引態様
                sr.Write("\"" + selecteData.ElementAt(127).Trim() + "\",");
                // 　権利金
                sr.Write("\"" + selecteData.ElementAt(128).Trim() + "\",");
                // 　契約方法
                sr.Write("\"" + selecteData.ElementAt(129).Trim() + "\",");
                // 　物件公開期限
                sr.Write("\"" + selecteData.ElementAt(130).Trim() + "\",");
                // 　更新日
                sr.Write("\"" + selecteData.ElementAt(131).Trim() + "\",");
                // 　登録年月日
                sr.Write("\"" + selecteData.ElementAt(132).Trim() + "\",");
                // 　備考
                sr.Write("\"" + selecteData.ElementAt(133).Trim() + "\",");
                // 　設備・条件等
                sr.Write("\"" + selecteData.ElementAt(134).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(135).Trim() + "\",");
                // 　写真の枚数
                sr.Write("\"" + selecteData.ElementAt(136).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(137).Trim() + "\",");
                // 　図面の枚数
                sr.Write("\"" + selecteData.ElementAt(138).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(139).Trim() + "\",");
                // 　他物件のご案内公開
                sr.Write("\"" + selecteData.ElementAt(140).Trim() + "\",");
                // 　他社へのご案内公開
                sr.Write("\"" + selecteData.ElementAt(141).Trim() + "\",");
                // 　メール通知希望先
                sr.Write("\"" + selecteData.ElementAt(142).Trim() + "\",");
                // 　依頼者
                sr.Write("\"" + selecteData.ElementAt(143).Trim() + "\",");
                // 　案内担当者
                sr.Write("\"" + selecteData.ElementAt(144).Trim() + "\",");
                // 　契約書作成担当者
                sr.Write("\"" + selecteData.ElementAt(145).Trim() + "\",");
                // 　物件責任者
                sr.Write("\"" + selecteData.ElementAt(146).Trim() + "\",");
                // 　業者名
                sr.Write("\"" + selecteData.ElementAt(147).Trim() + "\",");
                // 　所在地
                sr.Write("\"" + selecteData.ElementAt(148).Trim() + "\",");
                // 　宅地建物取引業免許
                sr.Write("\"" + selecteData.ElementAt(149).Trim() + selecteData.ElementAt(150).Trim() + selecteData.ElementAt(151).Trim() + "\",");
                // 　電話番号
                sr.Write("\"" + selecteData.ElementAt(152).Trim() + "\",");
                // 　ＦＡＸ番号
                sr.Write("\"" + selecteData.ElementAt(153).Trim() + "\",");
                // 　専属専任
                sr.Write("\"" + selecteData.ElementAt(154).Trim() + "\",");
                // 　媒介契約の有効期間
                sr.Write("\"" + selecteData.ElementAt(155).Trim() + "\",");
                // 　報酬額
                sr.Write("\"" + selecteData.ElementAt(156).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(157).Trim() + "\",");
                // 　火災保険
                sr.Write("\"" + selecteData.ElementAt(158).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(159).Trim() + "\",");
                // 　引渡し時期
                sr.Write("\"" + selecteData.ElementAt(160).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(161).Trim() + "\",");
                // 　土地の引渡し状態
                sr.Write("\"" + selecteData.ElementAt(162).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(163).Trim() + "\",");
                // 　建物の引渡し状態
                sr.Write("\"" + selecteData.ElementAt(164).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(165).Trim() + "\",");
                // 　代表部広告料
                sr.Write("\"" + selecteData.ElementAt(166).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(167).Trim() + "\",");
                // 　現況有効車庫
                sr.Write("\"" + selecteData.ElementAt(168).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(169).Trim() + "\",");
                // 　現在貸借中
                sr.Write("\"" + selecteData.ElementAt(170).Trim() + "\",");
                // 　定期装・普通装
                sr.Write("\"\",");
                // 　空状態日
                sr.Write("\"" + selecteData.ElementAt(171).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(172).Trim() + "\",");
                //確定取引価格
                sr.Write("\"" + selecteData.ElementAt(173).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(174).Trim() + "\",");
                // 　ペット
                sr.Write("\"" + selecteData.ElementAt(175).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(176).Trim() + "\",");
                // 　楽器相談
                sr.Write("\"" + selecteData.ElementAt(177).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(178).Trim() + "\",");
                // 　保証会社
                sr.Write("\"" + selecteData.ElementAt(179).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(180).Trim() + "\",");
                // 　保証料
                sr.Write("\"" + selecteData.ElementAt(181).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(182).Trim() + "\",");
                // 　条件
                sr.Write("\"" + selecteData.ElementAt(183).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(184).Trim() + "\",");
                // 　生活局面
                sr.Write("\"" + selecteData.ElementAt(185).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(186).Trim() + "\",");
                // 　ﾗｲﾌｽﾀｲﾙ
                sr.Write("\"" + selecteData.ElementAt(187).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(188).Trim() + "\",");
                // 　現在の間取り
                sr.Write("\"" + selecteData.ElementAt(189).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(190).Trim() + "\",");
                // 　必要とされる間取り
                sr.Write("\"" + selecteData.ElementAt(191).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(192).Trim() + "\",");
                // 　フリーテキスト
                sr.Write("\"" + selecteData.ElementAt(193).Trim() + "\",");
                // 　他データ画像
                sr.Write("\"" + selecteData.ElementAt(194).Trim() + "\",");
                // 　特約事項
                sr.Write("\"" + selecteData.ElementAt(195).Trim() + "\",");
                // Reached only when every ElementAt found its cell and every write succeeded. Some
                // columns join two or three cells: 15 and 16, and 17 and 18, are joined with a
                // full-width slash, 19 and 20 are joined directly, and 149 to 151 form one column.
                // Two columns are written as an empty quoted field without reading a cell, so the
                // column count differs from the cell count. For example, cell 39 is written after
                // the first of those blank columns.
                ret_code = true;
            }
            catch
            {
                // This bare catch takes any exception: a missing cell in ElementAt, a failed write
                // on the stream, or a throw from henkan_hukusuu_space. Fields written before the
                // failure stay in the writer, so the current row is left partly written and no
                // closing field is added. The caller learns of the failure only through the false
                // result, because the exception itself is discarded.
                ret_code = false;
            }

            // True means the whole row of fields was written, each followed by a comma including
            // the last. False means the row may be incomplete, as described above.
            return ret_code;
        }



    }
}
