/*
 * Pulls the detail cells of one property listing out of a page already loaded as an XDocument and
 * appends them to a text writer as one record of double-quoted, comma-terminated fields. A single
 * LINQ query selects, in document order, the td cells of the inner detail tables nested in the
 * outer sub-category tables, and doubles any embedded double quote as it goes. The method then
 * writes those cells by fixed position, inserting empty placeholder fields so that each value
 * lands in a preset column, and joins a few cells into one field. Any exception raised during the
 * query or the writes makes it return false instead of true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;

namespace ReinsKensaku2011 {
    public partial class Frm_KensakuGet : System.Windows.Forms.Form {

        //HTMLから物件毎の詳細データの取得（売買居抜き用）
        private bool get_bukken_syousai_data_all_for_urigaizen(StreamWriter sr, XDocument xmldoc) {
            // Assigned in both the try branch and the catch branch, so it always has a value at
            // the return: true means every field was written, and false means some step threw.
            bool ret_flg;
            // Everything from the query to the last write sits inside this try, so a missing cell,
            // a null argument and a write error all end in the same false result.
            try {
                // Matching compares the whole trimmed class attribute, so a cell whose class is
                // "reinsBackColor extra" is not picked up; only reinsBackColor and reinsBackColor1
                // pass, and those two already differ from the names tested with !=. Elements
                // without a class attribute are filtered out before Value is read, so they cause
                // no null reference. All names are qualified with ns, so the page's elements must
                // be in that namespace. d.Value joins the text of every nested node. Each "
                // becomes "", so a cell reading 3"5 is later written as "3""5".
                IEnumerable<String> bdata = from e in xmldoc.Descendants(ns + "table")
                                            where e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory"
                                            from t in e.Descendants(ns + "table")
                                            where t.Attribute("class") != null && t.Attribute("class").Value.Trim() == "TableSubCategoryDetail"
                                            from d in t.Descendants(ns + "td")
                                            where d.Attribute("class") != null && d.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" &&
                                            d.Attribute("class").Value.Trim() != "tdHeight1" &&
                                                (d.Attribute("class").Value.Trim() == "reinsBackColor" || d.Attribute("class").Value.Trim() == "reinsBackColor1")
                                            select d.Value.Replace("\"", "\"\"");
                //保存処理
                sr.Write("\"" + bdata.ElementAt(00).Trim() + "\","); //処理区分
                // Every field follows one pattern: an opening quote, the cell text trimmed of
                // surrounding white space, a closing quote and a comma. Each index is a position
                // in the query result, so the nth matched cell on the page always goes to the same
                // column, and a cell added to or dropped from the page shifts every later column.
                // bdata is deferred, so each ElementAt call walks the matched cells again from the
                // start.
                sr.Write("\"" + bdata.ElementAt(01).Trim() + "\","); //物件管理番号（報告書類控用）
                sr.Write("\"" + bdata.ElementAt(02).Trim() + "\","); //レインズNo.
                sr.Write("\"" + bdata.ElementAt(03).Trim() + "\","); //情報種別
                sr.Write("\"" + bdata.ElementAt(04).Trim() + "\","); //登録日
                // An empty literal field like this one reserves a column for data that is not read
                // from the page. The values after it keep their positions only while the number of
                // these placeholders stays unchanged.
                sr.Write("\"\",");                                   //冒頭の報告
                sr.Write("\"" + bdata.ElementAt(05).Trim() + "\","); //有効期限
                sr.Write("\"" + bdata.ElementAt(06).Trim() + "\","); //更新日
                sr.Write("\"" + bdata.ElementAt(07).Trim() + "\","); //登録番号
                sr.Write("\"\",");                                   //登録番号欄記載上の注意1
                sr.Write("\"\",");                                   //登録番号欄記載上の注意2
                sr.Write("\"" + bdata.ElementAt(08).Trim() + "\","); //元付業者コード
                // From here a run of empty fields follows without reading any cell, so the next
                // cell read, index 9, comes straight after index 8 even though many columns lie
                // between them.
                sr.Write("\"\",");                                   //元付業者名
                sr.Write("\"\",");                                   //会社間関係
                sr.Write("\"\",");                                   //整理番号
                sr.Write("\"\",");                                   //元会員もしくは元代理事務所からの受託可否
                sr.Write("\"\",");                                   //連絡窓口（元売）
                sr.Write("\"\",");                                   //紹介フィー
                sr.Write("\"\",");                                   //自社管理番号
                sr.Write("\"\",");                                   //検索連絡方法
                sr.Write("\"\",");                                   //受付№
                sr.Write("\"\",");                                   //売主の名称
                sr.Write("\"\",");                                   //売主住所
                sr.Write("\"\",");                                   //売主代理の確認の有無
                sr.Write("\"\",");                                   //売主法人番号
                sr.Write("\"\",");                                   //売主法人への委任状
                sr.Write("\"\",");                                   //売主権利証の有無
                sr.Write("\"\",");                                   //売主番号の有無
                sr.Write("\"\",");                                   //売主代理人名称
                sr.Write("\"\",");                                   //売主代理人住所
                // These 19 unlabelled empty fields are pure padding. Their count must stay as it
                // is for cell 9 to land in its column after the labelled placeholders above.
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
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Cells 9 to 28 are written in order. Only one empty column falls between cells 24
                // and 25, and three fall between cells 26 and 27.
                sr.Write("\"" + bdata.ElementAt(09).Trim() + "\","); //取引態様
                sr.Write("\"" + bdata.ElementAt(10).Trim() + "\","); //媒介契約の種類
                sr.Write("\"" + bdata.ElementAt(11).Trim() + "\","); //他社物件
                sr.Write("\"" + bdata.ElementAt(12).Trim() + "\","); //物件情報の作成を依頼した保有会員
                sr.Write("\"" + bdata.ElementAt(13).Trim() + "\","); //物件情報の作成を依頼した保有会員名
                sr.Write("\"" + bdata.ElementAt(14).Trim() + "\","); //物件情報の作成を依頼した保有会員連絡欄
                sr.Write("\"" + bdata.ElementAt(15).Trim() + "\","); //物件情報の作成を依頼した情報提供会員
                sr.Write("\"" + bdata.ElementAt(16).Trim() + "\","); //物件情報の作成を依頼した情報提供会員名
                sr.Write("\"" + bdata.ElementAt(17).Trim() + "\","); //物件情報の作成を依頼した情報提供会員連絡欄
                sr.Write("\"" + bdata.ElementAt(18).Trim() + "\","); //物件情報の作成を依頼した保有会員の紹介の可否
                sr.Write("\"" + bdata.ElementAt(19).Trim() + "\","); //家賃（賃料）
                sr.Write("\"" + bdata.ElementAt(20).Trim() + "\","); //管理費
                sr.Write("\"" + bdata.ElementAt(21).Trim() + "\","); //敷金
                sr.Write("\"" + bdata.ElementAt(22).Trim() + "\","); //礼金
                sr.Write("\"" + bdata.ElementAt(23).Trim() + "\","); //専有面積
                sr.Write("\"" + bdata.ElementAt(24).Trim() + "\","); //礼金に充当する保証金等の敷金
                sr.Write("\"\",");                                   //更新料
                sr.Write("\"" + bdata.ElementAt(25).Trim() + "\","); //権利金
                sr.Write("\"" + bdata.ElementAt(26).Trim() + "\","); //営業保証金
                sr.Write("\"\",");                                   //保証金等の返還の有無
                sr.Write("\"\",");                                   //人保証
                sr.Write("\"\",");                                   //物保証
                sr.Write("\"" + bdata.ElementAt(27).Trim() + "\","); //その他賃料等
                sr.Write("\"" + bdata.ElementAt(28).Trim() + "\","); //賃料・管理費・その他賃料等の内容及び税込税別の別等
                // Two cells are trimmed separately and joined with a full-width slash, so cells
                // reading " ab" and "cd " give the field "ab／cd". One column therefore consumes
                // two cells, and the next line continues at cell 31.
                sr.Write("\"" + bdata.ElementAt(29).Trim() + "／" + bdata.ElementAt(30).Trim() + "\","); //所在地コード１(都道府県コード)／所在地1
                sr.Write("\"" + bdata.ElementAt(31).Trim() + "／" + bdata.ElementAt(32).Trim() + "\","); //所在地コード２(市区町村コード)／所在地2
                // Cells 33 and 34 are joined with nothing between them after each is trimmed, so
                // "1-2 " and " 3" become "1-23". The output field cannot show where the first cell
                // ended.
                sr.Write("\"" + bdata.ElementAt(33).Trim() + bdata.ElementAt(34).Trim() + "\","); //所在地3（町名・番地等）
                // Cells 35 to 37 are followed by eight labelled and two unlabelled empty fields
                // before cell 38 is read.
                sr.Write("\"" + bdata.ElementAt(35).Trim() + "\","); //沿線コード
                sr.Write("\"" + bdata.ElementAt(36).Trim() + "\","); //駅からの距離
                sr.Write("\"" + bdata.ElementAt(37).Trim() + "\","); //バス利用
                sr.Write("\"\",");                                   //停留所等名
                sr.Write("\"\",");                                   //バス停からの距離
                sr.Write("\"\",");                                   //平面図添付
                sr.Write("\"\",");                                   //配置図添付
                sr.Write("\"\",");                                   //RC・HPFコード
                sr.Write("\"\",");                                   //物件タイトル
                sr.Write("\"\",");                                   //居室数
                sr.Write("\"\",");                                   //居室数の補足欄
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Cells 38 to 47 fill ten consecutive columns with no padding between them, so
                // their order on the page must match this order exactly.
                sr.Write("\"" + bdata.ElementAt(38).Trim() + "\","); //物件の設備
                sr.Write("\"" + bdata.ElementAt(39).Trim() + "\","); //契約期間
                sr.Write("\"" + bdata.ElementAt(40).Trim() + "\","); //契約期間の内容
                sr.Write("\"" + bdata.ElementAt(41).Trim() + "\","); //敷金等の補足欄
                sr.Write("\"" + bdata.ElementAt(42).Trim() + "\","); //賃料についての定めの有無についての補足欄
                sr.Write("\"" + bdata.ElementAt(43).Trim() + "\","); //更新料の有無・更新料の説明の有無についての補足欄
                sr.Write("\"" + bdata.ElementAt(44).Trim() + "\","); //その他賃料等についての説明の有無についての補足欄
                sr.Write("\"" + bdata.ElementAt(45).Trim() + "\","); //解約予告
                sr.Write("\"" + bdata.ElementAt(46).Trim() + "\","); //定期建物賃貸借契約の更新不可回数
                sr.Write("\"" + bdata.ElementAt(47).Trim() + "\","); //契約形態
                // Two empty columns sit between cell 47 and cell 48.
                sr.Write("\"\",");                                   //定期建物賃貸借契約に関する説明・書面交付の有無
                sr.Write("\"\",");                                   //（取引態様が代理の場合）代理摘要欄
                sr.Write("\"" + bdata.ElementAt(48).Trim() + "\","); //開口高
                // This placeholder and the unlabelled one after it keep two columns free before
                // cell 49.
                sr.Write("\"\",");                                   //前面路開巾・土間奥行
                sr.Write("\"\",");
                sr.Write("\"" + bdata.ElementAt(49).Trim() + "\","); //天井高
                // Six empty columns separate cell 49 from cells 50 and 51, and five more follow
                // those two before cell 52.
                sr.Write("\"\",");                                   //床荷重
                sr.Write("\"\",");                                   //スパン内空
                sr.Write("\"\",");                                   //柱スパン外壁側／中央側
                sr.Write("\"\",");                                   //ＫＤ・ＰＳ コードのみ
                sr.Write("\"\",");                                   //給水管呼び径
                sr.Write("\"\",");                                   //排水管呼び径
                sr.Write("\"" + bdata.ElementAt(50).Trim() + "\","); //構造(物件案内)
                sr.Write("\"" + bdata.ElementAt(51).Trim() + "\","); //建物用途内容
                sr.Write("\"\",");                                   //準耐火建築区分
                sr.Write("\"\",");                                   //敷地位置
                sr.Write("\"\",");                                   //変則最敷地積
                sr.Write("\"\",");                                   //変則最容率
                sr.Write("\"\",");
                // Cell 52 is followed by one empty column. Cells 53 to 59 then run without gaps.
                sr.Write("\"" + bdata.ElementAt(52).Trim() + "\","); //用途制限地域
                sr.Write("\"\",");                                   //用途制限区分
                sr.Write("\"" + bdata.ElementAt(53).Trim() + "\","); //建築物の概要
                sr.Write("\"" + bdata.ElementAt(54).Trim() + "\","); //建築物の戸数
                sr.Write("\"" + bdata.ElementAt(55).Trim() + "\","); //建築物の最高の階
                sr.Write("\"" + bdata.ElementAt(56).Trim() + "\","); //建築物の地下の階
                // The labels here repeat ones used earlier, but the values come from cells 57 to
                // 59, not from cells 21 and 39. A column's meaning follows its position in the
                // record, not its label.
                sr.Write("\"" + bdata.ElementAt(57).Trim() + "\","); //敷金
                sr.Write("\"" + bdata.ElementAt(58).Trim() + "\","); //契約期間
                sr.Write("\"" + bdata.ElementAt(59).Trim() + "\","); //特記事項（契約期間）
                // Two empty columns come before cell 60.
                sr.Write("\"\",");                                   //公図
                sr.Write("\"\",");                                   //公拡
                sr.Write("\"" + bdata.ElementAt(60).Trim() + "\","); //引渡
                // These 17 unlabelled empty fields separate cell 60 from cell 61 and have no
                // content of their own.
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
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Cells 61 to 84 fill 24 consecutive columns without any placeholder between them.
                sr.Write("\"" + bdata.ElementAt(61).Trim() + "\","); //引渡時期
                sr.Write("\"" + bdata.ElementAt(62).Trim() + "\","); //入居担保,
                sr.Write("\"" + bdata.ElementAt(63).Trim() + "\","); //入居保証人の概要
                sr.Write("\"" + bdata.ElementAt(64).Trim() + "\","); //ポスト
                sr.Write("\"" + bdata.ElementAt(65).Trim() + "\","); //シリンダー
                sr.Write("\"" + bdata.ElementAt(66).Trim() + "\","); //作り付けの設備等のリフォーム予定の有無／リフォームの予定がある場合その内容
                sr.Write("\"" + bdata.ElementAt(67).Trim() + "\","); //告知事項
                sr.Write("\"" + bdata.ElementAt(68).Trim() + "\","); //作り付けの設備の設置年
                sr.Write("\"" + bdata.ElementAt(69).Trim() + "\","); //リフォーム年
                sr.Write("\"" + bdata.ElementAt(70).Trim() + "\","); //～係る経過年
                sr.Write("\"" + bdata.ElementAt(71).Trim() + "\","); //※建物設備の設置年
                sr.Write("\"" + bdata.ElementAt(72).Trim() + "\","); //現況
                sr.Write("\"" + bdata.ElementAt(73).Trim() + "\","); //現状有姿引渡等の要望
                sr.Write("\"" + bdata.ElementAt(74).Trim() + "\","); //遺棄動産
                sr.Write("\"" + bdata.ElementAt(75).Trim() + "\","); //遺棄動産（原状回復・退去費用に充当できる仕組みがある場合）の補足欄
                sr.Write("\"" + bdata.ElementAt(76).Trim() + "\","); //現地インフラ状況
                sr.Write("\"" + bdata.ElementAt(77).Trim() + "\","); //都市ガス供給会社
                sr.Write("\"" + bdata.ElementAt(78).Trim() + "\","); //雨水排水区分
                sr.Write("\"" + bdata.ElementAt(79).Trim() + "\","); //専用汚水本管接続
                sr.Write("\"" + bdata.ElementAt(80).Trim() + "\","); //浄化槽処理場所
                sr.Write("\"" + bdata.ElementAt(81).Trim() + "\","); //（大処理区域）建物内各排水系統
                sr.Write("\"" + bdata.ElementAt(82).Trim() + "\","); //地域ガス供給施設
                sr.Write("\"" + bdata.ElementAt(83).Trim() + "\","); //地域冷暖房供給施設
                sr.Write("\"" + bdata.ElementAt(84).Trim() + "\","); //特記条件
                // A single empty column separates cell 84 from cell 85.
                sr.Write("\"\",");                                   //設備費用入居者負担
                // Cells 85 to 94 alternate between a name column and its 住民票 column. Moving one of
                // them would break the pairing of all five pairs after it.
                sr.Write("\"" + bdata.ElementAt(85).Trim() + "\","); //地権者氏名１
                sr.Write("\"" + bdata.ElementAt(86).Trim() + "\","); //住民票
                sr.Write("\"" + bdata.ElementAt(87).Trim() + "\","); //地権者氏名２
                sr.Write("\"" + bdata.ElementAt(88).Trim() + "\","); //住民票
                sr.Write("\"" + bdata.ElementAt(89).Trim() + "\","); //地権者氏名３
                sr.Write("\"" + bdata.ElementAt(90).Trim() + "\","); //住民票
                sr.Write("\"" + bdata.ElementAt(91).Trim() + "\","); //地権者氏名４
                sr.Write("\"" + bdata.ElementAt(92).Trim() + "\","); //住民票
                sr.Write("\"" + bdata.ElementAt(93).Trim() + "\","); //地権者氏名５
                sr.Write("\"" + bdata.ElementAt(94).Trim() + "\","); //住民票
                // One empty column sits between cell 94 and cell 95, and another sits between cell
                // 98 and cell 99.
                sr.Write("\"\",");                                   //状態
                sr.Write("\"" + bdata.ElementAt(95).Trim() + "\","); //地勢
                sr.Write("\"" + bdata.ElementAt(96).Trim() + "\","); //周辺交通機関
                sr.Write("\"" + bdata.ElementAt(97).Trim() + "\","); //都市計画
                sr.Write("\"" + bdata.ElementAt(98).Trim() + "\","); //災害
                sr.Write("\"\",");                                   //接道状況
                // Cell 99 is the last cell read by a literal index before the next line. That line
                // takes its index from COUNT_BUKKEN_NO, and literal indexes resume at 101 after
                // it.
                sr.Write("\"" + bdata.ElementAt(99).Trim() + "\","); //備考１
                sr.Write("\"" + bdata.ElementAt(COUNT_BUKKEN_NO).Trim() + "\","); //備考２
                // Cells 101 to 110 fill ten consecutive 情報提供依頼 columns. The eleventh column with
                // that label, after them, is written empty.
                sr.Write("\"" + bdata.ElementAt(101).Trim() + "\","); //情報提供依頼
                sr.Write("\"" + bdata.ElementAt(102).Trim() + "\","); //　情報提供依頼
                sr.Write("\"" + bdata.ElementAt(103).Trim() + "\","); //　情報提供依頼
                sr.Write("\"" + bdata.ElementAt(104).Trim() + "\","); //　情報提供依頼
                sr.Write("\"" + bdata.ElementAt(105).Trim() + "\","); //　情報提供依頼
                sr.Write("\"" + bdata.ElementAt(106).Trim() + "\","); //　情報提供依頼
                sr.Write("\"" + bdata.ElementAt(107).Trim() + "\","); //　情報提供依頼
                sr.Write("\"" + bdata.ElementAt(108).Trim() + "\","); //　情報提供依頼
                sr.Write("\"" + bdata.ElementAt(109).Trim() + "\","); //　情報提供依頼
                sr.Write("\"" + bdata.ElementAt(110).Trim() + "\","); //　情報提供依頼
                sr.Write("\"\",");                                   //　情報提供依頼
                // Cell 111 is followed by two empty columns before cell 112.
                sr.Write("\"" + bdata.ElementAt(111).Trim() + "\","); //登記簿
                sr.Write("\"\",");                                   //他法令形式規定項目
                sr.Write("\"\",");                                   //貸地補足
                // Cells 112 to 138 run without gaps. Cells 114 to 133 alternate name and address
                // for ten 地主代理人 entries, and cells 134 to 137 fill four columns that share one
                // label.
                sr.Write("\"" + bdata.ElementAt(112).Trim() + "\","); //売主代理人名称
                sr.Write("\"" + bdata.ElementAt(113).Trim() + "\","); //売主代理人住所
                sr.Write("\"" + bdata.ElementAt(114).Trim() + "\","); //地主代理人氏名１
                sr.Write("\"" + bdata.ElementAt(115).Trim() + "\","); //地主代理人住所１
                sr.Write("\"" + bdata.ElementAt(116).Trim() + "\","); //地主代理人氏名２
                sr.Write("\"" + bdata.ElementAt(117).Trim() + "\","); //地主代理人住所２
                sr.Write("\"" + bdata.ElementAt(118).Trim() + "\","); //地主代理人氏名３
                sr.Write("\"" + bdata.ElementAt(119).Trim() + "\","); //地主代理人住所３
                sr.Write("\"" + bdata.ElementAt(120).Trim() + "\","); //地主代理人氏名４
                sr.Write("\"" + bdata.ElementAt(121).Trim() + "\","); //地主代理人住所４
                sr.Write("\"" + bdata.ElementAt(122).Trim() + "\","); //地主代理人氏名５
                sr.Write("\"" + bdata.ElementAt(123).Trim() + "\","); //地主代理人住所５
                sr.Write("\"" + bdata.ElementAt(124).Trim() + "\","); //地主代理人氏名６
                sr.Write("\"" + bdata.ElementAt(125).Trim() + "\","); //地主代理人住所６
                sr.Write("\"" + bdata.ElementAt(126).Trim() + "\","); //地主代理人氏名７
                sr.Write("\"" + bdata.ElementAt(127).Trim() + "\","); //地主代理人住所７
                sr.Write("\"" + bdata.ElementAt(128).Trim() + "\","); //地主代理人氏名８
                sr.Write("\"" + bdata.ElementAt(129).Trim() + "\","); //地主代理人住所８
                sr.Write("\"" + bdata.ElementAt(130).Trim() + "\","); //地主代理人氏名９
                sr.Write("\"" + bdata.ElementAt(131).Trim() + "\","); //地主代理人住所９
                sr.Write("\"" + bdata.ElementAt(132).Trim() + "\","); //地主代理人氏名１０
                sr.Write("\"" + bdata.ElementAt(133).Trim() + "\","); //地主代理人住所１０
                sr.Write("\"" + bdata.ElementAt(134).Trim() + "\","); //地主法人番号
                sr.Write("\"" + bdata.ElementAt(135).Trim() + "\","); //地主法人番号
                sr.Write("\"" + bdata.ElementAt(136).Trim() + "\","); //地主法人番号
                sr.Write("\"" + bdata.ElementAt(137).Trim() + "\","); //地主法人番号
                sr.Write("\"" + bdata.ElementAt(138).Trim() + "\","); //売主法人への委任状
                // Nine labelled and two unlabelled empty fields, eleven in all, separate cell 138
                // from cell 139.
                sr.Write("\"\",");                                   //会員外物件告知用
                sr.Write("\"\",");                                   //物件区分（法人）
                sr.Write("\"\",");                                   //物件区分（競売）
                sr.Write("\"\",");                                   //物件区分（借地）
                sr.Write("\"\",");                                   //物件区分（当社物件）
                sr.Write("\"\",");                                   //居室の用途地域建築区分
                sr.Write("\"\",");                                   //囲い地状の土地
                sr.Write("\"\",");                                   //整形済み部分図
                sr.Write("\"\",");                                   //未整形部分図
                sr.Write("\"\",");                                   //権利金内訳
                sr.Write("\"\",");
                // Only this cell is passed through henkan_hukusuu_space. The call happens after
                // trimming and after the quote doubling done in the query, and its result is
                // quoted like every other field.
                sr.Write("\"" + henkan_hukusuu_space(bdata.ElementAt(139).Trim()) + "\","); //特殊事情
                // Cells 140 and 141 are followed by two empty columns before cell 142.
                sr.Write("\"" + bdata.ElementAt(140).Trim() + "\","); //物件所属都道府県名
                sr.Write("\"" + bdata.ElementAt(141).Trim() + "\","); //物件所属市区町村名
                sr.Write("\"\",");                                   //入居説明事項
                sr.Write("\"\",");                                   //アスベスト関連詳細
                // From cell 142 to cell 173, every column is read from the page with no empty
                // padding. These 32 cells fill 30 columns because one field joins three cells.
                sr.Write("\"" + bdata.ElementAt(142).Trim() + "\","); //インターネット広告
                sr.Write("\"" + bdata.ElementAt(143).Trim() + "\","); //備考
                sr.Write("\"" + bdata.ElementAt(144).Trim() + "\","); //物件画像サムネイル1枚目
                sr.Write("\"" + bdata.ElementAt(145).Trim() + "\","); //物件画像スケール付サムネイル1枚目
                sr.Write("\"" + bdata.ElementAt(146).Trim() + "\","); //物件画像詳細1枚目
                sr.Write("\"" + bdata.ElementAt(147).Trim() + "\","); //物件画像2枚目
                sr.Write("\"" + bdata.ElementAt(148).Trim() + "\","); //物件画像スケール付サムネイル2枚目
                sr.Write("\"" + bdata.ElementAt(149).Trim() + "\","); //物件画像詳細2枚目
                sr.Write("\"" + bdata.ElementAt(150).Trim() + "\","); //3枚目以降の添付
                sr.Write("\"" + bdata.ElementAt(151).Trim() + "\","); //動画
                sr.Write("\"" + bdata.ElementAt(152).Trim() + "\","); //会員外媒介契約締結年月日
                sr.Write("\"" + bdata.ElementAt(153).Trim() + "\","); //外国語
                sr.Write("\"" + bdata.ElementAt(154).Trim() + "\","); //地主情報
                sr.Write("\"" + bdata.ElementAt(155).Trim() + "\","); //礼金に係る内容
                sr.Write("\"" + bdata.ElementAt(156).Trim() + "\","); //契約の形態に係る内容
                sr.Write("\"" + bdata.ElementAt(157).Trim() + "\","); //敷金等返還時の清算債務があるものについての内容
                sr.Write("\"" + bdata.ElementAt(158).Trim() + "\","); //敷金等の返還設定に係る内訳
                sr.Write("\"" + bdata.ElementAt(159).Trim() + "\","); //建物賃貸借（定期）に係る内容
                sr.Write("\"" + bdata.ElementAt(160).Trim() + "\","); //借地権の種別
                sr.Write("\"" + bdata.ElementAt(161).Trim() + "\","); //契約期間・条件に係る内容
                sr.Write("\"" + bdata.ElementAt(162).Trim() + "\","); //契約終了時の金品に係る内容
                // Three cells are trimmed and joined without separators into one field. This
                // single column consumes cells 163, 164 and 165, and the next column continues at
                // 166.
                sr.Write("\"" + bdata.ElementAt(163).Trim() + bdata.ElementAt(164).Trim() + bdata.ElementAt(165).Trim() + "\","); //借地の有効期間満了時の建物取壊しの有無
                sr.Write("\"" + bdata.ElementAt(166).Trim() + "\","); //期間満了後地主から売主に建物買取請求があった
                sr.Write("\"" + bdata.ElementAt(167).Trim() + "\","); //特約として建物譲渡の定めがある
                sr.Write("\"" + bdata.ElementAt(168).Trim() + "\","); //売主は地主に建物買取り等を求めるためにその他の権利を有する
                sr.Write("\"" + bdata.ElementAt(169).Trim() + "\","); //借地契約終了時土地明渡し等の実施方法
                sr.Write("\"" + bdata.ElementAt(170).Trim() + "\","); //建物賃貸借（定期又は取壊予定の場合に借家契約の終了）
                sr.Write("\"" + bdata.ElementAt(171).Trim() + "\","); //借地契約の解約の申入れ予告期間
                sr.Write("\"" + bdata.ElementAt(172).Trim() + "\","); //その他重要な事項
                sr.Write("\"" + bdata.ElementAt(173).Trim() + "\","); //その他
                // Twelve empty fields follow cell 173: ten labelled link columns and two
                // unlabelled ones. No link value is taken from the page for them.
                sr.Write("\"\",");                                   //詳細画像1リンク
                sr.Write("\"\",");                                   //詳細画像2リンク
                sr.Write("\"\",");                                   //詳細画像3リンク
                sr.Write("\"\",");                                   //詳細画像4リンク
                sr.Write("\"\",");                                   //詳細画像5リンク
                sr.Write("\"\",");                                   //詳細画像6リンク
                sr.Write("\"\",");                                   //詳細画像7リンク
                sr.Write("\"\",");                                   //詳細画像8リンク
                sr.Write("\"\",");                                   //詳細画像9リンク
                sr.Write("\"\",");                                   //PDFリンク
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Cells 174 to 184 fill eleven consecutive columns. Several share the label 地主情報
                // but are told apart only by position.
                sr.Write("\"" + bdata.ElementAt(174).Trim() + "\","); //地主情報
                sr.Write("\"" + bdata.ElementAt(175).Trim() + "\","); //地主情報
                sr.Write("\"" + bdata.ElementAt(176).Trim() + "\","); //図面管理番号
                sr.Write("\"" + bdata.ElementAt(177).Trim() + "\","); //図面のサムネイル画像
                sr.Write("\"" + bdata.ElementAt(178).Trim() + "\","); //図面タイトル
                sr.Write("\"" + bdata.ElementAt(179).Trim() + "\","); //当社管理番号
                sr.Write("\"" + bdata.ElementAt(180).Trim() + "\","); //限定連絡者情報
                sr.Write("\"" + bdata.ElementAt(181).Trim() + "\","); //地主情報
                sr.Write("\"" + bdata.ElementAt(182).Trim() + "\","); //地主情報
                sr.Write("\"" + bdata.ElementAt(183).Trim() + "\","); //地主情報
                sr.Write("\"" + bdata.ElementAt(184).Trim() + "\","); //地主情報
                // One empty column separates cell 184 from cell 185.
                sr.Write("\"\",");                                   //総額情報
                // Cells 185 to 190 run without gaps. Four unlabelled empty fields come after them,
                // before cell 191.
                sr.Write("\"" + bdata.ElementAt(185).Trim() + "\","); //原状回復に充当できる仕組みの有無
                sr.Write("\"" + bdata.ElementAt(186).Trim() + "\","); //原状回復の見積額（税込）
                sr.Write("\"" + bdata.ElementAt(187).Trim() + "\","); //原状回復に充当可能額
                sr.Write("\"" + bdata.ElementAt(188).Trim() + "\","); //退去時立会いの有無
                sr.Write("\"" + bdata.ElementAt(189).Trim() + "\","); //貸室部分の省エネルギー性能に関する表示の有無
                sr.Write("\"" + bdata.ElementAt(190).Trim() + "\","); //共用部分の省エネルギー性能に関する表示の有無
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Cells 191 to 198 fill eight consecutive columns. Six empty columns follow before
                // cell 199.
                sr.Write("\"" + bdata.ElementAt(191).Trim() + "\","); //実誠手数料優遇条件形態
                sr.Write("\"" + bdata.ElementAt(192).Trim() + "\","); //実誠手数料優遇条件項目数
                sr.Write("\"" + bdata.ElementAt(193).Trim() + "\","); //実誠手数料優遇条件目的
                sr.Write("\"" + bdata.ElementAt(194).Trim() + "\","); //タグ文字数上限
                sr.Write("\"" + bdata.ElementAt(195).Trim() + "\","); //お気に入り管理番号
                sr.Write("\"" + bdata.ElementAt(196).Trim() + "\","); //お気に入り編集
                sr.Write("\"" + bdata.ElementAt(197).Trim() + "\","); //お気に入りメール
                sr.Write("\"" + bdata.ElementAt(198).Trim() + "\","); //直接案内
                sr.Write("\"\",");                                   //賃料その他
                sr.Write("\"\",");                                   //管理費等その他
                sr.Write("\"\",");                                   //その他一時金等
                sr.Write("\"\",");                                   //保証金その他
                sr.Write("\"\",");                                   //その他
                sr.Write("\"\",");                                   //その他
                // Cells 199 and 200 are followed by two empty columns before cells 201 to 205.
                sr.Write("\"" + bdata.ElementAt(199).Trim() + "\","); //申込
                sr.Write("\"" + bdata.ElementAt(200).Trim() + "\","); //物件番号
                sr.Write("\"\",");                                   //入居予約
                sr.Write("\"\",");                                   //入居予約希望日のタグ付
                sr.Write("\"" + bdata.ElementAt(201).Trim() + "\","); //来店日
                sr.Write("\"" + bdata.ElementAt(202).Trim() + "\","); //来店日のタグ付
                sr.Write("\"" + bdata.ElementAt(203).Trim() + "\","); //案内日
                sr.Write("\"" + bdata.ElementAt(204).Trim() + "\","); //案内日のタグ付
                sr.Write("\"" + bdata.ElementAt(205).Trim() + "\","); //保証金償却期間
                // Five labelled and seven unlabelled empty fields, twelve in all, lie between cell
                // 205 and cell 206.
                sr.Write("\"\",");                                   //応募予定日
                sr.Write("\"\",");                                   //応募予定日のタグ付
                sr.Write("\"\",");                                   //面談予定日
                sr.Write("\"\",");                                   //面談予定日のタグ付
                sr.Write("\"\",");                                   //審査結果
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                sr.Write("\"\",");
                // Cells 206 to 209 fill four consecutive columns. One empty column follows before
                // cell 210.
                sr.Write("\"" + bdata.ElementAt(206).Trim() + "\","); //審査回答予定日
                sr.Write("\"" + bdata.ElementAt(207).Trim() + "\",");   //審査回答予定日のタグ付
                sr.Write("\"" + bdata.ElementAt(208).Trim() + "\","); //メール見学申込者数
                sr.Write("\"" + bdata.ElementAt(209).Trim() + "\","); //直接案内希望者数
                sr.Write("\"\",");                                   //ファイル名
                sr.Write("\"" + bdata.ElementAt(210).Trim() + "\","); //工作物
                // Cell 211 is the highest index written as a literal, so the query must yield at
                // least 212 cells. With fewer, ElementAt throws ArgumentOutOfRangeException, which
                // is caught below. The record ends with this field's trailing comma, and no line
                // break is written.
                sr.Write("\"" + bdata.ElementAt(211).Trim() + "\","); //特記事項（建物状況に関する届出）
                // Reached only when every write above has succeeded.
                ret_flg = true;
            } catch {
                // The bare catch takes every exception type. Fields written before the failure
                // have already been passed to sr and are not taken back, so the stream can hold a
                // partial record. The caller sees only the false result.
                ret_flg = false;
            }
            // Returns true after a complete record and false after any exception; the method never
            // rethrows.
            return ret_flg;
        }
    }
}
