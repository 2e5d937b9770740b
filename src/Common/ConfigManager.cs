/*
 * Stores licensing values as encoded entries in one INI file, with a separate section for each
 * software edition. Each setter encodes its value with CEncoder.Encode and writes it to the
 * section that GetVersionPlatformString picks from
 * PublicVariables.VersionManage.CurrentSoftVersion. Each getter reads the same key from that
 * section. If nothing is found, it reads the key again from the "VersionInfo" section, and it
 * decodes a non-empty result with CEncoder.Decode. The two date getters then turn the decoded text
 * into a DateTime. All members are static and share the one IniFileManager built in the static
 * constructor, and the section is resolved on every call.
 */
using System;
using System.IO;
using NordaLio.StaticVariables;
using ZENRARENCommonFunction.Common;
using ZenrarenDatabaseEntityFunction.VersionManager;



namespace NordaLio.Common
{
    /// <summary>
    /// 配置文件管理原厂配置文件和升级文件
    /// </summary>
    public class ConfigManager
    {
        /// <summary>
        /// Full path of the INI file, used only to build IniConfigFile.
        /// </summary>
        static string cfgFile;
        /// <summary>
        /// The one INI accessor shared by every getter and setter here. It is public, so other code
        /// can read or write the same file through it.
        /// </summary>
        public static IniFileManager IniConfigFile;

        /// <summary>
        /// Runs once, before the first use of any member, so IniConfigFile is ready for every
        /// method.
        /// </summary>
        static ConfigManager()
        {
            // LocalApplicationData is a per-user folder, so each user account gets its own
            // Config.ini under the fixed subfolder.
            cfgFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MemProLocalServer", "Config.ini");
            IniConfigFile = new IniFileManager(cfgFile);
        }

        /// <summary>
        /// 设置验证授权码
        /// </summary>
        public static void SetLicenseNo(string shopno)
        {
            string ss = "";
            string ee = "";
            // A null or empty license number is not encoded; an empty string is written in its
            // place.
            if ( !string.IsNullOrEmpty(shopno))
            {
                ee = CEncoder.Encode(shopno);
            }
            if (true)
            {
                ss = GetVersionPlatformString();
            }
            if (true)
            {
                // The key is also named "VersionInfo", so with VersionOne both the section and the
                // key are "VersionInfo".
                IniConfigFile.iniWriteValue(ss, "VersionInfo", ee);
            }
        }
        /// <summary>
        /// 获取验证授权码
        /// </summary>
        public static string GetLicenseNo()
        {
            // Lookup order is the edition section first, then the "VersionInfo" section. With
            // VersionMRou it tries VersionInfoMRou and then VersionInfo. With VersionOne both
            // reads hit the same entry.
            string ss = GetVersionPlatformString();
            string sn = IniConfigFile.iniReadValue(ss, "VersionInfo");
            if (string.IsNullOrEmpty(sn))
            {
                ss = "VersionInfo";
                sn = IniConfigFile.iniReadValue(ss, "VersionInfo");
            }
            // An empty or null read skips CEncoder.Decode and is returned as it came from the
            // reader.
            if (!string.IsNullOrEmpty(sn))
            {
                sn = CEncoder.Decode(sn);
            }
            return sn;
        }
        /// <summary>
        /// 设置授权码信息
        /// </summary>
        public static void SetLicenseHardwareInfo()
        {
            string strMAC = "";
            string strCpuID = "";
            string strHardDiskID = "";
            if (true)
            {
                strMAC = Computer.MacAddress;
            }
            if (true)
            {
                strCpuID = Computer.CpuID;
            }
            if (true)
            {
                strHardDiskID = Computer.HardDiskID;
            }
            // The stored order is MAC, hard disk ID, CPU ID, separated by commas. For example, MAC
            // "A", disk "B" and CPU "C" give "A,B,C" before encoding. Code that splits the decoded
            // text must use this order.
            var resultinfo = strMAC + "," + strHardDiskID + "," + strCpuID;
            var encodeinfo = "";
            if (true)
            {
                // Unlike the other setters, this one always encodes. The two commas make the text
                // non-empty even when every part is null or empty, because null concatenates as
                // empty text.
                encodeinfo = CEncoder.Encode(resultinfo);
            }
            if (true)
            {
                IniConfigFile.iniWriteValue(GetVersionPlatformString(), "LicenseHardwareInfo", encodeinfo);
            }
        }

