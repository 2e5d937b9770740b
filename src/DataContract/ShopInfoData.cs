using System.Runtime.Serialization;

namespace NordaLio.DataContract
{
    /// <summary>
    /// 门店信息
    /// </summary>
    [DataContract]
    public class ShopInfoData
    {
        /// <summary>
        /// 错误信息
        /// </summary>
        [DataMember]
        public string ResError { get; set; }

        /// <summary>
        /// 门店编号
        /// </summary>
        [DataMember]
        public string ShopId { get; set; }

        /// <summary>
        /// 门店名称
        /// </summary>
        [DataMember]
        public string ShopName { get; set; }

        /// <summary>
        /// 门店地址
        /// </summary>
        [DataMember]
        public string ShopAddress { get; set; }

        /// <summary>
        /// 门店区号
        /// </summary>
        [DataMember]
        public string ShopArea { get; set; }

        /// <summary>
        /// 门店电话
        /// </summary>
        [DataMember]
        public string ShopTelphone { get; set; }

        /// <summary>
        /// 门店收银编号
        /// </summary>
        [DataMember]
        public string ShopFeastCode { get; set; }

        /// <summary>
        /// 门店模式
        /// </summary>
        [DataMember]
        public int ShopMode { get; set; }

        /// <summary>
        /// 企业编号
        /// </summary>
        [DataMember]
        public string EnterpriseId { get; set; }

        /// <summary>
        /// 账套编号
        /// </summary>
        [DataMember]
        public string AccountCode { get; set; }

        /// <summary>
        /// 软件授权类型
        /// </summary>
        [DataMember]
        public ESoftRegisterState ESoftRegister { get; set; }

        /// <summary>
        /// 门店省份
        /// </summary>
        [DataMember]
        public string ShopProvince { get; set; }
        
        /// <summary>
        /// 门店城市
        /// </summary>
        [DataMember]
        public string ShopCity { get; set; }

        /// <summary>
        /// 门店区县
        /// </summary>
        [DataMember]
        public string ShopCounty { get; set; }

        /// <summary>
        /// 是否绑定(-1已绑定非当前门店或已停用，0未绑定，>0当前门店)
        /// </summary>
        [DataMember]
        public int BindingStatus { get; set; }

        /// <summary>
        /// 授权信息
        /// </summary>
        [DataMember]
        public string LicenseJsonStr { get; set; }

        /// <summary>
        /// 是否验证匹配硬件信息
        /// </summary>
        [DataMember]
        public bool HardwareIsMatch { get; set; }

        /// <summary>
        /// 门店联系手机
        /// </summary>
        [DataMember]
        public string ShopContactMobileNumber { get; set; }

        /// <summary>
        /// 门店详细地址
        /// </summary>
        [DataMember]
        public string ShopDetailsAddress { get; set; }

        /// <summary>
        /// 代理商手机
        /// </summary>
        [DataMember]
        public string AgentMobileNumber { get; set; }

        /// <summary>
        /// 代理商电话
        /// </summary>
        [DataMember]
        public string AgentTelphone { get; set; }

        /// <summary>
        /// 门店备注
        /// </summary>
        [DataMember]
        public string ShopRemark { get; set; }

        /// <summary>
        /// 门店主键(绑定失败时为错误信息)
        /// </summary>
        [DataMember]
        public string shopPK { get; set; }

        /// <summary>
        /// 软件版本
        /// </summary>
        [DataMember]
        public ESoftRegisterState SoftVersion { get; set; }

        /// <summary>
        /// 硬件是否匹配
        /// </summary>
        [DataMember]
        public bool IsEquipmentMatched { get; set; }

        /// <summary>
        /// 是否验证硬件
        /// </summary>
        [DataMember]
        public int IsNeedCkEquipment { get; set; }

        /// <summary>
        /// 是否开通免费设备
        /// </summary>
        [DataMember]
        public int IsOpenFreeDevice { get; set; }

        [DataMember]
        public string ResponseDate { get; set; }

        [DataMember]
        public string DataPublicProtectCode { get; set; }

        [DataMember]
        public string VersionNo { get; set; }

        [DataMember]
        public string E1MsClient { get; set; }

        [DataMember]
        public string E1ProvideClient { get; set; }

        [DataMember]
        public string ShopRunningStatus { get; set; }

        [DataMember]
        public string RwLoginMark { get; set; }

        [DataMember]
        public string AccessGateConfigDataPack { get; set; }

        /// <summary>
        /// 构造对象
        /// </summary>
        public ShopInfoData()
        { 
            
        }
    }
}
