/*
 * Exposes the local server's operations to remote clients as one WCF service object. It admits
 * client stations against a licensed site count, tracks them in a shared connection list and backs
 * up data when a client logs out. It also passes calls through to staff scheduling, site bills,
 * member locks, access gates, lights, audio and bell devices. The behavior attribute makes one
 * instance serve every call at the same time, so the shared client list is locked wherever it is
 * read or changed. Static state, such as the upgrade file path set by GetSvrClientVersion and read
 * by TransferFileByte, is shared by all callers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZENRARENCommonFunction.Common;
using ZENRARENCommonFunction.Log;
using LogHelper = ZENRARENCommonFunction.Log.LogHelper;
using TZXMCBossAssistantLibrary;
using TZXMCBussinessLibrary.Common;
using TZXMCBussinessLibrary.Modules.WebManager;
using NordaLio.AccessGateDeviceManagerment;
using NordaLio.ClientManagment;
using NordaLio.Common;
using NordaLio.DataContract;
using NordaLio.DataDownloadHelper;
using NordaLio.LicenseManagement;
using NordaLio.LightDeviceManagement;
using NordaLio.Modules.AudioManager;
using NordaLio.ServerWorkManagment;
using NordaLio.ShopManagement;
using NordaLio.SiteManagment;
using NordaLio.VendingMachineDevice;

namespace NordaLio
{
    /// <summary>
    /// 本地服务,每一个公共方法都是对外的操作接口.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class LocalService : ILocalService
    {
        /// <summary> 服务器升级文件路径 </summary>
        private static string SvrFilePath = "";

        /// <summary> 不注册本机站点 </summary>
        private static bool DisableLocalStationRegister = false;

        /// <summary>
        /// Because the service is a single instance, this constructor runs once, when the host
        /// creates the object. Everything in it is wrapped so a startup error is only logged and
        /// the service still comes up.
        /// </summary>
        public LocalService()
        {
            try
            {
                // Reading the hardware identifiers runs in the background so slow machine queries
                // do not hold up the constructor.
                Task.Factory.StartNew(() =>
                {
                    ReadComputerInfo();
                });

                // The device-info object is built on the thread pool and not kept, so only the
                // work its constructor does matters here.
                Task.Run(() =>
                {
                    new SystemDeviceInfo();
                });

                // The web API environment, setup data path, host IP and local license are set up
                // synchronously and in this order, before the local station registers itself
                // below.
                ShopManager.InitWebAPIEnvirment();
                //初始化后台页面服务平台定义.
                NordaLio.Common.InstallIniManager.InitSetupDataPath();
                NordaLio.Common.InstallIniManager.InitSetupHostIP();
                // License data is loaded from local storage here, ahead of the first GetLicense or
                // LoginServer call, which read it.
                LicenseManager.SetLicenseDataByLocal();

                // When registration is enabled, this machine registers as a client with a fresh
                // GUID and then keeps its own connection alive. This happens on a background task
                // so the constructor does not wait for it.
                if (!DisableLocalStationRegister)
                {
                    Task.Factory.StartNew(() =>
                    {
                        // 得到本机计算机信息并注册为客户端.
                        ClientStation station = GetDeviceInfo();
                        if (station != null)
                        {
                            ClientConnection clientConn = new ClientConnection(DateTime.Now, station);
                            // Passing false adds the connection. LogoutServer makes the same call
                            // with true to remove it.
                            ClientConnectionService.operateClientConn(false, clientConn);
                            ClientConnectionService.keepLocalSiteAlive();
                        }
                    });
                }

                // This call has its own empty catch so a failure here is dropped and does not
                // reach the outer startup log.
                try
                {
                    TZXMCBussinessLibrary.Common.WindowsControlUtil.WinSleepCtr();
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteInfoLog(this.GetType(), "本地服务启动出错:" + ex.Message);
            }
        }

        #region  初始化服务器信息和数据.

        /// <summary> 读取本机的计算机信息 </summary>
        private void ReadComputerInfo()
        {
            // The three identifiers are read and then dropped, so the only effect is whatever the
            // Computer properties do when first accessed.
            var macAddress = ZENRARENCommonFunction.Common.Computer.MacAddress;
            var cpuId = ZENRARENCommonFunction.Common.Computer.CpuID;
            var hardDiskId = ZENRARENCommonFunction.Common.Computer.HardDiskID;
        }

        #endregion

        ///////////////////////////////////// 对外接口开始 ///////////////////////////////////////

        #region License与登录相关接口
        /// <summary> 得到服务器端的登录注册信息 /// </summary>
        public LicenseData GetLicense(ClientStation station)
        {
            LicenseData licenseData = new LicenseData();
            // While the server holds a startup status message, every caller gets that message with
            // status None, and the license checks below are skipped.
            if (!string.IsNullOrEmpty(NordaLio.StaticVariables.PublicVariables.ServerInitStausStr))
            {
                licenseData.LicenseStatus = NordaLio.DataContract.ELicenseStatus.None;
                licenseData.LicenseInfo = NordaLio.StaticVariables.PublicVariables.ServerInitStausStr;
                return licenseData;
            }

            // A station without a GUID is refused as Invalid before the license is refreshed or
            // the client list is touched.
            if (string.IsNullOrEmpty(station.ClientGUID))
            {
                licenseData.LicenseInfo = "获取License信息错误！";
                licenseData.LicenseStatus = NordaLio.DataContract.ELicenseStatus.Invalid;
                licenseData.SoftVersion = NordaLio.DataContract.ESoftRegisterState.InvalidVersion;
                return licenseData;
            }

            LogHelper.WriteInfoLog(this.GetType(), "得到服务器端的登录注册信息");
            // The license is refreshed first so the site count and current license data read below
            // are current.
            NordaLio.LicenseManagement.LicenseManager.GetLicenseData();

            List<ClientConnection> clients = NordaLio.ClientManagment.ClientConnectionService.Clients;
            // The client list is shared by all concurrent calls, so the admission check and the
            // status read are done under its lock.
            lock (clients)
            {
                List<ClientConnection> sameStations = NordaLio.ClientManagment.ClientConnectionService.Clients
                    .Where(c => c.Fw_station.ClientMAC == station.ClientMAC).ToList();
                // A MAC that already has a connection is always let back in, so reconnecting does
                // not count against the limit.
                if (sameStations == null || sameStations.Count == 0)
                {
                    // Grouping by MAC counts distinct machines, not connections. For example, with
                    // connections from A, A, B and C and a site count of 3, the count is 3, so a
                    // new machine D is refused while A is still let in.
                    List<ClientConnection> onlineStations = NordaLio.ClientManagment.ClientConnectionService.Clients
                        .GroupBy(c => c.Fw_station.ClientMAC).Select(g => g.FirstOrDefault()).ToList();
                    // The check is greater-or-equal because admitting one more machine would
                    // exceed the count. The refusal returns a fresh object that carries only the
                    // status, a message and the software version.
                    if (onlineStations != null && onlineStations.Count >= NordaLio.StaticVariables.PublicVariables.LicenseSiteCount)
                    {
                        licenseData.LicenseStatus = NordaLio.DataContract.ELicenseStatus.SiteOver;
                        licenseData.LicenseInfo = "远程客户端站点已达到授权站点数,请联系示例软件公司,升级授权站点数!谢谢!";
                        if (NordaLio.StaticVariables.PublicVariables.CurrentLicenseData != null)
                        {
                            licenseData.SoftVersion = NordaLio.StaticVariables.PublicVariables.CurrentLicenseData.SoftVersion;
                        }
                        return licenseData;
                    }
                }
                // The remark is written both to the reply and to the shared current license, so
                // later callers see the same text.
                licenseData.LicenseInfo = NordaLio.LicenseManagement.LicenseManager.GetLicenseRemark();
                NordaLio.StaticVariables.PublicVariables.CurrentLicenseData.LicenseInfo = NordaLio.LicenseManagement.LicenseManager.GetLicenseRemark();
                licenseData.LicenseStatus = NordaLio.StaticVariables.PublicVariables.CurrentLicenseData.LicenseStatus;
            }

            // When a current license exists, the reply becomes that shared object itself. The
            // fields set on it below are therefore written into shared state.
            if (NordaLio.StaticVariables.PublicVariables.CurrentLicenseData != null)
            {
                licenseData = NordaLio.StaticVariables.PublicVariables.CurrentLicenseData;
            }

            // A Normal license is downgraded to TrialOut when the configured status text is
            // non-empty and is neither of the two success messages. Empty text leaves Normal as it
            // is.
            if (licenseData.LicenseStatus == NordaLio.DataContract.ELicenseStatus.Normal)
            {
                string licenseStatus = NordaLio.Common.ConfigManager.GetSoftLicensStatus();
                if (licenseStatus != "恭喜,激活成功！" && licenseStatus != "恭喜,授权成功！" && licenseStatus != "")
                {
                    licenseData.LicenseStatus = NordaLio.DataContract.ELicenseStatus.TrialOut;
                }
            }

            // Registration info is attached last, after the reply object may have been swapped for
            // the shared license.
            licenseData.SoftRegInfo = NordaLio.StaticVariables.PublicVariables.CurrentRegInfo;
            LogHelper.WriteInfoLog(this.GetType(), "许可授权状态.." + licenseData.LicenseStatus.ToString() + "许可版本信息." + licenseData.SoftVersion.ToString() + "许可INFO....." + licenseData.LicenseInfo);
            return licenseData;
        }

        /// <summary> 注销服务端的客户端链接  /// </summary>
        public void ClearAllStation()
        {
            // Clearing under the same lock keeps it from racing with admission checks in
            // GetLicense and LoginServer.
            lock (NordaLio.ClientManagment.ClientConnectionService.Clients)
            {
                NordaLio.ClientManagment.ClientConnectionService.Clients.Clear();
            }
        }

        /// <summary> 登录服务器 /// </summary>
        public LicenseData LoginServer(ClientStation station)
        {
            // Login applies the same distinct-MAC site limit as GetLicense, but on success it also
            // registers the connection.
            LicenseData licenseData = new LicenseData();
            List<ClientConnection> clients = NordaLio.ClientManagment.ClientConnectionService.Clients;
            lock (clients)
            {
                // Existing connections are matched by MAC, so a machine that logs in twice keeps
                // using its one licensed slot.
                List<ClientConnection> sameStations = NordaLio.ClientManagment.ClientConnectionService.Clients
                    .Where(c => c.Fw_station.ClientMAC == station.ClientMAC).ToList();
                if (sameStations == null || sameStations.Count == 0)
                {
                    List<ClientConnection> onlineStations = NordaLio.ClientManagment.ClientConnectionService.Clients
                        .GroupBy(c => c.Fw_station.ClientMAC).Select(g => g.FirstOrDefault()).ToList();
                    if (onlineStations != null && onlineStations.Count >= NordaLio.StaticVariables.PublicVariables.LicenseSiteCount)
                    {
                        licenseData.LicenseStatus = NordaLio.DataContract.ELicenseStatus.SiteOver;
                        licenseData.LicenseInfo = "远程客户端站点已达到授权站点数,请联系示例软件公司,升级授权站点数!谢谢!";
                        if (NordaLio.StaticVariables.PublicVariables.CurrentLicenseData != null)
                        {
                            licenseData.SoftVersion = NordaLio.StaticVariables.PublicVariables.CurrentLicenseData.SoftVersion;
                        }
                        // Each counted machine's MAC and IP are logged to show which sites hold
                        // the slots. A logging failure is ignored so the refusal is still
                        // returned.
                        try
                        {
                            int index = 1;
                            foreach (ClientConnection clientConn in onlineStations)
                            {
                                LogHelper.WriteInfoLog(this.GetType(),
                                    "客户端已达到授权站点数,当前第" + index.ToString() +
                                    "机器" + clientConn.Fw_station.ClientMAC +
                                    "IP" + clientConn.Fw_station.IpAddress);
                                index++;
                            }
                        }
                        catch
                        {
                        }
                        return licenseData;
                    }
                    // For a newly admitted machine only the shared remark is refreshed. The status
                    // comes from the shared license, read at the reassignment below.
                    NordaLio.StaticVariables.PublicVariables.CurrentLicenseData.LicenseInfo = NordaLio.LicenseManagement.LicenseManager.GetLicenseRemark();
                }
                else
                {
                    licenseData.LicenseInfo = NordaLio.LicenseManagement.LicenseManager.GetLicenseRemark();
                    licenseData.LicenseStatus = NordaLio.StaticVariables.PublicVariables.CurrentLicenseData.LicenseStatus;
                }
                // Both admitted paths register the connection while still inside the lock, so two
                // logins from new machines cannot both pass the count.
                ClientConnection newConn = new ClientConnection(DateTime.Now, station);
                ClientConnectionService.operateClientConn(false, newConn);
            }

            // For stations of client type 2, any site bills recorded under this MAC are deleted at
            // login.
            if (station.ClientType == 2)
            {
                NordaLio.SiteManagment.SiteManager.DeleteBills(station.ClientMAC);
            }

            // From here on the reply is the shared current license object, so status, registration
            // and feature flags are written into shared state for every caller.
            licenseData = NordaLio.StaticVariables.PublicVariables.CurrentLicenseData;
            if (licenseData.LicenseStatus == NordaLio.DataContract.ELicenseStatus.Normal)
            {
                string licenseStatus = NordaLio.Common.ConfigManager.GetSoftLicensStatus();
                if (licenseStatus != "恭喜,激活成功！" && licenseStatus != "恭喜,授权成功！" && licenseStatus != "")
                {
                    licenseData.LicenseStatus = NordaLio.DataContract.ELicenseStatus.TrialOut;
                }
            }

            licenseData.SoftRegInfo = NordaLio.StaticVariables.PublicVariables.CurrentRegInfo;
            licenseData.HasOpenBoosAssistant = NordaLio.StaticVariables.PublicVariables.HasOpenBossData;
            licenseData.HasOpenWebCloud = NordaLio.StaticVariables.PublicVariables.HasOpenWebCloud;
            licenseData.BoosAssistantStatus = NordaLio.StaticVariables.PublicVariables.BossStats;

            //上传公网授权
            if (licenseData.HasOpenWebCloud || licenseData.HasOpenBoosAssistant)
            {
                // The web status check starts only when cloud or assistant features are on, the
                // shop has a number and the license is still Normal. This is checked before the
                // remap below.
                ZenrarenDatabaseEntityFunction.sys_shop_reg_info shopInfo = ZenrarenDatabaseEntityFunction.BLL.SystemManagement.SoftShopManagement.Instance.GetShopInfoModel();
                if (shopInfo != null && !string.IsNullOrEmpty(shopInfo.v_shop_no) &&
                    licenseData.LicenseStatus == NordaLio.DataContract.ELicenseStatus.Normal)
                {
                    StartCheckWebSystemStatus(shopInfo.v_shop_no);
                }
            }

            // Exceptioned and Invalid are reported to the client as Normal. This runs after the
            // web check, which therefore still sees the original status.
            if (licenseData.LicenseStatus == ELicenseStatus.Exceptioned || licenseData.LicenseStatus == ELicenseStatus.Invalid)
            {
                licenseData.LicenseStatus = NordaLio.DataContract.ELicenseStatus.Normal;
            }

            return licenseData;
        }

        public void LogoutServer(ClientStation station)
        {
            try
            {
                // Removing the connection comes first. Shop-info refresh and backup then run
                // asynchronously, so logout returns without waiting for them.
                ClientConnection clientConn = new ClientConnection(DateTime.Now, station);
                ClientConnectionService.operateClientConn(true, clientConn);

                // Invoking the delegate with BeginInvoke queues the work on the thread pool. Any
                // error is dropped by the surrounding empty catch or inside the backup itself.
                new MethodInvoker(() =>
                {
                    ShopManager.GetShopInfoForWebApi();
                    //备份数据.
                    StartBackupData();
                }).BeginInvoke(null, null);
            }
            catch
            {
            }
        }

        #endregion

        #region 数据备份
        /// <summary>
        /// The async void wrapper lets the fire-and-forget logout path start the backup without
        /// awaiting it.
        /// </summary>
        private async void StartBackupData()
        {
            await BackupDataAsync();
        }

        private async Task BackupDataAsync()
        {
            // The folder defaults to the FootBath path and is replaced when the current software
            // version matches another case. A version with no case keeps the FootBath folder.
            string backupPath = Path.Combine(ZenrarenDatabaseEntityFunction.Common.EfConstantHelper.GetDBPath(), "DataBackup", "AutoBackup", "FootBath");
            switch (NordaLio.StaticVariables.PublicVariables.VersionManage.CurrentSoftVersion)
            {
                case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.FootBath:
                    backupPath = Path.Combine(ZenrarenDatabaseEntityFunction.Common.EfConstantHelper.GetDBPath(), "DataBackup", "AutoBackup", "FootBath");
                    break;
                case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.Sauna:
                    backupPath = Path.Combine(ZenrarenDatabaseEntityFunction.Common.EfConstantHelper.GetDBPath(), "DataBackup", "AutoBackup", "Sauna");
                    break;
                case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.Beauty:
                    backupPath = Path.Combine(ZenrarenDatabaseEntityFunction.Common.EfConstantHelper.GetDBPath(), "DataBackup", "AutoBackup", "Beauty");
                    break;
                case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.Hotel:
                    backupPath = Path.Combine(ZenrarenDatabaseEntityFunction.Common.EfConstantHelper.GetDBPath(), "DataBackup", "AutoBackup", "Hotel");
                    break;
                case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.Ktv:
                    backupPath = Path.Combine(ZenrarenDatabaseEntityFunction.Common.EfConstantHelper.GetDBPath(), "DataBackup", "AutoBackup", "Ktv");
                    break;
                case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.Fitness:
                    backupPath = Path.Combine(ZenrarenDatabaseEntityFunction.Common.EfConstantHelper.GetDBPath(), "DataBackup", "AutoBackup", "Fitness");
                    break;
            }

            try
            {
                // The folder is created before being handed to SetBackupFilePath so the backup has
                // somewhere to land.
                if (!Directory.Exists(backupPath))
                {
                    ZENRARENCommonFunction.Common.DirectoryManager.Createdir(backupPath);
                    Directory.CreateDirectory(backupPath);
                }
                ZenrarenDatabaseEntityFunction.Common.EfConstantHelper.SetBackupFilePath(backupPath);

                // The database dump is written to a DBBackup folder under the system temp
                // directory. The target folder only reaches SetBackupFilePath.
                string tempPath = Path.Combine(Path.GetTempPath(), "DBBackup");
                if (!Directory.Exists(tempPath))
                {
                    Directory.CreateDirectory(tempPath);
                }
                // The completion callback is set before the backup starts so the finished file is
                // passed to OnBackupDbFinished for cloud upload.
                ZenrarenDatabaseEntityFunction.Common.MySqlDataBaseHelper.BackupDBCallBackHandle =
                    new ZenrarenDatabaseEntityFunction.Common.MySqlDataBaseHelper.BackupDBCallBackDelegate(OnBackupDbFinished);
                // The last-backup time is recorded once this call returns, in the format
                // yyyy-MM-dd HH:mm:ss.
                ZenrarenDatabaseEntityFunction.Common.MySqlDataBaseHelper.ExecBackupMySqlDB(tempPath, "");

                DateTime backupTime = DateTime.Now;
                ZenrarenDatabaseEntityFunction.Common.EfConstantHelper.SetLastBackupTime(backupTime.ToString("yyyy-MM-dd HH:mm:ss"));
                LogHelper.WriteInfoLog(this.GetType(), "数据库备份到 " + backupPath + " 完成.");
            }
            catch (Exception ex)
            {
                LogHelper.WriteDebugLog(this.GetType(), "数据库备份出错:" + ex.Message);
            }

            // Backup, export upload and cleanup each have their own try block, so a failure in one
            // is logged and the next still runs.
            try
            {
                string exportFile = await ZenrarenDatabaseEntityFunction.BLL.DataExportManager.DataExportManager.StartExportData();
                if (!string.IsNullOrEmpty(exportFile))
                {
                    DraneTix.Modules.DataBackupManager.DataBackupManagement.BackupDataToCloud(exportFile, true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteDebugLog(this.GetType(), "数据导出上传出错:" + ex.Message);
            }

            // Expired backup files are deleted only after the new backup and export have been
            // attempted.
            try
            {
                LogHelper.WriteDebugLog(this.GetType(), "开始删除过期备份文件.");
                await DraneTix.Modules.DataBackupManager.DataBackupManagement.DeleteBakFile();
            }
            catch (Exception ex)
            {
                LogHelper.WriteDebugLog(this.GetType(), "删除备份文件出错:" + ex.Message);
            }
        }

        /// <summary>
        /// This is the callback for the finished database dump. It uploads with the second argument
        /// false, while the export file above is uploaded with true.
        /// </summary>
        private void OnBackupDbFinished(string backupFile)
        {
            DraneTix.Modules.DataBackupManager.DataBackupManagement.BackupDataToCloud(backupFile, false);
        }
        #endregion

        #region 测试Web与客户端维护是否存活
        /// <summary>得到系统信息</summary>
        private ClientStation GetDeviceInfo()
        {
            // Each call builds a new station with a new random GUID and the current time as both
            // login and last-live time. If reading the machine's details throws, the partly filled
            // station is still returned.
            ClientStation station = new ClientStation();
            try
            {
                station.ClientMAC = ZENRARENCommonFunction.Common.Computer.MacAddress;//得到客户端物理网卡地址.
                station.IpAddress = ZENRARENCommonFunction.Common.Computer.IpAddress;
                station.LastLiveTime = DateTime.Now;
                station.LoginTime = DateTime.Now;
                station.MachineName = ZENRARENCommonFunction.Common.Computer.ComputerName;
                station.ClientGUID = Guid.NewGuid().ToString();
            }
            catch
            {
            }
            return station;

        }

        /// <summary>保持客户端活动</summary>
        public bool KeepLiveToServer(string client_guid)
        {
            bool isAlive = false;
            // Only a result of exactly 1 counts as alive. Every other return value gives false.
            if (NordaLio.ClientManagment.ClientConnectionService.KeepAliveClient(client_guid) == 1)
            {
                isAlive = true;
            }
            return isAlive;
        }

        /// <summary>得到在线客户端</summary>
        public List<NordaLio.DataContract.ClientStation> GetOnlineClient()
        {
            return NordaLio.ClientManagment.ClientConnectionService.GetOnLineClients();
        }
        #endregion

        #region Saas辅助下载与引擎版

        /// <summary> 解除本地绑定. </summary>
        public bool RemoveBingdingShop()
        {
            bool isRemoved = false;
            // Without a shop session id nothing is unbound and false is returned.
            if (!string.IsNullOrEmpty(NordaLio.StaticVariables.PublicVariables.ShopSessionId))
            {
                isRemoved = ShopManager.UntiedShopBingding(NordaLio.StaticVariables.PublicVariables.ShopSessionId);
            }
            return isRemoved;
        }

        /// <summary> 本地绑定服务器. </summary>
        public NordaLio.DataContract.ShopInfoData AddShopToZenrarenCloud(NordaLio.DataContract.ShopInfoData sourceshopInfo)
        {
            return NordaLio.ShopManagement.ShopManager.AddShopDataForWebApi(sourceshopInfo);

        }
        /// <summary> 本地绑定服务器. </summary>
        public NordaLio.DataContract.ShopInfoData BingdingShopInfo(string shopNo, string agentTelphone)
        {
            return NordaLio.ShopManagement.ShopManager.BindShopForWebApi(shopNo, agentTelphone);
            
        }

        public string GetTime()
        {
            // This returns the remote server's Date header text, or an empty string when it cannot
            // be read.
            return GetNetDateTime();
        }

        public void GetShopInfo()
        {
            Console.WriteLine("我来了-示例市示例区..");

            ShopManager.GetShopInfoForWebApi();

            
        }

        public NordaLio.DataContract.ZenrarenAgentInfo GetShopAgentInfo()
        {
            return NordaLio.StaticVariables.PublicVariables.CurrentAgentInfo;
        }

        public void StartCheckShopStatus(string dogId)
        {
            // The task queued on the captured scheduler has an empty body, and the dogId argument
            // is not used.
            TaskScheduler scheduler = TaskScheduler.FromCurrentSynchronizationContext();
            Task.Factory.StartNew(() => { }, CancellationToken.None, TaskCreationOptions.None, scheduler);
        }

        public void OpenTable(string ddNo)
        {
            TZXMCBossAssistantLibrary.BossManager.Instance.openTable(ddNo);
        }

        /// <summary> 读取网络服务器时间. </summary>
        private string GetNetDateTime()
        {
            WebRequest request = null;
            WebResponse response = null;
            WebHeaderCollection headers = null;
            string dateTime = string.Empty;
            try
            {
                // The address comes from the TimeServerAddress app setting, with a built-in
                // default when the setting is missing.
                request = WebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["TimeServerAddress"] ?? "http://time.example");
                // The request timeout is 200 milliseconds, so a slow server gives an empty result
                // rather than delaying the caller.
                request.Timeout = 200;
                request.Credentials = CredentialCache.DefaultCredentials;
                response = request.GetResponse();
                headers = response.Headers;
                // The headers are scanned for the key Date. If it is absent, the empty string is
                // returned.
                foreach (string key in headers.AllKeys)
                {
                    if (key == "Date")
                    {
                        dateTime = headers[key];
                    }
                }
                return dateTime;
            }
            catch (Exception)
            {
                // Any failure, including the timeout, gives the empty string and is not logged.
                return dateTime;
            }
            finally
            {
                // The request, response and headers are released whether the call succeeds or
                // fails.
                if (request != null)
                {
                    request.Abort();
                }
                if (response != null)
                {
                    response.Close();
                }
                if (headers != null)
                {
                    headers.Clear();
                }
            }
        }
        #endregion

        #region 员工排钟服务
        public Dictionary<int, List<NordaLio.DataContract.ServerStaffWorkModel>> GetCurrentUserWork()
        {
            // This returns the shared dictionary itself, not a copy, so callers see later changes
            // made by StartCurrentUserWork.
            LogHelper.WriteInfoLog(this.GetType(), "获取员工排钟信息,共" + NordaLio.StaticVariables.PublicVariables.CurrentServerWorkUserDic.Count.ToString() + "项.");
            return NordaLio.StaticVariables.PublicVariables.CurrentServerWorkUserDic;
        }

        public void StartCurrentUserWork()
        {
            // The whole schedule is rebuilt and replaces the shared dictionary, not merged into
            // it.
            NordaLio.StaticVariables.PublicVariables.CurrentServerWorkUserDic = ServerWorkManager.StartServerRuleWorkUserDic();
            LogHelper.WriteInfoLog(this.GetType(), "员工排钟信息已启动.");
        }

        public NordaLio.DataContract.ServerStaffWorkModel GetNextWordUser(int i_server_pk)
        {
            NordaLio.DataContract.ServerStaffWorkModel staffWork = ServerWorkManager.GetNextStaffEmp(i_server_pk);
            // Rule data is saved only when a real staff member was picked. A null result or a
            // staff_pk of 0 leaves the rule unchanged.
            if (staffWork != null && staffWork.staff_pk != 0)
            {
                ServerWorkManager.SaveServerRuleDataForServer(i_server_pk);
            }
            return staffWork;
        }

        public void SetWordUserBell(NordaLio.DataContract.ERowClock eRowClock, int staff_pk, int i_server_pk, bool isChooseClock)
        {
            ServerWorkManager.SetStaffWorkBell(eRowClock, staff_pk, i_server_pk, isChooseClock);
        }

        public bool ResetWordUserBell(int i_server_pk, int staff_pk, int index)
        {
            return ServerWorkManager.ResetStaffWorkSortIndex(i_server_pk, staff_pk, index);
        }

        public bool AdjustmentWordUserQueue(int i_rule_pk, int staff_pk, bool upperQueue)
        {
            return ServerWorkManager.AdjustmentQueue(i_rule_pk, staff_pk, upperQueue);
        }

        public List<NordaLio.DataContract.ServerStaffWorkModel> GetServerWordUserSort(int i_server_pk)
        {
            List<NordaLio.DataContract.ServerStaffWorkModel> staffWorks = new List<NordaLio.DataContract.ServerStaffWorkModel>();
            ZenrarenDatabaseEntityFunction.base_server_item_info serviceItem = ZenrarenDatabaseEntityFunction.BLL.GoodsManagement.GoodsManagement.Instance.GetServiceItemModel(i_server_pk);
            // An item that is missing, or has a work role that is null or 0, returns the empty
            // list made above.
            if (serviceItem != null && serviceItem.i_work_role.GetValueOrDefault() != 0)
            {
                staffWorks = ServerWorkManager.GetServerRoleStaff(serviceItem.i_work_role.Value);
            }
            return staffWorks;
        }
        #endregion

        #region 安装授权服务器系统.
        /// <summary>得到服务器端版本</summary>
        public string GetSvrClientVersion()
        {
            string versonNo = "";
            try
            {
                // Version and upgrade file path come from SoftSetup.ini in the application's base
                // directory.
                string svrIni = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SoftSetup.ini");
                ZENRARENCommonFunction.Common.IniFileManager iniFile = new ZENRARENCommonFunction.Common.IniFileManager(svrIni);
                versonNo = iniFile.iniReadValue("General", "Version");
                // The static upgrade path is set even if later checks fail. TransferFileByte reads
                // this path, so this method must run before any transfer.
                SvrFilePath = iniFile.iniReadValue("MCBussiness", "SvrFile");

                if (string.IsNullOrEmpty(SvrFilePath))
                {
                    LogHelper.WriteInfoLog(this.GetType(), "服务器升级文件路径为空.");
                    return "";
                }
                if (!File.Exists(SvrFilePath))
                {
                    LogHelper.WriteInfoLog(this.GetType(), "服务器升级文件 " + SvrFilePath + " 不存在.");
                    return "";
                }
                // The file is offered only when its path contains the version text. For example,
                // version 5.2 with a path ending in Setup5.2.exe passes, and any other version
                // gives an empty string.
                if (!SvrFilePath.Contains(versonNo))
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteInfoLog(this.GetType(), "得到服务端版本iniFile文件时出错．" + ex.ToString());
                return "";
            }
            LogHelper.WriteInfoLog(this.GetType(), "授权的服务器版本.............." + versonNo);
            return versonNo;
        }

        //添加成功结果返回流byte
        public byte[] TransferFileByte(long position, out long length)
        {
            // This returns at most 10240 bytes starting at position, and sets length to the full
            // file size so the caller knows when to stop asking.
            length = 0;
            byte[] buffer;
            try
            {
                // With no upgrade path set, null is returned with length 0.
                if (string.IsNullOrEmpty(SvrFilePath))
                {
                    return null;
                }
                using FileStream fileStream = new FileStream(SvrFilePath, FileMode.Open, FileAccess.Read);

                // For example, a 25000-byte file read at position 20480 leaves 4520 bytes, so a
                // 4520-byte buffer is returned. A position past the end makes the size negative,
                // which throws and ends in the catch below.
                if ((fileStream.Length - position) > 10240)
                {
                    buffer = new byte[10240];
                }
                else
                {
                    buffer = new byte[fileStream.Length - position];
                }

                // The file is opened again on every call and read from the requested offset, so
                // chunks can be fetched in any order.
                fileStream.Seek(position, SeekOrigin.Begin);
                fileStream.Read(buffer, 0, buffer.Length);

                // Length is set only after a successful read. Every failure leaves it at 0.
                length = fileStream.Length;
                fileStream.Close();
                return buffer;
            }
            catch (Exception ex)
            {
                // A failed read is logged and returns null with length 0.
                length = 0;
                LogHelper.WriteInfoLog(this.GetType(), "升级出错." + ex.Message);
                return null;
            }
        }


        public NordaLio.DataContract.EBillStatus NoticeSiteOperate(NordaLio.DataContract.SiteBillStateModel siteBillState)
        {
            return NordaLio.SiteManagment.SiteManager.OperateBills(siteBillState);
        }

        public void DeleteSiteBill(string mac)
        {
            NordaLio.SiteManagment.SiteManager.DeleteBills(mac);
        }

        public List<NordaLio.DataContract.SiteBillStateModel> GetSiteBills()
        {
            // ToList hands back a snapshot, so callers cannot change the shared bill list through
            // the result.
            return NordaLio.SiteManagment.SiteManager.m_SiteBillLists.ToList();
        }

        #endregion

        #region 会员锁定

        /// <summary> 会员锁定. </summary>
        public void LockMember(NordaLio.DataContract.SiteMemberModel siteMemberModel)
        {
            NordaLio.SiteManagment.SiteMemberManager.LockMember(siteMemberModel);
        }

        /// <summary> 会员解锁. </summary>
        public void UnlockMember(string siteMac)
        {
            NordaLio.SiteManagment.SiteMemberManager.UnLockMember(siteMac);
        }

        public NordaLio.DataContract.SiteMemberModel GetSiteMemberStatus(string memNo)
        {
            return NordaLio.SiteManagment.SiteMemberManager.GetSiteMemberStatus(memNo);
        }

        #endregion

        #region 授权管理工具
        public DateTime GetServerDateTime()
        {
            return (DateTime.Now);
        }
        #endregion

        #region 门禁相关调用接口        
        public void InitAccessGate()
        {
            AccessGateDeviceManager.InitAccessGateDevice();
        }

        public void OpenAccessGate(string deviceNo, string gateNo, ref string errorMsg)
        {
            // The error text is cleared before the call, so it stays empty when the manager
            // reports nothing. The other gate methods do the same.
            errorMsg = "";
            AccessGateDeviceManager.OpenAccessGateDecive(deviceNo, gateNo, ref errorMsg);
        }

        public void ManualOperateGate(string deviceNo, string gateNo, int operateType, ref string errorMsg)
        {
            errorMsg = "";
            AccessGateDeviceManager.ManualOperateGateDevice(deviceNo, gateNo, operateType, ref errorMsg);
        }

        public string MakeAccessGateQrData(string cardNo, ref string errorMsg)
        {
            errorMsg = "";
            return AccessGateDeviceManager.MarkGateQrCode(cardNo, ref errorMsg);
        }

        public List<NordaLio.DataContract.TurnstileModel> GetTurnstileGates()
        {
            return AccessGateDeviceManager.GetAccessGateData();
        }
        public bool GetAccessGateConnStatus()
        {
            return AccessGateDeviceManager.GetAccessGateConnStatus();
        }

        #endregion  

        #region 灯开关调用接口        
        public void OperateLightsDevice(string deviceNo, string switchNo, bool isOpenLight)
        {
            LightDeviceManager.OperateLightDevice(deviceNo, switchNo, isOpenLight);
        }

        #endregion

        #region 商家营业时间调用接口
        public void SetBussinessTime(string startTime, string endTime)
        {
            // The call is queued on the scheduler of the caller's synchronization context and this
            // method returns without waiting for it.
            TaskScheduler scheduler = TaskScheduler.FromCurrentSynchronizationContext();
            Task.Factory.StartNew(() => { BossDataServiceTask.SetBussinessDateTime(startTime, endTime); }, CancellationToken.None, TaskCreationOptions.None, scheduler);
        }
        #endregion

        #region 商品当前库存信息调用

        public Dictionary<int, decimal> GetGoodsInventory(List<int> goods)
        {
            return TZXMCBussinessLibrary.Modules.InventoryManagermentMCB.InventoryMcb.GetGoodsInvertoryInfo(goods);
        }
        #endregion
        #region 音频设备
        ///初始化音频设备
        public void InitAudoDevice()
        {
            AudioManagermnet.InitAudioDevice();
        }

        /// <summary> 发送数据到音频设备. </summary>
        public void SendAudioDeviceData(NordaLio.DataContract.AudioDeviceTask audioDevice)
        {
            AudioManagermnet.SendData(audioDevice);
        }
        public bool GetAudioDeviceOnLineState(NordaLio.DataContract.AudioDevice audioDevice)
        {
            return AudioManagermnet.GetAudioDeviceState(audioDevice);
        }
        public Dictionary<string, bool> GetAllAudoDeviceState(List<NordaLio.DataContract.AudioDevice> audioDevices)
        {
            return AudioManagermnet.GetAllDeviceState(audioDevices);
        }
        #endregion
        /// <summary>
        /// 更新数据状态
        /// </summary>
        public List<string> GetDataUpdateStatus(string localMac, string type)
        {

            return ZenrarenScsyndataLibrary.ZenrarenMQManager.ZenrarenMQManager.GetDataUpdateStatus(localMac, type);
        }

        /// <summary>
        /// 更新数据状态
        /// </summary>
        public void SetDataUpdateStatus(string localMac, string signaling, string type)
        {
            ZenrarenScsyndataLibrary.ZenrarenMQManager.ZenrarenMQManager.SetDataUpdateStatus(localMac, signaling, type);
        }
        #region 启动Web服务
        public void StartCheckWebSystemStatus(string scode)
        {
            // Nothing is started unless the assistant or web cloud feature is enabled.
            if (NordaLio.StaticVariables.PublicVariables.HasOpenBossData ||
                NordaLio.StaticVariables.PublicVariables.HasOpenWebCloud)
            {
                TZXMCBussinessLibrary.Modules.WebManager.WebServiceManager.Instance.zenrarenLocalWebServiceStatus(scode);
                // The clock telegraph item delegate is pointed at the bell device printing method,
                // so those items are routed to the bell devices.
                TZXMCBussinessLibrary.Modules.ClockTelegraph.ClockTelegraphOperation.ItemListDataDalegateMothod =
                    new TZXMCBussinessLibrary.Modules.ClockTelegraph.ClockTelegraphOperation.BaoZhongQiItemDataDalegate(NordaLio.BellDeviceManagement.BellDeviceManager.PrintingManagerDelegate);
            }
        }
        #endregion

        #region 服务器硬件信息
        public NordaLio.DataContract.ServerInfo GetServerDeviceInfo()
        {
            // Only the first two characters of the base directory are kept, for example D: for a
            // program under D:\.
            string hostFilePath = AppDomain.CurrentDomain.BaseDirectory;
            if (!string.IsNullOrEmpty(hostFilePath))
            {
                hostFilePath = hostFilePath.Substring(0, 2);
            }
            // The database path is upper-cased so it can be matched against upper-cased drive
            // names such as D:\ with Contains.
            string tmpDataBase = ZenrarenDatabaseEntityFunction.Common.EfConstantHelper.GetDBPath().ToUpper();
            NordaLio.DataContract.ServerInfo serverInfos = new NordaLio.DataContract.ServerInfo();
            try
            {
                ZENRARENCommonFunction.Common.SystemDeviceInfo DeviceInfo = new ZENRARENCommonFunction.Common.SystemDeviceInfo();
                serverInfos.ServerName = Environment.MachineName;
                serverInfos.CpuLoad = DeviceInfo.CpuLoad;
                serverInfos.FreeMem = DeviceInfo.MemoryAvailable;
                serverInfos.TotalMem = DeviceInfo.PhysicalMemory;
                serverInfos.DiskInfoList = new List<NordaLio.DataContract.DiskInfo>();
                List<ZENRARENCommonFunction.Common.HardDiskInfo> hardDisks = DeviceInfo.GetLogicalDrives();
                if (hardDisks != null)
                {
                    if (hardDisks.Count > 0)
                    {
                        bool hasFirstDisk = false;
                        foreach (ZENRARENCommonFunction.Common.HardDiskInfo hdi in hardDisks)
                        {
                            NordaLio.DataContract.DiskInfo df = new NordaLio.DataContract.DiskInfo();
                            df.DiskFreeSpace = hdi.HardDiskFreeSpace;
                            df.DiskName = hdi.HardDiskName;
                            df.DiskTotalSpace = hdi.HardDiskTotalSpace;
                            //用于界面识别.
                            if (!hasFirstDisk && hdi.HardDiskName == "C:\\")
                            {
                                // Only the first drive named C:\ is flagged as the system disk.
                                // The database check after it can overwrite the remark when the
                                // database is on that same drive.
                                hasFirstDisk = true;
                                df.IsFirstDisk = true;
                                df.DiskRemak = "系统盘";
                            }
                            //用于界面识别.
                            if (tmpDataBase.Contains(hdi.HardDiskName.ToUpper()))
                            {
                                // A drive is marked as the database disk when the database path
                                // contains its name.
                                df.IsServerDBDisk = true;
                                df.ServerDBPath = tmpDataBase;
                                df.DiskRemak = "数据库盘";
                            }
                            if (tmpDataBase.Contains(hostFilePath))
                            {
                                df.IsAppDisk = true;
                            }
                            serverInfos.DiskInfoList.Add(df);
                        }
                    }
                }
            }
            catch
            {
            }
            return serverInfos;
        }

        #endregion

        #region 引擎自助点餐服务间调用
        //启动自助餐点服务
        public void StartVendingMachineService()
        {
            VendingAPI.InitDeductionMachine();
        }
        #endregion

        public bool FacePass(string memNo, ref System.DateTime passTime)
        {
            bool canPass = false;
            try
            {
                DateTime dt;
                // The face-pass table is shared, so the check and removal run under its lock.
                lock (TZXMCBussinessLibrary.Modules.StaticVariables.PublicVariables.CurrentFacePassDatas)
                {
                    if (TZXMCBussinessLibrary.Modules.StaticVariables.PublicVariables.CurrentFacePassDatas.ContainsKey(memNo))
                    {
                        dt = TZXMCBussinessLibrary.Modules.StaticVariables.PublicVariables.CurrentFacePassDatas[memNo];
                        // An entry counts only for 60 seconds. For example, a face recorded at
                        // 10:00:00 passes at 10:00:45 but not at 10:01:05. Either way the entry is
                        // removed, so each recognition can be used once.
                        if (dt.AddSeconds(60) < DateTime.Now)
                        {
                            TZXMCBussinessLibrary.Modules.StaticVariables.PublicVariables.CurrentFacePassDatas.Remove(memNo);
                            LogHelper.WriteDebugLog(this.GetType(), "None!会员 "+memNo+"在 "+dt.ToString()+" 已入园。");
                        }
                        else
                        {
                            canPass = true;
                            // The recorded recognition time is returned through passTime only on
                            // success. Otherwise the caller's value is left as it was.
                            passTime = dt;
                            TZXMCBussinessLibrary.Modules.StaticVariables.PublicVariables.CurrentFacePassDatas.Remove(memNo);
                            LogHelper.WriteDebugLog(this.GetType(), "会员人脸识别通行:" + memNo);
                        }
                    }
                }
            }
            catch
            {
            }

            return canPass;
        }

        public void UpDispatchSequenceEmpInfo(int empPk)
        {
            var staffModel = ZenrarenDatabaseEntityFunction.BLL.EmployeeManagement.EmployeeManager.Instance.GetEmployeeInfoModel(empPk);
            // An employee id that finds no record is ignored.
            if (staffModel!=null)
            {
                TZXMCBussinessLibrary.Modules.EmployeeManagerMCB.DispatchSequenceManager.arrangeEmpInfoServiceItem(staffModel);
            }
        }

        #region 钟控机服务调用

        public bool InstallBellDevice()
        {
            // When the bell device is already initialized, this returns true without initializing
            // it again.
            if (NordaLio.BellDeviceManagement.BellDeviceManager.HasInitBellDevice)
            {
                return NordaLio.BellDeviceManagement.BellDeviceManager.HasInitBellDevice;
            }
            string ipAdress = "";
            // Initialization runs only when a bell device is enabled. The returned flag shows
            // whether it actually came up.
            if (NordaLio.BellDeviceManagement.BellDeviceManager.HasEnableBellDevice(out ipAdress))
            {
                NordaLio.BellDeviceManagement.BellDeviceManager.InitBellDevice();
                LogHelper.WriteInfoLog(this.GetType(), "钟控机初始化完成.");
            }
            return NordaLio.BellDeviceManagement.BellDeviceManager.HasInitBellDevice;

        }
        public bool UnInstallBellDevice()
        {
            bool flag = false;
            // This returns true only when an initialized device was uninstalled, and false when
            // there was nothing to do.
            if (NordaLio.BellDeviceManagement.BellDeviceManager.HasInitBellDevice)
            {
                NordaLio.BellDeviceManagement.BellDeviceManager.UnInstallBellDevice();
                flag = true;
            }
            return flag;
        }
        /// <summary> 连接钟控机 </summary>
        public bool ConnectionBellDevice(string ipAddress)
        {
            bool status = false;
            try
            {
                string ipPattern = "^([0-9]|[1-9]\\d|1\\d{2}|2[0-4]\\d|25[0-5]).([0-9]|[1-9]\\d|1\\d{2}|2[0-4]\\d|25[0-5]).([0-9]|[1-9]\\d|1\\d{2}|2[0-4]\\d|25[0-5]).([0-9]|[1-9]\\d|1\\d{2}|2[0-4]\\d|25[0-5])$";
                // Addresses that do not match the dotted-number pattern are queried directly.
                // Matching addresses are first pinged with a 500 millisecond timeout and queried
                // only if the ping succeeds.
                if (!Regex.IsMatch(ipAddress, ipPattern))
                {
                    status = NordaLio.BellDeviceManagement.BellDeviceManager.GetBellDeviceOnlineStatus(ipAddress, 0);
                }
                else
                {
                    // A ping error is caught below and gives false.
                    Ping ping = new Ping();
                    if (ping.Send(ipAddress, 500).Status == IPStatus.Success)
                    {
                        status = NordaLio.BellDeviceManagement.BellDeviceManager.GetBellDeviceOnlineStatus(ipAddress, 0);
                    }
                }
            }
            catch
            {
            }
            return status;
        }

        public void DownloadData(int dateType, List<string> bellDevices = null)
        {

            // Target devices are chosen before any data tables are built. A null or empty list
            // selects every bell device.
            if (bellDevices == null || bellDevices.Count == 0)
            {
                NordaLio.DataDownloadHelper.BellDataDownloadManager.SetBellDeviceAllEqu();
            }
            else
            {

                NordaLio.DataDownloadHelper.BellDataDownloadManager.SetBellDeviceEqu(bellDevices);
            }
            // Type 0 builds services, goods, staff and rooms. Types 1 to 4 build one of these, and
            // type 5 builds configuration.
            switch (dateType)
            {
                case 0:
                    {
                        //生成服务项目数据表.
                        NordaLio.DataDownloadHelper.BellDataDownloadManager.SyncService(false);
                        //生成商品数据表.
                        NordaLio.DataDownloadHelper.BellDataDownloadManager.SyncGood(true);
                        //生成员工数据表.
                        NordaLio.DataDownloadHelper.BellDataDownloadManager.SyncStaff(true);
                        //生成房间数据表.
                        NordaLio.DataDownloadHelper.BellDataDownloadManager.SyncRoom(true);
                        LogHelper.WriteInfoLog(this.GetType(), "生成时钟全部数据.");
                    }
                    break;
                case 1:
                    {
                        //生成服务项目数据表.
                        NordaLio.DataDownloadHelper.BellDataDownloadManager.SyncService(false);
                        LogHelper.WriteInfoLog(this.GetType(), "生成时钟服务项目数据.");
                    }
                    break;
                case 2:
                    {
                        //生成商品数据表.
                        NordaLio.DataDownloadHelper.BellDataDownloadManager.SyncGood(false);
                        LogHelper.WriteInfoLog(this.GetType(), "生成时钟商品数据.");
                    }
                    break;
                case 3:
                    {
                        //生成员工数据表.
                        NordaLio.DataDownloadHelper.BellDataDownloadManager.SyncStaff(false);
                        LogHelper.WriteInfoLog(this.GetType(), "生成时钟员工数据.");
                    }
                    break;
                case 4:
                    {
                        //生成房间数据表.
                        NordaLio.DataDownloadHelper.BellDataDownloadManager.SyncRoom(false);
                        LogHelper.WriteInfoLog(this.GetType(), "生成时钟包间数据.");
                    }
                    break;
                case 5:
                    {
                        //生成配置参数数据表.
                        NordaLio.DataDownloadHelper.BellDataDownloadManager.SyncConfig();
                        LogHelper.WriteInfoLog(this.GetType(), "生成时钟配置数据.");
                    }
                    break;
                // An unknown type builds no table, but StartDownload still runs for the devices
                // selected above.
                default:
                    break;
            }
            //推送数据.
            NordaLio.DataDownloadHelper.BellDataDownloadManager.StartDownload();
        }

        /// <summary>
        /// 推送欢迎语
        /// </summary>
        public void DownWelcom(List<string> deviceNos=null)
        {
            // Only null selects every device. An empty list is passed to SetBellDeviceEqu as it
            // is, unlike DownloadData, which treats an empty list as all devices.
            if (deviceNos == null)
            {
                //下载数据给全部钟控机
                NordaLio.DataDownloadHelper.BellDataDownloadManager.SetBellDeviceAllEqu();
            }
            else
            {
                //下载数据给指定钟控机
                NordaLio.DataDownloadHelper.BellDataDownloadManager.SetBellDeviceEqu(deviceNos);
            }
            //生成欢迎语数据表.
            NordaLio.DataDownloadHelper.BellDataDownloadManager.SyncWelcome();
            //推送数据.
            NordaLio.DataDownloadHelper.BellDataDownloadManager.StartDownload();
        }
        /// <summary>
        /// 推送推荐信息
        /// </summary>
        public void DownRecommend(List<string> deviceNos = null)
        {
            // As in DownWelcom, only null means all devices. An empty list is passed on unchanged
            // before the recommendation table is built and pushed.
            if (deviceNos == null)
            {
                //下载数据给全部钟控机
                NordaLio.DataDownloadHelper.BellDataDownloadManager.SetBellDeviceAllEqu();
            }
            else
            {
                //下载数据给指定钟控机
                NordaLio.DataDownloadHelper.BellDataDownloadManager.SetBellDeviceEqu(deviceNos);
            }
            //生成推荐信息数据表.
            NordaLio.DataDownloadHelper.BellDataDownloadManager.SyncRecommend();
            //推送数据.
            NordaLio.DataDownloadHelper.BellDataDownloadManager.StartDownload();
        }
        //向钟控机推送文字
        public bool SendText(string deviceNo, string content)
        {
            return NordaLio.DataDownloadHelper.BellDataDownloadManager.SetBellDeviceText(deviceNo, content);
        }
        //向钟控机发送播放语音指令
        public bool SendSound(string deviceNo, string content)
        {
            return NordaLio.DataDownloadHelper.BellDataDownloadManager.SetBellDeviceSound(deviceNo, content);
        }
        //判断 推送完成否
        public NordaLio.DataContract.BellDrviceDataRetrunModel GetBellDrviceDataDownloadRes()
        {

            return NordaLio.DataDownloadHelper.BellDataDownloadManager.GetDownloadState();
        }
        public void UpdateBellDeviceList()
        {
            // The device list is refreshed only when the bell device is already initialized.
            // Otherwise nothing happens.
            if (NordaLio.BellDeviceManagement.BellDeviceManager.HasInitBellDevice)
            {
                NordaLio.BellDeviceManagement.BellDeviceManager.UpdateBellDeviceLists();
                LogHelper.WriteInfoLog(this.GetType(), "没有发现开启的钟控机");
            }
        }
        #endregion
    }
}
