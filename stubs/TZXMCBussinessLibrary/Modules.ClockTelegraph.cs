// Stand-in for the shop's clock-telegraph business logic (TZXMCBussinessLibrary ClockTelegraph): keeps every call it
// gets (Calls) and answers success (Succeeds) with empty texts and lists; the shop's own logic is not rebuilt.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TZXMCBussinessLibrary.Modules.ClockTelegraph
{
    /// <summary>
    /// One call kept by the stand-in: the operation name and its input arguments in order.
    /// </summary>
    public class ClockTelegraphCall
    {
        public string Name { get; set; }
        public object[] Args { get; set; }
    }

    public class ClockTelegraphOperation
    {
        public static TZXMCBussinessLibrary.Modules.ClockTelegraph.ClockTelegraphOperation Instance { get; set; } = new ClockTelegraphOperation();
        public static TZXMCBussinessLibrary.Modules.ClockTelegraph.ClockTelegraphOperation.BaoZhongQiItemDataDalegate ItemListDataDalegateMothod { get; set; }

        /// <summary>Calls received, in order.</summary>
        public List<ClockTelegraphCall> Calls { get; } = new List<ClockTelegraphCall>();
        /// <summary>The answer every operation gives.</summary>
        public bool Succeeds { get; set; } = true;

        /// <summary>The calls received with this operation name.</summary>
        public List<ClockTelegraphCall> CallsOf(string name)
        {
            lock (Calls)
            {
                return Calls.Where(c => c.Name == name).ToList();
            }
        }

        private bool Keep(string name, params object[] args)
        {
            lock (Calls)
            {
                Calls.Add(new ClockTelegraphCall { Name = name, Args = args });
            }
            return Succeeds;
        }

        public bool AddBellFastServer(string deviceId, string deviceIp, int serviceId) { return Keep(nameof(AddBellFastServer), deviceId, deviceIp, serviceId); }
        public bool AddClockServerItem(string deviceId, string deviceIp, string staffCardId, string guestCardId, string modelNo, string addClockTimes, out string deviceSession) { deviceSession = ""; return Keep(nameof(AddClockServerItem), deviceId, deviceIp, staffCardId, guestCardId, modelNo, addClockTimes); }
        public bool AddDISPTYPEPAIZHONG(string deviceId, string deviceIp, string bzCardId, string staffCardId, string guestCardId, string modelNo, int dispatchType, ZenrarenSmartBellDeviceLibrary.DelegateModel.TechnicianArrangementModel arrangement, out bool hasDown, out string error) { hasDown = false; error = ""; return Keep(nameof(AddDISPTYPEPAIZHONG), deviceId, deviceIp, bzCardId, staffCardId, guestCardId, modelNo, dispatchType, arrangement); }
        public bool AddDISPTYPEXUANZHONG(string deviceId, string deviceIp, string bzCardId, string staffNo, string guestCardId, string modelNo, int dispatchType, out string error, out bool hasDown) { error = ""; hasDown = false; return Keep(nameof(AddDISPTYPEXUANZHONG), deviceId, deviceIp, bzCardId, staffNo, guestCardId, modelNo, dispatchType); }
        public bool AddGoodsItem(string deviceId, string deviceIp, string bzCardId, string guestCardId, object goods, out string accountId, out List<ZenrarenDatabaseEntityFunction.bill_prestore_item> prestores, out string text) { accountId = ""; prestores = new List<ZenrarenDatabaseEntityFunction.bill_prestore_item>(); text = ""; return Keep(nameof(AddGoodsItem), deviceId, deviceIp, bzCardId, guestCardId, goods); }
        public bool AddServerItemBellClock(string deviceId, string deviceIp, string staffCardId, string guestCardId, string modelNo, out string deviceSession, string operationClockType) { deviceSession = ""; return Keep(nameof(AddServerItemBellClock), deviceId, deviceIp, staffCardId, guestCardId, modelNo, operationClockType); }
        public bool cancelDispatching(string deviceId, string deviceIp, string bzCardId, string staffCardId, string guestCardId, out int sortNumber, out int staffPk) { sortNumber = 0; staffPk = 0; return Keep(nameof(cancelDispatching), deviceId, deviceIp, bzCardId, staffCardId, guestCardId); }
        public bool changeItemTechnician(List<ZenrarenDatabaseEntityFunction.bill_prestore_item> items, ZenrarenDatabaseEntityFunction.emp_staff_info currentStaff, ZenrarenDatabaseEntityFunction.emp_staff_info newStaff, ZenrarenDatabaseEntityFunction.base_room_Info room) { return Keep(nameof(changeItemTechnician), items, currentStaff, newStaff, room); }
        public bool changeRoom(string deviceId, string deviceIp, string targetRoomNumber, string targetCard, string guestCardId, string bzCardId) { return Keep(nameof(changeRoom), deviceId, deviceIp, targetRoomNumber, targetCard, guestCardId, bzCardId); }
        public bool ChangeServiceItemProject(string deviceId, string deviceIp, string staffCardId, string guestCardId, string newModelNo) { return Keep(nameof(ChangeServiceItemProject), deviceId, deviceIp, staffCardId, guestCardId, newModelNo); }
        public bool CleanTableRoom(string deviceId, string deviceIp, string waiterCardId) { return Keep(nameof(CleanTableRoom), deviceId, deviceIp, waiterCardId); }
        public bool ConsumerQueries(string deviceId, string deviceIp, string guestHandNo, out string text) { text = ""; return Keep(nameof(ConsumerQueries), deviceId, deviceIp, guestHandNo); }
        /// <summary>The clock tag of the card (the card number itself when the stand-in answers success), or null.</summary>
        public object getBzOperation(string bzCardNo, out string text, bool checkCard) { text = ""; return Keep(nameof(getBzOperation), bzCardNo, checkCard) ? bzCardNo : null; }
        public string GetDeviceIPAddress(string roomNumber) { Keep(nameof(GetDeviceIPAddress), roomNumber); return ""; }
        public List<ZenrarenDatabaseEntityFunction.bill_prestore_item> getEmpPrestoreItemList(string deviceId, string deviceIp, string staffCardId, out ZenrarenDatabaseEntityFunction.emp_staff_info staff, out ZenrarenDatabaseEntityFunction.base_room_Info room) { staff = null; room = null; Keep(nameof(getEmpPrestoreItemList), deviceId, deviceIp, staffCardId); return new List<ZenrarenDatabaseEntityFunction.bill_prestore_item>(); }
        public bool GetEmpSchedulingSort(string deviceId, string deviceIp, string bzCardId, out string text) { text = ""; return Keep(nameof(GetEmpSchedulingSort), deviceId, deviceIp, bzCardId); }
        public bool GetEmpType(string deviceId, string deviceIp, string cardId, out string cardType) { cardType = ""; return Keep(nameof(GetEmpType), deviceId, deviceIp, cardId); }
        public bool GetFloorInfo(string deviceId, string deviceIp, out bool status, out string deviceSession) { deviceSession = ""; status = Keep(nameof(GetFloorInfo), deviceId, deviceIp); return status; }
        public bool GetMainScreenInfo(string deviceId, string deviceIp, out int liveTime, out string deviceSession) { liveTime = 0; deviceSession = ""; return Keep(nameof(GetMainScreenInfo), deviceId, deviceIp); }
        public bool GetOperateString(string deviceId, string deviceIp, string bzCardId, out bool status, out string deviceSession) { deviceSession = ""; status = Keep(nameof(GetOperateString), deviceId, deviceIp, bzCardId); return status; }
        public bool GetRoomManagerInfo(string deviceId, string deviceIp, out bool status, out string deviceSession) { deviceSession = ""; status = Keep(nameof(GetRoomManagerInfo), deviceId, deviceIp); return status; }
        public void InertSystemLoggerMessage(string message) { Keep(nameof(InertSystemLoggerMessage), message); }
        public void InsertDownloadDataToJXDTask(string deviceNo, string data, int dataType) { Keep(nameof(InsertDownloadDataToJXDTask), deviceNo, data, dataType); }
        public void InsertMessageToJXDTask(string deviceNo, string message) { Keep(nameof(InsertMessageToJXDTask), deviceNo, message); }
        public bool QueryComingSoonDownBell(string deviceId, string deviceIp, string bzCardId, out string text) { text = ""; return Keep(nameof(QueryComingSoonDownBell), deviceId, deviceIp, bzCardId); }
        public List<TZXMCBussinessLibrary.Modules.ClockTelegraph.ClockTelegraphOperation_QueryDispatchedTech_Result> QueryDispatchedTech(string deviceId, string deviceIp, string guestCardId) { Keep(nameof(QueryDispatchedTech), deviceId, deviceIp, guestCardId); return new List<ClockTelegraphOperation_QueryDispatchedTech_Result>(); }
        public bool QueryGoodsInfoList(string deviceId, string deviceIp, object goodsType, out List<ZenrarenSmartBellDeviceLibrary.Model.GoodsInfo> goods) { goods = new List<ZenrarenSmartBellDeviceLibrary.Model.GoodsInfo>(); return Keep(nameof(QueryGoodsInfoList), deviceId, deviceIp, goodsType); }
        public bool QueryGustGroup(string deviceId, string deviceIp, string guestHandNo, out List<string> handNumbers, out List<string> roomNumbers) { handNumbers = new List<string>(); roomNumbers = new List<string>(); return Keep(nameof(QueryGustGroup), deviceId, deviceIp, guestHandNo); }
        public bool QueryMemberVIPInfo(string deviceId, string deviceIp, string cardId, string password, out string text) { text = ""; return Keep(nameof(QueryMemberVIPInfo), deviceId, deviceIp, cardId, password); }
        public List<TZXMCBussinessLibrary.Modules.ClockTelegraph.ClockTelegraphOperation_QueryReservationTech_Result> QueryReservationTech(string deviceId, string deviceIp, string guestCardId) { Keep(nameof(QueryReservationTech), deviceId, deviceIp, guestCardId); return new List<ClockTelegraphOperation_QueryReservationTech_Result>(); }
        public bool QueryRoomsStatus(out List<byte> statuses) { statuses = new List<byte>(); return Keep(nameof(QueryRoomsStatus)); }
        public bool QueryTechnicianStatus(string bzCardId, string staffNo, out int liveTime, out string room) { liveTime = 0; room = ""; return Keep(nameof(QueryTechnicianStatus), bzCardId, staffNo); }
        public bool QueryUpperBell(string deviceId, string deviceIp, string staffNo, out string lastTechnician) { lastTechnician = ""; return Keep(nameof(QueryUpperBell), deviceId, deviceIp, staffNo); }
        public bool ReturnGoods(string deviceId, string deviceIp, string bzCardId, string guestCardId, object goods) { return Keep(nameof(ReturnGoods), deviceId, deviceIp, bzCardId, guestCardId, goods); }
        public bool ReturnRoom(string deviceId, string deviceIp, string bzCardId, string guestCardId, out string text) { text = ""; return Keep(nameof(ReturnRoom), deviceId, deviceIp, bzCardId, guestCardId); }
        public bool ReturnTechnician(string deviceId, string deviceIp, string bzCardId, string staffNo, out int sortNumber, out int startTime) { sortNumber = 0; startTime = 0; return Keep(nameof(ReturnTechnician), deviceId, deviceIp, bzCardId, staffNo); }
        public bool RiseClock(string deviceId, string deviceIp, string staffCardId, string guestCardId, out string deviceSession) { deviceSession = ""; return Keep(nameof(RiseClock), deviceId, deviceIp, staffCardId, guestCardId); }
        public bool StartOpenTable(string deviceId, string deviceIp, string bzCardId, string guestCardId, out string text) { text = ""; return Keep(nameof(StartOpenTable), deviceId, deviceIp, bzCardId, guestCardId); }
        public bool xiaClock(string deviceId, string deviceIp, string staffCardId, out string deviceSession, out string error, out string text) { deviceSession = ""; error = ""; text = ""; return Keep(nameof(xiaClock), deviceId, deviceIp, staffCardId); }
        public delegate void BaoZhongQiItemDataDalegate(int Type, ZenrarenDatabaseEntityFunction.base_room_Info roomModel, ZenrarenDatabaseEntityFunction.base_hand_info handModel, List<ZenrarenDatabaseEntityFunction.bill_prestore_item> prestoreItemList, ZenrarenDatabaseEntityFunction.emp_staff_info empModel);
    }

    public class ClockTelegraphOperation_QueryDispatchedTech_Result
    {
        public int? i_gender { get; set; }
        public string v_no { get; set; }
    }

    public class ClockTelegraphOperation_QueryReservationTech_Result
    {
        public int? i_gender { get; set; }
        public string v_no { get; set; }
    }
}
