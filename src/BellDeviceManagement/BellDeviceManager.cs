/*
 * Connects the smart bell library to the shop's clock, billing and printing logic. InitBellDevice
 * starts the library with the device type and port held in static fields and registers one private
 * callback for each kind of bell request. HasEnableBellDevice sets those fields when it is called
 * first; otherwise the defaults from the static constructor apply. Most callbacks cast the
 * library's event object to the result type they expect and pass its device ID, IP address and
 * card numbers to ClockTelegraphOperation or a scheduling helper. They return 0 on success and
 * BellOperationFailed on a false result. CheckBossDataStatus sets the boss-data flag, and the
 * open-room, dispatch and clock callbacks copy it into IsAllowUpdateBossData each time they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZENRARENCommonFunction.Log;
using ZenrarenDatabaseEntityFunction;
using ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement;
using ZenrarenDatabaseEntityFunction.BLL.EmployeeManagement;
using ZenrarenDatabaseEntityFunction.BLL.GoodsManagement;
using ZenrarenDatabaseEntityFunction.BLL.Login;
using ZenrarenDatabaseEntityFunction.BLL.SystemManagement;
using ZenrarenDatabaseEntityFunction.Common;
using NordaLio.DataDownloadHelper;
using NordaLio.ServerWorkManagment;
using ZenrarenSmartBellDeviceLibrary;
using ZenrarenSmartBellDeviceLibrary.DelegateModel;
using TZXMCBussinessLibrary.Modules.BellDeviceMsgManager;
using TZXMCBussinessLibrary.Modules.ClockTelegraph;
using TZXMCBussinessLibrary.Modules.LogManager;
using TZXMCBussinessLibrary.Modules.ParameterSetting;
using TZXMCBussinessLibrary.Modules.SchedulingManager;
using LocalPublicVariables = NordaLio.StaticVariables.PublicVariables;
using MCPublicVariables = TZXMCBussinessLibrary.Modules.StaticVariables.PublicVariables;

namespace NordaLio.BellDeviceManagement
{
    /// <summary>
    /// Holds only static members, so every caller in the process shares one bell configuration, one
    /// set of flags and one set of registered callbacks.
    /// </summary>
    public class BellDeviceManager
    {
        /// <summary>
        /// Code handed back to the bell library whenever the underlying operation reports false.
        /// Success is reported as 0, so callers of these callbacks only see these two values.
        /// </summary>
        private const int BellOperationFailed = 238;

        /// <summary>
        /// Port passed to the library by InitBellDevice. It is 8900 until HasEnableBellDevice
        /// parses the configured value into it with int.TryParse, which stores 0 when the setting
        /// text is not a number.
        /// </summary>
        private static int BellDevicePort = 8900;

        /// <summary>
        /// Set to true just before the library is started and back to false by UnInstallBellDevice.
        /// </summary>
        public static bool HasInitBellDevice;
        /// <summary>
        /// Lets the device-list refresh and the online-check thread start only on the first
        /// InitBellDevice call. UnInstallBellDevice does not clear it, so a later re-init skips
        /// both steps.
        /// </summary>
        public static bool HasStartCheckBellOnline;
        public static bool HasOpertionBellDevice;
        /// <summary>
        /// Chooses the manufacturer path for init, time updates, list refreshes and online checks.
        /// It starts as Zkte, and in this class only HasEnableBellDevice changes it, to Xiangshan.
        /// </summary>
        public static ZENRARENBellDeviceManufacturerEnum CurrentDeviceType;

        /// <summary>
        /// Runs once before the class is first used and sets the defaults that hold until
        /// HasEnableBellDevice or InitBellDevice change them.
        /// </summary>
        static BellDeviceManager()
        {
            HasInitBellDevice = false;
            HasStartCheckBellOnline = false;

            HasOpertionBellDevice = false;

            CurrentDeviceType = ZENRARENBellDeviceManufacturerEnum.Zkte;
        }

        #region [公共方法]


        /// <summary>
        /// 初始化铃铛
        /// </summary>
        public static void InitBellDevice()
        {
            // Zkte devices start with ContextHandle as the library context; the Xiangshan branch
            // below replaces it. The start-status callback is registered next, before the
            // library's InitBellDevice call, so a start report made during that call reaches
            // OnDeviceStartStatus.
            object context = LocalPublicVariables.ContextHandle;

            //设置铃铛设备 开始状态委托
            ZENRARENBellDeviceManager.SetDeviceStartStatusDelegate(OnDeviceStartStatus);

            // Xiangshan needs its version and message mode set before
            // ZENRARENBellDeviceManager.InitBellDevice is called. Zkte skips both steps.
            if (CurrentDeviceType == ZENRARENBellDeviceManufacturerEnum.Xiangshan)
            {
                context = LocalPublicVariables.ContextBellControls;

                // The version setup is keyed by the current device type, which is Xiangshan on
                // this branch.
                BellDataDownloadManager.InitBellVersion(CurrentDeviceType);

                // The message mode comes from BellDeviceMsgManagement.JXDBellSendMsgDBMode, so
                // whatever that setting holds at this moment is what the library uses.
                ZENRARENBellDeviceManager.SetJXDBellMsgMode(BellDeviceMsgManagement.JXDBellSendMsgDBMode);
            }

            // The flag is set before the library call, so it already reads true while the library
            // starts and stays true if that call throws.
            HasInitBellDevice = true;

            // Uses the type, the port and the context chosen above. If HasEnableBellDevice was
            // never called, the port is 8900 and the type is Zkte.
            ZENRARENBellDeviceManager.InitBellDevice(CurrentDeviceType, BellDevicePort, context);

            // Bell requests can arrive while no one is logged in. When CurrentUser is empty it is
            // filled with the default user model; a null default leaves CurrentUser null.
            if (MCPublicVariables.CurrentUser == null)
            {
                var defaultUser = LoginManager.Instance.GetDefultUserModel();

                if (defaultUser != null)
                {
                    MCPublicVariables.CurrentUser = defaultUser;
                }
            }

            //开房
            ZENRARENBellDeviceManager.SetBellDeviceOpenRoomDelegate(OnBellDeviceOpenRoom);
            //换项目
            ZENRARENBellDeviceManager.SetBellDeviceChangeModeDelegate(OnChangeServiceMode);
            //换技师
            ZENRARENBellDeviceManager.SetBellDeviceChangeTechnicianDelegate(OnChangeTechnician);
            //清房
            ZENRARENBellDeviceManager.SetBellDeviceCleanDelegate(OnCleanRoom);
            //设置技师排钟
            ZENRARENBellDeviceManager.SetBellDeviceDispatchingDelegate(OnDispatchingTechnician);
            //设置开单委托
            ZENRARENBellDeviceManager.SetBellDeviceGoodsBillDelegate(OnGoodsBill);
            //设置计时
            ZENRARENBellDeviceManager.SetBellDeviceOperationClockDelegate(OnOperationClock);
            //设置支付通知
            ZENRARENBellDeviceManager.SetBellDevicePayBillNotificationDelegate(OnPayBillNotification);
            //设置查询卡类型
            ZENRARENBellDeviceManager.SetBellDeviceQueryCardTypeInfoDelegate(OnQueryCardTypeInfo);
            //设置查询消费
            ZENRARENBellDeviceManager.SetBellDeviceQueryConsumptionDelegate(OnQueryConsumption);
            //设置查询会员信息
            ZENRARENBellDeviceManager.SetBellDeviceQueryVIPInfoDelegate(OnQueryVIPInfo);
            //设置召呼机
            ZENRARENBellDeviceManager.SetBellDeviceServiceCallDelegate(OnServiceCall);
            //设置设备召呼设备
            ZENRARENBellDeviceManager.SetBellDeviceToCallDeviceDelegate(OnDeviceCallDevice);
            //退商品
            ZENRARENBellDeviceManager.SetBellDeviceBackGoodsDelegate(OnBackGoods);
            //撤房
            ZENRARENBellDeviceManager.SetBellDeviceBackRoomDelegate(OnBackRoom);
            //撤技师
            ZENRARENBellDeviceManager.SetBellDeviceBackTechnicianDelegate(OnBackTechnician);
            //查询房间状态
            ZENRARENBellDeviceManager.SetBellDeviceQueryRoomStatusDelegate(OnQueryRoomStatus);
            //查询技师状态
            ZENRARENBellDeviceManager.SetBellDeviceTechnicianStatusDelegate(OnQueryTechnicianStatus);
            //查询商品
            ZENRARENBellDeviceManager.SetBellDeviceQueryGoodsDelegate(OnQueryGoods);
            //查询手牌组
            ZENRARENBellDeviceManager.SetBellDeviceQueryShoupaiGroupDelegate(OnQueryShoupaiGroup);
            //查询即将下钟
            ZENRARENBellDeviceManager.SetBellDeviceQueryComingSoonDownBellDelegate(OnQueryComingSoonDownBell);
            //设置查询排钟
            ZENRARENBellDeviceManager.SetBellDeviceQueryDispatchedTechDelegate(OnQueryDispatchedTech);
            //返回最后 排钟技师
            ZENRARENBellDeviceManager.SetBellDeviceQueryUpperBellDelegate(OnQueryUpperBell);
            //返回最近预约技师信息
            ZENRARENBellDeviceManager.SetBellDeviceQueryReservationTechDelegate(OnQueryReservationTech);
            //更新铃铛时间
            ZENRARENBellDeviceManager.SetBellDeviceUpdateTimeDelegate(UpdateBellDeviceDateTime);
            //设置换房
            ZENRARENBellDeviceManager.SetBellDeviceChangeRoomDelegate(OnChangeRoom);
            //设置首钟
            ZENRARENBellDeviceManager.SetBellFirstTechDelegate(OnFirstTech);
            //设置智能排钟方案
            ZENRARENBellDeviceManager.SetBellSortTechDelegate(OnSortTech);
            //铃铛功能
            ZENRARENBellDeviceManager.SetBellFunctionDelegate(QueryBellFunction);
            //主屏信息
            ZENRARENBellDeviceManager.SetBellMainScreenDelegate(QueryClockTime);
            //房间管理
            ZENRARENBellDeviceManager.SetBellRoomManagerDelegate(QueryRoomStatus);
            //楼层信息
            ZENRARENBellDeviceManager.SetBellFloorDelegate(QueryFloorStatus);
            //下钟
            ZENRARENBellDeviceManager.SetBellDeviceDownBellDelegate(OnDownBell);
            //上送消息
            ZENRARENBellDeviceManager.SetBellMessageDelegate(SendMessageDelegate);
            //下载数据
            ZENRARENBellDeviceManager.SetDownloadDataBellDelegate(DownloadDataDelegate);

            // Gives the library a second to report its start through OnDeviceStartStatus.
            Task.Delay(1000).Wait();

            // Parameter setup runs only for Xiangshan, and only when OnDeviceStartStatus has
            // reported a successful start by now.
            if ((CurrentDeviceType == ZENRARENBellDeviceManufacturerEnum.Xiangshan) && MCPublicVariables.BzqStartSuccessed)
            {
                // Device parameters are pushed only after the Xiangshan start has been confirmed.
                // A slower start, or a Zkte device, skips this step for this call.
                BellDeviceMsgManagement.InitBellDeviceParams();
            }

            // The device list is refreshed before the online check starts. The flag is set only
            // after both calls return, so an exception in either one leaves it false and the next
            // InitBellDevice tries them again.
            if (!HasStartCheckBellOnline)
            {
                UpdateBellDeviceLists();
                BellDeviceOnlineCheckThread();
                HasStartCheckBellOnline = true;
            }

            // This must run before the next line, because it decides the HasOpenBossData value
            // that is copied there.
            CheckBossDataStatus();

            // Seeds the flag once at init. The open-room, dispatch, clock and down-bell callbacks
            // refresh it again from the same source on every request.
            MCPublicVariables.IsAllowUpdateBossData = LocalPublicVariables.HasOpenBossData;

            // From here on, ClockTelegraphOperation routes its print jobs through
            // PrintingManagerDelegate, passing a type code with the room, hand, items and
            // employee.
            ClockTelegraphOperation.ItemListDataDalegateMothod = new ClockTelegraphOperation.BaoZhongQiItemDataDalegate(PrintingManagerDelegate);
        }

        #endregion

        #region [铃铛回调]

        /// <summary>
        /// Stores the library's start report in the shared BzqStartSuccessed flag, which
        /// InitBellDevice checks after its one-second wait.
        /// </summary>
        private static void OnDeviceStartStatus(bool started)
        {
            MCPublicVariables.BzqStartSuccessed = started;
        }

        /// <summary>
        /// Opens a room from a bell. The text from StartOpenTable is handed back whether the call
        /// succeeds or fails.
        /// </summary>
        private static int OnBellDeviceOpenRoom(object e, out string text)
        {
            // Refreshes the shared permission from the boss-data flag before the table is opened,
            // so the open uses the current setting.
            MCPublicVariables.IsAllowUpdateBossData = LocalPublicVariables.HasOpenBossData;
            // Gives text a value up front; StartOpenTable then overwrites it through its out
            // argument.
            text = "";

            // Every field comes from casting e to BellDeviceOpenRoomResult, so an event of another
            // type throws InvalidCastException instead of returning the failure code. The call
            // passes the device ID and IP, the cashier card and the guest card.
            if (!ClockTelegraphOperation.Instance.StartOpenTable(((BellDeviceOpenRoomResult)e).bellDeviceInfo.strDeviceID, ((BellDeviceOpenRoomResult)e).bellDeviceInfo.strDeviceIPAddress, ((BellDeviceOpenRoomResult)e).strBzCardID,
                                                                ((BellDeviceOpenRoomResult)e).strKeRenCardID, out text))
            {
                return BellOperationFailed;
            }

            return 0;
        }

        private static int OnChangeServiceMode(object e)
        {
            // Passes the technician card, the guest card and the new model number to switch the
            // service item. A false result becomes BellOperationFailed.
            if (!ClockTelegraphOperation.Instance.ChangeServiceItemProject(((ChangeModeResult)e).bellDeviceInfo.strDeviceID, ((ChangeModeResult)e).bellDeviceInfo.strDeviceIPAddress, ((ChangeModeResult)e).strJishiCardID,
                                                                          ((ChangeModeResult)e).strKeRenCardID, ((ChangeModeResult)e).strNewModelNo))
            {
                return BellOperationFailed;
            }

            return 0;
        }

        /// <summary>
        /// Replaces the technician on the single prestore item tied to the technician's card. How
        /// the new technician is picked depends on the v_row_clock_type setting. The method returns
        /// 0 only when changeItemTechnician reports success.
        /// </summary>
        private static int OnChangeTechnician(object e)
        {
            ChangeTechnicianResult eventArgs = e as ChangeTechnicianResult;

            bool isResult = false;
            emp_staff_info currentEmp = null;
            base_room_Info roomModel = null;

            // Looks up the item list from the technician card. The same call also returns that
            // technician's employee record and room, which are passed on to changeItemTechnician.
            List<bill_prestore_item> itemList = ClockTelegraphOperation.Instance.getEmpPrestoreItemList(eventArgs.bellDeviceInfo.strDeviceID, eventArgs.bellDeviceInfo.strDeviceIPAddress, eventArgs.strTechnicianStaffCardID, out currentEmp, out roomModel);

            // Only a list with exactly one item is handled. A null list, an empty list or a list
            // of two or more items leaves isResult false and returns the failure code without
            // logging.
            if ((itemList != null) && (itemList.Count == 1))
            {
                var itemModel = itemList.FirstOrDefault();

                // When the setting text equals "1050", the replacement comes from
                // ServerWorkManager's queue for the item. Any other value uses
                // SchedulingWorkManager.getEmpLoaded instead.
                if (WorkParamenterSetting.GetSystemParameterSettingForKey(WorkParamenterSetting.v_row_clock_type) == "1050")
                {
                    // A null next staff, or a null employee lookup below, leaves isResult false.
                    // On this branch no system log entry is written, unlike the other branch.
                    var nextStaff = ServerWorkManager.GetNextStaffEmp(itemModel.i_item_pk.Value);

                    if (nextStaff != null)
                    {
                        var empModel = EmployeeManager.Instance.GetEmployeeInfoModel(nextStaff.staff_pk);

                        if (empModel != null)
                        {
                            isResult = ClockTelegraphOperation.Instance.changeItemTechnician(itemList, currentEmp, empModel, roomModel);

                            // Runs right after changeItemTechnician whether it returned true or
                            // false. It passes the item key, the current technician's key and 1.
                            ServerWorkManager.ResetStaffWorkSortIndex(itemModel.i_item_pk.Value, currentEmp.pk, 1);
                        }
                    }
                }
                else
                {
                    string errorInfo = "";

                    // The bill number is taken from the first and only item. The arguments 2 and
                    // true are passed through unchanged.
                    var loadedStaff = SchedulingWorkManager.getEmpLoaded(itemModel.i_item_pk.Value, itemList[0].v_bills_no, 2, true);

                    if (loadedStaff == null)
                    {
                        // The log text names the room, hand and bill, so the missing technician
                        // can be traced to its bill.
                        errorInfo = "没有找到可换的技师，房间：" + itemModel.v_room_no + "，手牌：" + itemModel.v_sp_no + "，单号：" + itemModel.v_bills_no;
                    }
                    else
                    {
                        var empModel = EmployeeManager.Instance.GetEmployeeInfoModel(loadedStaff.staff_pk);

                        if (empModel == null)
                        {
                            // Reached when the loaded staff record exists but no employee model
                            // matches its staff key. The message also gives the item name and the
                            // staff number.
                            errorInfo = "换技师失败，项目：" + itemModel.v_item_name + "，技师：" + loadedStaff.staff_no + "，房间：" + itemModel.v_room_no + "，手牌：" + itemModel.v_sp_no + "，单号：" + itemModel.v_bills_no;
                        }
                        else
                        {
                            isResult = ClockTelegraphOperation.Instance.changeItemTechnician(itemList, currentEmp, empModel, roomModel);

                            ServerWorkManager.ResetStaffWorkSortIndex(itemModel.i_item_pk.Value, currentEmp.pk, 1);
                        }
                    }

                    // errorInfo stays empty on the successful path, so only the two lookup
                    // failures write to the system log.
                    if (!string.IsNullOrEmpty(errorInfo))
                    {
                        ClockTelegraphOperation.Instance.InertSystemLoggerMessage(errorInfo);
                    }
                }
            }

            if (!isResult)
            {
                return BellOperationFailed;
            }

            return 0;
        }

        private static int OnCleanRoom(object e)
        {
            if (!ClockTelegraphOperation.Instance.CleanTableRoom(((CleanInfoResult)e).bellDeviceInfo.strDeviceID, ((CleanInfoResult)e).bellDeviceInfo.strDeviceIPAddress, ((CleanInfoResult)e).strWaiterCardID))
            {
                return BellOperationFailed;
            }

            return 0;
        }

        /// <summary>
        /// Handles every dispatch request from a bell. hasDown and error default to false and
        /// empty, and the chosen ClockTelegraphOperation call may overwrite them. The return value
        /// depends only on result.
        /// </summary>
        private static int OnDispatchingTechnician(ZENRARENDispatchingTechnicianTypeEnum dispatchType, object e, out bool hasDown, out string error)
        {
            MCPublicVariables.IsAllowUpdateBossData = LocalPublicVariables.HasOpenBossData;

            bool result = false;
            hasDown = false;
            error = "";

            // The as-cast gives null when e is of another type. Each branch below reads its card
            // numbers from this object.
            DispatchingTechnicianResult eventArgs = e as DispatchingTechnicianResult;
            //排钟类型
            switch (dispatchType)
            {
                // RandomTech has two paths, chosen by the v_row_clock_type setting.
                case ZENRARENDispatchingTechnicianTypeEnum.RandomTech:
                    // With "1050", the service item is looked up by model number and the next
                    // queued staff member is booked through the selection call, with that staff
                    // number in place of a technician card. With any other value, the counts-based
                    // arrangement call is used.
                    if (WorkParamenterSetting.GetSystemParameterSettingForKey(WorkParamenterSetting.v_row_clock_type) == "1050")
                    {
                        // An unknown model number is written to the console and breaks out with
                        // result still false, so the bell gets BellOperationFailed.
                        base_server_item_info serverItemModel = GoodsManagement.Instance.GetServiceItemNoModel(eventArgs.strModelNo);
                        if (serverItemModel == null)
                        {
                            Console.WriteLine(@"找不到项目：" + eventArgs.strModelNo + "！");
                            break;
                        }

                        // No technician waiting for this item's key also ends with the failure
                        // code, after a console message.
                        var empModel = ServerWorkManager.GetNextStaffEmp(serverItemModel.pk);
                        if (empModel == null)
                        {
                            Console.WriteLine("没有可排钟的技师，项目技师类型：" + serverItemModel.i_work_role.Value.ToString() + "！");
                            break;
                        }

                        //接下钟
                        result = ClockTelegraphOperation.Instance.AddDISPTYPEXUANZHONG(eventArgs.bellDeviceInfo.strDeviceID, eventArgs.bellDeviceInfo.strDeviceIPAddress, eventArgs.strBzCardID, empModel.staff_no, eventArgs.strKeRenCardID, eventArgs.strModelNo, (int)dispatchType, out error, out hasDown);
                    }
                    else
                    {
                        // Builds the requested head count from three text fields. For example,
                        // female "2", male "1" and any "0" give AllJiShiCount 3.
                        var arrangementModel = new TechnicianArrangementModel();
                        arrangementModel.FeMaleJiShiCount = DataExtensions.ConvertObjectToInt(eventArgs.strFeMaleJiShiCount);
                        arrangementModel.MaleJiShiCount = DataExtensions.ConvertObjectToInt(eventArgs.strMaleJiShiCount);
                        arrangementModel.AnyJiShiCount = DataExtensions.ConvertObjectToInt(eventArgs.strAnyJiShiCount);
                        arrangementModel.AllJiShiCount = arrangementModel.FeMaleJiShiCount + arrangementModel.MaleJiShiCount + arrangementModel.AnyJiShiCount;

                        //排钟
                        result = ClockTelegraphOperation.Instance.AddDISPTYPEPAIZHONG(eventArgs.bellDeviceInfo.strDeviceID, eventArgs.bellDeviceInfo.strDeviceIPAddress, eventArgs.strBzCardID,
                                    eventArgs.strTechnicianStaffCardID, eventArgs.strKeRenCardID, eventArgs.strModelNo, (int)dispatchType, arrangementModel, out hasDown, out error);
                    }
                    break;
                // Appointment, reservation and next-technician requests share one path. The
                // technician card comes from the bell, and the dispatch type is passed as an int
                // so the callee can tell the three apart.
                case ZENRARENDispatchingTechnicianTypeEnum.AppointTech:
                case ZENRARENDispatchingTechnicianTypeEnum.ReservationTech:
                case ZENRARENDispatchingTechnicianTypeEnum.NextTech:
                    //选钟
                    result = ClockTelegraphOperation.Instance.AddDISPTYPEXUANZHONG(eventArgs.bellDeviceInfo.strDeviceID, eventArgs.bellDeviceInfo.strDeviceIPAddress, eventArgs.strBzCardID,
                                eventArgs.strTechnicianStaffCardID, eventArgs.strKeRenCardID, eventArgs.strModelNo, (int)dispatchType, out error, out hasDown);
                    break;
                // Cancelling returns the removed entry's sort number and staff key through out
                // arguments.
                case ZENRARENDispatchingTechnicianTypeEnum.CancelTech:
                    int sSortNumber = 0;
                    int sStaffPk = 0;

                    //撤钟
                    result = ClockTelegraphOperation.Instance.cancelDispatching(eventArgs.bellDeviceInfo.strDeviceID, eventArgs.bellDeviceInfo.strDeviceIPAddress, eventArgs.strBzCardID, eventArgs.strTechnicianStaffCardID, eventArgs.strKeRenCardID, out sSortNumber, out sStaffPk);

                    // The sort index is reset only when the cancel succeeded, a positive sort
                    // number came back and the staff key is 0. The staff key is passed first and
                    // the sort number second.
                    if ((sSortNumber > 0) && (sStaffPk == 0) && result)
                    {
                        ServerWorkManager.ResetStaffWorkSortIndex(sStaffPk, sSortNumber, 1);
                    }
                    break;
                // Any other dispatch type leaves result false, so the bell receives
                // BellOperationFailed.
                default:
                    break;
            }

            if (!result)
            {
                return BellOperationFailed;
            }

            return 0;
        }

        /// <summary>
        /// Places a goods order from the bell's GoodsInfos list. AddGoodsItem also returns an
        /// account ID and prestore items, but only text goes back to the bell.
        /// </summary>
        private static int OnGoodsBill(object e, out string text)
        {
            string strAccountID = "";
            text = "";
            List<bill_prestore_item> prestores = new List<bill_prestore_item>();

            if (!ClockTelegraphOperation.Instance.AddGoodsItem(((ZenrarenSmartBellDeviceLibrary.Model.GoodsOrderRes)e).bellDeviceInfo.strDeviceID, ((ZenrarenSmartBellDeviceLibrary.Model.GoodsOrderRes)e).bellDeviceInfo.strDeviceIPAddress, ((ZenrarenSmartBellDeviceLibrary.Model.GoodsOrderRes)e).strBzCardID,
                                              ((ZenrarenSmartBellDeviceLibrary.Model.GoodsOrderRes)e).strKeRenCardID, ((ZenrarenSmartBellDeviceLibrary.Model.GoodsOrderRes)e).GoodsInfos, out strAccountID, out prestores, out text))
            {
                return BellOperationFailed;
            }
            return 0;
        }

        /// <summary>
        /// Handles three clock operations. Any other clock type leaves result false and returns the
        /// failure code with empty DeviceSession and error.
        /// </summary>
        private static int OnOperationClock(ZENRARENClockTypeEnum clockType, object eventArgs, out string DeviceSession, out string error)
        {
            bool result = false;
            MCPublicVariables.IsAllowUpdateBossData = LocalPublicVariables.HasOpenBossData;
            error = "";
            DeviceSession = "";

            switch (clockType)
            {
                case ZENRARENClockTypeEnum.TimeAddTech:
                    // Adds clock time to a service item, passing the requested number of extra
                    // clock times. DeviceSession comes back from the call.
                    result = ClockTelegraphOperation.Instance.AddClockServerItem(((BellOperationClockResult)eventArgs).bellDeviceInfo.strDeviceID, ((BellOperationClockResult)eventArgs).bellDeviceInfo.strDeviceIPAddress, ((BellOperationClockResult)eventArgs).strTechnicianStaffCardID,
                                                                                ((BellOperationClockResult)eventArgs).strGuestCardID, ((BellOperationClockResult)eventArgs).strModelNo, ((BellOperationClockResult)eventArgs).strAddClockTimes, out DeviceSession);
                    break;
                case ZENRARENClockTypeEnum.Jiashang:
                    // With an empty model number, the current clock is raised with RiseClock.
                    // Otherwise a new item is added for that model, and the operation clock type
                    // is passed along.
                    if (String.IsNullOrEmpty(((BellOperationClockResult)eventArgs).strModelNo))
                    {
                        result = ClockTelegraphOperation.Instance.RiseClock(((BellOperationClockResult)eventArgs).bellDeviceInfo.strDeviceID, ((BellOperationClockResult)eventArgs).bellDeviceInfo.strDeviceIPAddress, ((BellOperationClockResult)eventArgs).strTechnicianStaffCardID,
                                                                                                                ((BellOperationClockResult)eventArgs).strGuestCardID, out DeviceSession);
                    }
                    else
                    {
                        result = ClockTelegraphOperation.Instance.AddServerItemBellClock(((BellOperationClockResult)eventArgs).bellDeviceInfo.strDeviceID, ((BellOperationClockResult)eventArgs).bellDeviceInfo.strDeviceIPAddress, ((BellOperationClockResult)eventArgs).strTechnicianStaffCardID,
                                                                                                                ((BellOperationClockResult)eventArgs).strGuestCardID, ((BellOperationClockResult)eventArgs).strModelNo, out DeviceSession, ((BellOperationClockResult)eventArgs).strOperationClockType);
                    }

                    break;
                case ZENRARENClockTypeEnum.Xiaquan:
                    string text = "";

                    // The text produced by xiaClock stays local here. OnDownBell below returns it
                    // to the bell instead.
                    result = ClockTelegraphOperation.Instance.xiaClock(((BellOperationClockResult)eventArgs).bellDeviceInfo.strDeviceID, ((BellOperationClockResult)eventArgs).bellDeviceInfo.strDeviceIPAddress, ((BellOperationClockResult)eventArgs).strTechnicianStaffCardID, out DeviceSession, out error, out text);
                    break;
            }


            if (!result)
            {
                return BellOperationFailed;
            }

            return 0;
        }

        /// <summary>
        /// Every request goes to xiaClock whatever clockType holds. Unlike the Xiaquan branch
        /// above, the text from xiaClock goes back to the bell.
        /// </summary>
        private static int OnDownBell(ZENRARENClockTypeEnum clockType, object eventArgs, out string DeviceSession, out string error, out string text)
        {
            MCPublicVariables.IsAllowUpdateBossData = LocalPublicVariables.HasOpenBossData;
            error = "";
            DeviceSession = "";
            text = "";

            if (!ClockTelegraphOperation.Instance.xiaClock(((BellOperationClockResult)eventArgs).bellDeviceInfo.strDeviceID, ((BellOperationClockResult)eventArgs).bellDeviceInfo.strDeviceIPAddress, ((BellOperationClockResult)eventArgs).strTechnicianStaffCardID, out DeviceSession, out error, out text))
            {
                return BellOperationFailed;
            }

            return 0;
        }

        /// <summary>
        /// Always reports success and leaves text untouched.
        /// </summary>
        private static int OnPayBillNotification(object e, ref string text)
        {
            return 0;
        }

        /// <summary>
        /// GetEmpType writes cardType through its out argument, so the value the bell passed in is
        /// replaced even when the lookup fails.
        /// </summary>
        private static int OnQueryCardTypeInfo(object e, ref string cardType)
        {
            if (!ClockTelegraphOperation.Instance.GetEmpType(((QueryCardTypeInfo)e).bellDeviceInfo.strDeviceID, ((QueryCardTypeInfo)e).bellDeviceInfo.strDeviceIPAddress, ((QueryCardTypeInfo)e).strBzCardID, out cardType))
            {
                return BellOperationFailed;
            }
            else
            {
                return 0;
            }
        }

        private static int OnQueryConsumption(object e, ref string text)
        {
            // Looks up consumption by the guest's hand ID. text is replaced by ConsumerQueries on
            // both success and failure.
            if (!ClockTelegraphOperation.Instance.ConsumerQueries(((QueryConsumptionInfo)e).bellDeviceInfo.strDeviceID, ((QueryConsumptionInfo)e).bellDeviceInfo.strDeviceIPAddress, ((QueryConsumptionInfo)e).strKeRenShouPaiID, out text))
            {
                return BellOperationFailed;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// text is cleared first, then filled from the VIP card ID and password lookup.
        /// </summary>
        private static int OnQueryVIPInfo(object e, ref string text)
        {
            text = "";
            if (!ClockTelegraphOperation.Instance.QueryMemberVIPInfo(((QueryVIPInfo)e).bellDeviceInfo.strDeviceID, ((QueryVIPInfo)e).bellDeviceInfo.strDeviceIPAddress, ((QueryVIPInfo)e).strVIPCardID, ((QueryVIPInfo)e).strVIPCardPassword, out text))
            {
                return BellOperationFailed;
            }
            else
            {
                return 0;
            }
        }

        private static int OnServiceCall(object e)
        {
            // The service type number arrives as text and is converted to an int before
            // AddBellFastServer records the service call.
            int serviceId = DataExtensions.ConvertStringToInt(((ServiceCallInfoResult)e).strServiceTypeNumber);
            if (!ClockTelegraphOperation.Instance.AddBellFastServer(((ServiceCallInfoResult)e).bellDeviceInfo.strDeviceID, ((ServiceCallInfoResult)e).bellDeviceInfo.strDeviceIPAddress, serviceId))
            {
                return BellOperationFailed;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Maps a destination room number to a device IP address. It returns 0 whatever
        /// GetDeviceIPAddress finds, so the bell has to judge the address itself.
        /// </summary>
        private static int OnDeviceCallDevice(object e, ref string ipAddress)
        {
            ipAddress = ClockTelegraphOperation.Instance.GetDeviceIPAddress(((DeviceCallDeviceInfo)e).strDstRoomNumber);

            return 0;
        }

        private static int OnBackGoods(object e)
        {
            ReturnGoodsResult eventArgs = e as ReturnGoodsResult;

            // Passes the cashier number, the guest card and the goods list to be returned. Any
            // false result becomes BellOperationFailed.
            if (!ClockTelegraphOperation.Instance.ReturnGoods(eventArgs.bellDeviceInfo.strDeviceID, eventArgs.bellDeviceInfo.strDeviceIPAddress, eventArgs.strBuZhangNumber,
                                                    eventArgs.strKeRenCardID, eventArgs.listGoods))
            {
                return BellOperationFailed;
            }
            else
            {
                return 0;
            }
        }

        private static int OnBackRoom(object e, out string text)
        {
            // Withdraws the room for the guest card. The text from ReturnRoom goes back to the
            // bell on both success and failure.
            if (!ClockTelegraphOperation.Instance.ReturnRoom(((ReturnRoomResult)e).bellDeviceInfo.strDeviceID, ((ReturnRoomResult)e).bellDeviceInfo.strDeviceIPAddress, ((ReturnRoomResult)e).strBuZhangNumber,
                                                    ((ReturnRoomResult)e).strKeRenCardID, out text))
            {
                return BellOperationFailed;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Withdraws a technician and may reset the work sort index afterwards. The returned code
        /// depends only on ReturnTechnician's result.
        /// </summary>
        private static int OnBackTechnician(object e)
        {
            ReturnTechnicianResult eventArgs = e as ReturnTechnicianResult;

            int sortNumber = 0;
            int sStartTime = 0;
            bool result = ClockTelegraphOperation.Instance.ReturnTechnician(eventArgs.bellDeviceInfo.strDeviceID, eventArgs.bellDeviceInfo.strDeviceIPAddress, eventArgs.strBuZhangNumber,
                                                    eventArgs.strJiShiNumber, out sortNumber, out sStartTime);

            // The reset runs only after a successful return with a positive sort number and
            // sStartTime equal to 0. sStartTime is passed first and the sort number second.
            if ((sortNumber > 0) && (sStartTime == 0) && result)
            {
                ServerWorkManager.ResetStaffWorkSortIndex(sStartTime, sortNumber, 1);
            }

            if (!result)
            {
                return BellOperationFailed;
            }

            return 0;
        }

        /// <summary>
        /// Room states come from QueryRoomsStatus. The public queryRoomInfo method below builds a
        /// similar byte list but is not called here.
        /// </summary>
        private static int OnQueryRoomStatus(out List<byte> roomsStatus)
        {
            if (!ClockTelegraphOperation.Instance.QueryRoomsStatus(out roomsStatus))
            {
                return BellOperationFailed;
            }
            return 0;
        }

        private static int OnQueryTechnicianStatus(object e, out int liveTime, out string Room)
        {
            // Only the cashier and technician numbers are sent; no device ID or IP. The remaining
            // time and room come back through out arguments.
            if (!ClockTelegraphOperation.Instance.QueryTechnicianStatus(((TechnicianStatusResult)e).strBuZhangNumber, ((TechnicianStatusResult)e).strJiShiNumber, out liveTime, out Room))
            {
                return BellOperationFailed;
            }

            return 0;
        }

        /// <summary>
        /// Here the event object is the BellDeviceInfo itself rather than a result wrapper. null is
        /// passed as the third argument.
        /// </summary>
        private static int OnQueryGoods(object e, out List<ZenrarenSmartBellDeviceLibrary.Model.GoodsInfo> goods)
        {
            if (!ClockTelegraphOperation.Instance.QueryGoodsInfoList(((ZenrarenSmartBellDeviceLibrary.DelegateModel.BellDeviceInfo)e).strDeviceID, ((ZenrarenSmartBellDeviceLibrary.DelegateModel.BellDeviceInfo)e).strDeviceIPAddress, null, out goods))
            {
                return BellOperationFailed;
            }
            return 0;
        }

        /// <summary>
        /// Fills shouPais before checking the result, so the bell can receive a partial list even
        /// when the call returns the failure code.
        /// </summary>
        private static int OnQueryShoupaiGroup(object e, out List<ShouPaiInfo> shouPais)
        {
            shouPais = new List<ShouPaiInfo>();
            List<string> shouPaiNumbers = new List<string>();
            List<string> roomNumbers = new List<string>();

            // The request is read as a QueryConsumptionInfo. Its guest hand ID selects the group,
            // and two parallel lists come back.
            bool result = ClockTelegraphOperation.Instance.QueryGustGroup(((QueryConsumptionInfo)e).bellDeviceInfo.strDeviceID, ((QueryConsumptionInfo)e).bellDeviceInfo.strDeviceIPAddress, ((QueryConsumptionInfo)e).strKeRenShouPaiID, out shouPaiNumbers, out roomNumbers);

            int index = 0;
            // Entries are paired by position: shouPaiNumbers[i] goes with roomNumbers[i]. For
            // example, hands "A1" and "A2" with rooms "101" and "102" give two entries, each with
            // an empty bed number.
            foreach (var shouPaiNumber in shouPaiNumbers)
            {
                ShouPaiInfo shouPai = new ShouPaiInfo();
                shouPai.strBedNumber = "";
                shouPai.strRoomNumber = roomNumbers[index];
                shouPai.strShouPaiNumber = shouPaiNumber;
                shouPais.Add(shouPai);
                index++;
            }

            if (!result)
            {
                return BellOperationFailed;
            }

            return 0;
        }

        private static int OnQueryComingSoonDownBell(object e, out string text)
        {
            text = "";
            if (!ClockTelegraphOperation.Instance.QueryComingSoonDownBell(((TechnicianStatusResult)e).bellDeviceInfo.strDeviceID, ((TechnicianStatusResult)e).bellDeviceInfo.strDeviceIPAddress, ((TechnicianStatusResult)e).strBuZhangNumber, out text))
            {
                return BellOperationFailed;
            }

            return 0;
        }

        private static int OnQueryUpperBell(object e, out string lastTechnician)
        {
            lastTechnician = "";

            if (
                !ClockTelegraphOperation.Instance.QueryUpperBell(
                    ((TechnicianStatusResult)e).bellDeviceInfo.strDeviceID,
                    ((TechnicianStatusResult)e).bellDeviceInfo.strDeviceIPAddress,
                    ((TechnicianStatusResult)e).strJiShiNumber, out lastTechnician))
            {
                return BellOperationFailed;
            }

            return 0;
        }

        /// <summary>
        /// Turns each dispatched technician into a library record with a number and a sex. Success
        /// is judged by whether the list ended up non-empty, not by a boolean from the query.
        /// </summary>
        private static int OnQueryDispatchedTech(object e, out List<ZenrarenSmartBellDeviceLibrary.DelegateModel.TechnicianInfoResult> info)
        {
            info = new List<ZenrarenSmartBellDeviceLibrary.DelegateModel.TechnicianInfoResult>();

            var res = ClockTelegraphOperation.Instance.QueryDispatchedTech(((TechnicianStatusResult)e).bellDeviceInfo.strDeviceID, ((TechnicianStatusResult)e).bellDeviceInfo.strDeviceIPAddress, ((TechnicianStatusResult)e).strKeRenCardID);

            ZenrarenSmartBellDeviceLibrary.DelegateModel.TechnicianInfoResult tech = null;

            foreach (var item in res)
            {
                tech = new ZenrarenSmartBellDeviceLibrary.DelegateModel.TechnicianInfoResult();
                // Convert.ToUInt32 throws FormatException for non-numeric text and
                // OverflowException for values such as "-1". i_gender.Value throws when the gender
                // is null.
                tech.uintJiShiNumber = Convert.ToUInt32(item.v_no);
                tech.ISex = item.i_gender.Value;
                info.Add(tech);
            }

            // An empty query result returns the failure code along with an empty list.
            if (info.Count == 0)
            {
                return BellOperationFailed;
            }

            return 0;
        }

        /// <summary>
        /// Same conversion and empty-list rule as OnQueryDispatchedTech, using the reservation
        /// query for the guest card.
        /// </summary>
        private static int OnQueryReservationTech(object e, out List<ZenrarenSmartBellDeviceLibrary.DelegateModel.TechnicianInfoResult> info)
        {
            info = new List<ZenrarenSmartBellDeviceLibrary.DelegateModel.TechnicianInfoResult>();

            var res =
                ClockTelegraphOperation.Instance.QueryReservationTech(
                    ((TechnicianStatusResult)e).bellDeviceInfo.strDeviceID,
                    ((TechnicianStatusResult)e).bellDeviceInfo.strDeviceIPAddress,
                    ((TechnicianStatusResult)e).strKeRenCardID);

            ZenrarenSmartBellDeviceLibrary.DelegateModel.TechnicianInfoResult tech = null;

            foreach (var item in res)
            {
                tech = new ZenrarenSmartBellDeviceLibrary.DelegateModel.TechnicianInfoResult();
                tech.uintJiShiNumber = Convert.ToUInt32(item.v_no);
                tech.ISex = item.i_gender.Value;
                info.Add(tech);
            }

            if (info.Count == 0)
            {
                return BellOperationFailed;
            }

            return 0;
        }

        /// <summary>
        /// The target room and card are cast from object to string, so a non-string value throws
        /// InvalidCastException. strModelNo is not passed to changeRoom.
        /// </summary>
        private static int OnChangeRoom(object e, object targetRoomNumber, object targetCard, object strModelNo)
        {
            if (!ClockTelegraphOperation.Instance.changeRoom(((TechnicianStatusResult)e).bellDeviceInfo.strDeviceID,
                                                            ((TechnicianStatusResult)e).bellDeviceInfo.strDeviceIPAddress,
                                                            (string)targetRoomNumber,
                                                            (string)targetCard,
                                                            ((TechnicianStatusResult)e).strKeRenCardID,
                                                            ((TechnicianStatusResult)e).strBuZhangNumber))
            {
                return BellOperationFailed;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Before building the list, the cashier card must resolve to a clock tag through
        /// getBzOperation. The list then holds one line for each staff work record that
        /// GetTop3StaffWork returns.
        /// </summary>
        private static int OnFirstTech(object e, out string returnString)
        {
            System.Text.StringBuilder techBulder = new System.Text.StringBuilder();

            string bzNum = ((TechnicianStatusResult)e).strBuZhangNumber;
            string cardText = "";
            // When no clock tag is found, the bell is shown the text getBzOperation wrote.
            if (ClockTelegraphOperation.Instance.getBzOperation(bzNum, out cardText, true) == null)
            {
                returnString = cardText;
                Console.WriteLine("卡号：" + bzNum + "找不到钟牌");
                return BellOperationFailed;
            }

            List<NordaLio.DataContract.ServerStaffWorkModel> res = ServerWorkManager.GetTop3StaffWork();

            if (res == null || res.Count == 0)
            {
                returnString = @"没有得到首钟牌";
                Console.WriteLine("首钟牌列表为空");
                return BellOperationFailed;
            }

            // Numbering starts at 1. A record with staff_no "08" and gender 0 produces
            // "1号技师，编号：08,类别;生理女,类别;" followed by CRLF. Any gender other than 0 is written as 生理男.
            int index = 1;
            foreach (var item in res)
            {
                string techType = "生理男";
                if (item.staff_gender == 0)
                {
                    techType = "生理女";
                }
                techBulder.Append(index.ToString() + "号技师，编号：" + item.staff_no + ",类别;" + techType + ",类别;");
                techBulder.Append("\r\n");
                index++;
            }
            returnString = techBulder.ToString();
            Console.WriteLine(returnString);

            return 0;
        }

        /// <summary>
        /// The cashier card must resolve to a clock tag, and the scheduling work list must be
        /// non-empty. After both checks, GetEmpSchedulingSort writes the text for the bell.
        /// </summary>
        private static int OnSortTech(object e, out string returnString)
        {
            string bzNum = ((TechnicianStatusResult)e).strBuZhangNumber;
            string cardText = "";

            // Same clock-tag check as OnFirstTech. On failure the bell is shown the text that
            // getBzOperation wrote.
            if (ClockTelegraphOperation.Instance.getBzOperation(bzNum, out cardText, true) == null)
            {
                returnString = cardText;
                Console.WriteLine("卡号：" + bzNum + "找不到钟牌");
                return BellOperationFailed;
            }

            // The work list is loaded lazily: only when it is null or empty. An already filled
            // list is used as it stands.
            if (SchedulingWorkManager.m_trueWorkList == null || SchedulingWorkManager.m_trueWorkList.Count == 0)
            {
                SchedulingWorkManager.LoadWorkInfo();
            }

            List<WordStaffInfo> technicians = SchedulingWorkManager.m_trueWorkList;

            // If LoadWorkInfo still leaves the list empty, the bell gets the failure code. The
            // list itself is not passed to GetEmpSchedulingSort; this is only a precondition
            // check.
            if (technicians == null || technicians.Count == 0)
            {
                returnString = @"没有得到首钟牌";
                Console.WriteLine("排钟列表为空");
                return BellOperationFailed;
            }

            if (ClockTelegraphOperation.Instance.GetEmpSchedulingSort(((TechnicianStatusResult)e).bellDeviceInfo.strDeviceID,
                                                                   ((TechnicianStatusResult)e).bellDeviceInfo.strDeviceIPAddress,
                                                                   ((TechnicianStatusResult)e).strBuZhangNumber, out returnString))
            {
                return 0;
            }
            else
            {
                return BellOperationFailed;
            }
        }

        /// <summary>
        /// The status and device session for the bell's function menu come from GetOperateString
        /// for the cashier card.
        /// </summary>
        private static int QueryBellFunction(object e, out bool status, out string deviceSession)
        {
            if (!ClockTelegraphOperation.Instance.GetOperateString(((BellDeviceOpenRoomResult)e).bellDeviceInfo.strDeviceID, ((BellDeviceOpenRoomResult)e).bellDeviceInfo.strDeviceIPAddress, ((BellDeviceOpenRoomResult)e).strBzCardID, out status, out deviceSession))
            {
                return BellOperationFailed;
            }
            return 0;
        }

        #region [查询计时剩余时间]
        /// <summary>
        ///  查询计时剩余时间
        /// </summary>
        private static int QueryClockTime(object e, out int liveTime, out string deviceSession)
        {
            // Returns the remaining time shown on the bell's main screen and the device session.
            // The event is read as a BellDeviceOpenRoomResult, like the other screen queries.
            if (!ClockTelegraphOperation.Instance.GetMainScreenInfo(((BellDeviceOpenRoomResult)e).bellDeviceInfo.strDeviceID, ((BellDeviceOpenRoomResult)e).bellDeviceInfo.strDeviceIPAddress, out liveTime, out deviceSession))
            {
                return BellOperationFailed;
            }
            return 0;
        }
        #endregion


        #region [QueryRoomStatus] 房间状态查询
        /// <summary>
        ///  查询房间状态
        /// </summary>
        private static int QueryRoomStatus(object e, out bool status, out string deviceSession)
        {
            // Room manager screen: the status and session come from GetRoomManagerInfo for this
            // device. A false result becomes BellOperationFailed.
            if (!ClockTelegraphOperation.Instance.GetRoomManagerInfo(((BellDeviceOpenRoomResult)e).bellDeviceInfo.strDeviceID, ((BellDeviceOpenRoomResult)e).bellDeviceInfo.strDeviceIPAddress, out status, out deviceSession))
            {
                return BellOperationFailed;
            }
            return 0;
        }
        #endregion


        #region [QueryFloorStatus] 楼层状态查询
        /// <summary>
        ///  查询收银员楼层状态查询
        /// </summary>
        private static int QueryFloorStatus(object e, out bool status, out string deviceSession)
        {
            // Floor screen: the status and session come from GetFloorInfo for this device. A false
            // result becomes BellOperationFailed.
            if (!ClockTelegraphOperation.Instance.GetFloorInfo(((BellDeviceOpenRoomResult)e).bellDeviceInfo.strDeviceID, ((BellDeviceOpenRoomResult)e).bellDeviceInfo.strDeviceIPAddress, out status, out deviceSession))
            {
                return BellOperationFailed;
            }
            return 0;
        }
        #endregion


        #region [上送消息代理]

        /// <summary>
        /// Both arguments are cast to string. The message is queued for the JXD task and 0 is
        /// returned once it has been inserted.
        /// </summary>
        private static int SendMessageDelegate(object deviceNo, object message)
        {
            ClockTelegraphOperation.Instance.InsertMessageToJXDTask((string)deviceNo, (string)message);
            return 0;
        }

        #endregion

        #region [BellDeviceDownloadHelper]

        /// <summary>
        /// Queues a download request for the Xiangshan task. The order of arguments changes here:
        /// the data type goes last.
        /// </summary>
        private static int DownloadDataDelegate(object deviceNo, int dataType, object data)
        {
            ClockTelegraphOperation.Instance.InsertDownloadDataToJXDTask((string)deviceNo, (string)data, dataType);

            return 0;
        }
        #endregion

        #endregion

        /// <summary>
        /// 设置打印机委托
        /// 0、下钟
        /// 1、上钟
        /// 2、换技师
        /// 3、已封帐单
        /// 4、商品打印
        /// </summary>
        public static void PrintingManagerDelegate(int Type, base_room_Info roomModel,
            base_hand_info handModel, List<bill_prestore_item> prestoreItemList, emp_staff_info empModel)
        {
            // A null or empty item list returns at once without printing or logging, because the
            // account number below is read from the first item.
            if ((prestoreItemList == null) || (prestoreItemList.Count <= 0)) return;

            try
            {
                // Every case except 4 labels its log line with this bill number from the first
                // item.
                string accountNo = prestoreItemList.FirstOrDefault().v_bills_no;
                string source = "";
                string result = "";
                // The type code picks the print routine. Codes 1 and 3 share UpClockPrint and
                // differ only in its last argument: false for 1, true for 3.
                switch (Type)
                {
                    case 0:
                        //下钟
                        source = "下钟-> 入账ID:" + accountNo;
                        // The down-clock print takes the first item's v_waiter_status as its
                        // status argument.
                        PrintingManager.SendClockTelegraphPrint(prestoreItemList, prestoreItemList[0].v_waiter_status, roomModel, out result);
                        break;
                    case 1:
                        //上钟
                        source = "上钟-> 入账ID:" + accountNo;
                        PrintingManager.UpClockPrint(prestoreItemList[0].v_bills_no, prestoreItemList, roomModel, handModel, out result, false);
                        break;
                    case 2:
                        //换技师
                        source = "换技师-> 入账ID:" + accountNo;
                        PrintingManager.ClockNextPrint(roomModel, empModel, prestoreItemList[0], out result);
                        break;
                    case 3:
                        //已封账单
                        source = "已封账单-> 入账ID:" + accountNo;
                        PrintingManager.UpClockPrint(prestoreItemList[0].v_bills_no, prestoreItemList, roomModel, handModel, out result, true);
                        break;
                    case 4:
                        //商品打印
                        string macAddress = ZENRARENCommonFunction.Common.Computer.MacAddress;
                        string siteNoByMac = ClientSiteManager.Instance.getSiteNoByMac(macAddress);
                        source = "商品打印-> 站点:" + siteNoByMac;
                        // A value of "1" prints by goods category keyed on the account number and
                        // marks the log line. Any other value, including an empty one, uses the
                        // room-based goods print.
                        if (WorkParamenterSetting.GetSystemParameterSettingForKeyFromDB(WorkParamenterSetting.i_good_type_print, siteNoByMac) != "1")
                        {
                            PrintingManager.GoodsPrintSetting(roomModel, prestoreItemList, out result);
                        }
                        else
                        {
                            PrintingManager.GoodTypePrint(accountNo, prestoreItemList, out result);
                            source += " 按类别打印";
                        }
                        break;
                    // An unknown type code prints nothing. The log line below is still written,
                    // with an empty source and result.
                    default:
                        break;
                }

                // Logged only when no exception occurred. Any exception from printing is
                // logged below and does not reach the caller.
                WriteBellLog(source + " 结果：" + result);
            }
            catch (Exception ex)
            {
                // Print exceptions are logged under the bell-print title and not rethrown.
                LogHelper.WriteErrorLog(typeof(BellDeviceManager), "铃铛打印", ex);
            }
        }

        /// <summary>
        /// Writes an entry in the system log under the bell-print category with level 0;
        /// PrintingManagerDelegate uses it for every completed print.
        /// </summary>
        private static void WriteBellLog(string message)
        {
            SystemLogger.InsertLoggerToSystem("铃铛打印", message, 0);
        }



        #region [获取当前设置的铃铛设备类型]

        /// <summary>
        /// Reads the bell settings from group "25". It returns true only when i_use_bzq is "1" and
        /// the configured port is set and not reported as in use. On a false return, error says
        /// whether the port is missing or taken.
        /// </summary>
        public static bool HasEnableBellDevice(out string error)
        {
            // error stays empty when the bell is simply switched off, so an empty error with a
            // false return means the feature is disabled.
            error = "";

            bool hasEnableBzq = false;
            try
            {
                var bzqSettingModel = ClockTelegraphManager.Instance.GetjccsModelByKey("i_use_bzq", "25");

                if ((bzqSettingModel != null) && (bzqSettingModel.v_value == "1"))
                {
                    // Only "1050" switches the type to Xiangshan. Any other value leaves
                    // CurrentDeviceType as it was, which is Zkte unless an earlier call changed
                    // it.
                    var typeSettingModel = ClockTelegraphManager.Instance.GetjccsModelByKey("i_bzq_type", "25");

                    if ((typeSettingModel != null) && (typeSettingModel.v_value == "1050"))
                    {
                        CurrentDeviceType = ZENRARENBellDeviceManufacturerEnum.Xiangshan;
                    }

                    var portSettingModel = ClockTelegraphManager.Instance.GetjccsModelByKey("i_bzq_port", "25");

                    if ((portSettingModel == null) || string.IsNullOrEmpty(portSettingModel.v_value))
                    {
                        error = "铃铛设备端口未设置";
                        LogHelper.WriteInfoLog(typeof(BellDeviceManager), error);
                    }
                    else if (MySqlDataBaseHelper.CheckPort(portSettingModel.v_value))
                    {
                        error = @"您当前设置的铃铛设备端口被其他程序占用，请更改端口！";
                        LogHelper.WriteInfoLog(typeof(BellDeviceManager), "铃铛设备端口被占用：" + portSettingModel.v_value);
                    }
                    else
                    {
                        // hasEnableBzq becomes true even when parsing fails, and then
                        // BellDevicePort holds 0.
                        int.TryParse(portSettingModel.v_value, out BellDevicePort);
                        hasEnableBzq = true;
                    }
                }
            }
            catch (Exception)
            {


            }


            // Any exception from the setting reads is swallowed, so the method returns false, and
            // error may still be empty in that case.
            return hasEnableBzq;
        }

        #endregion

        #region [铃铛查询房间状态]

        /// <summary>
        /// 查询房间状态
        /// </summary>
        /// <param name="roomsStatus"></param>
        /// <returns></returns>
        public static bool queryRoomInfo(out List<byte> roomsStatus)
        {
            // The return value is true only when the room list is non-null and non-empty. Despite
            // its name, hasUnClean does not depend on any room's status.
            bool hasUnClean = false;
            roomsStatus = new List<byte>();
            byte roomMetaState = 0;
            List<base_room_Info> roomModels = RoomInfoManager.Instance.GetRoomInfoModelList();

            if (roomModels != null)
            {
                if (roomModels.Count > 0)
                {
                    hasUnClean = true;

                    foreach (var roomModel in roomModels)
                    {
                        // Status codes map as 0→1, 1→2, 2→2, 3→3 and 4→1. Any other status repeats
                        // the previous room's byte, or 0 for the first room. For example, statuses
                        // 3, 7, 0 give 3, 3, 1.
                        switch (roomModel.i_status)
                        {
                            case 0:
                                roomMetaState = 1;
                                break;
                            case 1:
                                roomMetaState = 2;
                                break;
                            case 2:
                                roomMetaState = 2;
                                break;
                            case 3:
                                roomMetaState = 3;
                                break;
                            case 4:
                                roomMetaState = 1;
                                break;
                            default:
                                break;

                        }
                        roomsStatus.Add(roomMetaState);
                    }
                }
            }

            return hasUnClean;
        }

        #endregion

        #region [更新铃铛时间]

        /// <summary>
        /// Registered as the library's time-update callback. It returns 0 in every case, including
        /// a null device info.
        /// </summary>
        public static int UpdateBellDeviceDateTime(ZenrarenSmartBellDeviceLibrary.DelegateModel.BellDeviceInfo bellDeviceInfo)
        {
            int deviceId = 0;
            if (bellDeviceInfo == null)
            {
                return 0;
            }

            // A non-numeric device ID leaves deviceId at 0, and the update is still sent to the IP
            // address.
            Int32.TryParse(bellDeviceInfo.strDeviceID, out deviceId);

            var currentDevice = CurrentDeviceType;

            // Zkte and Xiangshan take the same call here. Any other device type sends no update.
            if (currentDevice == ZENRARENBellDeviceManufacturerEnum.Zkte)
            {
                BellDataDownloadManager.UpdateBellDeviceDateTime(bellDeviceInfo.strDeviceIPAddress, deviceId);
            }

            else if (currentDevice == ZENRARENBellDeviceManufacturerEnum.Xiangshan)
            {
                BellDataDownloadManager.UpdateBellDeviceDateTime(bellDeviceInfo.strDeviceIPAddress, deviceId);
            }

            return 0;
        }

        #endregion

        /// <summary>
        /// Stops the library for the current type and clears the init flag. HasStartCheckBellOnline
        /// stays set, so a later InitBellDevice does not start the online check again.
        /// </summary>
        public static void UnInstallBellDevice()
        {
            ZENRARENBellDeviceManager.UnInitBellDevice(CurrentDeviceType);
            HasInitBellDevice = false;
        }

        /// <summary>
        /// 免费铃铛设备数据（商铺云端信息开通免费设备时下发）
        /// </summary>
        public static object FreeBellDeviceData;

        /// <summary>
        /// 保存免费铃铛设备数据
        /// </summary>
        public static void SetFreeBellDeviceData(object bellData)
        {
            FreeBellDeviceData = bellData;
        }

        #region [[铃铛设备检查]]

        /// <summary>
        /// Starts the online check for the current device type. InitBellDevice calls it only once,
        /// guarded by HasStartCheckBellOnline.
        /// </summary>
        public static void BellDeviceOnlineCheckThread()
        {
            BellDataDownloadManager.BellOnlineStatusCheckThread(CurrentDeviceType);
        }

        #endregion

        #region [更新铃铛设备列表]

        public static void UpdateBellDeviceLists()
        {
            var currentDevice = CurrentDeviceType;
            // Both known device types refresh the device list the same way. Any other type does
            // nothing.
            if (currentDevice == ZENRARENBellDeviceManufacturerEnum.Zkte)
            {
                BellDataDownloadManager.UpdateBellDeviceEqus();
            }

            else if (currentDevice == ZENRARENBellDeviceManufacturerEnum.Xiangshan)
            {
                BellDataDownloadManager.UpdateBellDeviceEqus();
            }

            return;
        }

        #endregion

        #region [查找机器]

        /// <summary>
        /// 查询服务器台钟是否在线
        /// </summary>
        public static bool GetBellDeviceOnlineStatus(string ipAddress, int deviceId = 0)
        {
            // The current device type is added, so the result depends on what HasEnableBellDevice
            // set. deviceId defaults to 0 when the caller gives none.
            return BellDataDownloadManager.GetBellDeviceOnlineStatus(ipAddress, deviceId, CurrentDeviceType);
        }

        #endregion

        #region 检查是否已经取得了站点的注册码，进而确认是否是公共老板数据，如果是，则设置为当前版本是属于公共数据
        /// <summary>
        /// Sets HasOpenBossData from the shop's registration code. The code is decoded with
        /// CEncoder.Decode and the result is parsed as JSON. A missing shop, an empty code, an
        /// empty decode or a null parse leaves the flag unchanged, and any exception is swallowed
        /// with the same effect.
        /// </summary>
        private static void CheckBossDataStatus()
        {
            try
            {
                var shopInfoModel = SoftShopManagement.Instance.GetShopInfoModel();

                if (shopInfoModel == null)
                {
                    return;
                }

                // A null registration code becomes empty text, so the decode step is skipped
                // instead of being given null.
                var authCodeStr = shopInfoModel.v_reg_code == null ? "" : shopInfoModel.v_reg_code;
                var reString = "";

                if (!string.IsNullOrEmpty(authCodeStr))
                {
                    reString = ZENRARENCommonFunction.Common.CEncoder.Decode(authCodeStr);
                    NordaLio.Model.GetShopInfoResModel mainShopInfo = null;

                    if (!string.IsNullOrEmpty(reString))
                    {
                        mainShopInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<NordaLio.Model.GetShopInfoResModel>(reString);
                    }

                    if (mainShopInfo != null)
                    {
                        // lbStatus "1" opens boss data. Every other value closes it, and "2" also
                        // sets BossStats to the company-data label.
                        if (mainShopInfo.lbStatus == "1")
                        {
                            LocalPublicVariables.HasOpenBossData = true;
                        }
                        else
                        {
                            LocalPublicVariables.HasOpenBossData = false;

                            if (mainShopInfo.lbStatus == "2")
                            {
                                LocalPublicVariables.BossStats = "公司系统数据";
                            }
                        }
                    }
                }

            }
            catch (Exception)
            {

            }

        }

        #endregion
    }
}
