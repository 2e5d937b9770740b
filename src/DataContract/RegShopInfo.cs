using System.Runtime.Serialization;

namespace NordaLio.DataContract
{
    /// <summary>
    /// 门店注册信息
    /// </summary>
    [DataContract]
    public class RegShopInfo
    {
        /// <summary>
        /// 点位数
        /// </summary>
        [DataMember]
        public int SiteCount;
        /// <summary>
        /// 注册方式
        /// </summary>
        [DataMember]
        public int RegStyle;
        /// <summary>
        /// 注册的天数
        /// </summary>
        [DataMember]
        public string RegDays;

        /// <summary>
        /// 构造对象
        /// </summary>
        public RegShopInfo()
        { 
        
        }
    }
}
