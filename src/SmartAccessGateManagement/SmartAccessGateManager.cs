/*
 * Reads the freedevicedata.gatedata section of a shop configuration JSON back as text. It also
 * holds one free gate data object in a static property, which the setter replaces with any value,
 * null included.
 */
using Newtonsoft.Json.Linq;

namespace NordaLio.SmartAccessGateManagement
{
    /// <summary>
    /// 商铺云端配置中的门禁数据
    /// </summary>
    public static class SmartAccessGateManager
    {
        /// <summary>
        /// 免费门禁设备数据
        /// </summary>
        public static object FreeAccessGateData { get; private set; }

        /// <summary>
        /// 得到商铺配置中的门禁配置数据包
        /// </summary>
        public static string GetAccessGateConfigDataPack(string shopConfigJson)
        {
            // A missing level on this path gives null. Text whose root is not a JSON object makes
            // JObject.Parse throw.
            JToken gateData = JObject.Parse(shopConfigJson).SelectToken("freedevicedata.gatedata");
            return gateData == null ? null : gateData.ToString();
        }

        /// <summary>
        /// 设置免费门禁设备数据
        /// </summary>
        public static void SetFreeAccessGateData(object gateData)
        {
            FreeAccessGateData = gateData;
        }
    }
}
