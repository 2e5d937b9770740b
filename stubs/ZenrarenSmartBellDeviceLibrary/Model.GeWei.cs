using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenSmartBellDeviceLibrary.Model.GeWei
{
    public class GEWBellBusinessManager
    {
        public static ZenrarenSmartBellDeviceLibrary.Model.GeWei.GEWBellBusinessManager Instance { get; set; } = new GEWBellBusinessManager();
        public bool IsGewBell(uint p0) { throw new NotImplementedException("GEWBellBusinessManager.IsGewBell"); }
    }
}
