// Stand-in for the maker's ChunYu bell support: no bell of this brand is known to the stand-in.
using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenSmartBellDeviceLibrary.Model.ChunYu
{
    public class ChunYuBellBusinessManager
    {
        public static ZenrarenSmartBellDeviceLibrary.Model.ChunYu.ChunYuBellBusinessManager Instance { get; set; } = new ChunYuBellBusinessManager();
        /// <summary>Whether the bell type belongs to this brand; no bell of this brand is known.</summary>
        public bool IsChunYuBell(uint bellType) { return false; }
    }
}
