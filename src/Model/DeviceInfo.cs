/*
 * Holds a device's mac, ypCode and cpuCode as plain strings.
 */
using System;

namespace NordaLio.Model {
    public class DeviceInfo {
        
        public String mac { get; set; }
        public String ypCode { get; set; }
        public String cpuCode { get; set; }
    }
}
