namespace ReinsKensaku2011
{
    // CustumMode "brirenia"用のCSV3変換（変換内容はFrm_Henkan_Extと同じ）
    public class Frm_Henkan_Ext_brirenia : Frm_Henkan_Ext
    {
    }
}
