// Stand-in for the maker's ZENRARENBillPrinterLibrary (text receipt printing): no printer is driven; every report it is
// given is kept, with its printer, copies and lines, where a caller can read it back.
using System;
using System.Collections.Generic;

namespace ZENRARENBillPrinterLibrary
{
    public class ZENRARENBillPrintMannagement
    {
        private static readonly ZENRARENBillPrintMannagement instance = new ZENRARENBillPrintMannagement();
        private readonly List<BillPrintReport> reports = new List<BillPrintReport>();

        public static ZENRARENBillPrinterLibrary.ZENRARENBillPrintMannagement Instance()
        {
            return instance;
        }

        public void PrintReport(string printerName, int copies, System.Enum printType, List<string> lines)
        {
            lock (reports)
            {
                reports.Add(new BillPrintReport(printerName, copies, printType.ToString(), new List<string>(lines)));
            }
        }

        /// <summary>Every report printed so far, oldest first.</summary>
        public List<BillPrintReport> Reports
        {
            get
            {
                lock (reports)
                {
                    return new List<BillPrintReport>(reports);
                }
            }
        }
    }

    public class BillPrintReport
    {
        public BillPrintReport(string printerName, int copies, string printType, List<string> lines)
        {
            PrinterName = printerName;
            Copies = copies;
            PrintType = printType;
            Lines = lines;
        }

        public string PrinterName { get; private set; }
        public int Copies { get; private set; }
        public string PrintType { get; private set; }
        public List<string> Lines { get; private set; }
    }
}
