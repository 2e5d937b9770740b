using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenSmartBellDeviceLibrary.JieXinDaDevice
{
    public class JieXinDaBellManager
    {
        public static ZenrarenSmartBellDeviceLibrary.JieXinDaDevice.JieXinDaBellManager_JieXinDaBellManage_Result JieXinDaBellManage { get; set; }
    }

    public class JieXinDaBellManager_JieXinDaBellManage_Result
    {
        public Dictionary<string, DateTime> OnlineDevicesDic { get; set; }
        public int AddDeviceFromOnline(string p0) { throw new NotImplementedException("JieXinDaBellManager_JieXinDaBellManage_Result.AddDeviceFromOnline"); }
    }
}
