// Stand-in for the maker's older bell library (TzxSmartBellDeviceLibrary): its devices and download session are the
// Zenraren ones; texts and sounds sent to a device are kept per device number, and a send succeeds only for a device
// made known through JieXinDaBellManager.JieXinDaBellManage.AddDeviceFromOnline(address).
using System;
using System.Collections.Generic;
using System.Linq;
using TzxSmartBellDeviceLibrary.StaticVariables;

namespace TzxSmartBellDeviceLibrary
{
    public static class BellBusinessManager
    {
        /// <summary>Texts sent, per device number.</summary>
        public static Dictionary<int, List<string>> SentTexts { get; } = new Dictionary<int, List<string>>();
        /// <summary>Sounds sent, per device number.</summary>
        public static Dictionary<int, List<string>> SentSounds { get; } = new Dictionary<int, List<string>>();
        public static bool IsListening { get; private set; }
        public static TZXBellDeviceManufacturerEnum ListenManufacturer { get; private set; }

        public static bool SendMsgToBell(string ipAddress, int deviceNo, string content, int timeout)
        {
            return Keep(SentTexts, ipAddress, deviceNo, content);
        }

        public static bool SendSoundToBell(string ipAddress, int deviceNo, string content, int timeout)
        {
            return Keep(SentSounds, ipAddress, deviceNo, content);
        }

        public static void StartListen(TZXBellDeviceManufacturerEnum manufacturer)
        {
            ListenManufacturer = manufacturer;
            IsListening = true;
        }

        private static bool Keep(Dictionary<int, List<string>> sent, string ipAddress, int deviceNo, string content)
        {
            lock (sent)
            {
                List<string> list;
                if (!sent.TryGetValue(deviceNo, out list))
                {
                    list = new List<string>();
                    sent[deviceNo] = list;
                }
                list.Add(content);
            }
            return ZenrarenSmartBellDeviceLibrary.BellDevices.IsOnline(ipAddress);
        }
    }

    /// <summary>
    /// Broadcast target ids for the welcome and recommendation broadcasts.
    /// </summary>
    public class Config
    {
        public Config() { }
        public string BoardCast_uniondoorid { get; set; }
        public string CartooonBoardCast_uniondoorid { get; set; }
    }

    public class Equ : ZenrarenSmartBellDeviceLibrary.Equ
    {
        public Equ() { }
        public string EquIP { get => Ipaddr; set => Ipaddr = value; }
        public string EquName { get; set; }
        public int EquNo { get => m_nEquNo; set => m_nEquNo = value; }
        public int EquType { get; set; }
        public string m_nEquName { get => EquName; set => EquName = value; }
        public int m_nEquType { get => EquType; set => EquType = value; }
    }

    /// <summary>
    /// A download session of this library. JXD bells report through the static JXDBellBusinessManager callback, other
    /// brands through the session's own message_callback.
    /// </summary>
    public class Equs : ZenrarenSmartBellDeviceLibrary.Equs
    {
        public Equs() { }

        protected override Action<string> ReportCallback
        {
            get
            {
                return PublicVariables.TZXBellDeviceManufacturer == TZXBellDeviceManufacturerEnum.JXDBell
                    ? Model.JieXinDa.JXDBellBusinessManager.message_callback
                    : base.ReportCallback;
            }
        }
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

    /// <summary>
    /// The library's view of the shop data it needs, read through the shop's data layer.
    /// </summary>
    public static class TzxBusFacade
    {
        public static TzxSmartBellDeviceLibrary.TzxBusFacade_EmployeeManager_Result EmployeeManager { get; set; } = new TzxBusFacade_EmployeeManager_Result();
        public static TzxSmartBellDeviceLibrary.TzxBusFacade_PrestoreManager_Result PrestoreManager { get; set; } = new TzxBusFacade_PrestoreManager_Result();
        public static TzxSmartBellDeviceLibrary.TzxBusFacade_RoomInfoManager_Result RoomInfoManager { get; set; } = new TzxBusFacade_RoomInfoManager_Result();
    }

    public class TzxBusFacade_EmployeeManager_Result
    {
        /// <summary>The staff member with this number, or null.</summary>
        public TzxSmartBellDeviceLibrary.TzxBusFacade_EmployeeManager_Result_GetModel_Result GetModel(string staffNo)
        {
            return ZenrarenDatabaseEntityFunction.Db.First<TzxBusFacade_EmployeeManager_Result_GetModel_Result>(
                "SELECT i_type, v_no AS v_employee_voice FROM emp_staff_info WHERE v_no = @staffNo ORDER BY pk LIMIT 1", new { staffNo });
        }
    }

    public class TzxBusFacade_EmployeeManager_Result_GetModel_Result
    {
        public int i_type { get; set; }
        public string v_employee_voice { get; set; }
    }

    public class TzxBusFacade_PrestoreManager_Result
    {
        /// <summary>The open service item of the staff member with this number, or null; its bell number is its room's.</summary>
        public TzxSmartBellDeviceLibrary.TzxBusFacade_PrestoreManager_Result_GetModel_Result GetModel(string staffNo)
        {
            return ZenrarenDatabaseEntityFunction.Db.First<TzxBusFacade_PrestoreManager_Result_GetModel_Result>(
                "SELECT r.v_no AS bell_number FROM bill_prestore_item p JOIN base_room_Info r ON r.pk = p.i_room_pk WHERE p.v_item_id = @staffNo ORDER BY p.pk LIMIT 1",
                new { staffNo });
        }
    }

    public class TzxBusFacade_PrestoreManager_Result_GetModel_Result
    {
        public string bell_number { get; set; }
    }

    public class TzxBusFacade_RoomInfoManager_Result
    {
        /// <summary>The room with this key, or null; its bell number is the room number.</summary>
        public TzxSmartBellDeviceLibrary.TzxBusFacade_RoomInfoManager_Result_GetRoomModel_Result GetRoomModel(int roomPk)
        {
            return ZenrarenDatabaseEntityFunction.Db.First<TzxBusFacade_RoomInfoManager_Result_GetRoomModel_Result>(
                "SELECT v_no AS bell_number, i_status FROM base_room_Info WHERE pk = @roomPk", new { roomPk });
        }
    }

    public class TzxBusFacade_RoomInfoManager_Result_GetRoomModel_Result
    {
        public string bell_number { get; set; }
        public int i_status { get; set; }
    }
}
