/*
 * Declares two private delegate types for PrintingManager, each taking a WPF print dialog, a
 * document paginator, a printer name and a task mark.
 */
using System.Windows.Controls;
using System.Windows.Documents;

namespace NordaLio.BellDeviceManagement
{
    public partial class PrintingManager
    {
        /// <summary>
        /// Run the Page.
        /// </summary>
        /// <param name="pdlg"></param>
        private delegate void PrintStart(PrintDialog pdlg, DocumentPaginator paginator, string curretnPrintName, string printTaskMark);
        /// <summary>
        /// Same parameters as PrintStart, so one method fits both, though C# will not assign one
        /// delegate type to the other directly.
        /// </summary>
        private delegate void SingleBillDataLog(PrintDialog pdlg, DocumentPaginator paginator, string curretnPrintName, string printTaskMark);
    }
}
