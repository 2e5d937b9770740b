using System;
using System.Threading.Tasks;
using System.Windows;
using ZenrarenDatabaseEntityFunction;
using ZENRARENScsyndataLibrary;
using ZenrarenSmartBellDeviceLibrary;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using NordaLio.Model.DownloadModel;
using Model.XFInterface.JsonParam;
using NordaLio.Model.DownloadModel.V3;
using NordaLio.Model.DownloadModel.V3.Json;
using ZENRARENCommonFunction.CommonFunction;
using NordaLio.Model.AppMemProLocalServer;
using NordaLio.BellServiceImplTask;
using Interface.HotelServices;
using System.Runtime.Serialization.Json;
using NordaLio.Model.BellMonitorTask;
using TZXMCBussinessLibrary.MessageDialogModule;
using TZXMCBussinessLibrary.Module.MessageDialogModule;
using ZENRARENScsyndataLibrary.ProcedureEntity.V3;
using System.CodeDom;
using TZXMCBussinessLibrary.TemporaryOperation;
using NordaLio.SinaMessage;

namespace NordaLio.DataDownloadHelper
{
    /// <summary>
    /// 闹钟设备数据下载管理
    /// </summary>
    public partial class BellDataDownloadManager
    {
        /// <summary>
        /// 闹钟设备回调代理初始化并循环检测设备
        /// </summary>
        public async static void InitCallBack()
        {
            // The null check registers the reset callback with the device manager only on the
            // first call, so repeated calls do not add another delegate.
            if (bellResetMsgDelegate == null)
            {
                // Keeping the delegate in a static field holds a reference to it for the life of
                // the process while the device manager uses it.
                bellResetMsgDelegate = new ZENRARENBellDeviceManager.BellResetMsgDelegate(restDeviceBellAlarmClock);//重置设备重新启动任务
                ZENRARENBellDeviceManager.SetBellResetMsgDelegate(bellResetMsgDelegate);//重置设备语音播报及紧急呼叫状态数据
            }
            // The loop has no exit; because the method is async void, the caller regains control
            // at the first await and cannot await or observe this loop.
            while (true)
            {
                await alarmClockMothed();
                // The delay starts only after each check has finished, so checks never overlap and
                // each cycle lasts five seconds plus the check's own time.
                await Task.Delay(5000);
            }
        }

        /// <summary>
        /// 重置设备委托代理回调事件
        /// </summary>
        private static ZENRARENBellDeviceManager.BellResetMsgDelegate bellResetMsgDelegate = null;

        /// <summary>
        /// 闹钟设备Ping完成处理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static async void BellDevicePingCompleted(object sender, PingCompletedEventArgs e)
        {
            PingReply reply = e.Reply;
            // The ping must be sent with the device object as its user state, since equ is used
            // below without a null check.
            ZenrarenSmartBellDeviceLibrary.Equ equ = e.UserState as ZenrarenSmartBellDeviceLibrary.Equ;
            // Only a successful reply updates the device state; timeouts, other statuses and a
            // ping that ended with an error (no reply) are ignored.
            if (reply != null && reply.Status == System.Net.NetworkInformation.IPStatus.Success)
            {
                // A device is updated by both its IP address and its device number, taken from the
                // same object that was pinged.
                ZENRARENBellDeviceManager.UpdateBellDeviceState(equ.m_strEquIP, equ.m_nEquNo);
                await Task.Delay(500);
            }
        }
    }
}
