// Stand-in for the host program's access-gate module: knows the gate controllers CloudServerHelper lists,
// keeps every command sent to them and answers an error for an unknown controller.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ZenrarenSmartAccessGateLib.Model;

namespace TZXMCBussinessLibrary.Modules.AccessGate
{
    public static class AccessGateOperation
    {
        /// <summary>A command sent to a gate: OperateType is null for an open, else the manual operation.</summary>
        public class GateCommand
        {
            public string DeviceNo { get; set; }
            public string GateNo { get; set; }
            public int? OperateType { get; set; }
            public DateTime Time { get; set; }
        }

        private static readonly List<ControlDevice> controllers = new List<ControlDevice>();

        /// <summary>Every command accepted, oldest first.</summary>
        public static List<GateCommand> Commands { get; } = new List<GateCommand>();

        public static List<ZenrarenSmartAccessGateLib.Model.ControlDevice> GetAccessGateData()
        {
            lock (controllers)
            {
                return controllers.Select(c => new ControlDevice { ControlSN = c.ControlSN, GateIndex = c.GateIndex, RefreshTime = c.RefreshTime }).ToList();
            }
        }

        /// <summary>True while at least one gate controller is known.</summary>
        public static bool GetAccessGateStatus()
        {
            lock (controllers)
            {
                return controllers.Count > 0;
            }
        }

        /// <summary>Loads the gate controllers from the shop's gate list (v_device_no); each has one gate.</summary>
        public static void InitBellDevice()
        {
            DataTable table = TZXMCBussinessLibrary.Modules.CloudServerHelper.CloudServerHelper.GetAccessGateListDataTable();
            lock (controllers)
            {
                controllers.Clear();
                if (table == null)
                {
                    return;
                }
                string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                foreach (DataRow row in table.Rows)
                {
                    controllers.Add(new ControlDevice { ControlSN = Convert.ToString(row["v_device_no"]), GateIndex = 1, RefreshTime = now });
                }
            }
        }

        /// <summary>QR payload for a card: "AG" and the Base64 of "card number|yyyyMMddHHmmss".</summary>
        public static string MakeAccessGateQrData(string cardNo, ref string errorMsg)
        {
            if (string.IsNullOrEmpty(cardNo))
            {
                errorMsg = "卡号不能为空";
                return "";
            }
            return "AG" + Convert.ToBase64String(Encoding.UTF8.GetBytes(cardNo + "|" + DateTime.Now.ToString("yyyyMMddHHmmss")));
        }

        public static void ManualOperateAccessGateDevice(string deviceNo, string gateNo, int operateType, ref string errorMsg)
        {
            Send(deviceNo, gateNo, operateType, ref errorMsg);
        }

        public static void OpenAccessGateDevice(string deviceNo, string gateNo, ref string errorMsg)
        {
            Send(deviceNo, gateNo, null, ref errorMsg);
        }

        private static void Send(string deviceNo, string gateNo, int? operateType, ref string errorMsg)
        {
            lock (controllers)
            {
                ControlDevice controller = controllers.FirstOrDefault(c => c.ControlSN == deviceNo);
                if (controller == null)
                {
                    errorMsg = "门禁控制器不存在：" + deviceNo;
                    return;
                }
                controller.RefreshTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            lock (Commands)
            {
                Commands.Add(new GateCommand { DeviceNo = deviceNo, GateNo = gateNo, OperateType = operateType, Time = DateTime.Now });
            }
        }
    }
}
