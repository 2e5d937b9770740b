// Stand-in for the maker's AdjuBell bell support: no bell of this brand is known to the stand-in.
using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenSmartBellDeviceLibrary.Model.AdjuBell
{
    public class AdjuBellBusinessManager
    {
        public static ZenrarenSmartBellDeviceLibrary.Model.AdjuBell.AdjuBellBusinessManager Instance { get; set; } = new AdjuBellBusinessManager();
        /// <summary>Whether the bell type belongs to this brand; no bell of this brand is known.</summary>
        public bool IsAdjuBell(uint bellType) { return false; }
    }
}
