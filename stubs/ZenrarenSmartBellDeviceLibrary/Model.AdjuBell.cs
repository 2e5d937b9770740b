using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenSmartBellDeviceLibrary.Model.AdjuBell
{
    public class AdjuBellBusinessManager
    {
        public static ZenrarenSmartBellDeviceLibrary.Model.AdjuBell.AdjuBellBusinessManager Instance { get; set; } = new AdjuBellBusinessManager();
        public bool IsAdjuBell(uint p0) { throw new NotImplementedException("AdjuBellBusinessManager.IsAdjuBell"); }
    }
}
