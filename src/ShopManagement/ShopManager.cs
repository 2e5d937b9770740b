/*
 * Registers a shop with the remote shop API, queries its registration data, and keeps that data in
 * shared static state and a local OleDb table. Each call builds a small JSON body from a string
 * dictionary, posts it to an endpoint URL assembled from the static protocol, address and path
 * fields, and reads a response whose "State" value of "1" means success, with the payload under
 * "Result" and an error text under "Msg". AddShopDataForWebApi stores the returned shop id and
 * token in PublicVariables. The two query methods later read that shop id and re-encode the
 * returned "Result" text into the local registration row. A failed query marks the license
 * invalid, while a "502 Bad Gateway" response or an exception in GetShopDataForWebApi falls back
 * to registration JSON passed in by the caller.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZenrarenDatabaseEntityFunction;
using NordaLio.DataContract;
using NordaLio.Model;
using NordaLio.StaticVariables;
using ZENRARENCommonFunction.Core;

namespace NordaLio.ShopManagement
{
    /// <summary>
    /// 商店管理类
    /// </summary>
    public partial class ShopManager
    {
        #region 公共变量
        public static string ZENRAREN_HTTP_API_PROTOCOL = "https";
        public static string ZENRAREN_HTTP_API_ADDRESS = "shopapi.example";
        public static string ZENRAREN_HTTP_API_PATH = "MCGLBossApi/api";
        /// <summary>
        /// The TZX endpoint parts are never assigned here and stay null unless set elsewhere.
        /// </summary>
        public static string TZX_HTTP_API_PROTOCOL;
        public static string TZX_HTTP_API_ADDRESS;
        public static string TZX_HTTP_API_PATH;
        private static bool OaZszAYZXR;
        private static bool fKxBr3N3iA;
        #endregion

        #region 获取网络商店信息
        /// <summary>
        /// 添加网络商店
        /// </summary>
        /// <param name="shopData"></param>
        /// <returns></returns>
        public static ShopInfoData AddShopDataForWebApi(ShopInfoData shopData)
        {
            ZENRAREN.Util.Log.LogUtility.WriteLine(Logger.Info, "AddShopDataForWebApi Start");
            ShopInfoData reShopData = null;
            #region 获取信息进行修改
            // Only the shop name, contact, address and agent phone come from the caller; remark,
            // status "1" and mobile-login "0" are fixed for every registration.
            Dictionary<string, string> regParam = new Dictionary<string, string>();
            regParam.Add(SQLITEPARAMETERS.ShopName, shopData.ShopName);
            regParam.Add(SQLITEPARAMETERS.ContactMobileNumber, shopData.ShopContactMobileNumber);
            regParam.Add(SQLITEPARAMETERS.ShopProvince, shopData.ShopProvince);
            regParam.Add(SQLITEPARAMETERS.ShopCity, shopData.ShopCity);
            regParam.Add(SQLITEPARAMETERS.ShopCounty, shopData.ShopCounty);
            regParam.Add(SQLITEPARAMETERS.ShopDetailsAddress, shopData.ShopDetailsAddress);
            regParam.Add(SQLITEPARAMETERS.ShopRemark, "本地开通");
            regParam.Add(SQLITEPARAMETERS.ShopStatus, "1");
            regParam.Add(SQLITEPARAMETERS.IsMobileLogin, "0");
            regParam.Add(SQLITEPARAMETERS.AgentTelphone, shopData.AgentMobileNumber);
            #endregion
            #region httpJson数据
            StringBuilder builder = new StringBuilder();
            builder.Append("{");
            // Writes each pair as a JSON member and omits the comma after the pair whose key
            // equals the dictionary's last key. Dictionary keys are unique, so only that final
            // pair lacks a comma; for two pairs a=x and b=y the body is {"a":"x","b":"y"}.
            foreach (var pair in regParam)
            {
                if (pair.Key == regParam.LastOrDefault().Key)
                {
                    // JsonConvert.ToString quotes and escapes the value, and a null field is sent
                    // as "".
                    builder.Append($"\"{pair.Key}\":{JsonConvert.ToString(pair.Value ?? "")}");
                }
                else
                {
                    builder.Append($"\"{pair.Key}\":{JsonConvert.ToString(pair.Value ?? "")},");
                }
            }
            builder.Append("}");
            #endregion
            string httpJson = builder.ToString();
            string resJson = HttpHelper.PostDataGetHtml($"{ZENRAREN_HTTP_API_PROTOCOL}://{ZENRAREN_HTTP_API_ADDRESS}/{ZENRAREN_HTTP_API_PATH}/ShopApi/AddShop",
                httpJson, true);

            // A null or empty response skips parsing, and the method returns null without changing
            // any shared state.
            if (!string.IsNullOrEmpty(resJson))
            {
                try
                {
                    #region 转成JSON对象
                    //转成JSON对象
                    JObject jsonObj = (JObject)JsonConvert.DeserializeObject(resJson);
                    // A missing "State" member makes ToString throw, which the catch below logs
                    // before returning null; a State other than "1" clears CurrentShopInfoData,
                    // because reShopData is still null at this point.
                    if (jsonObj == null || jsonObj["State"].ToString() != "1")
                    {
                        PublicVariables.CurrentShopInfoData = reShopData;
                        ZENRAREN.Util.Log.LogUtility.WriteLine(Logger.Info, "AddShopDataForWebApi Fail:" + resJson);
                        return null;
                    }

                    // If "Result" deserializes to null, the method returns null and leaves the
                    // session, shop id and register state untouched.
                    AddShopResModel result = JsonConvert.DeserializeObject<AddShopResModel>(jsonObj["Result"].ToString());
                    if (result != null)
                    {
                        // Later calls depend on these globals; GetShopInfoForWebApi reads
                        // PublicVariables.ShopId to decide which shop to query.
                        PublicVariables.ShopSessionId = result.Token;
                        PublicVariables.ShopId = result.ShopId;
                        PublicVariables.ShopRegisterState = "1";

                        // Agent info is created on demand, so the agent phone is recorded even on
                        // a first registration.
                        if (PublicVariables.CurrentAgentInfo == null)
                        {
                            PublicVariables.CurrentAgentInfo = new ZenrarenAgentInfo();
                        }
                        PublicVariables.CurrentAgentInfo.AgentTelphone = shopData.AgentMobileNumber;
                        // The caller's object is updated in place and returned, so the input and
                        // the result are the same instance carrying the new shop id.
                        shopData.ShopId = result.ShopId;
                        reShopData = shopData;
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // An exception returns null, but globals assigned before the throw keep their
                    // new values.
                    reShopData = null;
                    ZENRAREN.Util.Log.LogUtility.WriteLine(Logger.Error, "AddShopDataForWebApi Error:" + ex.Message);
                }
            }
            ZENRAREN.Util.Log.LogUtility.WriteLine(Logger.Info, "AddShopDataForWebApi End");
            return reShopData;
        }

        /// <summary>
        /// 获取网络商店信息
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="regJson"></param>
        /// <returns></returns>
        public static ShopInfoData GetShopDataForWebApi(string shopId, string regJson = "")
        {
            ZENRAREN.Util.Log.LogUtility.WriteLine(Logger.Info, "GetShopDataForWebApi Start");
            ShopInfoData reShopData = null;
            #region 获取信息进行修改
            Dictionary<string, string> regParam = new Dictionary<string, string>();
            // The body carries only the shop id, so it is {"<ShopId key>":"<shopId>"}; unlike
            // AddShopDataForWebApi, the value is written between quotes exactly as given.
            regParam.Add(SQLITEPARAMETERS.ShopId, (shopId));
            #endregion
            #region httpJson数据
            StringBuilder builder = new StringBuilder();
            builder.Append("{");
            foreach (var pair in regParam)
            {
                if (pair.Key == regParam.LastOrDefault().Key)
                {
                    builder.Append($"\"{pair.Key}\":\"{pair.Value}\"");
                }
                else
                {
                    builder.Append($"\"{pair.Key}\":\"{pair.Value}\",");
                }
            }
            builder.Append("}");
            #endregion
            string httpJson = builder.ToString();
            string resJson = HttpHelper.PostDataGetHtml($"{ZENRAREN_HTTP_API_PROTOCOL}://{ZENRAREN_HTTP_API_ADDRESS}/{ZENRAREN_HTTP_API_PATH}/ShopApi/QueryShopData",
                httpJson, true);

            // An empty response returns null without touching CurrentShopInfoData or the license.
            if (string.IsNullOrEmpty(resJson))
            {
                return reShopData;
            }

            try
            {
                #region 转成JSON对象
                //转成JSON对象
                JObject jsonObj = (JObject)JsonConvert.DeserializeObject(resJson);
                if (jsonObj != null && jsonObj["State"].ToString() == "1")
                {
                    string resultJson = jsonObj["Result"].ToString();
                    // On success the parsed shop comes from the fresh "Result" text, and regJson
                    // is ignored.
                    reShopData = ConvertToShopDataInfo(shopId, resultJson);

                    // A nonzero CurrentShopRegPK is taken as the key of an existing local
                    // registration row, which is then overwritten with the encoded result; at zero
                    // nothing is written locally.
                    if (PublicVariables.CurrentShopRegPK != 0)
                    {
                        string regData = EncryptShopRegData(resultJson);
                        ZENRAREN.Data.Access.OleDb.DBHelperOle.Instance.UpdateTable
                        <sys_shop_reg_info>(ZenrarenOledbConnectionHelper.OledbConnectionStr,
                        PublicVariables.CurrentShopRegPK, regData);
                    }
                }
                else if (resJson.Contains("502 Bad Gateway"))
                {
                    reShopData = ConvertToShopDataInfo(shopId, regJson);
                    ZENRAREN.Util.Log.LogUtility.WriteLine(Logger.Info, "GetShopDataForWebApi Bad Gateway:" + resJson);
                }
                else
                {
                    // Any other failure returns a blank shop whose remark is the server's "Msg",
                    // marks it InvalidVersion and sets the license to Invalid. If jsonObj is null,
                    // reading "Msg" throws and the catch below takes the regJson path instead.
                    reShopData = new ShopInfoData();
                    reShopData.ShopRemark = jsonObj["Msg"].ToString();
                    SetShopStateForUpgradeThanWebApi(reShopData, ESoftRegisterState.InvalidVersion);
                    LicenseManagement.LicenseManager.SetLicenseDataByStatus(ELicenseStatus.Invalid, ESoftRegisterState.InvalidVersion, "" + reShopData);
                }

                // Every path through the try publishes its result as the current shop data,
                // including the invalid placeholder.
                PublicVariables.CurrentShopInfoData = reShopData;
                #endregion
            }
            catch (Exception ex)
            {
                // A parse or access failure falls back to the regJson the caller supplied, and
                // CurrentShopInfoData is not updated on this path.
                reShopData = ConvertToShopDataInfo(shopId, regJson);
                ZENRAREN.Util.Log.LogUtility.WriteLine(Logger.Error, "GetShopInfo Error:" + ex.Message);
            }
            return reShopData;
        }

        /// <summary>
        /// 获取网络商店信息
        /// </summary>
        public static void GetShopInfoForWebApi()
        {
            string regJson = "";
            try
            {
                // When no shop id is in memory, the id stored in the local registration table is
                // used; if neither holds one, the method logs and returns without any request.
                if (string.IsNullOrEmpty(PublicVariables.ShopId))
                {
                    var lastShopInfo = ZENRAREN.Data.Access.OleDb.DBHelperOle.Instance.
                        GetInfo<sys_shop_reg_info>(ZenrarenOledbConnectionHelper.OledbConnectionStr);
                    if (lastShopInfo != null)
                    {
                        PublicVariables.ShopId = lastShopInfo.Shop_Id;
                    }
                }
                string shopId = PublicVariables.ShopId;
                if (string.IsNullOrEmpty(shopId))
                {
                    ZENRAREN.Util.Log.LogUtility.WriteLine(Logger.Error, "GetShopInfo Error, shopId Is Null,First AddShop To Local Db!");
                    return;
                }
                ZENRAREN.Util.Log.LogUtility.WriteLine(Logger.Info, $"GetShopInfo Start, {SQLITEPARAMETERS.ShopId}:{shopId},GetDataOrBigData:");

                #region 获取信息进行修改
                string httpJson = "";
                Dictionary<string, string> regParam = new Dictionary<string, string>();
                regParam.Add(SQLITEPARAMETERS.ShopId, shopId);
                // The shop version is sent as the integer value of the enum, written as a string.
                regParam.Add(SQLITEPARAMETERS.ShopVersions, "" + (int)PublicVariables.ScreenType.ShopVersion);
                StringBuilder builder = new StringBuilder();
                builder.Append("{");
                foreach (var pair in regParam)
                {
                    if (pair.Key == regParam.LastOrDefault().Key)
                    {
                        builder.Append($"\"{pair.Key}\":\"{pair.Value}\"");
                    }
                    else
                    {
                        builder.Append($"\"{pair.Key}\":\"{pair.Value}\",");
                    }
                }
                builder.Append("}");
                #endregion
                httpJson = builder.ToString();
                string resJson = HttpHelper.PostDataGetHtml($"{ZENRAREN_HTTP_API_PROTOCOL}://{ZENRAREN_HTTP_API_ADDRESS}/{ZENRAREN_HTTP_API_PATH}/ShopApi/QueryShopData",
                    httpJson, true);
                if (!string.IsNullOrEmpty(resJson))
                {
                    //转成JSON对象
                    try
                    {
                        JObject jsonObj = (JObject)JsonConvert.DeserializeObject(resJson);
                        if (jsonObj != null && jsonObj["State"].ToString() == "1")
                        {
                            regJson = jsonObj["Result"].ToString();

                            // Unlike GetShopDataForWebApi, a successful result here is written
                            // both to the row at CurrentShopRegPK and through SaveShopRegData
                            // keyed by shop id, but only when the key is nonzero. No shop data
                            // object is built or published.
                            if (PublicVariables.CurrentShopRegPK != 0)
                            {
                                string regData = EncryptShopRegData(regJson);
                                ZENRAREN.Data.Access.OleDb.DBHelperOle.Instance.UpdateTable
                                <sys_shop_reg_info>(ZenrarenOledbConnectionHelper.OledbConnectionStr,
                                PublicVariables.CurrentShopRegPK, regData);
                                SaveShopRegData(shopId, regJson);
                            }
                        }
                        else if (!resJson.Contains("502 Bad Gateway"))
                        {
                            regJson = jsonObj["Msg"].ToString();
                            LicenseManagement.LicenseManager.SetLicenseDataByStatus(ELicenseStatus.Invalid, ESoftRegisterState.InvalidVersion, regJson);
                        }
                    }
                    catch (Exception ex)
                    {
                        ZENRAREN.Util.Log.LogUtility.WriteLine(Logger.Error, "GetShopInfo Error:" + ex.Message);
                    }
                }
                ZENRAREN.Util.Log.LogUtility.WriteLine(Logger.Info, $"GetShopInfo End");
            }
            catch (Exception ex)
            {
                ZENRAREN.Util.Log.LogUtility.WriteLine(Logger.Error, "GetShopInfo Error:" + ex.Message);
            }

        }
        #endregion

        #region 本地商铺注册数据
        /// <summary>
        /// 设置商铺的授权版本
        /// </summary>
        private static void SetShopStateForUpgradeThanWebApi(ShopInfoData shopData, ESoftRegisterState softState)
        {
            // Only sets the register state on the given object; the license itself is updated
            // separately by the caller.
            shopData.ESoftRegister = softState;
        }

        /// <summary>
        /// 加密商铺注册数据
        /// </summary>
        public static string EncryptShopRegData(string regJson)
        {
            // Both local storage paths encode the registration JSON through this one method, so
            // the table update and SaveShopRegData store the same encoded form.
            return ZENRARENCommonFunction.Common.CEncoder.Encode(regJson);
        }

        /// <summary>
        /// 保存商铺注册数据到本地数据库
        /// </summary>
        public static void SaveShopRegData(string shopId, string regJson)
        {
            // Encodes before saving, so callers pass the plain "Result" JSON, not already-encoded
            // text.
            NordaLio.DataManagement.LocalDbHelper.SaveShopRegCode(shopId, EncryptShopRegData(regJson));
        }
        #endregion
    }
}
