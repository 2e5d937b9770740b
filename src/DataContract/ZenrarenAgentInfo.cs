using System.Runtime.Serialization;

namespace NordaLio.DataContract
{
    /// <summary>
    /// 代理商信息
    /// </summary>
    [DataContract]
    public class ZenrarenAgentInfo
    {
        /// <summary>
        /// 电话
        /// </summary>
        [DataMember]
        public string AgentTelphone;

        /// <summary>
        /// 名称
        /// </summary>
        [DataMember]
        public string AgentName;

        /// <summary>
        /// 公司
        /// </summary>
        [DataMember]
        public string AgentCompany;

        /// <summary>
        /// 构造对象
        /// </summary>
        public ZenrarenAgentInfo()
        { 
        
        }
    }
}
