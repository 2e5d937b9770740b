// Stand-in for the host program's BussinessLibrary: shared message texts.
namespace BussinessLibrary.BussinessManager
{
    public static class GlobalParas
    {
        /// <summary>Text put between printer name and task when printing fails.</summary>
        public static object MsgPrintError { get; set; } = "打印失败：";
    }
}