        /// <summary>
        /// 获取授权码信息
        /// </summary>
        public static string GetLicenseHardwareInfo()
        {
            // Uses the same two-step lookup as GetLicenseNo: the edition section first, then
            // "VersionInfo".
            string ss = GetVersionPlatformString();
            string sinfo = IniConfigFile.iniReadValue(ss, "LicenseHardwareInfo");
            if (string.IsNullOrEmpty(sinfo))
            {
                sinfo = IniConfigFile.iniReadValue("VersionInfo", "LicenseHardwareInfo");                
            }
            if (!string.IsNullOrEmpty(sinfo))
            {
                sinfo = CEncoder.Decode(sinfo);
            }
            return sinfo;
        }
        /// <summary>
        /// 设置授权码信息
        /// </summary>
        public static void SetShopState(string stateValue)
        {
            string ss1 = "";
            string ee = "";
            // Same path as SetLicenseNo, under key LicenseState; GetShopState reads it back.
            if ( !string.IsNullOrEmpty(stateValue))
            {
                ee = CEncoder.Encode(stateValue);
            }
            if (true)
            {
                ss1 = GetVersionPlatformString();
            }
            if (true)
            {
                IniConfigFile.iniWriteValue(ss1, "LicenseState", ee);
            }
        }
        /// <summary>
        /// 获取授权码信息
        /// </summary>
        public static string GetShopState()
        {
            string ss = GetVersionPlatformString();
            // Returns the decoded text unchanged; callers decide what the state value means.
            string sinfo = IniConfigFile.iniReadValue(ss, "LicenseState");
            if (string.IsNullOrEmpty(sinfo) )
            {
                ss = "VersionInfo";
                sinfo = IniConfigFile.iniReadValue(ss, "LicenseState");
            }
            if (!string.IsNullOrEmpty(sinfo))
            {
                sinfo = CEncoder.Decode(sinfo);
            }
            return sinfo;
        }

        /// <summary>
        /// 设置授权医院同步的原始时间
        /// </summary>
        public static void SetRegDate(string stateValue)
        {
            string ss1 = "";
            string ee = "";
            if (true)
            {
                // Empty input is written as empty text; anything else is encoded first.
                if ( !string.IsNullOrEmpty(stateValue))
                {
                    ee = CEncoder.Encode(stateValue);
                }
            }
            if (true)
            {
                ss1 = GetVersionPlatformString();
            }
            if (true)
            {
                IniConfigFile.iniWriteValue(ss1, "RegDate", ee);
            }
        }
        /// <summary>
        /// 获取授权医院同步的原始时间
        /// </summary>
        public static string GetRegDate()
        {            
            string ss = GetVersionPlatformString();
            // Returns the decoded text without parsing it, so the format is whatever the setter
            // was given.
            string sinfo = IniConfigFile.iniReadValue(ss, "RegDate");
            if (string.IsNullOrEmpty(sinfo))
            {
                ss = "VersionInfo";
                sinfo = IniConfigFile.iniReadValue(ss, "RegDate");
            }
            if (!string.IsNullOrEmpty(sinfo))
            {
                sinfo = CEncoder.Decode(sinfo);
            }
            return sinfo;
        }
        /// <summary>
        /// 设置原始网点数
        /// </summary>
        public static void SetRegClientNum(string stateValue)
        {
            string ss1 = "";
            string ee = "";
            if (true)
            {
                if ( !string.IsNullOrEmpty(stateValue))
                {
                    // The client count is kept as a string. Any number conversion happens in the
                    // caller.
                    ee = CEncoder.Encode(stateValue);
                }
            }
            if (true)
            {
                ss1 = GetVersionPlatformString();
            }
            if (true)
            {
                IniConfigFile.iniWriteValue(ss1, "RegClientNum", ee);
            }
        }
        /// <summary>
        /// 获取原始网点数
        /// </summary>
        public static string GetRegClientNum()
        {
            string ss = GetVersionPlatformString();
            // With VersionOneCnNet this reads from VersionInfoCn, the same entry VersionOneCn
            // uses.
            string sinfo = IniConfigFile.iniReadValue(ss, "RegClientNum");
            if (string.IsNullOrEmpty(sinfo))
            {
                ss = "VersionInfo";
                sinfo = IniConfigFile.iniReadValue(ss, "RegClientNum");
            }
            if (!string.IsNullOrEmpty(sinfo))
            {
                sinfo = CEncoder.Decode(sinfo);
            }
            return sinfo;
        }

