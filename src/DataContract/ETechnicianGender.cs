/*
 * Gender codes fixed at 0, 1 and 2; BOY and GIRL merely alias Male and Female.
 */
using System.Runtime.Serialization;

namespace NordaLio.DataContract
{
    [DataContract]
    public enum ETechnicianGender
    {
        [EnumMember]
        None=0,
        [EnumMember]
        Male=1,
        [EnumMember]
        Female=2,
        BOY = Male,
        GIRL = Female
    }
}
