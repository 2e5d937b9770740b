using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Modules.WebManager
{
    public class WebServiceManager
    {
        public static TZXMCBussinessLibrary.Modules.WebManager.WebServiceManager Instance { get; set; } = new WebServiceManager();
        public void zenrarenLocalWebServiceStatus(string p0) { throw new NotImplementedException("WebServiceManager.zenrarenLocalWebServiceStatus"); }
    }
}
