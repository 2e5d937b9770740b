using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NordaLio.DataContract
{
    /// <summary>
    /// Field initializers are skipped on deserialization too, so members missing from the message
    /// arrive as null, 0 or false, not these defaults.
    /// </summary>
    [DataContract]
    public class DiskInfo
    {
        /// <summary>
        /// 磁盘名称
        /// </summary>
        [DataMember]
        public string DiskName = "";

        /// <summary>
        /// 磁盘全部空间
        /// </summary>
        [DataMember]
        public long DiskTotalSpace = 0;

        /// <summary>
        /// 磁盘可使用空间
        /// </summary>
        [DataMember]
        public long DiskFreeSpace = 0;

        /// <summary>
        /// 磁盘说明
        /// </summary>
        [DataMember]
        public string DiskRemak = "";

        /// <summary>
        /// 是否为第一个磁盘
        /// </summary>
        [DataMember]
        public bool IsFirstDisk = false;

        /// <summary>
        /// 是否为服务器数据库文件存储的磁盘
        /// </summary>
        [DataMember]
        public bool IsServerDBDisk = false;

        /// <summary>
        /// 服务器数据库文件存储的路径
        /// </summary>
        [DataMember]
        public string ServerDBPath = "";

        /// <summary>
        /// 是否磁盘系统所在的磁盘
        /// </summary>
        [DataMember]
        public bool IsAppDisk = false;
    }

    /// <summary>
    /// 中心服务器信息
    /// </summary>
    [DataContract]
    public class ServerInfo
    {
        /// <summary>
        /// 服务器名称
        /// </summary>
        [DataMember]
        public string ServerName = "";

        /// <summary>
        /// CPU使用率
        /// </summary>
        [DataMember]
        public float CpuLoad = 0;

        /// <summary>
        /// 内存剩余容量
        /// </summary>
        [DataMember]
        public long FreeMem = 0;

        /// <summary>
        /// 内存总容量
        /// </summary>
        [DataMember]
        public long TotalMem = 0;

        /// <summary>
        /// 磁盘信息列表
        /// </summary>
        [DataMember]
        public List<DiskInfo> DiskInfoList;
    }
}
