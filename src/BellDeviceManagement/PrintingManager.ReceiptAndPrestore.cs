/*
 * Prints bill receipts and prestore vouchers on roll printers, choosing the printer, copy count
 * and paper width from per-machine printer settings stored in the database. PrintReceipt resolves
 * a room from the bill and reads settings by the machine's site number. PrintPrestore reads
 * settings by MAC address and falls back to a synthesized default. The two private Printing
 * overloads build a FixedDocument on the UI dispatcher and queue one background Print call per
 * copy.
 */
using System;
using System.Collections.Generic;
using System.Printing;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Controls;
using TZXMCBussinessLibrary.Models.Model;
using ZenrarenDatabaseEntityFunction;
using ZenrarenDatabaseEntityFunction.BLL.BillsManagement;
using ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement;
using ZENRARENCommonFunction.Common;
using TZXMCBussinessLibrary.Modules.LogManager;

namespace NordaLio.BellDeviceManagement
{
    public partial class PrintingManager
    {
        /// <summary>
        /// 打印账单
        /// </summary>
        public static void PrintReceipt(List<BillsReceiptItemModel> listGoods, BillsReceiptModel listPayDetail, string roomNo, EPrintType printType, string strPayee)
        {
            // Any exception here, including one thrown inside the synchronous Dispatcher.Invoke
            // below, is logged twice by the catch and swallowed, so callers never see a failure.
            try
            {
                sys_comp_info oSys_Info = ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.CompanyInfoManager.Instance.GetCompanyModel();

                // The log entry is written before the bill lookup, so it is recorded even when no
                // bill exists and nothing prints.
                SystemLogger.InsertLoggerToSystem("打印账单", string.Format("针对{0}房号的登记记录进行打印操作！", roomNo), (int)ELogType.LoggerPrinting);

                ZenrarenDatabaseEntityFunction.bill_order_data oBill = ZenrarenDatabaseEntityFunction.BLL.BillsManagement.BillsManager.Instance.GetBillOrderDataModel(roomNo);
                base_room_Info oBaseRoomInfo = null;
                base_hand_info oHandInfo = null;

                // With no bill for the room, the method returns quietly without printing.
                if (oBill == null) return;

                // The room is looked up by the bill's room number first; if that finds nothing,
                // the same number is tried as a hand record, otherwise the room is looked up again
                // by the DD number.
                oBaseRoomInfo = ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.RoomInfoManager.Instance.getCzzlLbModelByNo(oBill.v_room_no);
                if (oBaseRoomInfo == null)
                    oHandInfo = ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.HandManager.Instance.GetBillNoHandModel(oBill.v_room_no);
                else
                    oBaseRoomInfo = ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.RoomInfoManager.Instance.getCzzlLbModelByDDNo(oBill.v_room_no);

                // On the hand-record path the room comes from the hand's v_no, and its area key is
                // refreshed from GetHandModel when that returns a record.
                if (oHandInfo != null)
                {
                    oBaseRoomInfo = ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.RoomInfoManager.Instance.getCzzlLbModelByNo(oHandInfo.v_no);
                    ZenrarenDatabaseEntityFunction.base_hand_info oBill_HandInfo = ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.HandManager.Instance.GetHandModel(oHandInfo.i_room_area_pk);
                    if (oBill_HandInfo != null) oHandInfo.i_room_area_pk = oBill_HandInfo.i_room_area_pk;
                }
                //又要从数据库中读取小票打印方式：
                System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    string strMac = ZENRARENCommonFunction.Common.GetSystemInfo.GetMacAddress();
                    // The MAC is replaced by the site number registered for it, so settings here
                    // are keyed by site number, while PrintPrestore passes the raw MAC.
                    strMac = ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.ClientSiteManager.Instance.getSiteNoByMac(strMac);
                    // oBaseRoomInfo and its i_czqy_pk must be set here; if either is null, the
                    // exception leaves Invoke and is logged by the catch.
                    ZenrarenDatabaseEntityFunction.base_hand_type_parameter oPrinter = ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.HandManager.Instance.GetMACHandTypeParameterModel(oBaseRoomInfo.i_czqy_pk.Value, strMac, 1);

                    // Only settings with i_printer_type 1, a printer name and a positive copy
                    // count print; anything else skips printing silently.
                    if ((oPrinter != null) && (oPrinter.i_printer_type == 1) && (!string.IsNullOrEmpty(oPrinter.v_printer_name)) && (oPrinter.i_printer_amount > 0))
                    {
                        // Paper width comes from i_printer_selsect_page: only a value equal to
                        // (int)EPrintType.Report_80 selects 80, and every other value stays on 58.
                        EPrintType receiptType = EPrintType.Report_58;
                        if (oPrinter.i_printer_selsect_page == (int)EPrintType.Report_80)
                            receiptType = EPrintType.Report_80;
                        PrintingManager.Printing(oPrinter.v_printer_name, oPrinter.i_printer_amount.Value, receiptType);
                    }
                }));
            }
            catch (Exception e)
            {
                // The same exception text is logged under two headings.
                SystemLogger.InsertLoggerToSystem("电子账单打印错误：", e.ToString(), (int)ELogType.LoggerException);
                SystemLogger.InsertLoggerToSystem("主机服务->打印小票错误，原因：", e.ToString(), (int)ELogType.LoggerException);
            }
        }

        /// <summary>
        /// 立即打印预存凭单
        /// </summary>
        public static void PrintPrestore(ZenrarenDatabaseEntityFunction.bill_prestore_item oPrestore_Item, ZenrarenDatabaseEntityFunction.emp_staff_info oPrestoreStaff)
        {
            try
            {
                EPrintType printType = EPrintType.Report_58;
                string strMac = ZENRARENCommonFunction.Common.GetSystemInfo.GetMacAddress();
                // Settings of kind 2 for this area and MAC are preferred, and kind 1 is the
                // fallback.
                ZenrarenDatabaseEntityFunction.base_hand_type_parameter oParameterHandModel = ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.HandManager.Instance.GetMACHandTypeParameterModel(oPrestore_Item.i_czqy_pk.Value, strMac, 2);
                if (oParameterHandModel == null)
                {
                    oParameterHandModel = ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.HandManager.Instance.GetMACHandTypeParameterModel(oPrestore_Item.i_czqy_pk.Value, strMac, 1);
                }

                // When neither kind exists, a default setting is built so the voucher still
                // prints.
                if (oParameterHandModel == null)
                {
                    string printName = string.Empty;
                    if (!string.IsNullOrEmpty(strMac))
                    {
                        var clientInfo = ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.ClientSiteManager.Instance.getSiteNoByMac(strMac);
                        if (clientInfo != null)
                        {
                            printName = clientInfo;
                        }
                    }
                    // If the MAC maps to no site number, the MAC itself becomes the printer name.
                    if (string.IsNullOrEmpty(printName))
                    {
                        printName = ZENRARENCommonFunction.Common.GetSystemInfo.GetMacAddress();
                    }
                    // With i_printer_type 2 the mapping below gives Report_58, so the default is
                    // one 58-width copy.
                    oParameterHandModel = new ZenrarenDatabaseEntityFunction.base_hand_type_parameter()
                    {
                        i_printer_type = 2,
                        i_printer_amount = 1,
                        v_printer_name = printName
                    };
                }

                // After the default above this model is never null, so the else branch runs only
                // when the printer name is empty.
                if ((oParameterHandModel != null) && (!string.IsNullOrEmpty(oParameterHandModel.v_printer_name)))
                {
                    // Here i_printer_type 1 means Report_80 and any other value means Report_58,
                    // unlike PrintReceipt, where type 1 is a gate and the width comes from
                    // i_printer_selsect_page.
                    if (oParameterHandModel.i_printer_type.HasValue)
                    {
                        if (oParameterHandModel.i_printer_type == 1)
                            printType = EPrintType.Report_80;
                        else printType = EPrintType.Report_58;
                    }
                    // A null copy count prints nothing and logs nothing.
                    if (oParameterHandModel.i_printer_amount.HasValue)
                        PrintingManager.Printing(oParameterHandModel.v_printer_name, oParameterHandModel.i_printer_amount.Value, printType, oPrestore_Item, oPrestoreStaff, string.Empty);
                }
                else
                {
                    // This fallback reads settings by the hand record's area and v_zddm instead of
                    // the MAC; a missing hand record or area key throws, and the catch logs it.
                    ZenrarenDatabaseEntityFunction.base_hand_info oBill_HandInfo = ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.HandManager.Instance.GetHandModel(oPrestore_Item.i_czqy_pk.Value);
                    ZenrarenDatabaseEntityFunction.base_hand_type_parameter handTypeModel = ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.HandManager.Instance.GetMACHandTypeParameterModel(oBill_HandInfo.i_area_pk.Value, oBill_HandInfo.v_zddm, 2);
                    if (handTypeModel == null)
                    {
                        handTypeModel = ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.HandManager.Instance.GetMACHandTypeParameterModel(oBill_HandInfo.i_area_pk.Value, oBill_HandInfo.v_zddm, 1);
                    }
                    // Unlike the branch above, this one requires a positive copy count.
                    if (handTypeModel != null && handTypeModel.i_printer_amount > 0 && !string.IsNullOrEmpty(handTypeModel.v_printer_name))
                    {
                        if (handTypeModel.i_printer_type.HasValue)
                        {
                            if (handTypeModel.i_printer_type == 1)
                                printType = EPrintType.Report_80;
                            else printType = EPrintType.Report_58;
                        }
                        if (handTypeModel.i_printer_amount.HasValue)
                            PrintingManager.Printing(handTypeModel.v_printer_name, handTypeModel.i_printer_amount.Value, printType, oPrestore_Item, oPrestoreStaff, string.Empty);
                    }
                }
            }
            catch (Exception e)
            {
                // The same exception text is logged under two headings.
                SystemLogger.InsertLoggerToSystem("电子账单打印错误：", e.ToString(), (int)ELogType.LoggerException);
                SystemLogger.InsertLoggerToSystem("主机服务->打印预存凭单证错误，原因：", e.ToString(), (int)ELogType.LoggerException);
            }
        }

        /// <summary>
        /// Builds a prestore list document of the chosen width on the UI thread and queues
        /// printerAmount print jobs for it.
        /// </summary>
        private static void Printing(string strPrinterName, int printerAmount, EPrintType printType, List<ZenrarenDatabaseEntityFunction.bill_prestore_item> listPrestore, string strRemark, string strPayee)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                var doc = new System.Windows.Documents.FixedDocument();
                var docViewer = new System.Windows.Controls.DocumentViewer();
                System.Windows.Controls.PrintDialog printDialog = new PrintDialog();
                // 219.2126 is 58 mm at 96 units per inch: 58 / 25.4 × 96 ≈ 219.21, and the 5000
                // height leaves room for a long receipt on one page.
                if (printType == EPrintType.Report_58)
                {
                    doc.DocumentPaginator.PageSize = new System.Windows.Size(219.21259842519686, 5000);
                    docViewer.Width = 219.21259842519686;
                    docViewer.Height = 5000;
                    printDialog.PrintTicket.PageMediaSize = new System.Printing.PageMediaSize(219.21259842519686, 5000);
                }
                else
                {
                    // 302.3622 is 80 mm at 96 units per inch: 80 / 25.4 × 96 ≈ 302.36. Every print
                    // type other than Report_58 gets this width.
                    doc.DocumentPaginator.PageSize = new System.Windows.Size(302.3622047244095, 5000);
                    docViewer.Width = 302.3622047244095;
                    docViewer.Height = 5000;
                    printDialog.PrintTicket.PageMediaSize = new System.Printing.PageMediaSize(302.3622047244095, 5000);
                }

                // The document is passed by ref so PrintingPrestoreList can add the pages to this
                // instance before it is attached to the viewer.
                PrintingManager.PrintingPrestoreList(strPayee, ref doc, printType, listPrestore, strRemark);
                docViewer.Document = doc;
                // A count of zero or less queues no print jobs.
                for (int i = 0; i < printerAmount; i++)
                {
                    // Background priority runs each job after the current Invoke body ends, and
                    // every copy reuses the same dialog, paginator and printer name.
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new Delegate4(PrintingManager.Print), printDialog, new object[] { docViewer.Document.DocumentPaginator, strPayee, strPrinterName });
                }
            }));
        }

        /// <summary>
        /// Same flow as the list overload, but fills the document with a single prestore item and
        /// its staff member.
        /// </summary>
        private static void Printing(string strPrinterName, int printerAmount, EPrintType printType, ZenrarenDatabaseEntityFunction.bill_prestore_item oPrestore_Item, ZenrarenDatabaseEntityFunction.emp_staff_info oPrestoreStaff, string strPayee)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                var doc = new System.Windows.Documents.FixedDocument();
                var docViewer = new System.Windows.Controls.DocumentViewer();
                System.Windows.Controls.PrintDialog printDialog = new PrintDialog();
                if (printType == EPrintType.Report_58)
                {
                    doc.DocumentPaginator.PageSize = new System.Windows.Size(219.21259842519686, 5000);
                    docViewer.Width = 219.21259842519686;
                    docViewer.Height = 5000;
                    printDialog.PrintTicket.PageMediaSize = new System.Printing.PageMediaSize(219.21259842519686, 5000);
                }
                else
                {
                    doc.DocumentPaginator.PageSize = new System.Windows.Size(302.3622047244095, 5000);
                    docViewer.Width = 302.3622047244095;
                    docViewer.Height = 5000;
                    printDialog.PrintTicket.PageMediaSize = new System.Printing.PageMediaSize(302.3622047244095, 5000);
                }

                // The page size must already be set here, because the content is laid out into
                // this document.
                PrintingManager.PrintingPrestore(strPayee, ref doc, printType, oPrestoreStaff, oPrestore_Item);
                docViewer.Document = doc;
                // Copies share one paginator and dialog, so they all print the same content at the
                // same width.
                for (int i = 0; i < printerAmount; i++)
                {
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new Delegate4(PrintingManager.Print), printDialog, new object[] { docViewer.Document.DocumentPaginator, strPayee, strPrinterName });
                }
            }));
        }
    }
}
