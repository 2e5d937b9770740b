// Stand-in for the host program's vending-machine module: keeps each deduction request it is given.
using System;
using System.Collections.Generic;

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
        /// <summary>Every deduction request given, oldest first.</summary>
        public static List<DeductionParam> Deductions { get; } = new List<DeductionParam>();

        /// <summary>Keeps the request; the answer is the error message, "" when there is none.</summary>
        public static string OperateVendingGoods(TZXMCBussinessLibrary.Modules.VendingMachineDeviceManager.DeductionParam deductionParam)
        {
            lock (Deductions)
            {
                Deductions.Add(deductionParam);
            }
            return "";
        }
    }

    public enum VendingMachineType
    {
        PN13
    }
}
