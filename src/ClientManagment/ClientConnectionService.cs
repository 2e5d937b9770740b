/*
 * Keeps a shared registry of connected client stations, keyed by ClientGUID. Clients register or
 * unregister through operateClientConn and refresh their timestamp through KeepAliveClient, which
 * also starts the background sweep. About every 25 seconds the sweep unlocks members for clients
 * silent over 70 seconds. It deletes bills for and removes clients silent over 106 seconds, then
 * passes the collected MACs to the member lock check after releasing the lock. keepLocalSiteAlive
 * refreshes the entry matching this machine's MAC so the sweep does not drop it, and
 * GetOnLineClients returns a snapshot.
 */
#pragma warning disable CS1591,CS8625
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Channels;
using System.ServiceModel;
using ZENRARENCommonFunction.Log;
using NordaLio.DataContract;
using System.Threading;
using static ZENRARENCommonFunction.Common.APIService;
using NordaLio.SiteManagment;
using System.Threading.Tasks;
using ZENRARENCommonFunction.Common;
using LogHelper = ZENRARENCommonFunction.Log.LogHelper;

namespace NordaLio.ClientManagment;
public class ClientConnectionService
{
    /// <summary>
    /// Every read and write of this list inside this class happens under lock(Clients), which
    /// serializes the sweep with registration and keep-alive.
    /// </summary>
    public static List<ClientConnection> Clients = new List<ClientConnection>();
    /// <summary>
    /// KeepAliveClient reads this to decide whether to create the heartbeat thread.
    /// </summary>
    public static bool hasStartClientHeartThread = false;
    /// <summary>
    /// Created with IsBackground set, so it does not keep the process alive.
    /// </summary>
    private static Thread? clientHeartThread = null;
    private static bool isClientHeartThreadRun = false;
    private static bool isLocalSiteAliveRun = false;

    /// <summary>
    /// 检查持续连接
    /// </summary>
    private static async void clientConnHeartThread()
    {
        // The method is async void, so the thread ends at the first await and the sweep loop
        // continues on thread-pool continuations.
        await checkClientConnTask();
    }

    /// <summary>
    /// The flag makes a second call return at once, so only one check loop runs, and nothing ever
    /// clears it.
    /// </summary>
    private static async Task checkClientConnTask()
    {
        // The flag is checked and set under one lock, so two concurrent starts cannot both enter
        // the loop.
        lock (Clients)
        {
            if (isClientHeartThreadRun)
            {
                return;
            }
            isClientHeartThreadRun = true;
        }
        
        while (isClientHeartThreadRun)
        {
            GC.Collect();
            // The wait comes before the work, so the first sweep runs 25 seconds after start.
            await Task.Delay(1000 * 25);

            //检查持续连接
            try
            {
                // GUIDs are collected first because Clients cannot be modified while it is being
                // enumerated.
                List<String> removeClientConnList = new List<string>();
                // MACs are gathered here so that the lock check can run after the Clients lock is
                // released.
                List<String> checkLockMemberList = new List<string>();

                lock (Clients)
                {
                    //先获取链接不正常的客户端（超过70秒认为超时）
                    foreach (var clientConn in Clients)
                    {
                        String devGuid = clientConn.Fw_station.ClientGUID;
                        DateTime aliveDateTime = clientConn.NowdateTime;

                        //判定超时
                        if (aliveDateTime.AddSeconds(70) < DateTime.Now)
                        {
                            // Example: with the last keep-alive at 10:00:00, a pass at 10:01:15
                            // sees 75 seconds and unlocks the member but keeps the connection. The
                            // unlock repeats on each later pass while the client stays silent.
                            SiteMemberManager.UnLockMember(clientConn.Fw_station.ClientMAC);
                        }

                        //将需要删除的项加入队列
                        aliveDateTime = clientConn.NowdateTime;
                        // Because passes are about 25 seconds apart, a silent client is removed
                        // roughly 106 to 131 seconds after its last keep-alive.
                        if (aliveDateTime.AddSeconds(106) < DateTime.Now)
                        {
                            removeClientConnList.Add(devGuid);
                        }

                        // MACs are included even for connections removed in this same pass.
                        if (!string.IsNullOrEmpty(clientConn.Fw_station.ClientMAC))
                        {
                            checkLockMemberList.Add(clientConn.Fw_station.ClientMAC);
                        }
                    }

                    //销账超时的项未完成账单并移除
                    foreach (var removeGuid in removeClientConnList)
                    {
                        ClientConnection? removeClientConn = Clients.FirstOrDefault((e) =>
                        {
                            return e.Fw_station.ClientGUID == removeGuid;
                        });
                        if (removeClientConn == null || removeClientConn.Fw_station == null)
                        {
                            continue;
                        }
                        // Here bills are deleted for every client type, unlike operateClientConn,
                        // which deletes them only for ClientType 2.
                        SiteManager.DeleteBills(removeClientConn.Fw_station.ClientMAC);
                        Clients.Remove(removeClientConn);
                        LogHelper.WriteInfoLog(typeof(ApiService), "客户端：" + removeGuid + "连接超时，已移除");
                    }
                }

                //对当地店铺会员进行锁定检查
                SiteMemberManager.CheckLockMemberTask(checkLockMemberList);
            }
            catch (Exception ex)
            {
                GC.Collect();
                // A failed pass is logged and the loop goes on; both lists are rebuilt on the next
                // pass.
                LogHelper.WriteWarningLog(typeof(ApiService), "持续连接进线程出错：" + ex.Message, null);
            }
        }
    }

