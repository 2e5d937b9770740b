// Stand-in for the host program's access-gate module: knows the gate controllers CloudServerHelper lists,
// keeps every command sent to them and answers errors as for an unknown controller or gate.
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

        /// <summary>Loads the gate controllers from the shop's gate list.</summary>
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
                    int gateCount;
                    int.TryParse(Convert.ToString(row[GateCountColumn(table)]), out gateCount);
                    controllers.Add(new ControlDevice { ControlSN = Convert.ToString(row[SerialColumn(table)]), GateIndex = gateCount, RefreshTime = now });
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
                int gate;
                if (!int.TryParse(gateNo, out gate) || gate < 1 || gate > controller.GateIndex)
                {
                    errorMsg = "门禁控制器" + deviceNo + "没有门号：" + gateNo;
                    return;
                }
                controller.RefreshTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            lock (Commands)
            {
                Commands.Add(new GateCommand { DeviceNo = deviceNo, GateNo = gateNo, OperateType = operateType, Time = DateTime.Now });
            }
        }

        private static string SerialColumn(DataTable table)
        {
            return table.Columns[0].ColumnName;
        }

        private static string GateCountColumn(DataTable table)
        {
            return table.Columns[table.Columns.Count > 1 ? 1 : 0].ColumnName;
        }
    }
}
