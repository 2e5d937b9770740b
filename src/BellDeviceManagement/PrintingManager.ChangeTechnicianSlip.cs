/*
 * Prints a service slip for a staff member's order. ClockNextPrint checks the order, finds the
 * room's area and this terminal's site number, and then finds the printer row for both; it stops
 * with a message in error at the first missing or invalid setting. It first copies the staff serve
 * state into the shared static printServeState, which FillReportPage reads later, so that field
 * must be set before the page is filled. InvokePrint runs on the WPF dispatcher and sizes a
 * FixedDocument to the chosen paper width. FillReportPage then loads the matching XAML template
 * and fills its named fields, and the same document is sent to the printer once for each
 * configured copy.
 */
using System;
using System.Windows;
using LocalDataServer.Server;
using ZenrarenDatabaseEntityFunction;
using System.Printing;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using System.Windows.Threading;
using System.Windows.Controls;
using ZENRARENCommonFunction;

namespace NordaLio.BellDeviceManagement
{
    public partial class PrintingManager
    {
        /// <summary>
        /// 根据传入的参数获取打印业务并自动打印
        /// </summary>
        /// <param name="roomModel">房间实体</param>
        /// <param name="empModel">员工实体</param>
        /// <param name="prestoreModel">订单（包含菜品）实体</param>
        /// <param name="error">返回错误信息</param>
        public static void ClockNextPrint(base_room_Info roomModel, emp_staff_info empModel, bill_prestore_item prestoreModel, out string error)
        {
            // An out parameter must be set on every path, so error starts empty; each failing
            // check below overwrites it and returns.
            error = "";

            // A staff member without a serve state is stored as -1, which has no tier label.
            int? serveState = empModel.i_serve_state;
            printServeState = serveState ?? -1;

            //打印的类型
            EPrintType type = EPrintType.Report_58;
            if (prestoreModel == null)
            {
                error = "无订单信息";
                return;
            }

            // The room lookup may replace roomModel through ref; a result of 0 means no area was
            // resolved, and that id is then used to find the printer settings.
            int regionPk = GetRoomRegionPk(prestoreModel, ref roomModel);
            if (regionPk == 0)
            {
                error = GetString(18696);
                return;
            }

            // The site number comes from this machine's MAC address, so which printer row is found
            // depends on the terminal that runs the print.
            string macAddress = GetMacAddress();
            string siteNo = GetSiteNoByMac(GetClientSiteManager(), macAddress);

            // The printer row is looked up by area id and this terminal's site number, with 3 as
            // the fixed last argument.
            base_hand_type_parameter printerModel = GetHandTypeParameterModel(GetHandManager(), regionPk, siteNo, 3);
            if (printerModel == null)
            {
                error = ConcatFour(GetString(17728), siteNo, GetString(17770), regionPk.ToString());
                return;
            }

            // Only printer type 1 passes this check; any other value stops with an error before
            // the printer name is read.
            if (printerModel.i_printer_type != 1)
            {
                error = "打印机类型设置出错!";
                return;
            }

            if (IsNullOrEmptyString(GetPrinterName(printerModel)))
            {
                error = GetString(17824);
                return;
            }

            // The layout stays 58 mm unless the page selection is Report_80.
            if (printerModel.i_printer_selsect_page == (int)EPrintType.Report_80)
            {
                type = EPrintType.Report_80;
            }

            // The file name joins two text resources with the room name and a timestamp taken from
            // the current time, so it changes from one print time to the next.
            string fileName = ConcatFour(GetString(17910), GetPrestoreRoomName(prestoreModel), GetString(17916), ZENRARENCommonFunction.Common.TimeStampHelper.CurrentTimeStamp(GetNow(), true).ToString());
            // The copy count is checked only after the file name is built; a missing count stops
            // before anything prints, while 0 passes here and then prints no copies in
            // InvokePrint's loop.
            if (!printerModel.i_printer_amount.HasValue)
            {
                error = "未设置打印份数";
                return;
            }
            // InvokePrint blocks until the slip has been built and sent, so the status message
            // below is set only after printing returns.
            InvokePrint(GetPrinterName(printerModel), printerModel.i_printer_amount.Value, type, empModel, prestoreModel, fileName);
            // On success error still receives text, built from the printer name and the file name.
            error = ConcatFour(GetString(17922), GetPrinterName(printerModel), GetString(17954), fileName);
        }

