using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Modules.InventoryManagermentMCB
{
    public static class InventoryMcb
    {
        public static Dictionary<int, decimal> GetGoodsInvertoryInfo(List<int> p0) { throw new NotImplementedException("InventoryMcb.GetGoodsInvertoryInfo"); }
    }
}
