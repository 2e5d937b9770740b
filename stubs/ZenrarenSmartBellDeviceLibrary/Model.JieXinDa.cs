// Stand-in for the maker's JieXinDa bell support: message callbacks, task counters, device file log.
using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenSmartBellDeviceLibrary.Model.JieXinDa
{
    public static class DbManager
    {
        /// <summary>Appends a line to a text file in the program directory.</summary>
        public static void AppendToFile(string fileName, object content)
        {
            System.IO.File.AppendAllText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName), content + Environment.NewLine);
        }
    }

    public class JXDBellBusinessManager
    {
        public static ZenrarenSmartBellDeviceLibrary.Model.JieXinDa.JXDBellBusinessManager Instance { get; set; } = new JXDBellBusinessManager();
        public static Action<string> message_callback;
        public static int taskcount { get; set; }
        public static int TaskTotalCount { get; set; }
        /// <summary>Whether the bell type is a JieXinDa bell; no JieXinDa bell is known.</summary>
        public bool IsJXDBell(uint bellType) { return false; }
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
