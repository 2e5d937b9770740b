// Stand-in for the print part of the maker's shop business layer: the goods-type print settings lookup, and the text
// lines of a goods-type receipt (58 mm and 80 mm rolls).
using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.BLL.Print
{
    public class GoodTypePrintManagement
    {
        public static TZXMCBussinessLibrary.BLL.Print.GoodTypePrintManagement Instance { get; set; } = new GoodTypePrintManagement();

        /// <summary>The printer set up for a goods type in a room area, or null when none is.</summary>
        public TZXMCBussinessLibrary.BLL.Print.GoodTypePrintManagement_GetGoodTypePrint_Result GetGoodTypePrint(object roomAreaPk, object goodsTypePk)
        {
            return ZenrarenDatabaseEntityFunction.Db.First<GoodTypePrintManagement_GetGoodTypePrint_Result>(
                "SELECT i_is_print, i_print_num, i_print_type, v_print_name FROM base_goods_type_print WHERE i_room_area_pk = @roomAreaPk AND i_goods_type_pk = @goodsTypePk ORDER BY pk LIMIT 1",
                new { roomAreaPk, goodsTypePk });
        }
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
        /// <summary>Lines of a goods-type receipt for a 58 mm roll (32 characters).</summary>
        public static void Report58_T5(TZXMCBussinessLibrary.Models.Model.BillsReceiptModel receipt, string printText, ref List<string> lines)
        {
            AddReceiptLines(receipt, printText, 32, lines);
        }

        /// <summary>Lines of a goods-type receipt for an 80 mm roll (48 characters).</summary>
        public static void Report80_T5(TZXMCBussinessLibrary.Models.Model.BillsReceiptModel receipt, string printText, ref List<string> lines)
        {
            AddReceiptLines(receipt, printText, 48, lines);
        }

        private static void AddReceiptLines(TZXMCBussinessLibrary.Models.Model.BillsReceiptModel receipt, string printText, int width, List<string> lines)
        {
            string rule = new string('-', width);
            if (receipt.ComplanyInfo != null && !string.IsNullOrEmpty(receipt.ComplanyInfo.v_company))
            {
                lines.Add(receipt.ComplanyInfo.v_company);
            }
            lines.Add(printText);
            if (receipt.BillOrder != null)
            {
                lines.Add("单号：" + receipt.BillOrder.v_no);
                lines.Add("房间：" + receipt.BillOrder.v_room_name);
            }
            lines.Add("类别：" + receipt.goodTypeNo);
            lines.Add(rule);
            foreach (List<TZXMCBussinessLibrary.Models.Model.BillsReceiptItemModel> items in new[] { receipt.BillServerOrderItems, receipt.BillGoodsOrderItems, receipt.BillPackageOrderItems })
            {
                if (items == null)
                {
                    continue;
                }
                foreach (TZXMCBussinessLibrary.Models.Model.BillsReceiptItemModel item in items)
                {
                    string count = "x" + item.v_item_number.ToString("0.##");
                    string money = item.v_moneyTotal.ToString("0.00");
                    lines.Add(item.PrestoreItem == null ? "" : item.PrestoreItem.v_item_name);
                    lines.Add(count.PadRight(Math.Max(width - money.Length, count.Length + 1)) + money);
                }
            }
            lines.Add(rule);
            lines.Add("数量：" + (receipt.GoodsNumber + receipt.ServerNumber).ToString("0.##"));
            lines.Add("金额：" + (receipt.GoodsMoney + receipt.ServerMoney).ToString("0.00"));
            lines.Add("打印时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }
    }
}
