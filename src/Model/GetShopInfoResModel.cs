using NordaLio.Model;
using System.Collections.Generic;
/// <summary>
/// 查询商户资料返回模型
/// </summary>
namespace NordaLio.Model
{
    /// <summary>
    /// Property names are the JSON keys, which Newtonsoft.Json matches case-insensitively by
    /// default, so renaming a property stops it from being filled unless a JsonProperty attribute
    /// keeps the old key. Flags, counts and times are all kept as strings, so callers compare text,
    /// and a missing key leaves null rather than zero or false.
    /// </summary>
    public class GetShopInfoResModel
    {
        /// <summary>
        /// 商铺名称
        /// </summary>
        public string name{ get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string phone{ get; set; }
        /// <summary>
        /// 省份
        /// </summary>
        public string province { get; set; }
        /// <summary>
        /// 城市
        /// </summary>
        public string city { get; set; }
        /// <summary>
        /// 地区
        /// </summary>
        public string area { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string address { get; set; }
        /// <summary>
        /// 商铺类型
        /// </summary>
        public string type { get; set; }
        /// <summary>
        /// CCODE
        /// </summary>
        public string ccode { get; set; }
        /// <summary>
        /// 本地站点编号
        /// </summary>
        public string siteNum { get; set; }
        /// <summary>
        /// 站点注册状态
        /// </summary>
        public string regStatus { get; set; }
        /// <summary>
        /// 站点注册时间
        /// </summary>
        public string regTime { get; set; }
        /// <summary>
        /// 站点注册时长
        /// </summary>
        public string regDays { get; set; }
        /// <summary>
        /// 设备绑定状态
        /// </summary>
        public string bindStatus { get; set; }
        /// <summary>
        /// 设备绑定时间
        /// </summary>
        public string bindTime { get; set; }
        /// <summary>
        /// 激活状态
        /// </summary>
        public string status { get; set; }
        public string ss { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createTime { get; set; }
        public string outTime { get; set; }
        /// <summary>
        /// 设备信息
        /// </summary>
        public DeviceInfo deviceInfo { get; set; }
        /// <summary>
        /// 经销商信息
        /// </summary>
        public DealerInfo dealerInfo { get; set; }
        /// <summary>
        /// 激活时间
        /// </summary>
        public string activateTime { get; set; }
        /// <summary>
        /// This stays null when the response has no such object, so check it before reading its
        /// members.
        /// </summary>
        public FwAddress fwAddress { get; set; }
        /// <summary>
        /// 软件ID
        /// </summary>
        public string softId { get; set; }
        public string lbStatus { get; set; }
        public string webStatus { get; set; }
        public string dzbNum { get; set; }
        public string dcbNum { get; set; }
        public string openBak { get; set; }
        /// <summary>
        /// Each of these lists is null, not empty, when its key is absent, so guard it before
        /// enumerating.
        /// </summary>
        public List<string> sgList { get; set; }
        public List<string> dkList { get; set; }
        public List<string> tdzjList { get; set; }
        /// <summary>
        /// 是否开通支付平台
        /// </summary>
        public string zfPlatform { get; set; }
        /// <summary>
        /// 商户号，字符串格式
        /// </summary>
        public string merchantNo { get; set; }
        /// <summary>
        /// 是否开通支付
        /// </summary>
        public string openZf { get; set; }
        public string xfjNum { get; set; }
        public string openZp { get; set; }
        /// <summary>
        /// 设备列表
        /// </summary>
        public List<HardDeviceInfo> devList { get; set; }
        public string mode { get; set; }
        /// <summary>
        /// 开通服务集合
        /// </summary>
        public List<OpenService> openService { get; set; }
        /// <summary>
        /// 会员服务
        /// </summary>
        public string useMember { get; set; }
        public string ResponseDate { get; set; }
        /// <summary>
        /// 商铺状态(-1停用)
        /// </summary>
        public string ShopStatus { get; set; }
        public string SoftVersion { get; set; }
        public string BossStats { get; set; }
        public string CloudFlag { get; set; }
        public string IsNeedDataCloudBackup { get; set; }
        public string IsNeedCkEquipment { get; set; }
        public string IsOpenFreeDevice { get; set; }
        public string DataPublicKeyCode { get; set; }
        public string VersionNo { get; set; }
        public string E1Client { get; set; }
        public string ShopRunningStatus { get; set; }
        public string RwLoginMark { get; set; }
        public int Model { get; set; }
        public string ShopSessionId { get; set; }
        /// <summary>
        /// 代理商信息
        /// </summary>
        public ShopAgentData agentData { get; set; }
        /// <summary>
        /// 授权设备信息
        /// </summary>
        public ShopEquipmentData equipmentdata { get; set; }
        /// <summary>
        /// 免费设备数据
        /// </summary>
        public ShopFreeDeviceData freedevicedata { get; set; }
    }

    public class ShopAgentData
    {
        public string telphone { get; set; }
        public string company { get; set; }
        public string agentname { get; set; }
    }

    public class ShopEquipmentData
    {
        public string cpucode { get; set; }
        public string diskcode { get; set; }
        public string maccode { get; set; }
    }

    public class ShopFreeDeviceData
    {
        public object belldata { get; set; }
        public object gatedata { get; set; }
    }

    /// <summary>
    /// One entry of openService, and fwType is the key to look up by.
    /// </summary>
    public class OpenService
    {
        /// <summary>
        /// 服务对应枚举值
        /// </summary>
        public string fwType { get; set; }
        /// <summary>
        /// 是否开启 1开通 0未开
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// Leaving a field out only skips that key during deserialization; it does not reject the
        /// response.
        /// </summary>
        public string zfType { get; set; }
        /// <summary>
        /// 过期时间
        /// </summary>
        public string outDate { get; set; }
        public string overtime { get; set; }
    }
}
