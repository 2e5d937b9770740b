/*
 * Downloads data to networked bells and sends them messages, all through one shared Equs instance
 * (Cequs) and a pending list of Equ entries. SetBellDeviceAllEqu or SetBellDeviceEqu must run
 * first: they create Cequs and pendingEquList, fill the list from database device records, and
 * attach one log callback to the event source of the configured manufacturer. StartDownload then
 * gives the list to Cequs in a background call, downloads when the list has bells, and starts
 * listening. SyncWelcome and SyncRecommend push a broadcast config and task instead. Callback
 * messages collect in logBuilder, which most entry points clear first, while SetBellDeviceText and
 * SetBellDeviceSound each send one text or sound to a single device found by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TzxSmartBellDeviceLibrary;
using TzxSmartBellDeviceLibrary.Model.JieXinDa;
using TzxSmartBellDeviceLibrary.StaticVariables;
using TzxDatabaseEntityFunction.BLL.BaseDataManagement;
using TZXMCBussinessLibrary.Modules.BellDeviceMsgManager;

namespace NordaLio.DataDownloadHelper
{
    /// <summary>
    /// 智能门铃数据下载
    /// </summary>
    public partial class BellDataDownloadManager
    {
        /// <summary>
        /// 开始进行数据下载工作
        /// </summary>
        public static void StartDownload()
        {
            // Any exception, including one from starting the asynchronous call, is swallowed, so
            // the caller gets no sign of failure.
            try
            {
                // A fresh builder replaces the previous log before the background work starts
                // writing to it.
                logBuilder = new StringBuilder();
                //开始下载 联网门铃设备 数据
                MethodInvoker method = new MethodInvoker(BellDataThreadMethod);
                // BeginInvoke runs BellDataThreadMethod asynchronously and returns at once; with
                // no callback and no EndInvoke, its outcome is never observed.
                method.BeginInvoke(null, null);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 数据下载线程方法
        /// </summary>
        private static void BellDataThreadMethod()
        {
            // Expects SetBellDeviceAllEqu or SetBellDeviceEqu to have created Cequs and
            // pendingEquList; if either is null, the exception is swallowed below and neither the
            // download nor listening happens.
            try
            {
                // The flag is set when work starts and is not reset anywhere in this method.
                PublicVariables.IsDownloadIngData = true;

                logBuilder.Clear();

                // The bell list is shared by reference, not copied, so later changes to
                // pendingEquList are seen by Cequs.
                Cequs.EquList = pendingEquList;

                // With no bells selected the download is skipped, but listening below still
                // starts.
                if (Cequs.EquList.Count > 0)
                {
                    Cequs.DlData();
                }

                // Listening starts only after DlData returns, for whichever manufacturer is
                // configured.
                BellBusinessManager.StartListen(PublicVariables.TZXBellDeviceManufacturer);
            }
            catch (Exception)
            {
            }
        }

        #region 同步地点喊话
        /// <summary>
        /// 同步地点喊话
        /// </summary>
        public static void SyncWelcome()
        {
            logBuilder.Clear();
            Config conf = new Config();

            // The union door id comes from the BOARDCAST setting; a missing setting or an empty
            // value leaves the welcome broadcast id as an empty string.
            var paramSetting = ClockTelegraphManager.Instance.GetParameterSetting("uniondoorid", "BOARDCAST");
            if (paramSetting != null && !string.IsNullOrEmpty(paramSetting.v_value))
            {
                conf.BoardCast_uniondoorid = paramSetting.v_value;
            }
            else
                conf.BoardCast_uniondoorid = "";
            // The config is set before BoardCast so that the broadcast uses this id.
            Cequs.SetConfig(conf);

            TaskList tasklist = new TaskList();
            // Only the welcome flag is set, so this broadcast carries the welcome task alone.
            tasklist.bIF8DLWelcom = true;
            Cequs.BoardCast(tasklist);

            // Locking on a null pendingEquList throws ArgumentNullException, so a prior
            // SetBellDeviceAllEqu or SetBellDeviceEqu call is required; the lock matches the one
            // SetBellDeviceAllEqu takes while changing the list.
            lock (pendingEquList)
            {
                Cequs.EquList = pendingEquList;
            }
        }
        #endregion

        #region 同步设备推荐
        /// <summary>
        /// 同步设备推荐
        /// </summary>
        public static void SyncRecommend()
        {
            logBuilder.Clear();
            Config conf = new Config();

            var paramSetting = ClockTelegraphManager.Instance.GetParameterSetting("uniondoorid", "BOARDCAST");
            // Unlike SyncWelcome there is no else branch, so with no setting the cartoon broadcast
            // id keeps whatever value a new Config gives it.
            if (paramSetting != null && !string.IsNullOrEmpty(paramSetting.v_value))
            {
                conf.CartooonBoardCast_uniondoorid = paramSetting.v_value;
            }
            Cequs.SetConfig(conf);

            TaskList tasklist = new TaskList();
            // Only the proposal flag is set, so this broadcast carries the recommendation task
            // alone.
            tasklist.bIF8DLPoPosal = true;
            Cequs.BoardCast(tasklist);

            lock (pendingEquList)
            {
                Cequs.EquList = pendingEquList;
            }
        } 
        #endregion

        /// <summary>
        /// 设置门铃设备
        /// </summary>
        public static void SetBellDeviceAllEqu()
        {
            // The flag is set only on an existing instance; a Cequs newly created below does not
            // get it set here.
            if (Cequs != null)
                Cequs.TaskTreadContonl = true;
            logBuilder.Clear();

            if (pendingEquList == null)
            {
                pendingEquList = new List<Equ>();
            }
            else						
            {	
                // The list is cleared in place, not replaced, so Cequs.EquList, which refers to
                // the same object, sees the rebuilt contents.
                lock (pendingEquList)
                {
                    pendingEquList.Clear();
                }
            }

            if (Cequs == null)
            {
                Cequs = new Equs();
            }

            var lsBellDevice = ClockTelegraphManager.Instance.GetClockTreasureModelList();

            if (lsBellDevice != null && lsBellDevice.Count > 0)
            {
                foreach (var item in lsBellDevice)
                {
                    Equ equ = new Equ();
                    equ.EquName = item.v_id;
                    // A v_id of "12" gives EquNo 12; a non-numeric v_id makes int.Parse throw
                    // FormatException, which nothing here catches, leaving the list partly filled.
                    equ.EquNo = int.Parse(item.v_id);
                    equ.EquIP = item.v_ip_address;
                    equ.EquType = 1;//床头有人按铃

                    lock (pendingEquList)
                    {
                        pendingEquList.Add(equ);
                    }
                }
            }

            // 不指定编号则根据品牌设置主体
            if (pendingEquList != null && pendingEquList.Count > 0)
            {
                // Removing the handler before adding it stops repeated calls from stacking
                // duplicates; XiaoBaiBell and every other manufacturer use the Cequs instance
                // event, while JXDBell uses the static JXDBellBusinessManager event.
                switch (PublicVariables.TZXBellDeviceManufacturer)
                {
                    case TzxSmartBellDeviceLibrary.TZXBellDeviceManufacturerEnum.XiaoBaiBell:
                        Cequs.message_callback -= BellBusinessManager_message_callback;
                        Cequs.message_callback += BellBusinessManager_message_callback;
                        break;
                    case TzxSmartBellDeviceLibrary.TZXBellDeviceManufacturerEnum.JXDBell:
                        JXDBellBusinessManager.message_callback -= BellBusinessManager_message_callback;
                        JXDBellBusinessManager.message_callback += BellBusinessManager_message_callback;
                        break;
                    default:
                        Cequs.message_callback -= BellBusinessManager_message_callback;
                        Cequs.message_callback += BellBusinessManager_message_callback;
                        break;
                }
            }

            TZXCommonFunction.Log.LogHelper.WriteInfoLog(typeof(BellDataDownloadManager), "设置门铃设备");
        }

        public static void SetBellDeviceEqu(List<string> deviceNos)
        {
            if (Cequs != null)
                Cequs.TaskTreadContonl = true;
            logBuilder.Clear();
            // A null or empty id list returns early and leaves pendingEquList and its earlier
            // bells unchanged.
            if (deviceNos == null || deviceNos.Count == 0)
            {
                return;
            }

            if (pendingEquList == null)
                pendingEquList = new List<Equ>();
            else
                pendingEquList.Clear();

            if (Cequs == null)
                Cequs = new Equs();

            StringBuilder strBuilder = new StringBuilder();

            var lsBellDevice = ClockTelegraphManager.Instance.GetClockTreasureModelList();
            if (lsBellDevice != null && lsBellDevice.Count > 0)
            {
                // Ids are matched to records by exact v_id string, and each listed id adds one
                // bell, so a repeated id adds it twice; ids ["3","9"] with only "3" in the
                // database give one bell and log "门铃编号:3  ,".
                foreach (var item in deviceNos)
                {
                    //数据库中不存在的门铃设备，不做处理
                    var ibell = lsBellDevice.FirstOrDefault(t => t.v_id == item);
                    if (ibell == null)
                        continue;

                    Equ equ = new Equ();
                    // This path sets the m_-prefixed members rather than the EquName and EquNo
                    // members used by SetBellDeviceAllEqu; int.Parse throws on a non-numeric id.
                    equ.m_nEquName = ibell.v_id;
                    equ.m_nEquNo = int.Parse(ibell.v_id);
                    equ.m_strEquIP = ibell.v_ip_address;
                    equ.m_nEquType = 1;//床头有人按铃

                    pendingEquList.Add(equ);
                    strBuilder.Append("门铃编号:" + ibell.v_id + "  ,");
                }
            }

            // 不指定编号则根据品牌设置主体
            if (pendingEquList != null && pendingEquList.Count > 0)
            {
                // This follows the same single-subscription rule as SetBellDeviceAllEqu and is
                // skipped when no id matched a record.
                switch (PublicVariables.TZXBellDeviceManufacturer)
                {
                    case TzxSmartBellDeviceLibrary.TZXBellDeviceManufacturerEnum.XiaoBaiBell:
                        Cequs.message_callback -= BellBusinessManager_message_callback;
                        Cequs.message_callback += BellBusinessManager_message_callback;
                        break;
                    case TzxSmartBellDeviceLibrary.TZXBellDeviceManufacturerEnum.JXDBell:
                        TzxSmartBellDeviceLibrary.Model.JieXinDa.JXDBellBusinessManager.message_callback -= BellBusinessManager_message_callback;
                        TzxSmartBellDeviceLibrary.Model.JieXinDa.JXDBellBusinessManager.message_callback += BellBusinessManager_message_callback;
                        break;
                    default:
                        Cequs.message_callback -= BellBusinessManager_message_callback;
                        Cequs.message_callback += BellBusinessManager_message_callback;
                        break;
                }
            }

            TZXCommonFunction.Log.LogHelper.WriteInfoLog(typeof(BellDataDownloadManager), "设置门铃设备 : " + strBuilder.ToString());
        }

        /// <summary>
        /// 门铃设备下载消息回调，记入下载日志
        /// </summary>
        private static void BellBusinessManager_message_callback(string strMessage)
        {
            // This runs on whichever thread raises the device event and appends each message with
            // no separator.
            logBuilder.Append(strMessage);
        }

        /// <summary>
        ///  针对智能门铃设备发送一条提示语
        /// </summary>
        /// <param name="deviceId">设备编号</param>
        /// <param name="cotentStr">屏幕显示信息</param>
        /// <returns></returns>
        public static bool SetBellDeviceText(string deviceId, string cotentStr)
        {
            // The result stays false when no device record matches deviceId.
            bool result = false;
            int nDeviceNo = 0;

            var bell_device = ClockTelegraphManager.Instance.GetClockModel(deviceId);
            if (bell_device != null)
            {
                // A non-numeric id leaves nDeviceNo at 0, and the record's IP is passed
                // regardless.
                int.TryParse(deviceId, out nDeviceNo);
                // The result is whatever SendMsgToBell returns for the recorded IP, with 6000 as
                // its last argument.
                result = BellBusinessManager.SendMsgToBell(bell_device.v_ip_address, nDeviceNo, cotentStr, 6000);
            }

            return result;
        }

        //新指令
        /// <summary>
        ///  针对智能门铃设备发送一条语音提示
        /// </summary>
        /// <param name="deviceId">设备编号</param>
        /// <param name="cotentStr">播报信息</param>
        /// <returns></returns>
        public static bool SetBellDeviceSound(string deviceId, string cotentStr)
        {
            bool result = false;
            int nDeviceNo = 0;

            var bell_device = ClockTelegraphManager.Instance.GetClockModel(deviceId);
            if (bell_device == null)
                return result;

            // A sound needs the device to be linked to a room; without one, false returns and
            // nothing is sent.
            int? introroom_fk = bell_device.i_room_pk;
            if (!introroom_fk.HasValue)
                return result;

            int.TryParse(deviceId, out nDeviceNo);

            var room = TzxBusFacade.RoomInfoManager.GetRoomModel(bell_device.i_room_pk.Value);
            if (room == null)
                return false;

            // Only JXDBell applies the checks below; every other manufacturer goes straight to
            // SendSoundToBell.
            if (PublicVariables.TZXBellDeviceManufacturer == TZXBellDeviceManufacturerEnum.JXDBell)
            {
                string consultantNo = "";
                // cotentStr must not be null on this path, because StartsWith would throw.
                if (cotentStr.StartsWith("Tz:") || cotentStr.StartsWith("SoundBroadcast:"))
                {
                    // The number is taken from the text before the first comma, or from the whole
                    // text when there is none, less its prefix, so "Tz:12,...", "Tz:12" and
                    // "SoundBroadcast:12,..." all give "12".
                    consultantNo = cotentStr.Split(',')[0];
                    consultantNo = consultantNo.Replace("Tz:", "").Replace("SoundBroadcast:", "");
                    // Checks run only when room.i_status is 1, otherwise the text is sent
                    // unchecked; for "Tz:12,..." employee "12" must exist with i_type 1 and a
                    // prestore item for its voice, and if that item's bell_number equals the
                    // room's, false returns without sending.
                    if (!string.IsNullOrEmpty(consultantNo) && room.i_status == 1)
                    {
                        var consultantinfo = TzxBusFacade.EmployeeManager.GetModel(consultantNo);
                        if (consultantinfo == null)
                            return false;
                        if (consultantinfo.i_type != 1)
                            return false;

                        var prestore_item = TzxBusFacade.PrestoreManager.GetModel(consultantinfo.v_employee_voice);
                        if (prestore_item == null)
                            return false;
                        if (prestore_item.bell_number == room.bell_number)
                            return false;
                    }
                }
                else if (cotentStr.Contains("jdhk_welcome_3") && BellDeviceMsgManagement.JXDBellSendMsgDBMode)
                {
                    BellDeviceMsgManagement.SaveBellMsg(deviceId, room.bell_number, "jdhk_welcome_3");
                    return true;
                }
            }

            // This is reached when the JXDBell checks pass, when JXDBell content matches neither
            // branch, or for any other manufacturer.
            result = BellBusinessManager.SendSoundToBell(bell_device.v_ip_address, nDeviceNo, cotentStr, 6000);

            return result;
        }
    }
}
