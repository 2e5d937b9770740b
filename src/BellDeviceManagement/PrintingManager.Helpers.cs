/*
 * Works out the region number for a prestore slip, and supplies static helpers for WPF
 * dispatching, fixed documents, print dialogs and print queues, and for reading fields from
 * billing, wristband, room, staff and shop records. GetRoomRegionPk takes a room by reference.
 * When that room has no region, it follows the slip's bill number to its order, then to a
 * wristband or a room, and writes the room it finds back to the caller. The static constructor
 * fills the print label fields from GetString once, before the type is first used. Each helper
 * takes object arguments and casts them to the type it needs, so a wrong argument type throws
 * InvalidCastException at the call.
 */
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
        /// <param name="prestoreItem">预存项目</param>
        /// <param name="room">房间信息</param>
        /// <returns>区域编号</returns>
        private static int GetRoomRegionPk(object prestoreItem, ref base_room_Info room)
        {
            // message builds trace text step by step; each step appends a label from GetString and
            // the value it used.
            string message = "";
            // handInfo stays null unless a wristband is found for the order, and only a found
            // wristband can supply an area as the region.
            base_hand_info handInfo = null;
            // 0 is the result when neither a wristband area nor a room region is found.
            int regionPk = 0;

            // Fast path: a room that already carries a region decides the result and no bill
            // lookup is made. A null room, or a room without a region, falls through to the
            // lookups below.
            if (room != null && room.i_czqy_pk.HasValue)
            {
                message = ConcatArray(new string[]
                {
                    message,
                    GetString(21980),
                    GetRoomName(room),
                    GetString(22012),
                    room.i_czqy_pk.ToString()
                });
                // .Value cannot throw here because HasValue was just checked.
                regionPk = room.i_czqy_pk.Value;
                // The trace text goes to LogPrintEvent through WriteMessage.
                WriteMessage(message);
                return regionPk;
            }

            message = ConcatFour(message, GetString(22026), GetPrestoreBillsNo(prestoreItem), GetString(22046));
            // The order is found by the slip's bill number. If there is no order, room and
            // handInfo keep their values and only the final checks run, so a passed-in room
            // without a region gives 0.
            bill_order_data billOrder = GetBillOrderDataModel(GetBillsManager(), GetPrestoreBillsNo(prestoreItem));
            if (billOrder != null)
            {
                message = ConcatFour(message, GetString(22062), GetPrestoreBillsNo(prestoreItem), GetString(22080));
                // First choice is a wristband bound to the order's number; when one is found, only
                // a room-number lookup follows and the wristband lookups by pk or number below are
                // not tried.
                handInfo = GetBillNoHandModel(GetHandManager(), GetOrderNo(billOrder));
                if (handInfo != null)
                {
                    message = ConcatTwo(message, GetString(22122));
                    int? roomPk = billOrder.i_room_pk;
                    // The order counts as having a room when its room pk is positive or its room
                    // number is set; the lookup itself uses the room number.
                    if ((roomPk.HasValue && roomPk.Value > 0) || !IsNullOrEmptyString(GetOrderRoomNo(billOrder)))
                    {
                        message = ConcatThree(message, GetString(22146), GetOrderRoomNo(billOrder));
                        // room is replaced with the lookup result, which may be null, and the
                        // caller sees the new value through ref.
                        room = GetRoomByNo(GetRoomInfoManager(), GetOrderRoomNo(billOrder));
                    }
                }
                else
                {
                    // With no wristband on the order number, a room is looked up by the slip's
                    // bill number; a hit ends the search for this order.
                    room = GetRoomByDDNo(GetRoomInfoManager(), GetPrestoreBillsNo(prestoreItem));
                    if (room != null)
                    {
                        message = ConcatTwo(message, GetString(22176));
                    }
                    else
                    {
                        // The wristband is sought by pk first and then by the order's wristband
                        // number, so a pk that finds nothing still falls back to the number.
                        int? handPk = billOrder.i_hand_pk;
                        if ((handPk.HasValue && handPk.Value > 0) || !IsNullOrEmptyString(GetOrderHandNo(billOrder)))
                        {
                            message = ConcatTwo(message, GetString(22200));
                            if (handPk.HasValue)
                            {
                                handInfo = GetHandModel(GetHandManager(), handPk.Value);
                            }
                            if (handInfo == null)
                            {
                                handInfo = GetHandModelByNo(GetHandManager(), GetOrderHandNo(billOrder));
                            }
                        }

                        // This room lookup runs whether or not a wristband was found just above.
                        // room is null at this point, so the lookup result decides whether a room
                        // region can replace the wristband area.
                        int? roomPk = billOrder.i_room_pk;
                        if ((roomPk.HasValue && roomPk.Value > 0) || !IsNullOrEmptyString(GetOrderRoomNo(billOrder)))
                        {
                            message = ConcatTwo(message, GetString(22224));
                            room = GetRoomByNo(GetRoomInfoManager(), GetOrderRoomNo(billOrder));
                        }
                    }
                }
            }

            // The wristband area is applied first; a wristband with no area gives 0.
            if (handInfo != null)
            {
                regionPk = GetHandRoomAreaPk(handInfo);
                message = ConcatThree(message, GetString(22248), regionPk.ToString());
            }

            // The room region is applied second, so it wins over the wristband area. Example:
            // wristband area 3 and room region 7 give 7; the same wristband with a room lacking a
            // region gives 3; neither gives 0.
            if (room != null && room.i_czqy_pk.HasValue)
            {
                regionPk = room.i_czqy_pk.Value;
                message = ConcatThree(message, GetString(22272), regionPk.ToString());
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
            // A static constructor runs once, before the first use of any static member or
            // instance of PrintingManager, so these label fields are filled before any print code
            // can read them. Each field takes the string GetString returns for its id.
            i_xf_print_billNo = GetString(22296);
            i_xf_print_roomNo = GetString(22334);
            i_xf_print_handNo = GetString(22372);
            i_xf_print_operator = GetString(22410);
            i_xf_print_time = GetString(22452);
            i_xf_print_remarks = GetString(22486);
            i_xf_print_tel = GetString(22526);
            i_xf_print_adress = GetString(22558);
            i_emp_print_billNo = GetString(22596);
            i_emp_print_roomNo = GetString(22636);
            i_emp_print_handNo = GetString(22676);
            i_emp_print_operator = GetString(22716);
            i_emp_print_time = GetString(22760);
            i_emp_print_tel = GetString(22796);
            i_emp_print_adress = GetString(22830);
            i_emp_work_billNo = GetString(22870);
            i_emp_work_roomNo = GetString(22908);
            i_emp_work_handNo = GetString(22946);
            i_emp_work_empName = GetString(22984);
            i_emp_work_shopTel = GetString(23024);
            i_emp_work_shopAddress = GetString(23064);
            // printServeState starts at 1 here, before any instance exists.
            printServeState = 1;
        }
        #endregion

        #region 辅助方法
        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentApplication()
        {
            // Application.Current is null when the process has no WPF Application object.
            return Application.Current;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDispatcher(object dispatcherObject)
        {
            // A DispatcherObject gives the dispatcher of the thread that created it, and only that
            // thread may touch the object.
            return ((DispatcherObject)dispatcherObject).Dispatcher;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginInvokeWithPriority(object dispatcher, DispatcherPriority priority, object method)
        {
            // BeginInvoke queues the delegate on the dispatcher's thread and returns a
            // DispatcherOperation at once without waiting; work with a higher priority runs
            // earlier among queued items.
            return ((Dispatcher)dispatcher).BeginInvoke(priority, (Delegate)method);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFixedDocumentPaginator(object document)
        {
            // A FixedDocument's paginator is what a print dialog or a viewer pages through.
            return ((FixedDocument)document).DocumentPaginator;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageSize(object paginator, Size size)
        {
            ((DocumentPaginator)paginator).PageSize = size;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWidth(object element, double width)
        {
            ((FrameworkElement)element).Width = width;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeight(object element, double height)
        {
            ((FrameworkElement)element).Height = height;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrintTicket(object printDialog)
        {
            // The dialog's PrintTicket holds page settings such as media size, which
            // SetPageMediaSize changes on the ticket object itself.
            return ((PrintDialog)printDialog).PrintTicket;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageMediaSize(object printTicket, object mediaSize)
        {
            ((PrintTicket)printTicket).PageMediaSize = (PageMediaSize)mediaSize;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetViewerDocument(object viewer, object document)
        {
            ((DocumentViewerBase)viewer).Document = (IDocumentPaginatorSource)document;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetViewerDocument(object viewer)
        {
            // The viewer's document comes back as its IDocumentPaginatorSource, or null when none
            // is set.
            return ((DocumentViewerBase)viewer).Document;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentPaginator(object documentSource)
        {
            // Any IDocumentPaginatorSource works here, not only a FixedDocument.
            return ((IDocumentPaginatorSource)documentSource).DocumentPaginator;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetString(int id)
        {
            // The text for an id comes from this call. Every label in the static constructor and
            // every trace piece in GetRoomRegionPk passes through here.
            return ynFk3YOgVNQVLvKWGG.Q2HjVaGXd5OFsvPWHl.oEwi09GOIx(id);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginInvokeWithPriorityAndArgs(object dispatcher, DispatcherPriority priority, object method, object arg, object args)
        {
            // This overload passes arg as the delegate's first argument and the array elements as
            // the remaining ones.
            return ((Dispatcher)dispatcher).BeginInvoke(priority, (Delegate)method, arg, (object[])args);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadComponent(object uri)
        {
            // LoadComponent loads the object tree of a XAML resource from a relative pack URI and
            // returns its root.
            return Application.LoadComponent((Uri)uri);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Thickness GetThickness(object printerName)
        {
            return GetBlankLineMargin();
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMargin(object element, Thickness margin)
        {
            ((FrameworkElement)element).Margin = margin;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddChild(object parent, object child)
        {
            ((IAddChild)parent).AddChild(child);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPages(object document)
        {
            // Pages is the document's live collection, so adding to it adds a page to the
            // document.
            return ((FixedDocument)document).Pages;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddPageContent(object pages, object pageContent)
        {
            // Add returns the index the new page received, 0 for the first page.
            return ((PageContentCollection)pages).Add((PageContent)pageContent);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetMacAddress()
        {
            // Pairs with GetSiteNoByMac, which looks up a site number from a MAC address string.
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
        internal static string GetSiteNoByMac(object clientSiteManager, object macAddress)
        {
            // A site number from here fits the siteNo argument of GetHandTypeParameterModel.
            return ((ClientSiteManager)clientSiteManager).getSiteNoByMac((string)macAddress);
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
        internal static base_hand_type_parameter GetHandTypeParameterModel(object handManager, int objectPk, object siteNo, int use)
        {
            // The parameter record is chosen by object pk, site number and use together;
            // GetPrinterName reads the printer name from it.
            return ((HandManager)handManager).GetMACHandTypeParameterModel(objectPk, (string)siteNo, use);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ConcatFour(object first, object second, object third, object fourth)
        {
            // string.Concat treats null parts as empty, so a null label or value adds no text
            // rather than throwing; a non-string argument throws on the cast.
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrinterName(object handTypeParameter)
        {
            return ((base_hand_type_parameter)handTypeParameter).v_printer_name;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmptyString(object value)
        {
            // A null value counts as empty; a non-string argument throws InvalidCastException.
            return string.IsNullOrEmpty((string)value);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrestoreBillsNo(object prestoreItem)
        {
            // The slip's bill number keys both the order lookup and the GetRoomByDDNo room lookup
            // in GetRoomRegionPk.
            return ((bill_prestore_item)prestoreItem).v_bills_no;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            // Local time, not UTC; passed to SubtractDates it gives an elapsed span.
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
        internal static object GetShopInfoModel(object shopManagement)
        {
            // The result is what GetShopAddress and GetShopTelephone cast to sys_shop_reg_info.
            return ((SoftShopManagement)shopManagement).GetShopInfoModel();
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindElementByName(object element, object name)
        {
            // FindName searches the element's name scope and returns null when no element there
            // has that name.
            return ((FrameworkElement)element).FindName((string)name);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockText(object textBlock, object text)
        {
            ((TextBlock)textBlock).Text = (string)text;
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
        internal static object GetParameterValueByKey(object settingManager, object key, object defaultValue)
        {
            return ((FrontOfficeParameterSettingManager)settingManager).GetParameterValueByKey((string)key, (string)defaultValue);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second)
        {
            // String == compares content ordinally, so a difference in case makes the strings
            // unequal, two nulls are equal, and null differs from empty.
            return (string)first == (string)second;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisibility(object element, Visibility visibility)
        {
            ((UIElement)element).Visibility = visibility;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrestoreRoomName(object prestoreItem)
        {
            return ((bill_prestore_item)prestoreItem).v_room_name;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrestoreSpNo(object prestoreItem)
        {
            return ((bill_prestore_item)prestoreItem).v_sp_no;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaffNo(object staff)
        {
            return ((emp_staff_info)staff).v_no;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaffName(object staff)
        {
            return ((emp_staff_info)staff).v_name;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrestoreItemName(object prestoreItem)
        {
            return ((bill_prestore_item)prestoreItem).v_item_name;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TimeSpan SubtractDates(DateTime end, DateTime start)
        {
            // The span is negative when end is earlier than start. Example: end 10:30 and start
            // 09:45 give 45 minutes.
            return end - start;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ConcatTwo(object first, object second)
        {
            // A null part is treated as empty, so ConcatTwo(message, null) returns message
            // unchanged.
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShopAddress(object shopInfo)
        {
            return ((sys_shop_reg_info)shopInfo).v_shop_address;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShopTelephone(object shopInfo)
        {
            return ((sys_shop_reg_info)shopInfo).v_shop_telphone;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPrintQueue(object printDialog, object printQueue)
        {
            ((PrintDialog)printDialog).PrintQueue = (PrintQueue)printQueue;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginInvokeWithArgs(object dispatcher, object method, object args)
        {
            // Without a priority, this overload queues the delegate at Normal priority.
            return ((Dispatcher)dispatcher).BeginInvoke((Delegate)method, (object[])args);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ConcatArray(object parts)
        {
            // The elements are joined in array order and null elements add nothing;
            // GetRoomRegionPk's fast path joins five pieces this way.
            return string.Concat((string[])parts);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteMessage(object message)
        {
            // Trace text written here goes on to LogPrintEvent.
            LogPrintEvent(message);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllPrintQueues(object printServer)
        {
            // The parameterless overload returns the queues the print server hosts, with their
            // default properties.
            return ((PrintServer)printServer).GetPrintQueues();
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrintQueuesByType(object printServer, object queueTypes)
        {
            // Only queues matching the given EnumeratedPrintQueueTypes flags are returned, for
            // example Local or Connections.
            return ((PrintServer)printServer).GetPrintQueues((EnumeratedPrintQueueTypes[])queueTypes);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCompanyInfo(object receipt)
        {
            // ComplanyInfo is read as the receipt's company record, which GetCompanyName casts to
            // sys_comp_info.
            return ((BillsReceiptModel)receipt).ComplanyInfo;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCompanyName(object companyInfo)
        {
            return ((sys_comp_info)companyInfo).v_company;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReceiptBillOrder(object receipt)
        {
            return ((BillsReceiptModel)receipt).BillOrder;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOrderRoomName(object billOrder)
        {
            return ((bill_order_data)billOrder).v_room_name;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOrderHandNo(object billOrder)
        {
            return ((bill_order_data)billOrder).v_hand_no;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOrderNo(object billOrder)
        {
            return ((bill_order_data)billOrder).v_no;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOrderMark(object billOrder)
        {
            return ((bill_order_data)billOrder).v_mark;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetRoomName(object room)
        {
            // The room name appears in the trace text of GetRoomRegionPk's fast path.
            return ((base_room_Info)room).v_name;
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
        internal static bill_order_data GetBillOrderDataModel(object billsManager, object billNo)
        {
            // A null result means the bill number has no order, and GetRoomRegionPk then goes
            // straight to its final checks.
            return ((BillsManager)billsManager).GetBillOrderDataModel((string)billNo);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static base_hand_info GetBillNoHandModel(object handManager, object billNo)
        {
            // The wristband is looked up by the order's own number, not by a wristband number.
            return ((HandManager)handManager).GetBillNoHandModel((string)billNo);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static base_hand_info GetHandModel(object handManager, int handPk)
        {
            // Used when the order carries a wristband pk; a null result sends GetRoomRegionPk on
            // to the lookup by wristband number.
            return ((HandManager)handManager).GetHandModel(handPk);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static base_hand_info GetHandModelByNo(object handManager, object handNo)
        {
            // Fallback lookup by the order's wristband number when the pk lookup found nothing or
            // the pk was absent.
            return ((HandManager)handManager).GetHandModelByNo((string)handNo);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHandRoomAreaPk(object handInfo)
        {
            // A wristband without an area gives 0, the same as no area found.
            return ((base_hand_info)handInfo).i_room_area_pk.GetValueOrDefault();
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
        internal static base_room_Info GetRoomByNo(object roomInfoManager, object roomNo)
        {
            // Looks a room up by room number; GetRoomRegionPk uses the order's room number here.
            return ((RoomInfoManager)roomInfoManager).getCzzlLbModelByNo((string)roomNo);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static base_room_Info GetRoomByDDNo(object roomInfoManager, object ddNo)
        {
            // Looks a room up by the slip's bill number when no wristband is bound to the order.
            return ((RoomInfoManager)roomInfoManager).getCzzlLbModelByDDNo((string)ddNo);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOrderRoomNo(object billOrder)
        {
            // Both the presence test and the lookup in GetRoomRegionPk use this room number.
            return ((bill_order_data)billOrder).v_room_no;
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ConcatThree(object first, object second, object third)
        {
            // As with the other Concat helpers, null parts add nothing and non-string parts throw
            // on the cast.
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// 辅助方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrestoreCheckinTime(object prestoreItem)
        {
            // The check-in time of a slip is the item's order time.
            return ((bill_prestore_item)prestoreItem).t_place_order_time.ToString();
        }
        #endregion
    }
}
