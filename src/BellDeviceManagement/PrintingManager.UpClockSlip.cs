/*
 * Validates a list of prestore items and this terminal's print assignment, then queues a clock
 * slip for a USB receipt printer. UpClockPrint runs its checks in a fixed order and stops at the
 * first one that fails, leaving a message in the out parameter. Once all checks pass, it hands the
 * data to PrintInvoices. PrintInvoices posts work to the WPF dispatcher; that work has
 * GenerateDocuments fill a 58 mm or 80 mm XAML page, sets the paper size and prints the configured
 * number of copies. Because printing is queued, a success message means only that the job was
 * queued.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Xps.Packaging;
using System.Windows.Documents;
using System.Runtime.CompilerServices;

using System.Printing;
using ZENRARENCommonFunction.Common;
using ZenrarenDatabaseEntityFunction;
using ZenrarenDatabaseEntityFunction.BLL;
using ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement;
using ZenrarenDatabaseEntityFunction.BLL.FrontSettingManagement;
using ZenrarenDatabaseEntityFunction.BLL.SystemManagement;
using System.Windows.Threading;
using System.Windows.Controls;
using TZXMCBussinessLibrary.Models.Model;
using Microsoft.Win32;

namespace NordaLio.BellDeviceManagement
{
    public partial class PrintingManager
    {
        /// <summary>
        /// Checks run in this order: prestore list, room area, site task, printer type, printer
        /// name, copy count. Any failure sets error and returns before anything is queued. On
        /// success, error holds a message naming the printer and task rather than staying empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpClockPrint(string ddNo, List<bill_prestore_item> prestoreList, base_room_Info roomModel, base_hand_info handModel, out string error,
            bool isAddBell = false)
        {
            // Cleared first so that each early return below leaves exactly one message.
            error = "";
            int regionPk = 0;
            if (prestoreList == null || prestoreList.Count == 0)
            {
                error = "缺少预消费账项，无法打印";
                return;
            }
            // Room data comes from the first prestore item only, and roomModel may be replaced
            // through ref; a result of 0 means no area could be resolved.
            regionPk = GetRoomRegionPk(prestoreList.FirstOrDefault(), ref roomModel);
            if (regionPk == 0)
            {
                error = "缺少分机房间号，无法打印";
                return;
            }
            // The MAC address of this machine picks the terminal's site number.
            string macAddress = GetSystemInfo.GetMacAddress();
            string siteNo = ClientSiteManager.Instance.getSiteNoByMac(macAddress);
            // The lookup below is keyed by this terminal's site number.
            base_hand_type_parameter typeParameter = HandManager.Instance.GetMACHandTypeParameterModel(regionPk, siteNo, 1);
            if (typeParameter == null)
            {
                // The message names the site number and the area id used in the lookup, so the
                // missing assignment can be found in settings.
                error = "终端机号(" + siteNo + ")未分配相关打印任务，部门id:" + regionPk.ToString();
                return;
            }
            // A null printer type is rejected together with every type other than 1.
            if (!typeParameter.i_printer_type.HasValue || typeParameter.i_printer_type != 1)
            {
                error = "目前只支持USB接口的打印机";
                return;
            }
            if (string.IsNullOrEmpty(typeParameter.v_printer_name))
            {
                error = "该终端未分配打印机，请先分配打印机";
                return;
            }
            if (string.IsNullOrEmpty(typeParameter.v_printer_name))
            {
                error = "该打印机地址为空，无法指定打印机，请在打印机管理设置打印机纸张类型";
                return;
            }
            // The 58 mm layout is the default. Only a page selection of Report_80 selects 80 mm, and
            // any other value stays at 58 mm.
            EPrintType printType = EPrintType.Report_58;
            if (typeParameter.i_printer_selsect_page == (int)EPrintType.Report_80)
            {
                printType = EPrintType.Report_80;
            }
            // Three parts joined by backslashes: the string form of DateTime.MinValue, the bill
            // number of the first item and a current timestamp. FirstOrDefault cannot return null
            // here because the list was checked as non-empty. The name is passed to PrintInvoices
            // as billType and also appears in the success message.
            string printTaskName = DateTime.MinValue.ToString() + "\\" + prestoreList.FirstOrDefault().v_bills_no + "\\" + TimeStampHelper.CurrentTimeStamp(DateTime.Now, true).ToString();
            // Only a missing count fails. A count of 0 passes this check, and the print loop in
            // PrintInvoices then runs zero times.
            if (!typeParameter.i_printer_amount.HasValue)
            {
                error = "未设置打印份数";
                return;
            }
            // PrintInvoices only queues dispatcher work and returns at once. Errors thrown while
            // the page is built or printed therefore never reach the error parameter.
            PrintInvoices(ddNo, prestoreList, roomModel, handModel,typeParameter.v_printer_name,typeParameter.i_printer_amount.Value, printType,
               printTaskName, isAddBell);
            // Reports the printer and task name of the queued job; nothing has been printed yet at
            // this point.
            error = "成功打印 打印机名" + typeParameter.v_printer_name + "模板名字：" + printTaskName;
        }

        /// <summary>
        /// 打印账单
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void PrintInvoices(object ddNo, List<bill_prestore_item> guestConsumeList, object roomModel, object handModel, object printerName, int printCount,
            EPrintType printType, object billType, bool isAddBell)
        {
            // Casts the object-typed arguments back to their real types before queuing. A wrong
            // type throws InvalidCastException here on the caller's thread, while a null argument
            // passes the cast as null.
            var parameter = new
            {
                printType =printType,
                printerName = (string)printerName,
                ddNo = (string)ddNo,
                guestConsumeList = guestConsumeList,
                roomModel = (base_room_Info)roomModel,
                handModel = (base_hand_info)handModel,
                isAddBell = isAddBell,
                billType = (string)billType,
                printCount = printCount
            };
            // FixedPage and its controls are dispatcher objects, so the document is built and
            // printed on the application's UI thread. Background priority runs it after pending
            // input and rendering work, which means the caller has returned before printing
            // starts.
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, (Action)(() =>
            {
                #region 打印体

                DocumentPaginator paginator;                            //定义页码
                // GenerateDocuments adds one page to this document only if the template loads as a
                // FixedPage. Otherwise the document stays empty.
                var page = new FixedDocument();
                GenerateDocuments(printerName, parameter.ddNo, parameter.guestConsumeList, parameter.roomModel,
                    parameter.handModel, ref page, parameter.printType, parameter.isAddBell);
                paginator = page.DocumentPaginator;

                // Stays empty if printType is neither Report_58 nor Report_80. Both branches set
                // it to the same printer name and differ only in page width.
                var printQueue = "";
                if (parameter.printType == EPrintType.Report_58)
                {

                    //宽度为58mm的票据  标准纸的宽度为76.2*279.4
                    printQueue = parameter.printerName;
                    // PageSize is in WPF device-independent units of 1/96 inch: 58 mm is about
                    // 219.21 units wide. The height of 1122.205 is about 296.9 mm
                    // (1122.205 / 96 × 25.4).
                    paginator.PageSize = new System.Windows.Size(219.21259842519686, 1122.205);
                }
                if (parameter.printType == EPrintType.Report_80)
                {
                    //宽度为80mm的票据
                    printQueue = parameter.printerName;
                    // 80 mm at 96 units per inch gives 80 / 25.4 × 96 ≈ 302.36 units. The height
                    // matches the 58 mm case.
                    paginator.PageSize = new System.Windows.Size(302.3622047244095, 1122.205);
                }
                // Each copy gets its own PrintDialog but reuses the same paginator and page size.
                // For example, a printCount of 2 prints the same page twice.
                for (int i = 0; i < parameter.printCount; i++)
                {
                    PrintDocumentByDevice(new PrintDialog(), paginator, printQueue, parameter.billType);
                }

                #endregion
            }));

        }

        /// <summary>
        /// 为打印生成正文
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GenerateDocuments(object printerName, object ddNo, List<bill_prestore_item> guestConsumeList, object roomModel, object handModel,
            ref FixedDocument fixedDoc, EPrintType printType, bool isAddBell)
        {
            // The 58 mm template is the default. Only Report_80 switches to the 80 mm one, which
            // keeps the layout in step with the page size chosen in PrintInvoices.
            Uri uri = new Uri("BellDeviceManagement/PrintingTemplate/PrintTradingUpClock58.xaml", UriKind.Relative);

            if (printType == EPrintType.Report_80)
            {
                uri = new Uri("BellDeviceManagement/PrintingTemplate/PrintTradingUpClock80.xaml", UriKind.Relative);
            }
            
            // The relative URI is resolved against the application's own resources. If the loaded
            // root is not a FixedPage, the `as` gives null and no page is added to fixedDoc.
            var page = Application.LoadComponent(uri) as FixedPage;

            if (page != null)
            {
                // The margin comes from the BlankLine setting.
                page.Margin = GetThickness(printerName);
                //运营商名称
                sys_shop_reg_info shopModel = null;
                // Shop data is loaded only when the template has this text block. Without it,
                // shopModel stays null, and the footer further down hides phone and address.
                TextBlock shopName = page.FindName("page_shopName") as TextBlock;
                if (shopName != null)
                {
                    shopModel = SoftShopManagement.Instance.GetShopInfoModel();
                    if (shopModel != null)
                    {
                        // The suffix marks an add-bell slip (追打) or a checkout slip (结账). When no
                        // shop record exists, the suffix alone is printed.
                        if (isAddBell)
                        {
                            shopName.Text = (shopModel.v_shop_name + "-追打");
                        }
                        else
                        {
                            shopName.Text = (shopModel.v_shop_name + "-结账");
                        }
                    }
                    else
                    {
                        if (isAddBell)
                        {
                            shopName.Text = "-追打";
                        }
                        else
                        {
                            shopName.Text ="-结账";
                        }
                    }
                }
                #region 消费单 房间 服务员等信息
                //房间信息
                if (roomModel != null)
                {
                    //打开
                    WrapPanel roomInfo_wp = page.FindName("page_roomInfo") as WrapPanel;
                    // The room section is shown only when both a room model and this panel exist.
                    // The room name printed comes from roomModel, which may have been replaced in
                    // UpClockPrint.
                    if (roomInfo_wp != null)
                    {
                        roomInfo_wp.Visibility = Visibility.Visible;

                        //房间显示
                        TextBlock roomNo = page.FindName("page_roomNo") as TextBlock;
                        if (roomNo != null)
                        {
                            roomNo.Text = ((base_room_Info)roomModel).v_name;
                        }
                    }

                    // A front-office parameter equal to exactly "是" hides the
                    // yes_no_show_room_info panel. Any other value, including the default "",
                    // leaves it as the template defines it.
                    if (FrontOfficeParameterSettingManager.Instance.GetParameterValueByKey(i_xf_print_roomNo, "") == "是")
                    {
                        WrapPanel yes_no_show_room_info = page.FindName("yes_no_show_room_info") as WrapPanel;
                        if (yes_no_show_room_info != null)
                        {
                            yes_no_show_room_info.Visibility = Visibility.Collapsed;
                        }
                    }
                }
                //手牌
                if (handModel != null)
                {
                    //打开
                    WrapPanel handInfo_wp = page.FindName("page_handInfo") as WrapPanel;
                    if (handInfo_wp != null)
                    {
                        handInfo_wp.Visibility = Visibility.Visible;
                        //手牌编号
                        TextBlock handNo = page.FindName("page_handNo") as TextBlock;
                        // The hand number comes from the first prestore item's v_sp_no, not from
                        // handModel. handModel only decides whether this section is shown at all.
                        if (handNo != null && guestConsumeList!=null && guestConsumeList.Count>0)
                        {
                            handNo.Text = guestConsumeList[0].v_sp_no;
                        }
                    }

                    // The same panel that was just made visible is collapsed again when this
                    // parameter reads "是".
                    if (FrontOfficeParameterSettingManager.Instance.GetParameterValueByKey(i_xf_print_handNo,"") == "是")
                    {
                        if (handInfo_wp != null)
                        {
                            handInfo_wp.Visibility = Visibility.Collapsed;
                        }
                    }
                }
                //账单编号 
                TextBlock page_billNo = page.FindName("page_billNo") as TextBlock;
                if (page_billNo != null)
                {
                    // The bill number printed is the ddNo passed in, not a field of the prestore
                    // items.
                    page_billNo.Text = (string)ddNo;
                }

                if (FrontOfficeParameterSettingManager.Instance.GetParameterValueByKey(i_xf_print_billNo,"") == "是")
                {
                    WrapPanel billNo_wp = page.FindName("page_billNo_wp") as WrapPanel;
                    if (billNo_wp != null)
                    {
                        billNo_wp.Visibility = Visibility.Collapsed;
                    }
                }
                //当前操作员
                TextBlock page_operator = page.FindName("page_operator") as TextBlock;
                if (page_operator != null)
                {
                    // Reads the first item without a null or count check, so it relies on the list
                    // being non-empty, as UpClockPrint ensures.
                    page_operator.Text = guestConsumeList[0].v_operator_name;
                }

                if (FrontOfficeParameterSettingManager.Instance.GetParameterValueByKey(i_xf_print_operator,"") == "是")
                {                    
                    WrapPanel operator_wp = page.FindName("operator_wp") as WrapPanel;
                    if (operator_wp != null)
                    {
                        operator_wp.Visibility = Visibility.Collapsed;
                    }
                }

                //当前时间 
                TextBlock page_time = page.FindName("page_time") as TextBlock;
                if (page_time != null)
                {
                    // The time is taken when the dispatcher runs this work, which can be slightly
                    // later than the UpClockPrint call.
                    page_time.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }

                if (FrontOfficeParameterSettingManager.Instance.GetParameterValueByKey(i_xf_print_time,"") == "是")
                {
                    WrapPanel time_wp = page.FindName("time_wp") as WrapPanel;
                    if (time_wp != null)
                    {
                        time_wp.Visibility = Visibility.Collapsed;
                    }
                }
                //账单详情

                List<BillsReceiptItemModel> resultList = new List<BillsReceiptItemModel>();
                // One receipt row is built per prestore item, in list order. An empty or null list
                // leaves resultList empty, so both sums below become 0.
                if (guestConsumeList != null && guestConsumeList.Count > 0)
                {
                    foreach (var sourceItem in guestConsumeList)
                    {
                        // The prefixes below go on a copy, so the caller's items keep their names
                        // and each print shows one prefix.
                        var guestConsumeItem = Newtonsoft.Json.JsonConvert.DeserializeObject<bill_prestore_item>(Newtonsoft.Json.JsonConvert.SerializeObject(sourceItem));
                        BillsReceiptItemModel model = new BillsReceiptItemModel();
                        // Status 2 is marked 临时 and status 1 is marked 提前.
                        if (guestConsumeItem.i_status == 2)
                        {
                            guestConsumeItem.v_item_name = "（临时）" + guestConsumeItem.v_item_name;
                        }
                        // A single status value can match at most one of these two checks, so a
                        // name gets at most one prefix.
                        if (guestConsumeItem.i_status == 1)
                        {
                            guestConsumeItem.v_item_name = "（提前）" + guestConsumeItem.v_item_name;
                        }
                        model.PrestoreItem = guestConsumeItem;
                        model.GuestNames = "";
                        model.EmpServiceStatusList = new List<EmpServiceStatus>();
                        EmpServiceStatus status = null;
                        string empName = "";
                        // Each staff block splits a comma-separated number list and a parallel
                        // name list, pairing entries by index i. The name list therefore needs at
                        // least as many entries as the number list. Empty number entries are
                        // skipped: "N1,,N3" yields two staff entries. Every entry takes the item's
                        // v_waiter_status. Each block appends "name(tag);" to empName, with 跟钟
                        // used here.
                        if (guestConsumeItem.v_no_specify_guest_no != null && guestConsumeItem.v_no_specify_guest_name != null)
                        {
                            string[] nonPointwork = guestConsumeItem.v_no_specify_guest_no.Split(',');
                            string[] nonPointworkName = guestConsumeItem.v_no_specify_guest_name.Split(',');
                            for (int i = 0; i < nonPointwork.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(nonPointwork[i]))
                                {
                                    status = new EmpServiceStatus();
                                    status.EmpNo = nonPointwork[i];
                                    status.EmpName = nonPointworkName[i];
                                    status.EmpStatus = guestConsumeItem.v_waiter_status;
                                    model.EmpServiceStatusList.Add(status);
                                    empName = empName + nonPointworkName[i] + "(跟钟);";

                                }
                            }
                        }
                        // Same pairing as above, tagged 指定. Both the number list and the name list
                        // must be non-null for the block to run.
                        if (guestConsumeItem.v_specify_guest_no != null && guestConsumeItem.v_specify_guest_name != null)
                        {
                            string[] nonPointwork = guestConsumeItem.v_specify_guest_no.Split(',');
                            string[] nonPointworkName = guestConsumeItem.v_specify_guest_name.Split(',');
                            for (int i = 0; i < nonPointwork.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(nonPointwork[i]))
                                {
                                    status = new EmpServiceStatus();
                                    status.EmpNo = nonPointwork[i];
                                    status.EmpName = nonPointworkName[i];
                                    status.EmpStatus = guestConsumeItem.v_waiter_status;
                                    model.EmpServiceStatusList.Add(status);
                                    empName = empName + nonPointworkName[i] + "(指定);";
                                }
                            }
                        }
                        //超钟
                        if (guestConsumeItem.v_overtime_no != null && guestConsumeItem.v_overtime_name != null)
                        {
                            string[] nonPointwork = guestConsumeItem.v_overtime_no.Split(',');
                            string[] nonPointworkName = guestConsumeItem.v_overtime_name.Split(',');
                            for (int i = 0; i < nonPointwork.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(nonPointwork[i]))
                                {
                                    status = new EmpServiceStatus();
                                    status.EmpNo = nonPointwork[i];
                                    status.EmpName = nonPointworkName[i];
                                    status.EmpStatus = guestConsumeItem.v_waiter_status;
                                    model.EmpServiceStatusList.Add(status);
                                    empName = empName + nonPointworkName[i] + "(超钟);";
                                }
                            }
                        }
                        //点钟
                        if (guestConsumeItem.v_call_clock_no != null && guestConsumeItem.v_call_clock_name != null)
                        {
                            string[] nonPointwork = guestConsumeItem.v_call_clock_no.Split(',');
                            string[] nonPointworkName = guestConsumeItem.v_call_clock_name.Split(',');
                            for (int i = 0; i < nonPointwork.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(nonPointwork[i]))
                                {
                                    status = new EmpServiceStatus();
                                    status.EmpNo = nonPointwork[i];
                                    status.EmpName = nonPointworkName[i];
                                    status.EmpStatus = guestConsumeItem.v_waiter_status;
                                    model.EmpServiceStatusList.Add(status);
                                    empName = empName + nonPointworkName[i] + "(点钟);";
                                }
                            }
                        }
                        //坐钟服务员
                        if (guestConsumeItem.v_select_clock_no != null && guestConsumeItem.v_select_clock_name != null)
                        {
                            string[] nonPointwork = guestConsumeItem.v_select_clock_no.Split(',');
                            string[] nonPointworkName = guestConsumeItem.v_select_clock_name.Split(',');
                            for (int i = 0; i < nonPointwork.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(nonPointwork[i]))
                                {
                                    status = new EmpServiceStatus();
                                    status.EmpNo = nonPointwork[i];
                                    status.EmpName = nonPointworkName[i];
                                    status.EmpStatus = guestConsumeItem.v_waiter_status;
                                    model.EmpServiceStatusList.Add(status);
                                    empName = empName + nonPointworkName[i] + "(坐钟);";
                                }
                            }
                        }
                        //追打服务员
                        if (guestConsumeItem.v_addbell_clock_no != null && guestConsumeItem.v_addbell_clock_name != null)
                        {
                            string[] nonPointwork = guestConsumeItem.v_addbell_clock_no.Split(',');
                            string[] nonPointworkName = guestConsumeItem.v_addbell_clock_name.Split(',');
                            for (int i = 0; i < nonPointwork.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(nonPointwork[i]))
                                {
                                    status = new EmpServiceStatus();
                                    status.EmpNo = nonPointwork[i];
                                    status.EmpName = nonPointworkName[i];
                                    status.EmpStatus = guestConsumeItem.v_waiter_status;
                                    model.EmpServiceStatusList.Add(status);
                                    empName = empName + nonPointworkName[i] + "(追打);";
                                }
                            }
                        }
                        // When staff were collected and a salesman exists, the result reads like
                        // "员工|N1(跟钟);|销售员S". When only staff exist, "员工|" is followed by the staff
                        // string alone.
                        if (!string.IsNullOrEmpty(empName))
                        {
                            if (!string.IsNullOrEmpty(guestConsumeItem.v_salesman_name))
                            {
                                empName = empName + "|销售员" + guestConsumeItem.v_salesman_name;
                            }
                            else
                            {
                                empName = empName.TrimEnd(',');
                            }
                            model.EmpServerSalesmanInfo = "员工|" + empName;
                        }
                        else if (!string.IsNullOrEmpty(guestConsumeItem.v_salesman_name))
                        {
                            model.EmpServerSalesmanInfo ="|销售员"+guestConsumeItem.v_salesman_name;
                        }
                        resultList.Add(model);
                    }
                }
                //小计
                TextBlock page_subItemMoney = page.FindName("page_subItemMoney") as TextBlock;
                if (page_subItemMoney != null)
                {
                    // Sums ItemTotalMoney over the rows built above. With no rows the sum is 0,
                    // giving "消费小计：0".
                    page_subItemMoney.Text = "消费小计：" + resultList.Sum(c => c.ItemTotalMoney).ToString();
                }

                //总计
                TextBlock page_totalMoney = page.FindName("page_totalMoney") as TextBlock;
                if (page_totalMoney != null)
                {
                    // Sums AllTotalMoney over the same rows.
                    page_totalMoney.Text = "总计：" + resultList.Sum(c => c.AllTotalMoney).ToString();
                }
                StackPanel page_totalTitle = page.FindName("page_totalTitle") as StackPanel;
                // The total title, total grid and pay grid are always hidden on this slip. This
                // title panel is used without a null check, so both templates must contain
                // page_totalTitle.
                page_totalTitle.Visibility = Visibility.Collapsed;

                Grid page_totalGrid = page.FindName("page_totalGrid") as Grid;
                if (page_totalGrid != null)
                {
                    page_totalGrid.Visibility = Visibility.Collapsed;
                }

                Grid page_payGrid = page.FindName("page_payGrid") as Grid;
                if (page_payGrid != null)
                {
                    page_payGrid.Visibility = Visibility.Collapsed;
                }

                Grid page_itemTitle = page.FindName("page_itemTitle") as Grid;

                ListBox page_itemList = page.FindName("page_itemList") as ListBox;

                // With no prestore items, the item header is hidden and the list gets no source.
                // Otherwise the list binds to the built rows.
                if (guestConsumeList == null || guestConsumeList.Count == 0)
                {
                    if (page_itemTitle != null)
                    {
                        page_itemTitle.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    //账单列表
                    if (page_itemList != null)
                    {
                        // The rows, with their prefixed item names and staff text, become the
                        // list's items.
                        page_itemList.ItemsSource = resultList;
                    }
                }

                //页脚信息
                WrapPanel page_tel = page.FindName("page_tel") as WrapPanel;
                WrapPanel page_address = page.FindName("page_address") as WrapPanel;
                // With no shop record, both footer panels are hidden. This also happens when the
                // template lacks page_shopName, because shopModel is then never loaded.
                if (shopModel == null)
                {
                    if (page_tel != null)
                    {
                        page_tel.Visibility = Visibility.Collapsed;
                    }

                    if (page_address != null)
                    {
                        page_address.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    //酒店地址
                    bool address_yesOrNo = true;
                    // With the flag set to true, only an empty address hides the panel.
                    // page_address is used in the else branch without a null check.
                    if (!string.IsNullOrEmpty(shopModel.v_shop_address) && address_yesOrNo)
                    {
                        TextBlock address = page.FindName("page_shopAddress") as TextBlock;
                        if (address != null)
                        {
                            address.Text = shopModel.v_shop_address;
                        }
                    }
                    else
                    {
                        page_address.Visibility = Visibility.Collapsed;
                    }
                    //电话
                    bool shopTel_yesOrNo = true;
                    // Same rule for the phone number: an empty value hides page_tel, which is also
                    // used without a null check.
                    if (!string.IsNullOrEmpty(shopModel.v_shop_telphone) && shopTel_yesOrNo)
                    {
                        TextBlock shopTel = page.FindName("page_telePhone") as TextBlock;
                        if (shopTel != null)
                        {
                            shopTel.Text = shopModel.v_shop_telphone;
                        }
                    }
                    else
                    {
                        page_tel.Visibility = Visibility.Collapsed;
                    }
                }
                // Runs after the shop checks, so a "是" here hides the phone panel even when a
                // phone number is set.
                if (FrontOfficeParameterSettingManager.Instance.GetParameterValueByKey(i_xf_print_tel,"") == "是")
                {
                    page_tel.Visibility = Visibility.Collapsed;
                }

                // Likewise, a "是" hides the address panel whatever the shop record holds.
                if (FrontOfficeParameterSettingManager.Instance.GetParameterValueByKey(i_xf_print_adress,"") == "是")
                {
                    page_address.Visibility = Visibility.Collapsed;
                }
                // A FixedPage must be wrapped in a PageContent before a FixedDocument can hold it.
                // IAddChild attaches it as that content.
                PageContent pageContent = new PageContent();

                ((System.Windows.Markup.IAddChild)pageContent).AddChild(page);

                // Appends the page to the caller's document, which PrintInvoices then paginates
                // and prints.
                fixedDoc.Pages.Add(pageContent);
                #endregion
            }
        }
    }
}
