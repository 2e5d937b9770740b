/*
 * Scans call devices against room records and the service items of each reserved room, to find
 * technicians whose service time is nearly or fully used up and issue a spoken reminder for each.
 * Two static dictionaries remember which reminders were already issued, keyed by employee number
 * and item, so the same reminder is not repeated on later calls. Moving a key from one stage to
 * the other clears the entry for the earlier stage. Each reminder is logged, and when the
 * JXDBellSendMsgDBMode flag is set it is also stored as a bell message for the device. Delays
 * between messages and between rooms spread each pass out over several seconds.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ServiceModel.Configuration;
using System.Windows;
using System.Collections.Concurrent;
using System.Text;
using TzxDatabaseEntityFunction.BLL.EmployeeManagement;
using TzxDatabaseEntityFunction.BLL.BaseDataManagement;
using TZXMCBussinessLibrary.SQPractice;
using NowOrderUtility;
using TzxDatabaseEntityFunction.BLL.BillsManagement;
using TZXMCBussinessLibrary.Modules.BellDeviceMsgManager;
using TZXMCBussinessLibrary.Modules.LogManager;
namespace NordaLio.DataDownloadHelper
{
    public partial class BellDataDownloadManager
    {
        /// <summary>
        /// Near-end reminders already issued, keyed as employee number, a colon, then the item pk,
        /// and mapped to the spoken text. The field is static, so entries survive between calls and
        /// stop the same reminder being issued on every pass.
        /// </summary>
        static Dictionary<string, string> dicWillAlarmClock = new Dictionary<string, string>();
        /// <summary>
        /// Time-up reminders already issued (minutesLeft at or below zero), using the same key
        /// scheme. Adding a key here removes it from dicWillAlarmClock, and the reverse is also
        /// true, so the two are not kept together for one key.
        /// </summary>
        static Dictionary<string, string> dicAlarmClock = new Dictionary<string, string>();
        /// <summary>
        /// Runs one pass over all call devices, matches each to the room with the same IP, and
        /// queues voice reminders for technicians near or past the end of service. Technicians
        /// without a start time or a service time are skipped; any other exception ends the pass
        /// and is logged.
        /// </summary>
        private static async Task StartSearchItemsFromBellWatch()
        {
            // When the bell library's BellNotAlarm flag is set, the pass is skipped and neither
            // dictionary is touched.
            if (TzxSmartBellDeviceLibrary.StaticVariables.PublicVariables.BellNotAlarm)
            {
                return;
            }
            try
            {
                int beforeXMinute = 0;
                // Reminder window in minutes. A missing, empty or unparsable value leaves 0, so
                // only items already at or past their time get reminders. A value of 5 starts
                // reminders once 5 minutes or fewer remain.
                string tmpStrBeforeMinute = AppConfigHelper.ReadStringValue("BeforeAlarmClockMinute");
                if (!string.IsNullOrEmpty(tmpStrBeforeMinute))
                {
                    int.TryParse(tmpStrBeforeMinute, out beforeXMinute);
                }
                // All three lists are loaded once per pass, and each must be non-empty or the pass
                // does nothing.
                List<emp_staff_info> employeeInfoModelList = TzxDatabaseEntityFunction.BLL.EmployeeManagement.EmployeeManager.Instance.GetEmployeeInfoModelList();
                List<base_bzq_info> clockTreasureModelList = TzxDatabaseEntityFunction.BLL.BaseDataManagement.ClockTelegraphManager.Instance.GetClockTreasureModelList();
                List<base_room_Info> roomInfoModelList = TzxDatabaseEntityFunction.BLL.BaseDataManagement.RoomInfoManager.Instance.GetRoomInfoModelList();
                if (employeeInfoModelList != null && employeeInfoModelList.Count > 0 )
                {
                    if (clockTreasureModelList != null && clockTreasureModelList.Count > 0)
                    {
                        if (roomInfoModelList != null && roomInfoModelList.Count > 0)
                        {
                            if (employeeInfoModelList != null&& employeeInfoModelList.Count!=0)
                            {
                                foreach (base_bzq_info clockModel in clockTreasureModelList)
                                {
                                    // A device is linked to the first room whose bell IP equals
                                    // the device IP, compared case-sensitively. Devices with no
                                    // such room are skipped.
                                    base_room_Info roomModel = roomInfoModelList.FirstOrDefault((m) =>
                                    {
                                        return string.Compare(m.v_bzq_ip, clockModel.v_ip) == 0;
                                    });

                                    if (roomModel == null)
                                    {
                                        continue;
                                    }

                                    if (roomModel.i_status != (int)gEmProRoomStatus.Reserve)
                                    {
                                        continue;
                                    }

                                    List<bill_prestore_item> listPrestoreItems = new List<bill_prestore_item>();

                                    // When the room has an order number, items are looked up by
                                    // that number and fall back to the room's own list (by room
                                    // pk) if this gives null or nothing. Rooms without an order
                                    // number use the room list directly.
                                    if (!string.IsNullOrEmpty(roomModel.v_dd_no))
                                    {
                                        listPrestoreItems = TzxDatabaseEntityFunction.BLL.BillsManagement.BillsManager.Instance.GetPrestoreItemsDDModel(roomModel.v_dd_no, false);

                                        if (listPrestoreItems == null || listPrestoreItems.Count == 0)
                                        {
                                            listPrestoreItems = BillsManager.Instance.GetoomHandPrestoreItemModelList(roomModel.pk, false);
                                        }
                                    }
                                    else
                                    {
                                        listPrestoreItems = BillsManager.Instance.GetoomHandPrestoreItemModelList(roomModel.pk, false);
                                    }
                                    if (listPrestoreItems != null && listPrestoreItems.Count > 0)
                                    {
                                        for (int i = 0; i < listPrestoreItems.Count; i++)
                                        {
                                            bill_prestore_item itemModel = listPrestoreItems[i];
                                            // An item's item id is matched against employee
                                            // numbers. Items with no matching employee, employees
                                            // who are not technicians, and employees missing a
                                            // start time or a service time are skipped.
                                            emp_staff_info empModel = employeeInfoModelList.FirstOrDefault((m) =>
                                            {
                                                return string.Compare(m.v_no, itemModel.v_item_id) == 0;
                                            });
                                            if (empModel == null)
                                            {
                                                continue;
                                            }
                                            if (empModel.i_type != (int)ClerkType.TeChnician)
                                            {
                                                continue;
                                            }
                                            if (empModel.t_alone_time == null || empModel.i_service_time == null)
                                            {
                                                continue;
                                            }
                                            // The key is per employee and per item, so a
                                            // technician on two items gets separate reminders.
                                            string keyAlarmClock = empModel.v_no + ":" + itemModel.pk.ToString();
                                            // Minutes left, one minute taken off and elapsed time
                                            // truncated. Example: service time 60, started 54.7
                                            // minutes ago gives 60 - 54 - 1 = 5.
                                            int minutesLeft = empModel.i_service_time.Value - (int)(DateTime.Now - empModel.t_alone_time.Value).TotalMinutes - 1;
                                            // With a window of 5: minutesLeft 6 is skipped, 5 gets
                                            // a near-end reminder, and 0 or less gets the time-up
                                            // reminder. On a skip, removeDicAlarmClock is called
                                            // with the employee number, and any exception it
                                            // throws is ignored.
                                            if (minutesLeft > beforeXMinute)
                                            {
                                                try
                                                {
                                                    removeDicAlarmClock(empModel.v_no);
                                                }
                                                catch
                                                {
                                                }
                                                continue;
                                            }
                                            string sendEmpTimeRemindVoice = "";
                                            StringBuilder sendEmpTimeRemindVoiceDirect = new StringBuilder();
                                            if (minutesLeft <= 0)
                                            {
                                                // Time-up stage, issued once per key. The text is 请
                                                // followed by the employee number.
                                                if (dicAlarmClock.ContainsKey(keyAlarmClock))
                                                {
                                                    continue;
                                                }
                                                sendEmpTimeRemindVoiceDirect.Append("请");
                                                sendEmpTimeRemindVoiceDirect.Append(empModel.v_no);
                                                sendEmpTimeRemindVoice = sendEmpTimeRemindVoiceDirect.ToString();
                                                try
                                                {
                                                    // Add is wrapped so a duplicate-key exception does
                                                    // not end the pass.
                                                    dicAlarmClock.Add(keyAlarmClock, sendEmpTimeRemindVoice);
                                                }
                                                catch
                                                {
                                                }
                                                // The log line holds the room number, employee
                                                // number, spoken text, item name and bill number.
                                                string tmpSendDesc = string.Format("({0})({1})({2}),临下钟,{3},{4}", roomModel.v_no, empModel.v_no, sendEmpTimeRemindVoice, itemModel.v_item_name, itemModel.v_bills_no);
                                                SystemLogger.InsertLoggerToSystem(ModuleNames.ALARM_CLOCK, tmpSendDesc, 0);
                                                if (dicWillAlarmClock.ContainsKey(keyAlarmClock))
                                                {
                                                    // Dropping the near-end entry lets a near-end
                                                    // reminder be issued again if this key later returns
                                                    // to the near-end range.
                                                    dicWillAlarmClock.Remove(keyAlarmClock);
                                                }
                                            }
                                            else
                                            {
                                                // Near-end stage, issued once per key.
                                                if (dicWillAlarmClock.ContainsKey(keyAlarmClock))
                                                {
                                                    continue;
                                                }
                                                // When BellVsrsion is 1 the text has no minute
                                                // count. Otherwise minutesLeft 3 gives 请3分钟后
                                                // followed by the employee number.
                                                if (TzxSmartBellDeviceLibrary.StaticVariables.PublicVariables.BellVsrsion == 1 && TzxSmartBellDeviceLibrary.StaticVariables.PublicVariables.BellVsrsion == 1)
                                                {
                                                    sendEmpTimeRemindVoiceDirect.Append("请");
                                                }
                                                else
                                                {
                                                    sendEmpTimeRemindVoiceDirect.Append("请" + minutesLeft.ToString() + "分钟后");
                                                }
                                                sendEmpTimeRemindVoiceDirect.Append(empModel.v_no);
                                                
                                                sendEmpTimeRemindVoice = sendEmpTimeRemindVoiceDirect.ToString();
                                                try
                                                {
                                                    dicWillAlarmClock.Add(keyAlarmClock, sendEmpTimeRemindVoice);
                                                }
                                                catch
                                                {
                                                }
                                                string tmpSendDesc = string.Format("({0})({1}),临下钟,距离{2},({3})", roomModel.v_no, empModel.v_no, minutesLeft, sendEmpTimeRemindVoice);
                                                TZXMCBussinessLibrary.Modules.LogManager.SystemLogger.InsertLoggerToSystem(ModuleNames.ALARM_CLOCK, tmpSendDesc, 0);
                                                if (dicAlarmClock.ContainsKey(keyAlarmClock))
                                                {
                                                    // Clearing any time-up entry lets the time-up
                                                    // reminder for this key be issued again later.
                                                    dicAlarmClock.Remove(keyAlarmClock);
                                                }
                                            }
                                            //发送铃声
                                            if (TZXMCBussinessLibrary.Modules.BellDeviceMsgManager.BellDeviceMsgManagement.JXDBellSendMsgDBMode)
                                            {
                                                //放到数据库
                                                sendEmpTimeRemindVoice = sendEmpTimeRemindVoiceDirect.ToString();
                                                // The reminder is stored as a bell message, with the
                                                // device id and room number, only when
                                                // JXDBellSendMsgDBMode is set. Otherwise this pass
                                                // only records it in the dictionary and the log.
                                                BellDeviceMsgManagement.AddJXDBellMsg(clockModel.v_id, roomModel.v_no, sendEmpTimeRemindVoice);
                                                // A 2-second wait follows each stored message, so
                                                // messages for one room are spaced apart.
                                                await Task.Delay(2000);
                                            }
                                        }
                                        // A further 1-second wait follows each room that had
                                        // items, before moving to the next device.
                                        await Task.Delay(1000);
                                    }
                                    listPrestoreItems = null;
                                }
                                // After all devices are done, removeDicAlarmClock is called for
                                // every employee who is not a technician or has no start time.
                                foreach (emp_staff_info staffInfo in employeeInfoModelList)
                                {
                                    if (staffInfo.i_type != (int)ClerkType.TeChnician || staffInfo.t_alone_time == null)
                                    {
                                        removeDicAlarmClock(staffInfo.v_no);
                                    }
                                }
                            }
                            // These references are cleared only when all three lists were
                            // non-empty.
                            employeeInfoModelList = null;
                            roomInfoModelList = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other exception ends the whole pass. Dictionary entries added before the
                // exception remain, and the next call reloads fresh lists.
                WriteErrorLog(ex.ToString());
            }
        }
    }
}
