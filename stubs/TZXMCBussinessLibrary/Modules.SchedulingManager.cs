// Stand-in for the host's shift scheduling (排班) module; the host's schedule is not rebuilt here: no schedule is loaded,
// so no scheduled technician is found.
using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Modules.SchedulingManager
{
    public static class SchedulingWorkManager
    {
        public static List<ZenrarenSmartBellDeviceLibrary.DelegateModel.WordStaffInfo> m_trueWorkList { get; set; }
        public static TZXMCBussinessLibrary.Modules.SchedulingManager.SchedulingWorkManager_getEmpLoaded_Result getEmpLoaded(int itemPk, string billNo, int mode, bool replace) { return null; }
        public static void LoadWorkInfo() { m_trueWorkList = new List<ZenrarenSmartBellDeviceLibrary.DelegateModel.WordStaffInfo>(); }
        public static void ServeUpShifOverlap() { throw new NotImplementedException("SchedulingWorkManager.ServeUpShifOverlap (the host's shift scheduling; reached by no operation)"); }
    }

    public class SchedulingWorkManager_getEmpLoaded_Result
    {
        public object staff_no { get; set; }
        public int staff_pk { get; set; }
    }
}
