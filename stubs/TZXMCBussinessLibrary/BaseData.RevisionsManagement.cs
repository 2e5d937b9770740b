// Stand-in for the host program's bill reader: reads an order's or a room's prestore items from the shop database.
using System;
using System.Collections.Generic;

namespace TZXMCBussinessLibrary.BaseData.RevisionsManagement
{
    public static class Sy_BillsManager
    {
        /// <summary>Prestore items of the room (its room number); the second argument is not used here.</summary>
        public static List<ZenrarenDatabaseEntityFunction.bill_prestore_item> GetoomHandPrestoreItemModelList(object roomNo, bool option)
        {
            return ZenrarenDatabaseEntityFunction.Db.Query<ZenrarenDatabaseEntityFunction.bill_prestore_item>(
                "SELECT * FROM bill_prestore_item WHERE v_room_no = @value", new { value = Convert.ToString(roomNo) });
        }

        /// <summary>Prestore items of the order; the second argument is not used here.</summary>
        public static List<ZenrarenDatabaseEntityFunction.bill_prestore_item> GetPrestoreItemsDDModel(string orderNo, bool option)
        {
            return ZenrarenDatabaseEntityFunction.Db.Query<ZenrarenDatabaseEntityFunction.bill_prestore_item>(
                "SELECT * FROM bill_prestore_item WHERE v_bills_no = @value", new { value = orderNo });
        }
    }
}
