namespace NordaLio.BellDeviceManagement
{
    /// <summary>
    /// The two values match the 58mm and 80mm paper widths.
    /// </summary>
    public enum EPrintType
    {
        /// <summary>
        /// 58mm
        /// </summary>
        Report_58,
        /// <summary>
        /// 80mm
        /// </summary>
        Report_80,
    }
}
