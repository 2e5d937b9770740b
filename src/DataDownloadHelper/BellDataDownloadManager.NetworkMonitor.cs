/*
 * Keeps the devices in the shared OnLineEquList under watch by polling them forever. For the 井天下
 * manufacturer it pings every device every five seconds and leaves the replies to
 * Ping_PingCompleted. For any other manufacturer it starts the alarm clock task and sends each
 * device one empty text message. After that, every ten minutes it sends the message again,
 * stamping m_dLastRevUpdateTime on each device whose send succeeds and then calling check().
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Windows;

using System.ServiceModel;
using ZenrarenCommonFunction.DataToJson;
using ZenrarenScsyndataLibrary;
using ZenrarenCommonFunction.OrderNumber;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Timers;
using ZenrarenCommonFunction.DateTimeHelper;
using ZenrarenCommonFunction.Windows;
using ZenrarenDatabaseEntityFunction;
using ZenrarenCommonFunction.CommonReadAndWrite;
namespace NordaLio.DataDownloadHelper
{
    public partial class BellDataDownloadManager
    {
        /// <summary>
        /// Being async void, its caller cannot await it or observe when it finishes, and the
        /// monitoring it starts never returns.
        /// </summary>
        private static async void RecivedNetworkEqus(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManufacturerEnum bellType)
        {
            await MonitorNetworkEqusAsync(bellType);
        }

        private static async Task MonitorNetworkEqusAsync(ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManufacturerEnum bellType)
        {
            if (bellType == ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManufacturerEnum.井天下)
            {
                // This loop never exits, so for 井天下 devices none of the code after it runs.
                while (true)
                {
                    // The lock is held only while the pings are started, since SendAsync returns
                    // without waiting for a reply.
                    lock (OnLineEquList)
                    {
                        foreach (ZenrarenSmartBellDeviceLibrary.Equ eqDevice in OnLineEquList)
                        {
                            Ping ping = new Ping();
                            ping.PingCompleted += Ping_PingCompleted;
                            // Each ping is released once its result has been handled.
                            ping.PingCompleted += (sender, e) => ((Ping)sender).Dispose();
                            // Each ping waits at most 1000 ms and carries the device as its user
                            // token, so the completion handler can tell which device it belongs
                            // to.
                            ping.SendAsync(eqDevice.m_strEquIP, 1000, eqDevice);
                        }
                    }
                    await Task.Delay(5000);
                }
            }
            // Reached only for manufacturers other than 井天下.
            StartAlarmClockTask();
            try
            {
                // A single initial pass with one device per second; any exception silently ends
                // the pass.
                foreach (ZenrarenSmartBellDeviceLibrary.Equ eqDevice in OnLineEquList)
                {
                    (ZenrarenSmartBellDeviceLibrary.JieXinDaDevice.JieXinDaBellManager.Instance as ZenrarenSmartBellDeviceLibrary.JieXinDaDevice.JieXinDaBellManager).SendTextMsg(eqDevice.m_strEquIP, eqDevice.m_nEquNo, (int)ZenrarenSmartBellDeviceLibrary.StaticVariables.PublicVariables.BellPort, "", false);
                    await Task.Delay(1000);
                }
            }
            catch
            {
            }
            // Each round takes about 2 s per device plus a 600000 ms (ten-minute) wait, so with
            // three devices a round lasts roughly 10 min 6 s.
            while (true)
            {
                try
                {
                    foreach (ZenrarenSmartBellDeviceLibrary.Equ eqDevice in OnLineEquList)
                    {
                        bool sent = false;
                        if (ZenrarenSmartBellDeviceLibrary.StaticVariables.PublicVariables.BellVsrsion == 1)
                        {
                            sent = (ZenrarenSmartBellDeviceLibrary.JieXinDaDevice.JieXinDaBellManager.Instance as ZenrarenSmartBellDeviceLibrary.JieXinDaDevice.JieXinDaBellManager).SendTextMsg(eqDevice.m_strEquIP, eqDevice.m_nEquNo, (int)ZenrarenSmartBellDeviceLibrary.StaticVariables.PublicVariables.BellPort, "", false);
                        }
                        else
                        {
                            sent = (ZenrarenSmartBellDeviceLibrary.JieXinDaDevice.JieXinDaBellManager.Instance as ZenrarenSmartBellDeviceLibrary.JieXinDaDevice.JieXinDaBellManager).SendTextMsg(eqDevice.m_strEquIP, eqDevice.m_nEquNo, (int)ZenrarenSmartBellDeviceLibrary.StaticVariables.PublicVariables.BellPort, "", false);
                        }
                        if (sent)
                        {
                            // A successful send counts as having heard from the device.
                            eqDevice.m_dLastRevUpdateTime = DateTime.Now;
                        }
                        await Task.Delay(2000);
                    }
                }
                catch
                {
                }
                // Runs after every round, even when the pass above stopped early on an exception.
                BellDataDownloadManager.check();
                await Task.Delay(600000);
            }
        }
       
    }
}
