using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Modules.SchedulingManager
{
    public static class SchedulingWorkManager
    {
        public static List<ZenrarenSmartBellDeviceLibrary.DelegateModel.WordStaffInfo> m_trueWorkList { get; set; }
        public static TZXMCBussinessLibrary.Modules.SchedulingManager.SchedulingWorkManager_getEmpLoaded_Result getEmpLoaded(int p0, string p1, int p2, bool p3) { throw new NotImplementedException("SchedulingWorkManager.getEmpLoaded"); }
        public static void LoadWorkInfo() { throw new NotImplementedException("SchedulingWorkManager.LoadWorkInfo"); }
        public static void ServeUpShifOverlap() { throw new NotImplementedException("SchedulingWorkManager.ServeUpShifOverlap"); }
    }

    public class SchedulingWorkManager_getEmpLoaded_Result
    {
        public object staff_no { get; set; }
        public int staff_pk { get; set; }
    }
}
