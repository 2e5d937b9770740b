// Stand-in for the maker's ZENRARENCommonFunction.Core: HTTP POST through HttpWebRequest, log levels, and the
// cloud file store (not reachable from here: nothing is found and no upload succeeds).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using ZENRARENCommonFunction.Log;

namespace ZENRARENCommonFunction.Core
{
    public static class HttpHelper
    {
        /// <summary>Seconds a POST may take when the caller names no time-out.</summary>
        private const int DefaultTimeoutSeconds = 100;

        /// <summary>
        /// Posts <paramref name="data"/> (UTF-8; JSON when <paramref name="isJson"/>) and returns the reply body.
        /// An error status returns the body the server sent with it; a failure with no reply returns "".
        /// </summary>
        public static string PostDataGetHtml(string url, string data, bool isJson, Dictionary<string, string> headers, int timeoutSeconds)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = isJson ? "application/json; charset=utf-8" : "application/x-www-form-urlencoded; charset=utf-8";
                request.Timeout = timeoutSeconds * 1000;
                request.ReadWriteTimeout = timeoutSeconds * 1000;
                if (headers != null)
                {
                    foreach (KeyValuePair<string, string> header in headers)
                    {
                        request.Headers[header.Key] = header.Value;
                    }
                }
                byte[] body = Encoding.UTF8.GetBytes(data ?? "");
                request.ContentLength = body.Length;
                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(body, 0, body.Length);
                }
                using (WebResponse response = request.GetResponse())
                {
                    return ReadBody(response);
                }
            }
            catch (WebException ex)
            {
                LogHelper.WriteWarningLog(typeof(HttpHelper), "POST " + url + " failed: " + ex.Message, null);
                if (ex.Response != null)
                {
                    using (WebResponse response = ex.Response)
                    {
                        return ReadBody(response);
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                LogHelper.WriteWarningLog(typeof(HttpHelper), "POST " + url + " failed: " + ex.Message, null);
                return "";
            }
        }

        public static string PostDataGetHtml(string url, string data, bool isJson)
        {
            return PostDataGetHtml(url, data, isJson, null, DefaultTimeoutSeconds);
        }

        private static string ReadBody(WebResponse response)
        {
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }

    public enum Logger
    {
        Error, Info
    }

    /// <summary>The maker's cloud file store: it cannot be reached from here.</summary>
    public static class OSSClientHelper
    {
        /// <summary>Version record stored in the cloud: none can be read, so null.</summary>
        public static ZENRARENCommonFunction.Core.OSSClientHelper_GetOSSDataBackModel_Result GetOSSDataBackModel(string objectName)
        {
            LogHelper.WriteInfoLog(typeof(OSSClientHelper), "cloud file store not reachable, no version record for " + objectName);
            return null;
        }

        /// <summary>Upload to the cloud: it cannot be reached, so false.</summary>
        public static bool UploadFileToOSS(string filePath, string objectName)
        {
            LogHelper.WriteInfoLog(typeof(OSSClientHelper), "cloud file store not reachable, " + filePath + " not uploaded as " + objectName);
            return false;
        }
    }

    public class OSSClientHelper_GetOSSDataBackModel_Result
    {
        public string CloudVersion { get; set; }
    }
}
