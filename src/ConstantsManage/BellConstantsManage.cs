using System.Collections.Generic;

namespace NordaLio.ConstantsManage
{
    /// <summary>
    /// 铃铛消息模板类型
    /// </summary>
    public enum MsgTemplateType
    {
        /// <summary>
        /// 床头铃铛普通闹铃
        /// </summary>
        BedBellAlarmClock = 1,
        /// <summary>
        /// 床头铃铛续费提醒
        /// </summary>
        BedBellRenewRemind = 2
    }

    /// <summary>
    /// 铃铛常量管理
    /// </summary>
    public static class BellConstantsManage
    {
        /// <summary>
        /// 消息名称对应的消息模板编码
        /// </summary>
        public static Dictionary<string, int> MessageCodes { get; set; } = new Dictionary<string, int>
        {
            { "床头铃铛普通闹铃", (int)MsgTemplateType.BedBellAlarmClock },
            { "床头铃铛续费提醒", (int)MsgTemplateType.BedBellRenewRemind }
        };
    }
}
