/*
 * Keeps a shared in-memory record of which machine, identified by its upper-cased MAC, last
 * reported a bill state for each order number, and uses it to coordinate checkout between
 * machines. OperateBills finds the newest entry for the same order from a different MAC: if one
 * exists, its status becomes the result, and a NoneBill entry is removed and its order unlocked;
 * otherwise the report is copied into the list, and a CheckoutBill report adds the order to the
 * process-wide CheckingOutOrderList and uploads a lock with flag 0. DeleteBills drops every entry
 * for one MAC and uploads flag 1 for any of their orders still checking out. Both methods swallow
 * all exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NordaLio.DataContract;
using Newtonsoft.Json;

namespace NordaLio.SiteManagment
{
    /// <summary>
    /// 客户端管理
    /// </summary>
    public class SiteManager
    {
        /// <summary>
        /// Shared by every caller of both methods; each read or write happens inside a lock on this
        /// list.
        /// </summary>
        public static List<SiteBillStateModel> m_SiteBillLists;
        static SiteManager() {
            m_SiteBillLists = new List<SiteBillStateModel>();
        }
        //处理订单信息
        public static EBillStatus OperateBills(SiteBillStateModel model) { 
            // Also the result when the input is rejected or anything in the try block throws.
            EBillStatus tmp_state = EBillStatus.NoneBill;
            try
            {
                // Nothing is recorded for a missing model or order number.
                if (model == null || string.IsNullOrEmpty(model.SiteBillNo))
                {
                    return tmp_state;
                }
                // A null MAC throws here, and the catch makes the result NoneBill.
                var mac = model.SiteBillMac.ToUpper();
                var orderNo = model.SiteBillNo;
                //获取最近的订单操作
                SiteBillStateModel curBill;
                lock (m_SiteBillLists)
                {
                    // Entries from the same MAC are skipped, so a machine never matches its own
                    // earlier report. Example: order A has entries from X at time 1 and from Y at
                    // time 2; a report from X gets Y's entry, while a report from Y gets X's.
                    curBill = m_SiteBillLists.OrderByDescending(o => o.SiteBillTime).Where(x => x.SiteBillNo == orderNo && x.SiteBillMac != mac).FirstOrDefault();
                }
                // When a matching entry exists, the incoming model itself is never stored.
                if (curBill != null)
                {
                    switch (curBill.SiteBillStatus)
                    {
                        // Only this case changes state: the other machine's entry is removed and,
                        // if the order is checking out here, it is released.
                        case EBillStatus.NoneBill:
                            lock (m_SiteBillLists)
                            {
                                m_SiteBillLists.Remove(curBill);
                                tmp_state = EBillStatus.NoneBill;
                            }
                            //刷新本机结账数据,如果存在订单号时，则进行去除操作，防止计费不准确的情况
                            var checkingOutOrders = TZXMCBussinessLibrary.Modules.StaticVariables.PublicVariables.CheckingOutOrderList;
                            lock (checkingOutOrders)
                            {
                                var tmp_order = checkingOutOrders.FirstOrDefault(x => x == orderNo);
                                if (!string.IsNullOrEmpty(tmp_order))
                                {
                                    //移除订单
                                    TZXMCBussinessLibrary.Modules.StaticVariables.PublicVariables.CheckingOutOrderList.Remove(tmp_order);
                                    //网管结账退出时，通知解除账单锁定
                                    ZenrarenScsyndataLibrary.API.CheckoutManager.APICheckoutBillsLock.uploadCheckoutBillsLock(tmp_order, 1);
                                }
                            }
                            break;
                        // The other machine's status is passed back to the caller unchanged, and
                        // nothing is recorded.
                        case EBillStatus.CheckoutBill:
                            tmp_state = EBillStatus.CheckoutBill;
                            break;
                        case EBillStatus.PlaceOrder:
                            tmp_state = EBillStatus.PlaceOrder;
                            break;
                        // Any other status leaves the list untouched and returns NoneBill.
                        default:
                            break;
                    }
                }
                else
                {

                    // A copy is stored instead of the caller's object, with the MAC upper-cased so
                    // later comparisons ignore case.
                    SiteBillStateModel tmpModel = new SiteBillStateModel();
                    tmpModel.SiteBillIP = model.SiteBillIP;
                    tmpModel.SiteBillMac = model.SiteBillMac.ToUpper();
                    tmpModel.SiteBillNo = model.SiteBillNo;
                    tmpModel.SiteBillStatus = model.SiteBillStatus;
                    tmpModel.SiteBillTime = model.SiteBillTime;
                    tmpModel.SiteCumputerName = model.SiteCumputerName;

                    lock (m_SiteBillLists)
                    {
                        m_SiteBillLists.Add(tmpModel);
                    }

                    //操作订单结账状态
                    if (model.SiteBillStatus == EBillStatus.CheckoutBill)
                    {
                        //发送账单列表锁定结账状态消息(防止跨机器操作订单),0表示锁定账单列表
                        var checkingOutOrders = TZXMCBussinessLibrary.Modules.StaticVariables.PublicVariables.CheckingOutOrderList;
                        lock (checkingOutOrders)
                        {
                            // Skips an order already checking out, so repeated CheckoutBill
                            // reports add it once and upload the lock once.
                            if (string.IsNullOrEmpty(TZXMCBussinessLibrary.Modules.StaticVariables.PublicVariables.CheckingOutOrderList.FirstOrDefault(x => x == model.SiteBillNo)))
                            {
                                if (!string.IsNullOrEmpty(model.SiteBillNo)) {
                                    TZXMCBussinessLibrary.Modules.StaticVariables.PublicVariables.CheckingOutOrderList.Add(model.SiteBillNo);
                                    //网管结账时,通知锁定账单
                                    ZenrarenScsyndataLibrary.API.CheckoutManager.APICheckoutBillsLock.uploadCheckoutBillsLock(model.SiteBillNo, 0);
                                }
                            }
                        }
                        
                    }
                }
            }
            catch
            {

            }
            

            // Only a matching entry from another machine gives a result other than NoneBill.
            return tmp_state;
        }
        //删除相应的账单数据
        public static void DeleteBills(string mac)
        {
            try
            {
                // A null MAC throws here and the method returns without doing anything.
                var tmp_mac = mac.ToUpper();
                List<SiteBillStateModel> orderLists;
                lock (m_SiteBillLists)
                {
                    // ToList copies the matches, so the loops below still see them after they are
                    // removed from the shared list.
                    orderLists = m_SiteBillLists.Where(x => x.SiteBillMac == tmp_mac).ToList();
                }
                var tmp_orders = "";
                List<string> orders = new List<string>();
                if (orderLists == null)
                {
                    return;
                }
                foreach (var siteBill in orderLists)
                {
                    // An order with several entries for this MAC is listed once in the log text.
                    if (orders.Contains(siteBill.SiteBillNo))
                        continue;
                    tmp_orders += $"{siteBill.SiteBillNo},";
                    orders.Add(siteBill.SiteBillNo);
                }

                lock (m_SiteBillLists)
                {
                    // The entries read above are removed in place, so every caller keeps locking
                    // the same list.
                    m_SiteBillLists.RemoveAll(x => orderLists.Contains(x));
                }

                // Drops the trailing comma, so entries for orders A, A and B give "A,B".
                tmp_orders = tmp_orders.Trim(',');
                // The count is of entries, which can exceed the number of distinct orders.
                ZENRARENCommonFunction.Log.LogHelper.WriteInfoLog(typeof(SiteManager), $"删除对应mac:{tmp_mac}，删除数量:{orderLists.Count}，订单List:{tmp_orders},对应的订单号");
                var checkingOutOrders = TZXMCBussinessLibrary.Modules.StaticVariables.PublicVariables.CheckingOutOrderList;
                lock (checkingOutOrders)
                {
                    // Runs once per entry; a repeated order finds nothing the second time, because
                    // it was removed on the first pass, and is skipped.
                    foreach (var siteBill in orderLists)
                    {
                        var orderNo = TZXMCBussinessLibrary.Modules.StaticVariables.PublicVariables.CheckingOutOrderList.FirstOrDefault(x => x == siteBill.SiteBillNo);
                        if (string.IsNullOrEmpty(orderNo))
                        { continue; }
                        TZXMCBussinessLibrary.Modules.StaticVariables.PublicVariables.CheckingOutOrderList.Remove(orderNo);
                        // Flag 1 releases the lock that OperateBills set with flag 0.
                        ZenrarenScsyndataLibrary.API.CheckoutManager.APICheckoutBillsLock.uploadCheckoutBillsLock(orderNo, 1);
                        ZENRARENCommonFunction.Log.LogHelper.WriteInfoLog(typeof(SiteManager), $"删除对应mac:{tmp_mac}");
                    }
                }
            }
            catch
            {

            }
            
            
        }

    }
}
