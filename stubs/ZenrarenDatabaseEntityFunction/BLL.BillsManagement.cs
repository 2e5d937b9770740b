using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenDatabaseEntityFunction.BLL.BillsManagement
{
    public class BillsManager
    {
        public static ZenrarenDatabaseEntityFunction.BLL.BillsManagement.BillsManager Instance { get; set; } = new BillsManager();
        public ZenrarenDatabaseEntityFunction.bill_order_data GetBillOrderDataModel(string p0) { throw new NotImplementedException("BillsManager.GetBillOrderDataModel"); }
        public ZenrarenDatabaseEntityFunction.bill_prestore_item GetPrestoreItemModel(string p0) { throw new NotImplementedException("BillsManager.GetPrestoreItemModel"); }
    }
}
