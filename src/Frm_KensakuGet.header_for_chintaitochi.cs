/*
 * Writes one header row of quoted Japanese column labels for a land rental listing export to a
 * caller-supplied text writer. The labels cover the listing's identity, rents and deposits,
 * contacts, the member office, land and road-frontage details, zoning, location, transport,
 * surroundings, fees, and the transaction and handover terms. Each label is quoted and followed by
 * a comma, and no line break is written. The caller must end the row and then write the data rows
 * in the same column order.
 */
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Devices;
using Microsoft.VisualBasic.CompilerServices;
using System.IO.Compression;

namespace ReinsKensaku2011
{
    public partial class Frm_KensakuGet : Form
    {

		/// <summary>
		/// The caller opens and owns the writer; this method neither flushes nor closes it. It
		/// returns true when every label was written and false when any write threw.
		/// </summary>
		private bool get_bukken_syousai_header_for_chintaitochi(StreamWriter sr)
		{
			// If a write fails partway, the labels already written stay in the writer's output.
			try
			{
				// Every label, the last included, is followed by a comma.
				sr.Write((string)("\"データ種類\"" + ","));
				sr.Write((string)("\"物件種別\"" + ","));
				sr.Write((string)("\"物件種目\"" + ","));

				sr.Write((string)("\"物件番号\"" + ","));
				sr.Write((string)("\"登録年月日\"" + ","));
				sr.Write((string)("\"更新年月日\"" + ","));

				// Rent, the unit prices per tsubo and per square metre, and the previous rent.
				sr.Write((string)("\"賃料\"" + ","));
				sr.Write((string)("\"坪単価\"" + ","));
				sr.Write((string)("\"㎡単価\"" + ","));
				sr.Write((string)("\"直前賃料\"" + ","));

				// The labels 総額 and 月数 each appear twice, first under amortisation (償却) and then
				// under the cancellation deduction (解約引). Readers must therefore match columns by
				// position, not by label text.
				sr.Write((string)("\"保証金\"" + ","));
				sr.Write((string)("\"礼金\"" + ","));
				sr.Write((string)("\"敷金\"" + ","));
				sr.Write((string)("\"償却\"" + ","));
				sr.Write((string)("\"総額\"" + ","));
				sr.Write((string)("\"月数\"" + ","));
				sr.Write((string)("\"償却率\"" + ","));
				sr.Write((string)("\"解約引\"" + ","));
				sr.Write((string)("\"総額\"" + ","));
				sr.Write((string)("\"月数\"" + ","));
				sr.Write((string)("\"解約引率\"" + ","));
				sr.Write((string)("\"契約期間\"" + ","));
				sr.Write((string)("\"契約期限\"" + ","));

				// Contact 1 has four columns because it includes 取引主任者. Contact 2 has only three,
				// so the two blocks differ in width.
				sr.Write((string)("\"担当１　問合せ担当者\"" + ","));
				sr.Write((string)("\"問合せ電話番号\"" + ","));
				sr.Write((string)("\"Ｅメールアドレス\"" + ","));
				sr.Write((string)("\"取引主任者\"" + ","));

				sr.Write((string)("\"担当２　問合せ担当者\"" + ","));
				sr.Write((string)("\"問合せ電話番号\"" + ","));
				sr.Write((string)("\"Ｅメールアドレス\"" + ","));

				// Member office details: member number, name, branch, and main phone and fax
				// numbers.
				sr.Write((string)("\"会員番号\"" + ","));
				sr.Write((string)("\"会員名\"" + ","));
				sr.Write((string)("\"支店名\"" + ","));
				sr.Write((string)("\"代表電話番号\"" + ","));
				sr.Write((string)("\"代表FAX番号\"" + ","));

				sr.Write((string)("\"所属団体\"" + ","));
				sr.Write((string)("\"所属支部\"" + ","));

				sr.Write((string)("\"免許番号\"" + ","));
				sr.Write((string)("\"地勢\"" + ","));
				sr.Write((string)("\"面積計測方式\"" + ","));
				sr.Write((string)("\"土地面積\"" + ","));
				sr.Write((string)("\"土地面積帯\"" + ","));
				sr.Write((string)("\"接道状況\"" + ","));
				sr.Write((string)("\"接道舗装\"" + ","));

				// There are four road-frontage blocks with five columns each. Only the first label
				// of a block carries its index, so 位置指定, 接面, 方向 and 幅員 repeat four times.
				sr.Write((string)("\"［１］種別\"" + ","));
				sr.Write((string)("\"位置指定\"" + ","));
				sr.Write((string)("\"接面\"" + ","));
				sr.Write((string)("\"方向\"" + ","));
				sr.Write((string)("\"幅員\"" + ","));

				sr.Write((string)("\"［２］種別\"" + ","));
				sr.Write((string)("\"位置指定\"" + ","));
				sr.Write((string)("\"接面\"" + ","));
				sr.Write((string)("\"方向\"" + ","));
				sr.Write((string)("\"幅員\"" + ","));

				sr.Write((string)("\"［３］種別\"" + ","));
				sr.Write((string)("\"位置指定\"" + ","));
				sr.Write((string)("\"接面\"" + ","));
				sr.Write((string)("\"方向\"" + ","));
				sr.Write((string)("\"幅員\"" + ","));

				sr.Write((string)("\"［４］種別\"" + ","));
				sr.Write((string)("\"位置指定\"" + ","));
				sr.Write((string)("\"接面\"" + ","));
				sr.Write((string)("\"方向\"" + ","));
				sr.Write((string)("\"幅員\"" + ","));

				// Zoning and land use: building coverage ratio, floor area ratio and its limits,
				// and other legal restrictions.
				sr.Write((string)("\"現況\"" + ","));
				sr.Write((string)("\"地目\"" + ","));
				sr.Write((string)("\"現況地目\"" + ","));
				sr.Write((string)("\"最適用途\"" + ","));
				sr.Write((string)("\"都市計画\"" + ","));
				sr.Write((string)("\"地域地区\"" + ","));
				sr.Write((string)("\"建ぺい率\"" + ","));
				sr.Write((string)("\"容積率\"" + ","));
				sr.Write((string)("\"容積率の制限内容\"" + ","));
				sr.Write((string)("\"その他法令上の制限\"" + ","));

				sr.Write((string)("\"所在地１\"" + ","));
				sr.Write((string)("\"所在地２\"" + ","));
				sr.Write((string)("\"所在地３\"" + ","));
				sr.Write((string)("\"その他所在地表示\"" + ","));

				// Transport 1 has ten columns, including その他交通手段 and 交通. Transports 2 and 3 have
				// eight columns each, so the three blocks are not the same width.
				sr.Write((string)("\"交通１　沿線名\"" + ","));
				sr.Write((string)("\"駅名\"" + ","));
				sr.Write((string)("\"駅より徒歩\"" + ","));
				sr.Write((string)("\"駅より車\"" + ","));
				sr.Write((string)("\"駅よりバス\"" + ","));
				sr.Write((string)("\"バス停より徒歩\"" + ","));
				sr.Write((string)("\"バス路線名\"" + ","));
				sr.Write((string)("\"バス停名称\"" + ","));
				sr.Write((string)("\"その他交通手段\"" + ","));
				sr.Write((string)("\"交通\"" + ","));

				sr.Write((string)("\"交通２　沿線名\"" + ","));
				sr.Write((string)("\"駅名\"" + ","));
				sr.Write((string)("\"駅より徒歩\"" + ","));
				sr.Write((string)("\"駅より車\"" + ","));
				sr.Write((string)("\"駅よりバス\"" + ","));
				sr.Write((string)("\"バス停より徒歩\"" + ","));
				sr.Write((string)("\"バス路線名\"" + ","));
				sr.Write((string)("\"バス停名称\"" + ","));

				sr.Write((string)("\"交通３　沿線名\"" + ","));
				sr.Write((string)("\"駅名\"" + ","));
				sr.Write((string)("\"駅より徒歩\"" + ","));
				sr.Write((string)("\"駅より車\"" + ","));
				sr.Write((string)("\"駅よりバス\"" + ","));
				sr.Write((string)("\"バス停より徒歩\"" + ","));
				sr.Write((string)("\"バス路線名\"" + ","));
				sr.Write((string)("\"バス停名称\"" + ","));

				sr.Write((string)("\"設備・条件\"" + ","));

				sr.Write((string)("\"設備フリースペース\"" + ","));
				sr.Write((string)("\"条件フリースペース\"" + ","));

				// There are five surroundings blocks with three columns each. After the first, the
				// labels start with only the bracketed index.
				sr.Write((string)("\"周辺環境［１］\"" + ","));
				sr.Write((string)("\"距離\"" + ","));
				sr.Write((string)("\"時間\"" + ","));

				sr.Write((string)("\"［２］\"" + ","));
				sr.Write((string)("\"距離\"" + ","));
				sr.Write((string)("\"時間\"" + ","));

				sr.Write((string)("\"［３］\"" + ","));
				sr.Write((string)("\"距離\"" + ","));
				sr.Write((string)("\"時間\"" + ","));

				sr.Write((string)("\"［４］\"" + ","));
				sr.Write((string)("\"距離\"" + ","));
				sr.Write((string)("\"時間\"" + ","));

				sr.Write((string)("\"［５］\"" + ","));
				sr.Write((string)("\"距離\"" + ","));
				sr.Write((string)("\"時間\"" + ","));

				// Fee groups follow: three facility costs, five other one-time payments and two
				// other monthly costs, each an index column followed by an amount column.
				sr.Write((string)("\"施設費用［１］\"" + ","));
				sr.Write((string)("\"金額\"" + ","));

				sr.Write((string)("\"［２］\"" + ","));
				sr.Write((string)("\"金額\"" + ","));

				sr.Write((string)("\"［３］\"" + ","));
				sr.Write((string)("\"金額\"" + ","));

				sr.Write((string)("\"その他一時金\"" + ","));
				sr.Write((string)("\"［１］\"" + ","));
				sr.Write((string)("\"金額\"" + ","));

				sr.Write((string)("\"［２］\"" + ","));
				sr.Write((string)("\"金額\"" + ","));

				sr.Write((string)("\"［３］\"" + ","));
				sr.Write((string)("\"金額\"" + ","));

				sr.Write((string)("\"［４］\"" + ","));
				sr.Write((string)("\"金額\"" + ","));

				sr.Write((string)("\"［５］\"" + ","));
				sr.Write((string)("\"金額\"" + ","));

				sr.Write((string)("\"その他月額費\"" + ","));
				sr.Write((string)("\"［１］\"" + ","));
				sr.Write((string)("\"金額\"" + ","));

				sr.Write((string)("\"［２］\"" + ","));
				sr.Write((string)("\"金額\"" + ","));

				// Renewal terms, then transaction mode, fee form and the expiry of the transaction
				// terms.
				sr.Write((string)("\"更新区分\"" + ","));
				sr.Write((string)("\"更新料\"" + ","));

				sr.Write((string)("\"取引態様\"" + ","));

				sr.Write((string)("\"報酬形態\"" + ","));

				sr.Write((string)("\"取引条件の有効期限\"" + ","));

				sr.Write((string)("\"媒介契約年月日\"" + ","));

				// Cost-burden split between lessor and lessee, then the fee allocation between the
				// listing side and the client side.
				sr.Write((string)("\"負担割合　貸主\"" + ","));
				sr.Write((string)("\"借主\"" + ","));

				sr.Write((string)("\"配分割合　元付\"" + ","));
				sr.Write((string)("\"客付\"" + ","));

				sr.Write((string)("\"報酬ヶ月\"" + ","));
				sr.Write((string)("\"報酬額\"" + ","));

				sr.Write((string)("\"広告転載区分\"" + ","));
				sr.Write((string)("\"物件概要書作成可否\"" + ","));

				sr.Write((string)("\"引渡時期\"" + ","));
				sr.Write((string)("\"引渡年月\"" + ","));
				sr.Write((string)("\"引渡旬\"" + ","));

				sr.Write((string)("\"賃貸借期間\"" + ","));

				sr.Write((string)("\"賃貸借更新\"" + ","));

				// Four remark columns, then the in-house management field.
				sr.Write((string)("\"備考１\"" + ","));
				sr.Write((string)("\"備考２\"" + ","));
				sr.Write((string)("\"備考３\"" + ","));
				sr.Write((string)("\"備考４\"" + ","));

				sr.Write((string)("\"自社管理欄\"" + ","));

				// The final label still ends with a comma, so the row ends with a separator. The
				// line terminator is left to the caller.
				sr.Write((string)("\"図面有無\"" + ","));

				// This is reached only when all the Write calls above returned without throwing.
				return true;
			}
			catch
			{
				// Any exception is swallowed here, so the caller learns only that the header is
				// incomplete, not which column failed or why.
				return false;
			}
		}


	}
}
