// Stand-in for the host's parameter settings: keys of the groups "Device" and "Work" of sys_parameter_setting in MariaDB.
using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Modules.ParameterSetting
{
    public static class DeviceParamenterSetting
    {
        public const string i_enable_face_device = "i_enable_face_device";
        public const string i_enable_vending_machine = "i_enable_vending_machine";
        public const string i_vending_face_device = "i_vending_face_device";
        public const string i_vending_machine_manufacturer = "i_vending_machine_manufacturer";

        /// <summary>The shop's device parameter, or null when it is not set.</summary>
        public static string GetSystemParameterSettingForKey(string key)
        {
            return ZenrarenDatabaseEntityFunction.Db.Parameter("Device", key);
        }
    }

    public static class WorkParamenterSetting
    {
        public const string i_good_type_print = "i_good_type_print";
        public const string i_salesman_name_no_print = "i_salesman_name_no_print";
        public const string v_row_clock_type = "v_row_clock_type";

        /// <summary>The shop-wide work parameter, or null when it is not set.</summary>
        public static string GetSystemParameterSettingForKey(string key)
        {
            return ZenrarenDatabaseEntityFunction.Db.Parameter("Work", key);
        }

        /// <summary>The work parameter of one station (site number), or null when it is not set.</summary>
        public static string GetSystemParameterSettingForKeyFromDB(string key, string siteNo)
        {
            return ZenrarenDatabaseEntityFunction.Db.Parameter("Work", key, siteNo);
        }
    }
}
