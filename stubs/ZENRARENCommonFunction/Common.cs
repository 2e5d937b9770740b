using System;
using System.Collections.Generic;
using System.Data;

namespace ZENRARENCommonFunction.Common
{
    public class APIService
    {
    }

    public class ApiService
    {
    }

    public static class CEncoder
    {
        public static string Decode(string p0) { throw new NotImplementedException("CEncoder.Decode"); }
        public static string Encode(string p0) { throw new NotImplementedException("CEncoder.Encode"); }
    }

    public static class Computer
    {
        public static string ComputerName { get; set; }
        public static string CpuID { get; set; }
        public static string HardDiskID { get; set; }
        public static string IpAddress { get; set; }
        public static string MacAddress { get; set; }
    }

    public static class DirectoryManager
    {
        public static void Createdir(string p0) { throw new NotImplementedException("DirectoryManager.Createdir"); }
    }

    public static class GetSystemInfo
    {
        public static string GetMacAddress() { throw new NotImplementedException("GetSystemInfo.GetMacAddress"); }
    }

    public class HardDiskInfo
    {
        public long HardDiskFreeSpace { get; set; }
        public string HardDiskName { get; set; }
        public long HardDiskTotalSpace { get; set; }
    }

    public class IniFileManager
    {
        public IniFileManager(string p0) { }
        public string iniReadValue(string p0, string p1) { throw new NotImplementedException("IniFileManager.iniReadValue"); }
        public string IniReadValue(string p0, string p1) { throw new NotImplementedException("IniFileManager.IniReadValue"); }
        public void iniWriteValue(string p0, string p1, string p2) { throw new NotImplementedException("IniFileManager.iniWriteValue"); }
    }

    public static class LogHelper
    {
        public static void HandlerException(Exception p0) { throw new NotImplementedException("LogHelper.HandlerException"); }
    }

    public class SystemDeviceInfo
    {
        public SystemDeviceInfo() { }
        public float CpuLoad { get; set; }
        public long MemoryAvailable { get; set; }
        public long PhysicalMemory { get; set; }
        public List<ZENRARENCommonFunction.Common.HardDiskInfo> GetLogicalDrives() { throw new NotImplementedException("SystemDeviceInfo.GetLogicalDrives"); }
    }

    public static class TimeStampHelper
    {
        public static object CurrentTimeStamp(DateTime p0, bool p1) { throw new NotImplementedException("TimeStampHelper.CurrentTimeStamp"); }
        public static DateTime GetDateTimeFrom1970Ticks(long p0) { throw new NotImplementedException("TimeStampHelper.GetDateTimeFrom1970Ticks"); }
    }
}
