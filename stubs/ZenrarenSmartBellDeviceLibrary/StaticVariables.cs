// Stand-in for the maker's bell library settings (plain static values).
using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenSmartBellDeviceLibrary.StaticVariables
{
    public static class PublicVariables
    {
        public static bool BellHasLightStrip { get; set; }
        public static string BellLightStripClearColor { get; set; }
        public static string BellLightStripOffColor { get; set; }
        public static string BellLightStripOnColor { get; set; }
        public static string BellRoomController { get; set; }
        public static int BellVsrsion { get; set; }
        public static bool DownloadDataDBMode { get; set; }
        public static bool HasDownloadCompleted { get; set; }
        public static bool HasGuestHandCard { get; set; }
        public static bool IsDownloadIngData { get; set; }
        public static bool SelectBellType { get; set; }
        public static bool SelectServerItem { get; set; }
        public static ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManufacturerEnum ZENRARENBellDeviceManufacturer { get; set; }
    }
}
