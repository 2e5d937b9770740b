using System.Collections.Generic;

namespace NordaLio.DataDownloadHelper.JingLongScreen
{
    /// <summary>
    /// 屏显铃铛设备
    /// </summary>
    public class BellEqu
    {
        /// <summary>
        /// 铃铛设备类型
        /// </summary>
        public int BellDeviceTypeInt { get; set; }
    }

    /// <summary>
    /// 屏显铃铛设备管理
    /// </summary>
    public static class BellDevicesManage
    {
        /// <summary>
        /// 屏显铃铛设备列表，未登记设备时为空
        /// </summary>
        public static List<BellEqu> BellEquList { get; set; }
    }
}