        /// <summary>
        /// 设置过期日期
        /// </summary>
        public static void SetRegDays(string stateValue)
        {
            string ss1 = "";
            string ee = "";
            if ( !string.IsNullOrEmpty(stateValue))
            {
                // RegDays goes through the same encode-and-write path as the other string values.
                ee = CEncoder.Encode(stateValue);
            }
            if (true)
            {
                ss1 = GetVersionPlatformString();
            }
            if (true)
            {
                IniConfigFile.iniWriteValue(ss1, "RegDays", ee);
            }
        }
        /// <summary>
        /// 获取过期日期
        /// </summary>
        public static string GetRegDays()
        {
            string ss = GetVersionPlatformString();
            // A value stored under another edition's section is not found here; only the current
            // section and "VersionInfo" are tried.
            string sinfo = IniConfigFile.iniReadValue(ss, "RegDays");
            if (string.IsNullOrEmpty(sinfo))
            {
                ss = "VersionInfo";
                sinfo = IniConfigFile.iniReadValue(ss, "RegDays");
            }
            if (!string.IsNullOrEmpty(sinfo))
            {
                sinfo = CEncoder.Decode(sinfo);
            }
            return sinfo;
        }
        /// <summary>
        /// 设置过期日期
        /// </summary>
        public static void SetActiveDay(string stateValue)
        {
            string ss1 = "";
            string ee = "";
            if (true)
            {
                if (!string.IsNullOrEmpty(stateValue) )
                {
                    // GetActiveDay reads this back with DateTime.TryParse under the current
                    // culture, so the text should be in a form that parse accepts.
                    ee = CEncoder.Encode(stateValue);
                }
            }
            if (true)
            {
                ss1 = GetVersionPlatformString();
            }
            if (true)
            {
                IniConfigFile.iniWriteValue(ss1, "ActiveDay", ee);
            }
        }
        /// <summary>
        /// 获取过期日期
        /// </summary>
        public static DateTime GetActiveDay()
        {
            // The result depends on the stored text. A missing entry or the sentinel text gives
            // DateTime.Now, parseable text gives that date, and unparseable text gives
            // DateTime.MinValue, because TryParse sets its out value to MinValue on failure.
            DateTime tt_result = DateTime.MinValue;
            string ss = GetVersionPlatformString();
            string sinfo = IniConfigFile.iniReadValue(ss, "ActiveDay");
            if (string.IsNullOrEmpty(sinfo))
            {
                ss = "VersionInfo";
                sinfo = IniConfigFile.iniReadValue(ss, "ActiveDay");
            }
            if (!string.IsNullOrEmpty(sinfo) )
            {
                sinfo = CEncoder.Decode(sinfo);
            }

            // The sentinel is compared after decoding, so it is only recognised when it was
            // written through SetActiveDay like any other value.
            if ( !string.IsNullOrEmpty(sinfo) && sinfo != "1753-01-01 00:00:00" )
            {
                // The bool returned by TryParse is ignored; a failed parse shows only as
                // DateTime.MinValue.
                DateTime.TryParse(sinfo, out tt_result);

            }
            else
            {
                // With no stored value, every call returns a new current time.
                tt_result = DateTime.Now;
            }
            return tt_result;
        }

