/*
 * Three playback kinds for data contracts; TEXT is 0, RTPLAY is 2.
 */
using System.Runtime.Serialization;

namespace NordaLio.DataContract
{
    [DataContract]
    public enum EPlayType
    {
        [EnumMember]
        TEXT,
        [EnumMember]
        MP3,
        [EnumMember]
        RTPLAY,
    }
}
