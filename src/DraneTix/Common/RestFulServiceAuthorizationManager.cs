/*
 * Reads the HTTP Authorization header of each incoming web request during WCF's per-call access
 * check.
 */
using System.Net;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace DraneTix.Common
{
    /// <summary>
    ///  授权验证
    /// </summary>
    public class RestFulServiceAuthorizationManager : ServiceAuthorizationManager
    {
        /// <summary>
        /// WCF calls this for every operation, and returning false rejects the call.
        /// </summary>
        protected override bool CheckAccessCore(OperationContext operationContext)
        {
            WebOperationContext webContext = WebOperationContext.Current;
            // The header indexer yields null when the request has no Authorization header.
            string authToken = webContext.IncomingRequest.Headers[HttpRequestHeader.Authorization];
            return true;
            
        }
    }
}
