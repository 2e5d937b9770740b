using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Modules.FaceDeviceManager
{
    public static class FaceDeviceManagerment
    {
        public static bool SendImageDataToDevice(TZXMCBussinessLibrary.Modules.FaceDeviceManager.FaceDeviceModel p0, string p1, bool p2) { throw new NotImplementedException("FaceDeviceManagerment.SendImageDataToDevice"); }
    }

    public class FaceDeviceModel
    {
        public FaceDeviceModel() { }
        public string DeviceIP { get; set; }
        public string DevicePwd { get; set; }
        public string DeviceUserName { get; set; }
    }
}
