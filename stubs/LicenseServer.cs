// Stand-in for the licence server that decides licence registration (Frm_License: TM,
// Frm_DX_License: DTM). That server cannot be reached here, so this stand-in ALWAYS refuses:
// it holds no key and has no check that can pass.
namespace LicenseServerStandIn
{
    public static class LicenseServer
    {
        /// <summary>Asks the server to register a licence code; always refuses.</summary>
        public static bool Register(string product, string licenseCode, out string message)
        {
            message = "ライセンスサーバーが登録を受け付けませんでした。";
            return false;
        }
    }
}
