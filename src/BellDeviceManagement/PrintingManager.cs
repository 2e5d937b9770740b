/*
 * Builds and queues service-clock slips for thermal receipt printers, 58 mm or 80 mm wide.
 * ClockTelegraphPrint wraps a room's prestore item and posts SendClockTelegraphPrint to the UI
 * dispatcher. That method resolves the area and the printer set up for this machine's store,
 * chooses the paper width and builds a job name. QueuePrintDeal then posts Load_Report_Clock,
 * which fills a XAML FixedPage template through SetContent2Clock and posts one print call per
 * copy. Each stage is a separate Background dispatcher operation, so callers return before
 * anything prints. Load_Report and SetContent2Report build a slip from a template alone, without
 * item data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Documents;
using ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement;
using System.Printing;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Markup;
using TZXMCBussinessLibrary.Models.Model;
using ZenrarenDatabaseEntityFunction;
using System.Diagnostics;

namespace NordaLio.BellDeviceManagement
{
    /// <summary>
    /// 打印机管理
    /// </summary>
    public partial class PrintingManager
    {
        #region  时钟预报参数
        /// <summary>
        /// Front-desk keys passed to the front-office parameter lookup in SetContent2Clock; a
        /// stored value of "1" for the operator, room or wristband key collapses that row on the
        /// slip. As public statics they are shared by every caller in the process.
        /// </summary>
        public static string i_xf_print_billNo; //前台单据号
        public static string i_xf_print_roomNo; //前台房间号
        public static string i_xf_print_handNo; //前台手牌号
        public static string i_xf_print_operator;//前台操作人
        public static string i_xf_print_time; //前台时间
        public static string i_xf_print_remarks;//前台备注
        public static string i_xf_print_tel;//前台咨询电话
        public static string i_xf_print_adress;//前台地址

        /// <summary>
        /// Public static key set for staff forecast slips, built like the front-desk set and shared
        /// process-wide.
        /// </summary>
        public static string i_emp_print_billNo; //员工预报单据号
        public static string i_emp_print_roomNo; //员工预报房间号
        public static string i_emp_print_handNo; //员工预报手牌号
        public static string i_emp_print_operator; //员工预报操作人
        public static string i_emp_print_time; //员工预报时间
        public static string i_emp_print_tel;//员工预报咨询电话
        public static string i_emp_print_adress;//员工预报地址


        /// <summary>
        /// Public static key set for staff start-of-service slips, shared process-wide like the two
        /// sets above.
        /// </summary>
        public static string i_emp_work_billNo; //员工上钟单号
        public static string i_emp_work_roomNo; //员工上钟-房间号
        public static string i_emp_work_handNo; //员工上钟-手牌号
        public static string i_emp_work_empName; //员工上钟-员工号姓名
        public static string i_emp_work_shopTel; //员工上钟-门店电话
        public static string i_emp_work_shopAddress; //员工上钟-门店地址
        #endregion

        /// <summary>
        /// The serve state of the staff member on the last change-staff slip; FillReportPage
        /// reads it for the rotation tier text.
        /// </summary>
        private static int printServeState;

        /// <summary>
        /// 报钟联模板（58mm / 80mm）
        /// </summary>
        private static string pathBellReport58 = "BellDeviceManagement/PrintingTemplate/BellReport58.xaml";
        /// <summary>
        /// Both templates load through Application.LoadComponent with relative URIs, so they must
        /// be compiled into the application as XAML resources at these paths.
        /// </summary>
        private static string pathBellReport80 = "BellDeviceManagement/PrintingTemplate/BellReport80.xaml";


        /// <summary>
        /// 时钟预报
        /// </summary>
        /// <param name="roomModel"></param>
        public static void ClockTelegraphPrint(base_room_Info roomModel)
        {

            // Posted at Background priority, so the caller returns at once and the work runs later
            // on the UI thread, which the WPF print objects below need.
            System.Windows.Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, (System.Action)(() =>
            {

                #region  执行打印

                try
                {
                    // 前台通知打印
                    string errorMsg = "";
                    // The send method takes a list, so the room's single prestore item is wrapped
                    // in a one-element list.
                    var prestoreModelList = new List<bill_prestore_item>();
                    prestoreModelList.Add(roomModel.Prestore_Item);
                    // An empty employee status is passed. The message comes back through errorMsg,
                    // and every return path of the send method sets it to a non-empty text,
                    // including success.
                    SendClockTelegraphPrint(prestoreModelList, "", roomModel, out errorMsg);
                    if (string.IsNullOrEmpty(errorMsg))
                    {
                        errorMsg = "打印前台通知失败: " + errorMsg;
                        Debug.WriteLine("打印错误：" + errorMsg);
                    }

                }
                catch (Exception ex)
                {
                    // This catch covers only the lookup and queuing done in this operation.
                    // Template loading and printing run in later dispatcher operations, so their
                    // exceptions are not caught here.
                    ZENRARENCommonFunction.Common.LogHelper.HandlerException(ex);
                    Debug.WriteLine("打印错误：" + ex.Message);
                }
                #endregion


            }));
        }


        #region  打印报钟联

        /// <summary>
        /// 加载报钟联打印
        /// </summary>
        /// <param name="printName"></param>
        /// <param name="printCount"></param>
        /// <param name="printPage">类型  58报钟联  80报钟联</param> 
        private static void Load_Report(object printName, int printCount, EPrintType printPage)
        {
            // The DocumentViewer only hosts the document so that its paginator can be handed to
            // the print callback.
            FixedDocument doc = new FixedDocument();
            DocumentViewer docViewer = new DocumentViewer();
            System.Windows.Controls.PrintDialog printDialog = new System.Windows.Controls.PrintDialog();
            // Any value other than Report_58 gets the 80 mm layout. 302.36 units is 80 mm at 96
            // units per inch (80 / 25.4 × 96), and 219.21 is 58 mm. The height of 5000 gives one
            // tall page for roll paper.
            if (printPage != EPrintType.Report_58)
            {
                doc.DocumentPaginator.PageSize = new Size(302.3622047244095, 5000d);
                docViewer.Width = 302.3622047244095;
                docViewer.Height = 5000d;
                // Unlike Load_Report_Clock, this also sets the media size on the queue's default
                // print ticket.
                printDialog.PrintQueue.DefaultPrintTicket.PageMediaSize = new PageMediaSize(302.3622047244095, 5000d);
            }
            else
            {
                doc.DocumentPaginator.PageSize = new Size(219.21259842519686, 5000d);
                docViewer.Width = 219.21259842519686;
                docViewer.Height = 5000d;
                printDialog.PrintQueue.DefaultPrintTicket.PageMediaSize = new PageMediaSize(219.21259842519686, 5000d);
            }
            // Adds the template page to doc. If the template fails to load as a FixedPage, the
            // document stays empty and is still queued for printing.
            SetContent2Report(printName, ref doc, printPage);//设置内容
            docViewer.Document = doc;

            // Each copy is a separate Background operation sharing the same dialog and paginator.
            // They run in the order posted, and a count of 0 or less queues nothing.
            for (int i = 0; i < printCount; i++)
            {
                System.Windows.Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background,
                    new PrintStart(PrintDocumentByDevice), printDialog,
                    ((IDocumentPaginatorSource)docViewer.Document).DocumentPaginator, printName, "BellReport");
            }
        }


        //设置报钟联内容
        private static void SetContent2Report(object printName, ref FixedDocument printDoc, EPrintType printEnumType)
        {
            // The 58 mm template is the default. Only Report_80 switches to the 80 mm one, so any
            // other value prints the narrow layout.
            Uri uri = new Uri(pathBellReport58, UriKind.Relative);
            if (printEnumType == EPrintType.Report_80)
            {
                uri = new Uri(pathBellReport80, UriKind.Relative);
            }
            FixedPage fixdPage = Application.LoadComponent(uri) as FixedPage;
            if (fixdPage != null)
            {
                // The margin comes from GetThickness for the given printer name, which lets each
                // printer have its own offset.
                fixdPage.Margin = GetThickness(printName);

                // FixedDocument.Pages holds PageContent objects, so the FixedPage is wrapped
                // through IAddChild before it is added.
                PageContent page = new PageContent();
                ((IAddChild)page).AddChild(fixdPage);
                printDoc.Pages.Add(page);

            }

        }



        #endregion

        /// <summary>
        /// 发送报钟联打印
        /// </summary>
        /// <param name="prestoreItemModelList"></param>
        /// <param name="empStatus"></param>
        /// <param name="roomModel"></param>
        /// <param name="error"></param>
        public static void SendClockTelegraphPrint(List<bill_prestore_item> prestoreItemModelList, string empStatus, base_room_Info roomModel, out string error)
        {
            // Starts empty. Each exit below overwrites it with a message: the reason for stopping,
            // or the printer and job name once printing is queued.
            error = "";
            int regionPk = 0;
            // Nothing is printed for a null or empty list. The first item is used as the source of
            // the region and the bill number.
            if (prestoreItemModelList == null || prestoreItemModelList.Count == 0)
            {
                error = "报钟项目为空";
                return;
            }
            // GetRoomRegionPk takes the room model by ref and may replace it. A result of 0 is
            // treated as an invalid wristband and stops printing.
            regionPk = GetRoomRegionPk(prestoreItemModelList.FirstOrDefault(), ref roomModel);
            if (regionPk == 0)
            {
                error = "手牌号无效";
                return;
            }

            #region 得到手牌打印机地址信息

            // 从本地门店配置库得到指定门店的打印机信息
            string macAddress = ZENRARENCommonFunction.Common.GetSystemInfo.GetMacAddress();
            // The store number is found from this machine's MAC address, so the same area can map
            // to different printers on different store machines.
            string good_store_no = ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.ClientSiteManager.Instance.getSiteNoByMac(macAddress);
            // The printer is looked up by area, the store number of this machine's MAC address and
            // the Clock device use. A null result means no printer is set up for that area in this
            // store.
            base_hand_type_parameter printer_model = HandManager.Instance.GetMACHandTypeParameterModel(regionPk, good_store_no, (int)EDeviceUse.Clock);

            // The store number and area go into the message so the missing setting can be found.
            if (printer_model == null)
            {
                error = "门店[" + good_store_no + "]未设置报钟打印机，手牌号：" + regionPk.ToString();
                return;
            }
            // 如果是打印机类型配置不是打印机 则结束
            if (printer_model.i_printer_type != 1)
            {
                error = "手牌类型设置的不是打印机";
                return;
            }
            // The name is the queue the slip is sent to and also the key for its margin.
            if (string.IsNullOrEmpty(printer_model.v_printer_name))
            {
                error = "打印机名称为空";
                return;
            }
            if (string.IsNullOrEmpty(printer_model.v_printer_name))
            {
                error = "未设置打印机名称";
                return;
            }

            #endregion

            // The configured page choice is compared with Report_80's integer value. Any other
            // stored value, including an unset one, gives the 58 mm slip.
            EPrintType printType;
            string billsno;
            printType = EPrintType.Report_58; //58mm报钟联
            if (printer_model.i_printer_selsect_page == ((int)EPrintType.Report_80))
            {
                printType = EPrintType.Report_80; //80报钟联
            }
            // Builds the job name as "BZ_" + the first item's bill number + "_" + a timestamp of
            // now. For example, bill "A1001" gives "BZ_A1001_<timestamp>", so repeat prints of one
            // bill get distinct names. The same text becomes the slip's bill number and each staff
            // entry's status.
            billsno = "BZ_" + prestoreItemModelList.FirstOrDefault().v_bills_no + "_" + ZENRARENCommonFunction.Common.TimeStampHelper.CurrentTimeStamp(DateTime.Now, true).ToString();
            // A copy count must be set. A value of 0 passes this check but queues no print.
            if (!printer_model.i_printer_amount.HasValue)
            {
                error = "未设置打印份数";
                return;
            }
            // Printing is only queued at this point, so the message set below reports a send, not
            // a finished print.
            QueuePrintDeal(printer_model.v_printer_name, printer_model.i_printer_amount.Value, printType, prestoreItemModelList, empStatus, billsno);
            error = "已发送打印：" + printer_model.v_printer_name + "，单号：" + billsno;
        }

        /// <summary>
        /// 队列打印处理
        /// </summary>
        /// <param name="printName"></param>
        /// <param name="printCount"></param>
        /// <param name="printType"></param>
        /// <param name="moreList"></param>
        /// <param name="statusObj"></param>
        /// <param name="billsnoObj"></param>
        private static void QueuePrintDeal(object printName, int printCount, EPrintType printType, List<bill_prestore_item> moreList, object statusObj, object billsnoObj)
        {
            // The object arguments are cast back before posting. A non-string value throws
            // InvalidCastException here, before anything is queued.
            string printerName = (string)printName;
            string status = (string)statusObj;
            string billsno = (string)billsnoObj;
            // Posting again defers template loading and filling to a later dispatcher pass, after
            // the send method has returned its message.
            System.Windows.Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, (System.Action)(() =>
            {
                Load_Report_Clock(printerName, printType, moreList, status, billsno, printCount);
            }));
        }

        /// <summary>
        /// 加载报钟联并打印
        /// </summary>
        /// <param name="printName">打印机名称</param>
        /// <param name="printType">类型  58报钟联  80报钟联</param>
        /// <param name="moreList">报钟项目</param>
        /// <param name="status">员工状态</param>
        /// <param name="billsno">单据号，作为打印任务名称</param>
        /// <param name="printCount">打印份数</param>
        private static void Load_Report_Clock(string printName, EPrintType printType, List<bill_prestore_item> moreList, string status, string billsno, int printCount)
        {
            // No DocumentViewer is used here; the document's own paginator goes to the print
            // callback.
            FixedDocument doc = new FixedDocument();
            System.Windows.Controls.PrintDialog printDialog = new System.Windows.Controls.PrintDialog();
            // Only Report_80 gets the 80 mm width (302.36 units); every other type gets 58 mm
            // (219.21). Only the page size is set, not the print ticket's media size.
            if (printType == EPrintType.Report_80)
            {
                doc.DocumentPaginator.PageSize = new Size(302.3622047244095, 5000d);
            }
            else
            {
                doc.DocumentPaginator.PageSize = new Size(219.21259842519686, 5000d);
            }
            // Fills the template with the item data and adds it as the document's only page.
            SetContent2Clock(printName, ref doc, printType, moreList, billsno);//设置内容

            // Each copy is a separate Background operation. All copies share the same dialog and
            // paginator, and the job name is the bill number.
            for (int i = 0; i < printCount; i++)
            {
                System.Windows.Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background,
                    new PrintStart(PrintDocumentByDevice), printDialog, doc.DocumentPaginator, printName, billsno);
            }
        }


        /// <summary>
        /// 加载打印文档流--时钟报钟联
        /// </summary>
        /// <param name="printName"></param>
        /// <param name="printDoc"></param>
        /// <param name="printEnumType"></param>
        /// <param name="moreList"></param>
        /// <param name="BillsnoModel"></param>
        private static void SetContent2Clock(object printName, ref FixedDocument printDoc, EPrintType printEnumType, List<bill_prestore_item> moreList, object BillsnoModel)
        {
            // Chooses the template the same way as Load_Report_Clock sizes the page, so width and
            // layout match for each type.
            Uri uri = new Uri(pathBellReport58, UriKind.Relative);
            if (printEnumType == EPrintType.Report_80)
            {
                uri = new Uri(pathBellReport80, UriKind.Relative);
            }
            FixedPage fixdPage = Application.LoadComponent(uri) as FixedPage;
            if (fixdPage != null)
            {
                // Per-printer margin from GetThickness, applied before the page is added.
                fixdPage.Margin = GetThickness(printName);

                //消费数据 
                TextBlock textBlockCashierName = fixdPage.FindName("textBlock_OperateName") as TextBlock; // 操作人
                // Operator, room and wristband numbers come from the first item only; later items
                // add rows to the item list.
                if (textBlockCashierName != null)
                {
                    textBlockCashierName.Text = moreList[0].v_operator_name;
                }

                // Each header row is hidden when its front-office parameter equals "1". The key is
                // the static field's current value, and an empty default means a missing setting
                // leaves the row visible.
                if (ZenrarenDatabaseEntityFunction.BLL.FrontSettingManagement.FrontOfficeParameterSettingManager.Instance.GetParameterValueByKey(i_xf_print_operator, "") == "1")
                {
                    var wrap = fixdPage.FindName("warp_OperatorName") as WrapPanel; // 操作人
                    if (wrap != null)
                    {
                        wrap.Visibility = System.Windows.Visibility.Collapsed;
                    }

                }


                TextBlock textBlock_RoomNo = fixdPage.FindName("textBlock_RoomNo") as TextBlock; //房间号-修改
                if (textBlock_RoomNo != null)
                {
                    textBlock_RoomNo.Text = moreList[0].v_room_no;
                }
                //是否显示房间
                if (ZenrarenDatabaseEntityFunction.BLL.FrontSettingManagement.FrontOfficeParameterSettingManager.Instance.GetParameterValueByKey(i_xf_print_roomNo, "") == "1")
                {
                    var wrap = fixdPage.FindName("warp_RoomNo") as WrapPanel; //房间号
                    if (wrap != null)
                    {
                        wrap.Visibility = System.Windows.Visibility.Collapsed;
                    }

                }

                TextBlock textBlock_HandNo = fixdPage.FindName("textBlock_HandNo") as TextBlock; // 手牌号
                if (textBlock_HandNo != null)
                {
                    textBlock_HandNo.Text = moreList[0].v_sp_no;
                }
                //是否显示手牌
                if (ZenrarenDatabaseEntityFunction.BLL.FrontSettingManagement.FrontOfficeParameterSettingManager.Instance.GetParameterValueByKey(i_xf_print_handNo, "") == "1")
                {
                    var wrap = fixdPage.FindName("warp_HandNo") as WrapPanel; //手牌号
                    if (wrap != null)
                    {
                        wrap.Visibility = System.Windows.Visibility.Collapsed;
                    }

                }

                TextBlock textBlock_DateTime = fixdPage.FindName("textBlock_DateTime") as TextBlock; //时间-修改
                if (textBlock_DateTime != null)
                {
                    // Fixed 24-hour format for the header time. The remark below uses the current
                    // culture's default format, so the two times can look different.
                    textBlock_DateTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }

                TextBlock textBlock_BillNo = fixdPage.FindName("textBlock_BillNo") as TextBlock; //单据号单号
                if (textBlock_BillNo != null)
                {
                    // The bill number is the job name built by the send method, not the item's own
                    // bill number.
                    textBlock_BillNo.Text = (string)BillsnoModel;
                }

                TextBlock textBlock_Remark = fixdPage.FindName("textBlock_Remark") as TextBlock; //备注
                if (textBlock_Remark != null)
                {
                    textBlock_Remark.Text = string.Concat("打印时间：", DateTime.Now.ToString());
                }

                //消费项目
                List<BillsReceiptItemModel> moreModelList = new List<BillsReceiptItemModel>();
                string guestName = "";
                // Each source item becomes one list row. Staff entries and guest names are
                // collected for each item, while guestName keeps only the last staff number seen
                // across all items.
                if (moreList != null && moreList.Count > 0)
                {
                    foreach (var sourceItem in moreList)
                    {
                        // The slip works on a copy, so the prefixes below never reach the
                        // caller's item and repeated prints of it get one prefix each.
                        var item_Prestore = Newtonsoft.Json.JsonConvert.DeserializeObject<bill_prestore_item>(Newtonsoft.Json.JsonConvert.SerializeObject(sourceItem));
                        BillsReceiptItemModel dataModel = new BillsReceiptItemModel();
                        // 是钟类时要加一下对应的标识
                        if (item_Prestore.i_status == (int)ZenrarenDatabaseEntityFunction.BaseSettingDataOption.EBusinessItemType.ZENRARENZhongClassItemType)
                        {
                            item_Prestore.v_item_name = "客证" + item_Prestore.v_item_name;
                        }
                        if (item_Prestore.i_status == (int)ZenrarenDatabaseEntityFunction.BaseSettingDataOption.EBusinessItemType.ZENRARENMerchItemType)
                        {
                            item_Prestore.v_item_name = "商品" + item_Prestore.v_item_name;
                        }
                        dataModel.PrestoreItem = item_Prestore;
                        dataModel.GuestNames = "";
                        //员工服务状态需要解析
                        dataModel.EmpServiceStatusList = new List<EmpServiceStatus>();
                        EmpServiceStatus empStatusModel = null;

                        // Number and name lists are split on commas and paired by position. Empty
                        // numbers are skipped, so "101,,103" yields two entries, for 101 and 103.
                        if (item_Prestore.v_no_specify_guest_no != null && item_Prestore.v_no_specify_guest_name != null)
                        {
                            string[] el_no = item_Prestore.v_no_specify_guest_no.Split(',');
                            string[] el_Name = item_Prestore.v_no_specify_guest_name.Split(',');
                            for (int i = 0; i < el_no.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(el_no[i]))
                                {
                                    empStatusModel = new EmpServiceStatus();
                                    guestName = el_no[i];
                                    empStatusModel.EmpNo = el_no[i];
                                    empStatusModel.EmpName = el_Name[i];
                                    // The status shown for each staff entry is the bill number
                                    // string passed in, not an employee state.
                                    empStatusModel.EmpStatus = (string)BillsnoModel;
                                    dataModel.EmpServiceStatusList.Add(empStatusModel);
                                }
                            }
                        }

                        // Specified staff are handled in the same way, and every entry also gets
                        // the bill number as its status.
                        if (item_Prestore.v_specify_guest_no != null && item_Prestore.v_specify_guest_name != null)
                        {
                            string[] ns_no = item_Prestore.v_specify_guest_no.Split(',');
                            string[] ns_Name = item_Prestore.v_specify_guest_name.Split(',');
                            for (int i = 0; i < ns_no.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(ns_no[i]))
                                {
                                    empStatusModel = new EmpServiceStatus();
                                    guestName = ns_no[i];
                                    empStatusModel.EmpNo = ns_no[i];
                                    empStatusModel.EmpName = ns_Name[i];
                                    empStatusModel.EmpStatus = (string)BillsnoModel;
                                    dataModel.EmpServiceStatusList.Add(empStatusModel);
                                }
                            }
                        }
                        // Overtime staff follow the same pairing by position and the same skipping
                        // of empty numbers.
                        if (item_Prestore.v_overtime_no != null && item_Prestore.v_overtime_name != null)
                        {
                            string[] os_no = item_Prestore.v_overtime_no.Split(',');
                            string[] os_Name = item_Prestore.v_overtime_name.Split(',');
                            for (int i = 0; i < os_no.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(os_no[i]))
                                {
                                    empStatusModel = new EmpServiceStatus();
                                    guestName = os_no[i];
                                    empStatusModel.EmpNo = os_no[i];
                                    empStatusModel.EmpName = os_Name[i];
                                    empStatusModel.EmpStatus = (string)BillsnoModel;
                                    dataModel.EmpServiceStatusList.Add(empStatusModel);
                                }
                            }
                        }



                        // Call-clock staff are parsed the same way and added after the overtime
                        // entries.
                        if (item_Prestore.v_call_clock_no != null && item_Prestore.v_call_clock_name != null)
                        {
                            string[] cs_no = item_Prestore.v_call_clock_no.Split(',');
                            string[] cs_Name = item_Prestore.v_call_clock_name.Split(',');
                            for (int i = 0; i < cs_no.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(cs_no[i]))
                                {
                                    empStatusModel = new EmpServiceStatus();
                                    guestName = cs_no[i];
                                    empStatusModel.EmpNo = cs_no[i];
                                    empStatusModel.EmpName = cs_Name[i];
                                    empStatusModel.EmpStatus = (string)BillsnoModel;
                                    dataModel.EmpServiceStatusList.Add(empStatusModel);
                                }
                            }
                        }



                        // Selected-clock staff come next in the order and can replace the
                        // remembered staff number.
                        if (item_Prestore.v_select_clock_no != null && item_Prestore.v_select_clock_name != null)
                        {
                            string[] ss_no = item_Prestore.v_select_clock_no.Split(',');
                            string[] ss_Name = item_Prestore.v_select_clock_name.Split(',');
                            for (int i = 0; i < ss_no.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(ss_no[i]))
                                {
                                    empStatusModel = new EmpServiceStatus();
                                    guestName = ss_no[i];
                                    empStatusModel.EmpNo = ss_no[i];
                                    empStatusModel.EmpName = ss_Name[i];
                                    empStatusModel.EmpStatus = (string)BillsnoModel;
                                    dataModel.EmpServiceStatusList.Add(empStatusModel);
                                }
                            }
                        }


                        // This check tests the name before the number. The result is the same as
                        // in the other categories, since both must be non-null.
                        if (item_Prestore.v_addbell_clock_name != null && item_Prestore.v_addbell_clock_no != null)
                        {
                            string[] ds_no = item_Prestore.v_addbell_clock_no.Split(',');
                            string[] ds_Name = item_Prestore.v_addbell_clock_name.Split(',');
                            for (int i = 0; i < ds_no.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(ds_no[i]))
                                {
                                    empStatusModel = new EmpServiceStatus();
                                    guestName = ds_no[i];
                                    empStatusModel.EmpNo = ds_no[i];
                                    empStatusModel.EmpName = ds_Name[i];
                                    empStatusModel.EmpStatus = (string)BillsnoModel;
                                    dataModel.EmpServiceStatusList.Add(empStatusModel);
                                }
                            }
                        }



                        // The raw comma lists are joined in category order with no separator. For
                        // example, specified "A,B" followed by overtime "C" gives "A,BC".
                        if (item_Prestore.v_no_specify_guest_name != null && item_Prestore.v_no_specify_guest_name.Length > 0)
                        {
                            dataModel.GuestNames += item_Prestore.v_no_specify_guest_name;
                        }
                        if (item_Prestore.v_specify_guest_name != null && item_Prestore.v_specify_guest_name.Length > 0)
                        {
                            dataModel.GuestNames += item_Prestore.v_specify_guest_name;
                        }
                        if (item_Prestore.v_overtime_name != null && item_Prestore.v_overtime_name.Length > 0)
                        {
                            dataModel.GuestNames += item_Prestore.v_overtime_name;
                        }
                        if (item_Prestore.v_call_clock_name != null && item_Prestore.v_call_clock_name.Length > 0)
                        {
                            dataModel.GuestNames += item_Prestore.v_call_clock_name;
                        }
                        if (item_Prestore.v_select_clock_name != null && item_Prestore.v_select_clock_name.Length > 0)
                        {
                            dataModel.GuestNames += item_Prestore.v_select_clock_name;
                        }
                        if (item_Prestore.v_addbell_clock_name != null && item_Prestore.v_addbell_clock_name.Length > 0)
                        {
                            dataModel.GuestNames += item_Prestore.v_addbell_clock_name;
                        }
                        moreModelList.Add(dataModel);
                    }
                }
                TextBlock textBlock_EmpNO = fixdPage.FindName("textBlock_EmpNO") as TextBlock; //员工工号
                if (textBlock_EmpNO != null)
                {
                    // Combines the last staff number from the loop with the first item's joined
                    // guest names.
                    textBlock_EmpNO.Text = "员工工号: " + guestName + "  客人: " + moreModelList[0].GuestNames;
                }

                // 消费项目
                ListBox listBox_XfItem = fixdPage.FindName("listBox_XfItem") as ListBox;
                if (listBox_XfItem != null)
                {
                    // The template's ListBox item layout decides how each BillsReceiptItemModel
                    // row is shown. The prefixed item names only exist in these copies.
                    listBox_XfItem.ItemsSource = moreModelList;
                }



                // The filled page is wrapped and added as the document's only page; printing
                // happens later in the per-copy callbacks.
                PageContent page = new PageContent();
                ((IAddChild)page).AddChild(fixdPage);
                printDoc.Pages.Add(page);

            }

        }


    }
}
