using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Newtonsoft.Json;

using TZXCommonFunction.Common;

using TzxDatabaseEntityFunction;
using TzxDatabaseEntityFunction.BLL.BossManagerment;
using NordaLio.DataContract;
using NordaLio.StaticVariables;

namespace NordaLio.ShopManagement
{
    public partial class ShopManager
    {
        /// <summary>
        /// Initial values used until InitWebAPIEnvirment runs. The path starts empty, so calls made
        /// before then post to the bare address plus the method name.
        /// </summary>
        static ShopManager()
        {
            TZX_HTTP_API_PROTOCOL = "";
            TZX_HTTP_API_ADDRESS = "https://service.example";
            TZX_HTTP_API_PATH = "";
            OaZszAYZXR = false;
            fKxBr3N3iA = false;
        }
#if TZX_BUILD

        /// <summary>
        /// Pulls the shop's payment settings from the cloud by shop name and copies them into the
        /// matching local tzx_pay_other rows. Every failed check returns without changing local
        /// data.
        /// </summary>
        private static void SynchronizeServerLoginDataCallBack(object obj)
        {
            string _PayParamJsonString = null;
            Dictionary<string, object> _ParamObjectDic = null;
            string _ResultString = null;
            PayParamModel _PayParamModel = null;
            System.Collections.Generic.List<TzxDatabaseEntityFunction.tzx_pay_other> _Model = null;
            TzxDatabaseEntityFunction.tzx_pay_other _SingleCustomerModel = null;
            int _IntKey = 0;
            string _Method = null;
            string _PayType = null;
            #region 数据填充预处理
            // obj must be the shop name as a string, because the cast throws for any other type.
            _PayParamJsonString = JsonHelper.ToJson(new Dictionary<string, string>() { { "s_shop_name", (string)obj } });
            TZXCommonFunction.Log.LogHelper.WriteInfoLog(typeof(ShopManager), "" + _PayParamJsonString);
            _Method = TZX_HTTP_API_PROTOCOL + TZX_HTTP_API_ADDRESS + TZX_HTTP_API_PATH + "GetShopRegInfoByName";
            TZXCommonFunction.Log.LogHelper.WriteInfoLog(typeof(ShopManager), "" + _Method);
            _ResultString = TZXCommonFunction.Core.HttpHelper.PostDataGetHtml(_Method, _PayParamJsonString, true, null, 100);
            TZXCommonFunction.Log.LogHelper.WriteInfoLog(typeof(ShopManager), "" + (_ResultString ?? "").Length);
            // A null or empty reply ends the sync silently, and local payment records stay
            // unchanged.
            if (string.IsNullOrEmpty(_ResultString))
            {
                return;
            }
            _ParamObjectDic = TZXCommonFunction.Common.JsonHelper.FromJson<Dictionary<string, object>>(_ResultString);
            if (_ParamObjectDic == null)
            {
                return;
            }
            if (!_ParamObjectDic.ContainsKey(""))
            {
                return;
            }
            if (!_ParamObjectDic[""].ToString().Equals(""))
            {
                return;
            }
            if (!_ParamObjectDic.ContainsKey("ResultData"))
            {
                return;
            }
            // ResultData is serialised back to text and parsed again into PayParamModel.
            _PayParamModel = TZXCommonFunction.Common.JsonHelper.FromJson<PayParamModel>(_ParamObjectDic["ResultData"].ToString());
            // Only local rows whose type matches the cloud pay type are loaded. An empty or null
            // list means nothing is written.
            _Model = ((TzxDatabaseEntityFunction.BLL.SystemManagement.TZXPaymentManager)GetPaymentManager()).getOtherModel(Convert.ToString(GetPayParamType(_PayParamModel)));
            _SingleCustomerModel = null;
            if (_Model != null && _Model.Count > 0)
            {
                for (_IntKey = 0; _IntKey < _Model.Count; _IntKey++)
                {
                    _SingleCustomerModel = _Model[_IntKey];
                    // The pay type is re-read on each pass but stays the same for every row. Every
                    // matched row gets identical values.
                    _PayType = (string)GetPayParamType(_PayParamModel);

                    if (_PayType == "")
                    {
                        SetPayOtherValueA(_SingleCustomerModel, GetPayParamValueA(_PayParamModel));
                        SetPayOtherValueC(_SingleCustomerModel, GetPayParamValueB(_PayParamModel));
                        SetPayOtherValueD(_SingleCustomerModel, "");
                        SetPayOtherValueB(_SingleCustomerModel, GetPayParamValueD(_PayParamModel));
                    }
                    else if (_PayType == "")
                    {
                        SetPayOtherValueA(_SingleCustomerModel, GetPayParamValueA(_PayParamModel));
                        SetPayOtherValueC(_SingleCustomerModel, GetPayParamValueB(_PayParamModel));
                        SetPayOtherValueD(_SingleCustomerModel, GetPayParamValueC(_PayParamModel));
                    }
                    else if (_PayType == "")
                    {
                        SetPayOtherValueA(_SingleCustomerModel, GetPayParamValueA(_PayParamModel));
                        SetPayOtherValueC(_SingleCustomerModel, GetPayParamValueB(_PayParamModel));
                        SetPayOtherValueD(_SingleCustomerModel, GetPayParamValueC(_PayParamModel));
                    }
                    else if (_PayType == "")
                    {
                        SetPayOtherValueA(_SingleCustomerModel, GetPayParamValueA(_PayParamModel));
                        SetPayOtherValueD(_SingleCustomerModel, GetPayParamValueC(_PayParamModel));
                    }
                    else if (_PayType == "")
                    {
                        SetPayOtherValueA(_SingleCustomerModel, GetPayParamValueA(_PayParamModel));
                        SetPayOtherValueD(_SingleCustomerModel, GetPayParamValueC(_PayParamModel));
                        SetPayOtherValueC(_SingleCustomerModel, GetPayParamValueB(_PayParamModel));
                    }
                    else if (_PayType == "")
                    {
                        SetPayOtherValueB(_SingleCustomerModel, GetPayParamValueA(_PayParamModel));
                        SetPayOtherValueD(_SingleCustomerModel, GetPayParamValueC(_PayParamModel));
                        SetPayOtherValueC(_SingleCustomerModel, GetPayParamValueB(_PayParamModel));
                    }
                    else if (_PayType == "")
                    {
                        SetPayOtherValueE(_SingleCustomerModel, GetPayParamValueC(_PayParamModel));
                        SetPayOtherValueF(_SingleCustomerModel, GetPayParamValueB(_PayParamModel));
                    }
                    else if (_PayType == "")
                    {
                        SetPayOtherValueB(_SingleCustomerModel, GetPayParamValueA(_PayParamModel));
                        SetPayOtherValueD(_SingleCustomerModel, GetPayParamValueC(_PayParamModel));
                        SetPayOtherValueC(_SingleCustomerModel, GetPayParamValueB(_PayParamModel));
                    }
                    else if (_PayType == "")
                    {
                        SetPayOtherValueB(_SingleCustomerModel, GetPayParamValueA(_PayParamModel));
                        SetPayOtherValueD(_SingleCustomerModel, GetPayParamValueC(_PayParamModel));
                        SetPayOtherValueC(_SingleCustomerModel, GetPayParamValueB(_PayParamModel));
                    }
                    else if (_PayType == "")
                    {
                        SetPayOtherValueA(_SingleCustomerModel, GetPayParamValueA(_PayParamModel));
                        SetPayOtherValueC(_SingleCustomerModel, GetPayParamValueB(_PayParamModel));
                        SetPayOtherValueD(_SingleCustomerModel, GetPayParamValueC(_PayParamModel));
                    }

                    // Each row is saved right after it is filled, so a failure partway leaves
                    // earlier rows already updated.
                    SavePayOtherModel(GetPaymentManager(), _SingleCustomerModel);
                }
            }
            #endregion
        }

