/*
 * Turns a cloud shop-registration result into ShopInfoData, then saves the raw result locally.
 * Conversion runs first, so if it throws, nothing is saved.
 */
using NordaLio.DataContract;
using NordaLio.ShopManagement;

namespace NordaLio.Common
{
    /// <summary>
    /// 解析云端返回的商铺数据
    /// </summary>
    public static class ShopInfoDataParse
    {
        /// <summary>
        /// 由云端返回的商铺注册数据得到商铺信息,并保存到本地
        /// </summary>
        public static ShopInfoData GetShopInfoDataFromCsCache(string shopId, string result)
        {
            ShopInfoData shopInfoData = ShopManager.ConvertToShopDataInfo(shopId, result);
            ShopManager.SaveShopRegData(shopId, result);
            return shopInfoData;
        }
    }
}
