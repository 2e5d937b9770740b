/*
 * Holds process-wide state as static fields of PublicVariables: shop identity, license, agent and
 * registration info, session and loading flags, and three nested helper objects. Any code can read
 * or overwrite these fields at any time, and nothing here locks them, so they behave as shared
 * globals. ScreenType reports the version held by the static VersionManage instance, and
 * EvenLibLog forwards text to the shared log helper tagged with the PublicVariables type.
 */
using System;
using System.Collections.Generic;
using NordaLio.DataContract;

namespace NordaLio.StaticVariables
{
    public class PublicVariables
    {
        public static string ShopId = "";
        public static ShopInfoData CurrentShopInfoData;
        public static int CurrentShopRegPK;
        public static LicenseData CurrentLicenseData;
        /// <summary>
        /// Starts at 99 and keeps that value until some other code assigns it.
        /// </summary>
        public static int LicenseSiteCount = 99;
        public static string ShopSessionId = "";
        public static DateTime LastUseDate;
        public static ZenrarenAgentInfo CurrentAgentInfo;
        public static string TrialVersionTips = "";
        public static RegShopInfo CurrentRegInfo;
        public static string ServerInitStausStr = "正在初始化服務...";
        /// <summary>
        /// Created once when the type is initialised; ScreenTypeInfo reads its CurrentSoftVersion,
        /// so replacing this field changes what ScreenType reports.
        /// </summary>
        public  static ZenrarenDatabaseEntityFunction.VersionManager.VersionManage VersionManage = new ZenrarenDatabaseEntityFunction.VersionManager.VersionManage();
        public static bool IsLoading = false;
        /// <summary>
        /// 是否開通了我們的BOSS数据
        /// </summary>
        public static bool HasOpenBossData = false;
        /// <summary>
        /// 是否開通了我們的BOSS外卖功能
        /// </summary>
        public static bool HasOpenWebCloud = false;
        public static string BossStats = "";//當前開通的BOSS功能狀態

        /// <summary>
        /// An instance field, unlike its neighbours, so each PublicVariables object gets its own
        /// empty dictionary; the shared copy is the static CurrentServerWorkUserDic below.
        /// </summary>
        public Dictionary<int, List<NordaLio.DataContract.ServerStaffWorkModel>> CurrentWorkRole = new Dictionary<int, List<DataContract.ServerStaffWorkModel>>();
        public static IntPtr ContextHandle = new IntPtr(0);
        public static Dictionary<int, List<NordaLio.DataContract.ServerStaffWorkModel>> CurrentServerWorkUserDic = new Dictionary<int, List<DataContract.ServerStaffWorkModel>>();
        public static bool IsNeedDataCloudBackup = false;
        public static object ContextBellControls=null;
        /// <summary>
        /// 商铺注册状态(1已注册)
        /// </summary>
        public static string ShopRegisterState = "";
        /// <summary>
        /// 软件是否在运行
        /// </summary>
        public static bool SoftwareRuningState = true;
        public static ScreenTypeInfo ScreenType = new ScreenTypeInfo();
        public static EventLibLog EvenLibLog = new EventLibLog();
        public static ConstVariableInfo ConstVariables = new ConstVariableInfo();

        /// <summary>
        /// 当前界面的版本信息
        /// </summary>
        public class ScreenTypeInfo
        {
            public ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType ShopVersion
            {
                // Read on every access rather than cached, so it always reflects the current state
                // of the static VersionManage.
                get { return VersionManage.CurrentSoftVersion; }
            }
        }

        /// <summary>
        /// 事件日志
        /// </summary>
        public class EventLibLog
        {
            /// <summary>
            /// The logged text is logName, a colon, then the message, e.g. "LocalService" and
            /// "started" give "LocalService:started".
            /// </summary>
            public void WriteToLog(object logName, string message)
            {
                ZENRARENCommonFunction.Log.LogHelper.WriteInfoLog(typeof(PublicVariables), logName + ":" + message);
            }

            /// <summary>
            /// Uses the same prefix as the info overload but writes an error entry that carries the
            /// exception.
            /// </summary>
            public void WriteToLog(object logName, string message, Exception ex)
            {
                ZENRARENCommonFunction.Log.LogHelper.WriteErrorLog(typeof(PublicVariables), logName + ":" + message, ex);
            }
        }

        /// <summary>
        /// 常量
        /// </summary>
        public class ConstVariableInfo
        {
            /// <summary>
            /// An instance field, so every ConstVariableInfo has its own copy; the shared one is
            /// reached through the static ConstVariables.
            /// </summary>
            public string DefaultLogName = "LocalService";
        }
    }
}
