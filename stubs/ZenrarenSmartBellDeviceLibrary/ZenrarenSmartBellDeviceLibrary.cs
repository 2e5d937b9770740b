// Stand-in for the maker's ZenrarenSmartBellDeviceLibrary (bell / clock-controller devices): keeps the callbacks the
// service registers and what it pushes or sends to each device; a device answers as online only after it was made
// known through JieXinDaBellManager.JieXinDaBellManage.AddDeviceFromOnline(address).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ZenrarenSmartBellDeviceLibrary.JieXinDaDevice;
using BellPublicVariables = ZenrarenSmartBellDeviceLibrary.StaticVariables.PublicVariables;

namespace ZenrarenSmartBellDeviceLibrary
{
    public static class BellEquDataHelper
    {
        public static List<ZenrarenSmartBellDeviceLibrary.Equ> BellEquList { get; set; }
    }

    /// <summary>
    /// The data tables a download carries (or a device was sent).
    /// </summary>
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

    /// <summary>
    /// One bell device: its address and number, and what the service set on it.
    /// </summary>
    public class Equ
    {
        public Equ() { }
        public string Ipaddr { get; set; }
        public string m_strEquIP { get => Ipaddr; set => Ipaddr = value; }
        public int m_nEquNo { get; set; }
        public DateTime m_dLastRevUpdateTime { get; set; }
        public DateTime LastOnlineTime { get; set; }
        public int LocalPort { get; set; }
        public uint State { get; set; }
        /// <summary>Device configuration to go with the next download (null: none).</summary>
        public ZenrarenSmartBellDeviceLibrary.IF8Config IF8Config { get; set; }
        /// <summary>Last clock time sent to the device.</summary>
        public DateTime? DateTimeSent { get; private set; }

        public static explicit operator Equ(ZenrarenDatabaseEntityFunction.base_bzq_info info)
        {
            Equ equ = new Equ();
            equ.Ipaddr = info.v_ip_address;
            int number;
            int.TryParse(info.v_id, out number);
            equ.m_nEquNo = number;
            return equ;
        }

        public int getid() { return m_nEquNo; }
        public void setid(object id) { m_nEquNo = Convert.ToInt32(id); }
        public object GetIpv4Address()
        {
            IPAddress address;
            return IPAddress.TryParse(Ipaddr, out address) ? address : IPAddress.Any;
        }
        public void setipv4Address(object address) { Ipaddr = address?.ToString(); }
        public void setLocalPort(object port) { LocalPort = Convert.ToInt32(port); }
        public void setstate(uint state) { State = state; }
        public void SetDateTime(DateTime time) { DateTimeSent = time; }
    }

    /// <summary>
    /// A download session: the tables and tasks to send, the devices to send them to, and the progress of the last
    /// download. Download() keeps, per device number, what was sent (SentData).
    /// </summary>
    public class Equs
    {
        private TzxSmartBellDeviceLibrary.Config boardCastConfig;
        private TzxSmartBellDeviceLibrary.TaskList boardCastTasks;
        private IPAddress currentAddress = IPAddress.Any;
        private int totalDevices;
        private int doneDevices;
        private bool taskTreadContonl;

        public Equs()
        {
            Configdata = new Config();
            IF8Config = new IF8Config();
            TaskList = new TaskList();
            Data = new Equs_Data_Result(this);
            EquList = new List<Equ>();
        }

        /// <summary>What each device number was sent by downloads, kept for reading back.</summary>
        public static Dictionary<int, SentDeviceData> SentData { get; } = new Dictionary<int, SentDeviceData>();

        public ZenrarenSmartBellDeviceLibrary.Config Config { get => Configdata; set => Configdata = value; }
        public ZenrarenSmartBellDeviceLibrary.Config Configdata;
        public ZenrarenSmartBellDeviceLibrary.Equs_Data_Result Data { get; set; }
        public ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManufacturerEnum DeviceManufacturerType { get; set; }
        public System.Collections.IList EquList { get; set; }
        public ZenrarenSmartBellDeviceLibrary.IF8Config IF8Config;
        public object m_dLastRevUpdateTime { get; set; }
        public uint m_nEquType { get; set; }
        public string m_strEquIP { get; set; }
        public Action<string> message_callback;
        public ZenrarenSmartBellDeviceLibrary.TaskList Task { get => TaskList; set => TaskList = value; }
        public int Taskcount { get; set; }
        public ZenrarenSmartBellDeviceLibrary.TaskList TaskList { get; set; }
        public bool LogState { get; private set; }

