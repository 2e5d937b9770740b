/*
 * Seven member operation states shared over WCF. Values are implicit, so None is 0 and inserting a
 * member shifts every later number.
 */
using System.Runtime.Serialization;

namespace NordaLio.DataContract
{
    [DataContract]
    public enum EMemberStatus
    {
        [EnumMember]
        None,
        [EnumMember]
        CheckOut,
        [EnumMember]
        Recharge,
        [EnumMember]
        ChargeTimes,
        [EnumMember]
        RedRecharge,
        [EnumMember]
        AntiSettlement,
        [EnumMember]
        Other,
    }
}