    /// <summary>
    /// 操作客户端链接
    /// </summary>
    /// <param name="isRemove"></param>
    /// <param name="connection"></param>
    public static void operateClientConn(Boolean isRemove, ClientConnection? connection)
    {
        try
        {
            if (connection == null)
            {
                return;
            }
            // This is read outside the lock; a null Fw_station throws here and ends up in the
            // warning log below.
            string? devGuid = connection.Fw_station.ClientGUID;

            lock (Clients)
            {
                if (!isRemove)
                {
                    //添加或者更新链接端口
                    ClientConnection clientInfo = new ClientConnection(DateTime.Now, connection.Fw_station);
                    // A repeat registration with a known GUID discards clientInfo and leaves the
                    // existing entry and its timestamp unchanged, but it is still logged below.
                    if (Clients.FirstOrDefault((e) => {
                        return e.Fw_station.ClientGUID == devGuid;
                    }) == null)
                    {
                        if (clientInfo.Fw_station != null)
                        {
                            // A fresh ClientType 2 registration first clears leftover bills for
                            // its MAC.
                            if (connection.Fw_station.ClientType == 2)
                            {
                                SiteManager.DeleteBills(clientInfo.Fw_station.ClientMAC);
                            }
                        }
                        Clients.Add(clientInfo);
                    }

                    // Logging failures are swallowed so a completed registration is not reported
                    // as an error.
                    try
                    {
                        LogHelper.WriteInfoLog(typeof(ApiService),"客户端：" + clientInfo.Fw_station.ClientMAC + "的IP：" + clientInfo.Fw_station.IpAddress + "建立连接。");
                    }
                    catch{}
                }
                else
                {
                    //删除已经过期的链接端口
                    ClientConnection? remove_clientConn = Clients.FirstOrDefault((e) => {
                        return e.Fw_station.ClientGUID == devGuid;
                    });
                    // Removing an unknown GUID does nothing and logs nothing.
                    if (remove_clientConn != null){
                        if (remove_clientConn.Fw_station.ClientType == 2){
                            SiteManager.DeleteBills(remove_clientConn.Fw_station.ClientMAC);
                        }
                        Clients.Remove(remove_clientConn);
                        LogHelper.WriteInfoLog(typeof(ApiService),"客户端：" + devGuid + "断开连接。");
                    }
                }
            }
        }
        catch (Exception ex)
        {
            LogHelper.WriteWarningLog(typeof(ApiService),"操作客户端链接出错：" + ex.Message, null);
        }
    }

    /// <summary>
    /// Returns 1 when the GUID is registered and its timestamp was refreshed, or 0 for an unknown
    /// or already-swept client.
    /// </summary>
    public static int KeepAliveClient(String clientGuid)
    {
        int result = 0;
        if (!hasStartClientHeartThread)
        {
            // Extra threads started here exit at once because of the run flag in
            // checkClientConnTask.
            clientHeartThread = new Thread(clientConnHeartThread);
            clientHeartThread.IsBackground = true;
            clientHeartThread.Start();
        }

        lock (Clients)
        {
            ClientConnection? cInfo = Clients.FirstOrDefault((e) => {
                return e.Fw_station.ClientGUID == clientGuid;
            });
            if (cInfo != null)
            {
                cInfo.NowdateTime = DateTime.Now;
                result = 1;
            }
        }
        return result;
    }

    public static List<ClientStation> GetOnLineClients()
    {
        List<ClientConnection> clientConnections;
        lock (Clients)
        {
            // The list is copied under the lock, so building the result and logging happen without
            // holding it.
            clientConnections = Clients.ToList();
        }
        List<ClientStation> clients = new List<ClientStation>();
        foreach (var clientConnection in clientConnections)
        {
            if (clientConnection.Fw_station != null)
            {
                clients.Add(clientConnection.Fw_station);
            }
            LogHelper.WriteInfoLog(typeof(ApiService),"&LocalServer Msg:  Client " + clientConnection.Fw_station.ClientMAC + ":" + clientConnection.Fw_station.IpAddress + "  is online");
        }

        return clients;
    }

    /// <summary>
    /// 保持本地服务器会员线程
    /// </summary>
    public async static void keepLocalSiteAlive()
    {
        if (isLocalSiteAliveRun)
        {
            return;
        }
        isLocalSiteAliveRun = true;

        // The local MAC is read once; later changes to it are not picked up.
        String localMac = Computer.MacAddress;
        while(true)
        {
            // Refreshing every 25 seconds keeps the local entry below the 70-second threshold.
            // When no entry has this MAC, the loop just keeps waiting.
            await Task.Delay(1000 * 25);
            lock (Clients)
            {
                ClientConnection? cInfo = Clients.FirstOrDefault((c)=> {
                    return c.Fw_station.ClientMAC == localMac;
                });
                if (cInfo != null)
                {
                    cInfo.NowdateTime = DateTime.Now;
                }
            }
        }
    }



}
#pragma warning restore CS1591,CS8625
