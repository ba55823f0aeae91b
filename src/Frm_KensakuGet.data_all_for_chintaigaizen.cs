/*
 * Pulls the value cells of one rental listing out of an already parsed page held in an XDocument
 * and appends them to an open writer as quoted, comma-terminated CSV fields. A single deferred
 * LINQ query selects the cells. A long fixed sequence of writes then emits either a cell picked by
 * its position in that sequence or an empty field, so each output column sits at a set position.
 * The method relies on the form's ns field for element names and on the page yielding its cells in
 * a stable order. It reports success as a bool and never lets an exception escape.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Linq;
using System.Xml.Linq;


namespace ReinsKensaku2011 {
    public partial class Frm_KensakuGet : Form {

        /// <summary>
        /// Writes one listing's fields to sr and returns true once every write has run. It returns
        /// false if anything throws, for example when the page has fewer matching cells than the
        /// highest index read. No line terminator is written here, and the final field ends with a
        /// comma like every other. Because writes go straight to sr, a failure part way through
        /// leaves the fields already written in the stream.
        /// </summary>
        private bool get_bukken_syousai_data_all_for_chintaigaizen(
          System.IO.StreamWriter sr,
          System.Xml.Linq.XDocument xmldoc) {

            // Starts as false so that success is reported only when the end of the try block is
            // reached.
            bool R_boo_Return = false;
            // The query evaluation, the positional reads and the writes all sit inside this try,
            // so a page with an unexpected layout ends in false rather than an exception reaching
            // the caller.
            try {

                // Walks three levels: tables whose trimmed class is "condtionBox
                // TableSubCategory", then the "TableSubCategoryDetail" tables inside them, then
                // their td cells. Element names are qualified with ns, so if the parsed page does
                // not use that namespace no cells match and the first ElementAt throws. A cell is
                // kept only when its trimmed class is exactly reinsBackColor or reinsBackColor1,
                // which leaves out cells with any other class. Each kept value has its double
                // quotes doubled for CSV, so a cell reading 5"A is written as 5""A inside the
                // surrounding quotes.
                var syousaiData =

                  from e in xmldoc.Descendants(ns + "table")
                  where e.Attribute("class") != null &&
                        e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory"

                  from e2 in e.Descendants(ns + "table")
                  where e2.Attribute("class") != null &&
                        e2.Attribute("class").Value.Trim() == "TableSubCategoryDetail"

                  from e3 in e2.Descendants(ns + "td")
                  where e3.Attribute("class") != null &&

                        // 賃貸用事前用、物件種目タイトル色がBackColor1のもの、tdHeight1と見出しを除外
                        e3.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" &&
                        e3.Attribute("class").Value.Trim() != "tdHeight1" &&
                        (e3.Attribute("class").Value.Trim() == "reinsBackColor" ||
                         e3.Attribute("class").Value.Trim() == "reinsBackColor1")

                  select e3.Value.Replace("\"", "\"\"");

                // The query is never materialized, so each ElementAt call enumerates again from
                // the first matching table until it reaches the requested position. Cell order in
                // the document therefore decides which value lands in which column. Trim runs
                // after the quotes are doubled, so it removes only surrounding whitespace.
                sr.Write("\"" + syousaiData.ElementAt(0).Trim() + "\",");
                sr.Write("\"" + syousaiData.ElementAt(1).Trim() + "\",");
                sr.Write("\"" + syousaiData.ElementAt(2).Trim() + "\",");
                sr.Write("\"" + syousaiData.ElementAt(3).Trim() + "\",");
                // Cells 0 to 4 fill the first five columns in page order. From here on, the cell
                // index and the column position drift apart because empty fields are interleaved.
                sr.Write("\"" + syousaiData.ElementAt(4).Trim() + "\",");

                // 賃貸用事前
                sr.Write("\"\","); // 所属会社
                // One empty field precedes this write, so output column 7 (counting from 1) holds
                // the sixth matched cell, index 5.
                sr.Write("\"" + syousaiData.ElementAt(5).Trim() + "\","); // メールアドレス
                // Each "\"\"," write emits an empty quoted field that carries no page data. These
                // placeholders still count as columns, so removing or adding one shifts every
                // following field.
                sr.Write("\"\","); // 画像添付区分
                sr.Write("\"\","); // 図面添付区分
                sr.Write("\"\","); // 建物
                sr.Write("\"\","); // 設備
                sr.Write("\"\","); // 間取り補記
                sr.Write("\"\","); // 賃料
                sr.Write("\"\","); // 管理費
                sr.Write("\"\","); // 共益費
                sr.Write("\"\","); // 礼金 
                sr.Write("\"\","); // 敷金
                sr.Write("\"\","); // 保証金
                sr.Write("\"\","); // 契約期間
                sr.Write("\"\","); // 更新料

                // 賃貸(全共通)
                sr.Write("\"" + syousaiData.ElementAt(6).Trim() + "\","); // 空き状況
                // Cells 6 to 10 are read in sequence. Cells are consumed in ascending order apart
                // from the paired fields below, so inserting a new read means renumbering every
                // later literal index.
                sr.Write("\"" + syousaiData.ElementAt(7).Trim() + "\","); // 入居時期 
                sr.Write("\"" + syousaiData.ElementAt(8).Trim() + "\","); // 最寄駅
                sr.Write("\"" + syousaiData.ElementAt(9).Trim() + "\","); // リフォーム
                sr.Write("\"" + syousaiData.ElementAt(10).Trim() + "\","); // リノベーション
                // Eight consecutive empty fields follow, the last five unlabeled, before reading
                // resumes at cells 11 and 12.
                sr.Write("\"\","); // 交通補記
                sr.Write("\"\","); // 現地説明会場
                sr.Write("\"\","); // 図面作成日
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Two cells are merged into one field, with the higher index first and the lower
                // one in full-width parentheses. If cell 11 reads "A" and cell 12 reads "B", the
                // field is "B（A）". Each part is trimmed separately, and an empty cell 11 still
                // leaves "（）" in the output.
                sr.Write("\"" + syousaiData.ElementAt(12).Trim() + "（" + syousaiData.ElementAt(11).Trim() + "）\","); // 現地案内
                // The same reversed pairing is used here for cells 13 and 14, and again below for
                // cells 16 and 17 and cells 19 and 20.
                sr.Write("\"" + syousaiData.ElementAt(14).Trim() + "（" + syousaiData.ElementAt(13).Trim() + "）\","); // 再建築不可
                sr.Write("\"" + syousaiData.ElementAt(15).Trim() + "\","); // 専任・一般
                sr.Write("\"" + syousaiData.ElementAt(17).Trim() + "（" + syousaiData.ElementAt(16).Trim() + "）\","); // 保証人
                sr.Write("\"" + syousaiData.ElementAt(18).Trim() + "\","); // 抜家詳細
                sr.Write("\"" + syousaiData.ElementAt(20).Trim() + "（" + syousaiData.ElementAt(19).Trim() + "）\","); // 海抜
                sr.Write("\"" + syousaiData.ElementAt(21).Trim() + "\","); // バス区分
                sr.Write("\"" + syousaiData.ElementAt(22).Trim() + "\","); // 定期借家編集訂正年
                sr.Write("\"" + syousaiData.ElementAt(23).Trim() + "\","); // 定期借家編集訂正月
                sr.Write("\"" + syousaiData.ElementAt(24).Trim() + "\","); // エレベータ
                
                // 賃貸マンション
                sr.Write("\"\","); // 建物区分
                // In this block the index advances by one per column from cell 25 to 45 with no
                // placeholders in between. A missing or extra matching cell on the page would
                // shift every value here by one column without raising an error.
                sr.Write("\"" + syousaiData.ElementAt(25).Trim() + "\","); // 築年
                sr.Write("\"" + syousaiData.ElementAt(26).Trim() + "\","); // 築月
                sr.Write("\"" + syousaiData.ElementAt(27).Trim() + "\","); // 築旬
                sr.Write("\"" + syousaiData.ElementAt(28).Trim() + "\","); // 総戸数
                sr.Write("\"" + syousaiData.ElementAt(29).Trim() + "\","); // 所在階
                sr.Write("\"" + syousaiData.ElementAt(30).Trim() + "\","); // 床面積
                sr.Write("\"" + syousaiData.ElementAt(31).Trim() + "\","); // 管理会社
                sr.Write("\"" + syousaiData.ElementAt(32).Trim() + "\","); // 現況
                sr.Write("\"" + syousaiData.ElementAt(33).Trim() + "\","); // 引渡
                sr.Write("\"" + syousaiData.ElementAt(34).Trim() + "\","); // 年契約更新料
                sr.Write("\"" + syousaiData.ElementAt(35).Trim() + "\","); // 賃貸アパート最寄駅メインフラグ
                sr.Write("\"" + syousaiData.ElementAt(36).Trim() + "\","); // TEL
                sr.Write("\"" + syousaiData.ElementAt(37).Trim() + "\","); // FAX
                sr.Write("\"" + syousaiData.ElementAt(38).Trim() + "\","); // 宅建業者
                sr.Write("\"" + syousaiData.ElementAt(39).Trim() + "\","); // 会社名
                sr.Write("\"" + syousaiData.ElementAt(40).Trim() + "\","); // 担当者
                sr.Write("\"" + syousaiData.ElementAt(41).Trim() + "\","); // 建物竣工年次
                sr.Write("\"" + syousaiData.ElementAt(42).Trim() + "\","); // 現地案内面積
                sr.Write("\"" + syousaiData.ElementAt(43).Trim() + "\","); // 現地案内単位
                sr.Write("\"" + syousaiData.ElementAt(44).Trim() + "\","); // 補助鍵数
                sr.Write("\"" + syousaiData.ElementAt(45).Trim() + "\","); // 更新料計算単位
                // An empty field interrupts the run, and cell 46 follows directly after it.
                sr.Write("\"\","); // 所在地
                sr.Write("\"" + syousaiData.ElementAt(46).Trim() + "\","); // 現地説明会場
                sr.Write("\"" + syousaiData.ElementAt(47).Trim() + "\","); // 現地説明会日付
                sr.Write("\"" + syousaiData.ElementAt(48).Trim() + "\","); // 鍵受渡先
                sr.Write("\"\","); // 電話番号
                sr.Write("\"\","); // 現地説明会時刻
                sr.Write("\"\","); // 所在階
                sr.Write("\"\","); // 駐車場空有無面積  

                // 賃貸アパート
                sr.Write("\"\","); // 建物区分
                // Fifteen more unlabeled empty fields follow. Together with the one above, sixteen
                // consecutive columns are left blank before cell 49.
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Reading resumes at cell 49, the next cell after 48, which was the last one used
                // before the blank run.
                sr.Write("\"" + syousaiData.ElementAt(49).Trim() + "\","); // 備考
                sr.Write("\"" + syousaiData.ElementAt(50).Trim() + "\","); // 駐車場空有無台数
                sr.Write("\"" + syousaiData.ElementAt(51).Trim() + "\","); // 駐車場料金単位
                sr.Write("\"" + syousaiData.ElementAt(52).Trim() + "\","); // 駐車場空有無台数
                sr.Write("\"" + syousaiData.ElementAt(53).Trim() + "\","); // 駐車場料金単位
                sr.Write("\"" + syousaiData.ElementAt(54).Trim() + "\","); // 更新料１
                sr.Write("\"" + syousaiData.ElementAt(55).Trim() + "\","); // 更新以内訳１
                sr.Write("\"" + syousaiData.ElementAt(56).Trim() + "\","); // 追加更新料
                sr.Write("\"" + syousaiData.ElementAt(57).Trim() + "\","); // 追加更新以内訳
                sr.Write("\"" + syousaiData.ElementAt(58).Trim() + "\","); // その他費用類
                sr.Write("\"" + syousaiData.ElementAt(59).Trim() + "\","); // その他費用類内訳
                // From here, empty and filled fields alternate irregularly. Each literal index is
                // the next unused cell, so the blanks must line up exactly with the page's cell
                // sequence when anything is edited.
                sr.Write("\"\","); // 所在地
                sr.Write("\"" + syousaiData.ElementAt(60).Trim() + "\","); // 面積
                sr.Write("\"\","); // 敷金
                sr.Write("\"\","); // 礼金
                sr.Write("\"" + syousaiData.ElementAt(61).Trim() + "\","); // 書留区分
                sr.Write("\"\","); // 保証金
                sr.Write("\"\","); // 階数
                sr.Write("\"\","); // 賃料
                sr.Write("\"\","); // サービス料
                sr.Write("\"\","); // 保険料
                sr.Write("\"\","); // 介護保険
                sr.Write("\"" + syousaiData.ElementAt(62).Trim() + "\","); // 入居時期備考
                sr.Write("\"" + syousaiData.ElementAt(63).Trim() + "\","); // 賃貸アパート最寄駅メインフラグ
                sr.Write("\"" + syousaiData.ElementAt(64).Trim() + "\","); // 所在階補記
                sr.Write("\"\","); // ペット
                sr.Write("\"\","); // 現地案内単位
                sr.Write("\"\","); // 現地案内日付前日
                sr.Write("\"\","); // 現地案内時刻前日
                sr.Write("\"" + syousaiData.ElementAt(65).Trim() + "\","); // 現地案内
                sr.Write("\"\","); // 更新料
                sr.Write("\"" + syousaiData.ElementAt(66).Trim() + "\","); // TEL
                sr.Write("\"" + syousaiData.ElementAt(67).Trim() + "\","); // 所属会社
                sr.Write("\"" + syousaiData.ElementAt(68).Trim() + "\","); // 郵便番号
                sr.Write("\"" + syousaiData.ElementAt(69).Trim() + "\","); // 会社名
                sr.Write("\"" + syousaiData.ElementAt(70).Trim() + "\","); // 会社郵便番号
                sr.Write("\"" + syousaiData.ElementAt(71).Trim() + "\","); // 会社住所
                sr.Write("\"" + syousaiData.ElementAt(72).Trim() + "\","); // 追加更新料
                sr.Write("\"\","); // 追加更新以内訳
                sr.Write("\"\","); // その他費用類
                sr.Write("\"" + syousaiData.ElementAt(73).Trim() + "\","); // 駐車場
                sr.Write("\"\","); // 駐車場料金１単位
                sr.Write("\"\","); // 駐車場料金２単位
                sr.Write("\"\","); // 駐車場
                sr.Write("\"\","); // 駐車場料金１単位
                sr.Write("\"\","); // 駐車場料金２単位
                // Twelve consecutive empty fields follow. Several share a label, but each one is a
                // separate column.
                sr.Write("\"\","); // 敷飾礼要量
                sr.Write("\"\","); // 保証料無料
                sr.Write("\"\","); // 保証料無料
                sr.Write("\"\","); // 保証料無料
                sr.Write("\"\","); // 保証料無料
                sr.Write("\"\","); // 保証会社契約有無
                sr.Write("\"\","); // 退室清掃有料
                sr.Write("\"\","); // 保険名
                sr.Write("\"\","); // 保険時価
                sr.Write("\"\","); // 保険賠責
                sr.Write("\"\","); // 保険加入年数
                sr.Write("\"\","); // 保険家財
                // Reading resumes at cell 74 after the blank run, since 73 was the last cell used.
                sr.Write("\"" + syousaiData.ElementAt(74).Trim() + "\","); // 更新事務手数料
                sr.Write("\"" + syousaiData.ElementAt(75).Trim() + "\","); // 更新料
                sr.Write("\"" + syousaiData.ElementAt(76).Trim() + "\","); // 更新以内訳
                sr.Write("\"" + syousaiData.ElementAt(77).Trim() + "\","); // 追加更新
                sr.Write("\"" + syousaiData.ElementAt(78).Trim() + "\","); // 追加更新以内訳
                sr.Write("\"" + syousaiData.ElementAt(79).Trim() + "\","); // その他費用類
                sr.Write("\"" + syousaiData.ElementAt(80).Trim() + "\","); // その他費用類内訳
                sr.Write("\"" + syousaiData.ElementAt(81).Trim() + "\","); // 総戸数
                sr.Write("\"" + syousaiData.ElementAt(82).Trim() + "\","); // 所在階
                sr.Write("\"" + syousaiData.ElementAt(83).Trim() + "\","); // 備考
                sr.Write("\"" + syousaiData.ElementAt(84).Trim() + "\","); // 定借編集訂正年
                sr.Write("\"" + syousaiData.ElementAt(85).Trim() + "\","); // 定借編集訂正月
                sr.Write("\"" + syousaiData.ElementAt(86).Trim() + "\","); // 敷引償却単位
                sr.Write("\"" + syousaiData.ElementAt(87).Trim() + "\","); // 敷Ⅹ
                sr.Write("\"" + syousaiData.ElementAt(88).Trim() + "\","); // 礼Ⅹ
                sr.Write("\"" + syousaiData.ElementAt(89).Trim() + "\","); // 礼②無
                sr.Write("\"" + syousaiData.ElementAt(90).Trim() + "\","); // 定借有無
                sr.Write("\"" + syousaiData.ElementAt(91).Trim() + "\","); // 定借期間
                sr.Write("\"" + syousaiData.ElementAt(92).Trim() + "\","); // 定借他条件
                sr.Write("\"" + syousaiData.ElementAt(93).Trim() + "\","); // 標準プラン
                sr.Write("\"" + syousaiData.ElementAt(94).Trim() + "\","); // 標準プラン名
                sr.Write("\"" + syousaiData.ElementAt(95).Trim() + "\","); // その他金銭条件
                sr.Write("\"" + syousaiData.ElementAt(96).Trim() + "\","); // 敷引礼金償却単位
                sr.Write("\"" + syousaiData.ElementAt(97).Trim() + "\","); // 礼②
                // Twelve empty fields run from here until cell 98 is read.
                sr.Write("\"\","); // 礼②金額
                sr.Write("\"\","); // 契約形態
                sr.Write("\"\","); // 案内前日
                sr.Write("\"\","); // 案内前時
                sr.Write("\"\","); // 案内前分
                sr.Write("\"\","); // リゾートマンション
                sr.Write("\"\","); // 交通
                sr.Write("\"\","); // 交通
                sr.Write("\"\","); // 交通
                sr.Write("\"\","); // 交通
                sr.Write("\"\","); // 交通
                sr.Write("\"\","); // 保険
                sr.Write("\"" + syousaiData.ElementAt(98).Trim() + "\","); // 詳細現地案内単位
                sr.Write("\"" + syousaiData.ElementAt(99).Trim() + "\","); // 登録特優社計画
                // The index for this field comes from the class's COUNT_BUKKEN_NO field rather
                // than a literal, so the cell written here depends on that value. Its neighbours
                // use cells 99 and 101.
                sr.Write("\"" + syousaiData.ElementAt(COUNT_BUKKEN_NO).Trim() + "\","); // 駐車場備考
                sr.Write("\"" + syousaiData.ElementAt(101).Trim() + "\","); // TEL
                // A single empty field sits between cells 101 and 102.
                sr.Write("\"\","); // 所在地無し
                sr.Write("\"" + syousaiData.ElementAt(102).Trim() + "\","); // アパートデータ修正年月日
                sr.Write("\"" + syousaiData.ElementAt(103).Trim() + "\","); // アパートデータ確認年月日
                sr.Write("\"" + syousaiData.ElementAt(104).Trim() + "\","); // アパートデータ修正お知らせ
                sr.Write("\"" + syousaiData.ElementAt(105).Trim() + "\","); // 他・架空公表先
                sr.Write("\"" + syousaiData.ElementAt(106).Trim() + "\","); // 仲介手数料消費税
                sr.Write("\"" + syousaiData.ElementAt(107).Trim() + "\","); // 仲介手数料計算対象金額
                // Three empty fields sit between cells 107 and 108.
                sr.Write("\"\","); // 表示可能金額計算対象金額無
                sr.Write("\"\","); // 礼金等表示可能金額
                sr.Write("\"\","); // 礼金等表示可能金額計算対象金額無
                sr.Write("\"" + syousaiData.ElementAt(108).Trim() + "\","); // 契約主体
                sr.Write("\"" + syousaiData.ElementAt(109).Trim() + "\","); // 建築性最寄駅メインフラグ
                sr.Write("\"" + syousaiData.ElementAt(110).Trim() + "\","); // その他物件費用
                sr.Write("\"\","); // その他物件費用内容
                sr.Write("\"" + syousaiData.ElementAt(111).Trim() + "\","); // 契約申請書記入名前
                sr.Write("\"\","); // 墓地・墓苑区分
                sr.Write("\"\","); // 室数
                sr.Write("\"" + syousaiData.ElementAt(112).Trim() + "\","); // 建物地上下階数
                sr.Write("\"" + syousaiData.ElementAt(113).Trim() + "\","); // 賃貸戸数
                sr.Write("\"" + syousaiData.ElementAt(114).Trim() + "\","); // 用途地域
                sr.Write("\"" + syousaiData.ElementAt(115).Trim() + "\","); // 鉄道下交通時分徒歩表示
                sr.Write("\"" + syousaiData.ElementAt(116).Trim() + "\","); // 建物保険名
                sr.Write("\"" + syousaiData.ElementAt(117).Trim() + "\","); // 施設使用料
                sr.Write("\"" + syousaiData.ElementAt(118).Trim() + "\","); // 施設使用料単位
                sr.Write("\"" + syousaiData.ElementAt(119).Trim() + "\","); // 礼金等合計表示
                sr.Write("\"" + syousaiData.ElementAt(120).Trim() + "\","); // 仲介手数料形態
                sr.Write("\"" + syousaiData.ElementAt(121).Trim() + "\","); // 契約主体②没取
                sr.Write("\"" + syousaiData.ElementAt(122).Trim() + "\","); // 改装時期
                sr.Write("\"" + syousaiData.ElementAt(123).Trim() + "\","); // 工事年月
                sr.Write("\"" + syousaiData.ElementAt(124).Trim() + "\","); // 工事年月Ⅹ
                sr.Write("\"" + syousaiData.ElementAt(125).Trim() + "\","); // 改請負
                sr.Write("\"" + syousaiData.ElementAt(126).Trim() + "\","); // 中敷引詳細内容
                sr.Write("\"" + syousaiData.ElementAt(127).Trim() + "\","); // 中敷引詳細例月数
                sr.Write("\"" + syousaiData.ElementAt(128).Trim() + "\","); // 中敷引詳細例敷引償却金
                sr.Write("\"" + syousaiData.ElementAt(129).Trim() + "\","); // 中敷引詳細例償却後解約日敷引償却金
                sr.Write("\"" + syousaiData.ElementAt(130).Trim() + "\","); // 中礼詳細内容
                sr.Write("\"" + syousaiData.ElementAt(131).Trim() + "\","); // 中礼詳細例月数
                sr.Write("\"" + syousaiData.ElementAt(132).Trim() + "\","); // 中礼詳細例礼償却金
                sr.Write("\"" + syousaiData.ElementAt(133).Trim() + "\","); // 中礼詳細内容②
                sr.Write("\"" + syousaiData.ElementAt(134).Trim() + "\","); // 中礼詳細例月数②
                sr.Write("\"" + syousaiData.ElementAt(135).Trim() + "\","); // 中礼詳細例礼②償却金
                sr.Write("\"" + syousaiData.ElementAt(136).Trim() + "\","); // その他補記
                sr.Write("\"" + syousaiData.ElementAt(137).Trim() + "\","); // その他補記積算賃料
                sr.Write("\"" + syousaiData.ElementAt(138).Trim() + "\","); // ｼｽﾃﾑ説明重言語
                // Eleven empty fields follow, the last two unlabeled, before cell 139 is read.
                sr.Write("\"\","); // システムY消去
                sr.Write("\"\","); // 取扱店日付
                sr.Write("\"\","); // 取扱店日付
                sr.Write("\"\","); // 取扱店日付
                sr.Write("\"\","); // ｼｽﾃﾑ説明中国語ｺﾒﾝﾄ
                sr.Write("\"\","); // 仲介手数料消費者物件取扱店消
                sr.Write("\"\","); // ｼｽﾃﾑ説明重ｺﾒﾝﾄ
                sr.Write("\"\","); // ｼｽﾃﾑ説明英語
                sr.Write("\"\","); // ｼｽﾃﾑ説明英語ｺﾒﾝﾄ
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Only cell 139 is passed through henkan_hukusuu_space after trimming. The result
                // goes between quotes with no further escaping here, because quote doubling was
                // already applied in the query before the call.
                sr.Write("\"" + henkan_hukusuu_space(syousaiData.ElementAt(139).Trim()) + "\","); // システム説明文4-6
                sr.Write("\"" + syousaiData.ElementAt(140).Trim() + "\","); // お国に合わせて表示、ポイント
                sr.Write("\"" + syousaiData.ElementAt(141).Trim() + "\","); // マージソートＩＤ
                sr.Write("\"" + syousaiData.ElementAt(142).Trim() + "\","); // 会社持分比率先頭
                sr.Write("\"" + syousaiData.ElementAt(143).Trim() + "\","); // 会社持分比率詳細
                sr.Write("\"" + syousaiData.ElementAt(144).Trim() + "\","); // 定消編集訂正年
                sr.Write("\"" + syousaiData.ElementAt(145).Trim() + "\","); // 定消編集訂正月
                sr.Write("\"" + syousaiData.ElementAt(146).Trim() + "\","); // 契約主体消
                sr.Write("\"" + syousaiData.ElementAt(147).Trim() + "\","); // 条件付条件先頭
                sr.Write("\"" + syousaiData.ElementAt(148).Trim() + "\","); // 契約形態
                sr.Write("\"" + syousaiData.ElementAt(149).Trim() + "\","); // 礼2及び無
                sr.Write("\"" + syousaiData.ElementAt(150).Trim() + "\","); // 調整金金額先頭
                sr.Write("\"" + syousaiData.ElementAt(151).Trim() + "\","); // 調整金
                sr.Write("\"" + syousaiData.ElementAt(152).Trim() + "\","); // 説明文
                sr.Write("\"" + syousaiData.ElementAt(153).Trim() + "\","); // 公団一時金99変調
                sr.Write("\"" + syousaiData.ElementAt(154).Trim() + "\","); // 公団家賃調整
                sr.Write("\"" + syousaiData.ElementAt(155).Trim() + "\","); // 会社名
                sr.Write("\"" + syousaiData.ElementAt(156).Trim() + "\","); // 郵便番号
                sr.Write("\"" + syousaiData.ElementAt(157).Trim() + "\","); // 会社住所
                sr.Write("\"" + syousaiData.ElementAt(158).Trim() + "\","); // 公団積立金一時払づ
                sr.Write("\"" + syousaiData.ElementAt(159).Trim() + "\","); // 公団積立金中途解約
                sr.Write("\"" + syousaiData.ElementAt(160).Trim() + "\","); // 公団積立金初回契約
                sr.Write("\"" + syousaiData.ElementAt(161).Trim() + "\","); // 公団積立金マンション
                sr.Write("\"" + syousaiData.ElementAt(162).Trim() + "\","); // 公団積立金戸建等
                sr.Write("\"" + syousaiData.ElementAt(163).Trim() + "\","); // 公団積立金契約更新
                sr.Write("\"" + syousaiData.ElementAt(164).Trim() + "\","); // 公団積立金返金低額
                // Cells 165, 166 and 167 are joined into one field with no separator. For example,
                // "1", "2" and "3" become "123", and since each is trimmed first, any surrounding
                // whitespace is lost.
                sr.Write("\"" + syousaiData.ElementAt(165).Trim() + syousaiData.ElementAt(166).Trim() + syousaiData.ElementAt(167).Trim() + "\","); // 公団賃料一覧記入加算

                // Reading continues at cell 168, after the three cells consumed by the joined
                // field above.
                sr.Write("\"" + syousaiData.ElementAt(168).Trim() + "\","); // 駐車場料金の有無
                sr.Write("\"" + syousaiData.ElementAt(169).Trim() + "\","); // 他社管理用 担当者
                sr.Write("\"" + syousaiData.ElementAt(170).Trim() + "\","); // 他社管理用 TEL
                sr.Write("\"" + syousaiData.ElementAt(171).Trim() + "\","); // 他社管理用 FAX
                sr.Write("\"" + syousaiData.ElementAt(172).Trim() + "\","); // 周囲環境
                sr.Write("\"" + syousaiData.ElementAt(173).Trim() + "\","); // 契約種別
                sr.Write("\"" + syousaiData.ElementAt(174).Trim() + "\","); // 現地案内前にご連絡
                sr.Write("\"" + syousaiData.ElementAt(175).Trim() + "\","); // 現地案内備考
                sr.Write("\"" + syousaiData.ElementAt(176).Trim() + "\","); // 退居時原状回復費用
                sr.Write("\"" + syousaiData.ElementAt(177).Trim() + "\","); // 退居時クリーニング費用
                // Three empty fields break the run between cells 177 and 178.
                sr.Write("\"\","); // 担当者連絡先2
                sr.Write("\"\","); // OB使用不可
                sr.Write("\"\","); // 会社
                sr.Write("\"" + syousaiData.ElementAt(178).Trim() + "\","); // 連絡取れた日時
                sr.Write("\"" + syousaiData.ElementAt(179).Trim() + "\","); // 連絡取れた時
                sr.Write("\"" + syousaiData.ElementAt(180).Trim() + "\","); // 連絡取れた分
                sr.Write("\"" + syousaiData.ElementAt(181).Trim() + "\","); // 連絡取れ時刻情報
                sr.Write("\"" + syousaiData.ElementAt(182).Trim() + "\","); // 連絡取れた曜日
                sr.Write("\"" + syousaiData.ElementAt(183).Trim() + "\","); // 仲介手数料不要
                sr.Write("\"\","); // 公開可能フラグ
                sr.Write("\"" + syousaiData.ElementAt(184).Trim() + "\","); // 解約時共益費
                sr.Write("\"" + syousaiData.ElementAt(185).Trim() + "\","); // 解約時管理費
                sr.Write("\"" + syousaiData.ElementAt(186).Trim() + "\","); // 値下げ
                sr.Write("\"" + syousaiData.ElementAt(187).Trim() + "\","); // HPコメント
                sr.Write("\"" + syousaiData.ElementAt(188).Trim() + "\","); // 公開範囲設定
                sr.Write("\"" + syousaiData.ElementAt(189).Trim() + "\","); // 定期借家公開制限
                sr.Write("\"" + syousaiData.ElementAt(190).Trim() + "\","); // 入居者負担定期借家
                sr.Write("\"" + syousaiData.ElementAt(191).Trim() + "\","); // 大家負担定期借家
                sr.Write("\"" + syousaiData.ElementAt(192).Trim() + "\","); // 駐車場地図
                sr.Write("\"" + syousaiData.ElementAt(193).Trim() + "\","); // 物件地図
                sr.Write("\"" + syousaiData.ElementAt(194).Trim() + "\","); // WEB反映日
                sr.Write("\"\","); // 定期契約書
                sr.Write("\"" + syousaiData.ElementAt(195).Trim() + "\","); // 契約
                sr.Write("\"" + syousaiData.ElementAt(196).Trim() + "\","); // 新エネファーム
                sr.Write("\"" + syousaiData.ElementAt(197).Trim() + "\","); // 地域防災計画緊急避難場所
                sr.Write("\"" + syousaiData.ElementAt(198).Trim() + "\","); // 地域防災計画釜石市浸水
                // Four empty fields sit between cells 198 and 199.
                sr.Write("\"\","); // UPDATE日時
                sr.Write("\"\","); // 先長期日
                sr.Write("\"\","); // 少専法説明日
                sr.Write("\"\","); // 取中業法情報
                sr.Write("\"" + syousaiData.ElementAt(199).Trim() + "\","); // 代替物件
                sr.Write("\"" + syousaiData.ElementAt(200).Trim() + "\","); // 共同入金先
                sr.Write("\"" + syousaiData.ElementAt(201).Trim() + "\","); // 保証料
                sr.Write("\"" + syousaiData.ElementAt(202).Trim() + "\","); // 保険加入先
                // Two empty fields follow, and reading resumes at cell 203.
                sr.Write("\"\",");
                sr.Write("\"\","); // 1〜5件目
                sr.Write("\"" + syousaiData.ElementAt(203).Trim() + "\","); // 保険加入先
                sr.Write("\"" + syousaiData.ElementAt(204).Trim() + "\","); // 取中業法情報
                sr.Write("\"\","); // 公開予定日
                sr.Write("\"\","); // ブックマーク
                sr.Write("\"" + syousaiData.ElementAt(205).Trim() + "\","); // 家賃集金
                sr.Write("\"" + syousaiData.ElementAt(206).Trim() + "\","); // 礼金等合計消費
                sr.Write("\"" + syousaiData.ElementAt(207).Trim() + "\","); // 契約者証明書Ⅳ取
                sr.Write("\"" + syousaiData.ElementAt(208).Trim() + "\","); // 取扱（土地）
                sr.Write("\"" + syousaiData.ElementAt(209).Trim() + "\","); // 宅地建物取引士
                sr.Write("\"" + syousaiData.ElementAt(210).Trim() + "\","); // 国後取扱者
                // Two empty fields sit between cells 210 and 211.
                sr.Write("\"\","); // 建築物の石綿の調査
                sr.Write("\"\","); // 敷金の精算に関する事項
                sr.Write("\"" + syousaiData.ElementAt(211).Trim() + "\","); // 連絡取れる日時情報１
                sr.Write("\"" + syousaiData.ElementAt(212).Trim() + "\","); // 連絡取れる日時情報２
                sr.Write("\"" + syousaiData.ElementAt(213).Trim() + "\","); // 連絡取れる日時情報３
                sr.Write("\"" + syousaiData.ElementAt(214).Trim() + "\","); // 事前連絡時刻
                // Three empty fields sit between cells 214 and 215.
                sr.Write("\"\","); // レインズ通知表示
                sr.Write("\"\","); // 鑑定ログイン
                sr.Write("\"\","); // チェック問題解決
                sr.Write("\"" + syousaiData.ElementAt(215).Trim() + "\","); // 他社計測利用許可
                sr.Write("\"" + syousaiData.ElementAt(216).Trim() + "\","); // 承前得情報
                sr.Write("\"" + syousaiData.ElementAt(217).Trim() + "\","); // スマートカード来場者3次元表示
                sr.Write("\"\","); // 苦情措置制度
                sr.Write("\"\","); // 防火安全
                sr.Write("\"" + syousaiData.ElementAt(218).Trim() + "\","); // フレッツ光
                sr.Write("\"" + syousaiData.ElementAt(219).Trim() + "\","); // ケーブルライン
                sr.Write("\"" + syousaiData.ElementAt(220).Trim() + "\","); // CATV
                sr.Write("\"" + syousaiData.ElementAt(221).Trim() + "\","); // NTTドコモMVNO
                sr.Write("\"" + syousaiData.ElementAt(222).Trim() + "\","); // ソフトバンクMVNO
                sr.Write("\"" + syousaiData.ElementAt(223).Trim() + "\","); // auMVNO
                sr.Write("\"" + syousaiData.ElementAt(224).Trim() + "\","); // スマートカード会社3次元表示・地図
                sr.Write("\"" + syousaiData.ElementAt(225).Trim() + "\","); // 3次元情報・地図生成日
                sr.Write("\"" + syousaiData.ElementAt(226).Trim() + "\","); // db追加日
                sr.Write("\"" + syousaiData.ElementAt(227).Trim() + "\","); // 登録時決済日
                sr.Write("\"" + syousaiData.ElementAt(228).Trim() + "\","); // 特優検定旧制度制限
                // A single empty field precedes the last two cells.
                sr.Write("\"\","); // 会員公開希望区分
                // The final two cells are written without labels. Index 230 is the highest literal
                // index read, so the page must yield at least 231 matching cells for the method to
                // reach its end, or more if COUNT_BUKKEN_NO is larger.
                sr.Write("\"" + syousaiData.ElementAt(229).Trim() + "\",");
                sr.Write("\"" + syousaiData.ElementAt(230).Trim() + "\",");
                // This flag is set only after the last write has returned, so true means every
                // field was handed to sr. It says nothing about whether sr has flushed.
                R_boo_Return = true;

            } catch {
                // Any exception lands here and is reduced to false with no detail kept. This
                // includes ElementAt running past the last cell, a failure in
                // henkan_hukusuu_space, or a failure in sr. Fields written before the failure are
                // not removed from the stream.
                R_boo_Return = false;
            }
            // This is the single exit point, so the caller sees only the bool and must decide
            // itself what to do with a partly written row.
            return R_boo_Return;
        }


    }
}
