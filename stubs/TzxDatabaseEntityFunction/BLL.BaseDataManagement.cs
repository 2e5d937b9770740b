// Stand-in for the maker's Tzx base-data managers: bell devices, parameters, rooms and employees read from MariaDB.
using System;
using System.Collections.Generic;
using System.Data;

namespace TzxDatabaseEntityFunction.BLL.BaseDataManagement
{
    public class ClockTelegraphManager
    {
        public static TzxDatabaseEntityFunction.BLL.BaseDataManagement.ClockTelegraphManager Instance { get; set; } = new ClockTelegraphManager();

        /// <summary>The bell device with the given id (base_bzq_info.v_id).</summary>
        public TzxDatabaseEntityFunction.BLL.BaseDataManagement.ClockTelegraphManager_GetClockModel_Result GetClockModel(string deviceId)
        {
            return ZenrarenDatabaseEntityFunction.Db.First<ClockTelegraphManager_GetClockModel_Result>(
                "SELECT i_room_pk, v_ip_address FROM base_bzq_info WHERE v_id = @deviceId ORDER BY pk LIMIT 1", new { deviceId });
        }

        public List<TzxDatabaseEntityFunction.BLL.BaseDataManagement.base_bzq_info> GetClockTreasureModelList()
        {
            return ZenrarenDatabaseEntityFunction.Db.Query<base_bzq_info>("SELECT * FROM base_bzq_info ORDER BY pk");
        }

        /// <summary>A parameter (sys_parameter_setting) of a group, or null when it is not set.</summary>
        public TzxDatabaseEntityFunction.BLL.BaseDataManagement.ClockTelegraphManager_GetParameterSetting_Result GetParameterSetting(string key, string group)
        {
            string value = ZenrarenDatabaseEntityFunction.Db.Parameter(group, key);
            return value == null ? null : new ClockTelegraphManager_GetParameterSetting_Result { v_value = value };
        }
    }

    public class ClockTelegraphManager_GetClockModel_Result
    {
        public int? i_room_pk { get; set; }
        public string v_ip_address { get; set; }
    }

    public class ClockTelegraphManager_GetParameterSetting_Result
    {
        public string v_value { get; set; }
    }

    public class RoomInfoManager
    {
        public static TzxDatabaseEntityFunction.BLL.BaseDataManagement.RoomInfoManager Instance { get; set; } = new RoomInfoManager();

        public List<TzxDatabaseEntityFunction.BLL.BaseDataManagement.base_room_Info> GetRoomInfoModelList()
        {
            return ZenrarenDatabaseEntityFunction.Db.Query<base_room_Info>("SELECT * FROM base_room_Info ORDER BY pk");
        }
    }

    public class base_bzq_info
    {
        public string v_id { get; set; }
        public string v_ip { get; set; }
        public string v_ip_address { get; set; }
    }

    public class base_room_Info
    {
        public int i_status { get; set; }
        public object pk { get; set; }
        public string v_bzq_ip { get; set; }
        public string v_dd_no { get; set; }
        public string v_no { get; set; }
    }

    public class bill_prestore_item
    {
        public object pk { get; set; }
        public string v_bills_no { get; set; }
        public string v_item_id { get; set; }
        public string v_item_name { get; set; }
    }

    public class emp_staff_info
    {
        public int? i_service_time { get; set; }
        public int i_type { get; set; }
        public DateTime? t_alone_time { get; set; }
        public string v_no { get; set; }
    }
}
