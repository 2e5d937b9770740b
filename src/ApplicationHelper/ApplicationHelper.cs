/*
 * Restarts the host application after it has run for a fixed time. CheckMonitorServerHost loops
 * once a minute. On each pass it reads the shop number and stops for good unless the number has
 * matched "555" at least once. Once uptime, measured from m_tRunServerTime, passes 180 minutes,
 * RestartMonitorProcess launches the host executable and ends the current process.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.ServiceModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using ZenrarenDatabaseEntityFunction;
using ZenrarenDatabaseEntityFunction.BLL.SystemManagement;
using NordaLio.DataContract;

namespace NordaLio.ApplicationHelper
{
    public class ApplicationHelper
    {
        /// <summary>
        /// 应用程序启动时间
        /// </summary>
        public static DateTime m_tRunServerTime = DateTime.Now;
        /// <summary>
        /// Set on the first call so later calls return at once while the monitoring loop runs; it is
        /// reset when the loop leaves, so a later call can start it again.
        /// </summary>
        private static bool m_bMonitorRunning = false;

        /// <summary>
        /// 监护本地服务
        /// </summary>
        public static async void CheckMonitorServerHost(string hostApp)
        {
            // A second call made while the loop runs returns at once, so only one loop is active.
            if (m_bMonitorRunning)
            {
                return;
            }

            m_bMonitorRunning = true;
            //记录程序启动时间
            ZENRARENCommonFunction.Log.LogHelper.WriteDebugLog(typeof(ApplicationHelper), @"服务启动时间：" + ApplicationHelper.m_tRunServerTime.ToString("yyyy/MM/dd HH:mm:ss"));
            // Once true, this flag is never cleared inside the loop, so a later failed shop lookup
            // does not stop monitoring.
            bool isMonitorShop = false;
            // For example, with a start at 08:00, the first pass after 11:00 triggers a restart.
            // At exactly 180 minutes nothing happens, because the test is strictly greater.
            double maxRunMinutes = 180;
            while (true)
            {
                try
                {
                    TimeSpan ts_for_cal_time;
                    System.DateTime now = DateTime.Now;

                    string shopId = "";
                    // Any error reading the shop record is ignored and leaves shopId empty.
                    try
                    {
                        sys_shop_reg_info shopInfo = SoftShopManagement.Instance.GetShopInfoModel();
                        if (shopInfo != null)
                        {
                            shopId = shopInfo.v_shop_no;
                        }

                    }
                    catch
                    {

                    }

                    if (shopId == "555")
                    {
                        isMonitorShop = true;
                    }

                    // Until a match has been seen, an empty or different shop number ends the loop
                    // on that pass.
                    if (!isMonitorShop)
                    {
                        m_bMonitorRunning = false;
                        break;
                    }

                    //服务运行时长
                    ts_for_cal_time = now - ApplicationHelper.m_tRunServerTime;
                    if (ts_for_cal_time.TotalMinutes > maxRunMinutes)
                    {
                        //记录程序重新启动时间
                        ZENRARENCommonFunction.Log.LogHelper.WriteDebugLog(typeof(ApplicationHelper), @"服务重新启动时间：" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                        // If the file exists, the process exits here. Otherwise the call is
                        // repeated on every later pass.
                        RestartMonitorProcess(hostApp);
                    }

                    // The first pass, up to this await, runs on the caller's thread, including a
                    // possible restart.
                    await Task.Delay(60 * 1000);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 初始化本地服务定时任务
        /// </summary>
        public static void InitLocalServiceTask()
        {
        }

        /// <summary>
        /// 启动文件监护程序
        /// </summary>
        /// <param name="hostApp"></param>
        private static void RestartMonitorProcess(object hostApp)
        {
            try
            {
                // The argument must be a string path; any other type throws inside the try and is
                // logged.
                string filePath = (string)hostApp;
                ZENRARENCommonFunction.Log.LogHelper.WriteDebugLog(typeof(ApplicationHelper), @"第一次关闭监护服务" + filePath);
                //如果文件存在，则启动
                if (File.Exists(filePath))
                {
                    // Order: wait 2 s, launch the new instance, wait 0.5 s, then exit. These
                    // sleeps block the current thread.
                    System.Threading.Thread.Sleep(2000);
                    //启动文件程序
                    Process.Start(filePath);
                    ZENRARENCommonFunction.Log.LogHelper.WriteDebugLog(typeof(ApplicationHelper), @"第二次关闭监护服务");
                    System.Threading.Thread.Sleep(500);
                    // Exit code 0 ends this process after the new one has started, so the caller's
                    // loop never resumes.
                    Environment.Exit(0);
                }
            }
            catch (Exception ex)
            {
                // A failed cast or launch is logged as a warning with only its message. The
                // process keeps running and the loop tries again a minute later.
                ZENRARENCommonFunction.Log.LogHelper.WriteWarningLog(typeof(ApplicationHelper), @"启动监护程序出错：" + ex.Message, null);
            }
        }
    }
}
