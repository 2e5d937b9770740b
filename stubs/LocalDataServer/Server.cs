// Stand-in for the maker's local data service: the shop registration row and the front-office report parameters.
using System;
using System.Collections.Generic;
using System.Data;

namespace LocalDataServer.Server
{
    public static class LocalDataManager
    {
        public static LocalDataServer.Server.LocalDataManager_LocalDataService_Result LocalDataService { get; set; } = new LocalDataManager_LocalDataService_Result();
    }

    public class LocalDataManager_LocalDataService_Result
    {
        public object LocalReports { get; set; } = ZenrarenDatabaseEntityFunction.BLL.FrontSettingManagement.FrontOfficeParameterSettingManager.Instance;
        public LocalDataServer.Server.LocalDataManager_LocalDataService_Result_ShopRegInfo_Result ShopRegInfo { get; set; } = new LocalDataManager_LocalDataService_Result_ShopRegInfo_Result();
    }

    public class LocalDataManager_LocalDataService_Result_ShopRegInfo_Result
    {
        public ZenrarenDatabaseEntityFunction.sys_shop_reg_info Get()
        {
            return ZenrarenDatabaseEntityFunction.BLL.SystemManagement.SoftShopManagement.Instance.GetShopInfoModel();
        }
    }
}