        private static void SynchronizeBossStaticsDataCallBack(object obj, object value)
        {
            // Only the first status row is used. Any further rows are neither read nor updated.
            var result = ((TzxDatabaseEntityFunction.BLL.BossManagerment.BossManager)GetBossManager()).GetBossStatusModelList().FirstOrDefault();
            bool _IsCreateNew = false;
            TzxDatabaseEntityFunction.boss_data_status _Status = result;
            if (_Status == null)
            {
                _Status = new TzxDatabaseEntityFunction.boss_data_status();
                _IsCreateNew = true;
            }
            SetBossStatusValueA(_Status, value);
            SetBossStatusValueB(_Status, obj);
            SetBossStatusValueC(_Status, GetBossStatusValueC());
            SetBossStatusValueD(_Status, GetBossStatusValueD());
            // A new row always starts with i_new_ver = 1. An existing row keeps its i_new_ver
            // unless it is 0, in which case it is raised to 1.
            if (_IsCreateNew)
            {
                _Status.i_new_ver = 1;
                AddBossStatus(GetBossManager(), _Status);
            }
            else
            {
                if (_Status.i_new_ver == 0)
                {
                    _Status.i_new_ver = 1;
                }
                UpdateBossStatus(GetBossManager(), _Status);
            }
        }

