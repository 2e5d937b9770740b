/*
 * Keeps only the latest data-change notice. Each call overwrites the target, shop ID and time held
 * in static properties, then writes an info log line with the shop ID. Nothing here acts on the
 * stored values.
 */
using System;
using LogHelper = ZENRARENCommonFunction.Log.LogHelper;

namespace NordaLio.CommClass
{
    /// <summary>
    /// 数据变更通知
    /// </summary>
    public static class CommandNoticeHelper
    {
        /// <summary> 最后通知的对象 </summary>
        public static object LastNoticeTarget { get; private set; }

        /// <summary> 最后通知的商铺编号 </summary>
        public static string LastNoticeShopId { get; private set; }

        /// <summary> 最后通知时间 </summary>
        public static DateTime LastNoticeTime { get; private set; }

        /// <summary>
        /// 通知需要按商铺更新数据
        /// </summary>
        public static void NoticeNeedToChange(object noticeTarget, string shopId)
        {
            LastNoticeTarget = noticeTarget;
            LastNoticeShopId = shopId;
            // This is local time, from DateTime.Now.
            LastNoticeTime = DateTime.Now;
            LogHelper.WriteInfoLog(typeof(CommandNoticeHelper), "商铺数据需要更新:" + shopId);
        }
    }
}
