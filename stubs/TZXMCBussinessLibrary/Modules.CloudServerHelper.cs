using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Modules.CloudServerHelper
{
    public static class CloudServerHelper
    {
        public static System.Data.DataTable GetAccessGateListDataTable() { throw new NotImplementedException("CloudServerHelper.GetAccessGateListDataTable"); }
    }
}
