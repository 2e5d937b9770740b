/*
 * Works out the software's license state and publishes it as a LicenseData object in
 * PublicVariables.CurrentLicenseData, taking it either from a shop registration record in the
 * database or from a locally stored trial counter. GetLicenseData is the entry point: it waits for
 * the database, then either decodes the shop's registration code and passes it to ShopManager, or
 * falls back to SetLicenseDataByLocal for the trial path. SetLicenseDataByResModel and
 * SetLicenseDataByStatus turn a parsed registration response into a status and a message, and
 * ConfigManager.SetSoftLicensStatus persists the outcome as "1" or "0". Most state is static and
 * shared: the published license data, a lazily created database helper, a one-time flag, and the
 * timestamps that throttle the two cleanup tasks.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ZenrarenDatabaseEntityFunction;
using ZenrarenDatabaseEntityFunction.BLL.App;
using ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement;
using ZenrarenDatabaseEntityFunction.BLL.SystemManagement;
using ZenrarenDatabaseEntityFunction.BLL.WebUploadRecordManagement;
using ZenrarenDatabaseEntityFunction.Common;
using NordaLio.Common;
using NordaLio.DataContract;
using NordaLio.Model;
using NordaLio.ShopManagement;
using NordaLio.StaticVariables;
using ZENRARENCommonFunction.Common;
using ZENRARENCommonFunction.Log;
using LogHelper = ZENRARENCommonFunction.Log.LogHelper;

namespace NordaLio.LicenseManagement
{
    public class LicenseManager
    {
        /// <summary>
        /// Created on first use by SetLicenseDataByLocal and reused on later calls.
        /// </summary>
        private static MySqlHelper mySqlHelper;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first ClearSystemLog after start-up always deletes.
        /// After that it holds the time of the last run for the 30-minute throttle.
        /// </summary>
        static DateTime LastDeleteSysLogTime;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first ClearWebUploadRecord always deletes. After
        /// that it holds the time of the last run for the 12-hour throttle.
        /// </summary>
        static DateTime LastDeleteWebUploadTime;
        /// <summary>
        /// Becomes true only after ModifyMacTransformationZhanDian returns without throwing, so a
        /// failed attempt is tried again on the next GetLicenseData call.
        /// </summary>
        private static bool isStateCorrect;
        /// <summary>
        /// Only SaveLicenseData needs this instance; every other member is static.
        /// </summary>
        public static LicenseManager Instance { get; } = new LicenseManager();

        /// <summary>
        /// 保存当前的授权状态
        /// </summary>
        public void SaveLicenseData()
        {
            // Stores "1" only when license data exists and its status is Normal. A missing object
            // or any other status, including Expired, Invalid or WaitForActive, stores "0".
            ConfigManager.SetSoftLicensStatus(PublicVariables.CurrentLicenseData != null && PublicVariables.CurrentLicenseData.LicenseStatus == ELicenseStatus.Normal ? "1" : "0");
        }

        #region 获取授权信息
        #region 将授权状态转换成授权信息类

        /// <summary>
        /// 将授权状态转换成授权信息类
        /// </summary>
        public static void SetLicenseDataByStatus(ELicenseStatus eStatus,ESoftRegisterState softState,string versionRemark="")
        {
           
            // A fresh object is always built and published, so earlier LicenseInfo and flags are
            // replaced, not merged.
            var eData = new LicenseData();
            string strInfo;
            // Only None and Invalid use versionRemark as the message. Normal picks its text from
            // softState alone, and every other state uses a fixed message.
            switch (eStatus)
            {
                case ELicenseStatus.None:
                    eData = new LicenseData();
                    strInfo = versionRemark;
                    break;
                case ELicenseStatus.Expired:
                    strInfo = "软件注册授权已到期，请联系平台客服及时续费。";
                    break;
                case ELicenseStatus.Exceptioned:
                    strInfo = "软件授权状态异常，请联系平台客服。";
                    break;
                case ELicenseStatus.SiteOver:
                    strInfo="当前软件授权注册的网吧台位数量低于或者多于现有网吧台位数量，请联系平台客服更改注册授权的台位数量。";
                    break;
                case ELicenseStatus.TrialOut:
                    strInfo="软件试用期已过期，请获取完整授权信息注册该软件。";
                    break;
                case ELicenseStatus.Invalid:
                    strInfo = versionRemark;
                    break;
                case ELicenseStatus.Normal:
                    {
                        // A Normal trial gets the fixed trial notice, while a Normal genuine
                        // license leaves LicenseInfo empty.
                        if (softState == ESoftRegisterState.TrialVersion)
                        {
                            strInfo = "当前软件授权状态为试用状态";
                        }
                        else
                        {
                            strInfo = "";
                        }


                    }
                    break;
                case ELicenseStatus.HardwareInvalid:
                    strInfo = "当前注册授权的机器与软件安装的机器不符，请联系平台客服。";
                    break;
                case ELicenseStatus.WaitForActive:
                    strInfo = "激活时间未到可用时间，请联系平台客服。";
                    break;
                default:
                    strInfo = "";
                    break;
            }
          
            eData.LicenseInfo = strInfo;
            // The add-on flags are copied from the current PublicVariables values, so they must be
            // set before this call to appear in the published data.
            eData.HasOpenBoosAssistant = StaticVariables.PublicVariables.HasOpenBossData;
            eData.BoosAssistantStatus = PublicVariables.BossStats;
            eData.HasOpenWebCloud = StaticVariables.PublicVariables.HasOpenWebCloud;
            eData.LicenseStatus = eStatus;
            eData.SoftVersion = softState;
            StaticVariables.PublicVariables.CurrentLicenseData = eData;
          
        }


        #endregion
        #region 将注册授权转换成授权信息类
        /// <summary>
        /// 将注册授权转换成授权信息类
        /// </summary>
        public static void SetLicenseDataByResModel(GetShopInfoResModel resModel, out bool hasError)
        {
            // When resModel is null, the method leaves hasError false and changes nothing.
            hasError = false;
            
            if (resModel != null)
            {
                // CurrentRegInfo is replaced on each call, so RegStyle, RegDays and SiteCount come
                // only from this response.
                StaticVariables.PublicVariables.CurrentRegInfo = new RegShopInfo();

                int regDayCount = 0;
                // A regDays value that fails to parse leaves regDayCount at 0. With status "2",
                // that takes the RegStyle 1 branch.
                int.TryParse(resModel.regDays, out regDayCount);

                string versionRemark = "";
                //当前的授权状态
                ESoftRegisterState currentSoftState = ESoftRegisterState.TrialVersion;

                //正式
                if (resModel.regStatus == "2")
                {
                    currentSoftState = ESoftRegisterState.GenuineVersion;
                    versionRemark = "";
                    // Only regStatus "2" counts as genuine. For it, regDays below 9999 gives
                    // RegStyle 1, and 9999 or more gives RegStyle 2. Any other status is treated
                    // as a trial with RegStyle 0.
                    if (regDayCount < 9999)
                    {
                        StaticVariables.PublicVariables.CurrentRegInfo.RegStyle = 1;
                    }
                    else
                    {
                        StaticVariables.PublicVariables.CurrentRegInfo.RegStyle = 2;
                    }
                }
                //试用
                else
                {
                    StaticVariables.PublicVariables.CurrentRegInfo.RegStyle = 0;
                }

                // An outTime that fails to parse stays 0 and is still converted by
                // TimeStampHelper.
                long outDate = 0;
                long.TryParse(resModel.outTime, out outDate);
                DateTime outTime = TimeStampHelper.GetDateTimeFrom1970Ticks(outDate);
                // Expiry is checked first and returns early, so an expired response never records
                // the site count and never reaches the activation check.
                if (DateTime.Now > outTime)
                {
                    SetLicenseDataByStatus(ELicenseStatus.Expired, currentSoftState, "");
                    ConfigManager.SetSoftLicensStatus("0");
                    hasError = true;
                    return;
                }

                TimeSpan diff = outTime - DateTime.Now;
                // The cast truncates: 6.8 days left becomes 6, and RegDays reads "6天".
                int regDays = (int)diff.TotalDays;
                if (currentSoftState == ESoftRegisterState.TrialVersion)
                {
                    versionRemark = "试用剩余" + regDays + "天";
                }
                StaticVariables.PublicVariables.CurrentRegInfo.RegDays = regDays + "天";
                // The trial remark built above is passed on, but the Normal case of
                // SetLicenseDataByStatus uses its own trial text. Normal is published and "1" is
                // stored before the activation time is checked.
                SetLicenseDataByStatus(ELicenseStatus.Normal, currentSoftState, versionRemark);
                ConfigManager.SetSoftLicensStatus("1");

                int siteCount = 0;
                // A site count that fails to parse is recorded as 0.
                int.TryParse(resModel.siteNum, out siteCount);
                StaticVariables.PublicVariables.LicenseSiteCount = siteCount;
                StaticVariables.PublicVariables.CurrentRegInfo.SiteCount = siteCount;

                long startDate = 0;
                long.TryParse(resModel.activateTime, out startDate);
                DateTime startTime = TimeStampHelper.GetDateTimeFrom1970Ticks(startDate);
                // An activation time still in the future replaces the published Normal data with
                // WaitForActive and sets hasError. The "1" already stored in config is left as it
                // is.
                if (startTime > DateTime.Now)
                {
                    SetLicenseDataByStatus(ELicenseStatus.WaitForActive, currentSoftState, "");
                    hasError = true;
                }
            }
        }
        #endregion
        #region 将本地存储的授权信息转换成授权信息类
        /// <summary>
        /// 将本地存储的授权信息转换成授权信息类
        /// </summary>
        public static void SetLicenseDataByLocal()
        {
            var eLicenseData = new LicenseData();
            if (mySqlHelper == null)
            {
                mySqlHelper = new MySqlHelper();
            }
            // Without the member database no registration record can be read, so the result is
            // Invalid and nothing is written to config.
            if (!mySqlHelper.HasVipDataBaseExits())
            {
                eLicenseData.LicenseInfo = "会员数据库不存在，授权信息校验异常。";
                eLicenseData.LicenseStatus = ELicenseStatus.Invalid;
                eLicenseData.SoftVersion = ESoftRegisterState.TrialVersion;
                StaticVariables.PublicVariables.CurrentLicenseData = eLicenseData;
                return;
            }

            // A registration record takes precedence over the local trial counter; the trial logic
            // below runs only when no record exists.
            sys_shop_reg_info model = SoftShopManagement.Instance.GetShopInfoModel();
            if (model != null)
            {
                try
                {
                    StaticVariables.PublicVariables.CurrentShopRegPK = model.pk;
                    string shopNo = model.v_shop_no;
                    // An empty shop number returns without publishing anything, so the previous
                    // CurrentLicenseData stays in place.
                    if (string.IsNullOrEmpty(shopNo))
                    {
                        return;
                    }
                    StaticVariables.PublicVariables.ShopId = shopNo;
                    string strRegCode = model.v_reg_code == null ? "" : model.v_reg_code;
                    string regCode = "";
                    if (!string.IsNullOrEmpty(strRegCode))
                    {
                        // Only a non-empty stored code is decoded; an empty one reaches
                        // ConvertToShopDataInfo as "".
                        regCode = ZENRARENCommonFunction.Common.CEncoder.Decode(strRegCode);
                    }
                    if (regCode == "false")
                    {
                        StaticVariables.PublicVariables.CurrentLicenseData = new LicenseData()
                        {
                            LicenseInfo = "授权信息获取失败",
                            LicenseStatus = ELicenseStatus.Invalid,
                            SoftVersion = ESoftRegisterState.InvalidVersion
                        };
                        return;
                    }
                    ShopManager.ConvertToShopDataInfo(shopNo, regCode);
                }
                catch
                {
                    // Any exception in the block, including one from ConvertToShopDataInfo, is
                    // caught here. In that case a Normal trial state with an error notice is
                    // published instead of the exception propagating.
                    eLicenseData.LicenseInfo = "授权信息获取异常";
                    eLicenseData.LicenseStatus = ELicenseStatus.Normal;
                    eLicenseData.SoftVersion = ESoftRegisterState.TrialVersion;
                    StaticVariables.PublicVariables.CurrentLicenseData = eLicenseData;
                }
                // The record path ends here whether or not it succeeded.
                return;
            }

            //本地试用信息
            string serverAccount = EfConstantHelper.GetServerAccount();
            // The trial counter is a "remainingDays;timestamp" string. An empty value means no
            // counter exists yet, so one is seeded from the connection record's creation time.
            if (string.IsNullOrEmpty(serverAccount))
            {
                sys_connection connInfo = StartupMangerment.GetConnDate();
                if (connInfo == null)
                {
                    // With no connection record, a full 15-day trial starts now and is stored as
                    // "15;<now>".
                    serverAccount = "15;" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    eLicenseData.LicenseStatus = ELicenseStatus.Normal;
                    eLicenseData.LicenseInfo = "当前网吧已经注册软件。";
                    eLicenseData.SoftVersion = ESoftRegisterState.TrialVersion;
                    EfConstantHelper.SetServerAccount(serverAccount);
                    StaticVariables.PublicVariables.CurrentLicenseData = eLicenseData;
                    return;
                }

                TimeSpan diff = DateTime.Now - connInfo.t_create.Value;
                // Math.Abs makes a creation time in the future count as elapsed days as well.
                double usedDays = Math.Abs(diff.TotalDays);
                // Example: a connection created 4.6 days ago gives usedDays 4.6 and remainDays 15
                // − 4 = 11, stored as "11;<creation time>".
                if (usedDays <= 15d)
                {
                    //试用剩余时间
                    int remainDays = 15 - (int)usedDays;
                    eLicenseData.LicenseStatus = ELicenseStatus.Normal;
                    eLicenseData.LicenseInfo = "当前网吧已经注册软件。";
                    eLicenseData.SoftVersion = ESoftRegisterState.TrialVersion;
                    serverAccount = string.Concat(remainDays.ToString(), ";", connInfo.t_create.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                    EfConstantHelper.SetServerAccount(serverAccount);
                    StaticVariables.PublicVariables.CurrentLicenseData = eLicenseData;
                    return;
                }

                // Beyond 15 days the counter becomes "0;<creation time>", the state is TrialOut,
                // and "0" is persisted.
                serverAccount = "0;" + connInfo.t_create.Value.ToString("yyyy-MM-dd HH:mm:ss");
                eLicenseData.LicenseStatus = ELicenseStatus.TrialOut;
                eLicenseData.LicenseInfo = "软件试用期已过期，请获取完整授权信息注册该软件。";
                eLicenseData.SoftVersion = ESoftRegisterState.TrialVersion;
                EfConstantHelper.SetServerAccount(serverAccount);
                StaticVariables.PublicVariables.CurrentLicenseData = eLicenseData;
                ConfigManager.SetSoftLicensStatus("0");
                return;
            }

            // A stored "false", compared case-insensitively, cannot be read as a counter. The
            // state becomes Invalid and a log entry is written, but the counter itself is not
            // rewritten.
            if (serverAccount.ToLower() == "false")
            {
                eLicenseData.LicenseStatus = ELicenseStatus.Invalid;
                eLicenseData.LicenseInfo = "授权信息校验异常，请联系平台客服。";
                eLicenseData.SoftVersion = ESoftRegisterState.TrialVersion;
                LogHelper.WriteInfoLog(typeof(ConfigManager), "试用文件中的值不正确，无法得到试用值也不知道到期，需要重新写一个试用值，一般发生在服务器断电的时候");
                StaticVariables.PublicVariables.CurrentLicenseData = eLicenseData;
                return;
            }

            // GetTrialRemainDays also rewrites the counter, so every call here moves the counter's
            // timestamp forward.
            int trialDays = GetTrialRemainDays(serverAccount);
            // Zero or fewer remaining days gives TrialOut and persists "0". The Normal branch
            // below writes nothing to config.
            if (trialDays <= 0)
            {
                eLicenseData.LicenseStatus = ELicenseStatus.TrialOut;
                eLicenseData.LicenseInfo = "软件试用期已过期，请获取完整授权信息注册该软件。";
                eLicenseData.SoftVersion = ESoftRegisterState.TrialVersion;
                ConfigManager.SetSoftLicensStatus("0");
            }
            else
            {
                eLicenseData.LicenseStatus = ELicenseStatus.Normal;
                eLicenseData.SoftVersion = ESoftRegisterState.TrialVersion;
                eLicenseData.LicenseInfo = string.Concat("软件试用剩余", trialDays.ToString(), "天");
            }
            StaticVariables.PublicVariables.CurrentLicenseData = eLicenseData;
        }
        #endregion
        #region 计算试用剩余天数

        /// <summary>
        /// 计算试用剩余天数
        /// </summary>
        private static int GetTrialRemainDays(object date)
        {
            // Returns 0 without touching the counter for a null or empty value, or for any value
            // that does not split into exactly two non-empty parts, such as "15" or "15;a;b".
            int regDays = 0;
            if (string.IsNullOrEmpty((string)date))
            {
                return regDays;
            }
            string[] strData = ((string)date).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (strData.Length != 2)
            {
                return regDays;
            }
            int outTime = 0;
            // Parts that fail to parse become 0 and DateTime.MinValue. An unreadable timestamp
            // therefore yields a huge usedDays, and the counter is set to 0.
            int.TryParse(strData[0], out outTime);
            DateTime initialTime;
            DateTime.TryParse(strData[1], out initialTime);

            // Formatting and reparsing the current time drops fractional seconds. This way the
            // measured difference and the rewritten timestamp use the same second-level value.
            string nowTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            TimeSpan diff = Convert.ToDateTime(nowTime) - initialTime;
            double usedDays = Math.Abs(diff.TotalDays);

            // Example: with "10;<t>" and now 3.4 days after t, usedDays is 3.4 < 10, so regDays is
            // 10 − 3 = 7 and the counter becomes "7;<now>". The next call measures from that new
            // timestamp.
            if (usedDays < outTime)
            {
                regDays = outTime - (int)usedDays;
                EfConstantHelper.SetServerAccount(string.Concat(regDays.ToString(), ";", nowTime));
            }
            else
            {
                // Once used days reach the stored count, the counter becomes "0;<now>" and 0 is
                // returned.
                EfConstantHelper.SetServerAccount("0;" + nowTime);
            }

            return regDays;
        }

        /// <summary>
        /// 获取授权状态
        /// </summary>
        private static ESoftRegisterState GetSoftRegisterState()
        {
            ESoftRegisterState eState = ESoftRegisterState.TrialVersion;
            string strAuth = ConfigManager.GetShopState();
            // A shop state of "false" or "-1" means invalid. This is the only branch here that
            // publishes license data.
            if (strAuth == "false" || strAuth == "-1")
            {
                eState = ESoftRegisterState.InvalidVersion;
                SetLicenseDataByStatus(ELicenseStatus.Invalid, ESoftRegisterState.InvalidVersion, "授权信息校验异常，请联系平台客服。");
                Console.WriteLine("软件授权状态异常");
                return eState;
            }

            string hardWareInfo = ConfigManager.GetLicenseHardwareInfo();
            if (string.IsNullOrEmpty(hardWareInfo))
            {
                // No stored hardware list leaves the result at TrialVersion.
                return eState;
            }
            // A hardware match gives GenuineVersion and a mismatch gives InvalidVersion; neither
            // outcome publishes license data.
            if (MatchHadrDwareInfo(hardWareInfo))
            {
                eState = ESoftRegisterState.GenuineVersion;
            }
            else
            {
                eState = ESoftRegisterState.InvalidVersion;
            }

            return eState;
        }


        /// <summary>
        /// 匹配硬件信息
        /// </summary>
        public static bool MatchHadrDwareInfo(string hardWareInfo)
        {
            bool isMatched = false;
            // Each local identifier is encoded with CEncoder.Encode before comparison, so the
            // stored list must hold encoded values separated by ';'.
            string macInfo = ZENRARENCommonFunction.Common.CEncoder.Encode(ZENRARENCommonFunction.Common.Computer.MacAddress);
            string diskInfo = ZENRARENCommonFunction.Common.CEncoder.Encode(ZENRARENCommonFunction.Common.Computer.HardDiskID);
            string cpuInfo = ZENRARENCommonFunction.Common.CEncoder.Encode(ZENRARENCommonFunction.Common.Computer.CpuID);

            string[] hardInfoStrs = hardWareInfo.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            int matchCount = 0;

            // Each identifier counts once if it equals any list entry exactly. A miss is logged
            // together with the local value and the whole stored list.
            if (!string.IsNullOrEmpty(hardInfoStrs.Where(o => o == macInfo).FirstOrDefault()))
            {
                matchCount++;
            }
            else
            {
                LogHelper.WriteInfoLog(typeof(LicenseManager), string.Concat(new string[] { "网卡信息：", macInfo, ";Apoint:", hardWareInfo, "，网卡信息不匹配" }));
            }
            if (!string.IsNullOrEmpty(hardInfoStrs.Where(o => o == diskInfo).FirstOrDefault()))
            {
                matchCount++;
            }
            else
            {
                LogHelper.WriteInfoLog(typeof(LicenseManager), string.Concat(new string[] { "硬盘信息：", diskInfo, ";Apoint:", hardWareInfo, "，硬盘信息不匹配" }));
            }
            if (!string.IsNullOrEmpty(hardInfoStrs.Where(o => o == cpuInfo).FirstOrDefault()))
            {
                matchCount++;
            }
            else
            {
                LogHelper.WriteInfoLog(typeof(LicenseManager), string.Concat(new string[] { "CPU信息：", cpuInfo, ";Apoint:", hardWareInfo, "，CPU信息不匹配" }));
            }

            // One match out of three is enough. For example, a stored "X;Y" where only the disk
            // identifier encodes to Y gives matchCount 1 and returns true.
            if (matchCount >= 1)
            {
                isMatched = true;
            }
            return isMatched;
        }

        #endregion

        #region 通过web服务获取授权信息
      
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static
 LicenseData operateLicenseByJson(string res_json)
        {
            LicenseData eLicenseData = new LicenseData();
            // The input is decoded before parsing; an empty or "false" result returns a default
            // LicenseData.
            string strResult = ZENRARENCommonFunction.Common.CEncoder.Decode(res_json);
            if (string.IsNullOrEmpty(strResult))
            {
                return eLicenseData;
            }
            if (strResult == "false")
            {
                return eLicenseData;
            }

            // JsonConvert throws on malformed JSON, and nothing in this method catches it.
            GetShopInfoResModel resModel = JsonConvert.DeserializeObject<GetShopInfoResModel>(strResult);
            if (resModel != null)
            {
                // Only status "-1" fills the result, as Deactivated with InvalidVersion; any other
                // status returns the default object. The result is returned, not published to
                // PublicVariables.
                if (resModel.status == "-1")
                {
                    eLicenseData.LicenseInfo = "授权信息校验异常，请联系平台客服。";
                    eLicenseData.LicenseStatus = ELicenseStatus.Deactivated;
                    eLicenseData.SoftVersion = ESoftRegisterState.InvalidVersion;
                }
            }
            return eLicenseData;
        }

        #endregion

        /// <summary>
        /// Builds a display remark from the stored registration code. It reads CurrentLicenseData
        /// only for the fallback and the Invalid check, so that object must be set before this is
        /// called.
        /// </summary>
        public static string GetLicenseRemark()
        {
            #region 获取授权信息 

            string strInfo = "";

            sys_shop_reg_info model = SoftShopManagement.Instance.GetShopInfoModel();
            if (model == null || string.IsNullOrEmpty(model.v_reg_code))
            {
                strInfo = StaticVariables.PublicVariables.CurrentLicenseData.LicenseInfo;
                return strInfo;
            }

            string regCode = ZENRARENCommonFunction.Common.CEncoder.Decode(model.v_reg_code);
            // An empty or "false" decoded code returns an empty string rather than a message.
            if (string.IsNullOrEmpty(regCode) || regCode == "false")
            {
                return strInfo;
            }

            GetShopInfoResModel resModel = JsonConvert.DeserializeObject<GetShopInfoResModel>(regCode);
            if (resModel == null)
            {
                return "该网吧尚未获取授权信息。";
            }

            long outDate = 0;
            long.TryParse(resModel.outTime, out outDate);
            DateTime outTime = TimeStampHelper.GetDateTimeFrom1970Ticks(outDate);
            // For an expired license, regStatus "0" gets the trial-expired text and any other
            // status gets the renewal text. Both append the agent phone from CurrentAgentInfo.
            if (DateTime.Now > outTime)
            {
                if (resModel.regStatus == "0")
                {
                    strInfo = "授权试用已到期，请联系平台客服。\n客户电话：" + StaticVariables.PublicVariables.CurrentAgentInfo.AgentTelphone;
                }
                else
                {
                    strInfo = "软件注册授权已到期，请联系平台客服及时续费。\n客户电话：" + StaticVariables.PublicVariables.CurrentAgentInfo.AgentTelphone;
                }
                return strInfo;
            }

            // A published Invalid status takes priority over the remaining-days remark.
            if (StaticVariables.PublicVariables.CurrentLicenseData.LicenseStatus == ELicenseStatus.Invalid)
            {
                strInfo = "该网吧的授权信息校验异常，请联系平台客服。";
                return strInfo;
            }

            TimeSpan diff = outTime - DateTime.Now;
            int regDays = (int)diff.TotalDays;
            // A trial always shows its remaining days; any other status shows them only below 15.
            // For example, 14.2 days left gives a remark with 14, while 20.7 days gives "".
            if (resModel.regStatus == "0")
            {
                strInfo = "试用剩余" + regDays + "天";
            }
            else if (regDays < 15)
            {
                strInfo = "授权剩余" + regDays + "天";
            }

            return strInfo;
            #endregion
        }

        #region 授权策略

        /// <summary>
        /// 3.0软件 授权策略
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static async void GetLicenseData()
        {
            // Makes up to 101 attempts, 500 ms apart. If the database never becomes ready, the
            // loop ends without publishing license data or running cleanup.
            for (int retryCount = 0; retryCount <= 100; retryCount++)
            {
                //1.确认Mysql数据库服务器是否正常安装和运行
                bool hasMysqlServerRun = ZenrarenDatabaseEntityFunction.Common.MySqlDataBaseHelper.CheckMySqlRunStatus();
                if (hasMysqlServerRun)
                {
                    // The database status is checked only once the server itself is reported as
                    // running.
                    hasMysqlServerRun = ZenrarenDatabaseEntityFunction.Common.MySqlDataBaseHelper.CheckDBStatus();
                }
                if (!hasMysqlServerRun)
                {
                    LogHelper.WriteInfoLog(typeof(LicenseManager), "未获取到数据库数据，或者数据库没有正确启动，设置为试用状态");
                    // Because the method is async void, the first await hands control back to the
                    // caller, which cannot await or observe when it finishes.
                    await Task.Delay(500);
                    continue;
                }

                //2.查询当前店铺是否已经存在了
                sys_shop_reg_info model = SoftShopManagement.Instance.GetShopInfoModel();
                if (model == null)
                {
                    // With no record, the method falls back to the trial path;
                    // SetLicenseDataByLocal reads the record again itself.
                    LicenseManager.SetLicenseDataByLocal();
                }
                else
                {
                    LogHelper.WriteInfoLog(typeof(LicenseManager), "当前网吧编号：" + model.v_shop_no);
                    StaticVariables.PublicVariables.CurrentShopRegPK = model.pk;
                    string shopNo = model.v_shop_no;
                    if (!string.IsNullOrEmpty(shopNo))
                    {
                        StaticVariables.PublicVariables.ShopId = shopNo;
                        string strRegCode = (model.v_reg_code == null ? "" : model.v_reg_code);
                        string regCodeString = "";
                        if (!string.IsNullOrEmpty(strRegCode))
                        {
                            regCodeString = ZENRARENCommonFunction.Common.CEncoder.Decode(strRegCode);
                        }
                        // A decoded "false" returns from the whole method, so the one-time step
                        // and the cleanup are skipped on this call. Unlike SetLicenseDataByLocal,
                        // an exception from ConvertToShopDataInfo is not caught here.
                        if (regCodeString == "false")
                        {
                            StaticVariables.PublicVariables.CurrentLicenseData = new LicenseData()
                            {
                                LicenseInfo = "授权信息获取失败",
                                LicenseStatus = ELicenseStatus.Invalid,
                                SoftVersion = ESoftRegisterState.InvalidVersion
                            };
                            return;
                        }
                        ShopManager.ConvertToShopDataInfo(shopNo, regCodeString);
                    }
                    else
                    {
                        // An empty shop number is only logged; execution continues to cleanup with
                        // the license data unchanged.
                        LogHelper.WriteInfoLog(typeof(LicenseManager), "当前网吧编号：" + model.v_shop_no);
                    }
                }

                try
                {
                    if (!isStateCorrect)
                    {
                        // Runs at most once per process after a successful call; any exception is
                        // swallowed so that cleanup still runs.
                        ClientSiteManager.Instance.ModifyMacTransformationZhanDian();
                        isStateCorrect = true;
                    }
                }
                catch { }
                // Both cleanups are fire-and-forget and throttled, so calling GetLicenseData often
                // does not repeat the deletions.
                LicenseManager.ClearSystemLog();
                LicenseManager.ClearWebUploadRecord();
                LogHelper.WriteInfoLog(typeof(LicenseManager), "清除垃圾数据执行成功");
                // A single complete pass ends the retry loop.
                break;
            }
        }
    
     

        #region 清理垃圾数据

        private static void ClearSystemLog()
        {
            // Runs on the thread pool, and any exception is swallowed, so the caller never sees a
            // failure.
            Task.Run(() =>
            {
                try
                {
                    if (LastDeleteSysLogTime.AddMinutes(30) <= DateTime.Now)
                    {
                        // The timestamp is set before deleting, so a failed delete still waits
                        // another 30 minutes before the next try.
                        LastDeleteSysLogTime = DateTime.Now;
                        LoggerAndDataBackupManager.Instance.DeleteSystemLog();
                    }
                }
                catch
                {

                }

            });
          
        }

        private static void ClearWebUploadRecord()
        {
          Task.Run(() =>
            {
                try
                {
                    // Same pattern as ClearSystemLog, with a 12-hour interval.
                    if (LastDeleteWebUploadTime.AddHours(12) <= DateTime.Now)
                    {
                        // The timestamp is set before deleting, so a failed delete is not retried
                        // for 12 hours.
                        LastDeleteWebUploadTime = DateTime.Now;
                        WebUploadRecordManager.Instance.DeleteWebSjscjlByTime();
                    }
                }
                catch
                {
                }
            });
        }
        #endregion

        #endregion

        #endregion

    }
}
