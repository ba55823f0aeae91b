using System.Windows.Forms;
using System.Data.SqlServerCe;

using HtmlAgilityPack;

using WebCacheTool;

using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using AutoUpdaterDotNET;



namespace ReinsKensaku2011 {
    public partial class Frm_Start : Form {
        // 競馬場インデックス
        public static int KJ_idx = 0;

        // 実行しようとしている競馬場
        public static int[] jikkou_KJ_idx = new int[17];

        // Fclose実行中のロック
        public static bool fclose_status = false;
    }
}
