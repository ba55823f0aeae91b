/*
 * Opens the license dialog in plug-in mode by passing true to the base.
 */
namespace ReinsKensaku2011
{
    /// <summary>
    /// ＤＸ機能プラグインのライセンス登録画面（登録の可否はライセンスサーバーが決める）
    /// </summary>
    public class Frm_DX_License : Frm_License
    {
        public Frm_DX_License() : base(true)
        {
        }
    }
}
