/*
 * Builds the configuration that the bell download sends to each device. SyncConfig creates one
 * BellDataDownloadManager per pending device, sets that device's address, runs DownLoadBellData
 * and copies the resulting IF8Config back onto the device entry. DownLoadBellData first resets the
 * manager's Equs. It then lets CChecksm_device_address apply per-device settings, read by
 * reflection from a stored row through JKMFunction or CdjFun. Finally it forces the feature flags
 * on and fills the room, goods, staff, department and menu lists from database lookups.
 * VerifyPropertyAndSet converts each reflected value to the target field's type, and the keys
 * table names the properties the readers look up.
 */
using System;
using System.Collections.Generic;
using ZenrarenDatabaseEntityFunction;
using ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement;
using ZenrarenDatabaseEntityFunction.BLL.EmployeeManagement;
using ZenrarenDatabaseEntityFunction.BLL.GoodsManagement;
using ZenrarenSmartBellDeviceLibrary;

namespace NordaLio.DataDownloadHelper
{
    /// <summary>
    /// 门铃数据下载
    /// </summary>
    public partial class BellDataDownloadManager
    {
        /// <summary>
        /// Each manager instance owns one Equs. All download data is built into it, and callers
        /// read it from here.
        /// </summary>
        Equs Configdata = new Equs();

        /// <summary>
        /// 同步配置参数：为每台选定的门铃设备按其地址生成配置，随下次下载发给该设备
        /// </summary>
        public static void SyncConfig()
        {
            // These two resets run once per sync, before any device is processed, not once per
            // device.
            logBuilder.Clear();
            Cequs.TaskList.Reset();
            // An empty pending list does nothing beyond the two resets above.
            foreach (var equ in pendingEquList)
            {
                // Each device gets a new manager and therefore its own Equs, so one device's lists
                // and flags cannot carry over into the next. CdjFun's TaskList replacement also
                // lands in this manager's Equs.
                BellDataDownloadManager manager = new BellDataDownloadManager();
                // The address must be set before the download, because the per-device reader finds
                // both the hardware record and the stored settings by it. An empty address zeroes
                // EquipmentNo and skips those settings.
                manager.Configdata.IF8Config.IPAddress = equ.EquIP;
                // DownLoadBellData rethrows any failure, which ends the loop. Devices already
                // processed keep their new config. This device keeps its old one, because the next
                // line does not run. Later devices are not processed.
                manager.DownLoadBellData();
                equ.IF8Config = manager.Configdata.IF8Config;
            }
        }

        /// <summary>
        /// 门铃数据下载
        /// </summary>
        public void DownLoadBellData()
        {
            // Any failure is rethrown unchanged. The caller sees the original exception and stack
            // trace, and Configdata may be left partly filled.
            try
            {
                // These are set to empty arrays rather than null, so a failure before the lists
                // are rebuilt still leaves arrays the device side can enumerate.
                Configdata.Configdata.IF8DlRoomName = new ZenrarenSmartBellDeviceLibrary.Group[0];
                // The goods and department dictionaries are not cleared here. They are replaced
                // further down, and only after all five lookups have succeeded.
                Configdata.Configdata.IF8DlRoomType = new ZenrarenSmartBellDeviceLibrary.Group[0];
                Configdata.Configdata.IF8DlJishiType = new ZenrarenSmartBellDeviceLibrary.Group[0];
                Configdata.Configdata.IF8DlWelcom = "";
                Configdata.Configdata.IF8DlPoposal = "";
                // The task list is cleared in place. The type 2 reader later replaces it with a
                // new instance.
                Configdata.TaskList.Clear();
                // Neither per-device reader sets these two to true, and CdjFun sets
                // SelectServertItem to false again, so both are always false in the finished
                // config.
                Configdata.IF8Config.SelectServertItem = false;
                Configdata.IF8Config.SelectBellType = false;
                // No later step sets Welcome, Recommend or HardWareContact, so they always reach
                // the device empty.
                Configdata.IF8Config.Welcome = "";
                Configdata.IF8Config.Recommend = "";
                Configdata.IF8Config.HardWareContact = "";
                // This call must come after the resets above and before the assignments below,
                // because both sides write the same fields. Its flag values for Krsp through MRJM
                // are replaced by true on the next lines. Its room, goods, room type and menu
                // group arrays are replaced by the lists built further down. So of what the helper
                // reads, only the display and layout values survive this method.
                CChecksm_device_address(ref Configdata.IF8Config, ref Configdata.Configdata);
                // These flags are forced on for every device after the per-device reader runs,
                // whatever it stored.
                Configdata.IF8Config.Krsp = true;
                Configdata.IF8Config.Fwkz = true;
                Configdata.IF8Config.Spkz = true;
                Configdata.IF8Config.Szfs = true;
                Configdata.IF8Config.SFJY = true;
                Configdata.IF8Config.HYCXXYMM = true;
                Configdata.IF8Config.HYMDXYMM = true;
                Configdata.IF8Config.QXPGXYBZK = true;
                Configdata.IF8Config.MRJM = true;

                // The fields below are copied from the config's own properties after the
                // per-device reader has run, so any value it set is what gets copied.
                Configdata.IF8Config.Home_screen = Configdata.IF8Config.HomeScreen;
                Configdata.IF8Config.Checkout = Configdata.IF8Config.Checkout;
                Configdata.IF8Config.Shortcur = Configdata.IF8Config.ShortCut;
                Configdata.IF8Config.JI_SHI_FAN_TAN = Configdata.IF8Config.ClockBattery;
                Configdata.IF8Config.Ji_shi_ping_jia = Configdata.IF8Config.ClockEvaute;
                Configdata.IF8Config.Free_shang_pin = Configdata.IF8Config.FreeGoods;
                Configdata.IF8Config.Dispatchin = Configdata.IF8Config.DispatchIn;
                Configdata.IF8Config.Tis = Configdata.IF8Config.Tis;
                // Beauty is copied into both Xuan_mei and Xuan_zhong_sp, and Transit into both
                // Set_che_zhong and Set_che_zhong_sp, so one source setting drives two fields
                // each.
                Configdata.IF8Config.Xuan_mei = Configdata.IF8Config.Beauty;
                Configdata.IF8Config.Set_che_zhong = Configdata.IF8Config.Transit;
                Configdata.IF8Config.Kao_qin = Configdata.IF8Config.Attendance;
                Configdata.IF8Config.Kai_fang_sp = Configdata.IF8Config.OpenGoods;
                Configdata.IF8Config.Free_jiu_shui_sp = Configdata.IF8Config.FreeWaterSeller;
                Configdata.IF8Config.Check_yi_pai_ji_shi_sp = Configdata.IF8Config.DisuseClockSeller;
                Configdata.IF8Config.Check_yi_yu_yue_ji_shi_sp = Configdata.IF8Config.AppointmentClockSeller;
                Configdata.IF8Config.Dian_zhong_sp = Configdata.IF8Config.OrderTrust;
                Configdata.IF8Config.Xuan_zhong_sp = Configdata.IF8Config.Beauty;
                Configdata.IF8Config.Pai_zhong_sp = Configdata.IF8Config.Dispatching;
                Configdata.IF8Config.Set_che_zhong_sp = Configdata.IF8Config.Transit;
                Configdata.IF8Config.Shang_zhong_sp = Configdata.IF8Config.Frontier;
                // This reads Shortcur after it was set from ShortCut above, so Shortcur_sp ends up
                // equal to ShortCut. That earlier line must stay ahead of this one.
                Configdata.IF8Config.Shortcur_sp = Configdata.IF8Config.Shortcur;
                Configdata.IF8Config.Change_mode_sp = Configdata.IF8Config.IN_CHANGE;
                Configdata.IF8Config.Change_room_sp = Configdata.IF8Config.IN_CHANGEROOM;
                Configdata.IF8Config.Cancel_book_ji_shi_sp = Configdata.IF8Config.CancelBookClock;
                Configdata.IF8Config.Tui_shang_pin_sp = Configdata.IF8Config.CheckoutGoods;
                Configdata.IF8Config.Tui_room_sp = Configdata.IF8Config.CheckoutRoom;
                Configdata.IF8Config.Check_order_shang_pin = Configdata.IF8Config.CheckOrderSP;
                Configdata.IF8Config.Sale_sp = Configdata.IF8Config.Sale;
                Configdata.IF8Config.Tis_sp = Configdata.IF8Config.Tis;
                Configdata.IF8Config.Jia_zhong_sp = Configdata.IF8Config.JiazhongSp;
                Configdata.IF8Config.Call_zhong_sp = Configdata.IF8Config.CallZhongSP;
                Configdata.IF8Config.Notify_checkout_sp = Configdata.IF8Config.NotifyCheckoutSp;
                Configdata.IF8Config.Check_bill_sp = Configdata.IF8Config.CheckBillSp;
                Configdata.IF8Config.Notify_vip_checkout_sp = Configdata.IF8Config.NotifyVipCheckoutSp;

                // Each lookup is expected to return a list. A null result throws at Count below,
                // and the exception is rethrown to the caller.
                List<base_room_type> roomTypeList = ClockTelegraphManager.Instance.GetClkRoomTypeList();
                List<base_room_Info> roomInfoList = RoomInfoManager.Instance.GetRoomInfoListByStatus();
                List<base_goods_type> goodTypeList = ClockTelegraphManager.Instance.GetClkGoodsTypeList();
                List<emp_staff_info> employeeList = EmployeeManager.Instance.GetClkEmployeeList();               
                List<base_department_info> departmentList = DepartmentManager.Instance.GetClkDepartment();

                // The arrays are sized exactly to their source lists, so an empty table gives an
                // empty array, not null.
                Configdata.Configdata.IF8DlRoomType = new Group[roomTypeList.Count];
                Configdata.Configdata.IF8DlRoomName = new Group[roomInfoList.Count];
                Configdata.Configdata.IF8DlDictionaryGoods = new Group[goodTypeList.Count];
                Configdata.Configdata.IF8DlDictionaryDepartment = new Group[departmentList.Count];

                // Staff are delivered as station entries, one per employee, in the order the
                // lookup returns them.
                Configdata.IF8Config.VechileStationList = new Station[employeeList.Count];

                // The menu arrays start empty so that a null or empty menu lookup below still
                // leaves an empty array. This also discards any groups the per-device reader
                // chose.
                Configdata.IF8Config.ItemGroups = new Group[0];
                Configdata.IF8Config.ItemSubGroup = new SubGroup[0];

                // Each loop fills index i of an array sized from the same list, so once the loops
                // finish no array has a null slot.
                for (int i = 0; i < roomTypeList.Count; i++)
                {
                    Configdata.Configdata.IF8DlRoomType[i] = new Group();
                    Configdata.Configdata.IF8DlRoomType[i].ID = roomTypeList[i].v_no;
                    Configdata.Configdata.IF8DlRoomType[i].Name = roomTypeList[i].v_name;
                }
                for (int i = 0; i < roomInfoList.Count; i++)
                {
                    Configdata.Configdata.IF8DlRoomName[i] = new Group();
                    Configdata.Configdata.IF8DlRoomName[i].ID = roomInfoList[i].v_no;
                    Configdata.Configdata.IF8DlRoomName[i].Name = roomInfoList[i].v_name;
                }
                for (int i = 0; i < goodTypeList.Count; i++)
                {
                    Configdata.Configdata.IF8DlDictionaryGoods[i] = new Group();
                    // Goods type IDs are sent as text, matching the string IDs of the other lists.
                    Configdata.Configdata.IF8DlDictionaryGoods[i].ID = goodTypeList[i].v_no.ToString();
                    Configdata.Configdata.IF8DlDictionaryGoods[i].Name = goodTypeList[i].v_name;
                }
                for (int i = 0; i < employeeList.Count; i++)
                {
                    Configdata.IF8Config.VechileStationList[i] = new Station();
                    // Stations use the lowercase id member, unlike the ID member of the Group
                    // entries elsewhere.
                    Configdata.IF8Config.VechileStationList[i].id = employeeList[i].v_no;
                    Configdata.IF8Config.VechileStationList[i].Name = employeeList[i].v_name;
                }                
                for (int i = 0; i < departmentList.Count; i++)
                {
                    Configdata.Configdata.IF8DlDictionaryDepartment[i] = new Group();
                    // Department IDs are converted to text in the same way.
                    Configdata.Configdata.IF8DlDictionaryDepartment[i].ID = departmentList[i].v_no.ToString();
                    Configdata.Configdata.IF8DlDictionaryDepartment[i].Name = departmentList[i].v_name;
                }


                // Unlike the per-device readers, this loads every first-level menu group rather
                // than the one named by group_1.
                List<base_bzq_parameter_setting> mainbzqinfoList = ClockTelegraphManager.Instance.GetFirbzqAllInfo();
                if (mainbzqinfoList!=null)
                {
                    if (mainbzqinfoList.Count>0)
                    {
                        // Menu groups take their ID from v_id, while the second-level items and
                        // the other lists here use v_no.
                        Configdata.IF8Config.ItemGroups = new Group[mainbzqinfoList.Count];
                        for (int i = 0; i < mainbzqinfoList.Count; i++)
                        {
                            Configdata.IF8Config.ItemGroups[i] = new Group();
                            Configdata.IF8Config.ItemGroups[i].ID = mainbzqinfoList[i].v_id;
                            Configdata.IF8Config.ItemGroups[i].Name = mainbzqinfoList[i].v_name;
                        }
                        // Seven list rows per group. For example, four groups give 28 rows; 28 ×
                        // 50 = 1400, so PageCount becomes 28.
                        Configdata.IF8Config.ListCount = Configdata.IF8Config.ItemGroups.Length * 7;
                    }
                    else
                    {
                        // Without groups the list still reserves 14 rows. This keeps PageCount at
                        // 20 below.
                        Configdata.IF8Config.ListCount = 14;
                    }
                }
                else
                {
                    Configdata.IF8Config.ListCount = 14;
                }
                // The threshold is 1000 units at 50 per row. Fewer than 20 rows gives 20, and 20
                // rows or more gives a PageCount equal to ListCount.
                if (Configdata.IF8Config.ListCount*50<1000)
                {
                    Configdata.IF8Config.PageCount = 1000 / 50;

                }
                else
                {
                    // Exactly 20 rows would give 1000, which is not below the threshold, so it
                    // would land here with PageCount 20, the same as the other branch. ListCount
                    // is either 14 or a multiple of 7. One or two groups therefore give 20, and
                    // each group from the third on adds 7.
                    Configdata.IF8Config.PageCount = Configdata.IF8Config.ListCount;
                }
                // The row height of 50 here is the same 50 used in the PageCount rule above.
                // Changing one without the other breaks that rule.
                Configdata.IF8Config.ListHeight = 50;
                // Second-level items are all loaded. A null or empty result keeps the empty array
                // set earlier.
                List<base_server_item_info> subbzqinfoList =ClockTelegraphManager.Instance.GetSecondBzqAllInfo();
                if (subbzqinfoList!=null)
                {
                    if(subbzqinfoList.Count>0)
                    {
                        Configdata.IF8Config.ItemSubGroup = new SubGroup[subbzqinfoList.Count];
                        for (int i = 0; i < subbzqinfoList.Count; i++)
                        {
                            Configdata.IF8Config.ItemSubGroup[i] = new SubGroup();
                            Configdata.IF8Config.ItemSubGroup[i].ID = subbzqinfoList[i].v_no;
                            Configdata.IF8Config.ItemSubGroup[i].Name = subbzqinfoList[i].v_name;
                        }
                    }
                }
            }
            catch (Exception ex)
            {                
                throw;
            }
        }

