// Stand-in for the host's inventory module: goods stock read from MariaDB (base_goods_inventory).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TZXMCBussinessLibrary.Modules.InventoryManagermentMCB
{
    public static class InventoryMcb
    {
        /// <summary>The stock of each goods asked for (0 when none is recorded); an empty list asks nothing.</summary>
        public static Dictionary<int, decimal> GetGoodsInvertoryInfo(List<int> goodsIds)
        {
            Dictionary<int, decimal> stock = new Dictionary<int, decimal>();
            if (goodsIds == null || goodsIds.Count == 0)
            {
                return stock;
            }
            foreach (int goodsId in goodsIds.Distinct())
            {
                object quantity = ZenrarenDatabaseEntityFunction.Db.Scalar("SELECT f_quantity FROM base_goods_inventory WHERE i_goods_id = @goodsId", new { goodsId });
                stock[goodsId] = quantity == null ? 0m : Convert.ToDecimal(quantity);
            }
            return stock;
        }
    }
}
