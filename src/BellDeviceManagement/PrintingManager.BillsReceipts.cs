/*
 * Splits one bill's prestore items into printable receipt models, one receipt per item type
 * number. BuildBillsReceiptModels loads the bill order, optionally narrows the items to the
 * project types set in the front-office parameters, and drops some status-3 items. It then groups
 * the rest by type number. For each group it builds display rows carrying staff roles, guest names
 * and salesman text, files them into goods, service and package lists, and adds totals plus
 * company and shop details. The caller's item objects are changed along the way, because their
 * names get status prefixes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using ZenrarenDatabaseEntityFunction.BLL.BillsManagement;
using ZenrarenDatabaseEntityFunction;
using ZenrarenDatabaseEntityFunction.BLL.SystemManagement;
using System.Windows;
using Imaging = System.Windows.Media.Imaging;
using System.Windows.Documents;
using System.Printing;
using ZenrarenDatabaseEntityFunction.BLL.FrontSettingManagement;
using ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement;
using ZENRARENCommonFunction.Common;
using TZXMCBussinessLibrary.Models.Model;
using TZXMCBussinessLibrary.Modules.ParameterSetting;

namespace NordaLio.BellDeviceManagement
{
    public partial class PrintingManager
    {
        /// <summary>
        /// Returns null when the bill order is missing, when no items are passed, or when filtering
        /// leaves nothing; otherwise it returns a non-empty list, since a receipt is only made for
        /// a group that has items. The billNo argument is cast to string, so any other runtime type
        /// throws InvalidCastException. The order lookup runs before the item checks, so it is made
        /// even when the items are empty.
        /// </summary>
        private static List<BillsReceiptModel> BuildBillsReceiptModels(object billNo, List<bill_prestore_item> prestoreItems)
        {
            List<bill_prestore_item> items = null;
            {
                // The order is only attached to each receipt at the end; its presence is the one
                // thing checked here.
                bill_order_data billOrder = BillsManager.Instance.GetBillOrderDataModel((string)billNo);
                items = prestoreItems;
                if (billOrder == null)
                {
                    return null;
                }
                if (items == null || items.Count == 0)
                {
                    return null;
                }
                // Both parameters are read with an empty default. Filtering applies only when the
                // enable flag is exactly "是" and the project list is non-empty; any other flag
                // value prints every item.
                String enableProjectValue = FrontOfficeParameterSettingManager.Instance.GetParameterValueByKey("GoodsDiffBillTypeEnableProject", "");
                String projectListValue = FrontOfficeParameterSettingManager.Instance.GetParameterValueByKey("GoodsDiffBillTypeProjectList", "");
                if (!string.IsNullOrEmpty(projectListValue) && enableProjectValue == "是")
                {
                    // Entries are compared exactly as split, with no trimming, so "商品, A01" would
                    // look for a type number of " A01". For example "商品,A01" keeps items of list
                    // type 0 or 2 plus items whose type number is A01.
                    String[] projectTypes = projectListValue.Split(',');
                    List<bill_prestore_item> filteredItems = new List<bill_prestore_item>();
                    // The outer loop runs over the configured entries, so the filtered list is
                    // ordered by entry first and then by the original item order. An item matched
                    // by two entries (e.g. "商品" and its own type number) is kept once.
                    for (int index = 0; index < projectTypes.Length; index++)
                    {
                        foreach (bill_prestore_item prestoreItem in items)
                        {
                            if (projectTypes[index] == "商品")
                            {
                                // The "商品" entry selects by list type rather than type number. The
                                // continue skips the type-number test, so that entry cannot add
                                // the same item a second time.
                                if (prestoreItem.i_item_list_type == "0" || prestoreItem.i_item_list_type == "2")
                                {
                                    filteredItems.Add(prestoreItem);
                                    continue;
                                }
                            }
                            if (prestoreItem.v_item_type_no == projectTypes[index])
                            {
                                filteredItems.Add(prestoreItem);
                            }
                        }
                    }
                    items = filteredItems.Distinct().ToList();
                }
                // Drops an item only when its status is 3 and its end guest id is 0. An item with
                // status 3 and a non-zero end guest id still prints, and so does any item with
                // another status.
                items = items.Where(item => (item.i_status != 3 || item.i_end_guest_id != 0)).ToList();
                if (items == null || items.Count == 0)
                {
                    return null;
                }
                // Keys are the raw type numbers, and each distinct one later becomes its own
                // receipt. A null type number would make the Dictionary throw
                // ArgumentNullException.
                Dictionary<String, List<bill_prestore_item>> dictionaryBillsReceipt = new Dictionary<String, List<bill_prestore_item>>();
                foreach (bill_prestore_item item in items)
                {
                    if (!dictionaryBillsReceipt.ContainsKey(item.v_item_type_no))
                    {
                        List<bill_prestore_item> tempList = new List<bill_prestore_item>();
                        tempList.Add(item);
                        dictionaryBillsReceipt.Add(item.v_item_type_no, tempList);
                    }
                    else
                    {
                        List<bill_prestore_item> tempList = dictionaryBillsReceipt[item.v_item_type_no];
                        tempList.Add(item);
                        dictionaryBillsReceipt[item.v_item_type_no] = tempList;
                    }
                }
                // The site number is looked up from this machine's MAC address. The salesman-print
                // switch is then read for that site, so different terminals can differ.
                String siteNo = ClientSiteManager.Instance.getSiteNoByMac(ZENRARENCommonFunction.Common.GetSystemInfo.GetMacAddress());
                String salemanEnablePrint = WorkParamenterSetting.GetSystemParameterSettingForKeyFromDB(WorkParamenterSetting.i_salesman_name_no_print, siteNo);
                List<BillsReceiptModel> printBillsReceiptModels = new List<BillsReceiptModel>();
                foreach (var dictionaryKV in dictionaryBillsReceipt)
                {
                    if (dictionaryKV.Value != null && dictionaryKV.Value.Count > 0)
                    {
                        decimal moneySumTotal = 0M;
                        BillsReceiptModel tempBillsReceipt = new BillsReceiptModel();
                        List<BillsReceiptItemModel> tempGoodsBillsReceiptItemModel = new List<BillsReceiptItemModel>();
                        List<BillsReceiptItemModel> tempServerBillsReceiptItemModel = new List<BillsReceiptItemModel>();
                        List<BillsReceiptItemModel> tempPackageBillsReceiptItemModel = new List<BillsReceiptItemModel>();
                        foreach (bill_prestore_item itemPrestore in dictionaryKV.Value)
                        {
                            BillsReceiptItemModel tempTBillsReceiptItem = new BillsReceiptItemModel();
                            // These prefixes are written onto the caller's bill_prestore_item
                            // objects, not onto copies. Building twice from the same list adds
                            // them twice.
                            if(itemPrestore.i_status == 2)
                            {
                                // Status 2 gets "[退]" and status 1 gets "[撤]". Only one can apply,
                                // since the status holds a single value.
                                itemPrestore.v_item_name = "[退]" + itemPrestore.v_item_name;
                            }
                            if (itemPrestore.i_status == 1)
                            {
                                itemPrestore.v_item_name = "[撤]" + itemPrestore.v_item_name;
                            }
                            if (itemPrestore.i_item_list_type == "2")
                            {
                                // The gift prefix is added last, so it sits outermost; a returned
                                // gift item reads "(赠送)[退]name".
                                itemPrestore.v_item_name = "(赠送)" + itemPrestore.v_item_name;

                            }
                            tempTBillsReceiptItem.PrestoreItem = itemPrestore;
                            tempTBillsReceiptItem.GuestNames = "";
                            // This list collects one entry per staff member across all six role
                            // fields, tagged with the role label. Each of the six blocks below
                            // adds to it in a fixed order.
                            tempTBillsReceiptItem.EmpServiceStatusList = new List<EmpServiceStatus>();

                            // The same variable is reused for every new entry; each entry is a
                            // fresh object, so the list does not share instances.
                            EmpServiceStatus tempEmpServiceStatus = null;

                            // Numbers and names are paired by position after splitting on commas.
                            // The name list needs at least as many entries as the number list, or
                            // the index throws. Empty numbers, as from a trailing comma, are
                            // skipped.
                            if (itemPrestore.v_no_specify_guest_no != null && itemPrestore.v_no_specify_guest_name != null)
                            {
                                string[] noSpecifyGuestNos = itemPrestore.v_no_specify_guest_no.Split(',');
                                string[] noSpecifyGuestNames = itemPrestore.v_no_specify_guest_name.Split(',');
                                for (int i = 0; i < noSpecifyGuestNos.Length; i++)
                                {
                                    if(!string.IsNullOrEmpty(noSpecifyGuestNos[i]))
                                    {
                                       tempEmpServiceStatus = new EmpServiceStatus();
                                       tempEmpServiceStatus.EmpNo = noSpecifyGuestNos[i];
                                       tempEmpServiceStatus.EmpName = noSpecifyGuestNames[i];
                                       tempEmpServiceStatus.EmpStatus = "散客";
                                       tempTBillsReceiptItem.EmpServiceStatusList.Add(tempEmpServiceStatus);
                                    }
                                }
                            }
                            // Same positional pairing as above, for specified staff, tagged "指定".
                            if (itemPrestore.v_specify_guest_no != null && itemPrestore.v_specify_guest_name != null)
                            {
                                string[] specifyGuestNos = itemPrestore.v_specify_guest_no.Split(',');
                                string[] specifyGuestNames = itemPrestore.v_specify_guest_name.Split(',');
                                for (int i = 0; i < specifyGuestNos.Length; i++)
                                {
                                    if (!string.IsNullOrEmpty(specifyGuestNos[i]))
                                    {
                                        tempEmpServiceStatus = new EmpServiceStatus();
                                        tempEmpServiceStatus.EmpNo = specifyGuestNos[i];
                                        tempEmpServiceStatus.EmpName = specifyGuestNames[i];
                                        tempEmpServiceStatus.EmpStatus = "指定";
                                        tempTBillsReceiptItem.EmpServiceStatusList.Add(tempEmpServiceStatus);
                                    }

                                }
                            }
                            // Overtime staff are paired the same way and tagged "加钟".
                            if (itemPrestore.v_overtime_no != null && itemPrestore.v_overtime_name != null)
                            {
                                string[] overTimeNos = itemPrestore.v_overtime_no.Split(',');
                                string[] overTimeNames = itemPrestore.v_overtime_name.Split(',');
                                for (int i = 0; i < overTimeNos.Length; i++)
                                {
                                    if (!string.IsNullOrEmpty(overTimeNos[i]))
                                    {
                                        tempEmpServiceStatus = new EmpServiceStatus();
                                        tempEmpServiceStatus.EmpNo = overTimeNos[i];
                                        tempEmpServiceStatus.EmpName = overTimeNames[i];
                                        tempEmpServiceStatus.EmpStatus = "加钟";
                                        tempTBillsReceiptItem.EmpServiceStatusList.Add(tempEmpServiceStatus);

                                    }

                                }
                            }
                            // Call-clock staff are paired the same way and tagged "点钟".
                            if (itemPrestore.v_call_clock_no != null && itemPrestore.v_call_clock_name != null)
                            {
                                string[] callNos = itemPrestore.v_call_clock_no.Split(',');
                                string[] callNames = itemPrestore.v_call_clock_name.Split(',');
                                for (int i = 0; i < callNos.Length; i++)
                                {
                                    if (!string.IsNullOrEmpty(callNos[i]))
                                    {
                                        tempEmpServiceStatus = new EmpServiceStatus();
                                        tempEmpServiceStatus.EmpNo = callNos[i];
                                        tempEmpServiceStatus.EmpName = callNames[i];
                                        tempEmpServiceStatus.EmpStatus = "点钟";
                                        tempTBillsReceiptItem.EmpServiceStatusList.Add(tempEmpServiceStatus);

                                    }

                                }
                            }
                            // Select-clock staff are paired the same way and tagged "选钟".
                            if (itemPrestore.v_select_clock_no != null && itemPrestore.v_select_clock_name != null)
                            {
                                string[] selectClockNos = itemPrestore.v_select_clock_no.Split(',');
                                string[] selectClockNames = itemPrestore.v_select_clock_name.Split(',');
                                for (int i = 0; i < selectClockNos.Length; i++)
                                {
                                    if (!string.IsNullOrEmpty(selectClockNos[i]))
                                    {
                                        tempEmpServiceStatus = new EmpServiceStatus();
                                        tempEmpServiceStatus.EmpNo = selectClockNos[i];
                                        tempEmpServiceStatus.EmpName = selectClockNames[i];
                                        tempEmpServiceStatus.EmpStatus = "选钟";
                                        tempTBillsReceiptItem.EmpServiceStatusList.Add(tempEmpServiceStatus);

                                    }

                                }
                            }
                            // Add-bell entries are also tagged "选钟", so on the role list they look
                            // the same as select-clock entries.
                            if (itemPrestore.v_addbell_clock_no != null && itemPrestore.v_addbell_clock_name != null)
                            {
                                string[] addbellClockNos = itemPrestore.v_addbell_clock_no.Split(',');
                                string[] addbellClockNames = itemPrestore.v_addbell_clock_name.Split(',');
                                for (int i = 0; i < addbellClockNos.Length; i++)
                                {
                                    if (!string.IsNullOrEmpty(addbellClockNos[i]))
                                    {
                                        tempEmpServiceStatus = new EmpServiceStatus();
                                        tempEmpServiceStatus.EmpNo = addbellClockNos[i];
                                        tempEmpServiceStatus.EmpName = addbellClockNames[i];
                                        tempEmpServiceStatus.EmpStatus = "选钟";
                                        tempTBillsReceiptItem.EmpServiceStatusList.Add(tempEmpServiceStatus);

                                    }

                                }
                            }

                            // Each group of names is added with a trailing "/" and a suffix for
                            // call and select clocks. For example, specified "A,B" and call clock
                            // "C" give "A,B/C(点钟)/". Empty groups are left out.
                            if (itemPrestore.v_no_specify_guest_name != null && itemPrestore.v_no_specify_guest_name.Length > 0)
                            {
                                // These checks test only the name fields, unlike the role list,
                                // which needs both number and name. A name without numbers still
                                // shows here.
                                tempTBillsReceiptItem.GuestNames += itemPrestore.v_no_specify_guest_name + "/";
                            }
                            if (itemPrestore.v_specify_guest_name != null && itemPrestore.v_specify_guest_name.Length > 0)
                            {
                                tempTBillsReceiptItem.GuestNames += itemPrestore.v_specify_guest_name  + "/";
                            }
                            if (itemPrestore.v_overtime_name != null && itemPrestore.v_overtime_name.Length > 0)
                            {
                                tempTBillsReceiptItem.GuestNames += itemPrestore.v_overtime_name  + "/";
                            }
                            if (itemPrestore.v_call_clock_name != null && itemPrestore.v_call_clock_name.Length > 0)
                            {
                                tempTBillsReceiptItem.GuestNames += itemPrestore.v_call_clock_name + "(点钟)/";
                            }
                            if (itemPrestore.v_select_clock_name != null && itemPrestore.v_select_clock_name.Length > 0)
                            {
                                tempTBillsReceiptItem.GuestNames += itemPrestore.v_select_clock_name + "(选钟)/";
                            }
                            if (itemPrestore.v_addbell_clock_name != null && itemPrestore.v_addbell_clock_name.Length > 0)
                            {
                                tempTBillsReceiptItem.GuestNames += itemPrestore.v_addbell_clock_name + "(选钟)/";
                            }
                            // When every name group is empty, "无" is shown instead of a blank.
                            if (String.IsNullOrEmpty(tempTBillsReceiptItem.GuestNames))
                            {
                                tempTBillsReceiptItem.GuestNames = "无";
                            }

                            // Starts empty, so the text stays blank when the site switch is off or
                            // the item has no salesman name or number.
                            tempTBillsReceiptItem.EmpServerSalesmanInfo = "";
                            //员工服务打印业务员信息                           
                            if (salemanEnablePrint == "是")
                            {
                                if (!String.IsNullOrEmpty(itemPrestore.v_salesman_name))
                                {
                                    tempTBillsReceiptItem.EmpServerSalesmanInfo = "(" + itemPrestore.v_salesman_name;
                                    if (!String.IsNullOrEmpty(itemPrestore.v_salesman_no))
                                    {
                                        tempTBillsReceiptItem.EmpServerSalesmanInfo += "/" + itemPrestore.v_salesman_no + "号";
                                    }
                                    tempTBillsReceiptItem.EmpServerSalesmanInfo += ")";
                                }
                                else if (!String.IsNullOrEmpty(itemPrestore.v_salesman_no))
                                {
                                    tempTBillsReceiptItem.EmpServerSalesmanInfo = "(" + itemPrestore.v_salesman_no + "号)";
                                }
                            }
                            // Gift rows, with list type "2", always go to the package list
                            // whatever their classify value. Non-gift rows go by classify: 0 to
                            // services, 1 to goods, 2 to packages. Any other classify value puts
                            // the row on none of the lists.
                            if (itemPrestore.i_item_classify == 0 && itemPrestore.i_item_list_type != "2")
                            {
                                tempServerBillsReceiptItemModel.Add(tempTBillsReceiptItem);
                            }
                            else if (itemPrestore.i_item_classify == 1 && itemPrestore.i_item_list_type != "2")
                            {
                                tempGoodsBillsReceiptItemModel.Add(tempTBillsReceiptItem);
                            }
                            else if (itemPrestore.i_item_classify == 2 || itemPrestore.i_item_list_type == "2")
                            {
                                tempPackageBillsReceiptItemModel.Add(tempTBillsReceiptItem);
                            }
                        }
                        // Goods and service receipts are filled the same way; the package list
                        // gets no totals below.
                        tempBillsReceipt.BillGoodsOrderItems = tempGoodsBillsReceiptItemModel;
                        tempBillsReceipt.BillServerOrderItems = tempServerBillsReceiptItemModel;
                        tempBillsReceipt.BillPackageOrderItems = tempPackageBillsReceiptItemModel;

                        moneySumTotal = 0;
                        // Each total leaves out rows whose model list type is 2 when the secondary
                        // list type is 0 or 1; every other row is counted. The same filter is used
                        // for all four sums, so money and quantity cover the same rows.
                        tempGoodsBillsReceiptItemModel.Where(itemP => itemP.i_item_list_type != 2 || (itemP.i_Item_list_2_type != 0 && itemP.i_Item_list_2_type != 1)).ToList().ForEach(item => moneySumTotal += item.v_moneyTotal);
                        tempBillsReceipt.GoodsMoney = moneySumTotal;

                        moneySumTotal = 0;
                        tempServerBillsReceiptItemModel.Where(item => item.i_item_list_type != 2 || (item.i_Item_list_2_type != 1 && item.i_Item_list_2_type != 0)).ToList().ForEach(item => moneySumTotal += item.v_moneyTotal);
                        tempBillsReceipt.ServerMoney = moneySumTotal;

                        moneySumTotal = 0;
                        // Quantities are summed into the same decimal accumulator, which is reset
                        // before each sum so the totals stay separate.
                        tempGoodsBillsReceiptItemModel.Where(item => item.i_item_list_type != 2 || (item.i_Item_list_2_type != 1 && item.i_Item_list_2_type != 0)).ToList().ForEach(item => moneySumTotal += item.v_item_number);
                        tempBillsReceipt.GoodsNumber = moneySumTotal;

                        moneySumTotal = 0;
                        tempServerBillsReceiptItemModel.Where(item => item.i_item_list_type != 2 || (item.i_Item_list_2_type != 1 && item.i_Item_list_2_type != 0)).ToList().ForEach(item => moneySumTotal += item.v_item_number);
                        tempBillsReceipt.ServerNumber = moneySumTotal;
                        //单位信息
                        {
                            // Company and shop details are fetched again for every group, so each
                            // receipt makes its own calls. Only the first company record is used,
                            // and an empty list leaves ComplanyInfo null.
                            var gsxxList= CompanyManager.Instance.getGsxxLBList();
                            if (gsxxList != null)
                            {
                                var itemInfo = gsxxList.FirstOrDefault();
                                tempBillsReceipt.ComplanyInfo = itemInfo;
                            }
                            //门店信息
                            var storeModel = SoftShopManagement.Instance.GetShopInfoModel();
                            // Shop name, phone and address overwrite the company fields when a
                            // shop record exists. If there was no company record, a new
                            // sys_comp_info is made to carry them.
                            if (storeModel != null)
                            {
                                if (tempBillsReceipt.ComplanyInfo == null)
                                {
                                    tempBillsReceipt.ComplanyInfo = new sys_comp_info();
                                }
                                tempBillsReceipt.ComplanyInfo.v_company = storeModel.v_shop_name;
                                tempBillsReceipt.ComplanyInfo.v_company_tel = storeModel.v_shop_telphone;
                                tempBillsReceipt.ComplanyInfo.v_company_address = storeModel.v_shop_address;
                            }
                            tempBillsReceipt.BillOrder = billOrder;
                            // The group's type number is kept on the receipt so each printed
                            // receipt can be told apart by item type.
                            tempBillsReceipt.goodTypeNo = dictionaryKV.Key;
                            printBillsReceiptModels.Add(tempBillsReceipt);
                        }
                    }
                }


                // The receipts are in the order the dictionary gives its groups, one per type
                // number that still had items after filtering.
                return printBillsReceiptModels;
            }

        }
    }
}
