// Stand-in for the host program's audio-device module: keeps the data sent and answers online only for a
// device made known to it (MakeDeviceKnown).
using System;
using System.Collections.Generic;
using System.Linq;

namespace TZXMCBussinessLibrary.Modules.AudioDevicesManager
{
    public static class AudioDevicesManagement
    {
        /// <summary>A command text sent under a key.</summary>
        public class AudioData
        {
            public string Key { get; set; }
            public string Data { get; set; }
            public DateTime Time { get; set; }
        }

        private static readonly HashSet<string> knownDevices = new HashSet<string>();

        /// <summary>Every command text sent, oldest first.</summary>
        public static List<AudioData> SentData { get; } = new List<AudioData>();

        /// <summary>True once InitAudioDeviceService has run.</summary>
        public static bool ServiceStarted { get; private set; }

        /// <summary>Makes a device known by name: from then on it answers online.</summary>
        public static void MakeDeviceKnown(string deviceName)
        {
            lock (knownDevices)
            {
                knownDevices.Add(deviceName);
            }
        }

        /// <summary>Online state per device name, for query texts "GET" + name + ";" ...</summary>
        public static Dictionary<string, bool> GetAllDeviceState(string key, List<string> queries)
        {
            Dictionary<string, bool> states = new Dictionary<string, bool>();
            foreach (string query in queries)
            {
                string name = DeviceName(query);
                states[name] = IsKnown(name);
            }
            return states;
        }

        public static bool GetDeviceState(string key, string deviceName, string query)
        {
            return IsKnown(deviceName);
        }

        public static void InitAudioDeviceService()
        {
            ServiceStarted = true;
        }

        public static void SendAudioDataDevices(string key, string data)
        {
            lock (SentData)
            {
                SentData.Add(new AudioData { Key = key, Data = data, Time = DateTime.Now });
            }
        }

        private static bool IsKnown(string deviceName)
        {
            lock (knownDevices)
            {
                return deviceName != null && knownDevices.Contains(deviceName);
            }
        }

        private static string DeviceName(string query)
        {
            string text = query.StartsWith("GET") ? query.Substring(3) : query;
            int end = text.IndexOf(';');
            return end < 0 ? text : text.Substring(0, end);
        }
    }
}
