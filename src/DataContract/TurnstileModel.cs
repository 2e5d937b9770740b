using System.Runtime.Serialization;

namespace NordaLio.DataContract
{
    /// <summary>
    /// 门禁对象
    /// </summary>
    [DataContract]
    public class TurnstileModel
    {
        /// <summary>
        /// 控制器编号
        /// </summary>
        [DataMember]
        public string ControllSN;

        /// <summary>
        /// 控制器名称
        /// </summary>
        [DataMember]
        public string ControllName;

        /// <summary>
        /// 门数
        /// </summary>
        [DataMember]
        public int GateNum;

        /// <summary>
        /// 刷新时间
        /// </summary>
        [DataMember]
        public string RefreshTime;

        /// <summary>
        /// 构造对象
        /// </summary>
        public TurnstileModel()
        {
            
        }
    }
}