        /// <summary>
        /// 设置过期日期
        /// </summary>
        public static void SetALastUserDate(string stateValue)
        {
            string ss1 = "";
            string ee = "";
            if (true)
            {
                if ( !string.IsNullOrEmpty(stateValue))
                {
                    ee = CEncoder.Encode(stateValue);
                }
            }
            if (true)
            {
                ss1 = GetVersionPlatformString();
            }
            if (true)
            {
                // The key is "ALastUserDate", the same key GetLastUserDate reads, even though the
                // method names differ.
                IniConfigFile.iniWriteValue(ss1, "ALastUserDate", ee);
            }
        }
        /// <summary>
        /// 获取过期日期
        /// </summary>
        public static DateTime GetLastUserDate()
        {
            // Follows the same decision as GetActiveDay: empty or sentinel text gives now,
            // unparseable text gives MinValue.
            DateTime tt_result = DateTime.MinValue;
            string ss = GetVersionPlatformString();
            string sinfo = IniConfigFile.iniReadValue(ss, "ALastUserDate");
            if (string.IsNullOrEmpty(sinfo))
            {
                ss = "VersionInfo";
                sinfo = IniConfigFile.iniReadValue(ss, "ALastUserDate");
            }
            if (!string.IsNullOrEmpty(sinfo))
            {
                sinfo = CEncoder.Decode(sinfo);
            }

            if (!string.IsNullOrEmpty(sinfo) && sinfo != "1753-01-01 00:00:00")
            {
                DateTime.TryParse(sinfo, out tt_result);
            }
            else
            {
                tt_result = DateTime.Now;
            }
            return tt_result;
        }
        /// <summary>
        /// 设置软件授权的状态，1：正式版授权，2：测试版授权
        /// </summary>
        public static void SetSoftLicensStatus(string stateValue)
        {
            string ss = "";
            string ee = "";
            if (true)
            {
                // Any non-empty string is encoded and written; nothing limits it to the two values
                // named in the summary.
                if ( !string.IsNullOrEmpty(stateValue))
                {
                    ee = CEncoder.Encode(stateValue);
                }
            }
            if (true)
            {
                ss = GetVersionPlatformString();
            }
            if (true)
            {
                IniConfigFile.iniWriteValue(ss, "LicensStatus", ee);
            }
        }
        /// <summary>
        /// 获取软件授权的状态，1：正式版授权，2：测试版授权
        /// </summary>
        public static string GetSoftLicensStatus()
        {
            // Returns decoded text, not a number, so callers must compare it as a string such as
            // "1" or "2".
            string ss = GetVersionPlatformString();
            string sinfo = IniConfigFile.iniReadValue(ss, "LicensStatus");
            if (string.IsNullOrEmpty(sinfo) )
            {
                ss = "VersionInfo";
                sinfo = IniConfigFile.iniReadValue(ss, "LicensStatus");
            }
            if (!string.IsNullOrEmpty(sinfo))
            {
                sinfo = CEncoder.Decode(sinfo);
            }
            return sinfo;
        }


        /// <summary>
        /// Maps the current edition to an INI section name. The edition is read at every call, so
        /// changing it at run time sends later reads and writes to another section without moving
        /// existing entries.
        /// </summary>
        private static string GetVersionPlatformString()
        {
            string ss = "";
            if (true)
            {
                switch (PublicVariables.VersionManage.CurrentSoftVersion)
                {
                    case SoftVersionType.VersionOne://单机版
                        ss = "VersionInfo";
                        break;
                    case SoftVersionType.VersionOnesd://单机版
                        ss = "VersionInfosd";
                        break;
                    case SoftVersionType.VersionOneCn://单机版
                    // VersionOneCn and VersionOneCnNet share the VersionInfoCn section, so they
                    // see the same entries. VersionMRou and VersionMRouNet keep separate sections.
                    case SoftVersionType.VersionOneCnNet:
                        ss = "VersionInfoCn";
                        break;
                    case SoftVersionType.VersionMRou: //每人都若门诊版
                        ss = "VersionInfoMRou";
                        break;
                    case SoftVersionType.VersionMRouNet:
                        ss = "VersionInfoMRouNet";
                        break;
                    // Any other edition leaves the section name empty, and that empty name is
                    // passed straight to the INI reads and writes.
                    default:
                        break;
                }
            }
            return ss;
        }
    }
}
