using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Modules.AccessGate
{
    public static class AccessGateOperation
    {
        public static List<ZenrarenSmartAccessGateLib.Model.ControlDevice> GetAccessGateData() { throw new NotImplementedException("AccessGateOperation.GetAccessGateData"); }
        public static bool GetAccessGateStatus() { throw new NotImplementedException("AccessGateOperation.GetAccessGateStatus"); }
        public static void InitBellDevice() { throw new NotImplementedException("AccessGateOperation.InitBellDevice"); }
        public static string MakeAccessGateQrData(string p0, ref string p1) { throw new NotImplementedException("AccessGateOperation.MakeAccessGateQrData"); }
        public static void ManualOperateAccessGateDevice(string p0, string p1, int p2, ref string p3) { throw new NotImplementedException("AccessGateOperation.ManualOperateAccessGateDevice"); }
        public static void OpenAccessGateDevice(string p0, string p1, ref string p2) { throw new NotImplementedException("AccessGateOperation.OpenAccessGateDevice"); }
    }
}
