// Stand-in for the maker's ZENRARENCommonFunction.Common: machine identity and figures read from the system,
// an INI reader/writer, time stamps, and the reversible encoding of stored config values (this project's own).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ZENRARENCommonFunction.Common
{
    public class APIService
    {
    }

    public class ApiService
    {
    }

    /// <summary>
    /// Encoding of stored config values: UTF-8 bytes XOR-ed with a fixed key, then Base64.
    /// Decode answers "false" for text it cannot decode.
    /// </summary>
    public static class CEncoder
    {
        private static readonly byte[] key = Encoding.ASCII.GetBytes("NordaLio.cfg");

        public static string Decode(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            try
            {
                return Encoding.UTF8.GetString(Xor(Convert.FromBase64String(text)));
            }
            catch (FormatException)
            {
                return "false";
            }
        }

        public static string Encode(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            return Convert.ToBase64String(Xor(Encoding.UTF8.GetBytes(text)));
        }

        private static byte[] Xor(byte[] data)
        {
            for (int i = 0; i < data.Length; i++)
            {
                data[i] ^= key[i % key.Length];
            }
            return data;
        }
    }

    /// <summary>This machine's identity, read from the system.</summary>
    public static class Computer
    {
        public static string ComputerName { get { return Environment.MachineName; } }
        public static string CpuID { get { return cpuId.Value; } }
        public static string HardDiskID { get { return diskId.Value; } }
        public static string IpAddress { get { return MachineIdentity.IpAddress(); } }
        public static string MacAddress { get { return macAddress.Value; } }

        private static readonly Lazy<string> cpuId = new Lazy<string>(MachineIdentity.CpuId);
        private static readonly Lazy<string> diskId = new Lazy<string>(MachineIdentity.DiskId);
        private static readonly Lazy<string> macAddress = new Lazy<string>(MachineIdentity.MacAddress);
    }

    internal static class MachineIdentity
    {
        /// <summary>The network card the identity is taken from: the first that is up and has a hardware address.</summary>
        private static NetworkInterface MainInterface()
        {
            List<NetworkInterface> cards = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback
                    && n.GetPhysicalAddress().GetAddressBytes().Length == 6
                    && n.GetPhysicalAddress().GetAddressBytes().Any(b => b != 0))
                .ToList();
            return cards.FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up) ?? cards.FirstOrDefault();
        }

        internal static string MacAddress()
        {
            NetworkInterface card = MainInterface();
            return card == null ? "" : FormatMac(card.GetPhysicalAddress());
        }

        internal static List<string> AllMacAddresses()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.GetPhysicalAddress().GetAddressBytes().Length == 6)
                .Select(n => FormatMac(n.GetPhysicalAddress()))
                .ToList();
        }

        private static string FormatMac(PhysicalAddress address)
        {
            return string.Join(":", address.GetAddressBytes().Select(b => b.ToString("X2")));
        }

        internal static string IpAddress()
        {
            NetworkInterface card = MainInterface();
            IEnumerable<NetworkInterface> cards = card == null ? NetworkInterface.GetAllNetworkInterfaces() : new[] { card };
            foreach (NetworkInterface n in cards)
            {
                foreach (UnicastIPAddressInformation address in n.GetIPProperties().UnicastAddresses)
                {
                    if (address.Address.AddressFamily == AddressFamily.InterNetwork && !System.Net.IPAddress.IsLoopback(address.Address))
                    {
                        return address.Address.ToString();
                    }
                }
            }
            return "127.0.0.1";
        }

        /// <summary>The processor signature (family, model, stepping as CPUID reports them), 8 hex digits.</summary>
        internal static string CpuId()
        {
            if (!File.Exists("/proc/cpuinfo"))
            {
                return Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") ?? "";
            }
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string line in File.ReadLines("/proc/cpuinfo"))
            {
                if (line.Trim().Length == 0)
                {
                    break;
                }
                int colon = line.IndexOf(':');
                if (colon > 0)
                {
                    fields[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                }
            }
            int family, model, stepping;
            if (!fields.ContainsKey("cpu family") || !int.TryParse(fields["cpu family"], out family)
                || !int.TryParse(fields.ContainsKey("model") ? fields["model"] : "", out model)
                || !int.TryParse(fields.ContainsKey("stepping") ? fields["stepping"] : "", out stepping))
            {
                return "";
            }
            int baseFamily = family < 15 ? family : 15;
            int signature = (stepping & 0xF) | ((model & 0xF) << 4) | (baseFamily << 8) | (((model >> 4) & 0xF) << 16) | ((family - baseFamily) << 20);
            return signature.ToString("X8");
        }

        /// <summary>The serial number of the first real disk the system shows; "" when it shows none.</summary>
        internal static string DiskId()
        {
            if (Directory.Exists("/sys/block"))
            {
                foreach (string disk in Directory.GetDirectories("/sys/block").OrderBy(d => d))
                {
                    string name = Path.GetFileName(disk);
                    if (name.StartsWith("loop") || name.StartsWith("ram") || name.StartsWith("zram"))
                    {
                        continue;
                    }
                    foreach (string file in new[] { Path.Combine(disk, "serial"), Path.Combine(disk, "device", "serial") })
                    {
                        if (File.Exists(file))
                        {
                            string serial = File.ReadAllText(file).Trim();
                            if (serial.Length > 0)
                            {
                                return serial;
                            }
                        }
                    }
                }
            }
            if (Directory.Exists("/dev/disk/by-id"))
            {
                string id = Directory.GetFileSystemEntries("/dev/disk/by-id").Select(Path.GetFileName)
                    .Where(n => !n.Contains("-part")).OrderBy(n => n).FirstOrDefault();
                if (id != null)
                {
                    return id;
                }
            }
            return "";
        }
    }

    public static class DirectoryManager
    {
        public static void Createdir(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }
    }

    public static class GetSystemInfo
    {
        public static string GetMacAddress() { return Computer.MacAddress; }
    }

    public class HardDiskInfo
    {
        public long HardDiskFreeSpace { get; set; }
        public string HardDiskName { get; set; }
        public long HardDiskTotalSpace { get; set; }
    }

    /// <summary>
    /// Reads and writes an INI file (UTF-8). Section and key names match without regard to case;
    /// a missing file, section or key reads as "".
    /// </summary>
    public class IniFileManager
    {
        private static readonly object sync = new object();
        private readonly string filePath;

        public IniFileManager(string filePath)
        {
            this.filePath = filePath;
        }

        public string iniReadValue(string section, string key)
        {
            lock (sync)
            {
                if (!File.Exists(filePath))
                {
                    return "";
                }
                List<string> lines = File.ReadAllLines(filePath, Encoding.UTF8).ToList();
                int index = FindKey(lines, section, key, out _);
                if (index < 0)
                {
                    return "";
                }
                string line = lines[index];
                return line.Substring(line.IndexOf('=') + 1).Trim();
            }
        }

        public string IniReadValue(string section, string key)
        {
            return iniReadValue(section, key);
        }

        /// <summary>Writes key=value into the section, adding the section and key where missing; a null value removes the key.</summary>
        public void iniWriteValue(string section, string key, string value)
        {
            lock (sync)
            {
                List<string> lines = File.Exists(filePath) ? File.ReadAllLines(filePath, Encoding.UTF8).ToList() : new List<string>();
                int sectionEnd;
                int index = FindKey(lines, section, key, out sectionEnd);
                if (index >= 0)
                {
                    if (value == null)
                    {
                        lines.RemoveAt(index);
                    }
                    else
                    {
                        lines[index] = key + "=" + value;
                    }
                }
                else if (value != null)
                {
                    if (sectionEnd < 0)
                    {
                        lines.Add("[" + section + "]");
                        sectionEnd = lines.Count;
                    }
                    lines.Insert(sectionEnd, key + "=" + value);
                }
                string folder = Path.GetDirectoryName(Path.GetFullPath(filePath));
                Directory.CreateDirectory(folder);
                File.WriteAllLines(filePath, lines, new UTF8Encoding(false));
            }
        }

        /// <summary>
        /// Index of the key's line in the section, or -1. <paramref name="sectionEnd"/> is where a new key of
        /// the section goes (after its last entry), or -1 when the section is missing.
        /// </summary>
        private static int FindKey(List<string> lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section ?? "", StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                    {
                        sectionEnd = i + 1;
                    }
                    continue;
                }
                if (!inSection || line.Length == 0 || line.StartsWith(";"))
                {
                    continue;
                }
                sectionEnd = i + 1;
                int equals = line.IndexOf('=');
                if (equals > 0 && string.Equals(line.Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }

    public static class LogHelper
    {
        public static void HandlerException(Exception ex)
        {
            ZENRARENCommonFunction.Log.LogWriter.Write("ERROR", "HandlerException", ex == null ? "" : ex.Message, ex);
        }
    }

    /// <summary>This machine's processor load, memory and disks, read from the system.</summary>
    public class SystemDeviceInfo
    {
        public SystemDeviceInfo() { }

        /// <summary>Processor load in percent over a short sample.</summary>
        public float CpuLoad
        {
            get
            {
                long[] first = ReadCpuTimes();
                if (first == null)
                {
                    return 0;
                }
                Thread.Sleep(200);
                long[] second = ReadCpuTimes();
                long total = second[0] - first[0];
                long idle = second[1] - first[1];
                return total <= 0 ? 0 : (float)(100.0 * (total - idle) / total);
            }
        }

        /// <summary>Available memory in bytes.</summary>
        public long MemoryAvailable { get { return ReadMemInfo("MemAvailable"); } }

        /// <summary>Installed memory in bytes.</summary>
        public long PhysicalMemory { get { return ReadMemInfo("MemTotal"); } }

        public List<ZENRARENCommonFunction.Common.HardDiskInfo> GetLogicalDrives()
        {
            List<HardDiskInfo> disks = new List<HardDiskInfo>();
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.DriveType != DriveType.Fixed || !drive.IsReady)
                {
                    continue;
                }
                disks.Add(new HardDiskInfo
                {
                    HardDiskName = drive.Name,
                    HardDiskTotalSpace = drive.TotalSize,
                    HardDiskFreeSpace = drive.TotalFreeSpace
                });
            }
            return disks;
        }

        /// <summary>Total and idle processor time from /proc/stat, or null where there is none.</summary>
        private static long[] ReadCpuTimes()
        {
            if (!File.Exists("/proc/stat"))
            {
                return null;
            }
            string line = File.ReadLines("/proc/stat").FirstOrDefault(l => l.StartsWith("cpu "));
            if (line == null)
            {
                return null;
            }
            long[] values = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(1)
                .Select(v => long.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            long idle = values[3] + (values.Length > 4 ? values[4] : 0);
            return new[] { values.Sum(), idle };
        }

        private static long ReadMemInfo(string name)
        {
            if (!File.Exists("/proc/meminfo"))
            {
                return 0;
            }
            foreach (string line in File.ReadLines("/proc/meminfo"))
            {
                if (line.StartsWith(name + ":"))
                {
                    string number = line.Substring(name.Length + 1).Trim().Split(' ')[0];
                    return long.Parse(number, CultureInfo.InvariantCulture) * 1024;
                }
            }
            return 0;
        }
    }

    public static class TimeStampHelper
    {
        private static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>Time stamp of <paramref name="time"/> since 1970-01-01 UTC, in milliseconds or seconds.</summary>
        public static object CurrentTimeStamp(DateTime time, bool milliseconds)
        {
            TimeSpan span = time.ToUniversalTime() - epoch;
            return milliseconds ? (long)span.TotalMilliseconds : (long)span.TotalSeconds;
        }

        /// <summary>Local time of a millisecond time stamp since 1970-01-01 UTC.</summary>
        public static DateTime GetDateTimeFrom1970Ticks(long milliseconds)
        {
            return epoch.AddMilliseconds(milliseconds).ToLocalTime();
        }
    }
}
