// Stand-in for the maker's JieXinDa bell manager: the table of devices known online, by address.
using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenSmartBellDeviceLibrary.JieXinDaDevice
{
    public class JieXinDaBellManager
    {
        public static ZenrarenSmartBellDeviceLibrary.JieXinDaDevice.JieXinDaBellManager_JieXinDaBellManage_Result JieXinDaBellManage { get; set; } = new JieXinDaBellManager_JieXinDaBellManage_Result();
    }

    public class JieXinDaBellManager_JieXinDaBellManage_Result
    {
        /// <summary>Devices known online: address and the time they were last seen.</summary>
        public Dictionary<string, DateTime> OnlineDevicesDic { get; set; } = new Dictionary<string, DateTime>();

        /// <summary>
        /// Makes the device at this address known (seen now). Returns the number of devices known.
        /// </summary>
        public int AddDeviceFromOnline(string address)
        {
            lock (OnlineDevicesDic)
            {
                OnlineDevicesDic[address] = DateTime.Now;
                return OnlineDevicesDic.Count;
            }
        }
    }
}
