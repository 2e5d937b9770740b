using System;
using System.Collections.Generic;
using System.Data;

namespace TzxSmartBellDeviceLibrary
{
    public static class BellBusinessManager
    {
        public static bool SendMsgToBell(string p0, int p1, string p2, int p3) { throw new NotImplementedException("BellBusinessManager.SendMsgToBell"); }
        public static void SendSoundToBell(string p0, int p1, string p2, int p3) { throw new NotImplementedException("BellBusinessManager.SendSoundToBell"); }
        public static void StartListen(TzxSmartBellDeviceLibrary.TZXBellDeviceManufacturerEnum p0) { throw new NotImplementedException("BellBusinessManager.StartListen"); }
    }

    public class Config
    {
        public Config() { }
        public string BoardCast_uniondoorid { get; set; }
        public string CartooonBoardCast_uniondoorid { get; set; }
    }

    public class Equ
    {
        public Equ() { }
        public string EquIP { get; set; }
        public string EquName { get; set; }
        public int EquNo { get; set; }
        public int EquType { get; set; }
        public string m_nEquName { get; set; }
        public int m_nEquNo { get; set; }
        public int m_nEquType { get; set; }
        public string m_strEquIP { get; set; }
    }

    public class Equs
    {
        public Equs() { }
    }

    public enum TZXBellDeviceManufacturerEnum
    {
        JXDBell, XiaoBaiBell
    }

    public class TaskList
    {
        public TaskList() { }
        public bool bIF8DLPoPosal { get; set; }
        public bool bIF8DLWelcom { get; set; }
    }

    public static class TzxBusFacade
    {
        public static TzxSmartBellDeviceLibrary.TzxBusFacade_EmployeeManager_Result EmployeeManager { get; set; }
        public static TzxSmartBellDeviceLibrary.TzxBusFacade_PrestoreManager_Result PrestoreManager { get; set; }
        public static TzxSmartBellDeviceLibrary.TzxBusFacade_RoomInfoManager_Result RoomInfoManager { get; set; }
    }

    public class TzxBusFacade_EmployeeManager_Result
    {
        public TzxSmartBellDeviceLibrary.TzxBusFacade_EmployeeManager_Result_GetModel_Result GetModel(string p0) { throw new NotImplementedException("TzxBusFacade_EmployeeManager_Result.GetModel"); }
    }

    public class TzxBusFacade_EmployeeManager_Result_GetModel_Result
    {
        public int i_type { get; set; }
        public string v_employee_voice { get; set; }
    }

    public class TzxBusFacade_PrestoreManager_Result
    {
        public TzxSmartBellDeviceLibrary.TzxBusFacade_PrestoreManager_Result_GetModel_Result GetModel(string p0) { throw new NotImplementedException("TzxBusFacade_PrestoreManager_Result.GetModel"); }
    }

    public class TzxBusFacade_PrestoreManager_Result_GetModel_Result
    {
        public object bell_number { get; set; }
    }

    public class TzxBusFacade_RoomInfoManager_Result
    {
        public TzxSmartBellDeviceLibrary.TzxBusFacade_RoomInfoManager_Result_GetRoomModel_Result GetRoomModel(int p0) { throw new NotImplementedException("TzxBusFacade_RoomInfoManager_Result.GetRoomModel"); }
    }

    public class TzxBusFacade_RoomInfoManager_Result_GetRoomModel_Result
    {
        public object bell_number { get; set; }
        public int i_status { get; set; }
    }
}
