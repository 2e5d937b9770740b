using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.BLL.Print
{
    public static class BillsReceiptManager
    {
        public static List<TZXMCBussinessLibrary.Models.Model.BillsReceiptModel> BillsReceiptSplit(string p0, List<ZenrarenDatabaseEntityFunction.bill_prestore_item> p1) { throw new NotImplementedException("BillsReceiptManager.BillsReceiptSplit"); }
    }

    public class GoodTypePrintManagement
    {
        public static TZXMCBussinessLibrary.BLL.Print.GoodTypePrintManagement Instance { get; set; } = new GoodTypePrintManagement();
        public TZXMCBussinessLibrary.BLL.Print.GoodTypePrintManagement_GetGoodTypePrint_Result GetGoodTypePrint(object p0, object p1) { throw new NotImplementedException("GoodTypePrintManagement.GetGoodTypePrint"); }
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
        public static void Report58_T5(TZXMCBussinessLibrary.Models.Model.BillsReceiptModel p0, string p1, ref List<string> p2) { throw new NotImplementedException("PrintMannagement.Report58_T5"); }
        public static void Report80_T5(TZXMCBussinessLibrary.Models.Model.BillsReceiptModel p0, string p1, ref List<string> p2) { throw new NotImplementedException("PrintMannagement.Report80_T5"); }
    }
}
