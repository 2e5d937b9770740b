// Stand-in for the maker's NowOrderUtility: reads appSettings of the running program's config.
using System.Configuration;

namespace NowOrderUtility
{
    public static class AppConfigHelper
    {
        public static string ReadStringValue(string key) { return ConfigurationManager.AppSettings[key]; }
    }
}
