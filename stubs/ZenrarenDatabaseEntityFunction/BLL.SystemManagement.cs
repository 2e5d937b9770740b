using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenDatabaseEntityFunction.BLL.SystemManagement
{
    public class LoggerAndDataBackupManager
    {
        public static ZenrarenDatabaseEntityFunction.BLL.SystemManagement.LoggerAndDataBackupManager Instance { get; set; } = new LoggerAndDataBackupManager();
        public void DeleteSystemLog() { throw new NotImplementedException("LoggerAndDataBackupManager.DeleteSystemLog"); }
    }

    public class SoftShopManagement
    {
        public static ZenrarenDatabaseEntityFunction.BLL.SystemManagement.SoftShopManagement Instance { get; set; } = new SoftShopManagement();
        public ZenrarenDatabaseEntityFunction.sys_shop_reg_info GetShopInfoModel() { throw new NotImplementedException("SoftShopManagement.GetShopInfoModel"); }
    }

    public static class WebSystemManager
    {
        public static object ZENRAREN_HTTP_API_ADDRESS { get; set; }
        public static object ZENRAREN_HTTP_API_PROTOCOL { get; set; }
    }
}
