// Stand-in for the shop's bell message queue (TZXMCBussinessLibrary BellDeviceMsgManager): keeps the queued bell
// messages in memory (as bzq_send_data, msg_type 0 = waiting) and the bell settings it is given.
using System;
using System.Collections.Generic;
using System.Data;
using ZenrarenSmartBellDeviceLibrary.Model;

namespace TZXMCBussinessLibrary.Modules.BellDeviceMsgManager
{
    public static class BellDeviceMsgManagement
    {
        private static readonly List<bzq_send_data> queuedMessages = new List<bzq_send_data>();

        public static int BellVersion { get; set; }
        public static bool JXDBellSendMsgDBMode { get; set; }
        public static bool BellDeviceParamsInitialised { get; private set; }

        /// <summary>Queues a message for a bell (device number, room number, text).</summary>
        public static void AddJXDBellMsg(string deviceNo, string roomNo, string message)
        {
            Queue(deviceNo, roomNo + ":" + message);
        }

        /// <summary>The queued messages.</summary>
        public static List<ZenrarenSmartBellDeviceLibrary.Model.bzq_send_data> GetDownloadDataList()
        {
            lock (queuedMessages)
            {
                return new List<bzq_send_data>(queuedMessages);
            }
        }

        public static void InitBellDeviceParams() { BellDeviceParamsInitialised = true; }

        /// <summary>Queues a message for a bell (device number, bell number, text).</summary>
        public static void SaveBellMsg(string deviceNo, object bellNo, string message)
        {
            Queue(deviceNo, bellNo + ":" + message);
        }

        private static void Queue(string deviceNo, string content)
        {
            lock (queuedMessages)
            {
                queuedMessages.Add(new bzq_send_data { sbno = deviceNo, content = content, msg_type = 0 });
            }
        }
    }
}
