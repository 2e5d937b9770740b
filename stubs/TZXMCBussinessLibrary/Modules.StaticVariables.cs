// Stand-in for the host program's shared state: the orders being checked out, the face passes received, and flags.
using System;
using System.Collections.Generic;

namespace TZXMCBussinessLibrary.Modules.StaticVariables
{
    public static class PublicVariables
    {
        public static bool BzqStartSuccessed { get; set; }
        public static List<string> CheckingOutOrderList { get; set; } = new List<string>();
        public static Dictionary<string, DateTime> CurrentFacePassDatas { get; set; } = new Dictionary<string, DateTime>();
        public static ZenrarenDatabaseEntityFunction.base_user_account CurrentUser { get; set; }
        public static bool DownloadDataDBMode { get; set; }
        public static bool IsAllowUpdateBossData { get; set; }
    }
}
