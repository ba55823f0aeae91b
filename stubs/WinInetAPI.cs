// Stands in for WebCacheTool.WinInetAPI (Internet Explorer's cache of downloaded files). There is no such
// cache here, so FindUrlCacheEntries finds no entry.
using System.Collections;

namespace WebCacheTool
{
    public static class WinInetAPI
    {
        public class INTERNET_CACHE_ENTRY_INFO
        {
            public string lpszSourceUrlName;
            public string lpszLocalFileName;
        }

        public static ArrayList FindUrlCacheEntries(string urlPattern) { return new ArrayList(); }
    }
}
