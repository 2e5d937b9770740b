using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenDatabaseEntityFunction.BLL.FrontSettingManagement
{
    public class FrontOfficeParameterSettingManager
    {
        public static ZenrarenDatabaseEntityFunction.BLL.FrontSettingManagement.FrontOfficeParameterSettingManager Instance { get; set; } = new FrontOfficeParameterSettingManager();
        public string GetParameterValueByKey(string p0, string p1) { throw new NotImplementedException("FrontOfficeParameterSettingManager.GetParameterValueByKey"); }
    }
}
