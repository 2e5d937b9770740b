using System;
using System.Collections.Generic;
using System.Data;

namespace LocalDataServer.Server
{
    public static class LocalDataManager
    {
        public static LocalDataServer.Server.LocalDataManager_LocalDataService_Result LocalDataService { get; set; }
    }

    public class LocalDataManager_LocalDataService_Result
    {
        public object LocalReports { get; set; }
        public LocalDataServer.Server.LocalDataManager_LocalDataService_Result_ShopRegInfo_Result ShopRegInfo { get; set; }
    }

    public class LocalDataManager_LocalDataService_Result_ShopRegInfo_Result
    {
        public ZenrarenDatabaseEntityFunction.sys_shop_reg_info Get() { throw new NotImplementedException("LocalDataManager_LocalDataService_Result_ShopRegInfo_Result.Get"); }
    }
}
