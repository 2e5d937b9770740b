// Stand-in for the maker's bills manager: bill_order_data rows in MariaDB.
using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenDatabaseEntityFunction.BLL.BillsManagement
{
    public class BillsManager
    {
        public static ZenrarenDatabaseEntityFunction.BLL.BillsManagement.BillsManager Instance { get; set; } = new BillsManager();

        public ZenrarenDatabaseEntityFunction.bill_order_data GetBillOrderDataModel(string orderNo)
        {
            return Db.First<ZenrarenDatabaseEntityFunction.bill_order_data>("SELECT * FROM bill_order_data WHERE v_no = @orderNo LIMIT 1", new { orderNo });
        }

        public ZenrarenDatabaseEntityFunction.bill_prestore_item GetPrestoreItemModel(string p0) { throw new NotImplementedException("BillsManager.GetPrestoreItemModel (prestore items of the host's billing; reached by no operation)"); }
    }
}
