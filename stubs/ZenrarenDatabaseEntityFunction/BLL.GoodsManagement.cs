using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenDatabaseEntityFunction.BLL.GoodsManagement
{
    public class GoodsManagement
    {
        public GoodsManagement() { }
        public static ZenrarenDatabaseEntityFunction.BLL.GoodsManagement.GoodsManagement Instance { get; set; } = new GoodsManagement();
        public List<ZenrarenDatabaseEntityFunction.base_goods_info> GetGoodsModelList() { throw new NotImplementedException("GoodsManagement.GetGoodsModelList"); }
        public ZenrarenDatabaseEntityFunction.BLL.GoodsManagement.GoodsManagement_GetGoodsTypeModel_Result GetGoodsTypeModel(string p0) { throw new NotImplementedException("GoodsManagement.GetGoodsTypeModel"); }
        public ZenrarenDatabaseEntityFunction.base_server_item_info GetServiceItemModel(int p0) { throw new NotImplementedException("GoodsManagement.GetServiceItemModel"); }
        public List<ZenrarenDatabaseEntityFunction.base_server_item_info> GetServiceItemModelList() { throw new NotImplementedException("GoodsManagement.GetServiceItemModelList"); }
        public ZenrarenDatabaseEntityFunction.base_server_item_info GetServiceItemNoModel(string p0) { throw new NotImplementedException("GoodsManagement.GetServiceItemNoModel"); }
        public List<ZenrarenDatabaseEntityFunction.base_goods_type> GetTypeModelList(int p0) { throw new NotImplementedException("GoodsManagement.GetTypeModelList"); }
    }

    public class GoodsManagement_GetGoodsTypeModel_Result
    {
        public object pk { get; set; }
    }
}
