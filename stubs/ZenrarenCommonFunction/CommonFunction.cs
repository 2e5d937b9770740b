// Stand-in for the maker's ZenrarenCommonFunction: compares an equipment code with this machine's identity.
using System;
using System.Linq;
using ZENRARENCommonFunction.Common;

namespace ZenrarenCommonFunction.CommonFunction
{
    public static class DeviceUniqueCodeHelper
    {
        /// <summary>
        /// True when the code "cpu|disk|mac" names this machine: the processor id and disk id equal this
        /// machine's, and the MAC address is one of its network cards'.
        /// </summary>
        public static bool IsLocalEquipmentCode(string equipmentCode)
        {
            string[] parts = (equipmentCode ?? "").Split('|');
            if (parts.Length != 3)
            {
                return false;
            }
            string mac = NormaliseMac(parts[2]);
            return string.Equals(parts[0].Trim(), Computer.CpuID, StringComparison.OrdinalIgnoreCase)
                && string.Equals(parts[1].Trim(), Computer.HardDiskID, StringComparison.OrdinalIgnoreCase)
                && mac.Length > 0
                && MachineIdentity.AllMacAddresses().Select(NormaliseMac).Contains(mac);
        }

        private static string NormaliseMac(string mac)
        {
            return new string(mac.Where(Uri.IsHexDigit).ToArray()).ToUpperInvariant();
        }
    }
}
