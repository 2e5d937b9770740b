/*
 * Describes a client of the central management software for serialization: its MAC, type, IP
 * address, machine name and GUID, plus login and last-live times as DateTime values.
 */
using System;
using System.Runtime.Serialization;

namespace NordaLio.DataContract
{
    /// <summary>
    /// 中心管理软件客户端
    /// </summary>
    [DataContract]
    public class ClientStation
    {
        [DataMember]
        public string ClientMAC { get; set; }

        [DataMember]
        public int ClientType { get; set; }

        [DataMember]
        public DateTime LoginTime { get; set; }

        [DataMember]
        public DateTime LastLiveTime { get; set; }

        [DataMember]
        public string IpAddress { get; set; }

        [DataMember]
        public string MachineName { get; set; }

        [DataMember]
        public string ClientGUID { get; set; }
    }
}
