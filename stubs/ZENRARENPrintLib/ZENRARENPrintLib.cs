using System;
using System.Collections.Generic;
using System.Data;

namespace ZENRARENPrintLib
{
    public static class PrintPageBuilding
    {
        public static System.Windows.Controls.Grid GridFlowDocument80(object bargainData, List<ZenrarenDatabaseEntityFunction.bill_prestore_item> items, bool b1, bool b2, string text) { throw new NotImplementedException("PrintPageBuilding.GridFlowDocument80"); }
    }

    public class PrintPreviewPage
    {
        public PrintPreviewPage(ZENRARENPrintLib.Printer p0, System.Windows.Controls.Grid p1, string p2, int p3) { }
        public void DoPrint() { throw new NotImplementedException("PrintPreviewPage.DoPrint"); }
        public bool ReCheckPrint99(string p0, string p1) { throw new NotImplementedException("PrintPreviewPage.ReCheckPrint99"); }
    }

    public class Printer
    {
        public Printer() { }
    }
}
