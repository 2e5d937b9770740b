using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Data;
using NordaLio.DataContract;
using ZenrarenDatabaseEntityFunction;
using ZenrarenSmartBellDeviceLibrary.Model;
using ZenrarenSmartBellDeviceLibrary.Model.JieXinDa;
using ZenrarenSmartBellDeviceLibrary;
using TZXMCBussinessLibrary.Modules.BellDeviceMsgManager;
using System.Threading.Tasks;

namespace NordaLio.DataDownloadHelper
{
    public partial class BellDataDownloadManager
    {
        /// <summary>
        /// Builds a fresh model on each call. When Cequs is null, progress stays 0 and
        /// DownloadCompleted keeps the model's default. Exceptions inside the try are logged, not
        /// thrown, so whatever was filled in so far is returned.
        /// </summary>
        public static BellDrviceDataRetrunModel GetDownloadState()
        {
            BellDrviceDataRetrunModel returnModel = null;
            var isReturn = false;
            int totalEquipment = 0;
            int finishedEquipment = 0;
            decimal tempProcess1 = 0m;
            returnModel = new BellDrviceDataRetrunModel();
            try
            {
                if (Cequs != null)
                {
                    // Live task counts are read only while Cequs holds an address other than
                    // 0.0.0.0.
                    if (Cequs.GetIpv4Address().ToString() != "0.0.0.0")
                    {
                        var manufacturetype = ZenrarenSmartBellDeviceLibrary.StaticVariables.PublicVariables.ZENRARENBellDeviceManufacturer;
                        if (manufacturetype == ZENRARENBellDeviceManufacturerEnum.ZENRAREN)
                        {
                            // Manufacturers other than ZENRAREN and JXD leave both counts at 0,
                            // which gives progress 0.
                            totalEquipment = Cequs.sum_nrDev();
                            finishedEquipment = Cequs.ok_nrDev();
                        }
                        else if (manufacturetype == ZENRARENBellDeviceManufacturerEnum.JXD)
                        {
                            totalEquipment = JXDBellBusinessManager.TaskTotalCount;
                            finishedEquipment = JXDBellBusinessManager.taskcount;
                        }
                        returnModel.DownloadContent = logBuilder.ToString();
                        if (totalEquipment == 0)
                        {
                            tempProcess1 = 0;
                        }
                        else
                        {
                            // Example: 3 of 8 tasks finished gives 3/8*100 = 37.5. The zero check
                            // above avoids dividing by zero.
                            tempProcess1 = Math.Round((Convert.ToDecimal(finishedEquipment) / Convert.ToDecimal(totalEquipment)) * 100, 2);
                        }
                        // More finished tasks than the total are reported as 100.
                        if (tempProcess1 >= 100)
                        {
                            tempProcess1 = 100;
                        }
                        returnModel.DownloadCompleted = false;
                    }
                    if (Cequs.GetIpv4Address().ToString() != "0.0.0.0"
                        || ZenrarenSmartBellDeviceLibrary.StaticVariables.PublicVariables.IsDownloadIngData
                        || ZenrarenSmartBellDeviceLibrary.StaticVariables.PublicVariables.HasDownloadCompleted == false)
                    {
                        if (ZenrarenSmartBellDeviceLibrary.StaticVariables.PublicVariables.DownloadDataDBMode)
                        {
                            returnModel.DownloadProcess = tempProcess1 / 2;
                        }
                        else
                        {
                            returnModel.DownloadProcess = tempProcess1;
                        }
                    }
                    else
                    {
                        returnModel.DownloadContent = logBuilder.ToString();
                        if (ZenrarenSmartBellDeviceLibrary.StaticVariables.PublicVariables.DownloadDataDBMode)
                        {
                            returnModel.DownloadCompleted = false;
                            isReturn = true;
                            tempProcess1 = 50;
                        }
                        else
                        {
                            returnModel.DownloadCompleted = true;
                            isReturn = true;
                            tempProcess1 = 100;
                        }
                        returnModel.DownloadProcess = tempProcess1;
                    }
                }
            }
            catch (Exception ex)
            {
                WriteErrorLog(ex.ToString());
            }
            // isReturn is set only in the finished-device branch. An exception thrown before that
            // point leaves it false, and the partial model is returned as is.
            if (isReturn)
            {
                var logMessage = "";
                decimal tempProcess2 = 0m;
                if (ZenrarenSmartBellDeviceLibrary.StaticVariables.PublicVariables.DownloadDataDBMode)
                {
                    // Example: device phase 50 plus 3 of 4 rows of type 10001 (37.5) gives 87.5,
                    // which is not yet completed. When all rows are of that type, 50 + 50 = 100
                    // marks completion and appends Count10001's message.
                    tempProcess2 = Count10001(out logMessage);
                    decimal process = tempProcess1 + tempProcess2;
                    returnModel.DownloadProcess = process;
                    if (process >= 100)
                    {
                        returnModel.DownloadCompleted = true;
                        // The timestamp uses the current culture's general date/time format.
                        returnModel.DownloadContent = returnModel.DownloadContent + "," + String.Format("{0:G}", DateTime.Now) + logMessage;
                    }
                    else
                    {
                        returnModel.DownloadContent = returnModel.DownloadContent + "," + String.Format("{0:G}", DateTime.Now);
                    }
                }
                else
                {
                    returnModel.DownloadProcess = 100;
                    returnModel.DownloadCompleted = true;
                    // In plain mode logMessage is still empty here, so only the timestamp is
                    // appended.
                    returnModel.DownloadContent = returnModel.DownloadContent + "," + String.Format("{0:G}", DateTime.Now) + logMessage;
                }
            }
            return returnModel;
        }

