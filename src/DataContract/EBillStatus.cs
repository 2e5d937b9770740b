/*
 * Three bill states, each marked EnumMember so WCF serializes it by name.
 */
using System.Runtime.Serialization;

namespace NordaLio.DataContract
{
    [DataContract]
    public enum EBillStatus
    {
        [EnumMember]
        NoneBill,
        [EnumMember]
        PlaceOrder,
        [EnumMember]
        CheckoutBill
    }
}