        /// <summary>
        /// Picks the per-device settings by the device's IP address. The hardware record's
        /// application type selects the reader: type 2 uses CdjFun, types 13 and 14 use
        /// JKMFunction. Any other type leaves both configs as the caller prepared them.
        /// </summary>
        private void CChecksm_device_address(ref IF8Config myCONFIG, ref Config sConfig)
        {
            // With no address there is no hardware record to look up, so the equipment number is
            // zeroed and nothing device-specific is applied.
            if (string.IsNullOrEmpty(myCONFIG.IPAddress))
            {
                myCONFIG.EquipmentNo = 0;
                return;
            }
            // EquipmentNo is set only in the empty-address case. When an address is given, it
            // keeps whatever value the caller had.
            base_hardware_equip_info hard_info = HardwareManager.Instance.GetEquipModelByIp(myCONFIG.IPAddress);
            // An address with no hardware record is not an error here; the config keeps whatever
            // the caller already set.
            if (hard_info == null)
                return;
            // The type is compared as text, so a stored value of 2 and a stored string "2" both
            // match. A null type throws a NullReferenceException, which reaches the caller's catch
            // and is rethrown.
            if (hard_info.v_application_type.ToString() == "2")
            {
                // Only this reader replaces Equs.TaskList and pConfig.Equs and sets the header,
                // footer, alert colour and Col_ settings. For types 13 and 14 these are left
                // unchanged.
                CdjFun(ref myCONFIG, ref sConfig);
            }
            // Both 13 and 14 share one layout reader. This is a separate if rather than an else,
            // but a type cannot equal "2" and "13" at once, so at most one branch runs.
            if (hard_info.v_application_type.ToString() == "13" || hard_info.v_application_type.ToString() == "14")
            {
                // Only this reader sets the welcome, proposal, clock, moving-text and free-word
                // layout fields, and only it empties the department dictionary.
                JKMFunction(ref myCONFIG, ref sConfig);
            }
        }

