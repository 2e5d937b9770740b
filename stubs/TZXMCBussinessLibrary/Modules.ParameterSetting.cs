using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Modules.ParameterSetting
{
    public static class DeviceParamenterSetting
    {
        public static int? i_enable_face_device { get; set; }
        public static int? i_enable_vending_machine { get; set; }
        public static int? i_vending_face_device { get; set; }
        public static int? i_vending_machine_manufacturer { get; set; }
        public static string GetSystemParameterSettingForKey(int? p0) { throw new NotImplementedException("DeviceParamenterSetting.GetSystemParameterSettingForKey"); }
    }

    public static class WorkParamenterSetting
    {
        public static int? i_good_type_print { get; set; }
        public static int? i_salesman_name_no_print { get; set; }
        public static string v_row_clock_type { get; set; }
        public static string GetSystemParameterSettingForKey(string p0) { throw new NotImplementedException("WorkParamenterSetting.GetSystemParameterSettingForKey"); }
        public static string GetSystemParameterSettingForKeyFromDB(int? p0, string p1) { throw new NotImplementedException("WorkParamenterSetting.GetSystemParameterSettingForKeyFromDB"); }
    }
}
