// Stand-in for the maker's start-up store: the sys_connection row (first connection time, database version) in MariaDB.
using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenDatabaseEntityFunction.BLL.App
{
    public static class StartupMangerment
    {
        public static ZenrarenDatabaseEntityFunction.sys_connection GetConnDate()
        {
            return Db.First<ZenrarenDatabaseEntityFunction.sys_connection>("SELECT * FROM sys_connection ORDER BY pk LIMIT 1");
        }

        public static void UpdateConnMySql(ZenrarenDatabaseEntityFunction.sys_connection connection)
        {
            Db.Execute("UPDATE sys_connection SET t_create = @t_create, v_db_version = @v_db_version WHERE pk = @pk",
                new { connection.t_create, connection.v_db_version, connection.pk });
        }
    }
}
