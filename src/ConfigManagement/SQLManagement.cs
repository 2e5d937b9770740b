/*
 * Clears the stored registration code on the local shop record with the given key, by calling
 * LocalDbHelper.
 */
using NordaLio.DataManagement;

namespace NordaLio.ConfigManagement
{
    /// <summary>
    /// 本地数据库的商铺缓存
    /// </summary>
    public static class SQLManagement
    {
        /// <summary>
        /// 解绑后更新本地商铺缓存,清除注册码
        /// </summary>
        public static void UpdateShopInfoCacheWhenUntiedBingding(int shopRegPk)
        {
            LocalDbHelper.ClearShopRegCode(shopRegPk);
        }
    }
}
