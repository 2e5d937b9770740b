// Stand-in for the maker's GeWei bell support: no bell of this brand is known to the stand-in.
using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenSmartBellDeviceLibrary.Model.GeWei
{
    public class GEWBellBusinessManager
    {
        public static ZenrarenSmartBellDeviceLibrary.Model.GeWei.GEWBellBusinessManager Instance { get; set; } = new GEWBellBusinessManager();
        /// <summary>Whether the bell type belongs to this brand; no bell of this brand is known.</summary>
        public bool IsGewBell(uint bellType) { return false; }
    }
}
