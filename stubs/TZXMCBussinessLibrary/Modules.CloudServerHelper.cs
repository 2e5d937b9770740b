// Stand-in for the host's cloud-server helper: the access-gate list is read from MariaDB (base_access_gate_info).
using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Modules.CloudServerHelper
{
    public static class CloudServerHelper
    {
        public static System.Data.DataTable GetAccessGateListDataTable()
        {
            return ZenrarenDatabaseEntityFunction.Db.Table("SELECT * FROM base_access_gate_info ORDER BY pk");
        }
    }
}
