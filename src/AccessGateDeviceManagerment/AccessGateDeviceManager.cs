/*
 * Passes access-gate requests from callers to AccessGateOperation and adapts its results.
 * Initialization first reads the gate list from CloudServerHelper and starts the bell device only
 * when that list has rows. The open, manual-operate and QR methods clear errorMsg and pass it by
 * ref, so the operation can fill it in. GetAccessGateData turns ControlDevice records into
 * TurnstileModel objects. No state is kept between calls.
 */
using System;
using System.Collections.Generic;

using System.ServiceModel;
using System.Data;
using NordaLio.DataContract;
using TZXMCBussinessLibrary.Modules.AccessGate;
using TZXMCBussinessLibrary.Modules.CloudServerHelper;
using ZenrarenSmartAccessGateLib.Model;
using ZENRARENCommonFunction.Log;

namespace NordaLio.AccessGateDeviceManagerment
{
    public class AccessGateDeviceManager
    {
        /// <summary>
        /// 初始化门禁设备
        /// </summary>
        public static void InitAccessGateDevice()
        {
            try
            {
                //获取当前门禁设备列表
                DataTable accessGateDataTable = CloudServerHelper.GetAccessGateListDataTable();
                // A null table and an empty table are treated the same and skip initialization;
                // the table's rows are only counted and are not passed on.
                if (accessGateDataTable != null && accessGateDataTable.Rows.Count > 0)
                {
                    AccessGateOperation.InitBellDevice();
                }
                else
                {
                    // Nothing is initialized and no error is raised, so the caller sees the same
                    // outcome as a successful start.
                    Console.WriteLine("abcabcabc");
                }
            }
            catch (Exception ex)
            {
                // Errors from the cloud lookup or from device initialization are logged and
                // swallowed, so the method returns normally either way.
                LogHelper.WriteErrorLog(typeof(AccessGateDeviceManager), "初始化门禁设备", ex);
            }
        }

        /// <summary>
        /// 开启门禁设备
        /// </summary>
        /// <param name="deviceNo"></param>
        /// <param name="gateNo"></param>
        /// <param name="errorMsg"></param>
        public static void OpenAccessGateDecive(string deviceNo, string gateNo, ref string errorMsg)
        {
            // Clearing the message first means any text the caller passed in never comes back;
            // only what the operation writes remains.
            errorMsg = "";
            AccessGateOperation.OpenAccessGateDevice(deviceNo, gateNo, ref errorMsg);
        }

        /// <summary>
        /// 手动操作设备
        /// </summary>
        /// <param name="deviceNo"></param>
        /// <param name="gateNo"></param>
        /// <param name="operateType"></param>
        /// <param name="errorMsg"></param>
        public static void ManualOperateGateDevice(string deviceNo, string gateNo, int operateType,ref string errorMsg)
        {
            errorMsg = "";
            AccessGateOperation.ManualOperateAccessGateDevice(deviceNo, gateNo, operateType, ref errorMsg);
        }

        /// <summary>
        /// 标记二维码
        /// </summary>
        /// <param name="cardNo"></param>
        /// <returns></returns>
        public static string MarkGateQrCode(string cardNo, ref string errorMsg)
        {
            errorMsg = "";
            // The string is returned unchanged, so its value on failure depends entirely on the
            // operation; check errorMsg as well.
            return AccessGateOperation.MakeAccessGateQrData(cardNo,ref errorMsg);
        }

        /// <summary>
        /// 获取门禁设备数据
        /// </summary>
        /// <returns></returns>
        public static List<TurnstileModel> GetAccessGateData()
        {
            List<TurnstileModel> turnstileModels = null;

            try
            {
                List<ControlDevice> controlDevices = AccessGateOperation.GetAccessGateData();
                // A null source gives a null result, while an empty source gives an empty list, so
                // callers can tell these two cases apart.
                if (controlDevices != null)
                {
                    turnstileModels = new List<TurnstileModel>();
                    foreach (ControlDevice controlDevice in controlDevices)
                    {
                        TurnstileModel turnstileModel = new TurnstileModel();
                        // The name is always empty because ControlDevice supplies no name here.
                        turnstileModel.ControllName = "";
                        turnstileModel.ControllSN = controlDevice.ControlSN;
                        turnstileModel.GateNum = controlDevice.GateIndex;
                        turnstileModel.RefreshTime = controlDevice.RefreshTime;
                        turnstileModels.Add(turnstileModel);
                    }
                }
            }
            catch (Exception ex)
            {
                // A read that fails midway gives null, not a partial list.
                turnstileModels = null;
                LogHelper.WriteErrorLog(typeof(AccessGateDeviceManager), "获取门禁设备数据", ex);
            }



            // The result holds one model per device, in source order, or null after a null source
            // or an exception.
            return turnstileModels;
        }

        /// <summary>
        /// 获取门禁设备连接状态
        /// </summary>
        /// <returns></returns>
        public static bool GetAccessGateConnStatus()
        {
            // No catch surrounds this call, so exceptions reach the caller, unlike in
            // GetAccessGateData.
            return AccessGateOperation.GetAccessGateStatus();
        }
    }
}
