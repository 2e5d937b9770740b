namespace NordaLio.CommClass
{
    /// <summary>
    /// 本地服务的共享对象
    /// </summary>
    public static class ZenrarenLocalService
    {
        /// <summary>
        /// 本地报钟器数据项管理
        /// </summary>
        public static object m_tLocalBellDataItemManager { get; set; }
    }
}
