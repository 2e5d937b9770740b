// Stand-in for the maker's bell library callback models (plain data a device request carries).
using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenSmartBellDeviceLibrary.DelegateModel
{
    public class BellDeviceInfo
    {
        public string strDeviceID { get; set; }
        public string strDeviceIPAddress { get; set; }
    }

    public class BellDeviceOpenRoomResult
    {
        public ZenrarenSmartBellDeviceLibrary.DelegateModel.BellDeviceInfo bellDeviceInfo { get; set; }
        public string strBzCardID { get; set; }
        public string strKeRenCardID { get; set; }
    }

    public class BellOperationClockResult
    {
        public ZenrarenSmartBellDeviceLibrary.DelegateModel.BellDeviceInfo bellDeviceInfo { get; set; }
        public string strAddClockTimes { get; set; }
        public string strGuestCardID { get; set; }
        public string strModelNo { get; set; }
        public string strOperationClockType { get; set; }
        public string strTechnicianStaffCardID { get; set; }
    }

    public class ChangeModeResult
    {
        public ZenrarenSmartBellDeviceLibrary.DelegateModel.BellDeviceInfo bellDeviceInfo { get; set; }
        public string strJishiCardID { get; set; }
        public string strKeRenCardID { get; set; }
        public string strNewModelNo { get; set; }
    }

    public class ChangeTechnicianResult
    {
        public ZenrarenSmartBellDeviceLibrary.DelegateModel.BellDeviceInfo bellDeviceInfo { get; set; }
        public string strTechnicianStaffCardID { get; set; }
    }

    public class CleanInfoResult
    {
        public ZenrarenSmartBellDeviceLibrary.DelegateModel.BellDeviceInfo bellDeviceInfo { get; set; }
        public string strWaiterCardID { get; set; }
    }

    public class DeviceCallDeviceInfo
    {
        public string strDstRoomNumber { get; set; }
    }

    public class DispatchingTechnicianResult
    {
        public ZenrarenSmartBellDeviceLibrary.DelegateModel.BellDeviceInfo bellDeviceInfo { get; set; }
        public string strAnyJiShiCount { get; set; }
        public string strBzCardID { get; set; }
        public string strFeMaleJiShiCount { get; set; }
        public string strKeRenCardID { get; set; }
        public string strMaleJiShiCount { get; set; }
        public string strModelNo { get; set; }
        public string strTechnicianStaffCardID { get; set; }
    }

    public class QueryCardTypeInfo
    {
        public ZenrarenSmartBellDeviceLibrary.DelegateModel.BellDeviceInfo bellDeviceInfo { get; set; }
        public string strBzCardID { get; set; }
    }

    public class QueryConsumptionInfo
    {
        public ZenrarenSmartBellDeviceLibrary.DelegateModel.BellDeviceInfo bellDeviceInfo { get; set; }
        public string strKeRenShouPaiID { get; set; }
    }

    public class QueryVIPInfo
    {
        public ZenrarenSmartBellDeviceLibrary.DelegateModel.BellDeviceInfo bellDeviceInfo { get; set; }
        public string strVIPCardID { get; set; }
        public string strVIPCardPassword { get; set; }
    }

    public class ReturnGoodsResult
    {
        public ZenrarenSmartBellDeviceLibrary.DelegateModel.BellDeviceInfo bellDeviceInfo { get; set; }
        public object listGoods { get; set; }
        public string strBuZhangNumber { get; set; }
        public string strKeRenCardID { get; set; }
    }

    public class ReturnRoomResult
    {
        public ZenrarenSmartBellDeviceLibrary.DelegateModel.BellDeviceInfo bellDeviceInfo { get; set; }
        public string strBuZhangNumber { get; set; }
        public string strKeRenCardID { get; set; }
    }

    public class ReturnTechnicianResult
    {
        public ZenrarenSmartBellDeviceLibrary.DelegateModel.BellDeviceInfo bellDeviceInfo { get; set; }
        public string strBuZhangNumber { get; set; }
        public string strJiShiNumber { get; set; }
    }

    public class ServiceCallInfoResult
    {
        public ZenrarenSmartBellDeviceLibrary.DelegateModel.BellDeviceInfo bellDeviceInfo { get; set; }
        public string strServiceTypeNumber { get; set; }
    }

    public class ShouPaiInfo
    {
        public ShouPaiInfo() { }
        public string strBedNumber { get; set; }
        public string strRoomNumber { get; set; }
        public string strShouPaiNumber { get; set; }
    }

    public class TechnicianArrangementModel
    {
        public TechnicianArrangementModel() { }
        public int AllJiShiCount { get; set; }
        public int AnyJiShiCount { get; set; }
        public int FeMaleJiShiCount { get; set; }
        public int MaleJiShiCount { get; set; }
    }

    public class TechnicianInfoResult
    {
        public TechnicianInfoResult() { }
        public int ISex { get; set; }
        public uint uintJiShiNumber { get; set; }
    }

    public class TechnicianStatusResult
    {
        public ZenrarenSmartBellDeviceLibrary.DelegateModel.BellDeviceInfo bellDeviceInfo { get; set; }
        public string strBuZhangNumber { get; set; }
        public string strJiShiNumber { get; set; }
        public string strKeRenCardID { get; set; }
    }

    public class WordStaffInfo
    {
    }
}