        /// <summary>
        /// Returns the database phase on a 0–50 scale: the share of downloaded data rows whose
        /// msg_type is 10001, halved. A null list gives 0. An empty list counts 0 of 0 rows as
        /// complete, giving 50 and setting the query-problem message.
        /// </summary>
        private static decimal Count10001(out string logMessage)
        {
            decimal progress = 0M;
            var countall = 0;
            var countok = 0;
            List<bzq_send_data> objlist = null;
            logMessage = "";
            objlist = BellDeviceMsgManagement.GetDownloadDataList();
            if (objlist == null)
            {
                return progress;
            }
            countall = objlist.Count;
            var filterlist = objlist.Where(p => p.msg_type == 10001).ToList();
            if (filterlist != null)
            {
                countok = filterlist.Count;
            }
            // When every row is of type 10001, the phase is full at 50.
            if (countok == countall)
            {
                progress = 50;
                var filterlistok = objlist.Where(p => p.msg_type == 10001).ToList();
                if (filterlistok == null || filterlistok.Count == 0)
                {
                    logMessage = "数据查询方面存在问题";
                }
                else if (filterlistok.Count != countall)
                {
                    var filterlistwait = objlist.Where(p => p.msg_type == 0).ToList();
                    logMessage = "";
                    foreach (var item in filterlistwait)
                    {
                        logMessage = logMessage + ":::" + item.sbno.ToString() + "号设备受{" + item.content + "}事件排队等待";
                    }
                }
            }
            else
            {
                // Example: 3 of 4 rows gives 3/4*100/2 = 37.5. countall cannot be 0 here, because
                // 0 of 0 takes the branch above.
                progress = ((Convert.ToDecimal(countok) / Convert.ToDecimal(countall)) * 100) / 2;
            }
            return progress;
        }

        /// <summary>
        /// As async void, this gives the caller no task to await. The loop runs for the life of the
        /// process and waits 400 ms after each check finishes, so checks from one loop never
        /// overlap. Each call starts another loop.
        /// </summary>
        public static async void BellOnlineStatusCheckThread(ZENRARENBellDeviceManufacturerEnum bellType)
        {
            await Task.Run(async delegate ()
            {
                while (true)
                {
                    await CheckBellOnlineStatusAsync(bellType);
                    await Task.Delay(400);
                }
            });
        }

        /// <summary>
        /// Callback for a download reply. A null state returns early, while any other
        /// non-return_state value makes the cast throw. The reply text is skipped only when the
        /// whole log currently equals it, so repeated replies still accumulate once the log holds
        /// other text.
        /// </summary>
        private static void OnDownloadReturned(Object state)
        {
            string tempstr = "";
            var reply = (return_state)state;
            if (reply == null)
            {
                return;
            }
            tempstr = "[" + reply.Reply_Code.ToString() + "]" + reply.Reply_Info;
            if (tempstr != logBuilder.ToString())
            {
                logBuilder.Append(tempstr);
            }
            if (reply.Reply_Code == return_Type.SUCCESS)
            {
                ZenrarenSmartBellDeviceLibrary.StaticVariables.PublicVariables.IsDownloadIngData = false;
                Cequs.SetLogState(false);
            }
            else
            {
                Cequs.SetLogState(true);
            }
        }

        /// <summary>
        /// True only when the setting exists and its value is exactly the lowercase text true. A
        /// missing setting or any other casing gives false.
        /// </summary>
        private static bool IsParameterEnabled(Object code)
        {
            var isExist = false;
            var setting = (base_bzq_parameter_setting)DataBaseHelper("base_bzq_parameter_setting", code, "code");
            if (setting != null)
            {
                if (setting.value == "true")
                {
                    isExist = true;
                }
            }
            return isExist;
        }