        /// <summary>
        /// Set to true when the service prepares a new download: the last download no longer counts as completed.
        /// </summary>
        public bool TaskTreadContonl
        {
            get => taskTreadContonl;
            set
            {
                taskTreadContonl = value;
                if (value)
                {
                    BellPublicVariables.HasDownloadCompleted = false;
                }
            }
        }
        public int TotalTaskCount { get; set; }

        public void BoardCast(TzxSmartBellDeviceLibrary.TaskList tasks) { boardCastTasks = tasks; }
        public void SetConfig(TzxSmartBellDeviceLibrary.Config config) { boardCastConfig = config; }
        public void SetLogState(bool state) { LogState = state; }
        public object GetIpv4Address() { return currentAddress; }
        public int ok_nrDev() { return doneDevices; }
        public int sum_nrDev() { return totalDevices; }

        /// <summary>
        /// Sends the flagged tables, the broadcast and each device's own configuration to every device in EquList.
        /// What is sent is kept per device; a device counts as done only when it is online.
        /// </summary>
        public void DlData()
        {
            BellPublicVariables.IsDownloadIngData = true;
            BellPublicVariables.HasDownloadCompleted = false;
            List<Equ> equs = EquList.Cast<Equ>().ToList();
            totalDevices = equs.Count;
            TotalTaskCount = equs.Count;
            doneDevices = 0;
            Taskcount = 0;
            foreach (Equ equ in equs)
            {
                currentAddress = (IPAddress)equ.GetIpv4Address();
                SentDeviceData sent;
                lock (SentData)
                {
                    if (!SentData.TryGetValue(equ.getid(), out sent))
                    {
                        sent = new SentDeviceData();
                        SentData[equ.getid()] = sent;
                    }
                }
                sent.IPAddress = equ.Ipaddr;
                if (TaskList.bIF8DLMoShiMain || TaskList.bIF8DLMoShiSub)
                {
                    sent.Data.IF8DlMoshis = Configdata.IF8DlMoshis;
                }
                if (TaskList.bIF8DLShangPinMain || TaskList.bIF8DLShangPinSub)
                {
                    sent.Data.IF8DlShangPins = Configdata.IF8DlShangPins;
                }
                if (TaskList.bIF8DLRoomName)
                {
                    sent.Data.IF8DlRoomName = Configdata.IF8DlRoomName;
                    sent.Data.IF8DlRoomType = Configdata.IF8DlRoomType;
                }
                if (TaskList.bIF8DLJiShiType)
                {
                    sent.Data.IF8DlJishiType = Configdata.IF8DlJishiType;
                }
                if (boardCastTasks != null && boardCastTasks.bIF8DLWelcom)
                {
                    sent.Data.IF8DlWelcom = boardCastConfig?.BoardCast_uniondoorid;
                }
                if (boardCastTasks != null && boardCastTasks.bIF8DLPoPosal)
                {
                    sent.Data.IF8DlPoposal = boardCastConfig?.CartooonBoardCast_uniondoorid;
                }
                if (equ.IF8Config != null)
                {
                    sent.IF8Config = equ.IF8Config;
                }
                sent.DownloadCount++;
                if (BellDevices.IsOnline(equ.Ipaddr))
                {
                    doneDevices++;
                    Taskcount++;
                    Report("[" + equ.getid() + "]" + equ.Ipaddr + " downloaded;");
                }
                else
                {
                    Report("[" + equ.getid() + "]" + equ.Ipaddr + " no device;");
                }
            }
            TaskList.Clear();
            boardCastTasks = null;
            currentAddress = IPAddress.Any;
            BellPublicVariables.IsDownloadIngData = false;
            BellPublicVariables.HasDownloadCompleted = true;
        }

        /// <summary>
        /// Where download messages go: the session's message_callback.
        /// </summary>
        protected virtual Action<string> ReportCallback
        {
            get { return message_callback; }
        }

        /// <summary>
        /// Reports a download message to each subscription of ReportCallback, as a multicast callback does.
        /// </summary>
        private void Report(string message)
        {
            Action<string> callback = ReportCallback;
            if (callback == null)
            {
                return;
            }
            callback(message);
        }

        /// <summary>
        /// What one device was sent.
        /// </summary>
        public class SentDeviceData
        {
            public string IPAddress { get; set; }
            public Config Data { get; } = new Config();
            public IF8Config IF8Config { get; set; }
            public int DownloadCount { get; set; }
        }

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

    /// <summary>
    /// Sets the room, room type and staff tables of its download session.
    /// </summary>
    public class Equs_Data_Result
    {
        private readonly Equs owner;

