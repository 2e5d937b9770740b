// Stand-in for the host program's receipt printing helpers: splits an order's items by goods type and lays out
// the receipt lines; no per-goods-type printer setting is kept here.
using System;
using System.Collections.Generic;
using System.Linq;
using TZXMCBussinessLibrary.Models.Model;
using ZenrarenDatabaseEntityFunction;

namespace TZXMCBussinessLibrary.BLL.Print
{
    public static class BillsReceiptManager
    {
        /// <summary>One receipt per goods type of the order's items.</summary>
        public static List<TZXMCBussinessLibrary.Models.Model.BillsReceiptModel> BillsReceiptSplit(string orderNo, List<ZenrarenDatabaseEntityFunction.bill_prestore_item> items)
        {
            List<BillsReceiptModel> receipts = new List<BillsReceiptModel>();
            if (items == null)
            {
                return receipts;
            }
            foreach (IGrouping<string, bill_prestore_item> group in items.GroupBy(i => i.v_item_type_no))
            {
                decimal total = group.Sum(i => i.f_total_money ?? 0);
                receipts.Add(new BillsReceiptModel
                {
                    goodTypeNo = group.Key,
                    BillGoodsOrderItems = group.Select(i => new BillsReceiptItemModel
                    {
                        PrestoreItem = i,
                        ItemTotalMoney = i.f_total_money ?? 0,
                        AllTotalMoney = total,
                        GuestNames = i.v_specify_guest_name,
                        EmpServerSalesmanInfo = i.v_salesman_name,
                        EmpServiceStatusList = new List<EmpServiceStatus>()
                    }).ToList()
                });
            }
            return receipts;
        }
    }

    public class GoodTypePrintManagement
    {
        public static TZXMCBussinessLibrary.BLL.Print.GoodTypePrintManagement Instance { get; set; } = new GoodTypePrintManagement();

        /// <summary>Printer setting of a goods type in a room area: none is kept here, so null.</summary>
        public TZXMCBussinessLibrary.BLL.Print.GoodTypePrintManagement_GetGoodTypePrint_Result GetGoodTypePrint(object roomAreaPk, object goodsTypePk) { return null; }
    }

    public class GoodTypePrintManagement_GetGoodTypePrint_Result
    {
        public int? i_is_print { get; set; }
        public int? i_print_num { get; set; }
        public int? i_print_type { get; set; }
        public string v_print_name { get; set; }
    }

    public static class PrintMannagement
    {
        public static void Report58_T5(TZXMCBussinessLibrary.Models.Model.BillsReceiptModel receipt, string title, ref List<string> lines)
        {
            Report(receipt, title, 32, lines);
        }

        public static void Report80_T5(TZXMCBussinessLibrary.Models.Model.BillsReceiptModel receipt, string title, ref List<string> lines)
        {
            Report(receipt, title, 48, lines);
        }

        /// <summary>Receipt lines: title, one line per item (name, room, amount, money), then the total.</summary>
        private static void Report(BillsReceiptModel receipt, string title, int width, List<string> lines)
        {
            string rule = new string('-', width);
            lines.Add(title);
            lines.Add(rule);
            decimal total = 0;
            foreach (BillsReceiptItemModel item in receipt.BillGoodsOrderItems ?? new List<BillsReceiptItemModel>())
            {
                bill_prestore_item p = item.PrestoreItem;
                lines.Add((p == null ? "" : p.v_item_name + " " + p.v_room_no + " x" + (p.f_amount ?? 0)) + " " + item.ItemTotalMoney.ToString("0.00"));
                total += item.ItemTotalMoney;
            }
            lines.Add(rule);
            lines.Add("合计：" + total.ToString("0.00"));
        }
    }
}
