/*
 * Reads the value cells out of a parsed page and writes them as one record of quoted,
 * comma-separated fields on the given writer, with many empty columns between them. A single LINQ
 * to XML query picks the cells. After that, each output column comes from one Write call that
 * takes the cell at a fixed position, joins several cells, or writes an empty field. The method
 * also uses the class members ns, COUNT_BUKKEN_NO and henkan_hukusuu_space. It writes no line
 * break and reports success only through its bool result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;
using Microsoft.VisualBasic;
using System.Data.SqlServerCe;
using System.Linq;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {
        /// <summary>
        /// Returns true once every column has been written. Returns false if anything inside the
        /// try throws: a null xmldoc or sr, a write error, or an ElementAt index past the last
        /// matching cell. The literal indexes rise from 0 to 224, so a page needs at least 225
        /// matching cells for a true result, and matching cells past the last index read are
        /// ignored. On false, the columns already written stay in sr, so the caller's output holds
        /// a partial record.
        /// </summary>
        private bool get_bukken_syousai_data_all_for_seiyaku_urikodate(StreamWriter sr, XDocument xmldoc)
        {
            // Holds a deferred query, so nothing is read from xmldoc until the first ElementAt
            // call. The result is not an indexed list, so each ElementAt walks the matching cells
            // again from the first one to reach its position.
            IEnumerable<string> xx;
            // Query evaluation happens at the ElementAt calls inside this block, so errors from
            // the page as well as from writing reach the catch below and never escape the method.
            try
            {
                // Selects td cells whose trimmed class is exactly reinsBackColor or
                // reinsBackColor1, found inside TableSubCategoryDetail tables that lie inside
                // condtionBox TableSubCategory tables. Element names are qualified with ns. Each
                // class test compares the whole trimmed attribute, so an element whose class lists
                // extra names is skipped. Cells come in document order, grouped by enclosing
                // table, and a cell inside two nested matching tables is yielded once for each.
                // Value joins all descendant text, so a cell reading a"b is later written as
                // "a""b",.
                xx = from e in xmldoc.Descendants(ns + "table")
                     where e.Attribute("class") != null && e.Attribute("class").Value.Trim() == "condtionBox TableSubCategory"
                     from f in e.Descendants(ns + "table")
                     where f.Attribute("class") != null && f.Attribute("class").Value.Trim() == "TableSubCategoryDetail"
                     from g in f.Descendants(ns + "td")
                     where g.Attribute("class") != null && g.Attribute("class").Value.Trim() != "CaptionTitle LabelSubCategory" &&
                         g.Attribute("class").Value.Trim() != "tdHeight1" &&
                         (g.Attribute("class").Value.Trim() == "reinsBackColor" ||
                         g.Attribute("class").Value.Trim() == "reinsBackColor1")
                     select g.Value.Replace("\"", "\"\"");

                // Each field is the cell text with surrounding whitespace removed, wrapped in
                // quotes, with each double quote in it doubled.
                // The column order of the output is fixed by the order of these Write calls.
                // Adding, removing or reordering a call moves every later column.
                sr.Write("\"" + xx.ElementAt(0).Trim()/*pref*/ + "\",");
                // Indexes are tied to page cells only by the query's order, so a page that gains
                // or loses a matching cell earlier in document order shifts every column that
                // reads a later cell.
                sr.Write("\"" + xx.ElementAt(1).Trim() /*destination_kubun*/+ "\",");
                sr.Write("\"" + xx.ElementAt(2).Trim() /*shikugun_cd*/+ "\",");
                sr.Write("\"" + xx.ElementAt(3).Trim() /*chosonado_cd*/ + "\",");
                // An empty column writes "", and consumes no cell, so its position is kept without
                // affecting indexes; the next cell read is still 4.
                sr.Write("\"" + "" /*dummy-chosonado_mei*/ + "\",");
                sr.Write("\"" + xx.ElementAt(4).Trim() /*ensen_cd*/+ "\",");
                sr.Write("\"" + xx.ElementAt(5).Trim() /*eki_cd*/+ "\",");
                sr.Write("\"" + "" /*dummy-ensen_mei*/+ "\",");
                sr.Write("\"" + "" /*dummy-eki_mei*/+ "\",");
                sr.Write("\"" + "" /*dummy-fude_setsuji_flg*/+ "\",");
                sr.Write("\"" + "" /*dummy-muki_ikiimage_kubun_1*/+ "\",");
                sr.Write("\"" + "" /*dummy-muki_ikiimage_kubun_2*/+ "\",");
                // After the five empty columns above, cell reading resumes at 6.
                sr.Write("\"" + xx.ElementAt(6).Trim() /*shikibetsu*/+ "\",");
                sr.Write("\"" + xx.ElementAt(7).Trim() /*tochi_chintai_shiki*/+ "\",");
                sr.Write("\"" + "" /*dummy-kssk_denwa_no_1*/+ "\",");
                sr.Write("\"" + "" /*dummy-kssk_denwa_no_2*/+ "\",");
                sr.Write("\"" + xx.ElementAt(8).Trim() /*yachintei_min*/+ "\",");
                sr.Write("\"" + xx.ElementAt(9).Trim() /*yachintei_max*/+ "\",");
                sr.Write("\"" + "" /*dummy-cho_min_kkou_kubun*/+ "\",");
                sr.Write("\"" + "" /*dummy-cho_max_kkou_kubun*/+ "\",");
                sr.Write("\"" + "" /*dummy-kyougousha_wari*/+ "\",");
                sr.Write("\"" + "" /*dummy-keiyakuryo_wari*/+ "\",");
                sr.Write("\"" + "" /*dummy-jikanchintai_wari*/+ "\",");
                sr.Write("\"" + "" /*dummy-ensen_wari*/+ "\",");
                sr.Write("\"" + "" /*dummy-cho_takasa_min_umu*/+ "\",");
                sr.Write("\"" + "" /*dummy-cho_takasa_max_umu*/+ "\",");
                sr.Write("\"" + "" /*dummy-reins_douji_fm_kmj*/+ "\",");
                sr.Write("\"" + "" /*dummy-reins_douji_fm_kns*/+ "\",");
                sr.Write("\"" + "" /*dummy-reinstel_douji_fm_kmj_1_kisyu*/+ "\",");
                sr.Write("\"" + "" /*dummy-reinstel_douji_fm_kmj_1_kisyu2*/+ "\",");
                sr.Write("\"" + "" /*dummy-reinstel_douji_fm_kns_1_kisyu*/+ "\",");
                sr.Write("\"" + "" /*dummy-reinstel_douji_fm_kns_1_kisyu2*/+ "\",");
                sr.Write("\"" + "" /*dummy-reinstel_douji_fm_kmj_2_kisyu*/+ "\",");
                sr.Write("\"" + "" /*dummy-reinstel_douji_fm_kmj_2_kisyu2*/+ "\",");
                sr.Write("\"" + "" /*dummy-reinstel_douji_fm_kns_2_kisyu*/+ "\",");
                sr.Write("\"" + "" /*dummy-reinstel_douji_fm_kns_2_kisyu2*/+ "\",");
                sr.Write("\"" + "" /*dummy-rinsetsu_tiiki_cd_1*/+ "\",");
                sr.Write("\"" + "" /*dummy-rinsetsu_tiiki_cd_2*/+ "\",");
                sr.Write("\"" + "" /*dummy-rinsetsu_tiiki_cd_3*/+ "\",");
                sr.Write("\"" + "" /*dummy-rinsetsu_tiiki_cd_4*/+ "\",");
                sr.Write("\"" + "" /*dummy-rinsetsu_tiiki_cd_5*/+ "\",");
                sr.Write("\"" + "" /*dummy-rinsetsu_tiiki_cd_6*/+ "\",");
                // This run of unlabelled calls, up to the bukken_no column, only pads the record
                // with empty fields.
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                // Cell 10 lands here after the padding; no index is skipped between the
                // yachintei_max cell 9 and this one.
                sr.Write("\"" + xx.ElementAt(10).Trim() /*bukken_no*/ + "\",");
                sr.Write("\"" + "" /*dummy-dataset_kubun*/+ "\",");
                sr.Write("\"" + xx.ElementAt(11).Trim() /*tatemono_kozo*/+ "\",");
                sr.Write("\"" + xx.ElementAt(12).Trim() /*tatemono_kaisu*/+ "\",");
                sr.Write("\"" + "" /*dummy-tatemono_kaisu2*/+ "\",");
                sr.Write("\"" + "" /*dummy-tatemono_kaisu3*/+ "\",");
                sr.Write("\"" + "" /*dummy-tateya_mei*/+ "\",");
                sr.Write("\"" + xx.ElementAt(13).Trim() /*tateya_juusho*/ + "\",");
                sr.Write("\"" + xx.ElementAt(14).Trim() /*tateya_denwa*/ + "\",");
                // Two cells, each trimmed first, joined by a full-width slash. Example: cells 15
                // and 16 holding " A " and "B" give A／B. If both cells are empty, the field holds
                // only the slash.
                sr.Write("\"" + xx.ElementAt(15).Trim() + "／" + xx.ElementAt(16).Trim() /*tateya_tantou*/+ "\",");
                // Same slash join, here for cells 17 and 18.
                sr.Write("\"" + xx.ElementAt(17).Trim() + "／" + xx.ElementAt(18).Trim() /*tochi_koudenno_kinoumei*/+ "\",");
                // Cells 19 and 20 are joined with no separator, so "AB " and " CD" become ABCD
                // once each is trimmed.
                sr.Write("\"" + xx.ElementAt(19).Trim() + xx.ElementAt(20).Trim() /*tateya_kenchikugyousha_mei*/ + "\",");
                // Despite their dummy- labels, this column and the next are filled, from cells 21
                // and 22.
                sr.Write("\"" + xx.ElementAt(21).Trim() /*dummy-kyonyumuno_mei*/+ "\",");
                sr.Write("\"" + xx.ElementAt(22).Trim() /*dummy-yachin_kubun*/+ "\",");
                sr.Write("\"" + xx.ElementAt(23).Trim() /*koushinbi*/ + "\",");
                // Empty columns run through the lon column; cell 24 is the next one read.
                sr.Write("\"" + "" /*dummy-sakujoubi*/+ "\",");
                sr.Write("\"" + "" /*dummy-koushin_buzenkubun*/+ "\",");
                sr.Write("\"" + "" /*dummy-torikesi_umu*/+ "\",");
                sr.Write("\"" + "" /*dummy-kamine_rirekisyo_umu*/+ "\",");
                sr.Write("\"" + "" /*dummy-shonyumonoshimei_setsuritsuki_umu*/+ "\",");
                sr.Write("\"" + "" /*dummy-denkiyouryou*/+ "\",");
                sr.Write("\"" + "" /*dummy-uriageshoshou_umu*/+ "\",");
                sr.Write("\"" + "" /*dummy-tsuchiumu_kuiki*/+ "\",");
                sr.Write("\"" + "" /*dummy-lat*/+ "\",");
                sr.Write("\"" + "" /*dummy-lon*/+ "\",");
                // Cells 24 to 29 fill six adjacent columns.
                sr.Write("\"" + xx.ElementAt(24).Trim() /*bukken_mei*/ + "\",");
                sr.Write("\"" + xx.ElementAt(25).Trim() /*tatemono_mei*/ + "\",");
                sr.Write("\"" + xx.ElementAt(26).Trim() /*shozaichi*/ + "\",");
                sr.Write("\"" + xx.ElementAt(27).Trim() /*shozaichi_hyoujiyou*/ + "\",");
                sr.Write("\"" + xx.ElementAt(28).Trim() /*kyoutsu_juusho1*/ + "\",");
                sr.Write("\"" + xx.ElementAt(29).Trim() /*kyoutsu_juusho2*/ + "\",");
                // Six empty columns; the column after them reads cell 30.
                sr.Write("\"" + "" /*dummy-chiban*/+ "\",");
                sr.Write("\"" + "" /*dummy-ken_mei*/+ "\",");
                sr.Write("\"" + "" /*dummy-jun_mei*/+ "\",");
                sr.Write("\"" + "" /*dummy-chikugun_mei*/+ "\",");
                sr.Write("\"" + "" /*dummy-chomei*/+ "\",");
                sr.Write("\"" + "" /*dummy-koaza_mei*/+ "\",");
                // Cells 30 to 32 fill three adjacent columns.
                sr.Write("\"" + xx.ElementAt(30).Trim() /*kakakukeitai_kubun*/ + "\",");
                sr.Write("\"" + xx.ElementAt(31).Trim() /*kihonryo*/ + "\",");
                sr.Write("\"" + xx.ElementAt(32).Trim() /*kakakukeitai*/ + "\",");
                // Five empty columns sit between cells 32 and 33.
                sr.Write("\"" + "" /*dummy-teiki_jigyoshayachin*/+ "\",");
                sr.Write("\"" + "" /*dummy-teiki_teiritsu*/+ "\",");
                sr.Write("\"" + "" /*dummy-yachin_goshakei*/+ "\",");
                sr.Write("\"" + "" /*dummy-teiritsuryo*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + xx.ElementAt(33).Trim() /*douro_zeinuki_fukusuu_umu*/ + "\",");
                sr.Write("\"" + "" /*dummy-kanrihi_chinryo_kyouekihi*/+ "\",");
                sr.Write("\"" + xx.ElementAt(34).Trim() /*chinryo_junkyousha_ryo*/ + "\",");
                // Labelled dummy-, yet this column is filled from cell 35.
                sr.Write("\"" + xx.ElementAt(35).Trim() /*dummy-chinryo_junkyou2*/ + "\",");
                sr.Write("\"" + "" /*dummy-chinryo_gankin*/+ "\",");
                sr.Write("\"" + "" /*dummy-chinryo_rimawari*/+ "\",");
                sr.Write("\"" + "" /*dummy-chinryo_seiriyou*/+ "\",");
                sr.Write("\"" + "" /*dummy-chinryo_gz1_kmj*/+ "\",");
                sr.Write("\"" + "" /*dummy-chinryo_gz1_kns*/+ "\",");
                sr.Write("\"" + xx.ElementAt(36).Trim() /*hoshou_kanrihi_hendouritsu*/ + "\",");
                sr.Write("\"" + "" /*dummy-hoshou_reikin_teigaku*/+ "\",");
                // Cells 37 to 42 fill six adjacent columns, then one empty column precedes cell
                // 43.
                sr.Write("\"" + xx.ElementAt(37).Trim() /*kanrihi_teigaku*/ + "\",");
                sr.Write("\"" + xx.ElementAt(38).Trim() /*kanrihi_heikingaku*/ + "\",");
                sr.Write("\"" + xx.ElementAt(39).Trim() /*kanrihi_hendouritsu*/ + "\",");
                sr.Write("\"" + xx.ElementAt(40).Trim() /*torihiki_tesuryou_joukensetsumei*/ + "\",");
                sr.Write("\"" + xx.ElementAt(41).Trim() /*torihiki_tesuryou_teigaku*/ + "\",");
                sr.Write("\"" + xx.ElementAt(42).Trim() /*shiharai_kubun*/ + "\",");
                sr.Write("\"" + "" /*dummy-keikaku_baitai_kubun*/+ "\",");
                sr.Write("\"" + xx.ElementAt(43).Trim() /*shikikin*/ + "\",");
                sr.Write("\"" + "" /*dummy-shikikinshiyoukyakushikibetsukubun*/+ "\",");
                // From here, cells 44 to 85 map one to one onto adjacent columns. An extra or
                // missing matching cell in this part of the page shifts every one of them.
                sr.Write("\"" + xx.ElementAt(44).Trim() /*bikinkijun_daitokuri*/ + "\",");
                sr.Write("\"" + xx.ElementAt(45).Trim() /*bikinkijun_kyoukenkijun_wari*/ + "\",");
                sr.Write("\"" + xx.ElementAt(46).Trim() /*bikinkijun_kyoukenkijun_fixed*/ + "\",");
                sr.Write("\"" + xx.ElementAt(47).Trim() /*bikinkijun_shunseijikiyori*/ + "\",");
                sr.Write("\"" + xx.ElementAt(48).Trim() /*bikinkijun_dando_kouzouh*/ + "\",");
                sr.Write("\"" + xx.ElementAt(49).Trim() /*bikinkijun_dando_kouzouk*/ + "\",");
                sr.Write("\"" + xx.ElementAt(50).Trim() /*bikinkijun_menrsei*/ + "\",");
                sr.Write("\"" + xx.ElementAt(51).Trim() /*bikinkijun_dankaisu*/ + "\",");
                sr.Write("\"" + xx.ElementAt(52).Trim() /*bikinkijun_kosa_kinenbi*/ + "\",");
                sr.Write("\"" + xx.ElementAt(53).Trim() /*bikinkijun_chiken*/ + "\",");
                sr.Write("\"" + xx.ElementAt(54).Trim() /*bikinkijun_hokaku_jipyou*/ + "\",");
                sr.Write("\"" + xx.ElementAt(55).Trim() /*bikinkijun_soufu*/ + "\",");
                sr.Write("\"" + xx.ElementAt(56).Trim() /*bikinkijun_soufu_sizouh*/ + "\",");
                sr.Write("\"" + xx.ElementAt(57).Trim() /*bikinkijun_soufu_sizouk*/ + "\",");
                sr.Write("\"" + xx.ElementAt(58).Trim() /*bikinkijun_soufu_charenthi*/ + "\",");
                sr.Write("\"" + xx.ElementAt(59).Trim() /*bikinkijun_soufu_charent*/ + "\",");
                sr.Write("\"" + xx.ElementAt(60).Trim() /*bikinkijun_imenkaizou_saihen*/ + "\",");
                sr.Write("\"" + xx.ElementAt(61).Trim() /*bikinkijun_imenkaizou_bunkatsu*/ + "\",");
                sr.Write("\"" + xx.ElementAt(62).Trim() /*bikinkijun_raimenkijun_setchi*/ + "\",");
                sr.Write("\"" + xx.ElementAt(63).Trim() /*bikinkijun_raimenkijun_oosawa*/ + "\",");
                sr.Write("\"" + xx.ElementAt(64).Trim() /*bikinkijun_dandoh*/ + "\",");
                sr.Write("\"" + xx.ElementAt(65).Trim() /*bikinkijun_dandok*/ + "\",");
                sr.Write("\"" + xx.ElementAt(66).Trim() /*bikinkijun_taishin*/ + "\",");
                sr.Write("\"" + xx.ElementAt(67).Trim() /*bikinkijun_taishinbaai*/ + "\",");
                sr.Write("\"" + xx.ElementAt(68).Trim() /*bikinkijun_jishinyobou*/ + "\",");
                sr.Write("\"" + xx.ElementAt(69).Trim() /*bikinkijun_jishinsonota*/ + "\",");
                sr.Write("\"" + xx.ElementAt(70).Trim() /*bikinkijun_tobiranashi*/ + "\",");
                sr.Write("\"" + xx.ElementAt(71).Trim() /*bikinkijun_tobiraari*/ + "\",");
                sr.Write("\"" + xx.ElementAt(72).Trim() /*bikinkijun_tobiraumcomm*/ + "\",");
                sr.Write("\"" + xx.ElementAt(73).Trim() /*bikinkijun_tobirasonota*/ + "\",");
                sr.Write("\"" + xx.ElementAt(74).Trim() /*bikinkijun_teiryuh*/ + "\",");
                sr.Write("\"" + xx.ElementAt(75).Trim() /*bikinkijun_teiryuk*/ + "\",");
                sr.Write("\"" + xx.ElementAt(76).Trim() /*bikinkijun_setsucomm*/ + "\",");
                sr.Write("\"" + xx.ElementAt(77).Trim() /*bikinkijun_yojouheki*/ + "\",");
                sr.Write("\"" + xx.ElementAt(78).Trim() /*bikinkijun_shrsroujou*/ + "\",");
                sr.Write("\"" + xx.ElementAt(79).Trim() /*bikinkijun_kossrsetsu*/ + "\",");
                sr.Write("\"" + xx.ElementAt(80).Trim() /*bikinkijun_nepalheikouh*/ + "\",");
                sr.Write("\"" + xx.ElementAt(81).Trim() /*bikinkijun_nepalheikouk*/ + "\",");
                sr.Write("\"" + xx.ElementAt(82).Trim() /*bikinkijun_oosawah*/ + "\",");
                sr.Write("\"" + xx.ElementAt(83).Trim() /*bikinkijun_oosawak*/ + "\",");
                sr.Write("\"" + xx.ElementAt(84).Trim() /*bikinkijun_setchichk*/ + "\",");
                sr.Write("\"" + xx.ElementAt(85).Trim() /*bikinkijun_day*/ + "\",");
                // Empty column; cell 86 follows with no gap in indexes.
                sr.Write("\"" + "" /*dummy-lr_oosawah*/+ "\",");
                sr.Write("\"" + xx.ElementAt(86).Trim() /*bikinkijun_shasei*/ + "\",");
                sr.Write("\"" + xx.ElementAt(87).Trim() /*bikinkijun_keiyakukibou_check*/ + "\",");
                sr.Write("\"" + xx.ElementAt(88).Trim() /*bikinkijun_day_keiyaku_kibou*/ + "\",");
                sr.Write("\"" + xx.ElementAt(89).Trim() /*bikinkijun_kizokubutsumei*/ + "\",");
                sr.Write("\"" + xx.ElementAt(90).Trim() /*bikinkijun_kizoku_kouzou*/ + "\",");
                sr.Write("\"" + "" /*dummy-bikinkijun_soufusuu*/+ "\",");
                sr.Write("\"" + xx.ElementAt(91).Trim() /*bikinkijun_color_soufu*/ + "\",");
                sr.Write("\"" + xx.ElementAt(92).Trim() /*bikinkijun_color_soufu_sonota*/ + "\",");
                sr.Write("\"" + xx.ElementAt(93).Trim() /*bikinkijun_color_yane*/ + "\",");
                sr.Write("\"" + xx.ElementAt(94).Trim() /*bikinkijun_color_yane_sonota*/ + "\",");
                sr.Write("\"" + "" /*dummy-bikinkijun_kansei*/+ "\",");
                sr.Write("\"" + xx.ElementAt(95).Trim() /*bikinkijun_stoweya*/ + "\",");
                sr.Write("\"" + xx.ElementAt(96).Trim() /*bikinkijun_cladding_type*/ + "\",");
                sr.Write("\"" + xx.ElementAt(97).Trim() /*bikinkijun_menkaizou_saihensa*/ + "\",");
                sr.Write("\"" + xx.ElementAt(98).Trim() /*bikinkijun_menkaizou_bunkatsusa*/ + "\",");
                sr.Write("\"" + "" /*dummy-bikinkijun_jikoinshitsukyoukyu_check*/+ "\",");
                sr.Write("\"" + xx.ElementAt(99).Trim() /*bikinkijun_jikoinshitsukyoukyu*/ + "\",");
                // The cell for this column is chosen by COUNT_BUKKEN_NO rather than by a literal,
                // so it depends on that member's value; the columns on either side read cells 99
                // and 101.
                sr.Write("\"" + xx.ElementAt(COUNT_BUKKEN_NO).Trim() /*bikinkijun_stepshitsu*/ + "\",");
                sr.Write("\"" + xx.ElementAt(101).Trim() /*bikinkijun_irishitsu*/ + "\",");
                sr.Write("\"" + xx.ElementAt(102).Trim() /*bikinkijun_zousakindai*/ + "\",");
                sr.Write("\"" + xx.ElementAt(103).Trim() /*bikinkijun_reitou*/ + "\",");
                sr.Write("\"" + xx.ElementAt(104).Trim() /*bikinkijun_tanyou_check*/ + "\",");
                sr.Write("\"" + xx.ElementAt(105).Trim() /*bikinkijun_tanyou_shitsueya*/ + "\",");
                sr.Write("\"" + xx.ElementAt(106).Trim() /*bikinkijun_tatami_wariai*/ + "\",");
                sr.Write("\"" + xx.ElementAt(107).Trim() /*bikinkijun_tatamishu*/ + "\",");
                sr.Write("\"" + xx.ElementAt(108).Trim() /*bikinkijun_sonotaoyu*/ + "\",");
                sr.Write("\"" + xx.ElementAt(109).Trim() /*bikinkijun_makakubetsumu_torikomi*/ + "\",");
                sr.Write("\"" + xx.ElementAt(110).Trim() /*bikinkijun_makakubetsumu_set*/ + "\",");
                // Four empty columns; cell 111 follows.
                sr.Write("\"" + "" /*dummy-bikinkijun_miryou*/+ "\",");
                sr.Write("\"" + "" /*dummy-chouri_stand*/+ "\",");
                sr.Write("\"" + "" /*dummy-horiki*/+ "\",");
                sr.Write("\"" + "" /*dummy-reizouko*/+ "\",");
                // Cells 111 and 112 fill the two columns before the next block.
                sr.Write("\"" + xx.ElementAt(111).Trim() /*bikinkijun_ijyou*/ + "\",");
                sr.Write("\"" + xx.ElementAt(112).Trim() /*bikinkijun_ijou*/ + "\",");
                // Cells 113 to 138 map one to one onto adjacent columns.
                sr.Write("\"" + xx.ElementAt(113).Trim() /*yachin_komikankanrihi_teigaku*/ + "\",");
                sr.Write("\"" + xx.ElementAt(114).Trim() /*yachin_komikankanrihi_heikingaku*/ + "\",");
                sr.Write("\"" + xx.ElementAt(115).Trim() /*yachin_komikankanrihi_hendouritsu*/ + "\",");
                sr.Write("\"" + xx.ElementAt(116).Trim() /*yachin_teiki_jigyoshayachin*/ + "\",");
                sr.Write("\"" + xx.ElementAt(117).Trim() /*yachin_teiki_teiritsu*/ + "\",");
                sr.Write("\"" + xx.ElementAt(118).Trim() /*jigyoshayachin_goshakei*/ + "\",");
                sr.Write("\"" + xx.ElementAt(119).Trim() /*teiritsu*/ + "\",");
                sr.Write("\"" + xx.ElementAt(120).Trim() /*kanrihi_chinryo_kyouekihi*/ + "\",");
                sr.Write("\"" + xx.ElementAt(121).Trim() /*chinryo_junkyo1*/ + "\",");
                sr.Write("\"" + xx.ElementAt(122).Trim() /*chinryo_junkyo2*/ + "\",");
                sr.Write("\"" + xx.ElementAt(123).Trim() /*chinryo_gankin*/ + "\",");
                sr.Write("\"" + xx.ElementAt(124).Trim() /*chinryo_rimawari*/ + "\",");
                sr.Write("\"" + xx.ElementAt(125).Trim() /*chinryo_seiriyou*/ + "\",");
                sr.Write("\"" + xx.ElementAt(126).Trim() /*chinryo_gouhi1_kmj*/ + "\",");
                sr.Write("\"" + xx.ElementAt(127).Trim() /*chinryo_gouhi1_kns*/ + "\",");
                sr.Write("\"" + xx.ElementAt(128).Trim() /*chinryo_gouhi2_kmj*/ + "\",");
                sr.Write("\"" + xx.ElementAt(129).Trim() /*chinryo_gouhi2_kns*/ + "\",");
                sr.Write("\"" + xx.ElementAt(130).Trim() /*chinryo_gouhi3_kmj*/ + "\",");
                sr.Write("\"" + xx.ElementAt(131).Trim() /*chinryo_gouhi3_kns*/ + "\",");
                sr.Write("\"" + xx.ElementAt(132).Trim() /*chinryo_gouhi4_kmj*/ + "\",");
                sr.Write("\"" + xx.ElementAt(133).Trim() /*chinryo_gouhi4_kns*/ + "\",");
                sr.Write("\"" + xx.ElementAt(134).Trim() /*chinryo_gouhi5_kmj*/ + "\",");
                sr.Write("\"" + xx.ElementAt(135).Trim() /*chinryo_gouhi5_kns*/ + "\",");
                sr.Write("\"" + xx.ElementAt(136).Trim() /*chinryo_nenkan0*/ + "\",");
                sr.Write("\"" + xx.ElementAt(137).Trim() /*chinryo_nenkan1*/ + "\",");
                sr.Write("\"" + xx.ElementAt(138).Trim() /*chinryo_nenkan2*/ + "\",");
                // Four cells, each trimmed, joined with nothing between them. Example: "1", " 2 ",
                // "" and "3" give 123, so an empty cell in the group leaves no mark in the output.
                sr.Write("\"" + xx.ElementAt(139).Trim() + xx.ElementAt(140).Trim() + xx.ElementAt(141).Trim() + xx.ElementAt(142).Trim()/*chinryo_nenkan3*/ + "\",");
                sr.Write("\"" + "" /*dummy-chinryo_nenkan4*/+ "\",");
                // Cells 143 to 145 are joined the same way, after an empty column that consumes no
                // cell.
                sr.Write("\"" + xx.ElementAt(143).Trim() + xx.ElementAt(144).Trim() + xx.ElementAt(145).Trim() /*chinryo_nenkan5*/+ "\",");
                sr.Write("\"" + "" /*dummy-hoshou_kaishi*/+ "\",");
                // This group and the next two join three, three and four cells. Each group's size
                // decides which cell the following column reads, so changing one shifts the cells
                // used by every later column.
                sr.Write("\"" + xx.ElementAt(146).Trim() + xx.ElementAt(147).Trim() + xx.ElementAt(148).Trim() /*hoshou_kanrihi_hendouritsu*/+ "\",");
                sr.Write("\"" + xx.ElementAt(149).Trim() + xx.ElementAt(150).Trim() + xx.ElementAt(151).Trim() /*hoshou_reikin_teigaku*/ + "\",");
                sr.Write("\"" + xx.ElementAt(152).Trim() + xx.ElementAt(153).Trim() + xx.ElementAt(154).Trim() + xx.ElementAt(155).Trim()/*hoshou_reikin_heiki_gengaku*/ + "\",");
                sr.Write("\"" + "" /*dummy-hoshou_reikin_hendouritsu*/+ "\",");
                sr.Write("\"" + xx.ElementAt(156).Trim() /*hoshou_uchagitou*/ + "\",");
                sr.Write("\"" + "" /*dummy-hoshou_shikikinshiyoukyakushikibetsukubun*/+ "\",");
                // The only field passed through henkan_hukusuu_space. It receives cell 157 after
                // Trim and after the query has already doubled its quotes, and its result is
                // written as returned, without another Trim.
                sr.Write("\"" + henkan_hukusuu_space(xx.ElementAt(157).Trim()) /*hoshou_teiki_teigaku*/+ "\",");
                sr.Write("\"" + xx.ElementAt(158).Trim() /*kanrihi_teigaku*/ + "\",");
                sr.Write("\"" + xx.ElementAt(159).Trim() /*kanrihi_heikingaku*/ + "\",");
                sr.Write("\"" + "" /*dummy-hendouritsu*/+ "\",");
                sr.Write("\"" + "" /*dummy-toririki_tesuryou_setsumei*/+ "\",");
                sr.Write("\"" + xx.ElementAt(160).Trim() /*torihiki_tesuryou_teigaku*/ + "\",");
                sr.Write("\"" + xx.ElementAt(161).Trim() /*shiharai_kubun*/ + "\",");
                sr.Write("\"" + xx.ElementAt(162).Trim() /*yachin_komikankanrihi_teigaku*/ + "\",");
                sr.Write("\"" + xx.ElementAt(163).Trim() /*yachin_komikankanrihi_heikingaku*/ + "\",");
                sr.Write("\"" + xx.ElementAt(164).Trim() /*yachin_komikankanrihi_hendouritsu*/ + "\",");
                sr.Write("\"" + xx.ElementAt(165).Trim() /*yachin_teiki_jigyoshayachin*/ + "\",");
                sr.Write("\"" + xx.ElementAt(166).Trim() /*yachin_teiki_teiritsu*/ + "\",");
                sr.Write("\"" + xx.ElementAt(167).Trim() /*jigyoshayachin_goshakei*/ + "\",");
                sr.Write("\"" + xx.ElementAt(168).Trim() /*teiritsu*/ + "\",");
                sr.Write("\"" + xx.ElementAt(169).Trim() /*kanrihi_chinryo_kyouekihi*/ + "\",");
                sr.Write("\"" + xx.ElementAt(170).Trim() /*chinryo_junkyousha_panel1*/ + "\",");
                sr.Write("\"" + xx.ElementAt(171).Trim() /*chinryo_junkyousha_panel2*/ + "\",");
                // From here through the nenkan4 column, the dummy-labelled columns still carry
                // cells 172 to 191; the label alone does not make a column empty.
                sr.Write("\"" + xx.ElementAt(172).Trim() /*dummy-chinryo_gankin*/ + "\",");
                sr.Write("\"" + xx.ElementAt(173).Trim() /*dummy-chinryo_rimawari*/ + "\",");
                sr.Write("\"" + xx.ElementAt(174).Trim() /*dummy-chinryo_seiriyou*/ + "\",");
                sr.Write("\"" + xx.ElementAt(175).Trim() /*dummy-chinryo_gouhi1_kmj*/ + "\",");
                sr.Write("\"" + xx.ElementAt(176).Trim() /*dummy-chinryo_gouhi1_kns*/ + "\",");
                sr.Write("\"" + xx.ElementAt(177).Trim() /*dummy-chinryo_gouhi2_kmj*/ + "\",");
                sr.Write("\"" + xx.ElementAt(178).Trim() /*dummy-chinryo_gouhi2_kns*/ + "\",");
                sr.Write("\"" + xx.ElementAt(179).Trim() /*dummy-chinryo_gouhi3_kmj*/ + "\",");
                sr.Write("\"" + xx.ElementAt(180).Trim() /*dummy-chinryo_gouhi3_kns*/ + "\",");
                // Cells 181 to 183 are joined into one field, so the column after it reads cell
                // 184.
                sr.Write("\"" + xx.ElementAt(181).Trim() + xx.ElementAt(182).Trim() + xx.ElementAt(183).Trim() /*dummy-chinryo_gouhi4_kmj*/ + "\",");
                sr.Write("\"" + xx.ElementAt(184).Trim() /*dummy-chinryo_gouhi4_kns*/ + "\",");
                sr.Write("\"" + xx.ElementAt(185).Trim() /*dummy-chinryo_gouhi5_kmj*/ + "\",");
                sr.Write("\"" + xx.ElementAt(186).Trim() /*dummy-chinryo_gouhi5_kns*/ + "\",");
                sr.Write("\"" + xx.ElementAt(187).Trim() /*dummy-chinryo_nenkan0*/ + "\",");
                sr.Write("\"" + xx.ElementAt(188).Trim() /*dummy-chinryo_nenkan1*/ + "\",");
                sr.Write("\"" + xx.ElementAt(189).Trim() /*dummy-chinryo_nenkan2*/ + "\",");
                sr.Write("\"" + xx.ElementAt(190).Trim() /*dummy-chinryo_nenkan3*/ + "\",");
                sr.Write("\"" + xx.ElementAt(191).Trim() /*dummy-chinryo_nenkan4*/ + "\",");
                // Empty columns run from here until cell 192 is read.
                sr.Write("\"" + "" /*dummy-chinryo_nenkan5*/+ "\",");
                sr.Write("\"" + "" /*dummy-hoshou_kaishi*/+ "\",");
                sr.Write("\"" + "" /*dummy-hoshou_kanrihi_hendouritsu 7_nenkan1*/+ "\",");
                sr.Write("\"" + "" /*dummy-7_nenkan2*/+ "\",");
                sr.Write("\"" + "" /*dummy-7_nenkan3*/+ "\",");
                sr.Write("\"" + "" /*dummy-hoshou_reikin_teigaku*/+ "\",");
                sr.Write("\"" + "" /*dummy-hoshou_reikin_heiki_gengaku*/+ "\",");
                sr.Write("\"" + "" /*dummy-hoshou_reikin_hendouritsu*/+ "\",");
                sr.Write("\"" + "" /*dummy-hoshou_uchagitou*/+ "\",");
                sr.Write("\"" + "" /*dummy-hoshou_shikikinshiyoukyakushikibetsukubun*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                // Cells 192 to 202 fill adjacent dummy-labelled columns.
                sr.Write("\"" + xx.ElementAt(192).Trim() /*dummy-hoshou_teiki_teigaku*/ + "\",");
                sr.Write("\"" + xx.ElementAt(193).Trim() /*dummy-kanrihi_teigaku*/ + "\",");
                sr.Write("\"" + xx.ElementAt(194).Trim() /*dummy-kanrihi_heikingaku*/ + "\",");
                sr.Write("\"" + xx.ElementAt(195).Trim() /*dummy-hendouritsu*/ + "\",");
                sr.Write("\"" + xx.ElementAt(196).Trim() /*dummy-toririki_tesuryou_setsumei*/ + "\",");
                sr.Write("\"" + xx.ElementAt(197).Trim() /*dummy-torikesi_tesuryou_teigaku*/ + "\",");
                sr.Write("\"" + xx.ElementAt(198).Trim() /*dummy-shiharai_kubun*/ + "\",");
                sr.Write("\"" + xx.ElementAt(199).Trim() /*dummy-yachin_komikankanrihi_teigaku*/ + "\",");
                sr.Write("\"" + xx.ElementAt(200).Trim() /*dummy-yachin_komikankanrihi_heikingaku*/ + "\",");
                sr.Write("\"" + xx.ElementAt(201).Trim() /*dummy-yachin_komikankanrihi_hendouritsu*/ + "\",");
                sr.Write("\"" + xx.ElementAt(202).Trim() /*dummy-yachin_teiki_jigyoshayachin*/ + "\",");
                // Empty column; cells 203 to 206 follow.
                sr.Write("\"" + "" /*dummy-yachin_teiki_teiritsu*/+ "\",");
                sr.Write("\"" + xx.ElementAt(203).Trim() /*dummy-chinryo_junkyousha_panel1*/ + "\",");
                sr.Write("\"" + xx.ElementAt(204).Trim() /*dummy-chinryo_junkyousha_panel2*/ + "\",");
                sr.Write("\"" + xx.ElementAt(205).Trim() /*dummy-chinryo_gankin*/ + "\",");
                sr.Write("\"" + xx.ElementAt(206).Trim() /*dummy-chinryo_rimawari*/ + "\",");
                // In this stretch, empty and filled columns alternate unevenly. Cells 207 to 210
                // each appear once, at the positions fixed by the calls that read them, and cells
                // 211 to 213 follow.
                sr.Write("\"" + "" /*dummy-chinryo_seiriyou*/+ "\",");
                sr.Write("\"" + "" /*dummy-chinryo_gouhi1_kmj*/+ "\",");
                sr.Write("\"" + "" /*dummy-chinryo_gouhi1_kns*/+ "\",");
                sr.Write("\"" + xx.ElementAt(207).Trim() /*dummy-chinryo_gouhi2_kmj*/ + "\",");
                sr.Write("\"" + "" /*dummy-chinryo_gouhi2_kns*/+ "\",");
                sr.Write("\"" + "" /*dummy-chinryo_gouhi3_kmj*/+ "\",");
                sr.Write("\"" + xx.ElementAt(208).Trim() /*dummy-chinryo_gouhi3_kns*/ + "\",");
                sr.Write("\"" + xx.ElementAt(209).Trim() /*dummy-chinryo_gouhi4_kmj*/ + "\",");
                sr.Write("\"" + "" /*dummy-chinryo_gouhi4_kns*/+ "\",");
                sr.Write("\"" + "" /*dummy-chinryo_gouhi5_kmj*/+ "\",");
                sr.Write("\"" + xx.ElementAt(210).Trim() /*dummy-chinryo_gouhi5_kns*/ + "\",");
                sr.Write("\"" + xx.ElementAt(211).Trim() /*dummy-chinryo_nenkan0*/ + "\",");
                sr.Write("\"" + xx.ElementAt(212).Trim() /*dummy-chinryo_nenkan1*/ + "\",");
                sr.Write("\"" + xx.ElementAt(213).Trim() /*dummy-chinryo_nenkan2*/ + "\",");
                // Empty columns up to the read of cell 214.
                sr.Write("\"" + "" /*dummy-chinryo_nenkan3*/+ "\",");
                sr.Write("\"" + "" /*dummy-chinryo_nenkan4*/+ "\",");
                sr.Write("\"" + "" /*dummy-chinryo_nenkan5*/+ "\",");
                sr.Write("\"" + "" /*dummy-hoshou_kaishi*/+ "\",");
                sr.Write("\"" + "" /*dummy-hoshou_kanrihi_hendouritsu*/+ "\",");
                sr.Write("\"" + "" /*dummy-hoshou_reikin_teigaku*/+ "\",");
                sr.Write("\"" + "" /*dummy-hoshou_reikin_heiki_gengaku*/+ "\",");
                sr.Write("\"" + "" /*dummy-hoshou_reikin_hendouritsu*/+ "\",");
                sr.Write("\"" + "" /*dummy-hoshou_uchagitou*/+ "\",");
                sr.Write("\"" + "" /*dummy-hoshou_shikikinshiyoukyakushikibetsukubun*/+ "\",");
                // Cells 214 to 218 fill adjacent columns.
                sr.Write("\"" + xx.ElementAt(214).Trim() /*dummy-hoshou_teiki_teigaku*/ + "\",");
                sr.Write("\"" + xx.ElementAt(215).Trim() /*dummy-kanrihi_teigaku*/ + "\",");
                sr.Write("\"" + xx.ElementAt(216).Trim() /*dummy-kanrihi_heikingaku*/ + "\",");
                sr.Write("\"" + xx.ElementAt(217).Trim() /*dummy-hendouritsu*/ + "\",");
                sr.Write("\"" + xx.ElementAt(218).Trim() /*dummy-toririki_tesuryou_setsumei*/ + "\",");
                // Another run of empty columns, ending just before cell 219.
                sr.Write("\"" + "" /*dummy-torikesi_tesuryou_teigaku*/+ "\",");
                sr.Write("\"" + "" /*dummy-shiharai_kubun*/+ "\",");
                sr.Write("\"" + "" /*dummy-yachin_komikankanrihi_teigaku*/+ "\",");
                sr.Write("\"" + "" /*dummy-yachin_komikankanrihi_heikingaku*/+ "\",");
                sr.Write("\"" + "" /*dummy-yachin_komikankanrihi_hendouritsu*/+ "\",");
                sr.Write("\"" + "" /*dummy-yachin_teiki_jigyoshayachin*/+ "\",");
                sr.Write("\"" + "" /*dummy-yachin_teiki_teiritsu*/+ "\",");
                sr.Write("\"" + "" /*dummy-jigyoshayachin_goshakei*/+ "\",");
                sr.Write("\"" + "" /*dummy-teiritsu*/+ "\",");
                sr.Write("\"" + "" /*dummy-kanrihi_chinryo_kyouekihi*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                sr.Write("\"" + "" /*dummy*/+ "\",");
                // Cells 219 to 222 fill adjacent columns, then one empty column follows.
                sr.Write("\"" + xx.ElementAt(219).Trim() /*dummy-chinryo_junkyousha_panel1*/ + "\",");
                sr.Write("\"" + xx.ElementAt(220).Trim() /*dummy-chinryo_junkyousha_panel2*/ + "\",");
                sr.Write("\"" + xx.ElementAt(221).Trim() /*dummy-chinryo_gankin*/ + "\",");
                sr.Write("\"" + xx.ElementAt(222).Trim() /*dummy-chinryo_rimawari*/ + "\",");
                sr.Write("\"" + "" /*dummy-chinryo_seiriyou*/+ "\",");
                // Cells 223 and 224, here and in the final column, are the last cells read.
                sr.Write("\"" + xx.ElementAt(223).Trim() /*dummy-chinryo_gouhi1_kmj*/ + "\",");
                // Like every field, the last one ends with a comma, and no line break follows, so
                // the caller decides how the record ends.
                sr.Write("\"" + xx.ElementAt(224).Trim() /*dummy-chinryo_gouhi1_kns*/ + "\",");

                // Reached only when every ElementAt found its cell and every Write succeeded; sr
                // is neither flushed nor closed here.
                return true;
            }
            catch
            {
                // Any exception of any type ends here, and its details are dropped. Columns
                // already written are not removed from sr.
                return false;
            }
        }

    }
}
