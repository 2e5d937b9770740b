// Stand-in for the maker's Tzx payment manager (reached by no operation).
using System;
using System.Collections.Generic;
using System.Data;

namespace TzxDatabaseEntityFunction.BLL.SystemManagement
{
    public class TZXPaymentManager
    {
        public List<TzxDatabaseEntityFunction.tzx_pay_other> getOtherModel(string p0) { throw new NotImplementedException("TZXPaymentManager.getOtherModel"); }
    }
}
