/*
 * Declares the WCF service contract that client stations call on the local server. Its operations
 * cover licensing and station sessions, shop binding, staff dispatch queues, bell, audio, gate and
 * light devices, site bills and member locks, data-update flags and vending. As an interface it
 * fixes only the operation signatures and message shapes. Stations are identified either by a
 * ClientStation object or by a MAC address string. Operations with ref or out parameters return
 * those values in the reply message alongside the normal result.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using NordaLio.DataContract;
using System.Runtime.Remoting.Messaging;
using NordaLio.BellDeviceManagement;

namespace NordaLio
{
    [ServiceContract]
    public interface ILocalService
    {
        [OperationContract]
        LicenseData GetLicense(ClientStation station);

        [OperationContract]
        void ClearAllStation();

        [OperationContract]
        LicenseData LoginServer(ClientStation station);

        [OperationContract]
        void LogoutServer(ClientStation station);

        /// <summary>
        /// Takes only the MAC address string rather than a ClientStation, and the bool result gives
        /// the caller an answer on each call.
        /// </summary>
        [OperationContract]
        bool KeepLiveToServer(string mac_address);

        [OperationContract]
        List<ClientStation> GetOnlineClient();

        [OperationContract]
        ShopInfoData AddShopToZenrarenCloud(ShopInfoData sourceshopInfo);

        [OperationContract]
        ShopInfoData BingdingShopInfo(string shopNo, string agentTelphone);

        [OperationContract]
        bool RemoveBingdingShop();

        [OperationContract]
        string GetTime();

        [OperationContract]
        ZenrarenAgentInfo GetShopAgentInfo();

        [OperationContract]
        void GetShopInfo();

        [OperationContract]
        void StartCheckShopStatus(string dogId);
        /// <summary>
        /// 开灯
        /// </summary>
        /// <param name="ddNo"></param>
        /// <returns></returns>
        [OperationContract]
        void OpenTable(string ddNo);

        /// <summary>
        /// Returns work lists grouped under int keys; the queue operations that follow select a
        /// queue by the int i_server_pk.
        /// </summary>
        [OperationContract]
        Dictionary<int, List<ServerStaffWorkModel>> GetCurrentUserWork();

        [OperationContract]
        void StartCurrentUserWork();

        [OperationContract]
        List<ServerStaffWorkModel> GetServerWordUserSort(int i_server_pk);

        [OperationContract]
        ServerStaffWorkModel GetNextWordUser(int i_server_pk);

        /// <summary>
        /// eRowClock picks one of four clock transitions for staff_pk within the i_server_pk queue,
        /// and the void return gives no success flag.
        /// </summary>
        [OperationContract]
        void SetWordUserBell(ERowClock eRowClock, int staff_pk, int i_server_pk, bool isChooseClock);

        /// <summary>
        /// Unlike SetWordUserBell, this returns a bool, and it adds an int index alongside the
        /// server and staff keys.
        /// </summary>
        [OperationContract]
        bool ResetWordUserBell(int i_server_pk, int staff_pk, int index);

        [OperationContract]
        bool AdjustmentWordUserQueue(int i_server_pk, int staff_pk, bool upperQueue);

        #region
        [OperationContract]
        bool InstallBellDevice();

        [OperationContract]
        bool UnInstallBellDevice();

        [OperationContract]
        bool ConnectionBellDevice(string ipAddress);

        [OperationContract]
        void DownloadData(int dateType, List<string> deviceNos);

        /// <summary>
        /// 新版蓝牙设备所有设备都下载
        /// </summary>
        /// <param name="deviceNos"></param>
        [OperationContract]
        void DownWelcom(List<string> deviceNos);

        /// <summary>
        /// The null default applies only to callers compiled directly against this interface;
        /// generated WCF proxies expose deviceNos as an ordinary required parameter.
        /// </summary>
        [OperationContract]
        void DownRecommend(List<string> deviceNos = null);

        [OperationContract]
        bool SendText(string deviceNo, string content);

        [OperationContract]
        bool SendSound(string deviceNo, string content);

        [OperationContract]
        BellDrviceDataRetrunModel GetBellDrviceDataDownloadRes();

        [OperationContract]
        void UpdateBellDeviceList();
        #endregion
        [OperationContract]
        string GetSvrClientVersion();

        /// <summary>
        /// Takes a byte offset as position and returns a byte array, with length sent back through
        /// out in the same reply.
        /// </summary>
        [OperationContract]
        byte[] TransferFileByte(long position, out long length);


        /// <summary>
        /// Answers a site bill notice with an EBillStatus: NoneBill, PlaceOrder or CheckoutBill.
        /// </summary>
        [OperationContract]
        EBillStatus NoticeSiteOperate(SiteBillStateModel siteBillState);

        [OperationContract]
        void DeleteSiteBill(string mac);

        [OperationContract]
        List<SiteBillStateModel> GetSiteBills();

        [OperationContract]
        void LockMember(SiteMemberModel siteMemberModel);

        [OperationContract]
        void UnlockMember(string siteMac);

        [OperationContract]
        SiteMemberModel GetSiteMemberStatus(string memNo);

        [OperationContract]
        DateTime GetServerDateTime();

        #region 门禁闸机相关操作
        [OperationContract]
        void InitAccessGate();

        /// <summary>
        /// errorMsg is ref, so WCF carries the caller's string in and the updated value back; with
        /// a void return, this is where failure text reaches the caller.
        /// </summary>
        [OperationContract]
        void OpenAccessGate(string deviceNo, string gateNo, ref string errorMsg);

        [OperationContract]
        void ManualOperateGate(string deviceNo, string gateNo, int operateType, ref string errorMsg);

        [OperationContract]
        string MakeAccessGateQrData(string card, ref string errorMsg);
        [OperationContract]
        List<TurnstileModel> GetTurnstileGates();
        [OperationContract]
        bool GetAccessGateConnStatus();
        #endregion

        [OperationContract]
        void OperateLightsDevice(string deviceNo, string switchNo, bool isOpenLight);

        [OperationContract]
        void SetBussinessTime(string startTime, string endTime);

        #region 自助点单功能
        /// <summary>
        /// Takes goods as a list of ints and answers with int-keyed decimal values, so callers look
        /// results up by id, not by position.
        /// </summary>
        [OperationContract]
        Dictionary<int, decimal> GetGoodsInventory(List<int> goods);
        #endregion

        #region 语音播放相关 
        [OperationContract]
        void InitAudoDevice();

        [OperationContract]
        void SendAudioDeviceData(AudioDeviceTask audioDeviceModel);

        [OperationContract]
        bool GetAudioDeviceOnLineState(AudioDevice audioDevice);

        [OperationContract]
        Dictionary<string, bool> GetAllAudoDeviceState(List<AudioDevice> audioDevices);
        #endregion

        #region 数据更新状态判断
        [OperationContract]
        List<string> GetDataUpdateStatus(string localMac, string type);

        [OperationContract]
        void SetDataUpdateStatus(string localMac, string signaling, string type);
        #endregion

        #region 自动售货机设备操作
        [OperationContract]
        void StartCheckWebSystemStatus(string scode);

        [OperationContract]
        ServerInfo GetServerDeviceInfo();

        [OperationContract]
        void StartVendingMachineService();

        /// <summary>
        /// Returns the Boolean result and also sends dateTime back through ref in the same reply.
        /// </summary>
        [OperationContract]
        Boolean FacePass(string memNo, ref DateTime dateTime);

        [OperationContract]
        void UpDispatchSequenceEmpInfo(int empPk);
        #endregion


    }
}