        /// <summary>
        /// Parameters are passed as object and cast back here, so the caller must pass
        /// a string printer name, an emp_staff_info, a bill_prestore_item and a string file name,
        /// or the casts throw.
        /// </summary>
        private static void InvokePrint(object printerNameObj, int printCount, EPrintType type, object empObj, object prestoreObj, object fileNameObj)
        {
            string printerName = (string)printerNameObj;
            emp_staff_info empModel = (emp_staff_info)empObj;
            bill_prestore_item prestoreModel = (bill_prestore_item)prestoreObj;
            string fileName = (string)fileNameObj;
            // Dispatcher.Invoke runs the delegate on the UI thread and waits for it, which the WPF
            // page, template and PrintDialog objects need; Background priority queues it behind
            // pending input and rendering work.
            Application.Current.Dispatcher.Invoke(
         DispatcherPriority.Background,
         new Action(() =>
         {
             FixedDocument doc = new FixedDocument();
             // Widths are in device-independent units at 96 per inch: 80 mm / 25.4 × 96 ≈ 302.36
             // and 58 mm / 25.4 × 96 ≈ 219.21; the 5000 height gives one long roll page.
             doc.DocumentPaginator.PageSize = new Size(type == EPrintType.Report_80 ? 302.3622047244095 : 219.21259842519686, 5000d);
             // The document is filled in place, so the page is built once and reused for every
             // copy.
             FillReportPage(printerName, ref doc, type, empModel, prestoreModel);
             for (int i = 0; i < printCount; i++)
             {
                 // Each copy gets a new PrintDialog but prints the same paginator, so a count of 2
                 // sends the identical slip twice under the same file name.
                 PrintDocumentByDevice(new PrintDialog(), doc.DocumentPaginator, printerName, fileName);
             }
         }));

        }

