using System.Runtime.Serialization;

namespace NordaLio.DataContract
{
    /// <summary>
    /// Members are matched by name across the wire, so renaming one breaks any client compiled
    /// against the old contract.
    /// </summary>
    [DataContract]
    public enum ERowClock
    {
        /// <summary>
        /// 上钟
        /// </summary>
        [EnumMember]
        UpperBell,
        /// <summary>
        /// 下钟
        /// </summary>
        [EnumMember]
        DownBell,
        /// <summary>
        /// 返钟
        /// </summary>
        [EnumMember]
        ReturnBackBell,
        /// <summary>
        ///  换钟
        /// </summary>
        [EnumMember]
        ChangeBell,
    }
}
