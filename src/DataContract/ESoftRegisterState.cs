using System.Runtime.Serialization;

namespace NordaLio.DataContract
{
    /// <summary>
    /// Members are matched by name on the wire. Their implicit values are 0, 1 and 2 in declaration
    /// order.
    /// </summary>
    [DataContract]
    public enum ESoftRegisterState
    {
        /// <summary>
        /// 正版状态
        /// </summary>
        [EnumMember]
        GenuineVersion,
        /// <summary>
        /// 试用版
        /// </summary>
        [EnumMember]
        TrialVersion,
        /// <summary>
        /// 无效状态
        /// </summary>
        [EnumMember]
        InvalidVersion,
    }
}