        /// <summary>
        /// 刷新表单上数据并加入文档
        /// </summary>
        /// <param name="printerName">打印机</param>
        /// <param name="doc">文档</param>
        /// <param name="type">打印类型</param>
        /// <param name="emp">员工实体</param>
        /// <param name="prestore">订单实体</param>
        private static void FillReportPage(object printerName, ref FixedDocument doc, EPrintType type, object emp, object prestore)
        {
            #region 页面参数绑定
            // The 58 mm template is the default; every type other than Report_80 uses it.
            Uri pageUri = new Uri("Report/58mm/Report_58.xaml", UriKind.Relative);
            if (type == EPrintType.Report_80)
            {
                pageUri = new Uri("Report/80mm/Report_80.xaml", UriKind.Relative);
            }
            //单据
            FixedPage fixedPage = Common.LoadXaml(pageUri) as FixedPage;
            // If the resource does not load as a FixedPage, nothing is added and the document is
            // left with no pages.
            if (fixedPage == null)
            {
                return;
            }

            var model = (bill_prestore_item)prestore;

            // Shop registration data is read from the local data service; when it is null, the
            // phone and address sections are hidden further down.
            sys_shop_reg_info shopInfo = LocalDataManager.LocalDataService.ShopRegInfo.Get();

            // Page margins are chosen by printer name, so the same template can be offset
            // differently for each printer.
            SetMargin(fixedPage, GetThickness(printerName));
            #endregion

            #region 设置页面值
            TextBlock tbRoomcard = fixedPage.FindName("roomNum") as TextBlock;//房号
            if (tbRoomcard != null)
            {
                SetTextBlockText(tbRoomcard, GetPrestoreRoomName(prestore));
            }

            // Each block like this reads a front-office print setting; when it matches the shared
            // flag value the matching section is hidden from the ticket.
            if (StringEquals(GetParameterValueByKey(GetFrontOfficeParameterSettingManager(), i_emp_print_billNo, ""), GetString(1230)))
            {
                WrapPanel wrapBillno = fixedPage.FindName(GetString(19114)) as WrapPanel;
                if (wrapBillno != null)
                {
                    SetVisibility(wrapBillno, Visibility.Collapsed);
                }
            }

            TextBlock tbBillno = fixedPage.FindName(GetString(19134)) as TextBlock;//账单号
            if (tbBillno != null)
            {
                SetTextBlockText(tbBillno, GetPrestoreBillsNo(prestore));
            }

            if (StringEquals(GetParameterValueByKey(GetFrontOfficeParameterSettingManager(), i_emp_print_roomNo, ""), GetString(1230)))
            {
                WrapPanel wrapRoom = fixedPage.FindName(GetString(19160)) as WrapPanel;
                if (wrapRoom != null)
                {
                    SetVisibility(wrapRoom, Visibility.Collapsed);
                }
            }

            // The hand or card number section is made visible only when the order has that number,
            // and the print setting checked inside can still collapse it after its text is set.
            if (!IsNullOrEmptyString(GetPrestoreSpNo(prestore)))
            {
                WrapPanel wrapNumber = fixedPage.FindName("wrapNumber") as WrapPanel;//手牌或卡号
                if (wrapNumber != null)
                {
                    SetVisibility(wrapNumber, Visibility.Visible);
                    TextBlock tbHandcard = fixedPage.FindName("handOrCardNum") as TextBlock;//手牌或卡号
                    if (tbHandcard != null)
                    {
                        SetTextBlockText(tbHandcard, GetPrestoreSpNo(prestore));
                    }
                    if (StringEquals(GetParameterValueByKey(GetFrontOfficeParameterSettingManager(), i_emp_print_handNo, ""), GetString(1230)))
                    {
                        SetVisibility(wrapNumber, Visibility.Collapsed);
                    }
                }
            }

            TextBlock tbWaiterName = fixedPage.FindName("waiterName") as TextBlock;//服务员工
            if (tbWaiterName != null)
            {
                // The embedded CRLF puts the staff name and the staff number on two lines of the
                // same text block.
                SetTextBlockText(tbWaiterName, ConcatFour("姓名：", GetStaffName(emp), "\r\n编号：", GetStaffNo(emp))); //服务员工
            }

            TextBlock tbOrderTime = fixedPage.FindName(GetString(18550)) as TextBlock;//下单时间
            if (tbOrderTime != null)
            {
                // The order time is a nullable value; with no value its ToString gives empty text,
                // and otherwise it uses the current culture's default date format.
                SetTextBlockText(tbOrderTime, model.t_place_order_time.ToString());
            }

            TextBlock tbCheckinTime = fixedPage.FindName("checkTime") as TextBlock;//入钟时间
            if (tbCheckinTime != null)
            {
                SetTextBlockText(tbCheckinTime, GetPrestoreCheckinTime(prestore)); //入钟时间
            }

            TextBlock tbMemo = fixedPage.FindName("memo") as TextBlock;
            if (tbMemo != null)
            {
                // The memo block shows f_amount, while billMoney below shows f_total_money.
                SetTextBlockText(tbMemo, model.f_amount.ToString());
            }

            TextBlock tbBillMoney = fixedPage.FindName("billMoney") as TextBlock;//服务费
            if (tbBillMoney != null)
            {
                SetTextBlockText(tbBillMoney, model.f_total_money.ToString());
            }

            TextBlock tbServeState = fixedPage.FindName(GetString(19278)) as TextBlock;//轮牌档位
            if (tbServeState != null)
            {
                // Only serve states 0 to 5 set a label; -1 (no state) or any other value leaves
                // the text the template already has.
                switch (printServeState)
                {
                    case 0:
                        SetTextBlockText(tbServeState, GetString(19296));
                        break;
                    case 1:
                        SetTextBlockText(tbServeState, GetString(19304));
                        break;
                    case 2:
                        SetTextBlockText(tbServeState, GetString(19312));
                        break;
                    case 3:
                        SetTextBlockText(tbServeState, GetString(19320));
                        break;
                    case 4:
                        SetTextBlockText(tbServeState, GetString(19328));
                        break;
                    case 5:
                        SetTextBlockText(tbServeState, GetString(19342));
                        break;
                }
            }

            // Minutes since the order time, truncated: an order at 10:00:00 printed at 10:47:50
            // gives 47. With no order time the value stays 0.
            int remainMinute = 0;
            var checkinDatetime = model.t_place_order_time;
            if (checkinDatetime.HasValue)
            {
                var dateNow = GetNow();
                System.TimeSpan ts1 = SubtractDates(dateNow, model.t_place_order_time.Value);
                remainMinute = (int)ts1.TotalMinutes;
            }

            TextBlock tbLastMinute = fixedPage.FindName("remainMinute") as TextBlock;//离入钟时间
            if (tbLastMinute != null)
            {
                SetTextBlockText(tbLastMinute, ConcatTwo(remainMinute.ToString(), "分钟")); //离组分钟数
            }

            TextBlock tbTime = fixedPage.FindName("currenttime") as TextBlock;//当前打印时间
            if (tbTime != null)
            {
                SetTextBlockText(tbTime, GetNow().ToString());
            }

            WrapPanel wrapPhoneNumber = fixedPage.FindName("wrapPhoneNumber") as WrapPanel;//前台电话
            WrapPanel wrapAddress = fixedPage.FindName("wrapAddress") as WrapPanel;//营业地址

            // With shop data, each section is hidden when its field is empty and is filled with
            // the text otherwise.
            if (shopInfo != null)
            {
                if (IsNullOrEmptyString(GetShopAddress(shopInfo)))
                {
                    SetVisibility(wrapAddress, Visibility.Collapsed);
                }
                else
                {
                    TextBlock tbAddress = fixedPage.FindName(GetString(19452)) as TextBlock;
                    if (tbAddress != null)
                    {
                        SetTextBlockText(tbAddress, GetShopAddress(shopInfo));
                    }
                }
                if (IsNullOrEmptyString(GetShopTelephone(shopInfo)))
                {
                    SetVisibility(wrapPhoneNumber, Visibility.Collapsed);
                }
                else
                {
                    TextBlock tbPhoneNumber = fixedPage.FindName(GetString(19476)) as TextBlock;
                    if (tbPhoneNumber != null)
                    {
                        SetTextBlockText(tbPhoneNumber, GetShopTelephone(shopInfo));
                    }
                }
            }
            else
            {
                // Without shop data both sections are hidden, and each panel is checked for null
                // first.
                if (wrapPhoneNumber != null)
                {
                    SetVisibility(wrapPhoneNumber, Visibility.Collapsed);
                }
                if (wrapAddress != null)
                {
                    SetVisibility(wrapAddress, Visibility.Collapsed);
                }
            }

            // These two settings are checked after the shop data, so they can hide the phone or
            // address even when the shop has them.
            if (StringEquals(GetParameterValueByKey(GetFrontOfficeParameterSettingManager(), i_emp_print_tel, ""), GetString(1230)))
            {
                SetVisibility(wrapPhoneNumber, Visibility.Collapsed);
            }
            if (StringEquals(GetParameterValueByKey(GetFrontOfficeParameterSettingManager(), i_emp_print_adress, ""), GetString(1230)))
            {
                SetVisibility(wrapAddress, Visibility.Collapsed);
            }

            #endregion
            // The filled page is wrapped in a PageContent and appended to the document's pages,
            // which is what the paginator in InvokePrint sends to the printer.
            PageContent pageContent = new PageContent();
            AddChild(pageContent, fixedPage);
            AddPageContent(GetPages(doc), pageContent);
        }
    }
}
