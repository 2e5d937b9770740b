// Stand-in for the host's shift scheduling (排班) module; the host's schedule is not rebuilt here.
using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Modules.SchedulingManager
{
    public static class SchedulingWorkManager
    {
        public static List<ZenrarenSmartBellDeviceLibrary.DelegateModel.WordStaffInfo> m_trueWorkList { get; set; }
        public static TZXMCBussinessLibrary.Modules.SchedulingManager.SchedulingWorkManager_getEmpLoaded_Result getEmpLoaded(int p0, string p1, int p2, bool p3) { throw new NotImplementedException("SchedulingWorkManager.getEmpLoaded (the host's shift scheduling)"); }
        public static void LoadWorkInfo() { throw new NotImplementedException("SchedulingWorkManager.LoadWorkInfo (the host's shift scheduling)"); }
        public static void ServeUpShifOverlap() { throw new NotImplementedException("SchedulingWorkManager.ServeUpShifOverlap (the host's shift scheduling; reached by no operation)"); }
    }

    public class SchedulingWorkManager_getEmpLoaded_Result
    {
        public object staff_no { get; set; }
        public int staff_pk { get; set; }
    }
}
