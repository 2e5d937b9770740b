using System.Runtime.Serialization;

namespace NordaLio.DataContract
{
    /// <summary>
    /// 0 =没有锁定 
    /// 1 =锁定状态 
    /// 2 =钟乌 
    /// 3 =下班 
    /// 4 =休息  
    /// 5 =休假  
    /// 6=未做钟 
    /// 7=无 
    /// 8 =离职
    /// </summary>
    [DataContract]
    public enum EStaffWorkStatus
    {
        /// <summary>
        /// 0 =没有锁定
        /// </summary>
        [EnumMember]
        Normal,
        /// <summary>
        /// 1 =锁定状态 
        /// </summary>
        [EnumMember]
        Locked,
        /// <summary>
        /// 2 =钟乌 
        /// </summary>
        [EnumMember]
        Busy,
        /// <summary>
        /// 3 =下班 
        /// </summary>
        [EnumMember]
        OffWork,
        /// <summary>
        /// 4 =休息  
        /// </summary>
        [EnumMember]
        Rest,
        /// <summary>
        /// 5 =休假  
        /// </summary>
        [EnumMember]
        Vacation,
        /// <summary>
        /// 6=未做钟 
        /// </summary>
        [EnumMember]
        NotWork,
        /// <summary>
        /// 7=无
        /// </summary>
        [EnumMember]
        None,
        /// <summary>
        ///  8=离职
        /// </summary>
        [EnumMember]
        Resign,
    }
}
