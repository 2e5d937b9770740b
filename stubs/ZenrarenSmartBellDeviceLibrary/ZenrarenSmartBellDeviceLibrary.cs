using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenSmartBellDeviceLibrary
{
    public static class BellEquDataHelper
    {
        public static List<ZenrarenSmartBellDeviceLibrary.Equ> BellEquList { get; set; }
    }

    public class Config
    {
        public ZenrarenSmartBellDeviceLibrary.Group[] IF8DlDictionaryDepartment { get; set; }
        public ZenrarenSmartBellDeviceLibrary.Group[] IF8DlDictionaryGoods { get; set; }
        public ZenrarenSmartBellDeviceLibrary.Group[] IF8DlJishiType { get; set; }
        public List<ZenrarenSmartBellDeviceLibrary.MainGroup> IF8DlMoshis { get; set; }
        public string IF8DlPoposal { get; set; }
        public ZenrarenSmartBellDeviceLibrary.Group[] IF8DlRoomName { get; set; }
        public ZenrarenSmartBellDeviceLibrary.Group[] IF8DlRoomType { get; set; }
        public List<ZenrarenSmartBellDeviceLibrary.MainGroup> IF8DlShangPins { get; set; }
        public string IF8DlWelcom { get; set; }
    }

    public class Equ
    {
        public Equ() { }
        public string Ipaddr { get; set; }
        public DateTime LastOnlineTime { get; set; }
        public string m_strEquIP { get; set; }
        public static explicit operator Equ(ZenrarenDatabaseEntityFunction.base_bzq_info info) { throw new NotImplementedException("Equ.explicit operator"); }
        public int getid() { throw new NotImplementedException("Equ.getid"); }
        public object GetIpv4Address() { throw new NotImplementedException("Equ.GetIpv4Address"); }
        public void SetDateTime(DateTime p0) { throw new NotImplementedException("Equ.SetDateTime"); }
        public void setid(object p0) { throw new NotImplementedException("Equ.setid"); }
        public void setipv4Address(object p0) { throw new NotImplementedException("Equ.setipv4Address"); }
        public void setLocalPort(object p0) { throw new NotImplementedException("Equ.setLocalPort"); }
        public void setstate(uint p0) { throw new NotImplementedException("Equ.setstate"); }
    }

    public class Equs
    {
        public Equs() { }
        public ZenrarenSmartBellDeviceLibrary.Config Config { get; set; }
        public ZenrarenSmartBellDeviceLibrary.Config Configdata;
        public ZenrarenSmartBellDeviceLibrary.Equs_Data_Result Data { get; set; }
        public ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManufacturerEnum DeviceManufacturerType { get; set; }
        public System.Collections.IList EquList { get; set; }
        public ZenrarenSmartBellDeviceLibrary.IF8Config IF8Config;
        public object m_dLastRevUpdateTime { get; set; }
        public uint m_nEquType { get; set; }
        public string m_strEquIP { get; set; }
        public Action<string> message_callback;
        public ZenrarenSmartBellDeviceLibrary.TaskList Task { get; set; }
        public int Taskcount { get; set; }
        public ZenrarenSmartBellDeviceLibrary.TaskList TaskList { get; set; }
        public bool TaskTreadContonl { get; set; }
        public int TotalTaskCount { get; set; }
        public void BoardCast(TzxSmartBellDeviceLibrary.TaskList p0) { throw new NotImplementedException("Equs.BoardCast"); }
        public void DlData() { throw new NotImplementedException("Equs.DlData"); }
        public object GetIpv4Address() { throw new NotImplementedException("Equs.GetIpv4Address"); }
        public int ok_nrDev() { throw new NotImplementedException("Equs.ok_nrDev"); }
        public void SetConfig(TzxSmartBellDeviceLibrary.Config p0) { throw new NotImplementedException("Equs.SetConfig"); }
        public void SetLogState(bool p0) { throw new NotImplementedException("Equs.SetLogState"); }
        public int sum_nrDev() { throw new NotImplementedException("Equs.sum_nrDev"); }
        public class ProgressInfo
        {
            public ProgressInfo() { }
            public object dLastRevUpdateTime { get; set; }
            public uint nEquType { get; set; }
            public int nTaskCount { get; set; }
            public int nTotalTaskCount { get; set; }
            public string strEquIP { get; set; }
            public string strErrorInfo { get; set; }
        }
    }

    public class Equs_Data_Result
    {
        public void SetGroups(ZenrarenSmartBellDeviceLibrary.Group[] p0) { throw new NotImplementedException("Equs_Data_Result.SetGroups"); }
        public void SetITypes(ZenrarenSmartBellDeviceLibrary.Group[] p0) { throw new NotImplementedException("Equs_Data_Result.SetITypes"); }
        public void SetRoomTypes(ZenrarenSmartBellDeviceLibrary.Group[] p0) { throw new NotImplementedException("Equs_Data_Result.SetRoomTypes"); }
    }

    public class Group
    {
        public Group() { }
        public string ID { get; set; }
        public string Name { get; set; }
    }

    public class IF8Config
    {
        public int Ang_width { get; set; }
        public object AppointmentClockSeller { get; set; }
        public object Attendance { get; set; }
        public string Attendance_pic { get; set; }
        public string Back_color { get; set; }
        public int BackgroundPicTopX { get; set; }
        public object Beauty { get; set; }
        public string Bell_time_font_size { get; set; }
        public int BottomImageHeight { get; set; }
        public string BottomPic { get; set; }
        public string ButtonWidth { get; set; }
        public object Call_zhong_sp { get; set; }
        public object CallZhongSP { get; set; }
        public object Cancel_book_ji_shi_sp { get; set; }
        public object CancelBookClock { get; set; }
        public object Change_mode_sp { get; set; }
        public object Change_room_sp { get; set; }
        public object Check_bill_sp { get; set; }
        public object Check_order_shang_pin { get; set; }
        public object Check_yi_pai_ji_shi_sp { get; set; }
        public object Check_yi_yu_yue_ji_shi_sp { get; set; }
        public object CheckBillSp { get; set; }
        public object CheckOrderSP { get; set; }
        public object Checkout { get; set; }
        public object CheckoutGoods { get; set; }
        public object CheckoutRoom { get; set; }
        public string Clock_color { get; set; }
        public object ClockBattery { get; set; }
        public object ClockEvaute { get; set; }
        public int Col_11_size { get; set; }
        public int Col_11_weight { get; set; }
        public int Col_12_size { get; set; }
        public int Col_12_weight { get; set; }
        public int Col_13_size { get; set; }
        public int Col_13_weight { get; set; }
        public int Col_14_size { get; set; }
        public int Col_14_weight { get; set; }
        public string Color_order_font { get; set; }
        public string Color_order_from { get; set; }
        public string Color_order_to { get; set; }
        public int CrossScreenTopX { get; set; }
        public string CustomIF8DlProposal_backcolor { get; set; }
        public string CustomIF8DlProposal_forecolor { get; set; }
        public int CustomIF8DlProposal_height { get; set; }
        public int CustomIF8DlProposal_left { get; set; }
        public int CustomIF8DlProposal_size { get; set; }
        public int CustomIF8DlProposal_top { get; set; }
        public int CustomIF8DlProposal_weight { get; set; }
        public int CustomIF8DlProposal_width { get; set; }
        public string CustomWord { get; set; }
        public object Dian_zhong_sp { get; set; }
        public object DispatchIn { get; set; }
        public object Dispatchin { get; set; }
        public object Dispatching { get; set; }
        public object DisuseClockSeller { get; set; }
        public int EquipmentNo { get; set; }
        public List<ZenrarenSmartBellDeviceLibrary.Equ> Equs { get; set; }
        public string Font_color { get; set; }
        public string FontColor { get; set; }
        public string Footer_color { get; set; }
        public object Free_jiu_shui_sp { get; set; }
        public object Free_shang_pin { get; set; }
        public object FreeGoods { get; set; }
        public object FreeWaterSeller { get; set; }
        public object FreeWord { get; set; }
        public string FreeWordBackColor { get; set; }
        public string FreeWordbuttonBackColor { get; set; }
        public string FreeWordFontColor { get; set; }
        public string FreeWordFontSize { get; set; }
        public int FreeWordHeight { get; set; }
        public double FreeWordleft { get; set; }
        public int FreeWordTabItem1HeadHeight { get; set; }
        public int FreeWordTabItem2HeadHeight { get; set; }
        public int FreeWordtop { get; set; }
        public int FreeWordWidth { get; set; }
        public object Frontier { get; set; }
        public bool Fwkz { get; set; }
        public string HardWareContact { get; set; }
        public string Header_color { get; set; }
        public object Home_screen { get; set; }
        public int HomeButtonWidth { get; set; }
        public object HomeScreen { get; set; }
        public bool HYCXXYMM { get; set; }
        public bool HYMDXYMM { get; set; }
        public string IF8DlProposal_backcolor { get; set; }
        public string IF8DlProposal_forecolor { get; set; }
        public int IF8DlProposal_height { get; set; }
        public int IF8DlProposal_left { get; set; }
        public int IF8DlProposal_size { get; set; }
        public int IF8DlProposal_top { get; set; }
        public int IF8DlProposal_weight { get; set; }
        public int IF8DlProposal_width { get; set; }
        public string IF8DlWelcom_backcolor { get; set; }
        public string IF8DlWelcom_company_name { get; set; }
        public int IF8DlWelcom_company_size { get; set; }
        public string IF8DlWelcom_forecolor { get; set; }
        public int IF8DlWelcom_height { get; set; }
        public int IF8DlWelcom_left { get; set; }
        public int IF8DlWelcom_top { get; set; }
        public int IF8DlWelcom_weight { get; set; }
        public int IF8DlWelcom_welcome_size { get; set; }
        public int IF8DlWelcom_width { get; set; }
        public string Img_log { get; set; }
        public object IN_CHANGE { get; set; }
        public object IN_CHANGEROOM { get; set; }
        public string IPAddress { get; set; }
        public ZenrarenSmartBellDeviceLibrary.Group[] ItemGroups { get; set; }
        public ZenrarenSmartBellDeviceLibrary.SubGroup[] ItemSubGroup { get; set; }
        public object JI_SHI_FAN_TAN { get; set; }
        public object Ji_shi_ping_jia { get; set; }
        public object Jia_zhong_sp { get; set; }
        public object JiazhongSp { get; set; }
        public object Kai_fang_sp { get; set; }
        public object Kao_qin { get; set; }
        public bool Krsp { get; set; }
        public int ListCount { get; set; }
        public int ListHeight { get; set; }
        public int MainClockCSize { get; set; }
        public string MainClockCText { get; set; }
        public int MainClockCWidth { get; set; }
        public int MainClockCWieght { get; set; }
        public int MainClockEHeight { get; set; }
        public int MainClockELeft { get; set; }
        public int MainClockESize { get; set; }
        public string MainClockEText { get; set; }
        public int MainClockEWidth { get; set; }
        public int MainClockEWieght { get; set; }
        public int MainClockGap { get; set; }
        public int MainClockHeight { get; set; }
        public int MainClockMinSize { get; set; }
        public int MainClockMinWieght { get; set; }
        public int MainClockWidth { get; set; }
        public int MainClockX { get; set; }
        public int MainClockY { get; set; }
        public string moving_back_color { get; set; }
        public string moving_from_color { get; set; }
        public int moving_height { get; set; }
        public int moving_left { get; set; }
        public int moving_size { get; set; }
        public int Moving_Time { get; set; }
        public string moving_to_color { get; set; }
        public int moving_top { get; set; }
        public int moving_weight { get; set; }
        public int moving_width { get; set; }
        public bool MRJM { get; set; }
        public string Notice_Font_Color { get; set; }
        public int Notice_Font_Size { get; set; }
        public string Notice_Font_Weight { get; set; }
        public object Notify_checkout_sp { get; set; }
        public object Notify_vip_checkout_sp { get; set; }
        public object NotifyCheckoutSp { get; set; }
        public object NotifyVipCheckoutSp { get; set; }
        public object OpenGoods { get; set; }
        public object OrderTrust { get; set; }
        public int PageCount { get; set; }
        public object Pai_zhong_sp { get; set; }
        public bool QXPGXYBZK { get; set; }
        public string Recommend { get; set; }
        public string Run_color { get; set; }
        public object Sale { get; set; }
        public object Sale_sp { get; set; }
        public string SearchHotRecommend { get; set; }
        public int Sec_clock_evaute_font_height { get; set; }
        public int Sec_clock_evaute_font_left { get; set; }
        public int Sec_clock_evaute_font_size { get; set; }
        public int Sec_clock_evaute_font_top { get; set; }
        public int Sec_clock_evaute_font_weight { get; set; }
        public int Sec_clock_evaute_font_width { get; set; }
        public int Sec_MainMenu_Top { get; set; }
        public bool SelectBellType { get; set; }
        public bool SelectServertItem { get; set; }
        public int SelfServiceFontHeight { get; set; }
        public int SelfServiceFontSize { get; set; }
        public string SelfServiceFontWidth { get; set; }
        public int SelfServiceFontWieght { get; set; }
        public double SelfServicePicLeft { get; set; }
        public int SelfServicePicTop { get; set; }
        public string Server_item_back_color { get; set; }
        public string Server_item_color { get; set; }
        public object Set_che_zhong { get; set; }
        public object Set_che_zhong_sp { get; set; }
        public bool SFJY { get; set; }
        public object Shang_zhong_sp { get; set; }
        public object Shortcur { get; set; }
        public object Shortcur_sp { get; set; }
        public object ShortCut { get; set; }
        public bool Spkz { get; set; }
        public int Start_img_del_id { get; set; }
        public string Start_pic { get; set; }
        public int SubClock1_time_size { get; set; }
        public int SubClock1_time_weight { get; set; }
        public int SubClock1Height { get; set; }
        public int SubClock1LeftX { get; set; }
        public int SubClock1RightX { get; set; }
        public int SubClock1TopY { get; set; }
        public bool Szfs { get; set; }
        public string Telegraph_bg_pic { get; set; }
        public int Telegraph_changeinterval { get; set; }
        public string Telegraph_Font_Color { get; set; }
        public int Telegraph_Font_Size { get; set; }
        public int Telegraph_Font_Weight { get; set; }
        public int Thr_clock_evaute_begin_height { get; set; }
        public int Thr_clock_evaute_begin_left { get; set; }
        public int Thr_clock_evaute_begin_size { get; set; }
        public int Thr_clock_evaute_begin_top { get; set; }
        public int Thr_clock_evaute_begin_weight { get; set; }
        public int Thr_clock_evaute_begin_width { get; set; }
        public int Thr_clock_evaute_end_height { get; set; }
        public int Thr_clock_evaute_end_left { get; set; }
        public int Thr_clock_evaute_end_size { get; set; }
        public int Thr_clock_evaute_end_top { get; set; }
        public int Thr_clock_evaute_end_weight { get; set; }
        public int Thr_clock_evaute_end_width { get; set; }
        public object Tis { get; set; }
        public object Tis_sp { get; set; }
        public object Transit { get; set; }
        public object Tui_room_sp { get; set; }
        public object Tui_shang_pin_sp { get; set; }
        public ZenrarenSmartBellDeviceLibrary.Station[] VechileStationList { get; set; }
        public int Wanghao_Left { get; set; }
        public int Wanghao_Top { get; set; }
        public int Wel_busker_font_size { get; set; }
        public int Wel_welcome_font_size { get; set; }
        public string Welcome { get; set; }
        public int WorkSpaceReConnect_Interval { get; set; }
        public object Xuan_mei { get; set; }
        public object Xuan_zhong_sp { get; set; }
    }

    public class MainGroup
    {
        public MainGroup() { }
        public int? Id { get; set; }
        public string Name { get; set; }
        public List<ZenrarenSmartBellDeviceLibrary.SubGroup> SubGroups { get; set; }
    }

    public class Station
    {
        public Station() { }
        public string id { get; set; }
        public string Name { get; set; }
    }

    public class SubGroup
    {
        public SubGroup() { }
        public int? Id { get; set; }
        public string ID { get; set; }
        public string Name { get; set; }
    }

    public class TaskList
    {
        public TaskList() { }
        public bool bIF8DLJiShiType { get; set; }
        public bool bIF8DLMoShiMain { get; set; }
        public bool bIF8DLMoShiSub { get; set; }
        public bool bIF8DLRoomName { get; set; }
        public bool bIF8DLShangPinMain { get; set; }
        public bool bIF8DLShangPinSub { get; set; }
        public void Clear() { throw new NotImplementedException("TaskList.Clear"); }
        public void Reset() { throw new NotImplementedException("TaskList.Reset"); }
    }

    public static class ZENRARENBellDeviceManager
    {
        public static readonly object lockHelper;
        public static List<ZenrarenSmartBellDeviceLibrary.Equs> lstEqusInfo { get; set; }
        public static uint ZENRAREN_BELL_SUCCESS { get; set; }
        public static uint GetBellTypeModel(uint p0, out string p1, out uint p2) { p1 = default; p2 = default; throw new NotImplementedException("ZENRARENBellDeviceManager.GetBellTypeModel"); }
        public static string GetBellTypeModel(uint p0, string p1) { throw new NotImplementedException("ZENRARENBellDeviceManager.GetBellTypeModel"); }
        public static string GetDeviceErrorInfo(uint p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.GetDeviceErrorInfo"); }
        public static void InitBellDevice(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManufacturerEnum p0, int p1, object p2) { throw new NotImplementedException("ZENRARENBellDeviceManager.InitBellDevice"); }
        public static void SendSoundMsg(string p0, int p1, string p2, int p3) { throw new NotImplementedException("ZENRARENBellDeviceManager.SendSoundMsg"); }
        public static bool SendSoundMsg(string p0, int p1, string p2) { throw new NotImplementedException("ZENRARENBellDeviceManager.SendSoundMsg"); }
        public static bool SendTextMsg(string p0, int p1, string p2, int p3) { throw new NotImplementedException("ZENRARENBellDeviceManager.SendTextMsg"); }
        public static bool SendTextMsg(string p0, int p1, string p2) { throw new NotImplementedException("ZENRARENBellDeviceManager.SendTextMsg"); }
        public static void SetBellDeviceBackGoodsDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceBackGoodsDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceBackGoodsDelegate"); }
        public static void SetBellDeviceBackRoomDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceBackRoomDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceBackRoomDelegate"); }
        public static void SetBellDeviceBackTechnicianDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceBackTechnicianDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceBackTechnicianDelegate"); }
        public static void SetBellDeviceChangeModeDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceChangeModeDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceChangeModeDelegate"); }
        public static void SetBellDeviceChangeRoomDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceChangeRoomDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceChangeRoomDelegate"); }
        public static void SetBellDeviceChangeTechnicianDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceChangeTechnicianDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceChangeTechnicianDelegate"); }
        public static void SetBellDeviceCleanDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceCleanDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceCleanDelegate"); }
        public static void SetBellDeviceDispatchingDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceDispatchingDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceDispatchingDelegate"); }
        public static void SetBellDeviceDownBellDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceDownBellDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceDownBellDelegate"); }
        public static void SetBellDeviceGoodsBillDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceGoodsBillDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceGoodsBillDelegate"); }
        public static void SetBellDeviceOpenRoomDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceOpenRoomDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceOpenRoomDelegate"); }
        public static void SetBellDeviceOperationClockDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceOperationClockDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceOperationClockDelegate"); }
        public static void SetBellDevicePayBillNotificationDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDevicePayBillNotificationDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDevicePayBillNotificationDelegate"); }
        public static void SetBellDeviceQueryCardTypeInfoDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceQueryCardTypeInfoDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceQueryCardTypeInfoDelegate"); }
        public static void SetBellDeviceQueryComingSoonDownBellDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceQueryComingSoonDownBellDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceQueryComingSoonDownBellDelegate"); }
        public static void SetBellDeviceQueryConsumptionDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceQueryConsumptionDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceQueryConsumptionDelegate"); }
        public static void SetBellDeviceQueryDispatchedTechDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceQueryDispatchedTechDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceQueryDispatchedTechDelegate"); }
        public static void SetBellDeviceQueryGoodsDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceQueryGoodsDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceQueryGoodsDelegate"); }
        public static void SetBellDeviceQueryReservationTechDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceQueryReservationTechDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceQueryReservationTechDelegate"); }
        public static void SetBellDeviceQueryRoomStatusDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceQueryRoomStatusDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceQueryRoomStatusDelegate"); }
        public static void SetBellDeviceQueryShoupaiGroupDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceQueryShoupaiGroupDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceQueryShoupaiGroupDelegate"); }
        public static void SetBellDeviceQueryUpperBellDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceQueryUpperBellDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceQueryUpperBellDelegate"); }
        public static void SetBellDeviceQueryVIPInfoDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceQueryVIPInfoDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceQueryVIPInfoDelegate"); }
        public static void SetBellDeviceServiceCallDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceServiceCallDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceServiceCallDelegate"); }
        public static void SetBellDeviceTechnicianStatusDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceTechnicianStatusDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceTechnicianStatusDelegate"); }
        public static void SetBellDeviceToCallDeviceDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceToCallDeviceDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceToCallDeviceDelegate"); }
        public static void SetBellDeviceUpdateTimeDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellDeviceUpdateTimeDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellDeviceUpdateTimeDelegate"); }
        public static void SetBellFirstTechDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellFirstTechDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellFirstTechDelegate"); }
        public static void SetBellFloorDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellFloorDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellFloorDelegate"); }
        public static void SetBellFunctionDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellFunctionDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellFunctionDelegate"); }
        public static void SetBellMainScreenDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellMainScreenDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellMainScreenDelegate"); }
        public static void SetBellMessageDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellMessageDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellMessageDelegate"); }
        public static void SetBellRoomManagerDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellRoomManagerDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellRoomManagerDelegate"); }
        public static void SetBellSortTechDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.BellSortTechDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetBellSortTechDelegate"); }
        public static void SetDeviceStartStatusDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.DeviceStartStatusDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetDeviceStartStatusDelegate"); }
        public static void SetDownloadDataBellDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager.DownloadDataBellDelegate p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetDownloadDataBellDelegate"); }
        public static void SetJXDBellMsgMode(bool p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.SetJXDBellMsgMode"); }
        public static void UnInitBellDevice(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManufacturerEnum p0) { throw new NotImplementedException("ZENRARENBellDeviceManager.UnInitBellDevice"); }
        public delegate int BellDeviceBackGoodsDelegate(object e);
        public delegate int BellDeviceBackRoomDelegate(object e, out string o);
        public delegate int BellDeviceBackTechnicianDelegate(object e);
        public delegate int BellDeviceChangeModeDelegate(object e);
        public delegate int BellDeviceChangeRoomDelegate(object e, object targetRoomNumber, object targetCard, object strModelNo);
        public delegate int BellDeviceChangeTechnicianDelegate(object e);
        public delegate int BellDeviceCleanDelegate(object e);
        public delegate int BellDeviceDispatchingDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENDispatchingTechnicianTypeEnum e, object o, out bool hasDown, out string error);
        public delegate int BellDeviceDownBellDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENClockTypeEnum e, object eventArgs, out string DeviceSession, out string errot, out string o);
        public delegate int BellDeviceGoodsBillDelegate(object e, out string o);
        public delegate int BellDeviceOpenRoomDelegate(object e, out string o);
        public delegate int BellDeviceOperationClockDelegate(ZenrarenSmartBellDeviceLibrary.ZENRARENClockTypeEnum e, object eventArgs, out string DeviceSession, out string errot);
        public delegate int BellDevicePayBillNotificationDelegate(object e, ref string o);
        public delegate int BellDeviceQueryCardTypeInfoDelegate(object e, ref string cardType);
        public delegate int BellDeviceQueryComingSoonDownBellDelegate(object e, out string o);
        public delegate int BellDeviceQueryConsumptionDelegate(object e, ref string o);
        public delegate int BellDeviceQueryDispatchedTechDelegate(object e, out List<ZenrarenSmartBellDeviceLibrary.DelegateModel.TechnicianInfoResult> info);
        public delegate int BellDeviceQueryGoodsDelegate(object e, out List<ZenrarenSmartBellDeviceLibrary.Model.GoodsInfo> o);
        public delegate int BellDeviceQueryReservationTechDelegate(object e, out List<ZenrarenSmartBellDeviceLibrary.DelegateModel.TechnicianInfoResult> info);
        public delegate int BellDeviceQueryRoomStatusDelegate(out List<byte> e);
        public delegate int BellDeviceQueryShoupaiGroupDelegate(object e, out List<ZenrarenSmartBellDeviceLibrary.DelegateModel.ShouPaiInfo> o);
        public delegate int BellDeviceQueryUpperBellDelegate(object e, out string lastTechnician);
        public delegate int BellDeviceQueryVIPInfoDelegate(object e, ref string o);
        public delegate int BellDeviceServiceCallDelegate(object e);
        public delegate int BellDeviceTechnicianStatusDelegate(object e, out int liveTime, out string Room);
        public delegate int BellDeviceToCallDeviceDelegate(object e, ref string o);
        public delegate int BellDeviceUpdateTimeDelegate(ZenrarenSmartBellDeviceLibrary.DelegateModel.BellDeviceInfo bellDeviceInfo);
        public delegate int BellFirstTechDelegate(object e, out string returnString);
        public delegate int BellFloorDelegate(object e, out bool status, out string deviceSession);
        public delegate int BellFunctionDelegate(object e, out bool status, out string deviceSession);
        public delegate int BellMainScreenDelegate(object e, out int liveTime, out string deviceSession);
        public delegate int BellMessageDelegate(object e, object s);
        public delegate int BellResetMsgDelegate(string deviceNo);
        public delegate int BellRoomManagerDelegate(object e, out bool status, out string deviceSession);
        public delegate int BellSortTechDelegate(object e, out string returnString);
        public delegate void DeviceStartStatusDelegate(bool e);
        public delegate int DownloadDataBellDelegate(object e, int r, object w);
        public class EmpInfo
        {
            public EmpInfo() { }
            public string strComment { get; set; }
            public string strSound { get; set; }
            public string strVoice { get; set; }
            public void TextToEmpInfo(ZenrarenDatabaseEntityFunction.emp_staff_info p0, ZenrarenDatabaseEntityFunction.bill_prestore_item p1) { throw new NotImplementedException("EmpInfo.TextToEmpInfo"); }
        }
    }

    public enum ZENRARENBellDeviceManufacturerEnum
    {
        All, Alvaria, JXD, JieXinDa, Xiangshan, ZENRAREN, Zkte, 井天下, 管理终端
    }

    public enum ZENRARENClockTypeEnum
    {
        Jiashang, TimeAddTech, Xiaquan
    }

    public enum ZENRARENDispatchingTechnicianTypeEnum
    {
        AppointTech, CancelTech, NextTech, RandomTech, ReservationTech
    }
}
