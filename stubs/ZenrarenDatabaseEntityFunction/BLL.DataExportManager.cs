using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ZenrarenDatabaseEntityFunction.BLL.DataExportManager
{
    public static class DataExportManager
    {
        public static Task<string> StartExportData() { throw new NotImplementedException("DataExportManager.StartExportData"); }
    }
}
