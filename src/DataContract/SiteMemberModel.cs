using System;
using System.Runtime.Serialization;

namespace NordaLio.DataContract
{
    /// <summary>
    /// 点位会员
    /// </summary>
    [DataContract]
    public class SiteMemberModel
    {
        /// <summary>
        /// 会员编号
        /// </summary>
        [DataMember]
        public string MemberNo;

        /// <summary>
        /// 会员卡号
        /// </summary>
        [DataMember]
        public string MemberCardNo;

        /// <summary>
        /// 会员状态
        /// </summary>
        [DataMember]
        public EMemberStatus SiteMemStatus;

        /// <summary>
        /// 加锁机器MAC
        /// </summary>
        [DataMember]
        public string SiteMemeberMac;

        /// <summary>
        /// 加锁机器IP地址
        /// </summary>
        [DataMember]
        public string SiteMemeberIP;

        /// <summary>
        /// 加锁时间
        /// </summary>
        [DataMember]
        public DateTime LockTime;

        /// <summary>
        /// 加锁机器编号
        /// </summary>
        [DataMember]
        public string LockSiteNo;

        /// <summary>
        /// 加锁机器名称
        /// </summary>
        [DataMember]
        public string LockSiteName;

        /// <summary>
        /// 构造对象
        /// </summary>
        public SiteMemberModel()
        { 
        
        }
    }
}
