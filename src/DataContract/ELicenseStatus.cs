/*
 * Lists the license states returned across the service boundary. Every member carries EnumMember,
 * so a DataContract serializer accepts each one, and the implicit values run from None at zero
 * upward in declaration order.
 */
using System.Runtime.Serialization;

namespace NordaLio.DataContract
{
    [DataContract]
    public enum ELicenseStatus
    {
        [EnumMember]
        None,
        [EnumMember]
        Expired,
        [EnumMember]
        Exceptioned,
        [EnumMember]
        SiteOver,
        [EnumMember]
        TrialOut,
        [EnumMember]
        Invalid,
        [EnumMember]
        Normal,
        /// <summary>
        /// 硬件物理锁无效
        /// </summary>
        [EnumMember]
        HardwareInvalid,
        /// <summary>
        /// 等待激活
        /// </summary>
        [EnumMember]
        WaitForActive,
        /// <summary>
        /// 弃用
        /// </summary>
        [EnumMember]
        Deactivated,
    }
}
