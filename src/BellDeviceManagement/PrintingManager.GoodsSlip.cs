/*
 * Prints an idle-time order slip for a list of prestored items. GoodsPrintSetting checks the item
 * list, resolves the room's region and looks up the printer parameters for this client's site and
 * that region, returning with a message in error at the first check that fails. It then picks the
 * paper width and builds a task number from the first item's bill number and a timestamp. It
 * passes everything to GoodsPrintByType, which queues the layout and printing on the WPF
 * dispatcher, so the caller returns before anything prints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using ZenrarenDatabaseEntityFunction;
using ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement;
using ZENRARENCommonFunction.Common;
using ZENRARENPrintLib;

namespace NordaLio.BellDeviceManagement
{
    public partial class PrintingManager
    {
        /// <summary>
        /// 检查打印设备是否属于闲时提示类的，属于的打印提示。
        /// </summary>
        public static void GoodsPrintSetting(base_room_Info roomModel, List<bill_prestore_item> PrestoreList, out string error)
        {
            error = "";
            //构建床区坐标。
            int regionPk = 0;
            // A null or empty list ends here because both the region and the bill number are read
            // from the first item.
            if (PrestoreList == null || PrestoreList.Count == 0)
            {
                error = "打印有误：菜品信息未知！";
                return;
            }
            // roomModel is passed by ref, so GetRoomRegionPk can replace it, and whatever room it
            // leaves is what the slip layout receives.
            regionPk = GetRoomRegionPk(PrestoreList.FirstOrDefault(), ref roomModel);
            // A region key of zero is treated as no region found.
            if (regionPk == 0)
            {
                error = "打印有误：床区未知，无法获取对应的打印设备进行打印！";
                return;
            }
            string macAddress = ZENRARENCommonFunction.Common.GetSystemInfo.GetMacAddress();
            // The client site number of this MAC address is the key for the printer lookup.
            string siteno = ClientSiteManager.Instance.getSiteNoByMac(macAddress);
            // 不同床区可能需要不同的打印机。需要 床区、当前点位、帐单类型作为参数判断对应打印机
            // 根据客户端识别码获取对应打印机参数表
            base_hand_type_parameter bseHandTypeModel = HandManager.Instance.GetMACHandTypeParameterModel(regionPk, siteno, 4);
            if (bseHandTypeModel == null)
            {
                error = "打印有误：当前客户端MAC地址：" + siteno + " 床区位置：" + regionPk.ToString();
                return;
            }
            // Only printer type 1 is accepted here.
            if (bseHandTypeModel.i_printer_type != 1)
            {
                error = "闲时提示单仅支持：本地服务器的客户端打印设备";
                return;
            }

            if (string.IsNullOrEmpty(bseHandTypeModel.v_printer_name))
            {
                error = "打印驱动没有安装！";
                return;
            }
            if (string.IsNullOrEmpty(bseHandTypeModel.v_printer_name))
            {
                error = "打印设备端口：打印IP地址端口未知！";
                return;
            }


            //打印规格
            var printType = EPrintType.Report_58;
            // Page selection Report_80 means 80 mm paper; any other value falls back to 58 mm.
            if (bseHandTypeModel.i_printer_selsect_page == (int)EPrintType.Report_80)
            {
                printType = EPrintType.Report_80;
            }

            // For bill number B001 the task number is 闲时点菜单：B001- followed by the current
            // timestamp.
            string taskNo = "闲时点菜单：" + PrestoreList.FirstOrDefault().v_bills_no + "-" + TimeStampHelper.CurrentTimeStamp(DateTime.Now, true).ToString();


            if (!bseHandTypeModel.i_printer_amount.HasValue)
            {
                error = "未设置打印份数";
                return;
            }
            GoodsPrintByType(roomModel, bseHandTypeModel.v_printer_name, bseHandTypeModel.i_printer_amount.Value, printType, PrestoreList, taskNo);
            // This message is assigned after printing is only queued, so callers get it even when
            // every check passed.
            error = bseHandTypeModel.v_printer_name + BussinessLibrary.BussinessManager.GlobalParas.MsgPrintError + taskNo;
        }

        private static void GoodsPrintByType(dynamic bargainData, string printName, int printNum, EPrintType printLayoutType, List<bill_prestore_item> rtnData, string taskNo)
        {
            // BeginInvoke at Background priority returns at once, so no result of the print
            // reaches GoodsPrintSetting.
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
            {
                Printer printer = new Printer();

                // ToList gives the layout its own copy of the list, so later changes the caller
                // makes to its list do not reach the queued print.
                Grid grid = PrintPageBuilding.GridFlowDocument80(bargainData, rtnData.ToList(), false,false,"");

                //生成预览管理器。
                PrintPreviewPage previewPageUC = new PrintPreviewPage(printer, grid, printName, printNum);

                // DoPrint runs only when ReCheckPrint99 returns true for this printer name and
                // task number.
                if (previewPageUC.ReCheckPrint99(printName, taskNo))
                {
                    previewPageUC.DoPrint();
                }
            }));
        }
    }
}
