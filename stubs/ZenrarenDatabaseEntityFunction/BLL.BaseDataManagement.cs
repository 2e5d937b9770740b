// Stand-in for the maker's base-data managers: stations, bell devices and their menus, departments, printers,
// hardware, rooms and the basic parameters, read from MariaDB.
using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement
{
    public class ClientSiteManager
    {
        public static ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.ClientSiteManager Instance { get; set; } = new ClientSiteManager();

        /// <summary>The station (site) number registered for a MAC address, or "" when none is.</summary>
        public string getSiteNoByMac(string macAddress)
        {
            string mac = (macAddress ?? "").Replace("-", "").Replace(":", "").ToUpperInvariant();
            object siteNo = Db.Scalar("SELECT v_site_no FROM base_client_site WHERE v_mac = @mac ORDER BY pk LIMIT 1", new { mac });
            return siteNo == null ? "" : Convert.ToString(siteNo);
        }

        /// <summary>Brings the stored station MAC addresses to one form: upper case, no separators.</summary>
        public void ModifyMacTransformationZhanDian()
        {
            Db.Execute("UPDATE base_client_site SET v_mac = UPPER(REPLACE(REPLACE(v_mac, '-', ''), ':', '')) WHERE v_mac IS NOT NULL");
        }
    }

    public class ClockTelegraphManager
    {
        public static ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.ClockTelegraphManager Instance { get; set; } = new ClockTelegraphManager();

        /// <summary>The bell device of one settings kind ("0", "1") at an IP address.</summary>
        public ZenrarenDatabaseEntityFunction.base_bzq_info GetBzqModelByKey(string bzqType, string ipAddress)
        {
            return Db.First<ZenrarenDatabaseEntityFunction.base_bzq_info>(
                "SELECT * FROM base_bzq_info WHERE v_bzq_type = @bzqType AND v_ip_address = @ipAddress ORDER BY pk LIMIT 1", new { bzqType, ipAddress });
        }

        public List<ZenrarenDatabaseEntityFunction.base_goods_type> GetClkGoodsTypeList()
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.base_goods_type>("SELECT * FROM base_goods_type WHERE i_classify = 1 ORDER BY pk");
        }

        public List<ZenrarenDatabaseEntityFunction.base_room_type> GetClkRoomTypeList()
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.base_room_type>("SELECT * FROM base_room_type ORDER BY pk");
        }

        public static List<ZenrarenDatabaseEntityFunction.base_bzq_info> GetClockTreasureModelList()
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.base_bzq_info>("SELECT * FROM base_bzq_info ORDER BY pk");
        }

        /// <summary>All first-level bell menu groups.</summary>
        public List<ZenrarenDatabaseEntityFunction.base_bzq_parameter_setting> GetFirbzqAllInfo()
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.base_bzq_parameter_setting>("SELECT * FROM base_bzq_parameter_setting ORDER BY i_sort, pk");
        }

        /// <summary>The first-level bell menu group with the given id.</summary>
        public List<ZenrarenDatabaseEntityFunction.base_bzq_parameter_setting> GetFirbzqInfo(string groupId)
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.base_bzq_parameter_setting>(
                "SELECT * FROM base_bzq_parameter_setting WHERE v_id = @groupId ORDER BY i_sort, pk", new { groupId });
        }

        /// <summary>A basic parameter (sys_parameter_setting) of a group, or null when it is not set.</summary>
        public ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.ClockTelegraphManager_GetjccsModelByKey_Result GetjccsModelByKey(string key, string group)
        {
            string value = Db.Parameter(group, key);
            return value == null ? null : new ClockTelegraphManager_GetjccsModelByKey_Result { v_value = value };
        }

        /// <summary>The second-level bell menu: the service items marked for the bells.</summary>
        public List<ZenrarenDatabaseEntityFunction.base_server_item_info> GetSecondBzqAllInfo()
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.base_server_item_info>("SELECT * FROM base_server_item_info WHERE i_synchronous_bzq = 1 ORDER BY i_sort, pk");
        }
    }

    public class ClockTelegraphManager_GetjccsModelByKey_Result
    {
        public string v_value { get; set; }
    }

    public class CompanyManager
    {
        public static ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.CompanyManager Instance { get; set; } = new CompanyManager();
        public List<ZenrarenDatabaseEntityFunction.sys_comp_info> getGsxxLBList()
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.sys_comp_info>("SELECT * FROM sys_comp_info ORDER BY pk");
        }
    }

    public class DepartmentManager
    {
        public DepartmentManager() { }
        public static ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.DepartmentManager Instance { get; set; } = new DepartmentManager();

        public List<ZenrarenDatabaseEntityFunction.base_department_info> GetClkDepartment()
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.base_department_info>("SELECT * FROM base_department_info ORDER BY pk");
        }

        public List<ZenrarenDatabaseEntityFunction.base_department_info> GetDepartmentModelList()
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.base_department_info>("SELECT * FROM base_department_info ORDER BY pk");
        }
    }

    public class HandManager
    {
        public static ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.HandManager Instance { get; set; } = new HandManager();

        /// <summary>The hand (guest card) an order is on.</summary>
        public ZenrarenDatabaseEntityFunction.base_hand_info GetBillNoHandModel(string orderNo)
        {
            return Db.First<ZenrarenDatabaseEntityFunction.base_hand_info>("SELECT * FROM base_hand_info WHERE v_dd_no = @orderNo ORDER BY pk LIMIT 1", new { orderNo });
        }

        public ZenrarenDatabaseEntityFunction.base_hand_info GetHandModel(int? pk)
        {
            return Db.First<ZenrarenDatabaseEntityFunction.base_hand_info>("SELECT * FROM base_hand_info WHERE pk = @pk", new { pk });
        }

        public ZenrarenDatabaseEntityFunction.base_hand_info GetHandModelByNo(string handNo)
        {
            return Db.First<ZenrarenDatabaseEntityFunction.base_hand_info>("SELECT * FROM base_hand_info WHERE v_no = @handNo ORDER BY pk LIMIT 1", new { handNo });
        }

        /// <summary>The printer set up for an object (hand, room or area pk), a station number and a use.</summary>
        public ZenrarenDatabaseEntityFunction.base_hand_type_parameter GetMACHandTypeParameterModel(int objectPk, string siteNo, int use)
        {
            return Db.First<ZenrarenDatabaseEntityFunction.base_hand_type_parameter>(
                "SELECT * FROM base_hand_type_parameter WHERE i_object_pk = @objectPk AND v_site_no = @siteNo AND i_use = @use ORDER BY pk LIMIT 1",
                new { objectPk, siteNo = siteNo ?? "", use });
        }
    }

    public class HardwareManager
    {
        public static ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.HardwareManager Instance { get; set; } = new HardwareManager();

        public ZenrarenDatabaseEntityFunction.base_hardware_equip_info GetEquipModelByIp(string ipAddress)
        {
            return Db.First<ZenrarenDatabaseEntityFunction.base_hardware_equip_info>(
                "SELECT * FROM base_hardware_equip_info WHERE v_ip_address = @ipAddress ORDER BY pk LIMIT 1", new { ipAddress });
        }
    }

    public class RoomInfoManager
    {
        private const string SelectRooms = "SELECT * FROM base_room_Info ORDER BY pk";

        public RoomInfoManager() { }

        public ZenrarenDatabaseEntityFunction.base_room_Info getCzzlLbModelByNo(string roomNo)
        {
            return Db.First<ZenrarenDatabaseEntityFunction.base_room_Info>("SELECT * FROM base_room_Info WHERE v_room_no = @roomNo ORDER BY pk LIMIT 1", new { roomNo });
        }

        public ZenrarenDatabaseEntityFunction.base_room_Info getCzzlLbModelByDDNo(string orderNo)
        {
            return Db.First<ZenrarenDatabaseEntityFunction.base_room_Info>("SELECT * FROM base_room_Info WHERE v_dd_no = @orderNo ORDER BY pk LIMIT 1", new { orderNo });
        }
        public static ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.RoomInfoManager Instance { get; set; } = new RoomInfoManager();

        public List<ZenrarenDatabaseEntityFunction.base_room_Info> GetAllRoomInfoFromDatabase()
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.base_room_Info>(SelectRooms);
        }

        public ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.RoomInfoManager_GetRoomAreaModel_Result GetRoomAreaModel(int pk)
        {
            return Db.First<RoomInfoManager_GetRoomAreaModel_Result>("SELECT pk FROM base_room_area WHERE pk = @pk", new { pk });
        }

        /// <summary>All rooms, ordered by their status.</summary>
        public List<ZenrarenDatabaseEntityFunction.base_room_Info> GetRoomInfoListByStatus()
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.base_room_Info>("SELECT * FROM base_room_Info ORDER BY i_status, pk");
        }

        public ZenrarenDatabaseEntityFunction.base_room_Info GetRoomInfoModel(int pk)
        {
            return Db.First<ZenrarenDatabaseEntityFunction.base_room_Info>("SELECT * FROM base_room_Info WHERE pk = @pk", new { pk });
        }

        public List<ZenrarenDatabaseEntityFunction.base_room_Info> GetRoomInfoModelList()
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.base_room_Info>(SelectRooms);
        }

        public static System.Collections.Generic.List<ZenrarenDatabaseEntityFunction.base_room_Info> GetRoomInfoModelList(int staticCallForm = 0)
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.base_room_Info>(SelectRooms);
        }

        public object GetRoomStateName(object p0) { throw new NotImplementedException("RoomInfoManager.GetRoomStateName (room state names of the host; reached by no operation)"); }

        public List<ZenrarenDatabaseEntityFunction.base_room_type> GetRoomTypeModelList()
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.base_room_type>("SELECT * FROM base_room_type ORDER BY pk");
        }
    }

    public class RoomInfoManager_GetRoomAreaModel_Result
    {
        public object pk { get; set; }
    }
}
