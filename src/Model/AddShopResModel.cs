/*
 * Carries a response's status, two code strings, a token and a shop id as plain settable string
 * properties.
 */
using Newtonsoft.Json;

namespace NordaLio.Model
{
    public class AddShopResModel
    {
        /// <summary>
        /// 状态
        /// </summary>
        public string ss { get; set; }

        public string scode { get; set; }

        public string ccode { get; set; }

        public string Token { get; set; }

        public string ShopId { get; set; }
    }
}
