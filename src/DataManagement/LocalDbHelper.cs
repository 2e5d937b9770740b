/*
 * Reads and writes the local shop registration row in table sys_shop_reg_info. Reads go through
 * SoftShopManagement.Instance. Every write builds a parameterised SQL statement and runs it
 * through ExecuteNonQuery, which opens a fresh connection from the "NordaLio" connection string
 * and disposes it after that one command. Some updates target the row with the lowest pk (ORDER BY
 * pk LIMIT 1), while others match on v_shop_no or pk. So SaveCurrentShopId must have created or
 * set the row before the updates keyed by shop number can change anything.
 */
using System;
using System.Configuration;
using MySqlConnector;
using NordaLio.Model;
using ZenrarenDatabaseEntityFunction;
using ZenrarenDatabaseEntityFunction.BLL.SystemManagement;

namespace NordaLio.DataManagement
{
    /// <summary>
    /// 本地数据库中的商铺注册信息(sys_shop_reg_info)
    /// </summary>
    public static class LocalDbHelper
    {
        /// <summary>
        /// 打开本地数据库连接
        /// </summary>
        internal static MySqlConnection OpenConnection()
        {
            // If the "NordaLio" connection string is missing, the indexer yields null and reading
            // ConnectionString throws. The caller owns the returned open connection and must
            // dispose it.
            MySqlConnection conn = new MySqlConnection(ConfigurationManager.ConnectionStrings["NordaLio"].ConnectionString);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// 执行SQL,返回影响的行数
        /// </summary>
        internal static int ExecuteNonQuery(string sql, params MySqlParameter[] parameters)
        {
            // Both the connection and the command are disposed when the statement finishes or
            // throws, so every call opens and closes its own connection.
            using (MySqlConnection conn = OpenConnection())
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                // The params array is empty when no parameters are given, so statements without
                // placeholders work too.
                cmd.Parameters.AddRange(parameters);
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 得到本地注册的商铺信息
        /// </summary>
        public static sys_shop_reg_info GetShopRegInfo()
        {
            return SoftShopManagement.Instance.GetShopInfoModel();
        }

        /// <summary>
        /// 得到本地当前的商铺编号
        /// </summary>
        public static string GetCurrentShopId()
        {
            sys_shop_reg_info model = GetShopRegInfo();
            // Null when no registration row exists, so callers must handle a missing shop number.
            return model == null ? null : model.v_shop_no;
        }

        /// <summary>
        /// 保存当前的商铺编号
        /// </summary>
        public static void SaveCurrentShopId(string shopId)
        {
            // The first save inserts a row holding only the shop number. Later saves overwrite the
            // number on an existing row.
            if (GetShopRegInfo() == null)
            {
                ExecuteNonQuery("INSERT INTO sys_shop_reg_info (v_shop_no) VALUES (@shopId)",
                    new MySqlParameter("@shopId", shopId));
            }
            else
            {
                // ORDER BY pk LIMIT 1 limits the change to the lowest-pk row, even if the table
                // holds several rows.
                ExecuteNonQuery("UPDATE sys_shop_reg_info SET v_shop_no = @shopId ORDER BY pk LIMIT 1",
                    new MySqlParameter("@shopId", shopId));
            }
        }

        /// <summary>
        /// 更新商铺状态(-1停用)
        /// </summary>
        public static void UpdateShopStatus(string status)
        {
            ExecuteNonQuery("UPDATE sys_shop_reg_info SET v_shop_status = @status ORDER BY pk LIMIT 1",
                new MySqlParameter("@status", status));
        }

        /// <summary>
        /// 保存BOSS功能状态
        /// </summary>
        public static void SaveShopBossStats(string shopId, string bossStats)
        {
            // Matches on shop number, so when no row has v_shop_no equal to shopId, zero rows
            // change; the row count is discarded.
            ExecuteNonQuery("UPDATE sys_shop_reg_info SET v_boss_stats = @bossStats WHERE v_shop_no = @shopId",
                new MySqlParameter("@bossStats", bossStats), new MySqlParameter("@shopId", shopId));
        }

        /// <summary>
        /// 保存Web云端开通标志
        /// </summary>
        public static void SaveShopCloudFlag(string shopId, int cloudFlag, object responseDate)
        {
            // responseDate is stored as its ToString() text, and a null date is passed as a null
            // parameter value.
            ExecuteNonQuery("UPDATE sys_shop_reg_info SET i_cloud_flag = @cloudFlag, v_response_date = @responseDate WHERE v_shop_no = @shopId",
                new MySqlParameter("@cloudFlag", cloudFlag),
                new MySqlParameter("@responseDate", responseDate == null ? null : responseDate.ToString()),
                new MySqlParameter("@shopId", shopId));
        }

        /// <summary>
        /// 保存云端返回的商铺资料
        /// </summary>
        public static void SaveShopInfo(GetShopInfoResModel resModel)
        {
            // COALESCE keeps the current column value for any field the response left null, so a
            // partial response overwrites only what it provides. A null resModel throws before the
            // statement runs.
            ExecuteNonQuery("UPDATE sys_shop_reg_info SET v_shop_name = COALESCE(@name, v_shop_name), v_shop_telphone = COALESCE(@phone, v_shop_telphone), v_shop_address = COALESCE(@address, v_shop_address) ORDER BY pk LIMIT 1",
                new MySqlParameter("@name", resModel.name),
                new MySqlParameter("@phone", resModel.phone),
                new MySqlParameter("@address", resModel.address));
        }

        /// <summary>
        /// 保存商铺的注册码(已加密)
        /// </summary>
        public static void SaveShopRegCode(string shopId, string regCode)
        {
            ExecuteNonQuery("UPDATE sys_shop_reg_info SET v_reg_code = @regCode WHERE v_shop_no = @shopId",
                new MySqlParameter("@regCode", regCode), new MySqlParameter("@shopId", shopId));
        }

        /// <summary>
        /// 清除商铺的注册码
        /// </summary>
        public static void ClearShopRegCode(int shopRegPk)
        {
            // Clears by primary key rather than by shop number, so it still finds the row after
            // v_shop_no has changed.
            ExecuteNonQuery("UPDATE sys_shop_reg_info SET v_reg_code = NULL WHERE pk = @pk",
                new MySqlParameter("@pk", shopRegPk));
        }
    }
}
