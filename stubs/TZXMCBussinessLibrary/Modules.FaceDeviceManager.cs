// Stand-in for the host program's face-terminal module: keeps each image sent; no face terminal is attached,
// so none is delivered.
using System;
using System.Collections.Generic;

namespace TZXMCBussinessLibrary.Modules.FaceDeviceManager
{
    public static class FaceDeviceManagerment
    {
        /// <summary>An image sent to a face terminal.</summary>
        public class ImageSend
        {
            public string DeviceIP { get; set; }
            public string ImagePath { get; set; }
            public bool SynchDeviceDb { get; set; }
        }

        /// <summary>Every image send asked for, oldest first.</summary>
        public static List<ImageSend> ImageSends { get; } = new List<ImageSend>();

        public static bool SendImageDataToDevice(TZXMCBussinessLibrary.Modules.FaceDeviceManager.FaceDeviceModel device, string imagePath, bool synchDeviceDb)
        {
            lock (ImageSends)
            {
                ImageSends.Add(new ImageSend { DeviceIP = device.DeviceIP, ImagePath = imagePath, SynchDeviceDb = synchDeviceDb });
            }
            return false;
        }
    }

    public class FaceDeviceModel
    {
        public FaceDeviceModel() { }
        public string DeviceIP { get; set; }
        public string DevicePwd { get; set; }
        public string DeviceUserName { get; set; }
    }
}
