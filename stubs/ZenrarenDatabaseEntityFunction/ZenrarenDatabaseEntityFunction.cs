// Stand-in for the maker's ZenrarenDatabaseEntityFunction entities: one class per MariaDB table (stubs/schema.sql), columns as properties.
using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenDatabaseEntityFunction
{
    public class BaseSettingDataOption
    {
        public enum EBusinessItemType
        {
            ZENRARENMerchItemType, ZENRARENZhongClassItemType
        }
    }

    public enum RoomStatus
    {
        Havein
    }

    public static class SQLITEPARAMETERS
    {
        public const string AgentTelphone = "AgentTelphone";
        public const string ContactMobileNumber = "ContactMobileNumber";
        public const string IsMobileLogin = "IsMobileLogin";
        public const string ShopCity = "ShopCity";
        public const string ShopCounty = "ShopCounty";
        public const string ShopDetailsAddress = "ShopDetailsAddress";
        public const string ShopId = "ShopId";
        public const string ShopName = "ShopName";
        public const string ShopProvince = "ShopProvince";
        public const string ShopRemark = "ShopRemark";
        public const string ShopStatus = "ShopStatus";
        public const string ShopVersions = "ShopVersions";
    }

    public static class ZenrarenOledbConnectionHelper
    {
        public static object OledbConnectionStr { get; set; }
    }

    public class base_bzq_info
    {
        public int pk { get; set; }
        public string Bzqmac { get; set; }
        public string fjbh { get; set; }
        public string v_id { get; set; }
        public string v_ip_address { get; set; }
    }

    public class base_bzq_parameter_setting
    {
        public string v_id { get; set; }
        public string v_name { get; set; }
        public string value { get; set; }
    }

    public class base_department_info
    {
        public string Emp_state { get; set; }
        public string ID { get; set; }
        public string Post_name { get; set; }
        public string v_name { get; set; }
        public string v_no { get; set; }
    }

    public class base_goods_info
    {
        public int? i_id { get; set; }
        public int? i_sort { get; set; }
        public int i_synchronous_bzq { get; set; }
        public int? i_type_id { get; set; }
        public string s_goods_name { get; set; }
    }

    public class base_goods_type
    {
        public int? i_id { get; set; }
        public int? i_sort { get; set; }
        public string s_type_name { get; set; }
        public string v_name { get; set; }
        public string v_no { get; set; }
    }

    public class base_hand_info
    {
        public int pk { get; set; }
        public string v_no { get; set; }
        public string v_dd_no { get; set; }
        public int? i_room_area_pk { get; set; }
    }

    public class base_hand_type_parameter
    {
        public int? i_printer_amount { get; set; }
        public int i_printer_selsect_page { get; set; }
        public int? i_printer_type { get; set; }
        public string v_printer_name { get; set; }
    }

    public class base_hardware_equip_info
    {
        public string v_application_type { get; set; }
    }

    public class base_room_Info
    {
        public string csh { get; set; }
        public string D8 { get; set; }
        public int? i_czqy_pk { get; set; }
        public int i_status { get; set; }
        public int pk { get; set; }
        public ZenrarenDatabaseEntityFunction.bill_prestore_item Prestore_Item { get; set; }
        public string Roomsubstatus { get; set; }
        public string v_dd_no { get; set; }
        public string v_name { get; set; }
        public string v_no { get; set; }
        public string v_room_no { get; set; }
    }

    public class base_room_type
    {
        public string ID { get; set; }
        public string room_type { get; set; }
        public string v_name { get; set; }
        public string v_no { get; set; }
    }

    public class base_server_item_info
    {
        public int? i_id { get; set; }
        public int? i_sort { get; set; }
        public int i_synchronous_bzq { get; set; }
        public int? i_type_id { get; set; }
        public int? i_work_role { get; set; }
        public int pk { get; set; }
        public string s_name { get; set; }
        public string v_name { get; set; }
        public string v_no { get; set; }
    }

    public class base_server_work
    {
        public base_server_work() { }
        public int pk { get; set; }
        public int? i_server_pk { get; set; }
        public DateTime t_create { get; set; }
        public string v_server_name { get; set; }
        public string v_staffno_list_last { get; set; }
        public string v_staffno_list_old { get; set; }
    }

    public class base_server_work_role
    {
        public int i_enable_clockin { get; set; }
        public int i_roster_type { get; set; }
        public int pk { get; set; }
        public string v_nmae { get; set; }
    }

    public class base_server_work_user
    {
        public int i_staff { get; set; }
    }

    public class base_user_account
    {
        public int pk { get; set; }
        public string v_name { get; set; }
    }

    public class bill_order_data
    {
        public int? i_hand_pk { get; set; }
        public int? i_room_pk { get; set; }
        public string v_hand_no { get; set; }
        public string v_mark { get; set; }
        public string v_no { get; set; }
        public string v_room_name { get; set; }
        public string v_room_no { get; set; }
    }

    public class bill_prestore_item
    {
        public decimal? f_amount { get; set; }
        public decimal? f_total_money { get; set; }
        public int i_end_guest_id { get; set; }
        public int i_item_classify { get; set; }
        public string i_item_list_type { get; set; }
        public int? i_item_pk { get; set; }
        public int i_status { get; set; }
        public string key_staff_no { get; set; }
        public DateTime? t_place_order_time { get; set; }
        public string v_addbell_clock_name { get; set; }
        public string v_addbell_clock_no { get; set; }
        public string v_bills_no { get; set; }
        public string v_call_clock_name { get; set; }
        public string v_call_clock_no { get; set; }
        public string v_item_name { get; set; }
        public string v_item_type_no { get; set; }
        public string v_no_specify_guest_name { get; set; }
        public string v_no_specify_guest_no { get; set; }
        public string v_operator_name { get; set; }
        public string v_overtime_name { get; set; }
        public string v_overtime_no { get; set; }
        public string v_room_name { get; set; }
        public string v_room_no { get; set; }
        public string v_salesman_name { get; set; }
        public string v_salesman_no { get; set; }
        public string v_select_clock_name { get; set; }
        public string v_select_clock_no { get; set; }
        public string v_sp_no { get; set; }
        public string v_specify_guest_name { get; set; }
        public string v_specify_guest_no { get; set; }
        public string v_waiter_status { get; set; }
    }

    public class emp_commission_record
    {
        public int? i_goods_pk { get; set; }
        public int? i_staff_pk { get; set; }
        public string v_staff_name { get; set; }
        public string v_staff_no { get; set; }
    }

    public class emp_staff_info
    {
        public bool b_pic_allow_flag { get; set; }
        public bool b_video_allow_flag { get; set; }
        public string dec_staff_no { get; set; }
        public string emp_name { get; set; }
        public string emp_no { get; set; }
        public int i_gender { get; set; }
        public int? i_serve_state { get; set; }
        public int i_status { get; set; }
        public string key_staff_no { get; set; }
        public int pk { get; set; }
        public string v_name { get; set; }
        public string v_no { get; set; }
        public string v_prestore_item_key { get; set; }
    }

    public class sys_comp_info
    {
        public string v_company { get; set; }
        public string v_company_address { get; set; }
        public string v_company_tel { get; set; }
    }

    public class sys_connection
    {
        public int pk { get; set; }
        public DateTime? t_create { get; set; }
        public string v_db_version { get; set; }
    }

    public class sys_shop_reg_info
    {
        public int pk { get; set; }
        public string Shop_Id { get; set; }
        public string ShopId { get; set; }
        public string v_enterprise_id { get; set; }
        public string v_reg_code { get; set; }
        public string v_shop_address { get; set; }
        public string v_shop_name { get; set; }
        public string v_shop_no { get; set; }
        public string v_shop_telphone { get; set; }
    }
}
