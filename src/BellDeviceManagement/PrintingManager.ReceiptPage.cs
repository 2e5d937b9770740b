/*
 * Builds one receipt page for a list of prestore items and appends it to the fixed document that
 * the caller passes by ref, ready for printing. It loads a XAML FixedPage template chosen by print
 * type and sets the page margin for the printer. It then fetches the bill order by the first
 * item's bill number and builds a BillsReceiptModel from the item lines, the goods totals and the
 * company or shop details. Next it looks up named elements on the page and fills them, or
 * collapses them. A front-office parameter equal to "no" hides the room, hand number, bill number,
 * operator, time, telephone or address row. A page is added only when the template loads as a
 * FixedPage and the item list is non-empty.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using ZenrarenDatabaseEntityFunction;
using ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement;
using ZenrarenDatabaseEntityFunction.BLL.BillsManagement;
using ZenrarenDatabaseEntityFunction.BLL.FrontSettingManagement;
using ZenrarenDatabaseEntityFunction.BLL.SystemManagement;
using ZenrarenDatabaseEntityFunction.BLL.WorkParamenterSetting;
using ZENRARENCommonFunction.Common;
using TZXMCBussinessLibrary.Models.Model;
using TZXMCBussinessLibrary.Modules.ParameterSetting;

namespace NordaLio.BellDeviceManagement
{
    public partial class PrintingManager
    {
        /// <summary>
        /// 填充打印实体
        /// </summary>
        /// <param name="printerName"></param>
        /// <param name="printDoc"></param>
        /// <param name="vprint"></param>
        /// <param name="vbills_prestore_list"></param>
        static void PopulatePagePrint(object printerName, ref FixedDocument printDoc, EPrintType vprint,
            List<bill_prestore_item> vbills_prestore_list)
        {
            // The 26 layout is the default for every print type. Only Report_80 switches to the
            // shift 80 template, and both are relative resource paths resolved by
            // Application.LoadComponent.
            Uri pagePath = new Uri("PrintingModule/GenericPage26.xaml", UriKind.Relative);
            if (vprint == EPrintType.Report_80)
                pagePath = new Uri("PrintingModule/GenericPageShift80.xaml", UriKind.Relative);
            // The `as` cast yields null if the resource is not a FixedPage. In that case the whole
            // body is skipped and printDoc gets no page.
            FixedPage page = Application.LoadComponent(pagePath) as FixedPage;
            if (page != null)
            {
                // The margin is applied before the empty-list check, but a page that returns early
                // is never added to printDoc, so the margin only matters for pages that are
                // completed.
                page.Margin = GetMargin(printerName);
                // A null or empty list ends the method here, and the caller's document is left as
                // it was.
                if (vbills_prestore_list == null || vbills_prestore_list.Count() == 0)
                    return;
                BillsReceiptModel bill_order_model = new BillsReceiptModel();
                // All header data comes from the bill of the first item. The v_bills_no of the
                // other items is never read.
                bill_order_data bill_order_data =
                    BillsManager.Instance.GetBillOrderDataModel(
                        vbills_prestore_list[0].v_bills_no);
                bill_order_model.BillOrder = bill_order_data;

                // The site number comes from this machine's MAC address and scopes the
                // salesman-printing parameter read just below.
                string site_no = ClientSiteManager.Instance.getSiteNoByMac(GetSystemInfo.GetMacAddress());
                //计算明细
                List<BillsReceiptItemModel> items = new List<BillsReceiptItemModel>();

                // Salesman text is built only when this value is exactly "yes". Any other value,
                // including null, leaves EmpServerSalesmanInfo empty for every line.
                string m_salesman_name =
                    WorkParamenterSetting.GetSystemParameterSettingForKeyFromDB(
                        WorkParamenterSetting.i_salesman_name_no_print, site_no);
                if (vbills_prestore_list != null && vbills_prestore_list.Count > 0)
                {
                    // Each item gets one receipt line, in list order, so the printed goods list
                    // keeps the caller's ordering.
                    foreach (bill_prestore_item prestoreItem in vbills_prestore_list)
                    {
                        //开始遍历消费项目，为明细准备数据
                        BillsReceiptItemModel itemData = new BillsReceiptItemModel();
                        // This rewrites v_item_name on the caller's own item object. Status 2 gets
                        // the RefundRequest prefix and status 1 gets the Revocation prefix. Other
                        // statuses are untouched, and running the method twice on the same list
                        // prefixes the name twice.
                        if (prestoreItem.i_status == 2)
                        {
                            prestoreItem.v_item_name =
                                Properties.Resources.RefundRequest +
                                prestoreItem.v_item_name;
                        }
                        if (prestoreItem.i_status == 1)
                        {
                            prestoreItem.v_item_name =
                                Properties.Resources.Revocation +
                                prestoreItem.v_item_name;
                        }
                        itemData.PrestoreItem = prestoreItem;
                        // GuestNames is set empty and then replaced by the NoCustomer text two
                        // lines down, so every line shows that text.
                        itemData.GuestNames = "";

                        itemData.EmpServiceStatusList = new List<EmpServiceStatus>();//人员状态，小票不再打印

                        if (string.IsNullOrEmpty(itemData.GuestNames))
                            itemData.GuestNames = Properties.Resources.NoCustomer;
                        itemData.EmpServerSalesmanInfo = "";
                        // Example outcomes: name "Li" with number "07" gives HandledBy + "Li(07)".
                        // Name only gives HandledBy + "Li". Number only gives HandledBy + "07".
                        // Neither gives an empty string.
                        if (m_salesman_name == "yes")
                        {
                            if (!string.IsNullOrEmpty(prestoreItem.v_salesman_name))
                            {
                                itemData.EmpServerSalesmanInfo =
                                    Properties.Resources.HandledBy +
                                    prestoreItem.v_salesman_name;
                                if (!string.IsNullOrEmpty(prestoreItem.v_salesman_no))
                                {
                                    itemData.EmpServerSalesmanInfo +=
                                        "(" + prestoreItem.v_salesman_no + ")";
                                }
                            }
                            else if (!string.IsNullOrEmpty(prestoreItem.v_salesman_no))
                            {
                                itemData.EmpServerSalesmanInfo =
                                    Properties.Resources.HandledBy +
                                    prestoreItem.v_salesman_no;
                            }
                        }
                        items.Add(itemData);
                    }
                }

                // Every item line goes into the goods list whatever its i_item_mold, but only
                // GOODS-type lines count toward the two totals below.
                bill_order_model.BillGoodsOrderItems = items;

                decimal goods_money = 0;
                // Sums f_item_money over goods lines only. Example: goods lines of 12.5 and 7.5
                // plus a non-goods line of 30 give a GoodsMoney of 20.
                items.Where(q => q.PrestoreItem.i_item_mold == BillItemType.GOODS).ToList().ForEach(
                    q => goods_money += q.PrestoreItem.f_item_money);
                bill_order_model.GoodsMoney = goods_money;

                decimal goods_number = 0;
                // Adds up r_num over the same goods lines; two goods lines with quantities 2 and 3
                // give 5.
                items.Where(q => q.PrestoreItem.i_item_mold == BillItemType.GOODS).ToList().ForEach(
                    q => goods_number += q.PrestoreItem.r_num);
                bill_order_model.GoodsNumber = goods_number;

                // Only the first company record is used. A null list leaves ComplanyInfo unset
                // here.
                List<sys_comp_info> complanys = CompanyManager.Instance.getGsxxLBList();
                if (complanys != null)
                {
                    sys_comp_info complany_info = complanys.FirstOrDefault();
                    bill_order_model.ComplanyInfo = complany_info;
                }
                // When shop info exists, its name, telephone and address overwrite the company
                // values. A company object is created if there was none, so the shop values win
                // even when they are null.
                sys_shop_reg_info model = SoftShopManagement.Instance.GetShopInfoModel();
                if (model != null)
                {
                    if (bill_order_model.ComplanyInfo == null)
                        bill_order_model.ComplanyInfo = new sys_comp_info();
                    bill_order_model.ComplanyInfo.v_company = model.v_shop_name;
                    bill_order_model.ComplanyInfo.v_company_tel = model.v_shop_telphone;
                    bill_order_model.ComplanyInfo.v_company_address = model.v_shop_address;
                }
                #region #1门店名称

                // Title example: company "Bell" gives "Bell" followed by the Receipt text. With no
                // company name, only the Receipt text is shown.
                var TextBlock_Name = page.FindName("TextBlock_Name") as TextBlock;
                if (TextBlock_Name != null)
                {
                    if (bill_order_model.ComplanyInfo != null &&
                        !string.IsNullOrEmpty(bill_order_model.ComplanyInfo.v_company))
                        TextBlock_Name.Text = bill_order_model.ComplanyInfo.v_company +
                                              Properties.Resources.Receipt;
                    else
                        TextBlock_Name.Text = Properties.Resources.Receipt;
                }
                #endregion #1门店名称
                //打印模型赋值。
                if (vbills_prestore_list == null || vbills_prestore_list.Count() == 0)
                    return;
                bill_prestore_item first_prestore =
                    vbills_prestore_list.FirstOrDefault();
                // The room row is switched on by a non-empty v_room_no, but it displays
                // v_room_name.
                if (!string.IsNullOrEmpty(first_prestore.v_room_no))
                {
                    var wrap_panel_roomNo = (page.FindName("WrapPanel_roomNo") as WrapPanel);
                    if (wrap_panel_roomNo != null)
                    {
                        wrap_panel_roomNo.Visibility = Visibility.Visible;
                        var TextBlock_roomNo =
                            page.FindName("TextBlock_roomNo") as TextBlock;
                        if (TextBlock_roomNo != null)
                            TextBlock_roomNo.Text = first_prestore.v_room_name;
                    }
                    // The empty default means a missing parameter never equals "no", so the row
                    // stays visible unless "no" is stored. This collapses WrapPanel_roomNo2, a
                    // different panel from the one made visible above.
                    if (FrontOfficeParameterSettingManager.Instance.GetParameterValueByKey(
                        PrintingManager.i_xf_print_roomNo, "") == "no")
                    {
                        var wrap_panel_roomNo2 =
                            (page.FindName("WrapPanel_roomNo2") as WrapPanel);
                        if (wrap_panel_roomNo2 != null)
                            wrap_panel_roomNo2.Visibility = Visibility.Collapsed;
                    }
                }
                // The hand number row uses v_sp_no from the first item only.
                if (!string.IsNullOrEmpty(first_prestore.v_sp_no))
                {
                    var wrap_panel_pjNo = (page.FindName("WrapPanel_pjNo") as WrapPanel);
                    if (wrap_panel_pjNo != null)
                    {
                        wrap_panel_pjNo.Visibility = Visibility.Visible;
                        var TextBlock_pjNo =
                            page.FindName("TextBlock_pjNo") as TextBlock;
                        if (TextBlock_pjNo != null)
                            TextBlock_pjNo.Text = first_prestore.v_sp_no;
                    }
                    // Unlike the room row, this collapses the same panel that was just made
                    // visible. The parameter therefore overrides a filled value.
                    if (FrontOfficeParameterSettingManager.Instance.GetParameterValueByKey(
                        PrintingManager.i_xf_print_handNo, "") == "no")
                        if (wrap_panel_pjNo != null)
                            wrap_panel_pjNo.Visibility = Visibility.Collapsed;
                }

                // The bill number comes from the order loaded for the first item, not from the
                // prestore items.
                var TextBlock_djNo = page.FindName("TextBlock_djNo") as TextBlock;
                if (TextBlock_djNo != null)
                    TextBlock_djNo.Text = bill_order_model.BillOrder.v_no;

                if (FrontOfficeParameterSettingManager.Instance.GetParameterValueByKey(
                    PrintingManager.i_xf_print_billNo, "") == "no")
                {
                    var wrap_panel_djNo2 = (page.FindName("WrapPanel_djNo2") as WrapPanel);
                    if (wrap_panel_djNo2 != null)
                        wrap_panel_djNo2.Visibility = Visibility.Collapsed;
                }

                // The operator shown is the one stored on the bill order.
                var TextBlock_skyNo = page.FindName("TextBlock_skyNo") as TextBlock;
                if (TextBlock_skyNo != null)
                    TextBlock_skyNo.Text = bill_order_model.BillOrder.v_operator_name;
                if (FrontOfficeParameterSettingManager.Instance.GetParameterValueByKey(
                    PrintingManager.i_xf_print_operator, "") == "no")
                {
                    var wrap_panel_skyNo2 = (page.FindName("WrapPanel_skyNo2") as WrapPanel);
                    if (wrap_panel_skyNo2 != null)
                        wrap_panel_skyNo2.Visibility = Visibility.Collapsed;
                }

                // The time printed is the current local time at printing, not a time stored on the
                // bill. It uses a 24-hour clock with slash-separated date parts.
                var TextBlock_shijian = page.FindName("TextBlock_shijian") as TextBlock;
                if (TextBlock_shijian != null)
                    TextBlock_shijian.Text =
                        DateTime.Now.ToString(
                            "yyyy" + "/" + "MM" + "/" + "dd" + " " + "HH" +
                            ":" +
                            "mm" + ":" + "ss");
                if (FrontOfficeParameterSettingManager.Instance.GetParameterValueByKey(
                    PrintingManager.i_xf_print_time, "") == "no")
                {
                    var wrap_panel_shijian2 =
                        (page.FindName("WrapPanel_shijian2") as WrapPanel);
                    if (wrap_panel_shijian2 != null)
                        wrap_panel_shijian2.Visibility = Visibility.Collapsed;
                }
                // 5000 device-independent units (1/96 inch each) is about 52 inches. This lets a
                // long item list lay out on one tall page instead of being cut at a standard page
                // height.
                page.Height = 5000;

                // The remark text is filled from v_mark, but the comment panel below is collapsed
                // on every call.
                var TextBlock_bz2 = page.FindName("TextBlock_bz2") as TextBlock;
                if (TextBlock_bz2 != null)
                    TextBlock_bz2.Text = bill_order_model.BillOrder.v_mark;
                var WrapPanel_comment = page.FindName("WrapPanel_comment") as StackPanel;
                WrapPanel_comment.Visibility = Visibility.Collapsed;

                var lv_bill_payments =
                    page.FindName("lv_bill_payments") as System.Windows.Controls.ListBox;
                if (lv_bill_payments != null)
                {
                    // The payments list is bound to whatever BillPayments the model holds; nothing
                    // in this method fills that collection.
                    lv_bill_payments.ItemsSource = bill_order_model.BillPayments;
                }
                var grid_packageItems =
                    page.FindName("grid_packageItems") as System.Windows.Controls.Grid;
                var lv_bill_packageItems =
                    page.FindName("lv_bill_packageItems") as System.Windows.Controls.ListBox;
                //打包
                if (bill_order_model.BillPackageOrderItems == null ||
                    bill_order_model.BillPackageOrderItems.Count == 0)
                {
                    if (grid_packageItems != null)
                        grid_packageItems.Visibility = Visibility.Collapsed;
                }
                else
                {
                    if (lv_bill_packageItems != null)
                        lv_bill_packageItems.ItemsSource = bill_order_model.BillPackageOrderItems;
                }
                bool hasGoodsSaleItem = false;
                var grid_bill_goods_items =
                    page.FindName("grid_bill_goods_items") as System.Windows.Controls.Grid;
                var lv_bill_goods_items =
                    page.FindName("lv_bill_goods_items") as System.Windows.Controls.ListBox;
                //销售物品
                if (bill_order_model.BillGoodsOrderItems == null ||
                    bill_order_model.BillGoodsOrderItems.Count == 0)
                {
                    if (grid_bill_goods_items != null)
                        grid_bill_goods_items.Visibility = Visibility.Collapsed;
                }
                else
                {
                    if (lv_bill_goods_items != null)
                        lv_bill_goods_items.ItemsSource = bill_order_model.BillGoodsOrderItems;
                }
                var grid_bill_services_items =
                    page.FindName("grid_bill_services_items") as System.Windows.Controls.Grid;
                var lv_bill_services_items =
                    page.FindName("lv_bill_services_items") as System.Windows.Controls.ListBox;
                //服务牌
                if (bill_order_model.BillServerOrderItems == null ||
                    bill_order_model.BillServerOrderItems.Count == 0)
                {
                    if (grid_bill_services_items != null)
                        grid_bill_services_items.Visibility = Visibility.Collapsed;
                }
                else
                {
                    if (lv_bill_services_items != null)
                        lv_bill_services_items.ItemsSource = bill_order_model.BillServerOrderItems;
                }

                var TextBlock_goodsNumber =
                    page.FindName("TextBlock_goodsNumber") as TextBlock;
                // Number and money use the default decimal ToString. Example: a GoodsNumber of 5
                // prints as GoodsNumTitle + "5".
                if (TextBlock_goodsNumber != null)
                    TextBlock_goodsNumber.Text = Properties.Resources.GoodsNumTitle +
                                                 bill_order_model.GoodsNumber;
                var TextBlock_goodsMoney =
                    page.FindName("TextBlock_goodsMoney") as TextBlock;
                if (TextBlock_goodsMoney != null)
                    TextBlock_goodsMoney.Text = Properties.Resources.GoodsMoneyTitle +
                                                bill_order_model.GoodsMoney;
                var TextBlock_serverNumber =
                    page.FindName("TextBlock_serverNumber") as TextBlock;
                // The service totals reuse the goods number and money labels, so only the values
                // differ between the two summary rows.
                if (TextBlock_serverNumber != null)
                    TextBlock_serverNumber.Text = Properties.Resources.GoodsNumTitle +
                                                 bill_order_model.ServerNumber;
                var TextBlock_serverMoney =
                    page.FindName("TextBlock_serverMoney") as TextBlock;
                if (TextBlock_serverMoney != null)
                    TextBlock_serverMoney.Text = Properties.Resources.GoodsMoneyTitle +
                                                bill_order_model.ServerMoney;

                #region 会员消费情况
                // 如果会员信息为空，则会员情况不展示 很有可能是非会员消费
                if (bill_order_model.MemConsumption == null)
                {
                    Grid gridMemInfo = page.FindName("gridMemInfo") as Grid;
                    if (gridMemInfo != null)
                        gridMemInfo.Visibility = Visibility.Collapsed;
                }
                else //显示会员消费情况
                {
                    // Card text example: name "Wang" with number "M001" prints as "Wang(M001)".
                    TextBlock TextBlockMemCard = page.FindName("tbMemberCard") as TextBlock;
                    if (TextBlockMemCard != null)
                    {
                        var hy_no = bill_order_model.MemConsumption.v_hy_no;
                        TextBlockMemCard.Text = bill_order_model.MemConsumption.v_hy_name + "(" + hy_no + ")";
                    }

                    TextBlock TextBlockChangeIntegral = page.FindName("tbChangeIntegral") as TextBlock;
                    if (TextBlockChangeIntegral != null)
                    {
                        // A null points value prints the literal text "no". Otherwise the nullable
                        // value's ToString is used.
                        var f_jifen = bill_order_model.MemConsumption.f_jifen == null
                            ? "no"
                            : bill_order_model.MemConsumption.f_jifen.ToString();
                        TextBlockChangeIntegral.Text = f_jifen == null ? "no" : f_jifen;
                    }

                    TextBlock TextBlockCumulativeIntegral =
                        page.FindName("tbCumulativeIntegral") as TextBlock;
                    if (TextBlockCumulativeIntegral != null)
                    {
                        // Cumulative points follow the same rule, with "no" for null.
                        var f_sum_jifen = bill_order_model.MemConsumption.f_sum_jifen == null
                            ? "no"
                            : bill_order_model.MemConsumption.f_sum_jifen.ToString();
                        TextBlockCumulativeIntegral.Text = f_sum_jifen == null
                            ? "no"
                            : f_sum_jifen;
                    }

                    decimal billConsumptionSum;
                    TextBlock tbTotalAmount = page.FindName("tbTotalAmount") as TextBlock;
                    if (tbTotalAmount != null)
                    {
                        //累计
                        var sum = bill_order_model.MemConsumption.f_last_total_money +
                                  bill_order_model.MemConsumption.f_total_money;
                        billConsumptionSum = sum ?? 0.00M;
                        tbTotalAmount.Text = billConsumptionSum.ToString();
                    }

                    TextBlock TextBlockBalance = page.FindName("tbBalance") as TextBlock;
                    if (TextBlockBalance != null)
                    {
                        //余额
                        billConsumptionSum = bill_order_model.MemConsumption.f_last_total_money == null
                            ? 0.00M
                            : (decimal)bill_order_model.MemConsumption.f_last_total_money;
                        TextBlockBalance.Text = billConsumptionSum.ToString();
                    }
                }
                #endregion 会员消费情况

                #region 打赏订单余额显示
                // `&&` binds tighter than `||`, so the grid shows when the remaining list is
                // non-null and non-empty, or when hasGoodsSaleItem is true.
                if (bill_order_model.MemRemainingModelList != null &&
                    bill_order_model.MemRemainingModelList.Count > 0 || hasGoodsSaleItem)
                {
                    var gridMemRemaining =
                        page.FindName("gridMemRemaining") as Grid;
                    if (gridMemRemaining != null)
                    {
                        gridMemRemaining.Visibility = Visibility.Visible;
                        var lv_mem_remaining_items =
                            page.FindName("lv_mem_remaining_items") as System.Windows.Controls.ListBox;
                        lv_mem_remaining_items.ItemsSource = bill_order_model.MemRemainingModelList;
                    }
                }
                #endregion 打赏订单余额显示

                #region 公司信息
                // Both panels are looked up once and shared by the content checks and the
                // parameter checks below.
                WrapPanel wrap_panel_tel2 =
                    (page.FindName("WrapPanel_telephone") as WrapPanel);
                WrapPanel wrap_panel_addr2 = (page.FindName("WrapPanel_address") as WrapPanel);

                // With no company info at all, both contact rows are hidden.
                if (bill_order_model.ComplanyInfo == null)
                {
                    if (wrap_panel_tel2 != null)
                        wrap_panel_tel2.Visibility = Visibility.Collapsed;
                    if (wrap_panel_addr2 != null)
                        wrap_panel_addr2.Visibility = Visibility.Collapsed;
                }
                else
                {
                    // Example: an empty address hides the address row, while an address of "1 Main
                    // St" fills TextBlock_address and leaves the row visible.
                    if (string.IsNullOrEmpty(bill_order_model.ComplanyInfo.v_company_address))
                    {
                        wrap_panel_addr2.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        var TextBlock_addr =
                            page.FindName("TextBlock_address") as TextBlock;
                        if (TextBlock_addr != null)
                            TextBlock_addr.Text = bill_order_model.ComplanyInfo.v_company_address;
                    }

                    if (string.IsNullOrEmpty(bill_order_model.ComplanyInfo.v_company_tel))
                    {
                        wrap_panel_tel2.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        var TextBlock_tel = page.FindName("TextBlock_telephone") as TextBlock;
                        if (TextBlock_tel != null)
                            TextBlock_tel.Text = bill_order_model.ComplanyInfo.v_company_tel;
                    }
                }

                // These parameter checks run after the content checks and can only collapse a row,
                // so a stored "no" hides a row even when it has text.
                if (FrontOfficeParameterSettingManager.Instance.GetParameterValueByKey(
                    PrintingManager.i_xf_print_tel, "") == "no")
                {
                    //设置电话不打印。
                    if (wrap_panel_tel2 != null)
                        wrap_panel_tel2.Visibility = Visibility.Collapsed;
                }

                if (FrontOfficeParameterSettingManager.Instance.GetParameterValueByKey(
                    PrintingManager.i_xf_print_adress, "") == "no")
                {
                    //设置地址不打印。
                    if (wrap_panel_addr2 != null)
                        wrap_panel_addr2.Visibility = Visibility.Collapsed;
                }
                #endregion 公司信息

                // The agreement grid starts hidden in the template as this code shows it, and it
                // becomes visible only when ProtocolModel is present. It shows v_gzuname and
                // f_xy_money.
                if (bill_order_model.ProtocolModel != null)
                {
                    Grid gridAgreementInfo =
                        page.FindName("gridAgreementInfo") as Grid;
                    if (gridAgreementInfo != null)
                        gridAgreementInfo.Visibility = Visibility.Visible;
                    TextBlock tbHandledCompany =
                        page.FindName("tbHandledCompany") as TextBlock;
                    if (tbHandledCompany != null)
                        tbHandledCompany.Text = bill_order_model.ProtocolModel.v_gzuname;
                    TextBlock tbCommission =
                        page.FindName("tbCommission") as TextBlock;
                    if (tbCommission != null)
                        tbCommission.Text = bill_order_model.ProtocolModel.f_xy_money.ToString();
                }

                // The FixedPage becomes the child of a new PageContent through IAddChild. That
                // PageContent is appended after any pages already in printDoc, so repeated calls
                // build a multi-page document in call order.
                PageContent page_content = new PageContent();
                ((IAddChild)page_content).AddChild(page);
                printDoc.Pages.Add(page_content);
            }
        }
    }
}
