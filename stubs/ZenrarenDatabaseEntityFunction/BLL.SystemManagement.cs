// Stand-in for the maker's system management: the shop registration row and the system log in MariaDB; web API address holders.
using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenDatabaseEntityFunction.BLL.SystemManagement
{
    public class LoggerAndDataBackupManager
    {
        private const int KeepDays = 30;

        public static ZenrarenDatabaseEntityFunction.BLL.SystemManagement.LoggerAndDataBackupManager Instance { get; set; } = new LoggerAndDataBackupManager();

        /// <summary>Deletes system log rows older than KeepDays.</summary>
        public void DeleteSystemLog()
        {
            Db.Execute("DELETE FROM sys_system_log WHERE t_create < @before", new { before = DateTime.Now.AddDays(-KeepDays) });
        }
    }

    public class SoftShopManagement
    {
        public static ZenrarenDatabaseEntityFunction.BLL.SystemManagement.SoftShopManagement Instance { get; set; } = new SoftShopManagement();

        /// <summary>The shop's registration row, or null when the shop is not registered.</summary>
        public ZenrarenDatabaseEntityFunction.sys_shop_reg_info GetShopInfoModel()
        {
            return Db.First<ZenrarenDatabaseEntityFunction.sys_shop_reg_info>("SELECT * FROM sys_shop_reg_info ORDER BY pk LIMIT 1");
        }
    }

    public static class WebSystemManager
    {
        public static object ZENRAREN_HTTP_API_ADDRESS { get; set; }
        public static object ZENRAREN_HTTP_API_PROTOCOL { get; set; }
    }
}
