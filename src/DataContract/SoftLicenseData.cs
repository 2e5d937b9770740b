using System;
using System.Runtime.Serialization;

namespace NordaLio.DataContract
{
    /// <summary>
    /// 软件授权类
    /// </summary>
    public class SoftLicenseData
    {

        /// <summary>
        /// 授权点位数
        /// </summary>
        [DataMember]
        public int StationNum { get; set; }

        /// <summary>
        /// 授权有效期
        /// </summary>
        [DataMember]
        public DateTime ValidityDate { get; set; }

        /// <summary>
        /// 绑定的MAC
        /// </summary>
        [DataMember]
        public string LicenseMAC { get; set; }

        /// <summary>
        /// 绑定的CPU
        /// </summary>
        [DataMember]
        public string LicenseCPU { get; set; }

        /// <summary>
        /// 绑定的硬盘
        /// </summary>
        [DataMember]
        public string LicenseHardDisk { get; set; }


        /// <summary>
        /// 构造对象
        /// </summary>
        public SoftLicenseData()
        { 
        
        }

    }
}
