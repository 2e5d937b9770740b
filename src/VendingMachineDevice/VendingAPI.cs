/*
 * Decides from stored device settings whether a vending or face device is in use and, for the PN13
 * machine type, hosts a REST service on a URI chosen by the running software edition.
 * InitDeductionMachine is the public entry point: it reads the settings, sets the shared static
 * machine type, then calls SetServiceAddress before InitVendingAPI, because the host is built on
 * the address that call stores. The static fields are shared by all callers, and isServiceStarted
 * keeps later calls from building a second host once one has opened. Every console and address
 * text comes from GetText by numeric id.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using ZenrarenDatabaseEntityFunction;
using System.ServiceModel.Web;
using TZXMCBussinessLibrary.Modules.ParameterSetting;
using TZXMCBussinessLibrary.Modules.VendingMachineDeviceManager;
using System.Xml;
using System.Runtime.CompilerServices;

namespace NordaLio.VendingMachineDevice
{
    public class VendingAPI
    {
        /// <summary>
        /// Starts as PN13 from the static constructor and is overwritten by each
        /// InitDeductionMachine call that gets past the settings check.
        /// </summary>
        static VendingMachineType vendingMachineType;
        /// <summary>
        /// Holds the fallback address from the static constructor until SetServiceAddress replaces
        /// it with the edition-specific one.
        /// </summary>
        static Uri serviceAddress;
        static ServiceHost serviceHost = null;
        /// <summary>
        /// Set only after InitVendingAPI returns without throwing, so a failed Open leaves it false
        /// and the next call tries again.
        /// </summary>
        static bool isServiceStarted = false;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitDeductionMachine()
        {
            string vendingMachineSetting = DeviceParamenterSetting.GetSystemParameterSettingForKey(DeviceParamenterSetting.i_enable_vending_machine);
            string manufacturer = DeviceParamenterSetting.GetSystemParameterSettingForKey(DeviceParamenterSetting.i_vending_machine_manufacturer);
            string faceDeviceSetting = DeviceParamenterSetting.GetSystemParameterSettingForKey(DeviceParamenterSetting.i_enable_face_device);
            string faceDeviceType = DeviceParamenterSetting.GetSystemParameterSettingForKey(DeviceParamenterSetting.i_vending_face_device);

            //判断是否启用出售机设备
            if (vendingMachineSetting != GetText(3372) || string.IsNullOrEmpty(manufacturer))
            {
                //判断是否启用考勤机设备
                if (faceDeviceSetting != GetText(3372) || string.IsNullOrEmpty(faceDeviceType))
                {
                    // Reached only when both the vending-machine pair and the face-device pair
                    // fail their checks; if either pair passes, setup continues.
                    Console.WriteLine(GetText(3440));
                    return;
                }
            }

            // TryParse leaves 0 on empty or non-numeric text, so "7" gives 7 while "" gives 0; the
            // cast needs no range check, and a number with no named member prints as digits.
            int manufacturerNo = 0;
            int.TryParse(manufacturer, out manufacturerNo);
            VendingAPI.vendingMachineType = (VendingMachineType)manufacturerNo;

            Console.WriteLine(GetText(3378) + VendingAPI.vendingMachineType.ToString());

            // Only PN13 gets a hosted service; other types are only logged.
            if (VendingAPI.vendingMachineType == VendingMachineType.PN13 && !VendingAPI.isServiceStarted)
            {
                SetServiceAddress();
                InitVendingAPI();
                VendingAPI.isServiceStarted = true;
            }
        }

        /// <summary>
        /// 初始化服务API
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void InitVendingAPI()
        {
            // Repeats the type check so this method does nothing if reached with another machine
            // type.
            if (VendingAPI.vendingMachineType != VendingMachineType.PN13)
            {
                return;
            }

            string address = VendingAPI.serviceAddress.ToString();

            WebHttpBinding webHttpBinding = new WebHttpBinding();
            // Raising every size and reader quota to int.MaxValue lifts the binding's default
            // limits, so large request bodies are not rejected for their size.
            webHttpBinding.MaxReceivedMessageSize = int.MaxValue;
            webHttpBinding.MaxBufferPoolSize = int.MaxValue;
            webHttpBinding.ReaderQuotas = new XmlDictionaryReaderQuotas();
            webHttpBinding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            webHttpBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            webHttpBinding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            webHttpBinding.ReaderQuotas.MaxDepth = int.MaxValue;

            // A host from an earlier call is reused while it is open. One whose Open failed can
            // never open again, so it is aborted and a new host (and the face socket server) is
            // built below.
            if (serviceHost != null)
            {
                if (serviceHost.State == CommunicationState.Opened)
                {
                    Console.WriteLine(GetText(3532) + address);
                    return;
                }
                serviceHost.Abort();
            }

            // The service type is given rather than an instance, so the host creates
            // VendingService objects itself.
            serviceHost = new ServiceHost(typeof(NordaLio.VendingMachineDevice.JieLeApi.VendingService), new Uri[] { VendingAPI.serviceAddress });

            // Binding the contract to the full address with WebHttpBehavior makes the operations
            // reachable as plain HTTP calls rather than SOAP messages.
            ServiceEndpoint endpoint = serviceHost.AddServiceEndpoint(typeof(NordaLio.VendingMachineDevice.JieLeApi.IVendingService), webHttpBinding, address);
            endpoint.Behaviors.Add(new WebHttpBehavior());

            //服务鉴权manager注册
            serviceHost.Authorization.ServiceAuthorizationManager = new DraneTix.Common.RestFulServiceAuthorizationManager();

            // The handler runs during Open once the host is listening, so its banner lines appear
            // only on success.
            serviceHost.Opened += (sender, args) =>
            {
                Console.WriteLine(GetText(24126));
                Console.WriteLine(GetText(24300));
                Console.WriteLine(GetText(24300));
                Console.WriteLine(GetText(24300));
                Console.WriteLine(GetText(24300));
                Console.WriteLine(GetText(24474) + address);
                Console.WriteLine(GetText(24300));
                Console.WriteLine(GetText(24300));
                Console.WriteLine(GetText(24300));
                Console.WriteLine(GetText(24558));
            };

            // If Open throws, the exception leaves this method, the websocket line below is
            // skipped and the flag in InitDeductionMachine stays unset.
            serviceHost.Open();

            // Starts only after the HTTP host has opened, so both servers come up together.
            TZXMCBussinessLibrary.Modules.Modules.FaceRecognitionWebSocket.InitFaceDeviceWebsocketServer();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void SetServiceAddress()
        {
            string editionSegment = "";

            // The edition of the running software picks the middle segment of the service path.
            ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType softVersion = NordaLio.StaticVariables.PublicVariables.VersionManage.CurrentSoftVersion;

            switch (softVersion)
            {
                case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.SSHC:
                    {
                        editionSegment = GetText(3628);
                        break;
                    }
                case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.DSF:
                    {
                        editionSegment = GetText(3642);
                        break;
                    }
                case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.HM:
                    {
                        editionSegment = GetText(3656);
                        break;
                    }
                case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.ZKTE:
                    {
                        editionSegment = GetText(3670);
                        break;
                    }
                case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.ZTECH:
                    {
                        editionSegment = GetText(3684);
                        break;
                    }
                case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.NXDC:
                    {
                        editionSegment = GetText(3698);
                        break;
                    }

                // Any edition not listed shares the SSHC segment.
                default:
                    {
                        editionSegment = GetText(3628);
                        break;
                    }
            }

            // The address is a fixed prefix, the edition segment and a fixed suffix; Uri throws if
            // the joined text is not a valid absolute URI.
            VendingAPI.serviceAddress = new Uri(GetText(3712) + editionSegment + GetText(3750));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static VendingAPI()
        {
            // Runs once before any static member is used, giving every field a defined starting
            // value.
            VendingAPI.vendingMachineType = VendingMachineType.PN13;
            VendingAPI.serviceAddress = new Uri(GetText(3776));
            VendingAPI.serviceHost = null;
            VendingAPI.isServiceStarted = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public VendingAPI()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static string GetText(int id)
        {
            // Every text in this class is fetched through this single lookup by numeric id.
            return ynFk3YOgVNQVLvKWGG.Q2HjVaGXd5OFsvPWHl.oEwi09GOIx(id);
        }
    }
}
