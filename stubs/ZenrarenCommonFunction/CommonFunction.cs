using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenCommonFunction.CommonFunction
{
    public static class DeviceUniqueCodeHelper
    {
        public static bool IsLocalEquipmentCode(string p0) { throw new NotImplementedException("DeviceUniqueCodeHelper.IsLocalEquipmentCode"); }
    }
}
