// Stand-in for the maker's staff-queue rules: base_server_work_role, base_server_work_user and base_server_work rows in MariaDB.
using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenDatabaseEntityFunction.BLL.ServerRulesManagment
{
    public class RulesManager
    {
        public static ZenrarenDatabaseEntityFunction.BLL.ServerRulesManagment.RulesManager Instance { get; set; } = new RulesManager();

        public bool AddServerWorkInfo(ZenrarenDatabaseEntityFunction.base_server_work work)
        {
            work.pk = (int)Db.Insert(
                "INSERT INTO base_server_work (i_server_pk, v_server_name, v_staffno_list_old, v_staffno_list_last, t_create) " +
                "VALUES (@i_server_pk, @v_server_name, @v_staffno_list_old, @v_staffno_list_last, @t_create)",
                new { work.i_server_pk, work.v_server_name, work.v_staffno_list_old, work.v_staffno_list_last, work.t_create });
            return work.pk > 0;
        }

        public ZenrarenDatabaseEntityFunction.base_server_work_role GetReservationInfoModel(int pk)
        {
            return Db.First<ZenrarenDatabaseEntityFunction.base_server_work_role>("SELECT * FROM base_server_work_role WHERE pk = @pk", new { pk });
        }

        public List<ZenrarenDatabaseEntityFunction.base_server_work_role> GetReservationInfoModelList()
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.base_server_work_role>("SELECT * FROM base_server_work_role ORDER BY pk");
        }

        public List<ZenrarenDatabaseEntityFunction.base_server_work_user> GetRoleUserModelList(int rolePk)
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.base_server_work_user>("SELECT * FROM base_server_work_user WHERE i_role = @rolePk ORDER BY pk", new { rolePk });
        }

        /// <summary>Queue rows created between the two times (both included).</summary>
        public List<ZenrarenDatabaseEntityFunction.base_server_work> GetServerWorkInfoModelList(DateTime beginTime, DateTime endTime)
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.base_server_work>(
                "SELECT * FROM base_server_work WHERE t_create BETWEEN @beginTime AND @endTime ORDER BY pk", new { beginTime, endTime });
        }

        public bool UpdateServerWorkInfo(ZenrarenDatabaseEntityFunction.base_server_work work)
        {
            return Db.Execute(
                "UPDATE base_server_work SET i_server_pk = @i_server_pk, v_server_name = @v_server_name, v_staffno_list_old = @v_staffno_list_old, " +
                "v_staffno_list_last = @v_staffno_list_last WHERE pk = @pk",
                new { work.i_server_pk, work.v_server_name, work.v_staffno_list_old, work.v_staffno_list_last, work.pk }) > 0;
        }
    }
}
