using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Modules.VendingMachineDeviceManager
{
    public class DeductionParam
    {
    }

    public class FaceSocketModel
    {
        public FaceSocketModel() { }
        public string code { get; set; }
        public object face_imgdata { get; set; }
        public string matched { get; set; }
        public string per_id { get; set; }
    }

    public static class VendingMachineBussiness
    {
        public static string OperateVendingGoods(TZXMCBussinessLibrary.Modules.VendingMachineDeviceManager.DeductionParam p0) { throw new NotImplementedException("VendingMachineBussiness.OperateVendingGoods"); }
    }

    public enum VendingMachineType
    {
        PN13
    }
}