        public Equs_Data_Result(Equs owner) { this.owner = owner; }
        public void SetGroups(ZenrarenSmartBellDeviceLibrary.Group[] groups) { owner.Configdata.IF8DlRoomName = groups; }
        public void SetITypes(ZenrarenSmartBellDeviceLibrary.Group[] groups) { owner.Configdata.IF8DlJishiType = groups; }
        public void SetRoomTypes(ZenrarenSmartBellDeviceLibrary.Group[] groups) { owner.Configdata.IF8DlRoomType = groups; }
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

    /// <summary>
    /// Which tables the next download carries.
    /// </summary>
    public class TaskList
    {
        public TaskList() { }
        public bool bIF8DLJiShiType { get; set; }
        public bool bIF8DLMoShiMain { get; set; }
        public bool bIF8DLMoShiSub { get; set; }
        public bool bIF8DLRoomName { get; set; }
        public bool bIF8DLShangPinMain { get; set; }
        public bool bIF8DLShangPinSub { get; set; }
        public void Clear()
        {
            bIF8DLJiShiType = false;
            bIF8DLMoShiMain = false;
            bIF8DLMoShiSub = false;
            bIF8DLRoomName = false;
            bIF8DLShangPinMain = false;
            bIF8DLShangPinSub = false;
        }
        public void Reset() { Clear(); }
    }

    /// <summary>
    /// Devices known to the library (made known by address), shared by the device stand-ins.
    /// </summary>
    internal static class BellDevices
    {
        internal static bool IsOnline(string address)
        {
            Dictionary<string, DateTime> online = JieXinDaBellManager.JieXinDaBellManage.OnlineDevicesDic;
            lock (online)
            {
                return address != null && online.ContainsKey(address);
            }
        }
    }

    /// <summary>
    /// A message the service sent to a device.
    /// </summary>
    public class SentMessage
    {
        public string IPAddress { get; set; }
        public int DeviceNo { get; set; }
        public string Content { get; set; }
        public bool IsSound { get; set; }
    }

    /// <summary>
    /// The bell library: started and stopped by the service, keeps each callback the service registers (a caller plays
    /// a device by invoking them) and the texts and sounds sent to devices.
    /// </summary>
    public static class ZENRARENBellDeviceManager
    {
        public static readonly object lockHelper = new object();
        public static List<ZenrarenSmartBellDeviceLibrary.Equs> lstEqusInfo { get; set; } = new List<Equs>();
        public static uint ZENRAREN_BELL_SUCCESS { get; set; } = 0;
        /// <summary>Error code for a device the library does not know.</summary>
        public const uint NoDevice = 1;

        public static bool IsInitialised { get; private set; }
        public static ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManufacturerEnum Manufacturer { get; private set; }
        public static int Port { get; private set; }
        public static object Context { get; private set; }
        public static bool JXDBellMsgMode { get; private set; }
        public static List<SentMessage> SentMessages { get; } = new List<SentMessage>();

        public static void InitBellDevice(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManufacturerEnum manufacturer, int port, object context)
        {
            Manufacturer = manufacturer;
            Port = port;
            Context = context;
            IsInitialised = true;
        }

        public static void UnInitBellDevice(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManufacturerEnum manufacturer)
        {
            IsInitialised = false;
        }

        public static void SetJXDBellMsgMode(bool dbMode) { JXDBellMsgMode = dbMode; }

        public static uint GetBellTypeModel(uint equType, out string ipAddress, out uint bellType)
        {
            ipAddress = "";
            bellType = 0;
            return NoDevice;
        }

        public static string GetBellTypeModel(uint equType, string cardNo) { return ""; }

        public static string GetDeviceErrorInfo(uint equType) { return IsInitialised ? "" : "not started"; }

        public static void SendSoundMsg(string ipAddress, int deviceNo, string content, int timeout) { Send(ipAddress, deviceNo, content, true); }
        public static bool SendSoundMsg(string ipAddress, int deviceNo, string content) { return Send(ipAddress, deviceNo, content, true); }
        public static bool SendTextMsg(string ipAddress, int deviceNo, string content, int timeout) { return Send(ipAddress, deviceNo, content, false); }
        public static bool SendTextMsg(string ipAddress, int deviceNo, string content) { return Send(ipAddress, deviceNo, content, false); }

        private static bool Send(string ipAddress, int deviceNo, string content, bool isSound)
        {
            lock (SentMessages)
            {
                SentMessages.Add(new SentMessage { IPAddress = ipAddress, DeviceNo = deviceNo, Content = content, IsSound = isSound });
            }
            return BellDevices.IsOnline(ipAddress);
        }

