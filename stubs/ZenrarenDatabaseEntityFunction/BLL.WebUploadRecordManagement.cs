// Stand-in for the maker's web upload records: old web_sjscjl rows in MariaDB are removed.
using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenDatabaseEntityFunction.BLL.WebUploadRecordManagement
{
    public class WebUploadRecordManager
    {
        private const int KeepDays = 30;

        public static ZenrarenDatabaseEntityFunction.BLL.WebUploadRecordManagement.WebUploadRecordManager Instance { get; set; } = new WebUploadRecordManager();

        /// <summary>Deletes upload records older than KeepDays.</summary>
        public void DeleteWebSjscjlByTime()
        {
            Db.Execute("DELETE FROM web_sjscjl WHERE t_create < @before", new { before = DateTime.Now.AddDays(-KeepDays) });
        }
    }
}
