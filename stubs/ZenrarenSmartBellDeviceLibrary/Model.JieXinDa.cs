using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenSmartBellDeviceLibrary.Model.JieXinDa
{
    public static class DbManager
    {
        public static void AppendToFile(string p0, object p1) { throw new NotImplementedException("DbManager.AppendToFile"); }
    }

    public class JXDBellBusinessManager
    {
        public static ZenrarenSmartBellDeviceLibrary.Model.JieXinDa.JXDBellBusinessManager Instance { get; set; } = new JXDBellBusinessManager();
        public static Action<string> message_callback;
        public static int taskcount { get; set; }
        public static int TaskTotalCount { get; set; }
        public bool IsJXDBell(uint p0) { throw new NotImplementedException("JXDBellBusinessManager.IsJXDBell"); }
    }

    public static class MessageSendHelper
    {
        public static Action<string> message_callback;
    }

    public class RoomInfoModel
    {
        public RoomInfoModel() { }
        public object nRoomState { get; set; }
    }

    public enum return_Type
    {
        SUCCESS
    }

    public class return_state
    {
        public ZenrarenSmartBellDeviceLibrary.Model.JieXinDa.return_Type Reply_Code { get; set; }
        public object Reply_Info { get; set; }
    }
}
