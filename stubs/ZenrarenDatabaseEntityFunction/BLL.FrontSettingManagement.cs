// Stand-in for the maker's front-office parameter store: sys_parameter_setting rows of group "FrontOffice".
using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenDatabaseEntityFunction.BLL.FrontSettingManagement
{
    public class FrontOfficeParameterSettingManager
    {
        public static ZenrarenDatabaseEntityFunction.BLL.FrontSettingManagement.FrontOfficeParameterSettingManager Instance { get; set; } = new FrontOfficeParameterSettingManager();

        /// <summary>The parameter's value, or defaultValue when it is not set.</summary>
        public string GetParameterValueByKey(string key, string defaultValue)
        {
            return Db.Parameter("FrontOffice", key) ?? defaultValue;
        }
    }
}
