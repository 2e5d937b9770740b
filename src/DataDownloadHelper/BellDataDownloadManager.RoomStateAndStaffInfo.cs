/*
 * Pushes room states and staff details from the database to bell devices, and reports the devices'
 * progress. SyncRoomStateToBell checks a configured sync mode and then calls DownloadFangtaiInfo.
 * DownloadFangtaiInfo also needs the bell devices to be initialized, then sends each room's bell a
 * text with its status name. DownloadStaffWorkInfo keeps only staff whose service item resolves,
 * then sends each one's sound and text to the bell of that item's room and counts accepted texts.
 * Progress strings go to MessageSendHelper.message_callback when it is set; errors go to LogHelper
 * or to StaffMessageDownload.txt.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using TZXMCBussinessLibrary.Modules.BellDeviceMsgManager;
using ZenrarenDatabaseEntityFunction.BLL.EmployeeManagement;
using ZenrarenDatabaseEntityFunction;
using ZenrarenSmartBellDeviceLibrary;
using ZenrarenSmartBellDeviceLibrary.Model.JieXinDa;
using ZenrarenDatabaseEntityFunction.BLL.BillsManagement;
using ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement;
using ZENRARENCommonFunction.Log;


namespace NordaLio.DataDownloadHelper {
    /// <summary>
    /// 铃铛下载数据管理类
    /// </summary>
    public partial class BellDataDownloadManager
    {

        #region 日志与同步设置
        /// <summary>
        /// Every log entry written from this class uses this type as its logger category.
        /// </summary>
        private static Type GetLogType()
        {
            return typeof(BellDataDownloadManager);
        }

        /// <summary>
        /// 日志中的本机节点名称
        /// </summary>
        private static string GetNodeText()
        {
            // Wraps the machine name in brackets, so a host named PC01 gives "[PC01]". It prefixes
            // the per-bell log lines in DownloadFangtaiInfo.
            return "[" + Environment.MachineName + "]";
        }

        private static void WriteErrorLog(string message)
        {
            LogHelper.WriteErrorLog(GetLogType(), message, null);
        }

        /// <summary>
        /// 铃铛同步房态模式（程序配置“铃铛同步房态模式”，未配置为0）
        /// </summary>
        private static int GetBellSyncMode()
        {
            // Zero is the default when the config value is missing or not numeric.
            int mode = 0;
            // TryParse sets mode to 0 when parsing fails, including a null value, so no exception
            // escapes. For example "3" gives 3 and "abc" gives 0.
            int.TryParse(NordaLio.Manager.ConfigKeyValueManager.GetValue("铃铛同步房态模式"), out mode);
            return mode;
        }

        /// <summary>
        /// 配置了同步房态模式时允许同步房态
        /// </summary>
        private static bool CanSyncRoomState()
        {
            // Any positive mode enables sync. Mode 3 also decides IsAllowSendFangTai for bell type
            // 7.
            return GetBellSyncMode() > 0;
        }

        /// <summary>
        /// 铃铛设备已初始化时才能下载房态
        /// </summary>
        private static bool CanDownloadRoomState()
        {
            // Reads a static flag of BellDeviceManager; DownloadFangtaiInfo returns silently while
            // it is false.
            return NordaLio.BellDeviceManagement.BellDeviceManager.HasInitBellDevice;
        }
        #endregion

        #region 传递进度和日志给主窗口显示
        /// <summary>
        /// 传递进度信息
        /// </summary>
        /// <param name="strMessage"></param>
        private static void ReportProgress(string strMessage)
        {
            // The callback may be unassigned, so progress is dropped rather than raising
            // NullReferenceException.
            if (MessageSendHelper.message_callback != null)
            {
                MessageSendHelper.message_callback(strMessage);
            }
        }
        #endregion

        #region 服务员名牌下载信息

        /// <summary>
        /// 铃铛同步房态
        /// </summary>
        public static void SyncRoomStateToBell()
        {
            try
            {
                // The progress text is reported before the mode check, so it appears even when
                // sync is disabled.
                ReportProgress("铃铛同步房态");

                if (!CanSyncRoomState()) {
                    return;
                }

                //客房状态下载
                DownloadFangtaiInfo();
            }
            catch (Exception ex) {
                // Failures are logged at info level and not rethrown, so callers never see an
                // exception from here.
                LogHelper.WriteInfoLog(GetLogType(), "铃铛同步房态失败：" + ex.Message);
            }
        }


        /// <summary>
        /// 下载对应的客房状态信息
        /// 【“-1”为空，“0”为抽屉，“1”忙，“2”电话，“3”占用，“4”空闲，“5”置脏，“6”故障，“7”温控忙，“8”温控回 】
        /// </summary>
        public static void DownloadFangtaiInfo()
        {

            try
            {
                ReportProgress("正在同步客房状态信息");

                // The progress message has already been sent when this returns early.
                if (!CanDownloadRoomState()) {
                    return;
                }

                // Starting with an empty list means a null result or a failed query leaves nothing
                // to loop over.
                List<ZenrarenDatabaseEntityFunction.base_room_Info> rooms = new List<ZenrarenDatabaseEntityFunction.base_room_Info>();
                RoomInfoManager manager = new RoomInfoManager();

                try
                {
                    // The ?? keeps the empty list when the manager returns null.
                    rooms = manager.GetAllRoomInfoFromDatabase() ?? rooms;
                }
                catch (Exception ex) {
                    // A failed room query is reported and logged, and the method then finishes
                    // with no sends.
                    ReportProgress("获取客房信息失败");
                    LogHelper.WriteInfoLog(GetLogType(), ex.ToString());
                }

                foreach (ZenrarenDatabaseEntityFunction.base_room_Info item in rooms) {
                    RoomInfoModel rim = new RoomInfoModel();
                    // rim only carries the status code used for the state-name lookups below.
                    rim.nRoomState = item.i_status;
                    bool isDownload = false;

                    // Both the bell number and the room number are needed to address the send, so
                    // rows missing either are skipped without logging.
                    if (string.IsNullOrWhiteSpace(item.v_dd_no) || string.IsNullOrWhiteSpace(item.v_room_no))
                    {
                        continue;
                    }

                    try
                    {
                        // The state name sent is that of the room's status in the database row.
                        isDownload = ZENRARENBellDeviceManager.SendTextMsg(item.v_dd_no, Convert.ToInt32(item.v_room_no), "房间状态：" + manager.GetRoomStateName(rim.nRoomState), 2000);
                    }
                    catch (ArgumentNullException)
                    {
                        // Every catch logs the machine name, the bell number and the state name,
                        // so a failed room can be traced.
                        LogHelper.WriteInfoLog(GetLogType(), GetNodeText() + item.v_dd_no + "铃铛【" + manager.GetRoomStateName(rim.nRoomState) + "】同步房间状态数据为空");
                    }
                    catch (FormatException)
                    {
                        LogHelper.WriteInfoLog(GetLogType(), GetNodeText() + item.v_dd_no + "铃铛【" + manager.GetRoomStateName(rim.nRoomState) + "】" + "获取铃铛状态失败，铃铛所属房间号不是数字");
                    }
                    catch (System.Runtime.Remoting.RemotingException rex)
                    {
                        LogHelper.WriteInfoLog(GetLogType(), GetNodeText() + item.v_dd_no + "铃铛【" + manager.GetRoomStateName(rim.nRoomState) + "】" + "远程访问错误" + rex.ToString());
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        LogHelper.WriteInfoLog(GetLogType(), GetNodeText() + item.v_dd_no + "铃铛【" + manager.GetRoomStateName(rim.nRoomState) + "】" + "soket访问错误" + se.ToString());
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteInfoLog(GetLogType(), GetNodeText() + item.v_dd_no + "铃铛【" + manager.GetRoomStateName(rim.nRoomState) + "】" + "未知错误：" + ex.Message + "StackTrace:" + ex.StackTrace);
                    }

                }

            }
            catch (Exception ex)
            {
                // Only errors outside the per-room try reach here, such as creating the manager.
                LogHelper.WriteInfoLog(GetLogType(), "DownloadFangtaiInfo() " + ex.ToString());
            }
        }




        /// <summary>
        /// 检查是否允许同步房态
        /// </summary>
        /// <returns></returns>
        public static bool IsAllowSendFangTai(uint nEquType, uint frame, string strCardNo) {
            // The decision rests on the bell type that GetBellTypeModel resolves from nEquType.
            // The card number is only used for type 4.
            try {

                string strBellIP = string.Empty;
                uint nBellType = 0;

                // Fills nBellType and strBellIP. Only the type is used in this method.
                ZENRARENBellDeviceManager.GetBellTypeModel(nEquType, out strBellIP, out nBellType);

                if (nBellType == 4) {
                    // Type 4 is allowed only when the model for this card is exactly "GW-1".
                    return ZENRARENBellDeviceManager.GetBellTypeModel(nEquType, strCardNo) == "GW-1";
                } else if(nBellType == 7) {
                    // Type 7 needs mode exactly 3. Modes 1 and 2 enable SyncRoomStateToBell but
                    // not sends for these bells.
                    return GetBellSyncMode() == 3;
                } else  if (JXDBellBusinessManager.Instance.IsJXDBell(nBellType)) {					
					return true;
				} else if (ZenrarenSmartBellDeviceLibrary.Model.AdjuBell.AdjuBellBusinessManager.Instance.IsAdjuBell(nBellType)) {
					return true;
				} else if (ZenrarenSmartBellDeviceLibrary.Model.ChunYu.ChunYuBellBusinessManager.Instance.IsChunYuBell(nBellType)) {
					return true;
				} else if (ZenrarenSmartBellDeviceLibrary.Model.GeWei.GEWBellBusinessManager.Instance.IsGewBell(nBellType)) {
					return true;
				} else {
                    // Any other type is allowed only when frame equals 0x1B6, which is 438 in
                    // decimal.
                    return frame == 0x1B6;
                }



            } catch (Exception ex) {

                // An exception is logged at error level and the method falls through to return
                // false.
                WriteErrorLog(ex.ToString());

            }

            return false;          
        }

        /// <summary>
        /// 判断是否格微铃铛
        /// </summary>
        /// <param name="nEquType"></param>
        /// <returns></returns>
        public static bool IsGWBell(uint nEquType)
        {
            try
            {
                string strBellIP = string.Empty;
                uint nBellType = 0;

                // Resolves the bell type the same way as IsAllowSendFangTai.
                ZENRARENBellDeviceManager.GetBellTypeModel(nEquType, out strBellIP, out nBellType);

                // Type 9 is what this method treats as a GW bell.
                return nBellType == 9;

            }
            catch (Exception ex)
            {

                LogHelper.WriteInfoLog(GetLogType(), ex.ToString());

            }

            // Reached only after an exception, so errors read as "not a GW bell".
            return false;
        }
        #endregion
        #region 工作信息下载
        /// <summary>
        /// 下载员工工作信息到铃铛设备记录仪
        /// </summary>
        /// <returns>成功同步台数</returns>
        public static int DownloadStaffWorkInfo(ZENRARENBellDeviceManufacturerEnum manufacturerType)
        {
            try
            {
                ReportProgress("下载员工工作信息");

                int iSuccessNum = 0;

                //初始化员工信息
                List<emp_staff_info> esiList = new EmployeeManager().GetEmployeeListFromDatabase();
                // A null or empty employee list returns 0 after reporting progress.
                if (esiList == null || esiList.Count() == 0)
                {
                    ReportProgress("没有要下载员工信息");

                    return iSuccessNum;
                }

                //删除无按钮的员工信息
                BillsManager bManager = BillsManager.Instance;
                // The loop walks backwards so that removing an entry does not shift entries that
                // are still to be visited.
                for (var i = esiList.Count() - 1; i >= 0; i--)
                {
                    if (bManager.GetPrestoreItemModel(esiList[i].v_prestore_item_key) == null)
                    {
                        esiList.Remove(esiList[i]);
                    }
                }

                //开始下载
                var itemPicAndVideoList = new List<bill_prestore_item>();

                // At this point esiList holds only staff whose service item resolved during the
                // filter.
                for (var i = 0; i < esiList.Count(); i++)
                {
                    emp_staff_info empItem = esiList[i];
                    bill_prestore_item bpiItem = bManager.GetPrestoreItemModel(empItem.v_prestore_item_key);
                    // The item is fetched a second time, so a null here is logged to the file
                    // instead of being assumed away.
                    if (bpiItem == null)
                    {
                        DbManager.AppendToFile("StaffMessageDownload.txt",
                        "员工信息设置" + "【" + (empItem.v_name) + "】" + "失败:无服务项目组数据");
                        continue;
                    }

                    try
                    {
                        // A non-numeric v_room_no on the service item, or a send that throws, ends
                        // only this staff member: it is logged and the next one is tried.
                        ZenrarenDatabaseEntityFunction.base_room_Info bellRoom = new RoomInfoManager().GetRoomInfoModel(Convert.ToInt32(bpiItem.v_room_no));
                        // A service item whose room has no record is skipped silently and not
                        // counted.
                        if (bellRoom == null)
                        {
                            continue;
                        }

                        ZENRARENBellDeviceManager.EmpInfo ei = new ZENRARENBellDeviceManager.EmpInfo();

                        // Fills strSound, strComment and strVoice from the employee and the
                        // service item.
                        ei.TextToEmpInfo(empItem, bpiItem);
                        // The sound is sent first and its result is ignored. If it throws, the
                        // outer catch skips this staff member's text.
                        ZENRARENBellDeviceManager.SendSoundMsg(bellRoom.v_dd_no, Convert.ToInt32(bpiItem.v_room_no), ei.strSound, 1000);

                        bool bSent;
                        try
                        {
                            // Comment and voice are joined with one space into a single text.
                            bSent = ZENRARENBellDeviceManager.SendTextMsg(bellRoom.v_dd_no, Convert.ToInt32(bpiItem.v_room_no), ei.strComment + " " + ei.strVoice, 1000);
                        }
                        catch (Exception)
                        {
                            // If the combined comment and voice text fails, the comment alone is
                            // retried.
                            bSent = ZENRARENBellDeviceManager.SendTextMsg(bellRoom.v_dd_no, Convert.ToInt32(bpiItem.v_room_no), ei.strComment, 1000);
                        }

                        if (empItem.b_pic_allow_flag || empItem.b_video_allow_flag)
                        {
                            if (!itemPicAndVideoList.Contains(bpiItem))
                            {
                                itemPicAndVideoList.Add(bpiItem);
                            }
                        }

                        // Counts staff whose text the bell accepted.
                        if (bSent)
                        {
                            iSuccessNum++;
                        }
                    }
                    catch (Exception ex)
                    {
                        WriteErrorLog(ex.ToString());
                    }
                }

                // Example: 5 staff with 1 removed by the filter, 1 with no room record and 3
                // accepted texts returns 3.
                return iSuccessNum;

            }
            catch (Exception ex)
            {
                WriteErrorLog(ex.ToString());

                // Only loading and filtering can throw to here, because per-staff errors are
                // caught inside the loop. No sends have happened when 0 is returned.
                return 0;
            }
        }


        /// <summary>
        /// 获取所有铃铛设备的下载进度
        /// </summary>
        /// <returns></returns>
        public static List<ZenrarenSmartBellDeviceLibrary.Equs.ProgressInfo> GetAllDeviceProgress()
        {
            List<ZenrarenSmartBellDeviceLibrary.Equs.ProgressInfo> lstResult = new List<ZenrarenSmartBellDeviceLibrary.Equs.ProgressInfo>();
            // Holds ZENRARENBellDeviceManager.lockHelper while enumerating lstEqusInfo. New
            // ProgressInfo objects are built, so the returned list can be used after the lock is
            // released.
            lock (ZENRARENBellDeviceManager.lockHelper)
            {
                foreach (var item in ZENRARENBellDeviceManager.lstEqusInfo)
                {
                    ZenrarenSmartBellDeviceLibrary.Equs.ProgressInfo pi = new ZenrarenSmartBellDeviceLibrary.Equs.ProgressInfo();
                    pi.nEquType = item.m_nEquType;
                    pi.strEquIP = item.m_strEquIP;
                    pi.strErrorInfo = ZENRARENBellDeviceManager.GetDeviceErrorInfo(item.m_nEquType);

                    // JieXinDa devices report 0 of 0 tasks instead of their task counters.
                    if (item.DeviceManufacturerType == ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManufacturerEnum.JieXinDa)
                    {
                        pi.nTotalTaskCount = 0;
                        pi.nTaskCount = 0;
                    }
                    else
                    {
                        pi.nTotalTaskCount = item.TotalTaskCount;
                        pi.nTaskCount = item.Taskcount;
                    }

                    pi.dLastRevUpdateTime = item.m_dLastRevUpdateTime;
                    lstResult.Add(pi);
                }
            }

            return lstResult;
        }





        /// <summary>
        /// 下载员工籍贯等信息到对应服务项目一级铃铛
        /// </summary>
        /// <param name="bpiParent"></param>
        /// <param name="empItem"></param>
        public static void DownloadParentNodeInfo(bill_prestore_item bpiParent, emp_staff_info empItem)
        {
            // Null arguments return without writing anything to the file.
            if (bpiParent == null || empItem == null)
            {
                return;
            }

            try
            {
                DbManager.AppendToFile("StaffMessageDownload.txt", "下载员工籍贯等信息到对应服务项目一级铃铛【" + bpiParent.v_room_no + "】");

                ZENRARENBellDeviceManager.EmpInfo ei = new ZENRARENBellDeviceManager.EmpInfo();
                // ei is built before the room lookup, so a missing room still costs this
                // conversion.
                ei.TextToEmpInfo(empItem, bpiParent);

                // A non-numeric v_room_no throws FormatException, which the catch below logs to
                // the file.
                ZenrarenDatabaseEntityFunction.base_room_Info bellRoom = new RoomInfoManager().GetRoomInfoModel(Convert.ToInt32(bpiParent.v_room_no));
                if (bellRoom == null)
                {
                    DbManager.AppendToFile("StaffMessageDownload.txt", "下载员工籍贯等信息到对应服务项目一级铃铛【" + bpiParent.v_room_no + "】失败，未找到一级铃铛信息");
                    return;
                }

                // The comment goes out as text, while sound and voice both go out as sound
                // messages. None of these calls passes the timeout argument used in
                // DownloadStaffWorkInfo.
                bool bDownLoad1 = ZENRARENBellDeviceManager.SendTextMsg(
                    bellRoom.v_dd_no, Convert.ToInt32(bpiParent.v_room_no), ei.strComment);
                bool bDownLoad2 = ZENRARENBellDeviceManager.SendSoundMsg(
                    bellRoom.v_dd_no, Convert.ToInt32(bpiParent.v_room_no), ei.strSound);
                bool bDownLoad3 = ZENRARENBellDeviceManager.SendSoundMsg(
                    bellRoom.v_dd_no, Convert.ToInt32(bpiParent.v_room_no), ei.strVoice);
                // The non-short-circuit & combines three results that have all been obtained
                // already. The log shows true only when all three sends returned true.
                DbManager.AppendToFile("StaffMessageDownload.txt", "下载员工籍贯等信息到对应服务项目一级铃铛【" + bpiParent.v_room_no + "】结果：" + (bDownLoad1 & bDownLoad2 & bDownLoad3));

            }
            catch (Exception ex)
            {
                // Logs the room number first, then the exception itself as a separate entry.
                DbManager.AppendToFile("StaffMessageDownload.txt", "下载员工籍贯等信息到对应服务项目一级铃铛【" + bpiParent.v_room_no + "】时发生错误");
                DbManager.AppendToFile("StaffMessageDownload.txt", ex);
            }
        }
        #endregion
    }
}
