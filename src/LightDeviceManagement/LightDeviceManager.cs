/*
 * Switches a light device on or off through the gateway library's LightControlDeviceManager,
 * writing a timestamped console line before and after the call.
 */
using System;
using ZenrarenSmartAccessGateLib;

namespace NordaLio.LightDeviceManagement
{
    public class LightDeviceManager
    {
        static public void OperateLightDevice(string deviceNo, string switchNo, bool isOpenLight)
        {
            DateTime now = DateTime.Now;
            Console.WriteLine(now.ToString("yyyy-MM-dd HH:mm:ss") + "静音灯调用开始\r\n");
            // InitParameter runs on every call, before the switch request is sent.
            LightControlDeviceManager.InitParameter();

            //打开或关闭指定的静音灯设备
            LightControlDeviceManager.IsOpenLightControlDevice(deviceNo, switchNo, isOpenLight);

            now = DateTime.Now;
            Console.WriteLine(now.ToString("yyyy-MM-dd HH:mm:ss") + "静音灯调用结束\r\n");
        }
    }
}
