/*
 * Builds CSV output from a parsed property-detail page for the seiyaku_uriman variant.
 * get_bukken_syousai_header_for_seiyaku_uriman writes 186 quoted column titles, and
 * get_bukken_syousai_data_for_seiyaku_uriman writes 186 quoted values meant to sit under them. The
 * data method collects the text of selected table cells in document order and writes them by fixed
 * index. Along the way it joins some adjacent cells into one column and inserts empty columns
 * where the page has no matching cell. Both methods write only to the given StreamWriter, end
 * every field with a comma and write no line break, so the caller decides where a row ends. Each
 * returns true on success and false on any exception, and neither undoes what it had already
 * written.
 */
namespace ReinsKensaku2011
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using System.IO;
    using System.Windows.Forms;

    public partial class Frm_KensakuGet : Form
    {
        /// <summary>
        /// Appends one data row taken from xmldoc to sr. The page must yield at least 192 matching
        /// cells (indexes 0 to 191). With fewer, ElementAt throws ArgumentOutOfRangeException, the
        /// catch returns false, and every field written before the failing index stays in the
        /// stream as a partial row. A page whose cells come in a different order gives no error;
        /// the values simply land under the wrong headers, because positions are the only link
        /// between cell and column.
        /// </summary>
        private bool get_bukken_syousai_data_for_seiyaku_uriman(StreamWriter sr, XDocument xmldoc)
        {
            bool blnRet;

            try
            {
                // Only td cells whose trimmed class is exactly reinsBackColor or reinsBackColor1
                // pass, so label cells and spacer cells never reach the index list. Those cells
                // must sit inside a TableSubCategoryDetail table that is inside a condtionBox
                // TableSubCategory table, all in the ns namespace. e.Value joins the text of every
                // node under the cell, and each double quote is doubled for CSV, so a cell reading
                // 3"B is later written as "3""B".
                IEnumerable<string> query = from t in xmldoc.Descendants(ns + "table")
                                            where (t.Attribute("class") != null) && (t.Attribute("class").Value.Trim() == "condtionBox TableSubCategory")
                                            from d in t.Descendants(ns + "table")
                                            where (d.Attribute("class") != null) && (d.Attribute("class").Value.Trim() == "TableSubCategoryDetail")
                                            from e in d.Descendants(ns + "td")
                                            where (e.Attribute("class") != null) && (e.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory") && (e.Attribute("class").Value.Trim() != "tdHeight1") &&
                                                  ((e.Attribute("class").Value.Trim() == "reinsBackColor") || (e.Attribute("class").Value.Trim() == "reinsBackColor1"))
                                            select e.Value.Replace("\"", "\"\"");
                // Every field is wrapped in quotes and followed by a comma, with surrounding
                // whitespace trimmed. query is a deferred LINQ sequence rather than a list, so
                // each ElementAt call runs the selection again from the start of the document up
                // to the requested index.
                sr.Write("\"" + query.ElementAt(0).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(1).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(2).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(3).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(4).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(5).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(6).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(7).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(8).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(9).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(10).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(11).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(12).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(13).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(14).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(15).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(16).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(17).Trim() + "\",");
                // Cells 18 to 23 are concatenated with no separator into a single column. From
                // here on the cell index runs ahead of the column index: cell 24 lands in column
                // 19, a shift of five.
                sr.Write("\"" + query.ElementAt(18).Trim() + query.ElementAt(19).Trim() + query.ElementAt(20).Trim() + query.ElementAt(21).Trim() + query.ElementAt(22).Trim() + query.ElementAt(23).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(24).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(25).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(26).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(27).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(28).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(29).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(30).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(31).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(32).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(33).Trim() + "\",");
                // 面積方式が残面積なので、空白
                sr.Write("\"\",");
                // The empty column written just above narrows the shift to four, so cell 34 lands
                // in column 30.
                sr.Write("\"" + query.ElementAt(34).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(35).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(36).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(37).Trim() + "\",");
                // 開発面積／総面積が残面積なので、空白
                sr.Write("\"\",");
                // After the second empty column the shift is three, so cell 38 lands in column 35.
                // The shift holds through cell 134.
                sr.Write("\"" + query.ElementAt(38).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(39).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(40).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(41).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(42).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(43).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(44).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(45).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(46).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(47).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(48).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(49).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(50).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(51).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(52).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(53).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(54).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(55).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(56).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(57).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(58).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(59).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(60).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(61).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(62).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(63).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(64).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(65).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(66).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(67).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(68).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(69).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(70).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(71).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(72).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(73).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(74).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(75).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(76).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(77).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(78).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(79).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(80).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(81).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(82).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(83).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(84).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(85).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(86).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(87).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(88).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(89).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(90).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(91).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(92).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(93).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(94).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(95).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(96).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(97).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(98).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(99).Trim() + "\",");
                // This column's cell position comes from the field COUNT_BUKKEN_NO instead of a
                // literal. Any change to that value moves which cell is written here, while the
                // neighbouring columns stay put.
                sr.Write("\"" + query.ElementAt(COUNT_BUKKEN_NO).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(101).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(102).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(103).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(104).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(105).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(106).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(107).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(108).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(109).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(110).Trim() + "\",");
                // Cell 111 alone goes through henkan_hukusuu_space after trimming. Its result is
                // still quoted, but it is not trimmed a second time.
                sr.Write("\"" + henkan_hukusuu_space(query.ElementAt(111).Trim()) + "\",");
                sr.Write("\"" + query.ElementAt(112).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(113).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(114).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(115).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(116).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(117).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(118).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(119).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(120).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(121).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(122).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(123).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(124).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(125).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(126).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(127).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(128).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(129).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(130).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(131).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(132).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(133).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(134).Trim() + "\",");
                // Cells 135 to 137 are joined into one column with no separator, so cell 138 goes
                // to column 133 and the shift grows back to five.
                sr.Write("\"" + query.ElementAt(135).Trim() + query.ElementAt(136).Trim() + query.ElementAt(137).Trim() + "\",");
                // Cells 138 to 149 fill columns 133 to 144 one for one.
                sr.Write("\"" + query.ElementAt(138).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(139).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(140).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(141).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(142).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(143).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(144).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(145).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(146).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(147).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(148).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(149).Trim() + "\",");
                // 管理コード、管理コードサブが、場所が違うので、カンマを入れる。
                sr.Write("\"" + query.ElementAt(150).Trim() + "、" + query.ElementAt(151).Trim() + "\",");
                // The ideographic comma written above joins two cells into one column, so the
                // shift is now six: cell 152 lands in column 146.
                sr.Write("\"" + query.ElementAt(152).Trim() + "\",");
                // 更新年月日、現況確認日が、場所が違うので、カンマを入れる。
                sr.Write("\"" + query.ElementAt(153).Trim() + "、" + query.ElementAt(154).Trim() + "\",");
                // After the second joined pair the shift is seven, so cells 155 to 165 fill
                // columns 148 to 158.
                sr.Write("\"" + query.ElementAt(155).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(156).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(157).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(158).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(159).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(160).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(161).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(162).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(163).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(164).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(165).Trim() + "\",");
                // 取引態様欄、統括物件番号が取得できないので、空白
                sr.Write("\"\",");
                // The empty column above lowers the shift to six. Cells 166 to 191 fill the last
                // columns, 160 to 185, for 186 fields in all, the same count the header method
                // writes.
                sr.Write("\"" + query.ElementAt(166).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(167).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(168).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(169).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(170).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(171).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(172).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(173).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(174).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(175).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(176).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(177).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(178).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(179).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(180).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(181).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(182).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(183).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(184).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(185).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(186).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(187).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(188).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(189).Trim() + "\",");
                sr.Write("\"" + query.ElementAt(190).Trim() + "\",");
                // This last field also ends with a comma and no newline follows, so the finished
                // row carries a trailing comma.
                sr.Write("\"" + query.ElementAt(191).Trim() + "\",");
                // Reached only when all 192 cell lookups and every write succeeded.
                blnRet = true;

            }
            catch
            {
                // Any failure lands here, whether a missing cell, an exception from
                // henkan_hukusuu_space or a write error on sr. The exception itself is discarded,
                // so the caller learns only that the row failed, not why or at which column.
                blnRet = false;
            }

            // The result tells the caller whether sr now holds a complete row or a truncated one.
            return blnRet;
        }

        /// <summary>
        /// Writes the column titles for the seiyaku_uriman CSV layout, one quoted title per column,
        /// 186 in all. Position is what ties each title to a value from the data method, so
        /// inserting, removing or reordering a title here shifts every later column against the
        /// data row. Some titles repeat, such as ［１］, 距離 and 金額, and only their position tells them
        /// apart.
        /// </summary>
        private bool get_bukken_syousai_header_for_seiyaku_uriman(StreamWriter sr)
        {
            bool blnRet;

            try
            {
                // The titles hold no double quotes, so they are written quoted without any
                // doubling step.
                sr.Write("\"データ種類\",");
                sr.Write("\"物件種別\",");
                sr.Write("\"物件種目\",");
                sr.Write("\"物件番号\",");
                sr.Write("\"成約年月日\",");
                sr.Write("\"更新年月日\",");
                sr.Write("\"成約価格\",");
                sr.Write("\"うち成約価格消費税\",");
                sr.Write("\"成約坪単価\",");
                sr.Write("\"成約㎡単価\",");
                sr.Write("\"成約前価格\",");
                sr.Write("\"うち成約前価格消費税\",");
                sr.Write("\"成約前坪単価\",");
                sr.Write("\"成約前㎡単価\",");
                sr.Write("\"面積計測方式\",");
                sr.Write("\"専有面積\",");
                sr.Write("\"バルコニー［テラス］面積\",");
                sr.Write("\"専用庭面積\",");
                sr.Write("\"土地共有持分面積\",");
                sr.Write("\"開発面積／総面積\",");
                sr.Write("\"建築面積\",");
                sr.Write("\"延べ面積\",");
                sr.Write("\"建物構造\",");
                sr.Write("\"総戸数\",");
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
                sr.Write("\"現況\",");
                sr.Write("\"完成予定年月\",");
                sr.Write("\"土地権利\",");
                sr.Write("\"付帯権利\",");
                sr.Write("\"借地料\",");
                sr.Write("\"借地期間\",");
                sr.Write("\"借地期限\",");
                sr.Write("\"定借権利金\",");
                sr.Write("\"定借保証金\",");
                sr.Write("\"定借敷金\",");
                sr.Write("\"国土法届出\",");
                sr.Write("\"最適用途\",");
                sr.Write("\"用途地域１\",");
                sr.Write("\"用途地域２\",");
                sr.Write("\"所在地１\",");
                sr.Write("\"所在地２\",");
                sr.Write("\"所在地３\",");
                sr.Write("\"マンション名\",");
                sr.Write("\"部屋番号\",");
                sr.Write("\"棟番号\",");
                sr.Write("\"その他所在地表示\",");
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
                sr.Write("\"管理形態\",");
                sr.Write("\"管理会社名\",");
                sr.Write("\"管理人状況\",");
                sr.Write("\"管理費\",");
                sr.Write("\"消費税\",");
                sr.Write("\"修繕積立金\",");
                sr.Write("\"その他一時金\",");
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
                sr.Write("\"取引態様\",");
                sr.Write("\"報酬形態\",");
                sr.Write("\"取引条件の有効期限\",");
                sr.Write("\"媒介契約年月日\",");
                sr.Write("\"手数料割合\",");
                sr.Write("\"手数料\",");
                sr.Write("\"オーナーチェンジ\",");
                sr.Write("\"広告転載区分\",");
                sr.Write("\"物件概要書作成可否\",");
                sr.Write("\"引渡時期\",");
                sr.Write("\"引渡年月\",");
                sr.Write("\"引渡旬\",");
                sr.Write("\"備考１\",");
                sr.Write("\"備考２\",");
                sr.Write("\"備考３\",");
                sr.Write("\"備考４\",");
                sr.Write("\"自社管理欄\",");
                // Like the data row, the header ends with a trailing comma and no line break. The
                // caller must end the line before writing data rows.
                sr.Write("\"図面有無\",");
                // Set only after all 186 titles were written without an exception.
                blnRet = true;
            }
            catch
            {
                // A write failure, for example on a stream that has already been closed, ends up
                // here. Titles written before it stay in sr.
                blnRet = false;
            }

            return blnRet;
        }
    }
}
