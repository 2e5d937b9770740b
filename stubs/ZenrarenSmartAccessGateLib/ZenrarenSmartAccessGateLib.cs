// Stand-in for the maker's light-control device library: keeps each switch command it is given.
using System;
using System.Collections.Generic;

namespace ZenrarenSmartAccessGateLib
{
    public static class LightControlDeviceManager
    {
        /// <summary>A switch command: turn the light on a device's switch on or off.</summary>
        public class SwitchCommand
        {
            public string DeviceNo { get; set; }
            public string SwitchNo { get; set; }
            public bool IsOpen { get; set; }
            public DateTime Time { get; set; }
        }

        /// <summary>Every switch command given, oldest first.</summary>
        public static List<SwitchCommand> SwitchCommands { get; } = new List<SwitchCommand>();

        /// <summary>How many times the parameters were initialised.</summary>
        public static int InitCount { get; private set; }

        public static void InitParameter()
        {
            InitCount++;
        }

        public static void IsOpenLightControlDevice(string deviceNo, string switchNo, bool isOpen)
        {
            lock (SwitchCommands)
            {
                SwitchCommands.Add(new SwitchCommand { DeviceNo = deviceNo, SwitchNo = switchNo, IsOpen = isOpen, Time = DateTime.Now });
            }
        }
    }
}
