// Stand-in for the host program's local web-service manager: keeps each status check asked for.
using System.Collections.Generic;

namespace TZXMCBussinessLibrary.Modules.WebManager
{
    public class WebServiceManager
    {
        public static TZXMCBussinessLibrary.Modules.WebManager.WebServiceManager Instance { get; set; } = new WebServiceManager();

        /// <summary>The shop codes the status check was started for, oldest first.</summary>
        public List<string> CheckedServiceCodes { get; } = new List<string>();

        public void zenrarenLocalWebServiceStatus(string scode)
        {
            lock (CheckedServiceCodes)
            {
                CheckedServiceCodes.Add(scode);
            }
        }
    }
}
