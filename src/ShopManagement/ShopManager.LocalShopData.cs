/*
 * Loads the shop's local registration from the first sys_shop_reg_info row in dbhd and hands its
 * registration code and a value derived from its hardware serial to GetShopInfoData. If that
 * derived value is blank or matches the literal checked, the license is marked invalid instead.
 * SetLocalShopData turns local and finger data into a ShopInfoData through GetShopInfoData. It
 * writes the result back to that same first row only when a field differs.
 */
using System;
using System.Linq;
using System.ServiceModel.Web;
using System.Windows;
using ZenrarenCommonFunction;
using ZenrarenDatabaseEntityFunction;
using System.ComponentModel;
using System.ServiceModel;
using System.Windows.Controls;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using ZenrarenScsyndataLibrary;
using NordaLio.DataContract;
using NordaLio.HttpManagement;
using ZenrarenMcBossAssistantLibrary.McbossReadNetcs;
using NordaLio.LicenseManagement;
using NordaLio.ShopManagement;
using NordaLio.TimingTaskManagement;
using NordaLio.Utility;
using NordaLio.WpfUalpUiMessageItemManager;
using NordaLio.WpfUalpUiServiceItemManager;
using NordaLio.WpfUalpUpdateManager;

namespace NordaLio.ShopManagement
{
    public partial class ShopManager
    {
        #region [========获取本地系统商家数据=========]

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetLocalShopData()
        {
            string local_business_info_o = null;
            try
            {
                // Only the first registration row is used; with no row, nothing is loaded and the
                // license is left untouched.
                var db_shop_data = dbhd.sys_shop_reg_info.FirstOrDefault();
                if (db_shop_data == null) return;
                if (string.IsNullOrWhiteSpace(db_shop_data.vc_reg_code)) return;
                // The key is stored before the hardware serial check, so it is set even when the
                // serial is blank and the method returns below.
                StaticVariables.PublicVariables.CurrentShopRegPK = db_shop_data.iid;
                if (string.IsNullOrWhiteSpace(db_shop_data.vc_hardware_sn)) return;
                // A non-string result makes this cast throw, which ends in the logging catch
                // below.
                local_business_info_o = (string)ShopManager.GetExecShopModeLocalHardwareSnObject(db_shop_data.vc_hardware_sn);
                // Either case sets the license to Invalid with the InvalidVersion state and skips
                // GetShopInfoData.
                if (string.IsNullOrWhiteSpace(local_business_info_o) || local_business_info_o == "<unreadable>")
                {
                    LicenseManager.SetLicenseDataByStatus(ELicenseStatus.Invalid, ESoftRegisterState.InvalidVersion, "请申请房药软件服务新商户号后登录，可以继续试用15天。");
                    return;
                }
                GetShopInfoData(db_shop_data.vc_reg_code, local_business_info_o);
            }
            catch (Exception ex)
            {
                // Any failure in the steps above is logged under ShopManager with the full
                // exception message.
                ReportLogEvent
                            (typeof(ShopManager),
                            AppendLogText("应用导致错误：", GetFullExceptionMessage(ex)),
                            ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetLocalShopData(object local_data_o, object finger_data_o)
        {
            try
            {
                ShopInfoData local_data = (ShopInfoData)GetShopInfoData(local_data_o, finger_data_o);
                // A null conversion result leaves the row unchanged.
                if (local_data == null) return;
                var db_shop_data = dbhd.sys_shop_reg_info.FirstOrDefault();
                if (db_shop_data == null) return;
                if (string.IsNullOrWhiteSpace(local_data.storesid)) return;
                // All five fields must match to skip the write; if only company differs, all five
                // are assigned and SaveChanges runs once.
                if (db_shop_data.vc_shop_name == local_data.name
                    && db_shop_data.vc_stores_id == local_data.storesid
                    && db_shop_data.vc_alipay_account == local_data.alipayaccount
                    && db_shop_data.vc_company == local_data.company
                    && db_shop_data.i_shop_mode == (int)local_data.shop_mode) return;
                db_shop_data.vc_shop_name = local_data.name;
                db_shop_data.vc_stores_id = local_data.storesid;
                db_shop_data.vc_alipay_account = local_data.alipayaccount;
                db_shop_data.vc_company = local_data.company;
                db_shop_data.i_shop_mode = (int)local_data.shop_mode;
                // Saves through the shared dbhd context that tracks the row read above.
                dbhd.SaveChanges();
            }
            catch (Exception ex)
            {

            }
        }
        #endregion
    }

}
