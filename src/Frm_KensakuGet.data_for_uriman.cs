/*
 * Turns one parsed listing page into a single delimited text row. The one method here selects
 * value cells from detail tables nested inside the page's sub-category tables and reads them by
 * fixed position. It writes 200 quoted fields, in a set column order, to the writer it is handed.
 * Most fields come from one cell each, some join several cells into one field, and three are
 * written blank so that the column layout stays the same. The order of the output depends on the
 * order of the matching cells in the document, so a change in page layout shifts the columns
 * without any error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Linq;
using System.Data.SqlServerCe;
using System.IO;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.Data.OleDb;
using Microsoft.VisualBasic;

namespace ReinsKensaku2011 {
    public partial class Frm_KensakuGet : Form {
        /// <summary>
        /// This appends one listing as quoted fields, each ending in a comma, including the last
        /// one. Values are trimmed and embedded double quotes are doubled, so each cell stays a
        /// single field when the file is read back. The
        /// caller owns sr and must end the row itself. It returns true only when every field was
        /// written.
        /// </summary>
        private Boolean get_bukken_syousai_data_for_uriman(StreamWriter sr, XDocument xmldoc) {
            // rt is set in both the try and the catch, so the single return at the end always has
            // a value, and no exception leaves the method.
            Boolean rt;
            // Every write sits inside this one try block. The first failure stops the row at that
            // field, and nothing after it is attempted.
            try {
                // Three stages: tables whose trimmed class is exactly "condtionBox
                // TableSubCategory", then tables below them whose trimmed class is exactly
                // "TableSubCategoryDetail", then td cells below those. A cell is kept only when
                // its trimmed class equals "reinsBackColor" or "reinsBackColor1", so
                // "reinsBackColor x" does not match. Quotes are doubled before trimming, so ` 5"A
                // ` gives `5""A`, written as "5""A",. ary is lazy, so each ElementAt call below
                // re-runs the query and counts the matching cells again from the start, in
                // document order.
                IEnumerable<string> ary = from e in (from e in (from e in xmldoc.Descendants(ns + "table")
                                                                          where e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory"
                                                                          select e).Descendants(ns + "table")
                                                      where e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "TableSubCategoryDetail"
                                                      select e).Descendants(ns + "td")
                                                 where e.Attribute("class") != null && e.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" && e.Attribute("class").Value.Trim() != "tdHeight1"
                                                 && (e.Attribute("class").Value.Trim() == "reinsBackColor" || e.Attribute("class").Value.Trim() == "reinsBackColor1")
                                                 select e.Value.Replace("\"", "\"\"");
                // 施設情報
                //// No 番号 fid004.dbo.bmp0055.bk_no
                sr.Write("\"" + ary.ElementAt(0).Trim() + "\",");
                //// No 年月日 fid004.dbo.bmp0055.konyu_date
                sr.Write("\"" + ary.ElementAt(1).Trim() + "\",");
                //// No 最終更新日 fid004.dbo.bmp0055.lastupdate_date_time
                sr.Write("\"" + ary.ElementAt(2).Trim() + "\",");
                //// 施設情報 物件種類 bukken_type
                sr.Write("\"" + ary.ElementAt(3).Trim() + "\",");
                //// 施設情報 価格 kakaku
                sr.Write("\"" + ary.ElementAt(4).Trim() + "\",");
                // Cell 5 is written as its own field between the price and prefecture columns.
                // Every later field is addressed by a fixed index, so inserting, removing or
                // reordering any single write here shifts all the columns that follow it in the
                // row.
                sr.Write("\"" + ary.ElementAt(5).Trim() + "\",");
                //// 施設情報 都道府県 fid004.dbo.bmp0055.TODOUHUKEN
                sr.Write("\"" + ary.ElementAt(6).Trim() + "\",");
                //// 施設情報 市区町村 fid004.dbo.bmp0055.SIKUTYOUSON
                sr.Write("\"" + ary.ElementAt(7).Trim() + "\",");
                //// 施設情報 町名番地 fid004.dbo.bmp0055.TYOUMEITITI
                sr.Write("\"" + ary.ElementAt(8).Trim() + "\",");
                //// 施設情報 物件名his fid004.dbo.bmp0055.bukkenmei
                sr.Write("\"" + ary.ElementAt(9).Trim() + "\",");
                //// 施設情報 築年月日 fid004.dbo.bmp0055.tikunengetubi
                sr.Write("\"" + ary.ElementAt(10).Trim() + "\",");
                //// 施設情報 利回り set_rimawari
                sr.Write("\"" + ary.ElementAt(11).Trim() + "\",");
                //// 施設情報 所在地 shozaichi
                sr.Write("\"" + ary.ElementAt(12).Trim() + "\",");
                //// 施設情報 交通備考 kotsubiko
                sr.Write("\"" + ary.ElementAt(13).Trim() + "\",");
                //// 施設情報 土地面積 tochimenseki
                sr.Write("\"" + ary.ElementAt(14).Trim() + "\",");
                //// 施設情報 建物面積 tatemonomenseki
                sr.Write("\"" + ary.ElementAt(15).Trim() + "\",");
                //// 施設情報 建物構造 tatekozo
                sr.Write("\"" + ary.ElementAt(16).Trim() + "\",");
                //// 施設情報 階建 chumen
                sr.Write("\"" + ary.ElementAt(17).Trim() + "\",");
                //// 施設情報 向き muki
                sr.Write("\"" + ary.ElementAt(18).Trim() + "\",");
                //// 施設情報 用途地域1 riyochiiki1
                sr.Write("\"" + ary.ElementAt(19).Trim() + "\",");
                //// 施設情報 用途地域2 riyochiiki2
                sr.Write("\"" + ary.ElementAt(20).Trim() + "\",");
                //// 施設情報 用途地域3 riyochiiki3
                sr.Write("\"" + ary.ElementAt(21).Trim() + "\",");
                //// 施設情報 高度地区 kodochiku
                sr.Write("\"" + ary.ElementAt(22).Trim() + "\",");
                //// 施設情報 準防火 jyunboka
                sr.Write("\"" + ary.ElementAt(23).Trim() + "\",");
                //// 施設情報 防火指定 1 bokashitei1
                sr.Write("\"" + ary.ElementAt(24).Trim() + "\",");
                //// 施設情報 防火指定 2 bokashitei2
                sr.Write("\"" + ary.ElementAt(25).Trim() + "\",");
                //// 施設情報 防火指定 3 bokashitei3
                sr.Write("\"" + ary.ElementAt(26).Trim() + "\",");
                //// 施設情報 最寄駅1　路線　hid004  mnRosen1
                sr.Write("\"" + ary.ElementAt(27).Trim() + "\",");
                //// 施設情報 最寄駅1　駅コード　hid004  mnBukkenSikuchoson
                sr.Write("\"" + ary.ElementAt(28).Trim() + "\",");
                //// 施設情報 最寄駅1　駅名   hid004  mnBukkenTyomeitito
                sr.Write("\"" + ary.ElementAt(29).Trim() + "\",");
                //// 担当者情報 b担当者コード fid003 info2 set_sexpert
                sr.Write("\"" + ary.ElementAt(30).Trim() + ary.ElementAt(31).Trim() + ary.ElementAt(32).Trim() + ary.ElementAt(33).Trim() + ary.ElementAt(34).Trim() + ary.ElementAt(35).Trim() + "\",");
                //// 担当者情報 姓1 fid003 
                sr.Write("\"" + ary.ElementAt(36).Trim() + "\",");
                //// 担当者情報 名1
                sr.Write("\"" + ary.ElementAt(37).Trim() + "\",");
                //// 担当者情報 携帯 mdb mdb5021 Hkataban
                sr.Write("\"" + ary.ElementAt(38).Trim() + "\",");
                //// 担当者情報 Email mdb mdb5021 Mail
                sr.Write("\"" + ary.ElementAt(39).Trim() + "\",");
                //// 会社情報 会社名
                sr.Write("\"" + ary.ElementAt(40).Trim() + "\",");
                //// 会社情報 電話番号(代表)
                sr.Write("\"" + ary.ElementAt(41).Trim() + "\",");
                //// 会社情報 郵便番号
                sr.Write("\"" + ary.ElementAt(42).Trim() + "\",");
                //// 会社情報 住所
                sr.Write("\"" + ary.ElementAt(43).Trim() + "\",");
                //// 取引態様 
                sr.Write("\"" + ary.ElementAt(44).Trim() + "\",");
                //// 物件情報
                //// 物件備考1
                sr.Write("\"" + ary.ElementAt(45).Trim() + "\",");

                //// 更新年月日1
                sr.Write("\"\",");
                //// 更新1年月日
                sr.Write("\"" + ary.ElementAt(46).Trim() + "\",");
                //// 更新1区分
                sr.Write("\"" + ary.ElementAt(47).Trim() + "\",");
                //// 更新1担当者
                sr.Write("\"" + ary.ElementAt(48).Trim() + "\",");
                //// 更新1内容
                sr.Write("\"" + ary.ElementAt(49).Trim() + "\",");
                //// 更新年月日2
                sr.Write("\"\",");
                //// 更新2年月日
                sr.Write("\"" + ary.ElementAt(50).Trim() + "\",");
                //// 更新2区分
                sr.Write("\"" + ary.ElementAt(51).Trim() + "\",");
                //// 更新2担当者
                sr.Write("\"" + ary.ElementAt(52).Trim() + "\",");
                //// 更新2内容
                sr.Write("\"" + ary.ElementAt(53).Trim() + "\",");
                //// 更新1年月日
                sr.Write("\"" + ary.ElementAt(54).Trim() + "\",");
                //// 更新1区分
                sr.Write("\"" + ary.ElementAt(55).Trim() + "\",");
                //// 更新1担当者
                sr.Write("\"" + ary.ElementAt(56).Trim() + "\",");
                //// 更新1内容
                sr.Write("\"" + ary.ElementAt(57).Trim() + "\",");
                //// 更新2年月日
                sr.Write("\"" + ary.ElementAt(58).Trim() + "\",");
                //// 更新2区分
                sr.Write("\"" + ary.ElementAt(59).Trim() + "\",");
                //// 更新2担当者
                sr.Write("\"" + ary.ElementAt(60).Trim() + "\",");
                //// 更新2内容
                sr.Write("\"" + ary.ElementAt(61).Trim() + "\",");
                //// 更新3年月日
                sr.Write("\"" + ary.ElementAt(62).Trim() + "\",");
                //// 更新3区分
                sr.Write("\"" + ary.ElementAt(63).Trim() + "\",");
                //// 更新3担当者
                sr.Write("\"" + ary.ElementAt(64).Trim() + "\",");
                //// 更新3内容
                sr.Write("\"" + ary.ElementAt(65).Trim() + "\",");
                //// 更新4年月日
                sr.Write("\"" + ary.ElementAt(66).Trim() + "\",");
                //// 更新4区分
                sr.Write("\"" + ary.ElementAt(67).Trim() + "\",");
                //// 更新4担当者
                sr.Write("\"" + ary.ElementAt(68).Trim() + "\",");
                //// 更新4内容
                sr.Write("\"" + ary.ElementAt(69).Trim() + "\",");
                //// 更新5年月日
                sr.Write("\"" + ary.ElementAt(70).Trim() + "\",");
                //// 更新5区分
                sr.Write("\"" + ary.ElementAt(71).Trim() + "\",");
                //// 更新5担当者
                sr.Write("\"" + ary.ElementAt(72).Trim() + "\",");
                //// 更新5内容
                sr.Write("\"" + ary.ElementAt(73).Trim() + "\",");
                //// 更新6年月日
                sr.Write("\"" + ary.ElementAt(74).Trim() + "\",");
                //// 更新6区分
                sr.Write("\"" + ary.ElementAt(75).Trim() + "\",");
                //// 更新6担当者
                sr.Write("\"" + ary.ElementAt(76).Trim() + "\",");
                //// 更新6内容
                sr.Write("\"" + ary.ElementAt(77).Trim() + "\",");
                //// 更新7年月日
                sr.Write("\"" + ary.ElementAt(78).Trim() + "\",");
                //// 更新7区分
                sr.Write("\"" + ary.ElementAt(79).Trim() + "\",");
                //// 更新7担当者
                sr.Write("\"" + ary.ElementAt(80).Trim() + "\",");
                //// 更新7内容
                sr.Write("\"" + ary.ElementAt(81).Trim() + "\",");
                //// 更新8年月日
                sr.Write("\"" + ary.ElementAt(82).Trim() + "\",");
                //// 更新8区分
                sr.Write("\"" + ary.ElementAt(83).Trim() + "\",");
                //// 更新8担当者
                sr.Write("\"" + ary.ElementAt(84).Trim() + "\",");
                //// 更新8内容
                sr.Write("\"" + ary.ElementAt(85).Trim() + "\",");
                //// 更新9年月日
                sr.Write("\"" + ary.ElementAt(86).Trim() + "\",");
                //// 更新9区分
                sr.Write("\"" + ary.ElementAt(87).Trim() + "\",");
                //// 更新9担当者
                sr.Write("\"" + ary.ElementAt(88).Trim() + "\",");
                //// 更新9内容
                sr.Write("\"" + ary.ElementAt(89).Trim() + "\",");
                //// 更新10年月日
                sr.Write("\"" + ary.ElementAt(90).Trim() + "\",");
                //// 更新10区分
                sr.Write("\"" + ary.ElementAt(91).Trim() + "\",");
                //// 更新10担当者
                sr.Write("\"" + ary.ElementAt(92).Trim() + "\",");
                //// 更新10内容
                sr.Write("\"" + ary.ElementAt(93).Trim() + "\",");
                //// 更新11年月日
                sr.Write("\"" + ary.ElementAt(94).Trim() + "\",");
                //// 更新11区分
                sr.Write("\"" + ary.ElementAt(95).Trim() + "\",");
                //// 更新11担当者
                sr.Write("\"" + ary.ElementAt(96).Trim() + "\",");
                //// 更新11内容
                sr.Write("\"" + ary.ElementAt(97).Trim() + "\",");
                //// 更新12年月日
                sr.Write("\"" + ary.ElementAt(98).Trim() + "\",");
                //// 更新12区分
                sr.Write("\"" + ary.ElementAt(99).Trim() + "\",");
                //// 更新12担当者
                sr.Write("\"" + ary.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");
                //// 更新12内容
                sr.Write("\"" + ary.ElementAt(101).Trim() + "\",");
                //// 地積公表年月日
                sr.Write("\"" + ary.ElementAt(102).Trim() + "\",");
                //// 公表地積
                sr.Write("\"" + ary.ElementAt(103).Trim() + "\",");
                //// 登記地積
                sr.Write("\"" + ary.ElementAt(104).Trim() + "\",");
                //// 土地権利
                sr.Write("\"" + ary.ElementAt(105).Trim() + "\",");
                //// 建物登記年月日その他1
                sr.Write("\"" + ary.ElementAt(106).Trim() + "\",");
                //// 建物登記名義その他1
                sr.Write("\"" + ary.ElementAt(107).Trim() + "\",");
                //// 建物登記面積その他1
                sr.Write("\"" + ary.ElementAt(108).Trim() + "\",");
                //// 権利その他1
                sr.Write("\"" + ary.ElementAt(109).Trim() + "\",");
                //// 建物登記年月日その他2
                sr.Write("\"" + ary.ElementAt(110).Trim() + "\",");
                //// 建物登記名義その他2
                sr.Write("\"" + ary.ElementAt(111).Trim() + "\",");
                //// 建物登記面積その他2
                sr.Write("\"" + ary.ElementAt(112).Trim() + "\",");
                //// 権利その他2
                sr.Write("\"" + ary.ElementAt(113).Trim() + "\",");
                //// 建物登記年月日その他3
                sr.Write("\"" + ary.ElementAt(114).Trim() + "\",");
                //// 建物登記名義その他3
                sr.Write("\"" + ary.ElementAt(115).Trim() + "\",");
                //// 建物登記面積その他3
                sr.Write("\"" + ary.ElementAt(116).Trim() + "\",");
                //// 権利その他3
                sr.Write("\"" + ary.ElementAt(117).Trim() + "\",");
                //// 建物登記年月日その他4
                sr.Write("\"" + ary.ElementAt(118).Trim() + "\",");
                //// 建物登記名義その他4
                sr.Write("\"" + ary.ElementAt(119).Trim() + "\",");
                //// 建物登記面積その他4
                sr.Write("\"" + ary.ElementAt(120).Trim() + "\",");
                //// 権利その他4
                sr.Write("\"" + ary.ElementAt(121).Trim() + "\",");
                //// 建物登記年月日その他5
                sr.Write("\"" + ary.ElementAt(122).Trim() + "\",");
                //// 建物登記名義その他5
                sr.Write("\"" + henkan_hukusuu_space(ary.ElementAt(123).Trim()) + "\",");
                //// 建物登記面積その他5
                sr.Write("\"" + ary.ElementAt(124).Trim() + "\",");
                //// 権利その他5
                sr.Write("\"" + ary.ElementAt(125).Trim() + "\",");
                //// 建物登記年月日その他6
                sr.Write("\"" + ary.ElementAt(126).Trim() + "\",");
                //// 建物登記名義その他6
                sr.Write("\"" + ary.ElementAt(127).Trim() + "\",");
                //// 建物登記面積その他6
                sr.Write("\"" + ary.ElementAt(128).Trim() + "\",");
                //// 権利その他6
                sr.Write("\"" + ary.ElementAt(129).Trim() + "\",");
                //// 建物登記年月日その他7
                sr.Write("\"" + ary.ElementAt(130).Trim() + "\",");
                //// 建物登記名義その他7
                sr.Write("\"" + ary.ElementAt(131).Trim() + "\",");
                //// 建物登記面積その他7
                sr.Write("\"" + ary.ElementAt(132).Trim() + "\",");
                //// 権利その他7
                sr.Write("\"" + ary.ElementAt(133).Trim() + "\",");
                //// 建物登記年月日その他8
                sr.Write("\"" + ary.ElementAt(134).Trim() + "\",");
                //// 建物登記名義その他8
                sr.Write("\"" + ary.ElementAt(135).Trim() + "\",");
                //// 建物登記面積その他8
                sr.Write("\"" + ary.ElementAt(136).Trim() + "\",");
                //// 権利その他8
                sr.Write("\"" + ary.ElementAt(137).Trim() + "\",");
                //// 建物登記年月日その他9
                sr.Write("\"" + ary.ElementAt(138).Trim() + "\",");
                //// 建物登記名義その他9
                sr.Write("\"" + ary.ElementAt(139).Trim() + "\",");
                //// 建物登記面積その他9
                sr.Write("\"" + ary.ElementAt(140).Trim() + "\",");
                //// 権利その他9
                sr.Write("\"" + ary.ElementAt(141).Trim() + "\",");
                //// 建物登記年月日その他10
                sr.Write("\"" + ary.ElementAt(142).Trim() + "\",");
                //// 建物登記名義その他10
                sr.Write("\"" + ary.ElementAt(143).Trim() + "\",");
                //// 建物登記面積その他10
                sr.Write("\"" + ary.ElementAt(144).Trim() + "\",");
                //// 権利その他10
                sr.Write("\"" + ary.ElementAt(145).Trim() + "\",");
                //// 建物登記年月日その他11
                sr.Write("\"" + ary.ElementAt(146).Trim() + "\",");
                //// 建物登記名義その他11
                sr.Write("\"" + ary.ElementAt(147).Trim() + ary.ElementAt(148).Trim() + ary.ElementAt(149).Trim() + "\",");
                //// 建物登記面積その他11
                sr.Write("\"" + ary.ElementAt(150).Trim() + "\",");
                //// 権利その他11
                sr.Write("\"" + ary.ElementAt(151).Trim() + "\",");
                //// 建物登記年月日その他12
                sr.Write("\"" + ary.ElementAt(152).Trim() + "\",");
                //// 建物登記名義その他12
                sr.Write("\"" + ary.ElementAt(153).Trim() + "\",");
                //// 建物登記面積その他12
                sr.Write("\"" + ary.ElementAt(154).Trim() + "\",");
                //// 権利その他12
                sr.Write("\"" + ary.ElementAt(155).Trim() + "\",");
                //// 所有権以外の権利に関する事項欄
                sr.Write("\"" + ary.ElementAt(156).Trim() + "\",");
                //// 添付書類
                sr.Write("\"" + ary.ElementAt(157).Trim() + "\",");
                //// 設備
                sr.Write("\"" + ary.ElementAt(158).Trim() + "\",");
                //// 定期借地権
                sr.Write("\"" + ary.ElementAt(159).Trim() + "\",");

                //// 固定資産税等金額
                sr.Write("\"" + ary.ElementAt(160).Trim() + "\",");
                //// 固定資産税等年月
                sr.Write("\"" + ary.ElementAt(161).Trim() + "\",");
                //// 土地情報
                sr.Write("\"" + ary.ElementAt(162).Trim() + "、" + ary.ElementAt(163).Trim() + "\",");
                // Cell 164 follows the field built from cells 162 and 163. Those two cells are
                // joined with an ideographic comma "、" into one column instead of two, and cells
                // 165 and 166 are joined the same way in the next field. The comma appears even
                // when one side is empty: "abc" and "" give "abc、".
                sr.Write("\"" + ary.ElementAt(164).Trim() + "\",");
                //// 欄外メッセージ
                sr.Write("\"" + ary.ElementAt(165).Trim() + "、" + ary.ElementAt(166).Trim() + "\",");
                //// 賃料年月
                sr.Write("\"" + ary.ElementAt(167).Trim() + "\",");
                //// 賃料
                sr.Write("\"" + ary.ElementAt(168).Trim() + "\",");
                //// 月額賃料
                sr.Write("\"" + ary.ElementAt(169).Trim() + "\",");
                //// 現行賃料年月
                sr.Write("\"" + ary.ElementAt(170).Trim() + "\",");
                //// 現行賃料
                sr.Write("\"" + ary.ElementAt(171).Trim() + "\",");
                //// 現行月額賃料
                sr.Write("\"" + ary.ElementAt(172).Trim() + "\",");
                //// 管理費
                sr.Write("\"" + ary.ElementAt(173).Trim() + "\",");
                //// 共益費
                sr.Write("\"" + ary.ElementAt(174).Trim() + "\",");
                //// 面積
                sr.Write("\"" + ary.ElementAt(175).Trim() + "\",");
                //// 駐車場
                sr.Write("\"" + ary.ElementAt(176).Trim() + "\",");
                //// 画像状況
                sr.Write("\"" + ary.ElementAt(177).Trim() + "\",");

                //// 画像コメント
                //// 変更点なし
                sr.Write("\"\",");
                //// 変更点あり
                sr.Write("\"" + ary.ElementAt(178).Trim() + "\",");
                //// 変更点なし
                sr.Write("\"" + ary.ElementAt(179).Trim() + "\",");
                //// 前回取得物件番号1
                sr.Write("\"" + ary.ElementAt(180).Trim() + "\",");
                //// 前回取得物件番号2
                sr.Write("\"" + ary.ElementAt(181).Trim() + "\",");
                //// 前回取得物件番号3
                sr.Write("\"" + ary.ElementAt(182).Trim() + "\",");
                //// 取込区分
                sr.Write("\"" + ary.ElementAt(183).Trim() + "\",");
                //// 区分のあとシステム用英字
                sr.Write("\"" + ary.ElementAt(184).Trim() + "\",");
                //// 元付区分
                sr.Write("\"" + ary.ElementAt(185).Trim() + "\",");
                //// 最終チェック年月日
                sr.Write("\"" + ary.ElementAt(186).Trim() + "\",");
                //// 登録担当者
                sr.Write("\"" + ary.ElementAt(187).Trim() + "\",");
                //// 登録事務所名
                sr.Write("\"" + ary.ElementAt(188).Trim() + "\",");
                //// 登録事務所TEL
                sr.Write("\"" + ary.ElementAt(189).Trim() + "\",");
                //// 登録事務所FAX
                sr.Write("\"" + ary.ElementAt(190).Trim() + "\",");
                //// 登録事務所メールアドレス
                sr.Write("\"" + ary.ElementAt(191).Trim() + "\",");
                //// 更新日時
                sr.Write("\"" + ary.ElementAt(192).Trim() + "\",");
                //// ライフステージ
                sr.Write("\"" + ary.ElementAt(193).Trim() + "\",");
                //// 登録日時
                sr.Write("\"" + ary.ElementAt(194).Trim() + "\",");
                //// 処理区分
                sr.Write("\"" + ary.ElementAt(195).Trim() + "\",");
                // Cells 196 to 205 are written one per field, in index order, with no column
                // labels. Six cells merge into the staff code field and three into one
                // registration name field. Two pairs are joined by "、", and three fields are
                // written blank. The row therefore holds 200 fields, each followed by a comma.
                sr.Write("\"" + ary.ElementAt(196).Trim() + "\",");
                // A cell's value is the joined text of everything inside the td, with no
                // separator. <td>a<br/>b</td> gives "ab". Trim only removes whitespace at the
                // ends, so a line break in the middle of a cell's text stays inside the quoted
                // field.
                sr.Write("\"" + ary.ElementAt(197).Trim() + "\",");
                // An empty cell, or one holding only whitespace, trims to "" and is written as
                // "",. It still fills its column, so the fields after it keep their places.
                sr.Write("\"" + ary.ElementAt(198).Trim() + "\",");
                // Quotes are doubled before Trim runs, so a quote at either edge of the text
                // survives. A cell reading "x" with its quotes becomes ""x"" and is written as
                // """x""",, which reads back as "x".
                sr.Write("\"" + ary.ElementAt(199).Trim() + "\",");
                // Characters go out exactly as they come from the cell. How the Japanese text is
                // encoded as bytes is decided by sr's own Encoding, which was fixed when the
                // writer was created.
                sr.Write("\"" + ary.ElementAt(200).Trim() + "\",");
                sr.Write("\"" + ary.ElementAt(201).Trim() + "\",");
                sr.Write("\"" + ary.ElementAt(202).Trim() + "\",");
                sr.Write("\"" + ary.ElementAt(203).Trim() + "\",");
                sr.Write("\"" + ary.ElementAt(204).Trim() + "\",");
                // Index 205 is the highest literal index read, so the page must yield at least 206
                // matching cells. With fewer, ElementAt throws ArgumentOutOfRangeException at the
                // first index at or past the count. Control then goes to the catch, and the
                // earlier fields are already written.
                sr.Write("\"" + ary.ElementAt(205).Trim() + "\",");
                // Reached only after all 200 writes have returned without throwing. A true result
                // means every field up to the last trailing comma was handed to sr.
                rt = true;
            }
            catch {
                // Any exception lands here, including an index past the end of ary or a failed
                // write. The fields written before the failure stay in the stream, so a false
                // result can leave a partial row behind. Only the caller cuts off that partial
                // row, and no line break is written in either case.
                rt = false;
            }
            // The exception is caught and not rethrown, so its type and the index that failed are
            // lost. Only the true or false outcome reaches the caller, and a false result gives no
            // way to tell how many fields were written.
            return rt;
        }
    }
}
