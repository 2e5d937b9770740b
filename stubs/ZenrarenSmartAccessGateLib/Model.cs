// Stand-in for the maker's access-gate library: the gate controller record.
using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenSmartAccessGateLib.Model
{
    public class ControlDevice
    {
        public string ControlSN { get; set; }
        public int GateIndex { get; set; }
        public string RefreshTime { get; set; }
    }
}
