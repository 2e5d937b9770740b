/*
 * Loops forever, calling KeepServerHeart roughly every ten minutes while a shop session id is set
 * and a client is connected.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using NordaLio.ClientManagment;
using NordaLio.StaticVariables;

namespace NordaLio.ShopManagement
{
    public partial class ShopManager
    {
        /// <summary>
        /// 保持服务器心跳
        /// </summary>
        public static async void KeepServerHeartAsync()
        {
            await StartKeepAliveTask();
        }

        //心跳线程是否已启动
        public static bool keepAliveStarted = false;

        /// <summary>
        /// 保持服务器心跳线程
        /// </summary>
        public static async Task StartKeepAliveTask()
        {
            // Later calls return at once, so only one loop runs.
            if (keepAliveStarted)
            {
                return;
            }
            keepAliveStarted = true;
            while (true)
            {
                // With this wait and the one below, each pass takes 600000 ms, ten minutes.
                await Task.Delay(300000);
               if(string.IsNullOrEmpty(PublicVariables.ShopSessionId))
                {
                    await Task.Delay(300000);
                    continue;
                }

                // No connected clients means no heartbeat this pass.
                if (ClientConnectionService.Clients.Count() > 0)
                {
                    KeepServerHeart();
                }
                await Task.Delay(300000);
            }
        }
    }
}
