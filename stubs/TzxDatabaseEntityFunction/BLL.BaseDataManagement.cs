using System;
using System.Collections.Generic;
using System.Data;

namespace TzxDatabaseEntityFunction.BLL.BaseDataManagement
{
    public class ClockTelegraphManager
    {
        public static TzxDatabaseEntityFunction.BLL.BaseDataManagement.ClockTelegraphManager Instance { get; set; } = new ClockTelegraphManager();
        public TzxDatabaseEntityFunction.BLL.BaseDataManagement.ClockTelegraphManager_GetClockModel_Result GetClockModel(string p0) { throw new NotImplementedException("ClockTelegraphManager.GetClockModel"); }
        public List<TzxDatabaseEntityFunction.BLL.BaseDataManagement.base_bzq_info> GetClockTreasureModelList() { throw new NotImplementedException("ClockTelegraphManager.GetClockTreasureModelList"); }
        public TzxDatabaseEntityFunction.BLL.BaseDataManagement.ClockTelegraphManager_GetParameterSetting_Result GetParameterSetting(string p0, string p1) { throw new NotImplementedException("ClockTelegraphManager.GetParameterSetting"); }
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
        public List<TzxDatabaseEntityFunction.BLL.BaseDataManagement.base_room_Info> GetRoomInfoModelList() { throw new NotImplementedException("RoomInfoManager.GetRoomInfoModelList"); }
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
