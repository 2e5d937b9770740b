// Stand-in for the host program's bill and receipt models.
using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Models.Model
{
    /// <summary>One line of a receipt: the prestore item it shows, with money and count read from that item.</summary>
    public class BillsReceiptItemModel
    {
        public BillsReceiptItemModel() { }
        public decimal AllTotalMoney { get { return v_moneyTotal; } }
        public string EmpServerSalesmanInfo { get; set; }
        public List<TZXMCBussinessLibrary.Models.Model.EmpServiceStatus> EmpServiceStatusList { get; set; }
        public string GuestNames { get; set; }
        public int i_Item_list_2_type { get; set; }
        public int i_item_list_type
        {
            get
            {
                int listType;
                return PrestoreItem != null && int.TryParse(PrestoreItem.i_item_list_type, out listType) ? listType : 0;
            }
        }
        public decimal ItemTotalMoney { get { return v_moneyTotal; } }
        public ZenrarenDatabaseEntityFunction.bill_prestore_item PrestoreItem { get; set; }
        public decimal v_item_number { get { return PrestoreItem == null ? 0M : PrestoreItem.f_amount.GetValueOrDefault(); } }
        public decimal v_moneyTotal { get { return PrestoreItem == null ? 0M : PrestoreItem.f_total_money.GetValueOrDefault(); } }
    }

    /// <summary>One receipt of a bill: its lines by kind, their sums, the bill and the company header.</summary>
    public class BillsReceiptModel
    {
        public List<TZXMCBussinessLibrary.Models.Model.BillsReceiptItemModel> BillGoodsOrderItems { get; set; }
        public ZenrarenDatabaseEntityFunction.bill_order_data BillOrder { get; set; }
        public List<TZXMCBussinessLibrary.Models.Model.BillsReceiptItemModel> BillPackageOrderItems { get; set; }
        public List<TZXMCBussinessLibrary.Models.Model.BillsReceiptItemModel> BillServerOrderItems { get; set; }
        public ZenrarenDatabaseEntityFunction.sys_comp_info ComplanyInfo { get; set; }
        public decimal GoodsMoney { get; set; }
        public decimal GoodsNumber { get; set; }
        public string goodTypeNo { get; set; }
        public decimal ServerMoney { get; set; }
        public decimal ServerNumber { get; set; }
    }

    public enum EDeviceUse
    {
        Clock
    }

    public class EmpServiceStatus
    {
        public EmpServiceStatus() { }
        public string EmpName { get; set; }
        public string EmpNo { get; set; }
        public string EmpStatus { get; set; }
    }
}
