// Stand-in for the maker's older bell library settings (plain static values).
using System;
using System.Collections.Generic;
using System.Data;

namespace TzxSmartBellDeviceLibrary.StaticVariables
{
    public static class PublicVariables
    {
        public static bool BellNotAlarm { get; set; }
        public static int BellVsrsion { get; set; }
        public static bool IsDownloadIngData { get; set; }
        public static TzxSmartBellDeviceLibrary.TZXBellDeviceManufacturerEnum TZXBellDeviceManufacturer { get; set; }
    }
}
