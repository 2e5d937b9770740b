/*
 * Sends print jobs to printers chosen by name, by two routes. WPF documents go through a
 * PrintDialog aimed at a queue looked up on the local print server, and both of those methods
 * share that lookup. Per-category bill slips are built from an order's bill data and handed to the
 * bill printer library. GoodTypePrint walks order, room and room area to each category's print
 * settings, stopping at the first missing link. Problems with a single category are appended to
 * the error text and the loop moves on. Each slip is formatted and printed on the UI dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ZENRARENCommonFunction.Common;
using ZENRARENBillPrinterLibrary;
using ZenrarenDatabaseEntityFunction.BLL.BillsManagement;
using ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement;
using ZenrarenDatabaseEntityFunction.BLL.GoodsManagement;
using ZenrarenDatabaseEntityFunction;
using System.Net.NetworkInformation;
using NordaLio;
using ZenrarenScsyndataLibrary;
using TZXMCBussinessLibrary;
using TZXMCBussinessLibrary.BLL.Print;
using TZXMCBussinessLibrary.Models.Model;

namespace NordaLio.BellDeviceManagement
{
    public partial class PrintingManager
    {
        /// <summary>
        /// 按打印机名称打印文档
        /// </summary>
        /// <param name="printDialog">打印对话框</param>
        /// <param name="paginator">打印内容</param>
        /// <param name="device">打印设备名称</param>
        /// <param name="description">打印描述</param>
        private static void PrintDocumentByDevice(PrintDialog printDialog, DocumentPaginator paginator, string device, string description)
        {
            // The lookup gives null when the print server cannot be opened or no queue has this
            // name; the user is then told and nothing is printed.
            PrintQueue pqueue = GetPrintQueueByName(device);
            if (pqueue == null)
            {
                MessageBox.Show("打印[" + description + "]失败，未找到打印机：" + device + "，请检查打印机设置");
                return;
            }
            // The queue is set first so that PrintDocument, which shows no dialog, sends the job
            // to this device.
            printDialog.PrintQueue = pqueue;
            // Invoke blocks the caller until the print call has run on the UI thread.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                printDialog.PrintDocument(paginator, description);
            }), new object[0]);
        }

        /// <summary>
        /// Finds a queue by exact name, searching the server's default queue list first and then
        /// the connected printer queues. It returns null if the server cannot be created or neither
        /// list has the name.
        /// </summary>
        private static PrintQueue GetPrintQueueByName(string printName)
        {
            PrintQueue queue = null;
            LocalPrintServer server = null;
            // Any exception from creating the server is swallowed and treated the same as no
            // printer.
            try
            {
                server = new LocalPrintServer();
            }
            catch
            {
                server = null;
            }
            if (server == null)
            {
                return queue;
            }
            PrintQueueCollection localCollection = server.GetPrintQueues();
            if (localCollection == null)
            {
                return queue;
            }
            PrintQueue found = localCollection.FirstOrDefault(m => m.Name == printName);
            if (found != null)
            {
                return found;
            }
            // Runs only when the default list had no match.
            PrintQueueCollection pqCollection = server.GetPrintQueues(new[] { EnumeratedPrintQueueTypes.Connections });
            if (pqCollection != null)
            {
                found = pqCollection.FirstOrDefault(m => m.Name == printName);
            }
            return found;
        }

        /// <summary>
        /// The configured BlankLine value becomes a left margin. An unparsable, zero or negative
        /// value gives no margin; for example, "12" gives a margin of 12, 0, 0, 0.
        /// </summary>
        private static Thickness GetBlankLineMargin()
        {
            Thickness t = new Thickness(0, 0, 0, 0);
            // Reads the BlankLine key from the application's appSettings configuration.
            string blankLine = System.Configuration.ConfigurationSettings.AppSettings["BlankLine"];
            double blankLinenum = 0;
            if (!string.IsNullOrEmpty(blankLine))
            {
                // A failed parse leaves the value at 0, so the else branch applies.
                Double.TryParse(blankLine, out blankLinenum);
            }
            if (blankLinenum > 0)
            {
                t = new Thickness(blankLinenum, 0, 0, 0);
            }
            else
            {
                t = new Thickness(0, 0, 0, 0);
            }
            return t;
        }

        /// <summary>
        /// Prints one slip per goods category for order ddno, each on the printer configured for
        /// that category in the order's room area. The order, room and area checks each return on
        /// failure, with error holding just that message. Later messages are appended to error with
        /// no separator, so the final text can mix failures with success notes.
        /// </summary>
        public static void GoodTypePrint(string ddno, List<bill_prestore_item> preList, out string error)
        {
            error = "";
            //获取该订单的账单信息
            var blList = BuildBillsReceiptModels(ddno, preList);
            if (blList == null || blList.Count == 0)
            {
                error = "点单号：" + ddno + "无匹配账单数据";
                return;
            }
            // Reaches this point only when bill data exists, so an order with items but no order
            // record still fails here.
            var model = BillsManager.Instance.GetBillOrderDataModel(ddno);
            if (model == null)
            {
                error = "点单号：" + ddno + "无匹配记录";
                return;
            }
            // A null room key gives the same error as a room that is not found.
            var roomInfo = model.i_room_pk == null ? null : RoomInfoManager.Instance.GetRoomInfoModel(model.i_room_pk.Value);
            if (roomInfo == null)
            {
                error = "点单号：" + ddno + "无匹配房间信息";
                return;
            }
            //获取厅房区域数据模型
            var roomArea = roomInfo.i_czqy_pk == null ? null : RoomInfoManager.Instance.GetRoomAreaModel(roomInfo.i_czqy_pk.Value);
            if (roomArea == null)
            {
                error = "点单号：" + ddno + "无匹配房间区域";
                return;
            }
            // Each category is handled on its own. A failure adds a message or is silent, then
            // continue moves to the next category.
            foreach (var bs in blList)
            {
                var goodtype = GoodsManagement.Instance.GetGoodsTypeModel(bs.goodTypeNo);
                if (goodtype == null)
                {
                    error += "商品类型：" + bs.goodTypeNo + "无匹配记录";
                    continue;
                }
                var gInfo = GoodTypePrintManagement.Instance.GetGoodTypePrint(roomArea.pk, goodtype.pk);
                if (gInfo == null)
                {
                    error += "商品类型：" + bs.goodTypeNo + "未配置打印信息";
                    continue;
                }
                // Only a flag of exactly 1 enables printing; a null flag counts as not set.
                if (gInfo.i_is_print != 1)
                {
                    error += "商品类型：" + bs.goodTypeNo + "未配置打印";
                    continue;
                }
                string p_name = gInfo.v_print_name;
                // A blank printer name or a missing copy count or one of zero or less skips the
                // category silently, adding nothing to error.
                if (string.IsNullOrEmpty(p_name))
                {
                    continue;
                }
                int p_num = gInfo.i_print_num ?? 0;
                if (p_num <= 0)
                {
                    continue;
                }
                // An i_print_type of 1 selects 80mm paper. Any other value, including null, keeps
                // the 58mm default.
                EPrintType ep_type = EPrintType.Report_58;
                if (gInfo.i_print_type == 1)
                {
                    ep_type = EPrintType.Report_80;
                }
                //打印
                string p_text = "BZNO-" + ddno + "-" + TimeStampHelper.CurrentTimeStamp(DateTime.Now, true).ToString();
                // Calls the private overload, which blocks until the dispatcher has run the
                // formatting and print call.
                GoodTypePrint(ddno, p_name, p_num, ep_type, bs, p_text);
                // Appended, so errors collected for earlier categories are kept.
                error += "打印机名称：" + p_name + "打印成功,打印内容" + p_text;
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Formats a category's lines for the chosen paper width, logs them and sends them to the
        /// named device for the given number of copies. A null model prints nothing. The work runs
        /// on the UI thread at Background priority, and the synchronous Invoke makes the caller
        /// wait until it completes.
        /// </summary>
        private static void GoodTypePrint(string _ddno, string _device, int _printNum, EPrintType _etype, TZXMCBussinessLibrary.Models.Model.BillsReceiptModel bsModel, string _pText)
        {
            if (bsModel == null)
            {
                return;
            }
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() =>
            {
                //默认的打印纸张为58mm 当纸张设置为80mm时使用80mm的打印方式
                List<string> msgtList = new List<string>();
                if (_etype == EPrintType.Report_80)
                {
                    // The formatter fills msgtList by reference; the 80mm and 58mm versions differ
                    // only in layout width.
                    PrintMannagement.Report80_T5(bsModel, _pText, ref msgtList);
                }
                else
                {
                    PrintMannagement.Report58_T5(bsModel, _pText, ref msgtList);
                }
                // The lines are written to the PrintLog file before printing, so they are logged
                // even if PrintReport throws.
                Common.DebugLogOut.WriteFiles("PrintLog", msgtList);
                ZENRARENBillPrintMannagement.Instance().PrintReport(_device, _printNum, _etype, msgtList);
            }));
        }

        /// <summary>
        /// 按打印机名称打印分页内容
        /// </summary>
        /// <param name="printDialog">打印对话框</param>
        /// <param name="paginator">打印内容</param>
        /// <param name="device">打印设备名称</param>
        /// <param name="description">打印描述</param>
        private static void PrintPaginatorByDevice(PrintDialog printDialog, DocumentPaginator paginator, string device, string description)
        {
            // Same steps as PrintDocumentByDevice: resolve the queue, tell the user if it is
            // missing, otherwise print synchronously on the UI thread.
            PrintQueue pqueue = GetPrintQueueByName(device);
            if (pqueue == null)
            {
                MessageBox.Show("打印[" + description + "]失败，未找到打印机：" + device + "，请检查打印机设置");
                return;
            }
            printDialog.PrintQueue = pqueue;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                printDialog.PrintDocument(paginator, description);
            }), new object[0]);
        }
    }
}
