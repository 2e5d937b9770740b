using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Modules.BellDeviceMsgManager
{
    public static class BellDeviceMsgManagement
    {
        public static int BellVersion { get; set; }
        public static bool JXDBellSendMsgDBMode { get; set; }
        public static void AddJXDBellMsg(string p0, string p1, string p2) { throw new NotImplementedException("BellDeviceMsgManagement.AddJXDBellMsg"); }
        public static List<ZenrarenSmartBellDeviceLibrary.Model.bzq_send_data> GetDownloadDataList() { throw new NotImplementedException("BellDeviceMsgManagement.GetDownloadDataList"); }
        public static void InitBellDeviceParams() { throw new NotImplementedException("BellDeviceMsgManagement.InitBellDeviceParams"); }
        public static void SaveBellMsg(string p0, object p1, string p2) { throw new NotImplementedException("BellDeviceMsgManagement.SaveBellMsg"); }
    }
}