        public static BellDeviceBackGoodsDelegate BellDeviceBackGoods { get; private set; }
        public static void SetBellDeviceBackGoodsDelegate(BellDeviceBackGoodsDelegate handler) { BellDeviceBackGoods = handler; }
        public static BellDeviceBackRoomDelegate BellDeviceBackRoom { get; private set; }
        public static void SetBellDeviceBackRoomDelegate(BellDeviceBackRoomDelegate handler) { BellDeviceBackRoom = handler; }
        public static BellDeviceBackTechnicianDelegate BellDeviceBackTechnician { get; private set; }
        public static void SetBellDeviceBackTechnicianDelegate(BellDeviceBackTechnicianDelegate handler) { BellDeviceBackTechnician = handler; }
        public static BellDeviceChangeModeDelegate BellDeviceChangeMode { get; private set; }
        public static void SetBellDeviceChangeModeDelegate(BellDeviceChangeModeDelegate handler) { BellDeviceChangeMode = handler; }
        public static BellDeviceChangeRoomDelegate BellDeviceChangeRoom { get; private set; }
        public static void SetBellDeviceChangeRoomDelegate(BellDeviceChangeRoomDelegate handler) { BellDeviceChangeRoom = handler; }
        public static BellDeviceChangeTechnicianDelegate BellDeviceChangeTechnician { get; private set; }
        public static void SetBellDeviceChangeTechnicianDelegate(BellDeviceChangeTechnicianDelegate handler) { BellDeviceChangeTechnician = handler; }
        public static BellDeviceCleanDelegate BellDeviceClean { get; private set; }
        public static void SetBellDeviceCleanDelegate(BellDeviceCleanDelegate handler) { BellDeviceClean = handler; }
        public static BellDeviceDispatchingDelegate BellDeviceDispatching { get; private set; }
        public static void SetBellDeviceDispatchingDelegate(BellDeviceDispatchingDelegate handler) { BellDeviceDispatching = handler; }
        public static BellDeviceDownBellDelegate BellDeviceDownBell { get; private set; }
        public static void SetBellDeviceDownBellDelegate(BellDeviceDownBellDelegate handler) { BellDeviceDownBell = handler; }
        public static BellDeviceGoodsBillDelegate BellDeviceGoodsBill { get; private set; }
        public static void SetBellDeviceGoodsBillDelegate(BellDeviceGoodsBillDelegate handler) { BellDeviceGoodsBill = handler; }
        public static BellDeviceOpenRoomDelegate BellDeviceOpenRoom { get; private set; }
        public static void SetBellDeviceOpenRoomDelegate(BellDeviceOpenRoomDelegate handler) { BellDeviceOpenRoom = handler; }
        public static BellDeviceOperationClockDelegate BellDeviceOperationClock { get; private set; }
        public static void SetBellDeviceOperationClockDelegate(BellDeviceOperationClockDelegate handler) { BellDeviceOperationClock = handler; }
        public static BellDevicePayBillNotificationDelegate BellDevicePayBillNotification { get; private set; }
        public static void SetBellDevicePayBillNotificationDelegate(BellDevicePayBillNotificationDelegate handler) { BellDevicePayBillNotification = handler; }
        public static BellDeviceQueryCardTypeInfoDelegate BellDeviceQueryCardTypeInfo { get; private set; }
        public static void SetBellDeviceQueryCardTypeInfoDelegate(BellDeviceQueryCardTypeInfoDelegate handler) { BellDeviceQueryCardTypeInfo = handler; }
        public static BellDeviceQueryComingSoonDownBellDelegate BellDeviceQueryComingSoonDownBell { get; private set; }
        public static void SetBellDeviceQueryComingSoonDownBellDelegate(BellDeviceQueryComingSoonDownBellDelegate handler) { BellDeviceQueryComingSoonDownBell = handler; }
        public static BellDeviceQueryConsumptionDelegate BellDeviceQueryConsumption { get; private set; }
        public static void SetBellDeviceQueryConsumptionDelegate(BellDeviceQueryConsumptionDelegate handler) { BellDeviceQueryConsumption = handler; }
        public static BellDeviceQueryDispatchedTechDelegate BellDeviceQueryDispatchedTech { get; private set; }
        public static void SetBellDeviceQueryDispatchedTechDelegate(BellDeviceQueryDispatchedTechDelegate handler) { BellDeviceQueryDispatchedTech = handler; }
        public static BellDeviceQueryGoodsDelegate BellDeviceQueryGoods { get; private set; }
        public static void SetBellDeviceQueryGoodsDelegate(BellDeviceQueryGoodsDelegate handler) { BellDeviceQueryGoods = handler; }
        public static BellDeviceQueryReservationTechDelegate BellDeviceQueryReservationTech { get; private set; }
        public static void SetBellDeviceQueryReservationTechDelegate(BellDeviceQueryReservationTechDelegate handler) { BellDeviceQueryReservationTech = handler; }
        public static BellDeviceQueryRoomStatusDelegate BellDeviceQueryRoomStatus { get; private set; }
        public static void SetBellDeviceQueryRoomStatusDelegate(BellDeviceQueryRoomStatusDelegate handler) { BellDeviceQueryRoomStatus = handler; }
        public static BellDeviceQueryShoupaiGroupDelegate BellDeviceQueryShoupaiGroup { get; private set; }
        public static void SetBellDeviceQueryShoupaiGroupDelegate(BellDeviceQueryShoupaiGroupDelegate handler) { BellDeviceQueryShoupaiGroup = handler; }
        public static BellDeviceQueryUpperBellDelegate BellDeviceQueryUpperBell { get; private set; }
        public static void SetBellDeviceQueryUpperBellDelegate(BellDeviceQueryUpperBellDelegate handler) { BellDeviceQueryUpperBell = handler; }
        public static BellDeviceQueryVIPInfoDelegate BellDeviceQueryVIPInfo { get; private set; }
        public static void SetBellDeviceQueryVIPInfoDelegate(BellDeviceQueryVIPInfoDelegate handler) { BellDeviceQueryVIPInfo = handler; }
        public static BellDeviceServiceCallDelegate BellDeviceServiceCall { get; private set; }
        public static void SetBellDeviceServiceCallDelegate(BellDeviceServiceCallDelegate handler) { BellDeviceServiceCall = handler; }
        public static BellDeviceTechnicianStatusDelegate BellDeviceTechnicianStatus { get; private set; }
        public static void SetBellDeviceTechnicianStatusDelegate(BellDeviceTechnicianStatusDelegate handler) { BellDeviceTechnicianStatus = handler; }
        public static BellDeviceToCallDeviceDelegate BellDeviceToCallDevice { get; private set; }
        public static void SetBellDeviceToCallDeviceDelegate(BellDeviceToCallDeviceDelegate handler) { BellDeviceToCallDevice = handler; }
        public static BellDeviceUpdateTimeDelegate BellDeviceUpdateTime { get; private set; }
        public static void SetBellDeviceUpdateTimeDelegate(BellDeviceUpdateTimeDelegate handler) { BellDeviceUpdateTime = handler; }
        public static BellFirstTechDelegate BellFirstTech { get; private set; }
        public static void SetBellFirstTechDelegate(BellFirstTechDelegate handler) { BellFirstTech = handler; }
        public static BellFloorDelegate BellFloor { get; private set; }
        public static void SetBellFloorDelegate(BellFloorDelegate handler) { BellFloor = handler; }
        public static BellFunctionDelegate BellFunction { get; private set; }
        public static void SetBellFunctionDelegate(BellFunctionDelegate handler) { BellFunction = handler; }
        public static BellMainScreenDelegate BellMainScreen { get; private set; }
        public static void SetBellMainScreenDelegate(BellMainScreenDelegate handler) { BellMainScreen = handler; }
        public static BellMessageDelegate BellMessage { get; private set; }
        public static void SetBellMessageDelegate(BellMessageDelegate handler) { BellMessage = handler; }
        public static BellRoomManagerDelegate BellRoomManager { get; private set; }
        public static void SetBellRoomManagerDelegate(BellRoomManagerDelegate handler) { BellRoomManager = handler; }
        public static BellSortTechDelegate BellSortTech { get; private set; }
        public static void SetBellSortTechDelegate(BellSortTechDelegate handler) { BellSortTech = handler; }
        public static DeviceStartStatusDelegate DeviceStartStatus { get; private set; }
        public static void SetDeviceStartStatusDelegate(DeviceStartStatusDelegate handler) { DeviceStartStatus = handler; }
        public static DownloadDataBellDelegate DownloadDataBell { get; private set; }
        public static void SetDownloadDataBellDelegate(DownloadDataBellDelegate handler) { DownloadDataBell = handler; }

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
            public void TextToEmpInfo(ZenrarenDatabaseEntityFunction.emp_staff_info staff, ZenrarenDatabaseEntityFunction.bill_prestore_item item)
            {
                strComment = staff.v_no + " " + staff.v_name;
                strSound = staff.v_no;
                strVoice = item.v_item_name;
            }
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
