/*
 * Returns an appSettings value by passing the key straight to ConfigurationManager.
 */
using System.Configuration;

namespace NordaLio.Manager
{
    /// <summary>
    /// 配置键值管理
    /// </summary>
    public static class ConfigKeyValueManager
    {
        /// <summary>
        /// 读取程序配置（appSettings）中的键值，未配置时返回null
        /// </summary>
        public static string GetValue(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
