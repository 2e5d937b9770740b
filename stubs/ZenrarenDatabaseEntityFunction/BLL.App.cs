using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenDatabaseEntityFunction.BLL.App
{
    public static class StartupMangerment
    {
        public static ZenrarenDatabaseEntityFunction.sys_connection GetConnDate() { throw new NotImplementedException("StartupMangerment.GetConnDate"); }
        public static void UpdateConnMySql(ZenrarenDatabaseEntityFunction.sys_connection p0) { throw new NotImplementedException("StartupMangerment.UpdateConnMySql"); }
    }
}