        /// <summary>
        /// Applies the settings row stored under key "0" for this device address. With no row it
        /// writes a fixed default layout. With a row it makes three passes over the keys table: the
        /// Configs names set the nine boolean flags, the AssistParam names set layout, colour and
        /// text fields, and group_1 rebuilds the menu groups, list size and page count. The passes
        /// run in that order, so the group_1 pass can overwrite a PageCount written by the
        /// AssistParam pass.
        /// </summary>
        private void JKMFunction(ref IF8Config myCONFIG, ref Config sConfig)
        {
            // A fresh instance is created only to reach its keys table. Its own Equs is never
            // touched.
            var bzqservice = new BellDataDownloadManager();

            // This empties the download lists before reading this device's settings. It writes to
            // the same Config the caller passed by ref.
            sConfig.IF8DlRoomName = new ZenrarenSmartBellDeviceLibrary.Group[0];
            sConfig.IF8DlDictionaryDepartment = new ZenrarenSmartBellDeviceLibrary.Group[0];
            sConfig.IF8DlDictionaryGoods = new ZenrarenSmartBellDeviceLibrary.Group[0];
            sConfig.IF8DlRoomType = new ZenrarenSmartBellDeviceLibrary.Group[0];
            sConfig.IF8DlJishiType = new ZenrarenSmartBellDeviceLibrary.Group[0];
            sConfig.IF8DlWelcom = "";
            sConfig.IF8DlPoposal = "";

            // A single try covers the row lookup and all the passes. An exception not caught per
            // key, such as one from a menu lookup, skips every remaining assignment, and the catch
            // below logs it and returns normally.
            try
            {
                // Key "0" selects the stored settings row for this reader, and CdjFun uses "1".
                // Each device address therefore has one row per reader kind.
                base_bzq_info bzqItem = ClockTelegraphManager.Instance.GetBzqModelByKey("0", myCONFIG.IPAddress);
                // No stored row means the device gets the built-in layout below, tuned for a
                // narrow screen about 230 units wide.
                if (bzqItem == null)
                {
                    // This branch covers layout, colour and text fields only. It does not set the
                    // nine flags, the menu groups or ListCount.
                    myCONFIG.Img_log = "D:\\mainlog1.gif";
                    // 1000 / 50 gives 20, the page count used when the list is short. It matches
                    // the rule used after the menu groups are loaded.
                    myCONFIG.PageCount = 1000 / 50;
                    myCONFIG.Back_color = "BackGroud";
                    myCONFIG.Server_item_back_color = "#CC9520";
                    myCONFIG.Server_item_color = "#FFFFFF";
                    myCONFIG.SearchHotRecommend = "#FF0033";
                    // Bell_time_font_size is text, unlike the numeric sizes around it. A stored
                    // value for it therefore converts to a string, and any non-empty value is
                    // accepted.
                    myCONFIG.Bell_time_font_size = "15";
                    myCONFIG.Wel_welcome_font_size = 16;
                    myCONFIG.Wel_busker_font_size = 20;
                    // The Sec_ block and the two Thr_ blocks share left 20, width 200, height 110,
                    // size 16 and weight 800. They differ only in top: 200, 160 and 180.
                    myCONFIG.Sec_clock_evaute_font_top = 200;
                    myCONFIG.Sec_clock_evaute_font_left = 20;
                    myCONFIG.Sec_clock_evaute_font_width = 200;
                    myCONFIG.Sec_clock_evaute_font_height = 110;
                    myCONFIG.Sec_clock_evaute_font_size = 16;
                    myCONFIG.Sec_clock_evaute_font_weight = 800;
                    myCONFIG.Thr_clock_evaute_begin_top = 160;
                    myCONFIG.Thr_clock_evaute_begin_left = 20;
                    myCONFIG.Thr_clock_evaute_begin_width = 200;
                    myCONFIG.Thr_clock_evaute_begin_height = 110;
                    myCONFIG.Thr_clock_evaute_begin_size = 16;
                    myCONFIG.Thr_clock_evaute_begin_weight = 800;
                    myCONFIG.Thr_clock_evaute_end_top = 180;
                    myCONFIG.Thr_clock_evaute_end_left = 20;
                    myCONFIG.Thr_clock_evaute_end_width = 200;
                    myCONFIG.Thr_clock_evaute_end_height = 110;
                    myCONFIG.Thr_clock_evaute_end_size = 16;
                    myCONFIG.Thr_clock_evaute_end_weight = 800;
                    myCONFIG.IF8DlProposal_height = 100;
                    myCONFIG.IF8DlProposal_width = 230;
                    myCONFIG.IF8DlProposal_left = 0;
                    myCONFIG.IF8DlProposal_top = 110;
                    myCONFIG.IF8DlProposal_size = 20;
                    myCONFIG.IF8DlProposal_weight = 800;
                    myCONFIG.IF8DlProposal_forecolor = "#FFFFFF";
                    myCONFIG.IF8DlProposal_backcolor = "#000000";

                    myCONFIG.CustomIF8DlProposal_height = 26;
                    myCONFIG.CustomIF8DlProposal_width = 230;
                    myCONFIG.CustomIF8DlProposal_left = 0;
                    myCONFIG.CustomIF8DlProposal_top = 44;
                    myCONFIG.CustomIF8DlProposal_size = 16;
                    myCONFIG.CustomIF8DlProposal_weight = 800;
                    myCONFIG.CustomIF8DlProposal_forecolor = "#FFFFFF";
                    myCONFIG.CustomIF8DlProposal_backcolor = "#009AF0";

                    // SubClock1's horizontal extent is given as a left x of 0 and a right x of
                    // 230, not as a left edge and a width.
                    myCONFIG.SubClock1Height = 22;
                    myCONFIG.SubClock1RightX = 230;
                    myCONFIG.SubClock1LeftX = 0;
                    myCONFIG.SubClock1TopY = 22;
                    myCONFIG.SubClock1_time_size = 16;
                    myCONFIG.SubClock1_time_weight = 800;
                    myCONFIG.IF8DlWelcom_height = 80;
                    myCONFIG.IF8DlWelcom_width = 230;
                    myCONFIG.IF8DlWelcom_left = 0;
                    myCONFIG.IF8DlWelcom_top = 200;
                    // These two fields are set only in this branch. The stored keys with the same
                    // names write Wel_welcome_font_size and Wel_busker_font_size instead.
                    myCONFIG.IF8DlWelcom_welcome_size = 26;
                    myCONFIG.IF8DlWelcom_weight = 800;
                    myCONFIG.IF8DlWelcom_company_size = 20;

                    myCONFIG.Start_img_del_id = 500;
                    myCONFIG.Start_pic = "";

                    myCONFIG.IF8DlWelcom_forecolor = "#8B0302";
                    myCONFIG.IF8DlWelcom_backcolor = "#000000";
                    myCONFIG.Attendance_pic = "";
                    myCONFIG.Telegraph_bg_pic = "";
                    myCONFIG.BottomPic = "";
                    myCONFIG.Telegraph_changeinterval = 5000;
                    myCONFIG.WorkSpaceReConnect_Interval = 50;
                    myCONFIG.CrossScreenTopX = 0;
                    myCONFIG.BackgroundPicTopX = 0;
                    myCONFIG.BottomImageHeight = 20;
                    myCONFIG.IF8DlWelcom_company_name = "●示例会所";
                    // ButtonWidth is text, while HomeButtonWidth is numeric at 95. Any non-empty
                    // stored value fits ButtonWidth, but HomeButtonWidth needs text that parses as
                    // a number.
                    myCONFIG.ButtonWidth = "95";
                    myCONFIG.FontColor = "#FFFFFF";
                    myCONFIG.MainClockX = 340;
                    myCONFIG.MainClockY = 196;
                    myCONFIG.MainClockHeight = 29;
                    myCONFIG.MainClockWidth = 650;
                    myCONFIG.MainClockMinSize = 20;
                    myCONFIG.MainClockMinWieght = 800;
                    myCONFIG.MainClockGap = 75;
                    myCONFIG.MainClockCText = "示例";
                    myCONFIG.MainClockCSize = 20;
                    myCONFIG.MainClockCWidth = 85;
                    myCONFIG.MainClockCWieght = 800;
                    myCONFIG.MainClockEText = "SAMPLE";
                    myCONFIG.MainClockESize = 12;
                    myCONFIG.MainClockELeft = 35;
                    myCONFIG.MainClockEHeight = 29;
                    myCONFIG.MainClockEWidth = 35;
                    myCONFIG.MainClockEWieght = 800;
                    myCONFIG.HomeButtonWidth = 95;
                    myCONFIG.SelfServiceFontHeight = 19;
                    myCONFIG.SelfServiceFontWidth = "80";
                    myCONFIG.SelfServiceFontSize = 11;
                    myCONFIG.SelfServiceFontWieght = 800;
                    myCONFIG.SelfServicePicLeft = 2.5;
                    myCONFIG.SelfServicePicTop = 35;

                    myCONFIG.Wanghao_Left = 0;
                    myCONFIG.Wanghao_Top = 25;
                    myCONFIG.Moving_Time = 5000;
                    myCONFIG.moving_left = 0;
                    myCONFIG.moving_top = 110;
                    myCONFIG.moving_width = 230;
                    myCONFIG.moving_height = 28;
                    myCONFIG.moving_size = 22;
                    myCONFIG.moving_weight = 800;
                    myCONFIG.moving_from_color = "#000000";
                    myCONFIG.moving_to_color = "#FF1A0F";
                    myCONFIG.moving_back_color = "#000000";
                    // These four repeat the values set just above, so the result is the same
                    // either way.
                    myCONFIG.moving_width = 230;
                    myCONFIG.moving_height = 28;
                    myCONFIG.moving_size = 22;
                    myCONFIG.moving_weight = 800;
                    myCONFIG.Telegraph_Font_Size = 20;
                    myCONFIG.Telegraph_Font_Weight = 800;
                    myCONFIG.Telegraph_Font_Color = "#FFFFFF";
                    myCONFIG.CustomWord = "请输入您想形容的服务";
                    myCONFIG.FreeWordFontSize = "12";
                    myCONFIG.FreeWordFontColor = "#727272";
                    myCONFIG.FreeWordBackColor = "#E0E0E0";
                    myCONFIG.FreeWordbuttonBackColor = "#FF2F04FF";
                    myCONFIG.FreeWordHeight = 32;
                    myCONFIG.FreeWordWidth = 230;
                    myCONFIG.FreeWordtop = 52;
                    myCONFIG.FreeWordleft =4.5;
                    myCONFIG.FreeWordTabItem1HeadHeight = 56;
                    myCONFIG.FreeWordTabItem2HeadHeight = 0;
                    myCONFIG.Sec_MainMenu_Top = 0;
                    myCONFIG.Notice_Font_Size = 20;
                    // Notice_Font_Weight is text such as ExtraBold, while Telegraph_Font_Weight is
                    // numeric. A stored 800 fits both, but a stored ExtraBold fails to convert for
                    // the numeric field, which then keeps its previous value.
                    myCONFIG.Notice_Font_Weight = "ExtraBold";
                    myCONFIG.Notice_Font_Color = "#FFFFFF";
                }
                else
                {
                    // With a stored record, the fallback for each layout field is whatever
                    // myCONFIG already held, not the defaults in the branch above. Those defaults
                    // apply only when there is no record at all.
                    for (int i = 0; i < bzqservice.keys["Configs"].Length; i++)
                    {
                        object value;
                        try
                        {
                            // GetProperty matches names case-sensitively and finds public
                            // properties only. A name that differs only in case, or that names a
                            // field, is skipped just like a missing one, and so is a getter that
                            // throws.
                            value = bzqItem.GetType().GetProperty(bzqservice.keys["Configs"][i]).GetValue(bzqItem, null);
                        }
                        catch (Exception ex)
                        {
                            continue;
                        }
                        // A blank stored flag falls back to false here. In DownLoadBellData these
                        // flags are set to true again after this method returns.
                        var fallback = false;
                        switch (bzqservice.keys["Configs"][i])
                        {
                            case "AppHardInterval":
                                myCONFIG.Krsp = VerifyPropertyAndSet(value, fallback);
                                break;
                            case "AppRePastInterval":
                                myCONFIG.Fwkz = VerifyPropertyAndSet(value, fallback);
                                break;
                            case "AppServiceInterval":
                                myCONFIG.Spkz = VerifyPropertyAndSet(value, fallback);
                                break;
                            case "AppKeyBoardState":
                                myCONFIG.Szfs = VerifyPropertyAndSet(value, fallback);
                                break;
                            case "AppShortKeyBoard":
                                myCONFIG.SFJY = VerifyPropertyAndSet(value, fallback);
                                break;
                            case "AppMaxPayLimit":
                                myCONFIG.HYCXXYMM = VerifyPropertyAndSet(value, fallback);
                                break;
                            case "AppMinPayLimit":
                                myCONFIG.HYMDXYMM = VerifyPropertyAndSet(value, fallback);
                                break;
                            case "ConsumeWay":
                                myCONFIG.QXPGXYBZK = VerifyPropertyAndSet(value, fallback);
                                break;
                            case "FingerConfig":
                                myCONFIG.MRJM = VerifyPropertyAndSet(value, fallback);
                                break;
                        }
                    }
                    
                    for (int i = 0; i < bzqservice.keys["AssistParam"].Length; i++)
                    {
                        object value;
                        try
                        {
                            value = bzqItem.GetType().GetProperty(bzqservice.keys["AssistParam"][i]).GetValue(bzqItem, null);
                        }
                        catch (Exception ex)
                        {
                            continue;
                        }
                        // The header, footer, alert, input, buffer colour and Col_ names in
                        // AssistParam have no case here, so this reader reads and discards them.
                        // Only CdjFun applies them.
                        switch (bzqservice.keys["AssistParam"][i])
                        {
                            case "ClockTelegraphImg":
                                myCONFIG.Img_log = VerifyPropertyAndSet(value, myCONFIG.Img_log);
                                break;
                            case "lst_item_1":
                                // The group_1 pass below recomputes PageCount once it runs, and
                                // DownLoadBellData sets it again afterwards. This stored value
                                // therefore does not reach the device through DownLoadBellData.
                                myCONFIG.PageCount = VerifyPropertyAndSet(value, myCONFIG.PageCount);
                                break;
                            case "DefaultBackColor":
                                myCONFIG.Back_color = VerifyPropertyAndSet(value, myCONFIG.Back_color);
                                break;
                            case "ServerItemBackColor":
                                myCONFIG.Server_item_back_color = VerifyPropertyAndSet(value, myCONFIG.Server_item_back_color);
                                break;
                            case "SeverItemFontColor":
                                myCONFIG.Server_item_color = VerifyPropertyAndSet(value, myCONFIG.Server_item_color);
                                break;
                            case "SearchHot":
                                myCONFIG.SearchHotRecommend = VerifyPropertyAndSet(value, myCONFIG.SearchHotRecommend);
                                break;
                            case "BellTimeFontSize":
                                myCONFIG.Bell_time_font_size = VerifyPropertyAndSet(value, myCONFIG.Bell_time_font_size);
                                break;
                            case "IF8DlWelcom_welcome_size":
                                myCONFIG.Wel_welcome_font_size = VerifyPropertyAndSet(value, myCONFIG.Wel_welcome_font_size);
                                break;
                            case "IF8DlWelcom_company_size":
                                myCONFIG.Wel_busker_font_size = VerifyPropertyAndSet(value, myCONFIG.Wel_busker_font_size);
                                break;
                            // The B13_ keys write the Sec_clock_evaute_font_ fields, the B14_ keys
                            // the Thr_clock_evaute_begin_ fields and the B15_ keys the
                            // Thr_clock_evaute_end_ fields.
                            case "B13_top":
                                myCONFIG.Sec_clock_evaute_font_top = VerifyPropertyAndSet(value, myCONFIG.Sec_clock_evaute_font_top);
                                break;
                            case "B13_left":
                                myCONFIG.Sec_clock_evaute_font_left = VerifyPropertyAndSet(value, myCONFIG.Sec_clock_evaute_font_left);
                                break;
                            case "B13_width":
                                myCONFIG.Sec_clock_evaute_font_width = VerifyPropertyAndSet(value, myCONFIG.Sec_clock_evaute_font_width);
                                break;
                            case "B13_height":
                                myCONFIG.Sec_clock_evaute_font_height = VerifyPropertyAndSet(value, myCONFIG.Sec_clock_evaute_font_height);
                                break;
                            case "B13_size":
                                myCONFIG.Sec_clock_evaute_font_size = VerifyPropertyAndSet(value, myCONFIG.Sec_clock_evaute_font_size);
                                break;
                            case "B13_weight":
                                myCONFIG.Sec_clock_evaute_font_weight = VerifyPropertyAndSet(value, myCONFIG.Sec_clock_evaute_font_weight);
                                break;
                            case "B14_top":
                                myCONFIG.Thr_clock_evaute_begin_top = VerifyPropertyAndSet(value, myCONFIG.Thr_clock_evaute_begin_top);
                                break;
                            case "B14_left":
                                myCONFIG.Thr_clock_evaute_begin_left = VerifyPropertyAndSet(value, myCONFIG.Thr_clock_evaute_begin_left);
                                break;
                            case "B14_width":
                                myCONFIG.Thr_clock_evaute_begin_width = VerifyPropertyAndSet(value, myCONFIG.Thr_clock_evaute_begin_width);
                                break;
                            case "B14_height":
                                myCONFIG.Thr_clock_evaute_begin_height = VerifyPropertyAndSet(value, myCONFIG.Thr_clock_evaute_begin_height);
                                break;
                            case "B14_size":
                                myCONFIG.Thr_clock_evaute_begin_size = VerifyPropertyAndSet(value, myCONFIG.Thr_clock_evaute_begin_size);
                                break;
                            case "B14_weight":
                                myCONFIG.Thr_clock_evaute_begin_weight = VerifyPropertyAndSet(value, myCONFIG.Thr_clock_evaute_begin_weight);
                                break;
                            case "B15_top":
                                myCONFIG.Thr_clock_evaute_end_top = VerifyPropertyAndSet(value, myCONFIG.Thr_clock_evaute_end_top);
                                break;
                            case "B15_left":
                                myCONFIG.Thr_clock_evaute_end_left = VerifyPropertyAndSet(value, myCONFIG.Thr_clock_evaute_end_left);
                                break;
                            case "B15_width":
                                myCONFIG.Thr_clock_evaute_end_width = VerifyPropertyAndSet(value, myCONFIG.Thr_clock_evaute_end_width);
                                break;
                            case "B15_height":
                                myCONFIG.Thr_clock_evaute_end_height = VerifyPropertyAndSet(value, myCONFIG.Thr_clock_evaute_end_height);
                                break;
                            case "B15_size":
                                myCONFIG.Thr_clock_evaute_end_size = VerifyPropertyAndSet(value, myCONFIG.Thr_clock_evaute_end_size);
                                break;
                            case "B15_weight":
                                myCONFIG.Thr_clock_evaute_end_weight = VerifyPropertyAndSet(value, myCONFIG.Thr_clock_evaute_end_weight);
                                break;
                            case "IF8DlProposal_height":
                                myCONFIG.IF8DlProposal_height = VerifyPropertyAndSet(value, myCONFIG.IF8DlProposal_height);
                                break;
                            case "IF8DlProposal_width":
                                myCONFIG.IF8DlProposal_width =VerifyPropertyAndSet(value, myCONFIG.IF8DlProposal_width);
                                break;
                            case "IF8DlProposal_left":
                                myCONFIG.IF8DlProposal_left =VerifyPropertyAndSet(value, myCONFIG.IF8DlProposal_left);
                                break;
                            case "IF8DlProposal_top":
                                myCONFIG.IF8DlProposal_top =VerifyPropertyAndSet(value, myCONFIG.IF8DlProposal_top);
                                break;
                            case "IF8DlProposal_size":
                                myCONFIG.IF8DlProposal_size = VerifyPropertyAndSet(value, myCONFIG.IF8DlProposal_size);
                                break;
                            case "IF8DlProposal_weight":
                                myCONFIG.IF8DlProposal_weight =VerifyPropertyAndSet(value, myCONFIG.IF8DlProposal_weight);
                                break;
                            case "IF8DlProposal_forecolor":
                                myCONFIG.IF8DlProposal_forecolor = VerifyPropertyAndSet(value, myCONFIG.IF8DlProposal_forecolor);
                                break;
                            case "IF8DlProposal_backcolor":
                                myCONFIG.IF8DlProposal_backcolor = VerifyPropertyAndSet(value, myCONFIG.IF8DlProposal_backcolor);
                                break;
                            case "SubClock1_height":
                                myCONFIG.SubClock1Height = VerifyPropertyAndSet(value, myCONFIG.SubClock1Height);
                                break;
                            case "SubClock1_right_x":
                                myCONFIG.SubClock1RightX = VerifyPropertyAndSet(value, myCONFIG.SubClock1RightX);
                                break;
                            case "SubClock1_left_x":
                                myCONFIG.SubClock1LeftX =VerifyPropertyAndSet(value, myCONFIG.SubClock1LeftX);
                                break;
                            case "SubClock1_top_y":
                                myCONFIG.SubClock1TopY =VerifyPropertyAndSet(value, myCONFIG.SubClock1TopY);
                                break;
                            case "SubClock1_time_size":
                                myCONFIG.SubClock1_time_size = VerifyPropertyAndSet(value, myCONFIG.SubClock1_time_size);
                                break;
                            case "SubClock1_time_weight":
                                myCONFIG.SubClock1_time_weight =VerifyPropertyAndSet(value, myCONFIG.SubClock1_time_weight);
                                break;
                            case "IF8DlWelcom_height":
                                myCONFIG.IF8DlWelcom_height = VerifyPropertyAndSet(value, myCONFIG.IF8DlWelcom_height);
                                break;
                            case "IF8DlWelcom_width":
                                myCONFIG.IF8DlWelcom_width =VerifyPropertyAndSet(value, myCONFIG.IF8DlWelcom_width);
                                break;
                            case "IF8DlWelcom_left":
                                myCONFIG.IF8DlWelcom_left =VerifyPropertyAndSet(value, myCONFIG.IF8DlWelcom_left);
                                break;
                            case "IF8DlWelcom_top":
                                myCONFIG.IF8DlWelcom_top =VerifyPropertyAndSet(value, myCONFIG.IF8DlWelcom_top);
                                break;
                            case "IF8DlWelcom_weight":
                                myCONFIG.IF8DlWelcom_weight =VerifyPropertyAndSet(value, myCONFIG.IF8DlWelcom_weight);
                                break;
                            case "Start_img_del_id":
                                myCONFIG.Start_img_del_id = VerifyPropertyAndSet(value, myCONFIG.Start_img_del_id);
                                break;
                            // The stored names differ from the fields here: Img_start_that sets
                            // Start_pic, and B1_img_backgroud_pic, handled just below, sets
                            // Telegraph_bg_pic.
                            case "Img_start_that":
                                myCONFIG.Start_pic = VerifyPropertyAndSet(value, myCONFIG.Start_pic);
                                break;
                            case "IF8DlWelcom_forecolor":
                                myCONFIG.IF8DlWelcom_forecolor = VerifyPropertyAndSet(value, myCONFIG.IF8DlWelcom_forecolor);
                                break;
                            case "IF8DlWelcom_backcolor":
                                myCONFIG.IF8DlWelcom_backcolor = VerifyPropertyAndSet(value, myCONFIG.IF8DlWelcom_backcolor);
                                break;
                            case "Attendance_pic":
                                myCONFIG.Attendance_pic =VerifyPropertyAndSet(value, myCONFIG.Attendance_pic);
                                break;
                            case "B1_img_backgroud_pic":
                                myCONFIG.Telegraph_bg_pic = VerifyPropertyAndSet(value, myCONFIG.Telegraph_bg_pic);
                                break;
                            case "BottomPic":
                                myCONFIG.BottomPic =VerifyPropertyAndSet(value, myCONFIG.BottomPic);
                                break;
                            case "Telegraph_changeinterval":
                                myCONFIG.Telegraph_changeinterval = VerifyPropertyAndSet(value, myCONFIG.Telegraph_changeinterval);
                                break;
                            // Several keys in this stretch write differently named fields:
                            // Big_Timer_Interval sets WorkSpaceReConnect_Interval,
                            // Mixed_screensTopX sets CrossScreenTopX, Timer_BackgroundPicTopX sets
                            // BackgroundPicTopX and BottomPic_Height sets BottomImageHeight.
                            case "Big_Timer_Interval":
                                myCONFIG.WorkSpaceReConnect_Interval = VerifyPropertyAndSet(value, myCONFIG.WorkSpaceReConnect_Interval);
                                break;
                            case "Mixed_screensTopX":
                                myCONFIG.CrossScreenTopX = VerifyPropertyAndSet(value, myCONFIG.CrossScreenTopX);
                                break;
                            case "Timer_BackgroundPicTopX":
                                myCONFIG.BackgroundPicTopX = VerifyPropertyAndSet(value, myCONFIG.BackgroundPicTopX);
                                break;
                            case "BottomPic_Height":
                                myCONFIG.BottomImageHeight =VerifyPropertyAndSet(value, myCONFIG.BottomImageHeight);
                                break;
                            case "IF8DlWelcom_company_name":
                                myCONFIG.IF8DlWelcom_company_name = VerifyPropertyAndSet(value, myCONFIG.IF8DlWelcom_company_name);
                                break;
                            case "ButtonWidth":
                                myCONFIG.ButtonWidth = VerifyPropertyAndSet(value, myCONFIG.ButtonWidth);
                                break;
                            case "FontColor":
                                myCONFIG.FontColor =VerifyPropertyAndSet(value, myCONFIG.FontColor);
                                break;
                            // sec_interface_Lab_main_clock_top sets MainClockX and
                            // hei_sec_interface_Lab_main_clock_top sets MainClockY.
                            // Mid_ControlHeight and Mid_ControlWidth set the main clock's height
                            // and width. Clock_Font_Size and Clock_Font_Weight set
                            // MainClockMinSize and MainClockMinWieght.
                            case "sec_interface_Lab_main_clock_top":
                                myCONFIG.MainClockX =VerifyPropertyAndSet(value, myCONFIG.MainClockX);
                                break;
                            case "hei_sec_interface_Lab_main_clock_top":
                                myCONFIG.MainClockY = VerifyPropertyAndSet(value, myCONFIG.MainClockY);
                                break;
                            case "Mid_ControlHeight":
                                myCONFIG.MainClockHeight =VerifyPropertyAndSet(value, myCONFIG.MainClockHeight);
                                break;
                            case "Mid_ControlWidth":
                                myCONFIG.MainClockWidth =VerifyPropertyAndSet(value, myCONFIG.MainClockWidth);
                                break;
                            case "Clock_Font_Size":
                                myCONFIG.MainClockMinSize = VerifyPropertyAndSet(value, myCONFIG.MainClockMinSize);
                                break;
                            case "Clock_Font_Weight":
                                myCONFIG.MainClockMinWieght = VerifyPropertyAndSet(value, myCONFIG.MainClockMinWieght);
                                break;
                            // B8_Font_WdithLR sets MainClockGap. The B8_Font_1 keys set the
                            // MainClockC fields, and the B8_Font_2 keys set the MainClockE fields.
                            case "B8_Font_WdithLR":
                                myCONFIG.MainClockGap = VerifyPropertyAndSet(value, myCONFIG.MainClockGap);
                                break;
                            case "B8_Font_1":
                                myCONFIG.MainClockCText =VerifyPropertyAndSet(value, myCONFIG.MainClockCText);
                                break;
                            case "B8_Font_1_Size":
                                myCONFIG.MainClockCSize =VerifyPropertyAndSet(value, myCONFIG.MainClockCSize);
                                break;
                            case "B8_Font_1_Width":
                                myCONFIG.MainClockCWidth =VerifyPropertyAndSet(value, myCONFIG.MainClockCWidth);
                                break;
                            case "B8_Font_1_Weight":
                                myCONFIG.MainClockCWieght =VerifyPropertyAndSet(value, myCONFIG.MainClockCWieght);
                                break;
                            case "B8_Font_2":
                                myCONFIG.MainClockEText = VerifyPropertyAndSet(value, myCONFIG.MainClockEText);
                                break;
                            case "B8_Font_2_Size":
                                myCONFIG.MainClockESize =VerifyPropertyAndSet(value, myCONFIG.MainClockESize);
                                break;
                            case "B8_Font_2_Left":
                                myCONFIG.MainClockELeft =VerifyPropertyAndSet(value, myCONFIG.MainClockELeft);
                                break;
                            case "B8_Font_2_Height":
                                myCONFIG.MainClockEHeight = VerifyPropertyAndSet(value, myCONFIG.MainClockEHeight);
                                break;
                            case "B8_Font_2_Width":
                                myCONFIG.MainClockEWidth =VerifyPropertyAndSet(value, myCONFIG.MainClockEWidth);
                                break;
                            case "B8_Font_2_Weight":
                                myCONFIG.MainClockEWieght =VerifyPropertyAndSet(value, myCONFIG.MainClockEWieght);
                                break;
                            case "IF8Home_ButtonWidth":
                                myCONFIG.HomeButtonWidth = VerifyPropertyAndSet(value, myCONFIG.HomeButtonWidth);
                                break;
                            case "IF8SelfServices_FontHeight":
                                myCONFIG.SelfServiceFontHeight = VerifyPropertyAndSet(value, myCONFIG.SelfServiceFontHeight);
                                break;
                            case "IF8SelfServices_FontWidth":
                                myCONFIG.SelfServiceFontWidth =VerifyPropertyAndSet(value, myCONFIG.SelfServiceFontWidth);
                                break;
                            case "IF8SelfServices_FontSize":
                                myCONFIG.SelfServiceFontSize =VerifyPropertyAndSet(value, myCONFIG.SelfServiceFontSize);
                                break;
                            case "IF8SelfServices_FontWieght":
                                myCONFIG.SelfServiceFontWieght =VerifyPropertyAndSet(value, myCONFIG.SelfServiceFontWieght);
                                break;
                            // B6_Pic_Left and B6_Pic_Top set SelfServicePicLeft and
                            // SelfServicePicTop. SelfServicePicLeft, like FreeWordleft, holds
                            // fractional values such as 2.5. The conversion follows the current
                            // culture, so stored text like 2.5 parses according to that culture's
                            // decimal separator.
                            case "B6_Pic_Left":
                                myCONFIG.SelfServicePicLeft =VerifyPropertyAndSet(value, myCONFIG.SelfServicePicLeft);
                                break;
                            case "B6_Pic_Top":
                                myCONFIG.SelfServicePicTop =VerifyPropertyAndSet(value, myCONFIG.SelfServicePicTop);
                                break;
                            // The nowguest keys set the Wanghao_Left and Wanghao_Top fields.
                            case "IF8DlWelcom_nowguest_left":
                                myCONFIG.Wanghao_Left =VerifyPropertyAndSet(value, myCONFIG.Wanghao_Left);
                                break;
                            case "IF8DlWelcom_nowguest_top":
                                myCONFIG.Wanghao_Top =VerifyPropertyAndSet(value, myCONFIG.Wanghao_Top);
                                break;
                            case "IF8DlMoving_Time":
                                myCONFIG.Moving_Time =VerifyPropertyAndSet(value, myCONFIG.Moving_Time);
                                break;
                            case "IF8DlMoving_left":
                                myCONFIG.moving_left =VerifyPropertyAndSet(value, myCONFIG.moving_left);
                                break;
                            case "IF8DlMoving_top":
                                myCONFIG.moving_top =VerifyPropertyAndSet(value, myCONFIG.moving_top);
                                break;
                            case "IF8DlMoving_width":
                                myCONFIG.moving_width =VerifyPropertyAndSet(value, myCONFIG.moving_width);
                                break;
                            case "IF8DlMoving_height":
                                myCONFIG.moving_height =VerifyPropertyAndSet(value, myCONFIG.moving_height);
                                break;
                            case "IF8DlMoving_size":
                                myCONFIG.moving_size =VerifyPropertyAndSet(value, myCONFIG.moving_size);
                                break;
                            case "IF8DlMoving_weight":
                                myCONFIG.moving_weight =VerifyPropertyAndSet(value, myCONFIG.moving_weight);
                                break;
                            case "IF8DlMoving_backcolor":
                                myCONFIG.moving_back_color =VerifyPropertyAndSet(value, myCONFIG.moving_back_color);
                                break;
                            // The B11_ keys come after the IF8DlMoving_ keys in the AssistParam
                            // array and write the same moving_ fields. When both are stored, the
                            // B11_ values are the ones that remain.
                            case "B11_width":
                                myCONFIG.moving_width =VerifyPropertyAndSet(value, myCONFIG.moving_width);
                                break;
                            case "B11_height":
                                myCONFIG.moving_height =VerifyPropertyAndSet(value, myCONFIG.moving_height);
                                break;
                            case "B11_size":
                                myCONFIG.moving_size =VerifyPropertyAndSet(value, myCONFIG.moving_size);
                                break;
                            case "B11_weight":
                                myCONFIG.moving_weight =VerifyPropertyAndSet(value, myCONFIG.moving_weight);
                                break;
                            // The B1_Notice_Font_ keys write the Telegraph_Font_ fields. The
                            // Notice_Font_ fields come from the IF8DlNotice_Font_ keys further
                            // down.
                            case "B1_Notice_Font_Size":
                                myCONFIG.Telegraph_Font_Size =VerifyPropertyAndSet(value, myCONFIG.Telegraph_Font_Size);
                                break;
                            case "B1_Notice_Font_Bold":
                                myCONFIG.Telegraph_Font_Weight =VerifyPropertyAndSet(value, myCONFIG.Telegraph_Font_Weight);
                                break;
                            case "B1_Notice_Font_Color":
                                myCONFIG.Telegraph_Font_Color =VerifyPropertyAndSet(value, myCONFIG.Telegraph_Font_Color);
                                break;
                            // freeword_content sets CustomWord. The lab_freeword_ keys set the
                            // FreeWord font size, font colour and back colour, and
                            // BT_buttonBackColor sets FreeWordbuttonBackColor.
                            case "freeword_content":
                                myCONFIG.CustomWord =VerifyPropertyAndSet(value, myCONFIG.CustomWord);
                                break;
                            case "lab_freeword_Size":
                                myCONFIG.FreeWordFontSize =VerifyPropertyAndSet(value, myCONFIG.FreeWordFontSize);
                                break;
                            case "lab_freeword_color":
                                myCONFIG.FreeWordFontColor =VerifyPropertyAndSet(value, myCONFIG.FreeWordFontColor);
                                break;
                            case "lab_freeword_back":
                                myCONFIG.FreeWordBackColor =VerifyPropertyAndSet(value, myCONFIG.FreeWordBackColor);
                                break;
                            case "BT_buttonBackColor":
                                myCONFIG.FreeWordbuttonBackColor = VerifyPropertyAndSet(value, myCONFIG.FreeWordbuttonBackColor);
                                break;
                            case "freeword_height":
                                myCONFIG.FreeWordHeight =VerifyPropertyAndSet(value, myCONFIG.FreeWordHeight);
                                break;
                            case "freeword_width":
                                myCONFIG.FreeWordWidth =VerifyPropertyAndSet(value, myCONFIG.FreeWordWidth);
                                break;
                            case "freeword_top":
                                myCONFIG.FreeWordtop =VerifyPropertyAndSet(value, myCONFIG.FreeWordtop);
                                break;
                            case "freeword_left":
                                myCONFIG.FreeWordleft =VerifyPropertyAndSet(value, myCONFIG.FreeWordleft);
                                break;
                            case "FreeWord_TabItem1_HeadHeight":
                                myCONFIG.FreeWordTabItem1HeadHeight =VerifyPropertyAndSet(value, myCONFIG.FreeWordTabItem1HeadHeight);
                                break;
                            case "FreeWord_TabItem2_HeadHeight":
                                myCONFIG.FreeWordTabItem2HeadHeight =VerifyPropertyAndSet(value, myCONFIG.FreeWordTabItem2HeadHeight);
                                break;
                            // IF8AssistHelpMain_Top sets Sec_MainMenu_Top.
                            case "IF8AssistHelpMain_Top":
                                myCONFIG.Sec_MainMenu_Top =VerifyPropertyAndSet(value, myCONFIG.Sec_MainMenu_Top);
                                break;
                            case "IF8DlNotice_Font_Size":
                                myCONFIG.Notice_Font_Size = VerifyPropertyAndSet(value, myCONFIG.Notice_Font_Size);
                                break;
                            case "IF8DlNotice_Font_Bold":
                                myCONFIG.Notice_Font_Weight = VerifyPropertyAndSet(value, myCONFIG.Notice_Font_Weight);
                                break;
                            case "IF8DlNotice_Font_Color":
                                myCONFIG.Notice_Font_Color =VerifyPropertyAndSet(value, myCONFIG.Notice_Font_Color);
                                break;
                            case "IF8DlMoving_fromcolor":
                                myCONFIG.moving_from_color = VerifyPropertyAndSet(value, myCONFIG.moving_from_color);
                                break;
                            case "IF8DlMoving_tocolor":
                                myCONFIG.moving_to_color =VerifyPropertyAndSet(value, myCONFIG.moving_to_color);
                                break;
                        }
                    }
                    
                    // FirbzqItem lists only group_1, so this loop rebuilds the menu at most once.
                    for (int i = 0; i < bzqservice.keys["FirbzqItem"].Length; i++)
                    {
                        object value;
                        try
                        {
                            value = bzqItem.GetType().GetProperty(bzqservice.keys["FirbzqItem"][i]).GetValue(bzqItem, null);
                        }
                        catch (Exception ex)
                        {
                            continue;
                        }
                        string ret;
                        List<base_bzq_parameter_setting> groups;
                        List<base_server_item_info> subMainMenus;
                        switch (bzqservice.keys["FirbzqItem"][i])
                        {
                            // group_1 holds the key of the first-level service menu to show. Blank
                            // means the key "010" is used.
                            case "group_1":
                                var clockManager = ClockTelegraphManager.Instance;
                                // A non-string value is taken as its text.
                                ret = Convert.ToString(value);
                                if (string.IsNullOrEmpty(ret)) ret = "010";
                                // A throw from this lookup is not caught per key. It reaches the
                                // method's catch, which logs it and leaves ItemGroups, ListCount
                                // and PageCount as they were.
                                groups = clockManager.GetFirbzqInfo(ret);
                                
                                if (groups != null)
                                {
                                    if (groups.Count > 0)
                                    {
                                        // This replaces the menu groups only when the lookup
                                        // returns at least one row. With none, the previous array
                                        // stays and only ListCount falls back to 14.
                                        myCONFIG.ItemGroups = new ZenrarenSmartBellDeviceLibrary.Group[groups.Count];
                                        for (var j = 0; j < groups.Count; j++)
                                        {
                                            myCONFIG.ItemGroups[j] = new ZenrarenSmartBellDeviceLibrary.Group();
                                            myCONFIG.ItemGroups[j].ID = groups[j].v_id;
                                            myCONFIG.ItemGroups[j].Name = groups[j].v_name;
                                        }
                                        // Each group reserves seven list rows. Three groups give
                                        // 21 rows, and 21 × 50 = 1050, which is at least 1000, so
                                        // PageCount becomes 21.
                                        myCONFIG.ListCount = myCONFIG.ItemGroups.Length * 7;
                                    }
                                    else
                                    {
                                        // Fourteen rows is two groups' worth. At 50 per row that
                                        // is 700, under 1000, so PageCount becomes 20.
                                        myCONFIG.ListCount = 14;
                                    }
                                }
                                else
                                {
                                    myCONFIG.ListCount = 14;
                                }

                                // The threshold is 1000 units at a row height of 50. Below it
                                // PageCount is 20; from 20 rows up, PageCount equals ListCount.
                                if (myCONFIG.ListCount*50 < 1000)
                                {
                                    myCONFIG.PageCount = 1000/50;
                                }
                                else
                                {
                                    myCONFIG.PageCount = myCONFIG.ListCount;
                                }

                                myCONFIG.ListHeight = 50;
                                // Second-level items are loaded in full and are not filtered by
                                // the chosen group. An empty or null result keeps the previous
                                // array.
                                subMainMenus = clockManager.GetSecondBzqAllInfo();
                                if (subMainMenus != null)
                                {
                                    if (subMainMenus.Count > 0)
                                    {
                                        // This rebuild happens even when the group lookup above
                                        // returned nothing, because it does not depend on that
                                        // result.
                                        myCONFIG.ItemSubGroup = new ZenrarenSmartBellDeviceLibrary.SubGroup[subMainMenus.Count];
                                        for (var j = 0; j < subMainMenus.Count; j++)
                                        {
                                            myCONFIG.ItemSubGroup[j] = new ZenrarenSmartBellDeviceLibrary.SubGroup();
                                            myCONFIG.ItemSubGroup[j].ID = subMainMenus[j].v_no;
                                            myCONFIG.ItemSubGroup[j].Name = subMainMenus[j].v_name;
                                        }
                                    }
                                }
                                break;
                        }
                    }                    
                }
            }
            catch (Exception e)
            {
                // The failure is logged and not rethrown. DownLoadBellData carries on with
                // whatever settings were applied before it.
                WriteErrorLog(e.ToString());
            }
        }

