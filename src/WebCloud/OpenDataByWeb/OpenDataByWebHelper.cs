/*
 * Copies the shop's web cloud flag from PublicVariables into a static property, stamps the local
 * time of the copy and logs the value. The thread starter runs that refresh on a pool task and
 * returns at once, so callers may still read the old values right after it.
 */
using System;
using System.Threading.Tasks;
using NordaLio.StaticVariables;
using LogHelper = ZENRARENCommonFunction.Log.LogHelper;

namespace NordaLio.WebCloud.OpenDataByWeb
{
    /// <summary>
    /// Web云端开放数据状态
    /// </summary>
    public static class OpenDataByWebHelper
    {
        /// <summary> 是否向Web云端开放数据 </summary>
        public static bool IsOpenDataByWeb { get; private set; }

        /// <summary> 最后刷新时间 </summary>
        public static DateTime LastRefreshTime { get; private set; }

        /// <summary>
        /// 按当前商铺的开通状态刷新开放数据
        /// </summary>
        public static void RefreshOpenDataByWeb()
        {
            IsOpenDataByWeb = PublicVariables.HasOpenWebCloud;
            LastRefreshTime = DateTime.Now;
            LogHelper.WriteInfoLog(typeof(OpenDataByWebHelper), "刷新Web云端开放数据:" + IsOpenDataByWeb);
        }

        /// <summary>
        /// 在后台刷新开放数据
        /// </summary>
        public static void StartOpenDataByWebThread()
        {
            // The task is neither awaited nor kept, so callers cannot tell when or whether the
            // refresh finished.
            Task.Run(() => RefreshOpenDataByWeb());
        }
    }
}
