using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Modules.ClockTelegraph
{
    public class ClockTelegraphOperation
    {
        public static TZXMCBussinessLibrary.Modules.ClockTelegraph.ClockTelegraphOperation Instance { get; set; } = new ClockTelegraphOperation();
        public static TZXMCBussinessLibrary.Modules.ClockTelegraph.ClockTelegraphOperation.BaoZhongQiItemDataDalegate ItemListDataDalegateMothod { get; set; }
        public bool AddBellFastServer(string p0, string p1, int p2) { throw new NotImplementedException("ClockTelegraphOperation.AddBellFastServer"); }
        public bool AddClockServerItem(string p0, string p1, string p2, string p3, string p4, string p5, out string p6) { p6 = default; throw new NotImplementedException("ClockTelegraphOperation.AddClockServerItem"); }
        public bool AddDISPTYPEPAIZHONG(string p0, string p1, string p2, string p3, string p4, string p5, int p6, ZenrarenSmartBellDeviceLibrary.DelegateModel.TechnicianArrangementModel p7, out bool p8, out string p9) { p8 = default; p9 = default; throw new NotImplementedException("ClockTelegraphOperation.AddDISPTYPEPAIZHONG"); }
        public bool AddDISPTYPEXUANZHONG(string p0, string p1, string p2, string p3, string p4, string p5, int p6, out string p7, out bool p8) { p7 = default; p8 = default; throw new NotImplementedException("ClockTelegraphOperation.AddDISPTYPEXUANZHONG"); }
        public bool AddGoodsItem(string p0, string p1, string p2, string p3, object p4, out string p5, out List<ZenrarenDatabaseEntityFunction.bill_prestore_item> p6, out string p7) { p5 = default; p6 = default; p7 = default; throw new NotImplementedException("ClockTelegraphOperation.AddGoodsItem"); }
        public bool AddServerItemBellClock(string p0, string p1, string p2, string p3, string p4, out string p5, string p6) { p5 = default; throw new NotImplementedException("ClockTelegraphOperation.AddServerItemBellClock"); }
        public bool cancelDispatching(string p0, string p1, string p2, string p3, string p4, out int p5, out int p6) { p5 = default; p6 = default; throw new NotImplementedException("ClockTelegraphOperation.cancelDispatching"); }
        public bool changeItemTechnician(List<ZenrarenDatabaseEntityFunction.bill_prestore_item> p0, ZenrarenDatabaseEntityFunction.emp_staff_info p1, ZenrarenDatabaseEntityFunction.emp_staff_info p2, ZenrarenDatabaseEntityFunction.base_room_Info p3) { throw new NotImplementedException("ClockTelegraphOperation.changeItemTechnician"); }
        public bool changeRoom(string p0, string p1, string p2, string p3, string p4, string p5) { throw new NotImplementedException("ClockTelegraphOperation.changeRoom"); }
        public bool ChangeServiceItemProject(string p0, string p1, string p2, string p3, string p4) { throw new NotImplementedException("ClockTelegraphOperation.ChangeServiceItemProject"); }
        public bool CleanTableRoom(string p0, string p1, string p2) { throw new NotImplementedException("ClockTelegraphOperation.CleanTableRoom"); }
        public bool ConsumerQueries(string p0, string p1, string p2, out string p3) { p3 = default; throw new NotImplementedException("ClockTelegraphOperation.ConsumerQueries"); }
        public object getBzOperation(string p0, out string p1, bool p2) { p1 = default; throw new NotImplementedException("ClockTelegraphOperation.getBzOperation"); }
        public string GetDeviceIPAddress(string p0) { throw new NotImplementedException("ClockTelegraphOperation.GetDeviceIPAddress"); }
        public List<ZenrarenDatabaseEntityFunction.bill_prestore_item> getEmpPrestoreItemList(string p0, string p1, string p2, out ZenrarenDatabaseEntityFunction.emp_staff_info p3, out ZenrarenDatabaseEntityFunction.base_room_Info p4) { p3 = default; p4 = default; throw new NotImplementedException("ClockTelegraphOperation.getEmpPrestoreItemList"); }
        public bool GetEmpSchedulingSort(string p0, string p1, string p2, out string p3) { p3 = default; throw new NotImplementedException("ClockTelegraphOperation.GetEmpSchedulingSort"); }
        public bool GetEmpType(string p0, string p1, string p2, out string p3) { p3 = default; throw new NotImplementedException("ClockTelegraphOperation.GetEmpType"); }
        public bool GetFloorInfo(string p0, string p1, out bool p2, out string p3) { p2 = default; p3 = default; throw new NotImplementedException("ClockTelegraphOperation.GetFloorInfo"); }
        public bool GetMainScreenInfo(string p0, string p1, out int p2, out string p3) { p2 = default; p3 = default; throw new NotImplementedException("ClockTelegraphOperation.GetMainScreenInfo"); }
        public bool GetOperateString(string p0, string p1, string p2, out bool p3, out string p4) { p3 = default; p4 = default; throw new NotImplementedException("ClockTelegraphOperation.GetOperateString"); }
        public bool GetRoomManagerInfo(string p0, string p1, out bool p2, out string p3) { p2 = default; p3 = default; throw new NotImplementedException("ClockTelegraphOperation.GetRoomManagerInfo"); }
        public void InertSystemLoggerMessage(string p0) { throw new NotImplementedException("ClockTelegraphOperation.InertSystemLoggerMessage"); }
        public void InsertDownloadDataToJXDTask(string p0, string p1, int p2) { throw new NotImplementedException("ClockTelegraphOperation.InsertDownloadDataToJXDTask"); }
        public void InsertMessageToJXDTask(string p0, string p1) { throw new NotImplementedException("ClockTelegraphOperation.InsertMessageToJXDTask"); }
        public bool QueryComingSoonDownBell(string p0, string p1, string p2, out string p3) { p3 = default; throw new NotImplementedException("ClockTelegraphOperation.QueryComingSoonDownBell"); }
        public List<TZXMCBussinessLibrary.Modules.ClockTelegraph.ClockTelegraphOperation_QueryDispatchedTech_Result> QueryDispatchedTech(string p0, string p1, string p2) { throw new NotImplementedException("ClockTelegraphOperation.QueryDispatchedTech"); }
        public bool QueryGoodsInfoList(string p0, string p1, object p2, out List<ZenrarenSmartBellDeviceLibrary.Model.GoodsInfo> p3) { p3 = default; throw new NotImplementedException("ClockTelegraphOperation.QueryGoodsInfoList"); }
        public bool QueryGustGroup(string p0, string p1, string p2, out List<string> p3, out List<string> p4) { p3 = default; p4 = default; throw new NotImplementedException("ClockTelegraphOperation.QueryGustGroup"); }
        public bool QueryMemberVIPInfo(string p0, string p1, string p2, string p3, out string p4) { p4 = default; throw new NotImplementedException("ClockTelegraphOperation.QueryMemberVIPInfo"); }
        public List<TZXMCBussinessLibrary.Modules.ClockTelegraph.ClockTelegraphOperation_QueryReservationTech_Result> QueryReservationTech(string p0, string p1, string p2) { throw new NotImplementedException("ClockTelegraphOperation.QueryReservationTech"); }
        public bool QueryRoomsStatus(out List<byte> p0) { p0 = default; throw new NotImplementedException("ClockTelegraphOperation.QueryRoomsStatus"); }
        public bool QueryTechnicianStatus(string p0, string p1, out int p2, out string p3) { p2 = default; p3 = default; throw new NotImplementedException("ClockTelegraphOperation.QueryTechnicianStatus"); }
        public bool QueryUpperBell(string p0, string p1, string p2, out string p3) { p3 = default; throw new NotImplementedException("ClockTelegraphOperation.QueryUpperBell"); }
        public bool ReturnGoods(string p0, string p1, string p2, string p3, object p4) { throw new NotImplementedException("ClockTelegraphOperation.ReturnGoods"); }
        public bool ReturnRoom(string p0, string p1, string p2, string p3, out string p4) { p4 = default; throw new NotImplementedException("ClockTelegraphOperation.ReturnRoom"); }
        public bool ReturnTechnician(string p0, string p1, string p2, string p3, out int p4, out int p5) { p4 = default; p5 = default; throw new NotImplementedException("ClockTelegraphOperation.ReturnTechnician"); }
        public bool RiseClock(string p0, string p1, string p2, string p3, out string p4) { p4 = default; throw new NotImplementedException("ClockTelegraphOperation.RiseClock"); }
        public bool StartOpenTable(string p0, string p1, string p2, string p3, out string p4) { p4 = default; throw new NotImplementedException("ClockTelegraphOperation.StartOpenTable"); }
        public bool xiaClock(string p0, string p1, string p2, out string p3, out string p4, out string p5) { p3 = default; p4 = default; p5 = default; throw new NotImplementedException("ClockTelegraphOperation.xiaClock"); }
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
