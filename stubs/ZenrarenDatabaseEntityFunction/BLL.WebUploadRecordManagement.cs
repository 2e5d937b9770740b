using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenDatabaseEntityFunction.BLL.WebUploadRecordManagement
{
    public class WebUploadRecordManager
    {
        public static ZenrarenDatabaseEntityFunction.BLL.WebUploadRecordManagement.WebUploadRecordManager Instance { get; set; } = new WebUploadRecordManager();
        public void DeleteWebSjscjlByTime() { throw new NotImplementedException("WebUploadRecordManager.DeleteWebSjscjlByTime"); }
    }
}
