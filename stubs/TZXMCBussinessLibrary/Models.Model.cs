// Stand-in for the host program's bill and receipt models.
using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Models.Model
{
    public class BillsReceiptItemModel
    {
        public BillsReceiptItemModel() { }
        public decimal AllTotalMoney { get; set; }
        public string EmpServerSalesmanInfo { get; set; }
        public List<TZXMCBussinessLibrary.Models.Model.EmpServiceStatus> EmpServiceStatusList { get; set; }
        public string GuestNames { get; set; }
        public decimal ItemTotalMoney { get; set; }
        public ZenrarenDatabaseEntityFunction.bill_prestore_item PrestoreItem { get; set; }
    }

    public class BillsReceiptModel
    {
        public List<TZXMCBussinessLibrary.Models.Model.BillsReceiptItemModel> BillGoodsOrderItems { get; set; }
        public ZenrarenDatabaseEntityFunction.bill_order_data BillOrder { get; set; }
        public ZenrarenDatabaseEntityFunction.sys_comp_info ComplanyInfo { get; set; }
        public string goodTypeNo { get; set; }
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
