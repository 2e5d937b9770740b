using System.Runtime.Serialization;

namespace NordaLio.DataContract
{
    /// <summary>
    /// 服务员工作信息
    /// </summary>
    [DataContract]
    public class ServerStaffWorkModel
    {
        /// <summary>
        /// 员工pk
        /// </summary>
        [DataMember]
        public int staff_pk;
        /// <summary>
        /// 员工编号
        /// </summary>
        [DataMember]
        public string staff_no;

        /// <summary>
        /// 员工姓名
        /// </summary>
        [DataMember]
        public string staff_name;

        /// <summary>
        /// 服务员状态
        /// </summary>
        [DataMember]
        public EStaffWorkStatus StaffStaus;

        /// <summary>
        /// 当前服务的服务台
        /// </summary>
        [DataMember]
        public string current_server;

        /// <summary>
        /// 服务台编号
        /// </summary>
        [DataMember]
        public int ServerIndex;

        /// <summary>
        /// 是否手牌验证上钟
        /// </summary>
        [DataMember]
        public bool IsVerificationClockIn;

        /// <summary>
        /// 上钟后参与计数量
        /// </summary>
        [DataMember]
        public decimal ClockCount;
        
        /// <summary>
        /// 上钟后待上钟编号
        /// </summary>
        [DataMember]
        public int ClockIndex;
        
        /// <summary>
        /// 上班状态(签到:回钟，未签到:签到，临时资源:顶张数)
        /// </summary>
        [DataMember]
        public string work_status = "";

        /// <summary>
        /// 上班备注
        /// </summary>
        [DataMember]
        public string work_remak = "";

        /// <summary>
        /// 是否男性员工
        /// </summary>
        [DataMember]
        public ETechnicianGender staff_gender;

        /// <summary>
        /// 轮牌次数
        /// </summary>
        [DataMember]
        public int IndexCount = 1;

        /// <summary>
        /// 构造对象
        /// </summary>
        public ServerStaffWorkModel()
        { 
        }
    }
}
