using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement
{
    public class ClientSiteManager
    {
        public static ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.ClientSiteManager Instance { get; set; } = new ClientSiteManager();
        public string getSiteNoByMac(string p0) { throw new NotImplementedException("ClientSiteManager.getSiteNoByMac"); }
        public void ModifyMacTransformationZhanDian() { throw new NotImplementedException("ClientSiteManager.ModifyMacTransformationZhanDian"); }
    }

    public class ClockTelegraphManager
    {
        public static ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.ClockTelegraphManager Instance { get; set; } = new ClockTelegraphManager();
        public ZenrarenDatabaseEntityFunction.base_bzq_info GetBzqModelByKey(string p0, string p1) { throw new NotImplementedException("ClockTelegraphManager.GetBzqModelByKey"); }
        public List<ZenrarenDatabaseEntityFunction.base_goods_type> GetClkGoodsTypeList() { throw new NotImplementedException("ClockTelegraphManager.GetClkGoodsTypeList"); }
        public List<ZenrarenDatabaseEntityFunction.base_room_type> GetClkRoomTypeList() { throw new NotImplementedException("ClockTelegraphManager.GetClkRoomTypeList"); }
        public static List<ZenrarenDatabaseEntityFunction.base_bzq_info> GetClockTreasureModelList() { throw new NotImplementedException("ClockTelegraphManager.GetClockTreasureModelList"); }
        public List<ZenrarenDatabaseEntityFunction.base_bzq_parameter_setting> GetFirbzqAllInfo() { throw new NotImplementedException("ClockTelegraphManager.GetFirbzqAllInfo"); }
        public List<ZenrarenDatabaseEntityFunction.base_bzq_parameter_setting> GetFirbzqInfo(string p0) { throw new NotImplementedException("ClockTelegraphManager.GetFirbzqInfo"); }
        public ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.ClockTelegraphManager_GetjccsModelByKey_Result GetjccsModelByKey(string p0, string p1) { throw new NotImplementedException("ClockTelegraphManager.GetjccsModelByKey"); }
        public List<ZenrarenDatabaseEntityFunction.base_server_item_info> GetSecondBzqAllInfo() { throw new NotImplementedException("ClockTelegraphManager.GetSecondBzqAllInfo"); }
    }

    public class ClockTelegraphManager_GetjccsModelByKey_Result
    {
        public string v_value { get; set; }
    }

    public class CompanyManager
    {
        public static ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.CompanyManager Instance { get; set; } = new CompanyManager();
        public List<ZenrarenDatabaseEntityFunction.sys_comp_info> getGsxxLBList() { throw new NotImplementedException("CompanyManager.getGsxxLBList"); }
    }

    public class DepartmentManager
    {
        public DepartmentManager() { }
        public static ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.DepartmentManager Instance { get; set; } = new DepartmentManager();
        public List<ZenrarenDatabaseEntityFunction.base_department_info> GetClkDepartment() { throw new NotImplementedException("DepartmentManager.GetClkDepartment"); }
        public List<ZenrarenDatabaseEntityFunction.base_department_info> GetDepartmentModelList() { throw new NotImplementedException("DepartmentManager.GetDepartmentModelList"); }
    }

    public class HandManager
    {
        public static ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.HandManager Instance { get; set; } = new HandManager();
        public ZenrarenDatabaseEntityFunction.base_hand_info GetBillNoHandModel(string p0) { throw new NotImplementedException("HandManager.GetBillNoHandModel"); }
        public ZenrarenDatabaseEntityFunction.base_hand_info GetHandModel(int? p0) { throw new NotImplementedException("HandManager.GetHandModel"); }
        public ZenrarenDatabaseEntityFunction.base_hand_info GetHandModelByNo(string p0) { throw new NotImplementedException("HandManager.GetHandModelByNo"); }
        public ZenrarenDatabaseEntityFunction.base_hand_type_parameter GetMACHandTypeParameterModel(int p0, string p1, int p2) { throw new NotImplementedException("HandManager.GetMACHandTypeParameterModel"); }
    }

    public class HardwareManager
    {
        public static ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.HardwareManager Instance { get; set; } = new HardwareManager();
        public ZenrarenDatabaseEntityFunction.base_hardware_equip_info GetEquipModelByIp(string p0) { throw new NotImplementedException("HardwareManager.GetEquipModelByIp"); }
    }

    public class RoomInfoManager
    {
        public RoomInfoManager() { }
        public static ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.RoomInfoManager Instance { get; set; } = new RoomInfoManager();
        public List<ZenrarenDatabaseEntityFunction.base_room_Info> GetAllRoomInfoFromDatabase() { throw new NotImplementedException("RoomInfoManager.GetAllRoomInfoFromDatabase"); }
        public ZenrarenDatabaseEntityFunction.base_room_Info getCzzlLbModelByDDNo(string p0) { throw new NotImplementedException("RoomInfoManager.getCzzlLbModelByDDNo"); }
        public ZenrarenDatabaseEntityFunction.base_room_Info getCzzlLbModelByNo(string p0) { throw new NotImplementedException("RoomInfoManager.getCzzlLbModelByNo"); }
        public ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.RoomInfoManager_GetRoomAreaModel_Result GetRoomAreaModel(int p0) { throw new NotImplementedException("RoomInfoManager.GetRoomAreaModel"); }
        public List<ZenrarenDatabaseEntityFunction.base_room_Info> GetRoomInfoListByStatus() { throw new NotImplementedException("RoomInfoManager.GetRoomInfoListByStatus"); }
        public ZenrarenDatabaseEntityFunction.base_room_Info GetRoomInfoModel(int p0) { throw new NotImplementedException("RoomInfoManager.GetRoomInfoModel"); }
        public List<ZenrarenDatabaseEntityFunction.base_room_Info> GetRoomInfoModelList() { throw new NotImplementedException("RoomInfoManager.GetRoomInfoModelList"); }
        public static System.Collections.Generic.List<ZenrarenDatabaseEntityFunction.base_room_Info> GetRoomInfoModelList(int staticCallForm = 0) { throw new NotImplementedException("RoomInfoManager.GetRoomInfoModelList"); }
        public object GetRoomStateName(object p0) { throw new NotImplementedException("RoomInfoManager.GetRoomStateName"); }
        public List<ZenrarenDatabaseEntityFunction.base_room_type> GetRoomTypeModelList() { throw new NotImplementedException("RoomInfoManager.GetRoomTypeModelList"); }
    }

    public class RoomInfoManager_GetRoomAreaModel_Result
    {
        public object pk { get; set; }
    }
}
