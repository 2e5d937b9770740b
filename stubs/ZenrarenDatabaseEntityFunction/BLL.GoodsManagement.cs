// Stand-in for the maker's goods manager: base_goods_type, base_goods_info and base_server_item_info rows in MariaDB.
using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenDatabaseEntityFunction.BLL.GoodsManagement
{
    public class GoodsManagement
    {
        public GoodsManagement() { }
        public static ZenrarenDatabaseEntityFunction.BLL.GoodsManagement.GoodsManagement Instance { get; set; } = new GoodsManagement();

        public List<ZenrarenDatabaseEntityFunction.base_goods_info> GetGoodsModelList()
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.base_goods_info>("SELECT * FROM base_goods_info ORDER BY pk");
        }

        public ZenrarenDatabaseEntityFunction.BLL.GoodsManagement.GoodsManagement_GetGoodsTypeModel_Result GetGoodsTypeModel(string typeNo)
        {
            return Db.First<GoodsManagement_GetGoodsTypeModel_Result>("SELECT pk FROM base_goods_type WHERE v_no = @typeNo LIMIT 1", new { typeNo });
        }

        public ZenrarenDatabaseEntityFunction.base_server_item_info GetServiceItemModel(int pk)
        {
            return Db.First<ZenrarenDatabaseEntityFunction.base_server_item_info>("SELECT * FROM base_server_item_info WHERE pk = @pk", new { pk });
        }

        public List<ZenrarenDatabaseEntityFunction.base_server_item_info> GetServiceItemModelList()
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.base_server_item_info>("SELECT * FROM base_server_item_info ORDER BY pk");
        }

        public ZenrarenDatabaseEntityFunction.base_server_item_info GetServiceItemNoModel(string itemNo)
        {
            return Db.First<ZenrarenDatabaseEntityFunction.base_server_item_info>("SELECT * FROM base_server_item_info WHERE v_no = @itemNo LIMIT 1", new { itemNo });
        }

        /// <summary>Types of one kind: 0 service-item types, 1 goods types (base_goods_type.i_classify).</summary>
        public List<ZenrarenDatabaseEntityFunction.base_goods_type> GetTypeModelList(int classify)
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.base_goods_type>("SELECT * FROM base_goods_type WHERE i_classify = @classify ORDER BY pk", new { classify });
        }
    }

    public class GoodsManagement_GetGoodsTypeModel_Result
    {
        public object pk { get; set; }
    }
}
