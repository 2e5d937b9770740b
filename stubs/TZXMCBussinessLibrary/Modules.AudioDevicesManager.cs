using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Modules.AudioDevicesManager
{
    public static class AudioDevicesManagement
    {
        public static Dictionary<string, bool> GetAllDeviceState(string p0, List<string> p1) { throw new NotImplementedException("AudioDevicesManagement.GetAllDeviceState"); }
        public static bool GetDeviceState(string p0, string p1, string p2) { throw new NotImplementedException("AudioDevicesManagement.GetDeviceState"); }
        public static void InitAudioDeviceService() { throw new NotImplementedException("AudioDevicesManagement.InitAudioDeviceService"); }
        public static void SendAudioDataDevices(string p0, string p1) { throw new NotImplementedException("AudioDevicesManagement.SendAudioDataDevices"); }
    }
}
