// Stand-in for the maker's bell library models (plain data).
using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenSmartBellDeviceLibrary.Model
{
    public class GoodsInfo
    {
    }

    public class GoodsOrderRes
    {
        public ZenrarenSmartBellDeviceLibrary.DelegateModel.BellDeviceInfo bellDeviceInfo { get; set; }
        public object GoodsInfos { get; set; }
        public string strBzCardID { get; set; }
        public string strKeRenCardID { get; set; }
    }

    public class bzq_send_data
    {
        public object content { get; set; }
        public int msg_type { get; set; }
        public object sbno { get; set; }
    }
}