        private static string GetParameterValue(Object code)
        {
            var retstr = "";
            var setting = (base_bzq_parameter_setting)DataBaseHelper("base_bzq_parameter_setting", code, "code");
            if (setting != null)
            {
                retstr = setting.value;
            }
            else
            {
                // A missing setting is returned as an empty string, so callers cannot tell it from
                // a setting stored with no value.
                retstr = "";
            }
            return retstr;
        }

        private static async void OnPingCompleted(Object sender, Object args)
        {
            var e = (PingCompletedEventArgs)args;
        }

        /// <summary>
        /// Builds an Equ with state 1 from a base_bzq_info record; any other object type makes the
        /// getter casts throw. The port comes from the shared i_bzq_port setting, so every device
        /// gets the same port whatever its address.
        /// </summary>
        private static Equ CreateEqu(Object device)
        {
            Equ equ = new Equ();
            equ.setipv4Address(GetDeviceIpAddress(device));
            equ.setLocalPort(GetDevicePort(GetDeviceIpAddress(device)));
            equ.setid(GetDeviceId(device));
            equ.setstate(1u);
            return equ;
        }

        /// <summary>
        /// Under the equList lock, finds the first device matching both address and id, stamps it
        /// with the current time and returns true. Returns false and changes nothing when no device
        /// matches.
        /// </summary>
        public static bool UpdateBellDeviceDateTime(string ipAddress, int deviceId)
        {
            bool isOk = false;
            lock (equList)
            {
                var equ = equList.FirstOrDefault(p => p.GetIpv4Address().ToString() == ipAddress && p.getid() == deviceId);
                if (equ != null)
                {
                    equ.SetDateTime(DateTime.Now);
                    isOk = true;
                }
            }
            return isOk;
        }

        /// <summary>
        /// 检查铃铛在线状态：按铃铛库的在线设备表刷新设备列表中各设备的最后在线时间
        /// </summary>
        private static async Task CheckBellOnlineStatusAsync(ZENRARENBellDeviceManufacturerEnum bellType)
        {
            await Task.Run(() =>
            {
                Dictionary<string, DateTime> dic = ZenrarenSmartBellDeviceLibrary.JieXinDaDevice.JieXinDaBellManager.JieXinDaBellManage.OnlineDevicesDic;
                // Holds the same lock as UpdateBellDeviceDateTime, so this pass and that update
                // never run at the same time.
                lock (equList)
                {
                    foreach (Equ equ in equList)
                    {
                        DateTime onlineTime;
                        // Only moves LastOnlineTime forward, so an older entry in the library's
                        // table never overwrites a newer stamp. Devices with no address, or absent
                        // from the table, are left unchanged.
                        if (equ.Ipaddr != null && dic.TryGetValue(equ.Ipaddr, out onlineTime) && onlineTime > equ.LastOnlineTime)
                        {
                            equ.LastOnlineTime = onlineTime;
                        }
                    }
                }
            });
        }

        /// <summary>
        /// 读取铃铛参数表中编号为 code 的记录
        /// </summary>
        private static object DataBaseHelper(string tableName, Object code, string keyName)
        {
            // Settings are loaded once and cached in bzqParameterSettings; a null load is retried
            // on the next call. The lookup always matches code, converted to a string, against
            // v_id.
            if (bzqParameterSettings == null)
            {
                bzqParameterSettings = ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.ClockTelegraphManager.Instance.GetFirbzqAllInfo();
            }
            return bzqParameterSettings?.FirstOrDefault(p => p.v_id == Convert.ToString(code));
        }

        private static string GetDeviceIpAddress(Object device)
        {
            return ((base_bzq_info)device).v_ip_address;
        }

        /// <summary>
        /// 铃铛设备端口（铃铛参数 i_bzq_port）
        /// </summary>
        private static int GetDevicePort(string ipAddress)
        {
            int port = 0;
            var portSettingModel = ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.ClockTelegraphManager.Instance.GetjccsModelByKey("i_bzq_port", "25");
            if (portSettingModel != null)
            {
                // port stays 0 when the setting is missing or its value is not an integer.
                int.TryParse(portSettingModel.v_value, out port);
            }
            return port;
        }

        private static int GetDeviceId(Object device)
        {
            int deviceId = 0;
            // A non-numeric v_id leaves deviceId at 0.
            int.TryParse(((base_bzq_info)device).v_id, out deviceId);
            return deviceId;
        }
    }
}
