using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.BaseData.RevisionsManagement
{
    public static class Sy_BillsManager
    {
        public static List<ZenrarenDatabaseEntityFunction.bill_prestore_item> GetoomHandPrestoreItemModelList(object p0, bool p1) { throw new NotImplementedException("Sy_BillsManager.GetoomHandPrestoreItemModelList"); }
        public static List<ZenrarenDatabaseEntityFunction.bill_prestore_item> GetPrestoreItemsDDModel(string p0, bool p1) { throw new NotImplementedException("Sy_BillsManager.GetPrestoreItemsDDModel"); }
    }
}