        /// <summary>
        /// This reads the settings for application type 2 from the row stored under key "1". The
        /// rules match JKMFunction: built-in defaults when no row exists, and otherwise per-key
        /// overrides that keep the current value whenever a stored field is blank.
        /// </summary>
        private void CdjFun(ref IF8Config pConfig, ref Config sConfig)
        {
            var bzqService = new BellDataDownloadManager();
            
            // Unlike JKMFunction, this leaves IF8DlDictionaryDepartment untouched.
            // DownLoadBellData rebuilds it afterwards in either case.
            sConfig.IF8DlRoomName = new Group[0];
            sConfig.IF8DlDictionaryGoods = new Group[0];
            sConfig.IF8DlRoomType =new Group[0];
            sConfig.IF8DlJishiType = new Group[0];
            sConfig.IF8DlWelcom = "";
            sConfig.IF8DlPoposal = "";
            // This replaces the task list the caller cleared, so the caller's Equs ends up with a
            // new, empty TaskList.
            Configdata.TaskList = new TaskList();
            // This runs before the row lookup, so SelectServertItem is false even when the lookup
            // fails.
            pConfig.SelectServertItem = false;

            try
            {
                // If the lookup itself throws, the catch below logs the error, and pConfig keeps
                // only the resets above.
                base_bzq_info bzqItem = ClockTelegraphManager.Instance.GetBzqModelByKey("1", pConfig.IPAddress);

                // Without a stored row the device list is emptied. The colours and column fonts
                // get fixed defaults, and the page count is 20.
                if (bzqItem == null)
                {
                    // pConfig.Equs is replaced only here. With a stored row, it keeps the list the
                    // caller had.
                    pConfig.Equs = new List<Equ>();
                    pConfig.PageCount = 1000/50;
                    pConfig.Img_log = "D:\\mainlog1.gif";
                    pConfig.Back_color = "BackGroud";
                    pConfig.Server_item_back_color = "#CC9520";
                    pConfig.Header_color = "Black";
                    pConfig.Footer_color = "Black";
                    pConfig.Font_color = "White";
                    pConfig.Clock_color = "White";
                    pConfig.Ang_width = 8;
                    pConfig.Run_color = "Black";
                    pConfig.Color_order_font = "White";
                    pConfig.Color_order_from = "Gray";
                    pConfig.Color_order_to = "Black";
                    // All four Col_ pairs default to size 20 and weight 800. Each has a stored key
                    // of the same name that can override it.
                    pConfig.Col_11_size = 20;
                    pConfig.Col_11_weight = 800;
                    pConfig.Col_12_size = 20;
                    pConfig.Col_12_weight = 800;
                    pConfig.Col_13_size = 20;
                    pConfig.Col_13_weight = 800;
                    pConfig.Col_14_size = 20;
                    pConfig.Col_14_weight = 800;
                }
                else
                {
                    for (var i = 0; i < bzqService.keys["Configs"].Length; i++)
                    {
                        object value;
                        try
                        {
                            value = bzqItem.GetType().GetProperty(bzqService.keys["Configs"][i]).GetValue(bzqItem, null);
                        }
                        catch (Exception e)
                        {
                            continue;
                        }

                        // A blank stored flag becomes false. The caller overwrites these flags
                        // with true afterwards.
                        var fallback = false;
                        switch (bzqService.keys["Configs"][i])
                        {
                            case "AppHardInterval":
                                pConfig.Krsp = VerifyPropertyAndSet(value, fallback);
                                break;
                            case "AppRePastInterval":
                                pConfig.Fwkz = VerifyPropertyAndSet(value, fallback);
                                break;
                            case "AppServiceInterval":
                                pConfig.Spkz = VerifyPropertyAndSet(value, fallback);
                                break;
                            case "AppKeyBoardState":
                                pConfig.Szfs = VerifyPropertyAndSet(value, fallback);
                                break;
                            case "AppShortKeyBoard":
                                pConfig.SFJY = VerifyPropertyAndSet(value, fallback);
                                break;
                            case "AppMaxPayLimit":
                                pConfig.HYCXXYMM = VerifyPropertyAndSet(value, fallback);
                                break;
                            case "AppMinPayLimit":
                                pConfig.HYMDXYMM = VerifyPropertyAndSet(value, fallback);
                                break;
                            case "ConsumeWay":
                                pConfig.QXPGXYBZK = VerifyPropertyAndSet(value, fallback);
                                break;
                            case "FingerConfig":
                                pConfig.MRJM = VerifyPropertyAndSet(value, fallback);
                                break;
                        }
                    }
                    for (var i = 0; i < bzqService.keys["AssistParam"].Length; i++)
                    {
                        // FreeWordContent is held back from this pass and applied in its own loop
                        // after the menu groups. The comparison ignores case.
                        if (string.Compare(bzqService.keys["AssistParam"][i], "FreeWordContent", true) != 0)
                        {
                            object value;
                            try
                            {
                                value = bzqItem.GetType().GetProperty(bzqService.keys["AssistParam"][i]).GetValue(bzqItem, null);
                            }
                            catch (Exception e)
                            {
                                continue;
                            }

                            switch (bzqService.keys["AssistParam"][i])
                            {
                                case "ClockTelegraphImg":
                                    pConfig.Img_log = VerifyPropertyAndSet(value, pConfig.Img_log);
                                    break;
                                case "lst_item_1":
                                    pConfig.PageCount = VerifyPropertyAndSet(value, pConfig.PageCount);
                                    break;
                                case "DefaultBackColor":
                                    pConfig.Back_color = VerifyPropertyAndSet(value, pConfig.Back_color);
                                    break;
                                case "ServerItemBackColor":
                                    pConfig.Server_item_back_color = VerifyPropertyAndSet(value, pConfig.Server_item_back_color);
                                    break;
                                // Several stored names differ from their fields:
                                // DefinedHeaderFooterColor sets Header_color, ButtomColor sets
                                // Font_color, ClockAlerttextColor sets Clock_color,
                                // AlertColorSideWidth sets Ang_width, AlertWindowColor sets
                                // Run_color, InputTextColor sets Color_order_font, and
                                // BufferColorStart and BufferColorEnd set Color_order_from and
                                // Color_order_to.
                                case "DefinedHeaderFooterColor":
                                    pConfig.Header_color = VerifyPropertyAndSet(value, pConfig.Header_color);
                                    break;
                                case "FooterColor":
                                    pConfig.Footer_color = VerifyPropertyAndSet(value, pConfig.Footer_color);
                                    break;
                                case "ButtomColor":
                                    pConfig.Font_color = VerifyPropertyAndSet(value, pConfig.Font_color);
                                    break;
                                case "ClockAlerttextColor":
                                    pConfig.Clock_color = VerifyPropertyAndSet(value, pConfig.Clock_color);
                                    break;
                                case "AlertColorSideWidth":
                                    pConfig.Ang_width = VerifyPropertyAndSet(value, pConfig.Ang_width);
                                    break;
                                case "AlertWindowColor":
                                    pConfig.Run_color = VerifyPropertyAndSet(value, pConfig.Run_color);
                                    break;
                                case "InputTextColor":
                                    pConfig.Color_order_font = VerifyPropertyAndSet(value, pConfig.Color_order_font);
                                    break;
                                case "BufferColorStart":
                                    pConfig.Color_order_from = VerifyPropertyAndSet(value, pConfig.Color_order_from);
                                    break;
                                case "BufferColorEnd":
                                    pConfig.Color_order_to = VerifyPropertyAndSet(value, pConfig.Color_order_to);
                                    break;
                                case "Col_11_size":
                                    pConfig.Col_11_size = VerifyPropertyAndSet(value, pConfig.Col_11_size);
                                    break;
                                case "Col_11_weight":
                                    pConfig.Col_11_weight = VerifyPropertyAndSet(value, pConfig.Col_11_weight);
                                    break;
                                case "Col_12_size":
                                    pConfig.Col_12_size = VerifyPropertyAndSet(value, pConfig.Col_12_size);
                                    break;
                                case "Col_12_weight":
                                    pConfig.Col_12_weight = VerifyPropertyAndSet(value, pConfig.Col_12_weight);
                                    break;
                                case "Col_13_size":
                                    pConfig.Col_13_size = VerifyPropertyAndSet(value, pConfig.Col_13_size);
                                    break;
                                case "Col_13_weight":
                                    pConfig.Col_13_weight = VerifyPropertyAndSet(value, pConfig.Col_13_weight);
                                    break;
                                case "Col_14_size":
                                    pConfig.Col_14_size = VerifyPropertyAndSet(value, pConfig.Col_14_size);
                                    break;
                                case "Col_14_weight":
                                    pConfig.Col_14_weight = VerifyPropertyAndSet(value, pConfig.Col_14_weight);
                                    break;
                            }
                        }
                    }
                    for (var i = 0; i < bzqService.keys["FirbzqItem"].Length; i++)
                    {
                        object value;
                        try
                        {
                            value = bzqItem.GetType().GetProperty(bzqService.keys["FirbzqItem"][i]).GetValue(bzqItem, null);
                        }
                        catch (Exception e)
                        {
                            continue;
                        }

                        string ret;
                        List<base_bzq_parameter_setting> groups;
                        List<base_server_item_info> subMainMenus;
                        switch (bzqService.keys["FirbzqItem"][i])
                        {
                            case "group_1":
                                var clockManager = ClockTelegraphManager.Instance;
                                // A non-string group_1 is taken as its text.
                                ret = Convert.ToString(value);
                                // Same default menu key as the other reader.
                                if (string.IsNullOrEmpty(ret)) ret = "010";
                                // A throw here is not caught per key. It ends all remaining
                                // passes, including the last loop below, and is logged by the
                                // method's catch.
                                groups = clockManager.GetFirbzqInfo(ret);
                                if (groups != null)
                                {
                                    if (groups.Count > 0)
                                    {
                                        pConfig.ItemGroups = new Group[groups.Count];
                                        for (var j = 0; j < groups.Count; j++)
                                        {
                                            pConfig.ItemGroups[j] = new Group();
                                            pConfig.ItemGroups[j].ID = groups[j].v_id;
                                            pConfig.ItemGroups[j].Name = groups[j].v_name;
                                        }

                                        // Seven rows per group. Two groups give 14 rows, 14 × 50 =
                                        // 700, under 1000, so PageCount is 20.
                                        pConfig.ListCount = pConfig.ItemGroups.Length*7;
                                    }
                                    else
                                    {
                                        pConfig.ListCount = 14;
                                    }
                                }
                                else
                                {
                                    pConfig.ListCount = 14;
                                }
                                // PageCount is 20 for lists shorter than 20 rows, and otherwise
                                // equals ListCount.
                                if (pConfig.ListCount*50 < 1000)
                                {
                                    pConfig.PageCount = 1000/50;
                                }
                                else
                                {
                                    pConfig.PageCount = pConfig.ListCount;
                                }

                                pConfig.ListHeight = 50;

                                // All second-level items are loaded, regardless of which group was
                                // chosen.
                                subMainMenus =clockManager.GetSecondBzqAllInfo();
                                if (subMainMenus != null)
                                {
                                    if (subMainMenus.Count > 0)
                                    {
                                        pConfig.ItemSubGroup = new SubGroup[subMainMenus.Count];
                                        for (var j = 0; j < subMainMenus.Count; j++)
                                        {
                                            pConfig.ItemSubGroup[j] = new SubGroup();
                                            pConfig.ItemSubGroup[j].ID = subMainMenus[j].v_no;
                                            pConfig.ItemSubGroup[j].Name = subMainMenus[j].v_name;
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    // Runs last so that the free-word text is applied after everything else. The
                    // case-insensitive test lets a key spelled in any case enter this block. The
                    // switch below is case-sensitive and only acts on the exact spelling.
                    for (var i = 0; i < bzqService.keys["AssistParam"].Length; i++)
                    {
                        if (string.Compare(bzqService.keys["AssistParam"][i], "FreeWordContent", true) == 0)
                        {
                            object value;
                            try
                            {
                                value = bzqItem.GetType().GetProperty(bzqService.keys["AssistParam"][i]).GetValue(bzqItem, null);
                            }
                            catch (Exception e)
                            {
                                continue;
                            }

                            switch (bzqService.keys["AssistParam"][i])
                            {
                                case "FreeWordContent":
                                    pConfig.FreeWord = VerifyPropertyAndSet(value, pConfig.FreeWord);
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // As in JKMFunction, the error is logged and swallowed, so the caller continues
                // with whatever was applied before it.
                WriteErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// Converts a value read by reflection into the type of the fallback. Null or an empty
        /// string returns the fallback unchanged, so an unset column never overwrites a default.
        /// Anything else goes through Convert.ChangeType. A value that does not fit the target type
        /// also returns the fallback, so only that key is skipped. For example, "abc" for an int,
        /// or "1" for a bool, because Convert.ToBoolean only accepts "True" or "False".
        /// </summary>
        private T VerifyPropertyAndSet<T>(object value, T fallback)
        {
            // The ToString check catches empty strings. It also treats any object whose ToString
            // is empty as unset.
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                // DBNull.Value also returns here, because its ToString is empty. Whitespace text
                // is not caught by this test. For a string target it comes back as the whitespace
                // itself. For a numeric target it fails to parse and falls back.
                return fallback;
            }

            // For a bool fallback, a numeric value converts by zero versus non-zero: 1 becomes
            // true and 0 becomes false.
            try
            {
                // T is inferred from the fallback's static type, so the result can always be
                // assigned back to the field it came from. The conversion uses the current
                // culture. A double converted to an int rounds ties to even, so 2.5 gives 2 and
                // 3.5 gives 4. A value outside the target range throws OverflowException and falls
                // back.
                return (T)System.Convert.ChangeType(value, typeof(T));
            }
            catch (Exception)
            {
                return fallback;
            }
        }

        /// <summary>
        /// These names are read by reflection against base_bzq_info, so each one must match a
        /// property name exactly. A name with no matching property makes GetProperty return null.
        /// The GetValue call then throws, and the loop's catch moves on to the next key. Names
        /// without a case in the helpers' switches, such as ClosePrompt or ClockAlertText, are read
        /// and then ignored.
        /// </summary>
        public Dictionary<String, String[]> keys = new Dictionary<string, string[]>
        {
            {
                "Configs", new String[]
                {
                    "AppHardInterval", "AppRePastInterval", "AppServiceInterval", "AppKeyBoardState",
                    "AppShortKeyBoard", "AppMaxPayLimit", "AppMinPayLimit", "ConsumeWay", "FingerConfig",
                    "ClosePrompt", "ClockAlertText"
                }
            },
            {
                "AssistParam", new String[]
                {
                    "ClockTelegraphImg", "lst_item_1", "DefaultBackColor", "ServerItemBackColor",
                    "DefinedHeaderFooterColor", "FooterColor", "ButtomColor", "ClockAlerttextColor",
                    "AlertColorSideWidth", "AlertWindowColor", "InputTextColor", "BufferColorStart",
                    "BufferColorEnd", "SeverItemFontColor", "Time_Interval",
                    "SearchHot", "BellTimeFontSize", "IF8DlWelcom_welcome_size", "IF8DlWelcom_company_size",
                    "B13_top", "B13_left",
                    "B13_width", "B13_height", "B13_size", "B13_weight",
                    "B14_top", "B14_left", "B14_width", "B14_height",
                    "B14_size", "B14_weight", "B15_top", "B15_left",
                    "B15_width", "B15_height", "B15_size", "B15_weight",
                    "IF8DlProposal_height", "IF8DlProposal_width", "IF8DlProposal_left", "IF8DlProposal_top",
                    "IF8DlProposal_size", "IF8DlProposal_weight", "IF8DlProposal_forecolor", "IF8DlProposal_backcolor",
                    "Col_11_size", "Col_12_size", "Col_13_size", "Col_14_size",
                    "Col_11_weight", "Col_12_weight", "Col_13_weight", "Col_14_weight",

                    "SubClock1_height", "SubClock1_right_x", "SubClock1_left_x", "SubClock1_time_size", "SubClock1_time_weight",
                    "SubClock1_top_y",
                    "IF8DlWelcom_height", "IF8DlWelcom_width", "IF8DlWelcom_left", "IF8DlWelcom_top",
                    "IF8DlWelcom_company_size", "IF8DlWelcom_weight", "Start_img_del_id", "Img_start_that",
                    "IF8DlWelcom_forecolor", "IF8DlWelcom_backcolor", "Attendance_pic", "B1_img_backgroud_pic","BottomPic",
                    "Telegraph_changeinterval", "Big_Timer_Interval", "Mixed_screensTopX", "Timer_BackgroundPicTopX",
                    "BottomPic_Height",
                    "IF8DlWelcom_company_name", "ButtonWidth", "FooterColor", "FontColor", "sec_interface_Lab_main_clock_top",
                    "hei_sec_interface_Lab_main_clock_top", "Mid_ControlHeight", "Mid_ControlWidth",
                    "Clock_Font_Size", "Clock_Font_Weight", "B8_Font_WdithLR",
                    "B8_Font_1", "B8_Font_1_Size", "B8_Font_1_Width", "B8_Font_1_Weight",
                    "B8_Font_2", "B8_Font_2_Size", "B8_Font_2_Left", "B8_Font_2_Height", "B8_Font_2_Width",
                    "B8_Font_2_Weight", "BellTimeFontSize", "IF8Home_ButtonWidth",
                    "IF8SelfServices_FontHeight", "IF8SelfServices_FontWidth", "IF8SelfServices_FontSize",
                    "IF8SelfServices_FontWieght",
                    "B6_Pic_Left", "B6_Pic_Top", "IF8DlWelcom_company_name",
                    "IF8DlWelcom_company_size", "IF8DlWelcom_nowguest_left", "IF8DlWelcom_nowguest_top",

                    "IF8DlMoving_Time", "IF8DlMoving_left", "IF8DlMoving_top", "IF8DlMoving_width", "IF8DlMoving_height", "IF8DlMoving_size", "IF8DlMoving_weight", "IF8DlMoving_backcolor",
                    "ClockAlerttextColor", "B11_width", "B11_height", "B11_size", "B11_weight",
                    "B1_Notice_Font_Size", "B1_Notice_Font_Bold", "B1_Notice_Font_Color",

                    "freeword_content", "lab_freeword_Size", "lab_freeword_color", "lab_freeword_back", "BT_buttonBackColor",
                    "BT_buttonBackColor", "freeword_height", "freeword_width", "freeword_top", "freeword_left",
                    "FreeWord_TabItem1_HeadHeight", "FreeWord_TabItem2_HeadHeight",

                    "IF8AssistHelpMain_Top", "AppMainHeight", "AppListHeight", "AppListWith", "IF8DlNotice_Font_Size",
                    "IF8DlNotice_Font_Bold", "IF8DlNotice_Font_Color","ServerItemBackColor","IF8DlMoving_fromcolor","IF8DlMoving_tocolor"

                }
            },
            {
                "FirbzqItem", new String[]
                {
                    "group_1"
                }
            },
            {
                "SubbzqItem",
                new String[]
                {
                    "group_1"
                }
            }
        };
    }
}
