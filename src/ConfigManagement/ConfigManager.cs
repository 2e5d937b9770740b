/*
 * Removes a key from the executable's appSettings when the key is present, saves only the changes,
 * and refreshes the cached section so that later reads see the removal. A missing key changes
 * nothing.
 */
using System.Configuration;

namespace NordaLio.ConfigManagement
{
    /// <summary>
    /// 程序配置(appSettings)管理
    /// </summary>
    public static class ConfigManager
    {
        /// <summary>
        /// 删除配置项
        /// </summary>
        public static void RemoveConfig(string key)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings[key] != null)
            {
                config.AppSettings.Settings.Remove(key);
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
        }
    }
}
