using System;
using System.Runtime.Serialization;

namespace NordaLio.DataContract
{
    /// <summary>
    /// 点位信息
    /// </summary>
    [DataContract]
    public class SiteBillStateModel
    {
        /// <summary>
        /// 点位订单编号
        /// </summary>
        [DataMember]
        public string SiteBillNo;

        /// <summary>
        /// 点位当前状态
        /// </summary>
        [DataMember]
        public EBillStatus SiteBillStatus;

        /// <summary>
        /// 点位订单机器MAC
        /// </summary>
        [DataMember]
        public string SiteBillMac;

        /// <summary>
        /// 机器IP地址
        /// </summary>
        [DataMember]
        public string SiteBillIP;

        /// <summary>
        /// 点位计算机名称
        /// </summary>
        [DataMember]
        public string SiteCumputerName;

        /// <summary>
        /// 点位请求时间
        /// </summary>
        [DataMember]
        public DateTime SiteBillTime;

        /// <summary>
        /// 构造对象
        /// </summary>
        public SiteBillStateModel()
        { 
        
        }
    }
}
