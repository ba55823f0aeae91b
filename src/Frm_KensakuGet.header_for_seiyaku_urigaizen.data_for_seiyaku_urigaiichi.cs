using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet
    {
        //出力するＣＳＶ項目
        //データ種類
        //物件種別
        //物件種目
        //物件番号
        //成約年月日
        //更新年月日
        //成約価格
        //うち成約価格消費税
        //成約前価格
        //うち成約前価格消費税
        //地勢
        //面積計測方式
        //土地面積
        //私道面積
        //私道負担
        //負担割合
        //面積割合
        //敷地延長
        //セットバック区分
        //後退距離
        //セットバック面積
        //建物面積１
        //建物面積２
        //建物面積　１Ｆ
        //２Ｆ
        //３Ｆ
        //その他
        //部分面積　［１］
        //面積
        //［２］
        //面積
        //建物構造
        //新築中古区分
        //地上階層
        //地下階層
        //築年月
        //増改築
        //［１］年月
        //履歴
        //［２］年月
        //履歴
        //［３］年月
        //履歴
        //間取
        //納戸数
        //接道状況
        //接道舗装
        //［１］種別
        //位置指定
        //接面
        //方向
        //幅員
        //［２］種別
        //位置指定
        //接面
        //方向
        //幅員
        //［３］種別
        //位置指定
        //接面
        //方向
        //幅員
        //［４］種別
        //位置指定
        //接面
        //方向
        //幅員
        //現況
        //完成予定年月
        //土地権利
        //付帯権利
        //借地料
        //借地期間
        //借地期限
        //造作譲渡金
        //定借権利金
        //定借保証金
        //定借敷金
        //国土法届出
        //用途地域１
        //用途地域２
        //地目
        //現況地目
        //都市計画
        //地域地区
        //建ぺい率
        //容積率
        //容積率の制限内容
        //その他法令上の制限
        //再建築
        //建築確認区分
        //建築確認番号
        //所在地１
        //所在地２
        //所在地３
        //建物名
        //その他所在地表示
        //交通１　沿線名
        //駅名
        //駅より徒歩
        //駅より車
        //駅よりバス
        //バス停より徒歩
        //バス路線名
        //バス停名称
        //その他交通手段
        //交通
        //交通２　沿線名
        //駅名
        //駅より徒歩
        //駅より車
        //駅よりバス
        //バス停より徒歩
        //バス路線名
        //バス停名称
        //交通３　沿線名
        //駅名
        //駅より徒歩
        //駅より車
        //駅よりバス
        //バス停より徒歩
        //バス路線名
        //バス停名称
        //設備・条件
        //設備フリースペース
        //条件フリースペース
        //周辺環境［１］
        //距離
        //時間
        //［２］
        //距離
        //時間
        //［３］
        //距離
        //時間
        //［４］
        //距離
        //時間
        //［５］
        //距離
        //時間
        //駐車場在否
        //距離
        //形式
        //屋根状況
        //月額
        //うち消費税
        //月額２
        //敷金
        //礼金
        //施設費用［１］
        //金額
        //［２］
        //金額
        //［３］
        //金額
        //その他一時金
        //［１］
        //金額
        //［２］
        //金額
        //［３］
        //金額
        //［４］
        //金額
        //［５］
        //金額
        //その他月額費
        //［１］
        //金額
        //［２］
        //金額
        //施主
        //施工会社名
        //取引態様
        //報酬形態
        //取引条件の有効期限
        //媒介契約年月日
        //手数料割合
        //手数料
        //想定利回り
        //オーナーチェンジ
        //広告転載区分
        //物件概要書作成可否
        //引渡時期
        //引渡年月
        //引渡旬
        //備考１
        //備考２
        //備考３
        //備考４
        //自社管理欄
        //図面有無

        /// <summary>
        /// CSVヘッダ行を書き込む
        /// </summary>
        /// <param name="sr">書込用ストリームへの参照</param>
        /// <returns>true:書込成功 false:書込失敗</returns>
        private bool get_bukken_syousai_header_for_seiyaku_urigaizen(StreamWriter sr)
        {
            // Each header name is written as a quoted field followed by a comma, including the
            // last one. No line break is written here, so the caller has to end the header row.
            // The order of these names has to match the order of the fields written by
            // get_bukken_syousai_data_for_seiyaku_urigaiichi, because the CSV columns are matched
            // by position only.
            try
            {
                //ヘッダ行書込

                sr.Write("\"データ種類\","); //データ種類
                // Several headers such as 位置指定, 接面, 方向, 幅員, 距離, 時間 and 金額 repeat for each numbered
                // group. Consumers have to tell them apart by column position, so inserting or
                // removing one name shifts every later column.
                sr.Write("\"物件種別\","); //物件種別
                sr.Write("\"物件種目\","); //物件種目
                sr.Write("\"物件番号\","); //物件番号
                sr.Write("\"成約年月日\","); //成約年月日
                sr.Write("\"更新年月日\","); //更新年月日
                sr.Write("\"成約価格\","); //成約価格
                sr.Write("\"うち成約価格消費税\","); //うち成約価格消費税
                sr.Write("\"成約前価格\","); //成約前価格
                sr.Write("\"うち成約前価格消費税\","); //うち成約前価格消費税
                sr.Write("\"地勢\","); //地勢
                sr.Write("\"面積計測方式\","); //面積計測方式
                sr.Write("\"土地面積\","); //土地面積
                sr.Write("\"私道面積\","); //私道面積
                sr.Write("\"私道負担\","); //私道負担
                sr.Write("\"負担割合\","); //負担割合
                sr.Write("\"面積割合\","); //面積割合
                sr.Write("\"敷地延長\","); //敷地延長
                sr.Write("\"セットバック区分\","); //セットバック区分
                sr.Write("\"後退距離\","); //後退距離
                sr.Write("\"セットバック面積\","); //セットバック面積
                sr.Write("\"建物面積１\","); //建物面積１
                sr.Write("\"建物面積２\","); //建物面積２
                // The 建物面積 header shares its column with the 1F label. The data row fills this
                // column with an empty value to keep the columns aligned.
                sr.Write("\"建物面積　１Ｆ\","); //建物面積　１Ｆ
                sr.Write("\"２Ｆ\","); //２Ｆ
                sr.Write("\"３Ｆ\","); //３Ｆ
                sr.Write("\"その他\","); //その他
                // As with 建物面積, the data row writes an empty value under this group heading before
                // the numbered cells.
                sr.Write("\"部分面積　［１］\","); //部分面積　［１］
                sr.Write("\"面積\","); //面積
                sr.Write("\"［２］\","); //［２］
                sr.Write("\"面積\","); //面積
                sr.Write("\"建物構造\","); //建物構造
                sr.Write("\"新築中古区分\","); //新築中古区分
                sr.Write("\"地上階層\","); //地上階層
                sr.Write("\"地下階層\","); //地下階層
                sr.Write("\"築年月\","); //築年月
                sr.Write("\"増改築\","); //増改築
                sr.Write("\"［１］年月\","); //［１］年月
                sr.Write("\"履歴\","); //履歴
                sr.Write("\"［２］年月\","); //［２］年月
                sr.Write("\"履歴\","); //履歴
                sr.Write("\"［３］年月\","); //［３］年月
                sr.Write("\"履歴\","); //履歴
                sr.Write("\"間取\","); //間取
                sr.Write("\"納戸数\","); //納戸数
                sr.Write("\"接道状況\","); //接道状況
                sr.Write("\"接道舗装\","); //接道舗装
                sr.Write("\"［１］種別\","); //［１］種別
                sr.Write("\"位置指定\","); //位置指定
                sr.Write("\"接面\","); //接面
                sr.Write("\"方向\","); //方向
                sr.Write("\"幅員\","); //幅員
                sr.Write("\"［２］種別\","); //［２］種別
                sr.Write("\"位置指定\","); //位置指定
                sr.Write("\"接面\","); //接面
                sr.Write("\"方向\","); //方向
                sr.Write("\"幅員\","); //幅員
                sr.Write("\"［３］種別\","); //［３］種別
                sr.Write("\"位置指定\","); //位置指定
                sr.Write("\"接面\","); //接面
                sr.Write("\"方向\","); //方向
                sr.Write("\"幅員\","); //幅員
                sr.Write("\"［４］種別\","); //［４］種別
                sr.Write("\"位置指定\","); //位置指定
                sr.Write("\"接面\","); //接面
                sr.Write("\"方向\","); //方向
                sr.Write("\"幅員\","); //幅員
                sr.Write("\"現況\","); //現況
                sr.Write("\"完成予定年月\","); //完成予定年月
                sr.Write("\"土地権利\","); //土地権利
                sr.Write("\"付帯権利\","); //付帯権利
                sr.Write("\"借地料\","); //借地料
                sr.Write("\"借地期間\","); //借地期間
                sr.Write("\"借地期限\","); //借地期限
                sr.Write("\"造作譲渡金\","); //造作譲渡金
                sr.Write("\"定借権利金\","); //定借権利金
                sr.Write("\"定借保証金\","); //定借保証金
                sr.Write("\"定借敷金\","); //定借敷金
                sr.Write("\"国土法届出\","); //国土法届出
                sr.Write("\"用途地域１\","); //用途地域１
                sr.Write("\"用途地域２\","); //用途地域２
                sr.Write("\"地目\","); //地目
                sr.Write("\"現況地目\","); //現況地目
                sr.Write("\"都市計画\","); //都市計画
                sr.Write("\"地域地区\","); //地域地区
                sr.Write("\"建ぺい率\","); //建ぺい率
                sr.Write("\"容積率\","); //容積率
                sr.Write("\"容積率の制限内容\","); //容積率の制限内容
                sr.Write("\"その他法令上の制限\","); //その他法令上の制限
                sr.Write("\"再建築\","); //再建築
                sr.Write("\"建築確認区分\","); //建築確認区分
                sr.Write("\"建築確認番号\","); //建築確認番号
                sr.Write("\"所在地１\","); //所在地１
                sr.Write("\"所在地２\","); //所在地２
                sr.Write("\"所在地３\","); //所在地３
                sr.Write("\"建物名\","); //建物名
                sr.Write("\"その他所在地表示\","); //その他所在地表示
                sr.Write("\"交通１　沿線名\","); //交通１　沿線名
                sr.Write("\"駅名\","); //駅名
                sr.Write("\"駅より徒歩\","); //駅より徒歩
                sr.Write("\"駅より車\","); //駅より車
                sr.Write("\"駅よりバス\","); //駅よりバス
                sr.Write("\"バス停より徒歩\","); //バス停より徒歩
                sr.Write("\"バス路線名\","); //バス路線名
                sr.Write("\"バス停名称\","); //バス停名称
                sr.Write("\"その他交通手段\","); //その他交通手段
                sr.Write("\"交通\","); //交通
                sr.Write("\"交通２　沿線名\","); //交通２　沿線名
                sr.Write("\"駅名\","); //駅名
                sr.Write("\"駅より徒歩\","); //駅より徒歩
                sr.Write("\"駅より車\","); //駅より車
                sr.Write("\"駅よりバス\","); //駅よりバス
                sr.Write("\"バス停より徒歩\","); //バス停より徒歩
                sr.Write("\"バス路線名\","); //バス路線名
                sr.Write("\"バス停名称\","); //バス停名称
                sr.Write("\"交通３　沿線名\","); //交通３　沿線名
                sr.Write("\"駅名\","); //駅名
                sr.Write("\"駅より徒歩\","); //駅より徒歩
                sr.Write("\"駅より車\","); //駅より車
                sr.Write("\"駅よりバス\","); //駅よりバス
                sr.Write("\"バス停より徒歩\","); //バス停より徒歩
                sr.Write("\"バス路線名\","); //バス路線名
                sr.Write("\"バス停名称\","); //バス停名称
                sr.Write("\"設備・条件\","); //設備・条件
                sr.Write("\"設備フリースペース\","); //設備フリースペース
                sr.Write("\"条件フリースペース\","); //条件フリースペース
                sr.Write("\"周辺環境［１］\","); //周辺環境［１］
                sr.Write("\"距離\","); //距離
                sr.Write("\"時間\","); //時間
                sr.Write("\"［２］\","); //［２］
                sr.Write("\"距離\","); //距離
                sr.Write("\"時間\","); //時間
                sr.Write("\"［３］\","); //［３］
                sr.Write("\"距離\","); //距離
                sr.Write("\"時間\","); //時間
                sr.Write("\"［４］\","); //［４］
                sr.Write("\"距離\","); //距離
                sr.Write("\"時間\","); //時間
                sr.Write("\"［５］\","); //［５］
                sr.Write("\"距離\","); //距離
                sr.Write("\"時間\","); //時間
                sr.Write("\"駐車場在否\","); //駐車場在否
                sr.Write("\"距離\","); //距離
                sr.Write("\"形式\","); //形式
                sr.Write("\"屋根状況\","); //屋根状況
                sr.Write("\"月額\","); //月額
                sr.Write("\"うち消費税\","); //うち消費税
                sr.Write("\"月額２\","); //月額２
                sr.Write("\"敷金\","); //敷金
                sr.Write("\"礼金\","); //礼金
                sr.Write("\"施設費用［１］\","); //施設費用［１］
                sr.Write("\"金額\","); //金額
                sr.Write("\"［２］\","); //［２］
                sr.Write("\"金額\","); //金額
                sr.Write("\"［３］\","); //［３］
                sr.Write("\"金額\","); //金額
                sr.Write("\"その他一時金\","); //その他一時金
                sr.Write("\"［１］\","); //［１］
                sr.Write("\"金額\","); //金額
                sr.Write("\"［２］\","); //［２］
                sr.Write("\"金額\","); //金額
                sr.Write("\"［３］\","); //［３］
                sr.Write("\"金額\","); //金額
                sr.Write("\"［４］\","); //［４］
                sr.Write("\"金額\","); //金額
                sr.Write("\"［５］\","); //［５］
                sr.Write("\"金額\","); //金額
                sr.Write("\"その他月額費\","); //その他月額費
                sr.Write("\"［１］\","); //［１］
                sr.Write("\"金額\","); //金額
                sr.Write("\"［２］\","); //［２］
                sr.Write("\"金額\","); //金額
                sr.Write("\"施主\","); //施主
                sr.Write("\"施工会社名\","); //施工会社名
                sr.Write("\"取引態様\","); //取引態様
                sr.Write("\"報酬形態\","); //報酬形態
                sr.Write("\"取引条件の有効期限\","); //取引条件の有効期限
                sr.Write("\"媒介契約年月日\","); //媒介契約年月日
                sr.Write("\"手数料割合\","); //手数料割合
                sr.Write("\"手数料\","); //手数料
                sr.Write("\"想定利回り\","); //想定利回り
                sr.Write("\"オーナーチェンジ\","); //オーナーチェンジ
                sr.Write("\"広告転載区分\","); //広告転載区分
                sr.Write("\"物件概要書作成可否\","); //物件概要書作成可否
                sr.Write("\"引渡時期\","); //引渡時期
                sr.Write("\"引渡年月\","); //引渡年月
                sr.Write("\"引渡旬\","); //引渡旬
                sr.Write("\"備考１\","); //備考１
                sr.Write("\"備考２\","); //備考２
                sr.Write("\"備考３\","); //備考３
                sr.Write("\"備考４\","); //備考４
                sr.Write("\"自社管理欄\","); //自社管理欄
                // Any exception raised by the writer, for example on a closed stream, is turned
                // into false. Anything already written stays in the stream.
                sr.Write("\"図面有無\","); //図面有無
                //リターンコードセット
                return true;
            }
            catch
            {
                //書込失敗を戻す
                return false;
            }
        }

        /// <summary>
        /// 物件詳細HTMLを指定されたストリームライタに書きこんで戻す
        /// </summary>
        /// <param name="sr">書込用ストリームへの参照</param>
        /// <param name="xmldoc">物件詳細データ</param>
        /// <returns>true:書込成功 false:書込失敗</returns>
        private bool get_bukken_syousai_data_for_seiyaku_urigaiichi(StreamWriter sr, XDocument xmldoc)
        {
            // This is set in both branches so that only one return point reports the outcome to
            // the caller.
            bool fix_ret;

            // If the page has fewer matching cells than an index used below, ElementAt throws.
            // That exception is caught below and reported as false. The fields written before the
            // failing index stay in the stream, so the caller sees a partial row.
            try
            {
                //物件詳細データを書き込み

                var col = from e in xmldoc.Descendants(ns + "table")
                          where e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory"
                          from tbl in e.Descendants(ns + "table")
                          where tbl.Attribute("class") != null && tbl.Attribute("class").Value.Trim() == "TableSubCategoryDetail"
                          from td in tbl.Descendants(ns + "td")
                          where td.Attribute("class") != null &&
                          td.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" &&
                          td.Attribute("class").Value.Trim() != "tdHeight1" &&
                          (td.Attribute("class").Value.Trim() == "reinsBackColor" ||
                          td.Attribute("class").Value.Trim() == "reinsBackColor1")
                          select (td.Value.Replace("\"", "\"\""));

                // The query is deferred, so every ElementAt call enumerates the document again
                // from the start. The values therefore come from a fixed reading order of matching
                // td cells. Only cells inside a TableSubCategoryDetail table nested in a
                // condtionBox TableSubCategory table are counted, and only if their trimmed class
                // is reinsBackColor or reinsBackColor1. Label cells with other classes are skipped
                // and do not take an index. Because of this, every index below depends on the page
                // layout. A cell added or removed anywhere on the page shifts all later indexes.
                sr.Write("\"" + col.ElementAt(0).Trim() + "\",");//データ種類
                sr.Write("\"" + col.ElementAt(1).Trim() + "\",");//物件種別
                sr.Write("\"" + col.ElementAt(2).Trim() + "\",");//物件種目
                sr.Write("\"" + col.ElementAt(3).Trim() + "\",");//物件番号
                sr.Write("\"" + col.ElementAt(4).Trim() + "\",");//成約年月日
                sr.Write("\"" + col.ElementAt(5).Trim() + "\",");//更新年月日
                sr.Write("\"" + col.ElementAt(6).Trim() + "\",");//成約価格
                sr.Write("\"" + col.ElementAt(7).Trim() + "\",");//うち成約価格消費税
                sr.Write("\"" + col.ElementAt(8).Trim() + "\",");//成約前価格
                sr.Write("\"" + col.ElementAt(9).Trim() + "\",");//うち成約前価格消費税
                sr.Write("\"" + col.ElementAt(10).Trim() + "\",");//地勢
                sr.Write("\"" + col.ElementAt(11).Trim() + "\",");//面積計測方式
                sr.Write("\"" + col.ElementAt(12).Trim() + "\",");//土地面積
                sr.Write("\"" + col.ElementAt(13).Trim() + "\",");//私道面積
                // Cells 14 through 19 are concatenated with no separator into the single 私道負担
                // column. For example, cells "有", "10.5", "㎡" and three empty cells become
                // "有10.5㎡". From here on, the cell index runs five ahead of the header position.
                sr.Write("\"" + col.ElementAt(14).Trim() + col.ElementAt(15).Trim() + col.ElementAt(16).Trim() + col.ElementAt(17).Trim() + col.ElementAt(18).Trim() + col.ElementAt(19).Trim() + "\",");//私道負担
                sr.Write("\"" + col.ElementAt(20).Trim() + "\",");//負担割合
                sr.Write("\"" + col.ElementAt(21).Trim() + "\",");//面積割合
                sr.Write("\"" + col.ElementAt(22).Trim() + "\",");//敷地延長
                sr.Write("\"" + col.ElementAt(23).Trim() + "\",");//セットバック区分
                sr.Write("\"" + col.ElementAt(24).Trim() + "\",");//後退距離
                sr.Write("\"" + col.ElementAt(25).Trim() + "\",");//セットバック面積
                sr.Write("\"" + col.ElementAt(26).Trim() + "\",");//建物面積1
                sr.Write("\"" + col.ElementAt(27).Trim() + "\",");//建物面積2

                // This empty field fills the 建物面積 group heading column so that the following floor
                // areas line up with the １Ｆ, ２Ｆ, ３Ｆ and その他 headers. No page cell is consumed
                // here.
                sr.Write("\"\","); //建物面積
                sr.Write("\"" + col.ElementAt(28).Trim() + "\",");//１Ｆ
                sr.Write("\"" + col.ElementAt(29).Trim() + "\",");//２Ｆ
                sr.Write("\"" + col.ElementAt(30).Trim() + "\",");//３Ｆ
                sr.Write("\"" + col.ElementAt(31).Trim() + "\",");//その他
                // This empty field fills the 部分面積 heading column. The next cell, 32, goes under
                // the ［１］ header.
                sr.Write("\"\","); //部分面積
                sr.Write("\"" + col.ElementAt(32).Trim() + "\",");//［１］
                sr.Write("\"" + col.ElementAt(33).Trim() + "\",");//面積
                sr.Write("\"" + col.ElementAt(34).Trim() + "\",");//［２］
                sr.Write("\"" + col.ElementAt(35).Trim() + "\",");//面積
                sr.Write("\"" + col.ElementAt(36).Trim() + "\",");//建物構造
                sr.Write("\"" + col.ElementAt(37).Trim() + "\",");//新築中古区分
                sr.Write("\"" + col.ElementAt(38).Trim() + "\",");//地上階層
                sr.Write("\"" + col.ElementAt(39).Trim() + "\",");//地下階層
                sr.Write("\"" + col.ElementAt(40).Trim() + "\",");//築年月
                sr.Write("\"" + col.ElementAt(41).Trim() + "\",");//増改築
                sr.Write("\"" + col.ElementAt(42).Trim() + "\",");//［１］年月
                sr.Write("\"" + col.ElementAt(43).Trim() + "\",");//履歴
                sr.Write("\"" + col.ElementAt(44).Trim() + "\",");//［２］年月
                sr.Write("\"" + col.ElementAt(45).Trim() + "\",");//履歴
                sr.Write("\"" + col.ElementAt(46).Trim() + "\",");//［３］年月
                sr.Write("\"" + col.ElementAt(47).Trim() + "\",");//履歴
                sr.Write("\"" + col.ElementAt(48).Trim() + "\",");//間取
                sr.Write("\"" + col.ElementAt(49).Trim() + "\",");//納戸数
                sr.Write("\"" + col.ElementAt(50).Trim() + "\",");//接道状況
                sr.Write("\"" + col.ElementAt(51).Trim() + "\",");//接道舗装
                sr.Write("\"" + col.ElementAt(52).Trim() + "\",");//［１］種別
                sr.Write("\"" + col.ElementAt(53).Trim() + "\",");//位置指定
                sr.Write("\"" + col.ElementAt(54).Trim() + "\",");//接面
                sr.Write("\"" + col.ElementAt(55).Trim() + "\",");//方向
                sr.Write("\"" + col.ElementAt(56).Trim() + "\",");//幅員
                sr.Write("\"" + col.ElementAt(57).Trim() + "\",");//［２］種別
                sr.Write("\"" + col.ElementAt(58).Trim() + "\",");//位置指定
                sr.Write("\"" + col.ElementAt(59).Trim() + "\",");//接面
                sr.Write("\"" + col.ElementAt(60).Trim() + "\",");//方向
                sr.Write("\"" + col.ElementAt(61).Trim() + "\",");//幅員
                sr.Write("\"" + col.ElementAt(62).Trim() + "\",");//［３］種別
                sr.Write("\"" + col.ElementAt(63).Trim() + "\",");//位置指定
                sr.Write("\"" + col.ElementAt(64).Trim() + "\",");//接面
                sr.Write("\"" + col.ElementAt(65).Trim() + "\",");//方向
                sr.Write("\"" + col.ElementAt(66).Trim() + "\",");//幅員
                sr.Write("\"" + col.ElementAt(67).Trim() + "\",");//［４］種別
                sr.Write("\"" + col.ElementAt(68).Trim() + "\",");//位置指定
                sr.Write("\"" + col.ElementAt(69).Trim() + "\",");//接面
                sr.Write("\"" + col.ElementAt(70).Trim() + "\",");//方向
                sr.Write("\"" + col.ElementAt(71).Trim() + "\",");//幅員
                sr.Write("\"" + col.ElementAt(72).Trim() + "\",");//現況
                sr.Write("\"" + col.ElementAt(73).Trim() + "\",");//完成予定年月
                sr.Write("\"" + col.ElementAt(74).Trim() + "\",");//土地権利
                sr.Write("\"" + col.ElementAt(75).Trim() + "\",");//付帯権利
                sr.Write("\"" + col.ElementAt(76).Trim() + "\",");//借地料
                sr.Write("\"" + col.ElementAt(77).Trim() + "\",");//借地期間
                sr.Write("\"" + col.ElementAt(78).Trim() + "\",");//借地期限
                sr.Write("\"" + col.ElementAt(79).Trim() + "\",");//造作譲渡金
                sr.Write("\"" + col.ElementAt(80).Trim() + "\",");//定借権利金
                sr.Write("\"" + col.ElementAt(81).Trim() + "\",");//定借保証金
                sr.Write("\"" + col.ElementAt(82).Trim() + "\",");//定借敷金
                sr.Write("\"" + col.ElementAt(83).Trim() + "\",");//国土法届出
                sr.Write("\"" + col.ElementAt(84).Trim() + "\",");//用途地域1
                sr.Write("\"" + col.ElementAt(85).Trim() + "\",");//用途地域2
                sr.Write("\"" + col.ElementAt(86).Trim() + "\",");//地目
                sr.Write("\"" + col.ElementAt(87).Trim() + "\",");//現況地目
                // Only the 都市計画 value goes through henkan_hukusuu_space, applied after trimming.
                // Every other field is written as trimmed text.
                sr.Write("\"" + henkan_hukusuu_space(col.ElementAt(88).Trim()) + "\",");//都市計画
                sr.Write("\"" + col.ElementAt(89).Trim() + "\",");//地域地区
                sr.Write("\"" + col.ElementAt(90).Trim() + "\",");//建ぺい率
                sr.Write("\"" + col.ElementAt(91).Trim() + "\",");//容積率
                sr.Write("\"" + col.ElementAt(92).Trim() + "\",");//容積率の制限内容
                sr.Write("\"" + col.ElementAt(93).Trim() + "\",");//その他法令上の制限
                sr.Write("\"" + col.ElementAt(94).Trim() + "\",");//再建築
                sr.Write("\"" + col.ElementAt(95).Trim() + "\",");//建築確認区分
                sr.Write("\"" + col.ElementAt(96).Trim() + "\",");//建築確認番号
                sr.Write("\"" + col.ElementAt(97).Trim() + "\",");//所在地1
                sr.Write("\"" + col.ElementAt(98).Trim() + "\",");//所在地2
                sr.Write("\"" + col.ElementAt(99).Trim() + "\",");//所在地3
                // This index comes from COUNT_BUKKEN_NO instead of a literal. It sits between
                // cells 99 and 101, so it has to keep pointing at the cell after 所在地3 or the
                // building name column takes the wrong value.
                sr.Write("\"" + col.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");//建物名
                sr.Write("\"" + col.ElementAt(101).Trim() + "\",");//その他所在地
                sr.Write("\"" + col.ElementAt(102).Trim() + "\",");//交通1　沿線名
                sr.Write("\"" + col.ElementAt(103).Trim() + "\",");//駅名
                sr.Write("\"" + col.ElementAt(104).Trim() + "\",");//駅より徒歩
                sr.Write("\"" + col.ElementAt(105).Trim() + "\",");//駅より車
                sr.Write("\"" + col.ElementAt(106).Trim() + "\",");//駅よりバス
                sr.Write("\"" + col.ElementAt(107).Trim() + "\",");//バス停より徒歩
                sr.Write("\"" + col.ElementAt(108).Trim() + "\",");//バス路線名
                sr.Write("\"" + col.ElementAt(109).Trim() + "\",");//バス停名称
                sr.Write("\"" + col.ElementAt(110).Trim() + "\",");//その他交通手段
                sr.Write("\"" + col.ElementAt(111).Trim() + "\",");//交通
                // Cells 112 through 114 are joined without a separator into the single 交通2 沿線名
                // column. Because of this, the station cell for route 2 is 115, not 113.
                sr.Write("\"" + col.ElementAt(112).Trim() + col.ElementAt(113).Trim() + col.ElementAt(114).Trim() + "\",");//交通2　沿線名
                sr.Write("\"" + col.ElementAt(115).Trim() + "\",");//駅名
                sr.Write("\"" + col.ElementAt(116).Trim() + "\",");//駅より徒歩
                sr.Write("\"" + col.ElementAt(117).Trim() + "\",");//駅より車
                sr.Write("\"" + col.ElementAt(118).Trim() + "\",");//駅よりバス
                sr.Write("\"" + col.ElementAt(119).Trim() + "\",");//バス停より徒歩
                sr.Write("\"" + col.ElementAt(120).Trim() + "\",");//バス路線名
                sr.Write("\"" + col.ElementAt(121).Trim() + "\",");//バス停名称
                sr.Write("\"" + col.ElementAt(122).Trim() + "\",");//交通3　沿線名
                sr.Write("\"" + col.ElementAt(123).Trim() + "\",");//駅名
                sr.Write("\"" + col.ElementAt(124).Trim() + "\",");//駅より徒歩
                sr.Write("\"" + col.ElementAt(125).Trim() + "\",");//駅より車
                sr.Write("\"" + col.ElementAt(126).Trim() + "\",");//駅よりバス
                // The two bus stop cells for route 3 are joined into one column with the Japanese
                // comma 、. If both cells are empty, the column still holds "、".
                sr.Write("\"" + col.ElementAt(127).Trim() + "、" + col.ElementAt(128).Trim() + "\",");//バス停
                sr.Write("\"" + col.ElementAt(129).Trim() + "\",");//バス路線名
                // The same joining with 、 applies to cells 130 and 131. Together with the join at
                // cell 127, the index for 設備・条件 becomes 132.
                sr.Write("\"" + col.ElementAt(130).Trim() + "、" + col.ElementAt(131).Trim() + "\",");//バス停名称
                sr.Write("\"" + col.ElementAt(132).Trim() + "\",");//設備・条件
                sr.Write("\"" + col.ElementAt(133).Trim() + "\",");//設備フリースペース
                sr.Write("\"" + col.ElementAt(134).Trim() + "\",");//条件フリースペース
                sr.Write("\"" + col.ElementAt(135).Trim() + "\",");//周辺環境1
                sr.Write("\"" + col.ElementAt(136).Trim() + "\",");//距離
                sr.Write("\"" + col.ElementAt(137).Trim() + "\",");//時間
                sr.Write("\"" + col.ElementAt(138).Trim() + "\",");//周辺環境2
                sr.Write("\"" + col.ElementAt(139).Trim() + "\",");//距離
                sr.Write("\"" + col.ElementAt(140).Trim() + "\",");//時間
                sr.Write("\"" + col.ElementAt(141).Trim() + "\",");//周辺環境3
                sr.Write("\"" + col.ElementAt(142).Trim() + "\",");//距離
                // No page cell is read for the 時間 of 周辺環境3. An empty field is written so that cell
                // 143 lands under the ［４］ header.
                sr.Write("\"\","); //時間
                sr.Write("\"" + col.ElementAt(143).Trim() + "\",");//周辺環境4
                sr.Write("\"" + col.ElementAt(144).Trim() + "\",");//距離
                sr.Write("\"" + col.ElementAt(145).Trim() + "\",");//時間
                sr.Write("\"" + col.ElementAt(146).Trim() + "\",");//周辺環境5
                sr.Write("\"" + col.ElementAt(147).Trim() + "\",");//距離
                sr.Write("\"" + col.ElementAt(148).Trim() + "\",");//時間
                sr.Write("\"" + col.ElementAt(149).Trim() + "\",");//駐車場
                sr.Write("\"" + col.ElementAt(150).Trim() + "\",");//距離
                sr.Write("\"" + col.ElementAt(151).Trim() + "\",");//形式
                sr.Write("\"" + col.ElementAt(152).Trim() + "\",");//屋根状況
                sr.Write("\"" + col.ElementAt(153).Trim() + "\",");//月額
                sr.Write("\"" + col.ElementAt(154).Trim() + "\",");//うち消費税
                sr.Write("\"" + col.ElementAt(155).Trim() + "\",");//月額2
                sr.Write("\"" + col.ElementAt(156).Trim() + "\",");//敷金
                sr.Write("\"" + col.ElementAt(157).Trim() + "\",");//礼金
                // The three 施設費用 pairs are read as name then amount, with cells 158 through 163,
                // in the same order as the header triples ［１］ to ［３］.
                sr.Write("\"" + col.ElementAt(158).Trim() + "\",");//施設費用
                sr.Write("\"" + col.ElementAt(159).Trim() + "\",");//金額
                sr.Write("\"" + col.ElementAt(160).Trim() + "\",");//施設費用
                sr.Write("\"" + col.ElementAt(161).Trim() + "\",");//金額
                sr.Write("\"" + col.ElementAt(162).Trim() + "\",");//施設費用
                sr.Write("\"" + col.ElementAt(163).Trim() + "\",");//金額
                sr.Write("\"" + col.ElementAt(164).Trim() + "\",");//その他一時金
                sr.Write("\"" + col.ElementAt(165).Trim() + "\",");//[1]
                sr.Write("\"" + col.ElementAt(166).Trim() + "\",");//金額
                sr.Write("\"" + col.ElementAt(167).Trim() + "\",");//[2]
                // Cells are read up to 168, the second その他一時金 pair. Each write ends with a comma,
                // and no line break is written, so ending the row is left to the caller.
                sr.Write("\"" + col.ElementAt(168).Trim() + "\",");//金額

                fix_ret = true;


            }
            catch
            {
                // Failures inside the try are turned into false here. Output written before the
                // failing field is not removed from the stream.
                fix_ret = false;
            }

            // true means every field above was written. false means the row may be incomplete in
            // the stream.
            return fix_ret;
        }
    }
}
