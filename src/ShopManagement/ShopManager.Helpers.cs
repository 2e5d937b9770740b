using System;
using System.Runtime.CompilerServices;
namespace NordaLio.ShopManagement
{
    using NordaLio.DataContract;
    using NordaLio.Model;
    using ZENRARENCommonFunction.Log;
    using ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement;
    using ZenrarenDatabaseEntityFunction.BLL.SystemManagement;
    using NordaLio.LicenseManagement;
    using TZXMCBussinessLibrary.Modules.WebManager;
    using TZXMCBussinessLibrary.Modules.MemberManager;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// 门店管理类
    /// </summary>
    public partial class ShopManager
    {
        /// <summary>
        /// NoInlining keeps each helper as its own call frame, so a stack trace or a logged
        /// exception names the helper instead of folding it into the caller. The same attribute
        /// appears on every helper below. Each helper takes plain objects and casts them, so a
        /// wrong argument type throws InvalidCastException at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShopFeastCode(object e)
        {
            // Reads the cached shop code from the local shop data object.
            return ((ShopInfoData)e).ShopFeastCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendText(object e, object o)
        {
            // Returns the same builder instance, so calls can be chained. Appending a null string
            // leaves the builder unchanged.
            return ((System.Text.StringBuilder)e).Append((string)o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object e, object o)
        {
            // Both operands are typed string, so != compares contents, not references. Two nulls
            // count as equal, and null versus "" counts as different.
            return (string)e != (string)o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object e)
        {
            // string.Concat turns null elements into empty text, but a null array throws
            // ArgumentNullException.
            return string.Concat((string[])e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object e, object o)
        {
            // string.Format throws FormatException when the format names a placeholder index
            // beyond the array. For example, "{2}" with a two-element array fails. A null array
            // throws ArgumentNullException.
            return string.Format((string)e, (object[])o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmptyText(object e)
        {
            // Treats null and "" alike. A string of spaces counts as non-empty.
            return string.IsNullOrEmpty((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DeserializeJson(object e)
        {
            // JsonConvert.DeserializeObject without a target type returns a JObject, JArray or
            // JValue depending on the text, and returns null for empty or "null" input.
            return JsonConvert.DeserializeObject((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetJsonValue(object e, object o)
        {
            // The cast requires a JSON object at the top level, so an array reply from
            // DeserializeJson fails here. The indexer returns null for a missing key rather than
            // throwing, and lookups are case-sensitive.
            return ((JObject)e)[(string)o];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object e, object o)
        {
            // This is a content comparison, like StringNotEquals. Null equals only null, never "".
            return (string)e == (string)o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAddShopSs(object e)
        {
            // The ss value of the add-shop reply, which is read separately from scode.
            return ((AddShopResModel)e).ss;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAddShopScode(object e)
        {
            return ((AddShopResModel)e).scode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveLicenseNo(object e)
        {
            // Persists the licence number through the configuration store. LoadLicenseNo reads the
            // same setting back.
            NordaLio.Common.ConfigManager.SetLicenseNo((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveShopState(object e)
        {
            // Persists the shop state text through the configuration store.
            NordaLio.Common.ConfigManager.SetShopState((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object e, object o)
        {
            // string.Concat treats a null argument as "", so this never returns null. For example,
            // ("a", null) gives "a".
            return string.Concat((string)e, (string)o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object e)
        {
            // A null exception throws NullReferenceException here, so callers pass only caught
            // exceptions.
            return ((Exception)e).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateShopDataInfo(object e, object o)
        {
            // Builds a shop data object from two strings, in the order the caller passes them.
            return ConvertToShopDataInfo((string)e, (string)o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EncodeText(object e)
        {
            // Encodes text with the shared encoder. DecodeText applies the matching decode.
            return ZENRARENCommonFunction.Common.CEncoder.Encode((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSoftShopManagement()
        {
            // Returns the shared instance, so every helper that receives it works on the same shop
            // store.
            return SoftShopManagement.Instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool UpdateShopRunMode(object e, int o, object s)
        {
            // Updates the shop record identified by the integer with the given text and reports
            // success as a bool.
            return ((SoftShopManagement)e).UpdateShopInfo(o, (string)s);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object e)
        {
            // ToLower uses the current thread culture, so the result can differ between machines
            // with different regional settings. A null string throws NullReferenceException.
            return ((string)e).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsText(object e, object o)
        {
            // This is an ordinal, case-sensitive search. A null receiver throws
            // NullReferenceException, a null argument throws ArgumentNullException, and "" is
            // always contained.
            return ((string)e).Contains((string)o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetResError(object e, object o)
        {
            ((ShopInfoData)e).ResError = (string)o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSoftRegisterState(object e, ESoftRegisterState o)
        {
            ((ShopInfoData)e).ESoftRegister = o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResError(object e)
        {
            return ((ShopInfoData)e).ResError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLocalShopInfoModel(object e)
        {
            // Reads the locally stored shop model from the shop store.
            return ((SoftShopManagement)e).GetShopInfoModel();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRegShopNo(object e)
        {
            return ((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)e).v_shop_no;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object e, object o, object s)
        {
            // Null parts become "", the same rule as in ConcatTwo.
            return string.Concat((string)e, (string)o, (string)s);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallObjectPairHandler(object e, object o)
        {
            HandleObjectPair(e, o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseShopCode(object e)
        {
            // ccode of the shop-info reply, kept apart from the registration code stored locally.
            return ((GetShopInfoResModel)e).ccode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnterpriseId(object e, object o)
        {
            ((ShopInfoData)e).EnterpriseId = (string)o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopId(object e, object o)
        {
            ((ShopInfoData)e).ShopId = (string)o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHardwareIsMatch(object e, bool o)
        {
            ((ShopInfoData)e).HardwareIsMatch = o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseStatus(object e)
        {
            return ((GetShopInfoResModel)e).status;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseRegStatus(object e)
        {
            return ((GetShopInfoResModel)e).regStatus;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseDealerInfo(object e)
        {
            return ((GetShopInfoResModel)e).dealerInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopFeastCode(object e, object o)
        {
            ((ShopInfoData)e).ShopFeastCode = (string)o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDealerPhone(object e)
        {
            return ((DealerInfo)e).phone;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDealerCompany(object e)
        {
            return ((DealerInfo)e).company;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDealerName(object e)
        {
            return ((DealerInfo)e).name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseLbStatus(object e)
        {
            return ((GetShopInfoResModel)e).lbStatus;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallSecondObjectPairHandler(object e, object o)
        {
            HandleSecondObjectPair(e, o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseOpenBak(object e)
        {
            return ((GetShopInfoResModel)e).openBak;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseRegDays(object e)
        {
            return ((GetShopInfoResModel)e).regDays;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseBindStatus(object e)
        {
            return ((GetShopInfoResModel)e).bindStatus;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseDeviceInfo(object e)
        {
            return ((GetShopInfoResModel)e).deviceInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDeviceMac(object e)
        {
            return ((DeviceInfo)e).mac;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDeviceYpCode(object e)
        {
            return ((DeviceInfo)e).ypCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDeviceCpuCode(object e)
        {
            return ((DeviceInfo)e).cpuCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MatchHardwareInfo(object e)
        {
            // Compares the given hardware text with this machine and returns whether they match.
            // The result feeds SetHardwareIsMatch.
            return LicenseManager.MatchHadrDwareInfo((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseAddress(object e)
        {
            return ((GetShopInfoResModel)e).address;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopAddress(object e, object o)
        {
            ((ShopInfoData)e).ShopAddress = (string)o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseProvince(object e)
        {
            return ((GetShopInfoResModel)e).province;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopProvince(object e, object o)
        {
            ((ShopInfoData)e).ShopProvince = (string)o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponsePhone(object e)
        {
            return ((GetShopInfoResModel)e).phone;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopTelphone(object e, object o)
        {
            ((ShopInfoData)e).ShopTelphone = (string)o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseCity(object e)
        {
            return ((GetShopInfoResModel)e).city;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopCity(object e, object o)
        {
            ((ShopInfoData)e).ShopCity = (string)o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBindingStatus(object e, int o)
        {
            ((ShopInfoData)e).BindingStatus = o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseArea(object e)
        {
            return ((GetShopInfoResModel)e).area;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopCounty(object e, object o)
        {
            ((ShopInfoData)e).ShopCounty = (string)o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAccountCode(object e, object o)
        {
            ((ShopInfoData)e).AccountCode = (string)o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseName(object e)
        {
            return ((GetShopInfoResModel)e).name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopName(object e, object o)
        {
            ((ShopInfoData)e).ShopName = (string)o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLicenseJsonStr(object e, object o)
        {
            ((ShopInfoData)e).LicenseJsonStr = (string)o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseType(object e)
        {
            return ((GetShopInfoResModel)e).type;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopMode(object e, int o)
        {
            ((ShopInfoData)e).ShopMode = o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseWebStatus(object e)
        {
            return ((GetShopInfoResModel)e).webStatus;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallIndexedHandler(object e, int o, object s)
        {
            HandleIndexed(e, o, s);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object e)
        {
            // A null string throws NullReferenceException instead of returning zero.
            return ((string)e).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseFwAddress(object e)
        {
            return ((GetShopInfoResModel)e).fwAddress;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFwAddressBs(object e)
        {
            // The bs field of the service-address block. UpdateWebUrlAddress takes this value.
            return ((FwAddress)e).bs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateWebUrlAddress(object e)
        {
            // Replaces the web service address used by later requests.
            BaseWebManager.UpdateWebURLAddress((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFwAddressRbq(object e)
        {
            // The rbq field of the service-address block. UpdateMqUrlAddress takes this value.
            return ((FwAddress)e).rbq;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateMqUrlAddress(object e)
        {
            // Replaces the message-queue address used by later requests.
            BaseWebManager.UpdateMQURLAddress((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseSs(object e)
        {
            return ((GetShopInfoResModel)e).ss;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadLicenseNo()
        {
            return NordaLio.Common.ConfigManager.GetLicenseNo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallSingleObjectHandler(object e)
        {
            HandleSingleObject(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteErrorLog(Type e, object o, object s)
        {
            // The message and the exception go to the error log together. The Type argument
            // identifies the source class in the log.
            LogHelper.WriteErrorLog(e, (string)o, (Exception)s);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            // DateTime.Now is local time, so a span taken across a daylight-saving change is off
            // by the clock shift.
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TimeSpan SubtractTimes(DateTime e, DateTime o)
        {
            // The result is negative when e is earlier than o. For example, 10:05 minus 10:00
            // gives 00:05:00.
            return e - o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteConsoleLine(object e)
        {
            // Writes to standard output, which has no visible target in a Windows Forms process
            // unless a console is attached.
            Console.WriteLine((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWebServiceManager()
        {
            // Returns the shared web service manager. Both the status report and the scode cache
            // refresh use this instance.
            return WebServiceManager.Instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportLocalWebServiceStatus(object e, object o)
        {
            ((WebServiceManager)e).zenrarenLocalWebServiceStatus((string)o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteWebUploadMemberType()
        {
            // Removes the uploaded member-type data held for web upload.
            MemberExportToExcel.DeleteWebUploadMemberType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object e, object o, object s, object t)
        {
            // Null parts become "". For example, ("a", null, "b", "c") gives "abc".
            return string.Concat((string)e, (string)o, (string)s, (string)t);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DeleteShopInfoByKey(object e, int o)
        {
            // Deletes the shop record with this key and reports success as a bool.
            return ((SoftShopManagement)e).DeleteShopInfo(o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateCacheScode(object e)
        {
            ((WebServiceManager)e).updateCacheScode();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveSoftLicenseStatus(object e)
        {
            // Persists the licence status text through the configuration store.
            NordaLio.Common.ConfigManager.SetSoftLicensStatus((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearUrlAddress()
        {
            // Clears the stored service addresses, so later requests have no configured address
            // until new ones are set.
            BaseWebManager.ClearURLAddress();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAliveRegStatus(object e)
        {
            return ((KeepShopAliveResModel)e).regStatus;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAliveBindStatus(object e)
        {
            return ((KeepShopAliveResModel)e).bindStatus;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAliveStatus(object e)
        {
            return ((KeepShopAliveResModel)e).status;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRegPk(object e)
        {
            // The integer primary key of the registration record, as used by DeleteShopInfoByKey.
            return ((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)e).pk;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRegCode(object e)
        {
            return ((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)e).v_reg_code;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DecodeText(object e)
        {
            // Reverses EncodeText, so stored encoded values are decoded here before use.
            return ZENRARENCommonFunction.Common.CEncoder.Decode((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRegTelphone(object e)
        {
            return ((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)e).v_shop_telphone;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRegShopName(object e)
        {
            return ((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)e).v_shop_name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRegAddress(object e)
        {
            return ((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)e).v_shop_address;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRegAccount(object e)
        {
            return ((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)e).v_shop_account;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAccountCode(object e)
        {
            return ((ShopInfoData)e).AccountCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetShopMode(object e)
        {
            return ((ShopInfoData)e).ShopMode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRegTelphone(object e, object o)
        {
            ((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)e).v_shop_telphone = (string)o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRegShopName(object e, object o)
        {
            ((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)e).v_shop_name = (string)o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRegAddress(object e, object o)
        {
            ((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)e).v_shop_address = (string)o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRegAccount(object e, object o)
        {
            ((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)e).v_shop_account = (string)o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool UpdateRegShopInfo(object e, object o)
        {
            // Writes the whole registration entity back through the shop store and reports
            // success.
            return ((SoftShopManagement)e).UpdateShopInfo((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseOpenZf(object e)
        {
            return ((GetShopInfoResModel)e).openZf;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseZfPlatform(object e)
        {
            return ((GetShopInfoResModel)e).zfPlatform;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ConvertToInt(object e)
        {
            // Delegates the object-to-int conversion to the shared data extension.
            return ZenrarenDatabaseEntityFunction.Common.DataExtensions.ConvertObjectToInt(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseMerchantNo(object e)
        {
            return ((GetShopInfoResModel)e).merchantNo;
        }
    }
}
