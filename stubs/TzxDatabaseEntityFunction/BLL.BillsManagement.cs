// Stand-in for the maker's Tzx bills manager (prestore items of the host's billing; reached by no operation).
using System;
using System.Collections.Generic;
using System.Data;

namespace TzxDatabaseEntityFunction.BLL.BillsManagement
{
    public class BillsManager
    {
        public static TzxDatabaseEntityFunction.BLL.BillsManagement.BillsManager Instance { get; set; } = new BillsManager();
        public List<TzxDatabaseEntityFunction.BLL.BaseDataManagement.bill_prestore_item> GetoomHandPrestoreItemModelList(object p0, bool p1) { throw new NotImplementedException("BillsManager.GetoomHandPrestoreItemModelList"); }
        public List<TzxDatabaseEntityFunction.BLL.BaseDataManagement.bill_prestore_item> GetPrestoreItemsDDModel(string p0, bool p1) { throw new NotImplementedException("BillsManager.GetPrestoreItemsDDModel"); }
    }
}
