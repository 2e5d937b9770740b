using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Modules.StaticVariables
{
    public static class PublicVariables
    {
        public static bool BzqStartSuccessed { get; set; }
        public static List<string> CheckingOutOrderList { get; set; }
        public static Dictionary<string, DateTime> CurrentFacePassDatas { get; set; }
        public static ZenrarenDatabaseEntityFunction.base_user_account CurrentUser { get; set; }
        public static bool DownloadDataDBMode { get; set; }
        public static bool IsAllowUpdateBossData { get; set; }
    }
}