        /// <summary>
        /// Keeps one web_fw record current by creating it if absent and otherwise updating it, then
        /// stores the given status.
        /// </summary>
        private static void SynchronizeMachineInfoDataCallBack(object obj, int status, object data)
        {
            TzxDatabaseEntityFunction.web_fw _Model = null;
            _Model = (TzxDatabaseEntityFunction.web_fw)GetCurrentWebFw(GetWebFwManager());
            if (_Model == null)
            {
                _Model = new TzxDatabaseEntityFunction.web_fw();
                // t_create_time is set only for a new record, so an update keeps the original
                // creation time.
                _Model.t_create_time = System.DateTime.Now;
            }
            SetWebFwValueA(_Model, obj);
            SetWebFwValueB(_Model, data);
            _Model.i_fw_status = status;
            // The record is inserted or updated based on its id. An id of 0 or below counts as not
            // yet stored.
            if (GetWebFwId(_Model) <= 0)
            {
                AddWebFw(GetWebFwManager(), _Model);
            }
            else
            {
                UpdateWebFw(GetWebFwManager(), _Model);
            }
            // The change handler runs on every call whose status is not 1, even when the status is
            // unchanged.
            if (_Model.i_fw_status != 1)
            {
                OnWebFwStatusChanged();
            }
        }
#endif

        /// <summary>
        /// Sets the address and path for the current environment. An environment not listed keeps
        /// the previous values, which initially are the static defaults with an empty path.
        /// </summary>
        public static void InitWebAPIEnvirment()
        {
            switch (TzxDatabaseEntityFunction.Common.EnvironmentHelper.CurrentEnvironment)
            {
                //本地发布测试环境
                case TzxDatabaseEntityFunction.Common.EnvironmentType.Local:
                    {
                        TZX_HTTP_API_ADDRESS = "http://127.0.0.1:9050";
                        TZX_HTTP_API_PATH = "/service/BossSystem.svc/";
                    }
                    break;
                //远程测试环境
                case TzxDatabaseEntityFunction.Common.EnvironmentType.Test:
                    {
                        TZX_HTTP_API_ADDRESS = "http://staging.example";
                        TZX_HTTP_API_PATH = "/service/BossSystem.svc/";
                    }
                    break;
                //正式环境
                case TzxDatabaseEntityFunction.Common.EnvironmentType.Production:
                    {
                        TZX_HTTP_API_ADDRESS = "https://service.example";
                        TZX_HTTP_API_PATH = "/service/BossSystem.svc/";
                    }
                    break;
            }
        }
#if TZX_BUILD

        /// <summary>
        /// Runs startup once. It fetches and saves the shop token, then starts the web service
        /// module and registers the shop service when the licence and settings allow it.
        /// </summary>
        public static void InitWebServiceTask()
        {
            TzxDatabaseEntityFunction.sys_shop_reg_info ShopInfo = null;
            string _Token = null;
            string _ShopToken = null;
            object _HttpResult = null;

            // The flag is only set after the services have been started below, so repeat calls
            // become no-ops once startup has succeeded. An early return before that point leaves
            // it false, so a later call tries again.
            if (OaZszAYZXR) return;

            #region 获取网络基础数据
            ShopInfo = (TzxDatabaseEntityFunction.sys_shop_reg_info)ShopManagement.ShopManager.GetShopRegInfo();
            #endregion

            // With no registered shop or no shop name, startup stops before any token is saved.
            if (ShopInfo == null) return;
            if (string.IsNullOrEmpty(ShopInfo.s_shop_name)) return;
            _HttpResult = GetShopToken(ShopInfo);
            // A null result is normalised to an empty string so the cast below never sees null.
            // ConvertShopToken is then skipped and an empty token is stored.
            if (_HttpResult == null)
            {
                _HttpResult = "";
            }
            _Token = (string)_HttpResult;
            _ShopToken = "";
            if (!string.IsNullOrEmpty(_Token))
            {
                _ShopToken = (string)ConvertShopToken(_Token);
            }
            // The token is saved even when empty, so a missing or failed token replaces any
            // previously stored value with an empty string.
            SaveShopToken(ShopInfo.s_shop_name, _ShopToken);

            // Services start only if at least one of web cloud or boss data is enabled. The token
            // has already been saved by this point either way.
            if (!NordaLio.StaticVariables.PublicVariables.HasOpenWebCloud && !NordaLio.StaticVariables.PublicVariables.HasOpenBossData) return;
            // Startup continues only when the license's SoftVersion equals the enum default. Any
            // other version returns here without setting the started flag.
            if (NordaLio.StaticVariables.PublicVariables.CurrentLicenseData.SoftVersion != default(ESoftRegisterState)) return;

            StartWebServiceModule("");
            RegisterShopService(GetWebServiceHost(), ShopInfo.s_shop_name);
            // Set only after the module is started and the shop service is registered. Any earlier
            // return leaves startup open to a retry.
            OaZszAYZXR = true;

            // This hook is assigned only after a successful start, so it stays unset on every path
            // that returns early.
            TZXMCBussinessLibrary.Modules.ClockTelegraph.ClockTelegraphOperation.ItemListDataDalegateMothod = NordaLio.BellDeviceManagement.BellDeviceManager.PrintingManagerDelegate;
        }
#endif
    }
}
