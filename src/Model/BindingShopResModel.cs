namespace NordaLio.Model
{
    /// <summary>
    /// Reply from binding a shop; every field, times and day counts included, is kept as a string.
    /// </summary>
    public class BindingShopResModel
    {
        /// <summary>
        /// 本机编号
        /// </summary>
        public string siteNum { get; set; }

        /// <summary>
        /// 注册状态
        /// </summary>
        public string regStatus { get; set; }

        /// <summary>
        /// 注册时间
        /// </summary>
        public string regTime { get; set; }

        /// <summary>
        /// 注册期限
        /// </summary>
        public string regDays { get; set; }

        /// <summary>
        /// 绑定状态
        /// </summary>
        public string bindStatus { get; set; }

        /// <summary>
        /// 绑定时间
        /// </summary>
        public string bindTime { get; set; }
    }
}
