/*
 * Two data contracts for audio devices: AudioDeviceTask pairs a device's name, IP, password and
 * call number with a volume, play type, play content and two state values, while AudioDevice
 * carries only those four connection fields.
 */
using System.Runtime.Serialization;

namespace NordaLio.DataContract
{
    /// <summary>
    /// Every property here is a DataMember, so all nine are serialized.
    /// </summary>
    [DataContract]
    public class AudioDeviceTask
    {
        [DataMember]
        public string DeviceName { get; set; }

        [DataMember]
        public string DeviceIP { get; set; }

        [DataMember]
        public string DevicePwd { get; set; }

        [DataMember]
        public string DeviceCallNo { get; set; }

        [DataMember]
        public int DeviceVolume { get; set; }

        [DataMember]
        public EPlayType PlayType { get; set; }

        [DataMember]
        public string PlayContent { get; set; }

        [DataMember]
        public int DeviceState { get; set; }

        [DataMember]
        public ETaskState TaskState { get; set; }
    }

    [DataContract]
    public class AudioDevice
    {
        [DataMember]
        public string DeviceName { get; set; }

        [DataMember]
        public string DeviceIP { get; set; }

        [DataMember]
        public string DevicePwd { get; set; }

        [DataMember]
        public string DeviceCallNo { get; set; }
    }
}
