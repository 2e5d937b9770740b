/*
 * Turns a server reply about a shop into a ShopInfoData and, along the way, updates the shared
 * PublicVariables, the local database and the license state. The JSON text is deserialized once,
 * and the result takes one of three paths. A shop status of "-1" marks the shop deactivated and
 * returns early. A null model marks the license invalid. Otherwise boss, cloud, hardware, agent,
 * free-device and session data are applied in order. A parse or helper exception resets the result
 * to invalid. After the first path is skipped, a one-time step may hook bell printing once the
 * server has run long enough.
 */
using System;
using System.Linq;
using ZenrarenCommonFunction.CommonFunction;
using NordaLio.ApplicationHelper;
using NordaLio.StaticVariables;
using NordaLio.CommClass;
using NordaLio.Model;
using ZenrarenDatabaseEntityFunction;
using ZENRARENCommonFunction._Log;
using NordaLio.DataContract;
using NordaLio.LicenseManagement;
using NordaLio.DataManagement;
using NordaLio.BellDeviceManagement;
using NordaLio.SmartAccessGateManagement;
using TZXMCBussinessLibrary.Modules.ClockTelegraph;
namespace NordaLio.ShopManagement
{
    /// <summary>
    /// 商铺管理器
    /// </summary>
    public partial class ShopManager
    {
        /// <summary>
        /// 转换为商铺数据
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="result"></param>
        public static ShopInfoData ConvertToShopDataInfo(string shopId, string result)
        {
            // Every path assigns this before returning, including the catch, so the method never
            // returns null.
            ShopInfoData tShopInfoData = null;
            try
            {
                // A null model goes to the invalid branch below. Malformed JSON throws and lands
                // in the catch.
                var tResModel = Newtonsoft.Json.JsonConvert.DeserializeObject<GetShopInfoResModel>(result);
                if (tResModel != null)
                {
                    tShopInfoData = new ShopInfoData();
                    tShopInfoData.ResponseDate = tResModel.ResponseDate;
                    tShopInfoData.ShopId = shopId;
                    // Starts as true, and only the hardware comparison further down can set it to
                    // false. A reply without an equipment check therefore counts as matched.
                    tShopInfoData.IsEquipmentMatched = true;
                    // Used only by the deactivated branch, and only for the license call. The
                    // returned data in that branch always reports TrialVersion.
                    ESoftRegisterState tSoftVersion = ESoftRegisterState.TrialVersion;
                    // A deactivated shop clears the session, stores status "-1", marks the license
                    // deactivated and fills agent info. It then returns early, skipping the boss,
                    // cloud, license, session and shop-id steps below.
                    if (tResModel.ShopStatus == "-1")
                    {
                        PublicVariables.ShopSessionId = "";
                        LocalDbHelper.UpdateShopStatus("-1");
                        tShopInfoData.SoftVersion = ESoftRegisterState.TrialVersion;
                        // For example, SoftVersion "1" makes the license record GenuineVersion
                        // while tShopInfoData.SoftVersion stays TrialVersion.
                        if (tResModel.SoftVersion == "1")
                        {
                            tSoftVersion = ESoftRegisterState.GenuineVersion;
                        }
                        LicenseManager.SetLicenseDataByStatus(ELicenseStatus.Deactivated, tSoftVersion, "商铺已停用");
                        if (tResModel.agentData != null)
                        {
                            tShopInfoData.AgentTelphone = tResModel.agentData.telphone;
                            // CurrentAgentInfo is shared global state. It is created on first use
                            // and then overwritten field by field.
                            if (PublicVariables.CurrentAgentInfo == null)
                            {
                                PublicVariables.CurrentAgentInfo = new ZenrarenAgentInfo();
                            }
                            PublicVariables.CurrentAgentInfo.AgentCompany = tResModel.agentData.company;
                            PublicVariables.CurrentAgentInfo.AgentName = tResModel.agentData.agentname;
                            PublicVariables.CurrentAgentInfo.AgentTelphone = tResModel.agentData.telphone;
                        }
                        else
                        {
                            // Without agent data, fixed fallback values are written, the same ones
                            // the non-deactivated path uses.
                            if (PublicVariables.CurrentAgentInfo == null)
                            {
                                PublicVariables.CurrentAgentInfo = new ZenrarenAgentInfo();
                            }
                            PublicVariables.CurrentAgentInfo.AgentCompany = "示例科技有限公司";
                            PublicVariables.CurrentAgentInfo.AgentName = "系统管理员";
                            PublicVariables.CurrentAgentInfo.AgentTelphone = "400-000-0000";
                            tShopInfoData.AgentTelphone = "400-000-0000";
                        }
                        return tShopInfoData;
                    }

                    // "1" opens boss data. "2" opens it and forces the global BossStats to "1".
                    // "-1" closes it and sets BossStats to "0". "0" closes it. Any other value,
                    // including null, leaves both globals unchanged.
                    if (tResModel.BossStats == "1")
                    {
                        PublicVariables.HasOpenBossData = true;
                    }
                    else if (tResModel.BossStats == "2")
                    {
                        PublicVariables.HasOpenBossData = true;
                        PublicVariables.BossStats = "1";
                    }
                    else if (tResModel.BossStats == "-1")
                    {
                        PublicVariables.BossStats = "0";
                        PublicVariables.HasOpenBossData = false;
                    }
                    else if (tResModel.BossStats == "0")
                    {
                        PublicVariables.HasOpenBossData = false;
                    }
                    // Every value except "0" is persisted, including "-1", null and unrecognised
                    // values.
                    if (tResModel.BossStats != "0")
                    {
                        LocalDbHelper.SaveShopBossStats(shopId, tResModel.BossStats);
                    }
                    // This flag is only ever set to true here. A later reply without "1" does not
                    // clear a true left by an earlier call.
                    if (tResModel.IsNeedDataCloudBackup == "1")
                    {
                        PublicVariables.IsNeedDataCloudBackup = true;
                    }

                    // Genuine requires both flags to be "1". For example, SoftVersion "1" with
                    // IsNeedCkEquipment "0" gives TrialVersion. The hardware check further down
                    // can still downgrade this to InvalidVersion.
                    if (tResModel.SoftVersion == "1" && tResModel.IsNeedCkEquipment == "1")
                    {
                        tShopInfoData.SoftVersion = ESoftRegisterState.GenuineVersion;
                    }
                    else
                    {
                        tShopInfoData.SoftVersion = ESoftRegisterState.TrialVersion;
                    }
                    // All three codes must be non-empty. They are joined as "cpu|disk|mac" and
                    // compared against the local machine.
                    if (tResModel.IsNeedCkEquipment == "1" && tResModel.equipmentdata != null
                        && !String.IsNullOrEmpty(tResModel.equipmentdata.cpucode)
                        && !String.IsNullOrEmpty(tResModel.equipmentdata.diskcode)
                        && !String.IsNullOrEmpty(tResModel.equipmentdata.maccode))
                    {
                        string tEquipmentCode = String.Concat(new string[] { tResModel.equipmentdata.cpucode, "|", tResModel.equipmentdata.diskcode, "|", tResModel.equipmentdata.maccode });
                        tShopInfoData.IsEquipmentMatched = DeviceUniqueCodeHelper.IsLocalEquipmentCode(tEquipmentCode);
                    }

                    tShopInfoData.DataPublicProtectCode = tResModel.DataPublicKeyCode;
                    tShopInfoData.VersionNo = tResModel.VersionNo;
                    tShopInfoData.E1MsClient = tResModel.E1Client;
                    tShopInfoData.ShopRunningStatus = tResModel.ShopRunningStatus;
                    // TryParse leaves 0 for null or non-numeric text, so an unreadable flag
                    // behaves as 0.
                    int.TryParse(tResModel.IsNeedCkEquipment, out var tIsNeedCkEquipment);
                    tShopInfoData.IsNeedCkEquipment = tIsNeedCkEquipment;
                    tShopInfoData.ShopMode = tResModel.Model;
                    tShopInfoData.E1ProvideClient = tResModel.E1Client;
                    tShopInfoData.RwLoginMark = tResModel.RwLoginMark;
                    // Receives the raw JSON text rather than the model, so the gate pack is read
                    // from the reply itself.
                    tShopInfoData.AccessGateConfigDataPack = SmartAccessGateManager.GetAccessGateConfigDataPack(result);
                    int.TryParse(tResModel.IsOpenFreeDevice, out var tIsOpenFreeDevice);
                    tShopInfoData.IsOpenFreeDevice = tIsOpenFreeDevice;
                    // The parsed number is what gets saved, but the global flag uses a string
                    // comparison. For example, "01" saves 1 yet leaves HasOpenWebCloud false.
                    int.TryParse(tResModel.CloudFlag, out var tCloudFlag);
                    if (!String.IsNullOrEmpty(tResModel.CloudFlag) && tResModel.CloudFlag == "1")
                    {
                        PublicVariables.HasOpenWebCloud = true;
                    }
                    else
                    {
                        PublicVariables.HasOpenWebCloud = false;
                    }
                    LocalDbHelper.SaveShopCloudFlag(shopId, tCloudFlag, tResModel.ResponseDate);
                    // The license is set from the model before the hardware check below, so a
                    // mismatch there can still override it with HardwareInvalid.
                    LicenseManager.SetLicenseDataByResModel(tResModel, out var isNeedServerActivate);

                    if (tResModel.agentData != null)
                    {
                        tShopInfoData.AgentTelphone = tResModel.agentData.telphone;
                        if (PublicVariables.CurrentAgentInfo == null)
                        {
                            PublicVariables.CurrentAgentInfo = new ZenrarenAgentInfo();
                        }
                        PublicVariables.CurrentAgentInfo.AgentCompany = tResModel.agentData.company;
                        PublicVariables.CurrentAgentInfo.AgentName = tResModel.agentData.agentname;
                        PublicVariables.CurrentAgentInfo.AgentTelphone = tResModel.agentData.telphone;

                        // A second equipment comparison that does not depend on IsNeedCkEquipment.
                        // It runs only when agent data is present.
                        string tLocalEquipmentCode = String.Concat(new string[] { tResModel.equipmentdata.cpucode, "|", tResModel.equipmentdata.diskcode, "|", tResModel.equipmentdata.maccode });
                        // With all three parts empty or null, the joined string is "||" (length 2)
                        // and the check is skipped. Any non-empty part makes it run. A mismatch
                        // marks both the returned data and the license invalid.
                        if (tLocalEquipmentCode.Length > 2 && !DeviceUniqueCodeHelper.IsLocalEquipmentCode(tLocalEquipmentCode))
                        {
                            tShopInfoData.SoftVersion = ESoftRegisterState.InvalidVersion;
                            LicenseManager.SetLicenseDataByStatus(ELicenseStatus.HardwareInvalid, ESoftRegisterState.InvalidVersion, "");
                        }
                    }
                    else
                    {
                        if (PublicVariables.CurrentAgentInfo == null)
                        {
                            PublicVariables.CurrentAgentInfo = new ZenrarenAgentInfo();
                        }
                        PublicVariables.CurrentAgentInfo.AgentCompany = "示例科技有限公司";
                        PublicVariables.CurrentAgentInfo.AgentName = "系统管理员";
                        PublicVariables.CurrentAgentInfo.AgentTelphone = "400-000-0000";
                        tShopInfoData.AgentTelphone = "400-000-0000";
                    }

                    // Any nonzero value turns on the free bell and gate device data, for example
                    // "2" as well as "1".
                    if (tIsOpenFreeDevice != 0)
                    {
                        BellDeviceManager.SetFreeBellDeviceData(tResModel.freedevicedata.belldata);
                        SmartAccessGateManager.SetFreeAccessGateData(tResModel.freedevicedata.gatedata);
                    }
                    // An empty session id keeps whatever session id was already stored.
                    if (!String.IsNullOrEmpty(tResModel.ShopSessionId))
                    {
                        PublicVariables.ShopSessionId = tResModel.ShopSessionId;
                    }
                    string tLocalShopId = LocalDbHelper.GetCurrentShopId();
                    // When no shop id is stored, or a different one is, the id is replaced and the
                    // stored status is reset to "0", clearing a "-1" left by an earlier
                    // deactivated reply.
                    if (String.IsNullOrEmpty(tLocalShopId) || tLocalShopId != shopId)
                    {
                        LocalDbHelper.SaveCurrentShopId(shopId);
                        LocalDbHelper.UpdateShopStatus("0");
                    }
                    // Saved last, after all flags and license data have been applied.
                    LocalDbHelper.SaveShopInfo(tResModel);
                }
                else
                {
                    // A null model gives an invalid result and invalid license. Globals set by
                    // earlier calls are left as they were.
                    tShopInfoData = new ShopInfoData();
                    tShopInfoData.ShopId = shopId;
                    tShopInfoData.SoftVersion = ESoftRegisterState.InvalidVersion;
                    LicenseManager.SetLicenseDataByStatus(ELicenseStatus.Invalid, ESoftRegisterState.InvalidVersion, "获取商铺配置");
                }
            }
            catch (Exception exp)
            {
                // Catches exceptions from anywhere in the try, helper calls included. Global and
                // database writes made before the throw stay in place.
                tShopInfoData = new ShopInfoData();
                tShopInfoData.ShopId = shopId;
                tShopInfoData.SoftVersion = ESoftRegisterState.InvalidVersion;
                LicenseManager.SetLicenseDataByStatus(ELicenseStatus.Invalid, ESoftRegisterState.InvalidVersion, "");
                string tRemark1 = exp.StackTrace;
                D_Log.DLog().Error("error:商铺服务器端数据解析" + tRemark1, exp);
            }

            // Reached by the success, null-model and exception paths, but not by the deactivated
            // path, which returns earlier. Once OaZszAYZXR is true, this block is skipped on every
            // later call.
            if (OaZszAYZXR == false)
            {
                TimeSpan tTimeSpan = ZenrarenLocalServerHelper.GetCurrentDateTime() - ApplicationHelper.ApplicationHelper.m_tRunServerTime;
                // For example, 2 minutes after m_tRunServerTime nothing happens. A later call past
                // 3 minutes proceeds if cloud or boss data is open, and those flags may have been
                // set by earlier calls.
                if (tTimeSpan.TotalMinutes > 3 && (PublicVariables.HasOpenWebCloud || PublicVariables.HasOpenBossData))
                {
                    sys_shop_reg_info tSysShopRegInfo = LocalDbHelper.GetShopRegInfo();
                    // Requires a stored registration with a shop id and a license currently in
                    // TrialVersion.
                    if (tSysShopRegInfo != null && !String.IsNullOrEmpty(tSysShopRegInfo.ShopId)
                        && PublicVariables.CurrentLicenseData.SoftVersion == ESoftRegisterState.TrialVersion)
                    {
                        D_Log.DLog().Info("商铺云端配置已加载，启用报钟器打印");
                        CommandNoticeHelper.NoticeNeedToChange(ZenrarenLocalService.m_tLocalBellDataItemManager, tSysShopRegInfo.ShopId);
                        // The notice is sent, the print delegate is attached, and then the flag is
                        // set, so this hookup happens once per process.
                        ClockTelegraphOperation.ItemListDataDalegateMothod = new ClockTelegraphOperation.BaoZhongQiItemDataDalegate(BellDeviceManager.PrintingManagerDelegate);
                        OaZszAYZXR = true;
                    }
                }
            }
            // The result is returned even after an exception; callers tell the outcomes apart by
            // SoftVersion.
            return tShopInfoData;
        }
    }
}
