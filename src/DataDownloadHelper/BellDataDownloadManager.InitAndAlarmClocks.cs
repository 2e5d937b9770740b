/*
 * Keeps the in-memory state for bed-side bell devices and their alarm schedules, all of it held in
 * static collections that the static constructor creates once. UpdateBellDeviceEqus rebuilds the
 * device list from database models and stamps each device with the current time, which
 * GetBellDeviceOnlineStatus then compares against a timeout. InitBellVersion copies configuration
 * values into the shared static settings that the device library reads. StartAlarmClockTask loops
 * over alarmClockMothed, which first drops tagged devices that are no longer in the device list
 * and then checks every pending plain and renewal alarm entry. restDeviceBellAlarmClock and
 * removeDicAlarmClock delete alarm entries, and each collection is locked on itself whenever it is
 * touched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using ZenrarenDatabaseEntityFunction;
using ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement;
using ZenrarenDatabaseEntityFunction.BLL.BillsManagement;
using ZenrarenDatabaseEntityFunction.BLL.EmployeeManagement;
using ZENRARENCommonFunction.Common;
using ZENRARENCommonFunction.lanmetec.Logging;
using NordaLio.ConstantsManage;
using NordaLio.DataDownloadHelper.JingLongScreen;
using NordaLio.Manager;
using NordaLio.StaticVariables;
using ZenrarenSmartBellDeviceLibrary;
using ZenrarenSmartBellDeviceLibrary.JieXinDaDevice;
using TZXMCBussinessLibrary.BaseData.RevisionsManagement;
using TZXMCBussinessLibrary.Modules.BellDeviceMsgManager;
using BellPublicVariables = ZenrarenSmartBellDeviceLibrary.StaticVariables.PublicVariables;

namespace NordaLio.DataDownloadHelper
{
    public partial class BellDataDownloadManager
    {
        /// <summary>
        /// Runs once, before any static member is first used, so every collection already exists by
        /// the time another method locks it or reads it.
        /// </summary>
        static BellDataDownloadManager()
        {
            equList = new List<Equ>();
            logBuilder = new StringBuilder();
            alarmClockRecords = new Dictionary<string, string>();
            renewalAlarmClockRecords = new Dictionary<string, string>();
        }

        /// <summary>
        /// 更新铃铛的Equ
        /// </summary>
        public static void UpdateBellDeviceEqus()
        {


            // When the load returns null or an empty list, the method returns before clearing
            // anything, so the previous device list stays in place.
            List<base_bzq_info> bzq_Models = ClockTelegraphManager.GetClockTreasureModelList();
            if (bzq_Models == null || bzq_Models.Count == 0)
            {
                return;
            }

            // The alarm pass runs on a thread-pool task and reads equList under this same lock, so
            // the clear and the refill must not interleave with that read.
            lock (equList)
            {
                equList.Clear();
                foreach (base_bzq_info info in bzq_Models)
                {
                    Equ equ = (Equ)info;
                    // Every rebuilt device counts as freshly online, so for the next 20 seconds
                    // GetBellDeviceOnlineStatus reports it as online.
                    equ.LastOnlineTime = DateTime.Now;
                    equList.Add(equ);
                }
            }
        }

        /// <summary>
        /// 获取铃铛状态的数据
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="deviceId"></param>
        /// <param name="bellType"></param>
        /// <returns></returns>
        public static bool GetBellDeviceOnlineStatus(string ipAddress, int deviceId, ZENRARENBellDeviceManufacturerEnum bellType)
        {
            if (bellType == ZENRARENBellDeviceManufacturerEnum.Alvaria)
            {
                Equ equ;
                lock (equList)
                {
                    // Devices are matched by IP address, and when two entries share an address
                    // only the first one is used.
                    equ = equList.FirstOrDefault(p => p.Ipaddr == ipAddress);
                }
                if (equ == null)
                {
                    return false;
                }
                DateTime time = equ.LastOnlineTime;
                // A device stamped at 10:00:00 still counts as online at exactly 10:00:20, because
                // the comparison is strict, and is offline from 10:00:21 on.
                if (DateTime.Now > time.AddSeconds(20))
                {
                    return false;
                }
                return true;

            }

            // For every other manufacturer, the last-seen time comes from a dictionary keyed by IP
            // address, and an address missing from it counts as offline.
            Dictionary<string, DateTime> dic = JieXinDaBellManager.JieXinDaBellManage.OnlineDevicesDic;
            if (!dic.ContainsKey(ipAddress))
            {
                return false;
            }
            DateTime onlineTime = dic[ipAddress];
            // The device counts as offline only once the current time is past the stored time plus
            // 900000 seconds.
            if (DateTime.Now > onlineTime.AddSeconds(900000))
            {
                return false;
            }
            return true;
        }

        public static void InitBellVersion(ZENRARENBellDeviceManufacturerEnum bellType)
        {
            int version = 0;
            string value = ConfigKeyValueManager.GetValue("串口打开指令");
            version = 0;
            // TryParse sets version to 0 when the value is missing or not an integer, so a bad
            // config entry silently becomes version 0.
            int.TryParse(value, out version);
            // The same parsed version is written both to the device library's variables and to the
            // message manager, which keeps the two in agreement.
            BellPublicVariables.BellVsrsion = version;
            BellDeviceMsgManagement.BellVersion = version;
            BellPublicVariables.ZENRARENBellDeviceManufacturer = bellType;
            // Each of these flags is true only when its config value is exactly "1"; any other
            // value, or a missing value, gives false.
            BellPublicVariables.HasGuestHandCard = ConfigKeyValueManager.GetValue("铃铛布划分宾客卡类型") == "1";
            BellPublicVariables.SelectBellType = ConfigKeyValueManager.GetValue("铃铛启用方式") == "1";
            BellPublicVariables.SelectServerItem = ConfigKeyValueManager.GetValue("木立远程平台参数") == "1";
            // Picks one of two fixed strings for BellRoomController, depending on whether the
            // config value is "1".
            if (ConfigKeyValueManager.GetValue("铃铛是否接房间主机AES加密") == "1")
            {
                BellPublicVariables.BellRoomController = "ZSBK";
            }
            else
            {
                BellPublicVariables.BellRoomController = "铃铛布点控制地址";
            }
            InitLightStripColor();
            // Any exception raised while reading the ini file is swallowed, so a missing or
            // unreadable file leaves the download-mode flags as they were.
            try
            {

                string path = AppDomain.CurrentDomain.BaseDirectory + "Config.ini";
                IniFileManager iniFileManager = new IniFileManager(path);
                string readmodelstr = iniFileManager?.IniReadValue("数据库参数", "下载数据模式");

                // The two download-mode flags are set to true only when the trimmed value is "1",
                // and they are never reset to false here.
                if (string.IsNullOrWhiteSpace(readmodelstr) == false)
                {

                    if (readmodelstr.Trim() == "1")
                    {


                        ZenrarenSmartBellDeviceLibrary.StaticVariables.PublicVariables.DownloadDataDBMode = true;
                        TZXMCBussinessLibrary.Modules.StaticVariables.PublicVariables.DownloadDataDBMode = true;
                    }
                }

            }
            catch
            {

            }
        }
        /// <summary>
        /// 灯带颜色初始化
        /// </summary>
        private static void InitLightStripColor()
        {
            BellPublicVariables.BellHasLightStrip = ConfigKeyValueManager.GetValue("铃铛是否支持电视机顶盒安装提示") == "1";
            BellPublicVariables.BellLightStripOnColor = ConfigKeyValueManager.GetValue("亮起颜色");
            BellPublicVariables.BellLightStripOffColor = ConfigKeyValueManager.GetValue("暗灭颜色");
            BellPublicVariables.BellLightStripClearColor = ConfigKeyValueManager.GetValue("擦除颜色");
            // When no clear color is configured, the off color is used for clearing as well.
            if (string.IsNullOrWhiteSpace(BellPublicVariables.BellLightStripClearColor))
            {
                BellPublicVariables.BellLightStripClearColor = BellPublicVariables.BellLightStripOffColor;
            }
        }

        #region 铃铛闹钟
        /// <summary>
        /// 更新户型基站数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static int UpdateJXDBaseStationData(string data)
        {
            // Passes the raw data string straight through and returns whatever integer
            // AddDeviceFromOnline produces.
            return JieXinDaBellManager.JieXinDaBellManage.AddDeviceFromOnline(data);
        }

        /// <summary>
        /// 开启闹钟任务
        /// </summary>
        public static async void StartAlarmClockTask()
        {
            // Each iteration awaits one full alarm pass before starting the next. This method adds
            // no delay of its own, and the caller gets control back at the first await.
            while (PublicVariables.SoftwareRuningState)
            {

                await alarmClockMothed();

            }

        }
        /// <summary>
        /// 重新设置铃铛灯光闹钟
        /// </summary>
        /// <param name="deviceNo">设备编码</param>
        /// <returns></returns>
        public static int restDeviceBellAlarmClock(string deviceNo)
        {
            // isrest is never changed, so the method returns 0 on every path, including after it
            // has removed records.
            int isrest = 0;
            // Any exception thrown inside this block ends the work silently, and the method still
            // returns 0.
            try
            {
                List<base_bzq_info> bzq_Models = ClockTelegraphManager.GetClockTreasureModelList();
                if (bzq_Models == null)
                {
                    return isrest;
                }
                // The device is found by comparing Bzqmac with deviceNo, and its fjbh value is
                // then matched against the room's csh.
                base_bzq_info targetEqu = bzq_Models.FirstOrDefault(m => m.Bzqmac == deviceNo);

                if (targetEqu == null)
                {
                    return isrest;
                }
                List<base_room_Info> roomInfos = RoomInfoManager.GetRoomInfoModelList();
                if (roomInfos == null)
                {
                    return isrest;
                }
                base_room_Info targetroom = roomInfos.FirstOrDefault(m => m.csh == targetEqu.fjbh);
                // The method goes on only when the room exists and its status equals
                // RoomStatus.Havein.
                if (targetroom == null || targetroom.i_status != (int)RoomStatus.Havein)
                {
                    return isrest;
                }

                List<bill_prestore_item> list = new List<bill_prestore_item>();
                List<bill_prestore_item> model = new List<bill_prestore_item>();
                // Prestore items are looked up by Roomsubstatus first; when that is blank or finds
                // nothing, they are looked up by room number instead.
                if (!string.IsNullOrWhiteSpace(targetroom.Roomsubstatus))
                {
                    model = Sy_BillsManager.GetPrestoreItemsDDModel(targetroom.Roomsubstatus, false);
                    if (model == null || model.Count == 0)
                    {
                        model = Sy_BillsManager.GetoomHandPrestoreItemModelList(targetroom.csh, false);
                    }
                }
                else
                {
                    model = Sy_BillsManager.GetoomHandPrestoreItemModelList(targetroom.csh, false);
                }
                if (model == null || model.Count == 0)
                {
                    return isrest;
                }
                list.AddRange(model);
                List<emp_staff_info> eModels = new List<emp_staff_info>();
                eModels = EmployeeManager.GetEmployeeInfoModelList();
                if (eModels == null || eModels.Count == 0)
                {
                    return isrest;
                }
                // Only staff records with i_status equal to 1 are used to match prestore items.
                eModels = eModels.Where(m => m.i_status == 1).ToList();

                foreach (var pItem in list)
                {
                    // Each prestore item is linked to a staff record through key_staff_no, while
                    // dec_staff_no is the key used in the alarm dictionaries.
                    emp_staff_info modelstaff = eModels.FirstOrDefault(m => m.key_staff_no == pItem.key_staff_no);
                    if (modelstaff == null)
                    {
                        continue;
                    }
                    // Removal here uses the exact key dec_staff_no, whereas removeDicAlarmClock
                    // removes keys that start with the number followed by a hyphen.
                    lock (alarmClockRecords)
                    {
                        if (alarmClockRecords.ContainsKey(modelstaff.dec_staff_no))
                        {
                            alarmClockRecords.Remove(modelstaff.dec_staff_no);
                        }
                    }
                    lock (renewalAlarmClockRecords)
                    {
                        if (renewalAlarmClockRecords.ContainsKey(modelstaff.dec_staff_no))
                        {
                            renewalAlarmClockRecords.Remove(modelstaff.dec_staff_no);
                        }
                    }
                }
            }
            catch
            {

            }

            return isrest;
        }

        /// <summary>
        /// 铃铛以及灯光的闹钟设置
        /// </summary>
        public static async Task alarmClockMothed()
        {
            // The pass runs on a thread-pool task, which is why every shared collection it touches
            // is locked.
            await Task.Factory.StartNew(() =>
            {
                // Pruning runs first, so the device checks below see only devices that are still
                // in equList.
                removeExceedLimitEqu();
                if (BellDevicesManage.BellEquList == null)
                {
                    return;
                }
                // resetSwitch is 1 when at least one device has type 16 and 2 otherwise, and the
                // same value is passed to every check in this pass.
                int resetSwitch = 1;
                List<BellEqu> noBellDevices = BellDevicesManage.BellEquList.Where(m => m.BellDeviceTypeInt == 16).ToList();
                if (noBellDevices == null || noBellDevices.Count == 0)
                {
                    resetSwitch = 2;
                }
                // The same two byte lists are passed to every AlarmClockCheck call in this pass,
                // for both dictionaries.
                List<byte> gzDescriptionData = new List<byte>();
                List<byte> singleDevicesList = new List<byte>();
                List<Equ> tagDevices = BellEquDataHelper.BellEquList;
                if (tagDevices == null || tagDevices.Count == 0)
                {
                    return;
                }
                lock (alarmClockRecords)
                {
                    if (alarmClockRecords != null || alarmClockRecords.Count > 0)
                    {
                        // The keys are copied into an array first, so that removing entries inside
                        // the loop does not break the enumeration.
                        string[] keys = alarmClockRecords.Keys.ToArray();

                        foreach (string key in keys)
                        {
                            if (alarmClockRecords.ContainsKey(key) == false)
                            {
                                continue;
                            }
                            string timeString = alarmClockRecords[key];

                            // When the check returns true, the entry is kept and is checked again
                            // on the next pass.
                            if (AlarmClockManager.AlarmClockCheck((MsgTemplateType)BellConstantsManage.MessageCodes["床头铃铛普通闹铃"], key, timeString, resetSwitch, gzDescriptionData, singleDevicesList))
                            {
                                ZENRARENJsonLogger.Debug($"合计闹钟数量：");
                                continue;
                            }

                            //对未成功过的闹铃数据进行延时处理
                            if (RepeatOperate.TryRepeatOperate(key))
                            {
                                continue;
                            }

                            // An entry is removed only after both the check and TryRepeatOperate
                            // return false; if either returns true, the entry survives this pass.
                            alarmClockRecords.Remove(key);
                        }
                    }
                }

                lock (renewalAlarmClockRecords)
                {
                    if (renewalAlarmClockRecords != null || renewalAlarmClockRecords.Count > 0)
                    {
                        string[] keys = renewalAlarmClockRecords.Keys.ToArray();
                        foreach (string key in keys)
                        {
                            if (renewalAlarmClockRecords.ContainsKey(key) == false)
                            {
                                continue;
                            }
                            string timeString = renewalAlarmClockRecords[key];
                            // Renewal entries have no retry step, so a single failed check removes
                            // them.
                            if (AlarmClockManager.AlarmClockCheck((MsgTemplateType)BellConstantsManage.MessageCodes["床头铃铛续费提醒"], key, timeString, resetSwitch, gzDescriptionData, singleDevicesList))
                            {
                                ZENRARENJsonLogger.Debug($"合计闹钟数量：");
                                continue;
                            }
                            renewalAlarmClockRecords.Remove(key);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// 移除超出登记范围的设备：不在铃铛设备列表中的设备不参与闹钟
        /// </summary>
        private static void removeExceedLimitEqu()
        {
            List<Equ> tagDevices = BellEquDataHelper.BellEquList;
            if (tagDevices == null)
            {
                return;
            }
            lock (equList)
            {
                // RemoveAll changes the shared BellEquList in place, matching devices by Ipaddr.
                // For example, a tagged list of A, B and C, checked against equList holding A and
                // C, is left with A and C.
                tagDevices.RemoveAll(t => !equList.Any(e => e.Ipaddr == t.Ipaddr));
            }
        }
        #endregion

        #region 铃铛-房卡对应关系
        /// <summary>
        /// 移除闹铃数据
        /// </summary>
        /// <param name="empNo"></param>
        public static void removeDicAlarmClock(string empNo)
        {
            // The hyphen keeps neighbouring numbers apart: for empNo "12", keys such as "12-1" and
            // "12-7" are removed, but "123-1" is not.
            string prefix = empNo + "-";
            lock (alarmClockRecords)
            {
                // The matching pairs are copied with ToList before any removal, so the dictionary
                // is not changed while it is being enumerated.
                IEnumerable<KeyValuePair<string, string>> list = alarmClockRecords.Where(m => m.Key.StartsWith(prefix)).ToList();
                if (list != null)
                {
                    foreach (KeyValuePair<string, string> pair in list)
                    {
                        if (pair.Key.StartsWith(prefix) == false)
                        {
                            continue;
                        }
                        alarmClockRecords.Remove(pair.Key);
                    }
                }
            }
            lock (renewalAlarmClockRecords)
            {
                // The renewal dictionary is cleared by the same prefix rule, under its own lock.
                IEnumerable<KeyValuePair<string, string>> renewalList = renewalAlarmClockRecords.Where(m => m.Key.StartsWith(prefix)).ToList();
                if (renewalList != null)
                {
                    foreach (KeyValuePair<string, string> pair in renewalList)
                    {
                        if (pair.Key.StartsWith(prefix) == false)
                        {
                            continue;
                        }
                        renewalAlarmClockRecords.Remove(pair.Key);
                    }
                }
            }
        }
        #endregion
    }
}
