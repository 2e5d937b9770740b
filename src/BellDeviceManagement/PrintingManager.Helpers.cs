using System;
using System.Linq;
using System.Printing;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Threading;
using ZENRARENCommonFunction.Common;
using ZenrarenDatabaseEntityFunction;
using ZenrarenDatabaseEntityFunction.BLL;
using ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement;
using ZenrarenDatabaseEntityFunction.BLL.BillsManagement;
using ZenrarenDatabaseEntityFunction.BLL.FrontSettingManagement;
using ZenrarenDatabaseEntityFunction.BLL.SystemManagement;
using TZXMCBussinessLibrary.Models.Model;

namespace NordaLio.BellDeviceManagement
{
    public partial class PrintingManager
    {
        #region 获取房间及区域编号的方法
        /// <summary>
        /// 根据房间、客单或手牌获取区域编号
        /// </summary>
        /// <param name="e">预存项目</param>
        /// <param name="o">房间信息</param>
        /// <returns>区域编号</returns>
        private static int GetRoomRegionPk(object e, ref base_room_Info o)
        {
            // Text is appended at each lookup step to trace which route set the area. A result of
            // 0 means neither a wristband nor a room gave one.
            string message = "";
            base_hand_info handInfo = null;
            int regionPk = 0;

            // A room that already carries a service area settles the answer at once. The caller's
            // room is left as passed, and this is the only path that writes the trace message.
            if (o != null && o.i_czqy_pk.HasValue)
            {
                message = (string)ConcatArray(new string[]
                {
                    message,
                    (string)GetString(21980),
                    (string)GetRoomName(o),
                    (string)GetString(22012),
                    o.i_czqy_pk.ToString()
                });
                regionPk = o.i_czqy_pk.Value;
                WriteMessage(message);
                return regionPk;
            }

            // The bill order is found by the prepaid item's bill number. If none is found, both
            // the wristband and the room stay as passed. The result is then 0, because a room
            // without an area skips the final room check.
            message = (string)ConcatFour(message, GetString(22026), GetPrestoreBillsNo(e), GetString(22046));
            bill_order_data billOrder = (bill_order_data)GetBillOrderDataModel(GetBillsManager(), GetPrestoreBillsNo(e));
            if (billOrder != null)
            {
                message = (string)ConcatFour(message, GetString(22062), GetPrestoreBillsNo(e), GetString(22080));
                // A wristband is first looked up by the order's own number. When this finds one,
                // the room-number lookup below is skipped.
                handInfo = (base_hand_info)GetBillNoHandModel(GetHandManager(), GetOrderNo(billOrder));
                if (handInfo != null)
                {
                    message = (string)ConcatTwo(message, GetString(22122));
                    int? roomPk = billOrder.i_room_pk;
                    // The room is replaced only when the order has a positive room key or a
                    // non-empty room text. Because the room is a ref parameter, the caller sees
                    // the new room, including null if that lookup finds nothing.
                    if ((roomPk.HasValue && roomPk.Value > 0) || !IsNullOrEmptyString(GetOrderRoomNo(billOrder)))
                    {
                        message = (string)ConcatThree(message, GetString(22146), GetOrderRoomNo(billOrder));
                        o = (base_room_Info)GetRoomByNo(GetRoomInfoManager(), GetOrderRoomNo(billOrder));
                    }
                }
                else
                {
                    // With no wristband found by order number, the room is looked up by the
                    // prepaid bill number instead. The result overwrites the caller's room even
                    // when it is null.
                    o = (base_room_Info)GetRoomByDDNo(GetRoomInfoManager(), GetPrestoreBillsNo(e));
                    if (o != null)
                    {
                        message = (string)ConcatTwo(message, GetString(22176));
                    }
                    else
                    {
                        // The wristband on the order is tried only when its key is positive or its
                        // number text is non-empty.
                        int? handPk = billOrder.i_hand_pk;
                        if ((handPk.HasValue && handPk.Value > 0) || !IsNullOrEmptyString(GetOrderHandNo(billOrder)))
                        {
                            message = (string)ConcatTwo(message, GetString(22200));
                            // The key lookup runs first; the wristband number is the fallback when
                            // the key is absent or finds nothing.
                            if (handPk.HasValue)
                            {
                                handInfo = (base_hand_info)GetHandModel(GetHandManager(), handPk.Value);
                            }
                            if (handInfo == null)
                            {
                                handInfo = (base_hand_info)GetHandModelByNo(GetHandManager(), GetOrderHandNo(billOrder));
                            }
                        }

                        // The order's room is tried only after the bill-number room lookup came
                        // back null.
                        int? roomPk = billOrder.i_room_pk;
                        if ((roomPk.HasValue && roomPk.Value > 0) || !IsNullOrEmptyString(GetOrderRoomNo(billOrder)))
                        {
                            message = (string)ConcatTwo(message, GetString(22224));
                            o = (base_room_Info)GetRoomByNo(GetRoomInfoManager(), GetOrderRoomNo(billOrder));
                        }
                    }
                }
            }

            // The wristband's area is taken first so that a room area, checked next, can override
            // it. For example, wristband area 3 and room area 5 return 5; wristband area 3 and no
            // room area return 3.
            if (handInfo != null)
            {
                regionPk = GetHandRoomAreaPk(handInfo);
                message = (string)ConcatThree(message, GetString(22248), regionPk.ToString());
            }

            // The room area wins whenever the room resolved above has one.
            if (o != null && o.i_czqy_pk.HasValue)
            {
                regionPk = o.i_czqy_pk.Value;
                message = (string)ConcatThree(message, GetString(22272), regionPk.ToString());
            }

            return regionPk;
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public PrintingManager()
        {
        }
        #endregion

        #region 静态构造函数
        /// <summary>
        /// 静态构造函数
        /// </summary>
        static PrintingManager()
        {
            // Runs once per application domain, before the first use of the type. It fills the
            // print label strings shared by all instances, so changing one affects every printout.
            i_xf_print_billNo = (string)GetString(22296);
            i_xf_print_roomNo = (string)GetString(22334);
            i_xf_print_handNo = (string)GetString(22372);
            i_xf_print_operator = (string)GetString(22410);
            i_xf_print_time = (string)GetString(22452);
            i_xf_print_remarks = (string)GetString(22486);
            i_xf_print_tel = (string)GetString(22526);
            i_xf_print_adress = (string)GetString(22558);
            i_emp_print_billNo = (string)GetString(22596);
            i_emp_print_roomNo = (string)GetString(22636);
            i_emp_print_handNo = (string)GetString(22676);
            i_emp_print_operator = (string)GetString(22716);
            i_emp_print_time = (string)GetString(22760);
            i_emp_print_tel = (string)GetString(22796);
            i_emp_print_adress = (string)GetString(22830);
            i_emp_work_billNo = (string)GetString(22870);
            i_emp_work_roomNo = (string)GetString(22908);
            i_emp_work_handNo = (string)GetString(22946);
            i_emp_work_empName = (string)GetString(22984);
            i_emp_work_shopTel = (string)GetString(23024);
            i_emp_work_shopAddress = (string)GetString(23064);
            // This runs after all label strings are set.
            printJobCount = 1;
        }
        #endregion

        #region 辅助方法
        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentApplication()
        {
            return Application.Current;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDispatcher(object e)
        {
            // Throws if the object is not a DispatcherObject.
            return ((DispatcherObject)e).Dispatcher;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginInvokeWithPriority(object e, DispatcherPriority o, object s)
        {
            // Queues the delegate and returns at once with its operation handle; it does not wait
            // for the delegate to run.
            return ((Dispatcher)e).BeginInvoke(o, (Delegate)s);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFixedDocumentPaginator(object e)
        {
            // The paginator returned here is the one whose PageSize the sizing helper sets. Set it
            // before printing so pages lay out at that size.
            return ((FixedDocument)e).DocumentPaginator;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageSize(object e, Size o)
        {
            ((DocumentPaginator)e).PageSize = o;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWidth(object e, double o)
        {
            ((FrameworkElement)e).Width = o;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeight(object e, double o)
        {
            ((FrameworkElement)e).Height = o;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrintTicket(object e)
        {
            return ((PrintDialog)e).PrintTicket;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageMediaSize(object e, object o)
        {
            ((PrintTicket)e).PageMediaSize = (PageMediaSize)o;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetViewerDocument(object e, object o)
        {
            ((DocumentViewerBase)e).Document = (IDocumentPaginatorSource)o;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetViewerDocument(object e)
        {
            return ((DocumentViewerBase)e).Document;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentPaginator(object e)
        {
            return ((IDocumentPaginatorSource)e).DocumentPaginator;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetString(int e)
        {
            // Every label and trace string in this class comes from this lookup by integer key.
            return ynFk3YOgVNQVLvKWGG.Q2HjVaGXd5OFsvPWHl.oEwi09GOIx(e);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginInvokeWithPriorityAndArgs(object e, DispatcherPriority o, object s, object @as, object bs)
        {
            // The single argument and the array are both passed to the delegate. The delegate's
            // parameters must match them, or it fails when the dispatcher invokes it.
            return ((Dispatcher)e).BeginInvoke(o, (Delegate)s, @as, (object[])bs);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadComponent(object e)
        {
            // The URI is resolved against the application's resources; a missing component throws.
            return Application.LoadComponent((Uri)e);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Thickness GetThickness(object e)
        {
            return TakeTopSpacePrintex();
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMargin(object e, Thickness o)
        {
            ((FrameworkElement)e).Margin = o;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddChild(object e, object o)
        {
            ((IAddChild)e).AddChild(o);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPages(object e)
        {
            return ((FixedDocument)e).Pages;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddPageContent(object e, object o)
        {
            // Returns the index at which the page was added.
            return ((PageContentCollection)e).Add((PageContent)o);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMacAddress()
        {
            return GetSystemInfo.GetMacAddress();
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClientSiteManager()
        {
            return ClientSiteManager.Instance;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSiteNoByMac(object e, object o)
        {
            // The site is found from this machine's MAC address, so each terminal maps to its own
            // site.
            return ((ClientSiteManager)e).getSiteNoByMac((string)o);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandManager()
        {
            return HandManager.Instance;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandTypeParameterModel(object e, int o, object s, int @as)
        {
            // The printer lookup for a wristband type also depends on this machine's settings.
            return ((HandManager)e).GetMACHandTypeParameterModel(o, (string)s, @as);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object e, object o, object s, object @as)
        {
            // Null arguments are concatenated as empty strings. Each argument must be a string or
            // null, or the cast throws.
            return string.Concat((string)e, (string)o, (string)s, (string)@as);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrinterName(object e)
        {
            // The printer name comes from the wristband type parameter, so each wristband type can
            // print to its own printer.
            return ((base_hand_type_parameter)e).v_printer_name;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmptyString(object e)
        {
            // Both null and "" count as empty. A non-string argument throws InvalidCastException.
            return string.IsNullOrEmpty((string)e);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrestoreBillsNo(object e)
        {
            return ((bill_prestore_item)e).v_bills_no;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            // Local time, not UTC. Differences that span a daylight-saving change are off by the
            // shift.
            return DateTime.Now;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSoftShopManagement()
        {
            return SoftShopManagement.Instance;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShopInfoModel(object e)
        {
            return ((SoftShopManagement)e).GetShopInfoModel();
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindElementByName(object e, object o)
        {
            // Returns null when no element with that name is in the name scope.
            return ((FrameworkElement)e).FindName((string)o);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockText(object e, object o)
        {
            ((TextBlock)e).Text = (string)o;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFrontOfficeParameterSettingManager()
        {
            return FrontOfficeParameterSettingManager.Instance;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParameterValueByKey(object e, object o, object s)
        {
            // Values are fetched by a pair of string keys and returned as strings.
            return ((FrontOfficeParameterSettingManager)e).GetParameterValueByKey((string)o, (string)s);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object e, object o)
        {
            // This is an ordinal comparison of values. Two nulls are equal, and null never equals
            // an empty string.
            return (string)e == (string)o;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisibility(object e, Visibility o)
        {
            ((UIElement)e).Visibility = o;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrestoreRoomName(object e)
        {
            return ((bill_prestore_item)e).v_room_name;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrestoreSpNo(object e)
        {
            return ((bill_prestore_item)e).v_sp_no;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaffNo(object e)
        {
            return ((emp_staff_info)e).v_no;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaffName(object e)
        {
            return ((emp_staff_info)e).v_name;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrestoreItemName(object e)
        {
            return ((bill_prestore_item)e).v_item_name;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TimeSpan SubtractDates(DateTime e, DateTime o)
        {
            // The first argument minus the second. The result is negative when the second date is
            // later.
            return e - o;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object e, object o)
        {
            return string.Concat((string)e, (string)o);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShopAddress(object e)
        {
            return ((sys_shop_reg_info)e).v_shop_address;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShopTelephone(object e)
        {
            return ((sys_shop_reg_info)e).v_shop_telphone;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPrintQueue(object e, object o)
        {
            ((PrintDialog)e).PrintQueue = (PrintQueue)o;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginInvokeWithArgs(object e, object o, object s)
        {
            // Returns without waiting; the argument array must match the delegate's parameters.
            return ((Dispatcher)e).BeginInvoke((Delegate)o, (object[])s);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatArray(object e)
        {
            // string.Concat treats null array elements as empty strings, so a missing piece
            // shortens the text instead of throwing.
            return string.Concat((string[])e);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteMessage(object e)
        {
            LogPrintEvent(e);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllPrintQueues(object e)
        {
            // With no queue types given, only the default set of queues is listed.
            return ((PrintServer)e).GetPrintQueues();
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrintQueuesByType(object e, object o)
        {
            // The type array filters which queues the print server lists.
            return ((PrintServer)e).GetPrintQueues((EnumeratedPrintQueueTypes[])o);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCompanyInfo(object e)
        {
            return ((BillsReceiptModel)e).ComplanyInfo;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCompanyName(object e)
        {
            return ((sys_comp_info)e).v_company;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReceiptBillOrder(object e)
        {
            return ((BillsReceiptModel)e).BillOrder;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOrderRoomName(object e)
        {
            return ((bill_order_data)e).v_room_name;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOrderHandNo(object e)
        {
            return ((bill_order_data)e).v_hand_no;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOrderNo(object e)
        {
            return ((bill_order_data)e).v_no;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOrderMark(object e)
        {
            return ((bill_order_data)e).v_mark;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomName(object e)
        {
            return ((base_room_Info)e).v_name;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBillsManager()
        {
            return BillsManager.Instance;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBillOrderDataModel(object e, object o)
        {
            return ((BillsManager)e).GetBillOrderDataModel((string)o);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBillNoHandModel(object e, object o)
        {
            return ((HandManager)e).GetBillNoHandModel((string)o);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandModel(object e, int o)
        {
            return ((HandManager)e).GetHandModel(o);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandModelByNo(object e, object o)
        {
            return ((HandManager)e).GetHandModelByNo((string)o);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHandRoomAreaPk(object e)
        {
            // A wristband without an area gives 0, the same as no area found.
            return ((base_hand_info)e).i_room_area_pk.GetValueOrDefault();
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomInfoManager()
        {
            return RoomInfoManager.Instance;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomByNo(object e, object o)
        {
            return ((RoomInfoManager)e).getCzzlLbModelByNo((string)o);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomByDDNo(object e, object o)
        {
            return ((RoomInfoManager)e).getCzzlLbModelByDDNo((string)o);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOrderRoomNo(object e)
        {
            return ((bill_order_data)e).v_room_no;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object e, object o, object s)
        {
            return string.Concat((string)e, (string)o, (string)s);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrestoreCheckinTime(object e)
        {
            // The check-in time of a slip is the item's order time.
            return ((bill_prestore_item)e).t_place_order_time.ToString();
        }
        #endregion
    }
}
