using System;
using System.Collections.Generic;
using System.Data;

namespace ZENRARENBillPrinterLibrary
{
    public class ZENRARENBillPrintMannagement
    {
        public static ZENRARENBillPrinterLibrary.ZENRARENBillPrintMannagement Instance() { throw new NotImplementedException("ZENRARENBillPrintMannagement.Instance"); }
        public void PrintReport(string printerName, int copies, System.Enum printType, List<string> lines) { throw new NotImplementedException("ZENRARENBillPrintMannagement.PrintReport"); }
    }
}
