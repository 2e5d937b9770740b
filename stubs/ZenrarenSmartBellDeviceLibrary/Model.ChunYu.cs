using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenSmartBellDeviceLibrary.Model.ChunYu
{
    public class ChunYuBellBusinessManager
    {
        public static ZenrarenSmartBellDeviceLibrary.Model.ChunYu.ChunYuBellBusinessManager Instance { get; set; } = new ChunYuBellBusinessManager();
        public bool IsChunYuBell(uint p0) { throw new NotImplementedException("ChunYuBellBusinessManager.IsChunYuBell"); }
    }
}
