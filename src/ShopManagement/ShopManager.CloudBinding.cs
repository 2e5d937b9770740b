/*
 * Talks to the cloud management API to bind a shop, unbind it and keep its session alive. Each
 * method fills a Dictionary, hand-builds a flat JSON object string from it, and POSTs it to
 * TZX_HTTP_API_PROTOCOL + TZX_HTTP_API_ADDRESS + TZX_HTTP_API_PATH plus an action name. Only a
 * reply whose "code" field is "200" counts as success. Binding then parses the shop data and
 * refreshes web open data. Unbinding clears the cache, license and session, and resets the shared
 * PublicVariables state. The keep-alive sends PublicVariables.ShopSessionId and may mark the
 * license invalid; it sends nothing while that session is empty.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using NordaLio.DataContract;
using NordaLio.LicenseManagement;
using NordaLio.Model;
using TzxScsyndataLibrary.API;
using NordaLio.StaticVariables;
using TZXCommonFunction;
using TZXCommonFunction.Core;

namespace NordaLio.ShopManagement
{
    /// <summary>
    /// 商铺相关的管理功能
    /// </summary>
    public partial class ShopManager
    {
        /// <summary>
        /// 绑定每小时云端管理系统
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="telphone"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ShopInfoData BindShopForWebApi(string shopId, string telphone)
        {
            ShopInfoData shopInfoData;
            Dictionary<string, string> dic;
            string COMPUTER_ID;
            StringBuilder stringBuilderParams;
            string strData;
            string strHttp;
            shopInfoData = null;
            dic = null;
            COMPUTER_ID = null;
            stringBuilderParams = null;
            strData = null;
            strHttp = null;
            NordaLio.StaticVariables.PublicVariables.EvenLibLog.WriteToLog(NordaLio.StaticVariables.PublicVariables.ConstVariables.DefaultLogName, "开始绑定商铺，商铺号：" + shopId);
            dic = new Dictionary<string, string>();
            dic.Add("shopId", shopId);
            // The version is sent as the enum's integer value, not its name.
            dic.Add("scsyndataVersion", ((int)NordaLio.StaticVariables.PublicVariables.VersionManage.CurrentSoftVersion).ToString());
            dic.Add("regPhone", telphone);
            // string.Concat turns a null hardware value into an empty string. The same variable is
            // reused in turn for the MAC, disk and CPU values.
            COMPUTER_ID = string.Concat(TZXCommonFunction.Common.Computer.MacAddress);
            dic.Add("macAddress", COMPUTER_ID);
            COMPUTER_ID = string.Concat(TZXCommonFunction.Common.Computer.HardDiskID);
            dic.Add("hardDiskId", COMPUTER_ID);
            COMPUTER_ID = string.Concat(TZXCommonFunction.Common.Computer.CpuID);
            dic.Add("cpuId", COMPUTER_ID);
            stringBuilderParams = new StringBuilder();
            stringBuilderParams.Append("{");
            foreach (KeyValuePair<string, string> item in dic)
            {
                // The comma is left out only for the pair whose key equals the dictionary's last
                // key. For example, {"shopId":"S1","regPhone":"138"} ends without a trailing
                // comma.
                if (item.Key == dic.LastOrDefault().Key)
                {
                    stringBuilderParams.Append("\"" + item.Key + "\":\"" + item.Value + "\"");
                }
                else
                {
                    stringBuilderParams.Append("\"" + item.Key + "\":\"" + item.Value + "\",");
                }
            }
            stringBuilderParams.Append("}");
            strData = stringBuilderParams.ToString();
            strHttp = HttpHelper.PostDataGetHtml(TZX_HTTP_API_PROTOCOL + TZX_HTTP_API_ADDRESS + TZX_HTTP_API_PATH + "/BindingShopInfo", strData, true, null, 100);
            // A blank reply returns null. That lets callers tell "no answer" apart from a rejected
            // bind, which returns an object.
            if (string.IsNullOrWhiteSpace(strHttp))
            {
                return shopInfoData;
            }
            try
            {
                // Invalid JSON, a reply that is not a JSON object, or a missing "code" field
                // throws and is handled by the catch below.
                JObject json = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(strHttp);
                if (json != null)
                {
                    if (json["code"].ToString() == "200")
                    {
                        NordaLio.StaticVariables.PublicVariables.EvenLibLog.WriteToLog(NordaLio.StaticVariables.PublicVariables.ConstVariables.DefaultLogName, "商铺绑定成功，商铺号：" + shopId);
                        string strResult = json["result"].ToString();
                        // The "result" text and the shop number are turned into ShopInfoData by
                        // ShopInfoDataParse; this object is the method's success value.
                        shopInfoData = NordaLio.Common.ShopInfoDataParse.GetShopInfoDataFromCsCache(shopId, strResult);
                        if (NordaLio.StaticVariables.PublicVariables.HasOpenWebCloud)
                        {
                            NordaLio.WebCloud.OpenDataByWeb.OpenDataByWebHelper.RefreshOpenDataByWeb();
                            // Runs only while web cloud is open. Each successful bind moves the
                            // shared startDate another 12 hours earlier.
                            TzxScsyndataLibrary.API.APIGetUpdateData.startDate = TzxScsyndataLibrary.API.APIGetUpdateData.startDate.AddHours(-12);
                        }
                    }
                    else
                    {
                        // A rejected bind still returns a non-null object, but its shopPK holds
                        // the server's message text instead of a key.
                        shopInfoData = new ShopInfoData();
                        shopInfoData.shopPK = json["message"].ToString();
                        NordaLio.StaticVariables.PublicVariables.EvenLibLog.WriteToLog(NordaLio.StaticVariables.PublicVariables.ConstVariables.DefaultLogName, "商铺号：【" + shopId + "】绑定失败：" + strHttp);
                    }
                }
                else
                {
                    // A reply of JSON null is only logged, and the method returns null.
                    NordaLio.StaticVariables.PublicVariables.EvenLibLog.WriteToLog(NordaLio.StaticVariables.PublicVariables.ConstVariables.DefaultLogName, "商铺号：【" + shopId + "】绑定失败：" + strHttp);
                }
            }
            catch (Exception ex)
            {
                // On any exception, the raw reply text is returned in shopPK, the same field used
                // for server error messages.
                shopInfoData = new ShopInfoData();
                shopInfoData.shopPK = strHttp;
                NordaLio.StaticVariables.PublicVariables.EvenLibLog.WriteToLog(NordaLio.StaticVariables.PublicVariables.ConstVariables.DefaultLogName, "解析商铺注册码出现异常：" + string.Join("", ex), ex);
                return shopInfoData;
            }
            return shopInfoData;
        }
        /// <summary>
        /// 解绑云端管理系统
        /// </summary>
        /// <param name="session"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool UntiedShopBingding(string session)
        {
            bool re;
            Dictionary<string, string> dic;
            StringBuilder stringBuilderParams;
            string strData;
            string strHttp;
            re = false;
            dic = null;
            stringBuilderParams = null;
            strData = null;
            strHttp = null;
            NordaLio.StaticVariables.PublicVariables.EvenLibLog.WriteToLog(NordaLio.StaticVariables.PublicVariables.ConstVariables.DefaultLogName, "开始向云端发送解绑请求！");
            dic = new Dictionary<string, string>();
            // The body is a single field, for example {"appSession":"abc"}.
            dic.Add("appSession", session);
            stringBuilderParams = new StringBuilder();
            stringBuilderParams.Append("{");
            foreach (KeyValuePair<string, string> item in dic)
            {
                if (item.Key == dic.LastOrDefault().Key)
                {
                    stringBuilderParams.Append("\"" + item.Key + "\":\"" + item.Value + "\"");
                }
                else
                {
                    stringBuilderParams.Append("\"" + item.Key + "\":\"" + item.Value + "\",");
                }
            }
            stringBuilderParams.Append("}");
            strData = stringBuilderParams.ToString();
            strHttp = HttpHelper.PostDataGetHtml(TZX_HTTP_API_PROTOCOL + TZX_HTTP_API_ADDRESS + TZX_HTTP_API_PATH + "/Unbundling", strData, true, null, 100);
            // With a blank reply nothing is cleared and false is returned.
            if (!string.IsNullOrWhiteSpace(strHttp))
            {
                try
                {
                    JObject json = (JObject)JsonConvert.DeserializeObject(strHttp);
                    if (json != null)
                    {
                        // Only a "200" reply clears the stored shop cache for CurrentShopRegPK,
                        // invalidates and saves the license, and removes the session from memory
                        // and configuration. This must run before CurrentShopRegPK is reset to 0
                        // below.
                        if (json["code"].ToString() == "200")
                        {
                            re = true;
                            NordaLio.ConfigManagement.SQLManagement.UpdateShopInfoCacheWhenUntiedBingding(PublicVariables.CurrentShopRegPK);
                            NordaLio.LicenseManagement.LicenseManager.SetLicenseDataByStatus(ELicenseStatus.Invalid, ESoftRegisterState.InvalidVersion, "");
                            NordaLio.LicenseManagement.LicenseManager.Instance.SaveLicenseData();
                            NordaLio.StaticVariables.PublicVariables.ShopSessionId = "";
                            NordaLio.ConfigManagement.ConfigManager.RemoveConfig("ShopSessionId");
                            NordaLio.StaticVariables.PublicVariables.EvenLibLog.WriteToLog(NordaLio.StaticVariables.PublicVariables.ConstVariables.DefaultLogName, "收到解绑回复：【解绑成功！】");
                        }
                    }
                    // These resets run for every reply that parses, including a non-200 code or
                    // JSON null. In-memory shop state is cleared even when the method returns
                    // false.
                    NordaLio.StaticVariables.PublicVariables.CurrentShopInfoData = null;
                    NordaLio.StaticVariables.PublicVariables.ShopId = "";
                    NordaLio.StaticVariables.PublicVariables.CurrentAgentInfo = null;
                    NordaLio.StaticVariables.PublicVariables.CurrentRegInfo = null;
                    NordaLio.StaticVariables.PublicVariables.CurrentShopRegPK = 0;
                    NordaLio.StaticVariables.PublicVariables.HasOpenBossData = false;
                    NordaLio.StaticVariables.PublicVariables.HasOpenWebCloud = false;
                    NordaLio.StaticVariables.PublicVariables.ShopSessionId = "";
                    // Starts the web open-data thread again only after the shop state above has
                    // been cleared.
                    NordaLio.WebCloud.OpenDataByWeb.OpenDataByWebHelper.StartOpenDataByWebThread();
                }
                catch (Exception ex)
                {
                    // An exception skips all the resets, so in-memory shop state stays as it was.
                    NordaLio.StaticVariables.PublicVariables.EvenLibLog.WriteToLog(NordaLio.StaticVariables.PublicVariables.ConstVariables.DefaultLogName, "解析商铺解绑提示消息出现异常,异常原因：" + string.Join("", ex));
                }
            }
            // True only when the server answered with code "200".
            return re;
        }
        /// <summary>
        /// 保持商铺的在线状态
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void KeepServerHeart()
        {
            Dictionary<string, string> dic;
            StringBuilder stringBuilderParams;
            string responseData;
            // Without a session there is nothing to keep alive, so no request is sent.
            if (string.IsNullOrWhiteSpace(NordaLio.StaticVariables.PublicVariables.ShopSessionId))
            {
                return;
            }
            NordaLio.StaticVariables.PublicVariables.EvenLibLog.WriteToLog(NordaLio.StaticVariables.PublicVariables.ConstVariables.DefaultLogName, "启动商铺在线状态保护定时器！");
            dic = null;
            stringBuilderParams = null;
            responseData = null;
            dic = new Dictionary<string, string>();
            dic.Add("appSession", NordaLio.StaticVariables.PublicVariables.ShopSessionId);
            stringBuilderParams = new StringBuilder();
            stringBuilderParams.Append("{");
            foreach (KeyValuePair<string, string> item in dic)
            {
                if (item.Key == dic.LastOrDefault().Key)
                {
                    stringBuilderParams.Append("\"" + item.Key + "\":\"" + item.Value + "\"");
                }
                else
                {
                    stringBuilderParams.Append("\"" + item.Key + "\":\"" + item.Value + "\",");
                }
            }
            stringBuilderParams.Append("}");
            string postData = stringBuilderParams.ToString();
            responseData = HttpHelper.PostDataGetHtml(TZX_HTTP_API_PROTOCOL + TZX_HTTP_API_ADDRESS + TZX_HTTP_API_PATH + "/KeepShopAlive", postData, true, null, 100);
            if (string.IsNullOrWhiteSpace(responseData))
            {
                return;
            }
            try
            {
                JObject json = (JObject)JsonConvert.DeserializeObject(responseData);
                if (json != null)
                {
                    if (json["code"].ToString() == "200")
                    {
                        // The "result" field is read back as JSON text and deserialized a second
                        // time into KeepShopAliveResModel.
                        KeepShopAliveResModel keepShopAliveResModel = JsonConvert.DeserializeObject<KeepShopAliveResModel>(json["result"].ToString());
                        if (keepShopAliveResModel != null)
                        {
                            ESoftRegisterState softRegisterState = ESoftRegisterState.TrialVersion;
                            // The state is genuine only when both state and code are "1"; for
                            // example, state "1" with code "0" stays trial.
                            if (keepShopAliveResModel.state == "1" && keepShopAliveResModel.code == "1")
                            {
                                softRegisterState = ESoftRegisterState.GenuineVersion;
                            }
                            // Only a "beyondVersion" message changes the license, marking it
                            // invalid with the state chosen above; any other "200" reply changes
                            // nothing.
                            if (keepShopAliveResModel.message == "beyondVersion")
                            {
                                LicenseManager.SetLicenseDataByStatus(ELicenseStatus.Invalid, softRegisterState, "");
                            }
                        }
                        // Every "200" reply returns here, so the log line below is reached only
                        // for JSON null or a code other than "200".
                        return;
                    }
                }
                NordaLio.StaticVariables.PublicVariables.EvenLibLog.WriteToLog(NordaLio.StaticVariables.PublicVariables.ConstVariables.DefaultLogName, "回复保护在线状态失败，返回提示消息不正确：" + responseData);
            }
            catch (Exception ex)
            {
                // Parse failures, including a missing "code" or "result" field, are logged and not
                // rethrown.
                NordaLio.StaticVariables.PublicVariables.EvenLibLog.WriteToLog(NordaLio.StaticVariables.PublicVariables.ConstVariables.DefaultLogName, "解析返回保护在线状态出现异常：" + string.Join("", ex));
            }
        }
        /// <summary>
        /// 开始保持商铺的在线状态
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async static void StartKeepAliveThread()
        {
            // Runs KeepServerHeart on the thread pool. As async void, this returns no task, so
            // callers cannot wait for the heartbeat to finish.
            await Task.Run(delegate
            {
                KeepServerHeart();
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// 开始保持商铺的在线状态
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async static Task StartKeepAliveTask()
        {
            // Does the same work as StartKeepAliveThread but returns a Task, so callers can await
            // the heartbeat; ConfigureAwait(false) skips resuming on the caller's context.
            await Task.Run(delegate
            {
                KeepServerHeart();
            }).ConfigureAwait(false);
        }
    }
}
