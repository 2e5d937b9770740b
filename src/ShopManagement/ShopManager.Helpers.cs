/*
 * Gives the partial ShopManager class a flat set of static accessors that take and return untyped
 * object values and cast them to shop data, registration records, server replies, JSON tokens or
 * strings. Each accessor reads one field, writes one field, or forwards to one library call, so
 * the only type checks are the casts, and they fail at run time. The getters and setters pair up
 * by type: a GetShopInfoResModel field read by GetResponseName comes back as object, which is what
 * SetShopName accepts. No state is kept here. Lasting effects go through ConfigManager,
 * BaseWebManager and the SoftShopManagement and WebServiceManager singletons.
 */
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
        /// Reads ShopFeastCode from a ShopInfoData. As with every accessor here, a null argument
        /// throws NullReferenceException and an argument of another type throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShopFeastCode(object shopData)
        {
            return ((ShopInfoData)shopData).ShopFeastCode;
        }

        /// <summary>
        /// Returns the same StringBuilder it was given, so repeated calls build up one buffer. A
        /// null text appends nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendText(object builder, object text)
        {
            return ((System.Text.StringBuilder)builder).Append((string)text);
        }

        /// <summary>
        /// Uses string value comparison, which is ordinal and case-sensitive: "A" and "a" differ.
        /// Two nulls count as equal, so this returns false for that pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object left, object right)
        {
            return (string)left != (string)right;
        }

        /// <summary>
        /// Joins the array elements in order with no separator and treats null elements as empty,
        /// so {"a", null, "b"} gives "ab". A null array throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object parts)
        {
            return string.Concat((string[])parts);
        }

        /// <summary>
        /// The args array fills the numbered placeholders: format "{0}-{1}" with {"A", "B"} gives
        /// "A-B". A placeholder index past the end of the array throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object format, object args)
        {
            return string.Format((string)format, (object[])args);
        }

        /// <summary>
        /// True for null and for "", but false for whitespace such as " ", which counts as text
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmptyText(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        /// <summary>
        /// Uses the non-generic Json.NET overload, so the result is a JToken tree: a JSON object
        /// comes back as a JObject and an array as a JArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DeserializeJson(object json)
        {
            return JsonConvert.DeserializeObject((string)json);
        }

        /// <summary>
        /// The token must be a JObject, so a JSON array from DeserializeJson fails the cast. The
        /// key match is case-sensitive, and a missing key yields null rather than an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetJsonValue(object jsonObject, object key)
        {
            return ((JObject)jsonObject)[(string)key];
        }

        /// <summary>
        /// Counterpart of StringNotEquals with the same ordinal rule, under which null equals null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        /// <summary>
        /// Reads ss from an AddShopResModel reply. A GetShopInfoResModel reply fails this cast and
        /// has its own accessor, GetResponseSs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAddShopSs(object reply)
        {
            return ((AddShopResModel)reply).ss;
        }

        /// <summary>
        /// Reads scode from an AddShopResModel reply, with the same cast rule as GetAddShopSs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAddShopScode(object reply)
        {
            return ((AddShopResModel)reply).scode;
        }

        /// <summary>
        /// Hands the licence number to ConfigManager.SetLicenseNo. LoadLicenseNo is the matching
        /// read through ConfigManager.GetLicenseNo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveLicenseNo(object e)
        {
            NordaLio.Common.ConfigManager.SetLicenseNo((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveShopState(object e)
        {
            NordaLio.Common.ConfigManager.SetShopState((string)e);
        }

        /// <summary>
        /// Joins two strings and reads null as empty, so ("a", null) gives "a". ConcatThree and
        /// ConcatFour follow the same rule for three and four parts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Returns only Message, without the stack trace or inner exception. WriteErrorLog takes
        /// the exception object itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        /// <summary>
        /// Returns a constant that does not depend on any argument or state; AlwaysFalse is its
        /// opposite.
        /// </summary>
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

        /// <summary>
        /// Forwards to ConvertToShopDataInfo with the shop id first and the result text second,
        /// both cast to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateShopDataInfo(object shopId, object result)
        {
            return ConvertToShopDataInfo((string)shopId, (string)result);
        }

        /// <summary>
        /// Encodes through CEncoder.Encode. DecodeText calls the matching CEncoder.Decode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EncodeText(object text)
        {
            return ZENRARENCommonFunction.Common.CEncoder.Encode((string)text);
        }

        /// <summary>
        /// Returns the SoftShopManagement singleton. The shopManagement parameters of the update,
        /// delete and model accessors below cast their argument back to this type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSoftShopManagement()
        {
            return SoftShopManagement.Instance;
        }

        /// <summary>
        /// Calls the UpdateShopInfo overload that takes a key and a string, not the
        /// sys_shop_reg_info overload used by UpdateRegShopInfo, and returns its bool unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool UpdateShopRunMode(object shopManagement, int pk, object runMode)
        {
            return ((SoftShopManagement)shopManagement).UpdateShopInfo(pk, (string)runMode);
        }

        /// <summary>
        /// Lower-cases with the current culture's rules, so letters such as 'I' can map differently
        /// on machines with different cultures.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// Ordinal, case-sensitive substring test, so "Shop" does not contain "shop". An empty
        /// value always gives true, and a null value throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsText(object text, object value)
        {
            return ((string)text).Contains((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetResError(object shopData, object error)
        {
            ((ShopInfoData)shopData).ResError = (string)error;
        }

        /// <summary>
        /// Only the ShopInfoData argument is cast; the enum parameter is already typed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSoftRegisterState(object e, ESoftRegisterState o)
        {
            ((ShopInfoData)e).ESoftRegister = o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResError(object shopData)
        {
            return ((ShopInfoData)shopData).ResError;
        }

        /// <summary>
        /// Returns GetShopInfoModel's result from the SoftShopManagement passed in, typed as
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLocalShopInfoModel(object shopManagement)
        {
            return ((SoftShopManagement)shopManagement).GetShopInfoModel();
        }

        /// <summary>
        /// Reads v_shop_no from a sys_shop_reg_info record. The GetReg and SetReg accessors below
        /// work on the same record type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRegShopNo(object regInfo)
        {
            return ((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)regInfo).v_shop_no;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Passes both arguments unchanged to HandleObjectPair. No cast happens here, so any type
        /// requirement belongs to HandleObjectPair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallObjectPairHandler(object first, object second)
        {
            HandleObjectPair(first, second);
        }

        /// <summary>
        /// Despite the name, this reads the reply's ccode field, not scode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseShopCode(object reply)
        {
            return ((GetShopInfoResModel)reply).ccode;
        }

        /// <summary>
        /// Each ShopInfoData setter assigns one property and returns nothing, so the value written
        /// is not read back or checked here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnterpriseId(object shopData, object enterpriseId)
        {
            ((ShopInfoData)shopData).EnterpriseId = (string)enterpriseId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopId(object shopData, object shopId)
        {
            ((ShopInfoData)shopData).ShopId = (string)shopId;
        }

        /// <summary>
        /// The bool parameter has the same type as MatchHardwareInfo's result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHardwareIsMatch(object e, bool o)
        {
            ((ShopInfoData)e).HardwareIsMatch = o;
        }

        /// <summary>
        /// Each GetResponse accessor reads one field of a GetShopInfoResModel reply. An
        /// AddShopResModel or KeepShopAliveResModel reply fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseStatus(object reply)
        {
            return ((GetShopInfoResModel)reply).status;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseRegStatus(object reply)
        {
            return ((GetShopInfoResModel)reply).regStatus;
        }

        /// <summary>
        /// Returns the dealerInfo field as object. GetDealerPhone, GetDealerCompany and
        /// GetDealerName cast their argument to DealerInfo, and a null passed to them throws
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseDealerInfo(object reply)
        {
            return ((GetShopInfoResModel)reply).dealerInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopFeastCode(object shopData, object feastCode)
        {
            ((ShopInfoData)shopData).ShopFeastCode = (string)feastCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDealerPhone(object dealer)
        {
            return ((DealerInfo)dealer).phone;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDealerCompany(object dealer)
        {
            return ((DealerInfo)dealer).company;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDealerName(object dealer)
        {
            return ((DealerInfo)dealer).name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseLbStatus(object reply)
        {
            return ((GetShopInfoResModel)reply).lbStatus;
        }

        /// <summary>
        /// Same forwarding shape as CallObjectPairHandler, but the target is
        /// HandleSecondObjectPair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallSecondObjectPairHandler(object first, object second)
        {
            HandleSecondObjectPair(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseOpenBak(object reply)
        {
            return ((GetShopInfoResModel)reply).openBak;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseRegDays(object reply)
        {
            return ((GetShopInfoResModel)reply).regDays;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseBindStatus(object reply)
        {
            return ((GetShopInfoResModel)reply).bindStatus;
        }

        /// <summary>
        /// Returns the deviceInfo field. The three device accessors that follow cast it to
        /// DeviceInfo to read mac, ypCode and cpuCode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseDeviceInfo(object reply)
        {
            return ((GetShopInfoResModel)reply).deviceInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDeviceMac(object device)
        {
            return ((DeviceInfo)device).mac;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDeviceYpCode(object device)
        {
            return ((DeviceInfo)device).ypCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDeviceCpuCode(object device)
        {
            return ((DeviceInfo)device).cpuCode;
        }

        /// <summary>
        /// Passes one string to LicenseManager.MatchHadrDwareInfo and returns its bool as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MatchHardwareInfo(object e)
        {
            return LicenseManager.MatchHadrDwareInfo((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseAddress(object reply)
        {
            return ((GetShopInfoResModel)reply).address;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopAddress(object shopData, object address)
        {
            ((ShopInfoData)shopData).ShopAddress = (string)address;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseProvince(object reply)
        {
            return ((GetShopInfoResModel)reply).province;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopProvince(object shopData, object province)
        {
            ((ShopInfoData)shopData).ShopProvince = (string)province;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponsePhone(object reply)
        {
            return ((GetShopInfoResModel)reply).phone;
        }

        /// <summary>
        /// The reply field is phone, while the ShopInfoData property it is written to is
        /// ShopTelphone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopTelphone(object shopData, object telphone)
        {
            ((ShopInfoData)shopData).ShopTelphone = (string)telphone;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseCity(object reply)
        {
            return ((GetShopInfoResModel)reply).city;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopCity(object shopData, object city)
        {
            ((ShopInfoData)shopData).ShopCity = (string)city;
        }

        /// <summary>
        /// Takes an int, while GetResponseBindStatus and GetAliveBindStatus return object, so their
        /// value has to be converted first, for example through ConvertToInt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBindingStatus(object shopData, int status)
        {
            ((ShopInfoData)shopData).BindingStatus = status;
        }

        /// <summary>
        /// The reply names this value area, but the ShopInfoData setter that follows writes
        /// ShopCounty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseArea(object reply)
        {
            return ((GetShopInfoResModel)reply).area;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopCounty(object shopData, object county)
        {
            ((ShopInfoData)shopData).ShopCounty = (string)county;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAccountCode(object shopData, object accountCode)
        {
            ((ShopInfoData)shopData).AccountCode = (string)accountCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseName(object reply)
        {
            return ((GetShopInfoResModel)reply).name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopName(object shopData, object name)
        {
            ((ShopInfoData)shopData).ShopName = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLicenseJsonStr(object e, object o)
        {
            ((ShopInfoData)e).LicenseJsonStr = (string)o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseType(object reply)
        {
            return ((GetShopInfoResModel)reply).type;
        }

        /// <summary>
        /// GetShopMode reads the same int property back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopMode(object shopData, int mode)
        {
            ((ShopInfoData)shopData).ShopMode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseWebStatus(object reply)
        {
            return ((GetShopInfoResModel)reply).webStatus;
        }

        /// <summary>
        /// Forwards target, index and value unchanged to HandleIndexed. The index is not
        /// range-checked here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallIndexedHandler(object target, int index, object value)
        {
            HandleIndexed(target, index, value);
        }

        /// <summary>
        /// Counts UTF-16 code units, so a character outside the Basic Multilingual Plane adds 2.
        /// Null throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// Returns the fwAddress field. GetFwAddressBs and GetFwAddressRbq cast it to FwAddress to
        /// read bs and rbq.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseFwAddress(object reply)
        {
            return ((GetShopInfoResModel)reply).fwAddress;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFwAddressBs(object fwAddress)
        {
            return ((FwAddress)fwAddress).bs;
        }

        /// <summary>
        /// UpdateWebUrlAddress, UpdateMqUrlAddress and ClearUrlAddress all call static members of
        /// BaseWebManager, with no instance involved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateWebUrlAddress(object address)
        {
            BaseWebManager.UpdateWebURLAddress((string)address);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFwAddressRbq(object fwAddress)
        {
            return ((FwAddress)fwAddress).rbq;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateMqUrlAddress(object address)
        {
            BaseWebManager.UpdateMQURLAddress((string)address);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseSs(object reply)
        {
            return ((GetShopInfoResModel)reply).ss;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadLicenseNo()
        {
            return NordaLio.Common.ConfigManager.GetLicenseNo();
        }

        /// <summary>
        /// Passes its argument uncast to HandleSingleObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallSingleObjectHandler(object value)
        {
            HandleSingleObject(value);
        }

        /// <summary>
        /// The Type passes through as is, while message and exception are cast. A non-Exception
        /// argument throws InvalidCastException before anything is logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteErrorLog(Type type, object message, object exception)
        {
            LogHelper.WriteErrorLog(type, (string)message, (Exception)exception);
        }

        /// <summary>
        /// Local wall-clock time, so a SubtractTimes difference taken across a daylight-saving
        /// change is off by the shift, for example an hour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TimeSpan SubtractTimes(DateTime end, DateTime start)
        {
            // The result is negative when end is earlier than start. For example, 10:05 minus 10:00
            // gives 00:05:00.
            return end - start;
        }

        /// <summary>
        /// A null text writes an empty line rather than throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteConsoleLine(object text)
        {
            Console.WriteLine((string)text);
        }

        /// <summary>
        /// Returns the WebServiceManager singleton, the instance ReportLocalWebServiceStatus and
        /// UpdateCacheScode cast back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWebServiceManager()
        {
            return WebServiceManager.Instance;
        }

        /// <summary>
        /// Passes one status string to zenrarenLocalWebServiceStatus on the instance given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportLocalWebServiceStatus(object webServiceManager, object status)
        {
            ((WebServiceManager)webServiceManager).zenrarenLocalWebServiceStatus((string)status);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteWebUploadMemberType()
        {
            MemberExportToExcel.DeleteWebUploadMemberType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// Returns DeleteShopInfo's bool for the given key unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DeleteShopInfoByKey(object shopManagement, int pk)
        {
            return ((SoftShopManagement)shopManagement).DeleteShopInfo(pk);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateCacheScode(object webServiceManager)
        {
            ((WebServiceManager)webServiceManager).updateCacheScode();
        }

        /// <summary>
        /// Sends the licence status string to ConfigManager.SetSoftLicensStatus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveSoftLicenseStatus(object e)
        {
            NordaLio.Common.ConfigManager.SetSoftLicensStatus((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearUrlAddress()
        {
            BaseWebManager.ClearURLAddress();
        }

        /// <summary>
        /// KeepShopAliveResModel has regStatus, bindStatus and status fields named like those on
        /// GetShopInfoResModel, but each accessor casts to one model only. Passing the other reply
        /// type throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAliveRegStatus(object reply)
        {
            return ((KeepShopAliveResModel)reply).regStatus;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAliveBindStatus(object reply)
        {
            return ((KeepShopAliveResModel)reply).bindStatus;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAliveStatus(object reply)
        {
            return ((KeepShopAliveResModel)reply).status;
        }

        /// <summary>
        /// Returns the record's pk as int, the type that the pk parameters of UpdateShopRunMode and
        /// DeleteShopInfoByKey take.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRegPk(object regInfo)
        {
            return ((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)regInfo).pk;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRegCode(object regInfo)
        {
            return ((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)regInfo).v_reg_code;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DecodeText(object text)
        {
            return ZENRARENCommonFunction.Common.CEncoder.Decode((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRegTelphone(object regInfo)
        {
            return ((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)regInfo).v_shop_telphone;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRegShopName(object regInfo)
        {
            return ((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)regInfo).v_shop_name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRegAddress(object regInfo)
        {
            return ((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)regInfo).v_shop_address;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRegAccount(object regInfo)
        {
            return ((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)regInfo).v_shop_account;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAccountCode(object shopData)
        {
            return ((ShopInfoData)shopData).AccountCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetShopMode(object shopData)
        {
            return ((ShopInfoData)shopData).ShopMode;
        }

        /// <summary>
        /// The SetReg accessors change the sys_shop_reg_info object in memory only.
        /// UpdateRegShopInfo is the call here that passes such a record to
        /// SoftShopManagement.UpdateShopInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRegTelphone(object regInfo, object telphone)
        {
            ((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)regInfo).v_shop_telphone = (string)telphone;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRegShopName(object regInfo, object shopName)
        {
            ((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)regInfo).v_shop_name = (string)shopName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRegAddress(object regInfo, object address)
        {
            ((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)regInfo).v_shop_address = (string)address;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRegAccount(object regInfo, object account)
        {
            ((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)regInfo).v_shop_account = (string)account;
        }

        /// <summary>
        /// Returns the bool from the record overload of UpdateShopInfo unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool UpdateRegShopInfo(object shopManagement, object regInfo)
        {
            return ((SoftShopManagement)shopManagement).UpdateShopInfo((ZenrarenDatabaseEntityFunction.sys_shop_reg_info)regInfo);
        }

        /// <summary>
        /// openZf and zfPlatform are read as object, so callers convert them before any numeric or
        /// string use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseOpenZf(object reply)
        {
            return ((GetShopInfoResModel)reply).openZf;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseZfPlatform(object reply)
        {
            return ((GetShopInfoResModel)reply).zfPlatform;
        }

        /// <summary>
        /// Passes the raw object to DataExtensions.ConvertObjectToInt without casting it first, so
        /// values of any type reach that method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ConvertToInt(object value)
        {
            return ZenrarenDatabaseEntityFunction.Common.DataExtensions.ConvertObjectToInt(value);
        }

        /// <summary>
        /// Reads merchantNo from a GetShopInfoResModel reply, with the same cast rule as the other
        /// GetResponse accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseMerchantNo(object reply)
        {
            return ((GetShopInfoResModel)reply).merchantNo;
        }
    }
}
