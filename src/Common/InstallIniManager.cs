/*
 * Reads install settings from an .install.ini file under the user's local application data folder
 * and feeds some of them into EfConstantHelper. The shared IniConfigFile is created once with the
 * class. The two Init methods fill the server host or database path only when EfConstantHelper's
 * value is still empty, so a value set earlier wins.
 */
using System;
using System.IO;
using ZenrarenDatabaseEntityFunction.Common;
namespace NordaLio.Common
{
    public class InstallIniManager
    {
        static string iniLocalPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MemPro", ".install.ini");
        public static ZENRARENCommonFunction.Common.IniFileManager IniConfigFile = new ZENRARENCommonFunction.Common.IniFileManager(iniLocalPath);

        /// <summary>
        /// 判断是否是服务器
        /// </summary>
        /// <returns></returns>
        public static bool IsServerHost()
        {
            bool result = false;
            string strIsServer = IniConfigFile.iniReadValue("File", "IsServer");
            // The stored value is encoded. A missing or empty entry, or decoded text that
            // bool.TryParse rejects, leaves result false.
            if (!string.IsNullOrEmpty(strIsServer))
            {
                strIsServer = ZENRARENCommonFunction.Common.CEncoder.Decode(strIsServer);
                bool.TryParse(strIsServer, out result);
            }
            return result;
        }

        /// <summary>
        /// 初始化客户端 安装界面显示的信息
        /// </summary>
        /// <returns></returns>
        public static String InitSetupHostIP()
        {
            String strHostIP = IniConfigFile.iniReadValue("File", "HostServerIP");
            // An empty ini entry is returned as is, without changing EfConstantHelper.
            if (!string.IsNullOrEmpty(strHostIP) && String.IsNullOrEmpty(EfConstantHelper.GetServerHost()))
            {
                EfConstantHelper.SetServerHost(strHostIP);     //对ServerIP进行赋值
            }
            return strHostIP;
        }

        /// <summary>
        /// 初始化客户端数据库目录界面
        /// </summary>
        /// <returns></returns>
        public static String InitSetupDataPath()
        {
            String strDbPath = IniConfigFile.iniReadValue("File", "DataPath");
            if (!String.IsNullOrEmpty(strDbPath) && String.IsNullOrEmpty(EfConstantHelper.GetDBPath()))
            {
                EfConstantHelper.SetDBPath(strDbPath);
            }
            return strDbPath;
        }
    }
}
