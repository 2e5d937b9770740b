using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenSmartAccessGateLib
{
    public static class LightControlDeviceManager
    {
        public static void InitParameter() { throw new NotImplementedException("LightControlDeviceManager.InitParameter"); }
        public static void IsOpenLightControlDevice(string p0, string p1, bool p2) { throw new NotImplementedException("LightControlDeviceManager.IsOpenLightControlDevice"); }
    }
}
