/*
 * Declares a JSON REST contract, served through WCF web HTTP, with three POST endpoints under
 * card/: deduction, reverse and faceResult. Bare body style means each request body is the
 * parameter object itself and each response is the result object, with no wrapper element.
 */
using System;
using System.ServiceModel.Web;
using System.ServiceModel;
using Newtonsoft.Json;
using TZXMCBussinessLibrary.Modules.VendingMachineDeviceManager;
using System.ServiceModel.Activation;


namespace NordaLio.VendingMachineDevice.JieLeApi
{
    [ServiceContract]
    public interface IVendingService
    {
       [WebInvoke(UriTemplate = "card/deduction", Method = "POST", BodyStyle = WebMessageBodyStyle.Bare
               , RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [OperationContract]
        DeductionResult deduction(DeductionParam deductionParam);

        [WebInvoke(UriTemplate = "card/reverse", Method = "POST", BodyStyle = WebMessageBodyStyle.Bare
               , RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
         [OperationContract]
        ReverseResult reverse(ReverseParam deductionParam);


       /// <summary>
       /// Attribute order differs from the other two operations but has no effect.
       /// </summary>
       [OperationContract]
       [WebInvoke(UriTemplate = "card/faceResult", Method = "POST", BodyStyle = WebMessageBodyStyle.Bare
              , RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
       FacePushDataResult faceResult(FaceResultModel obj);
    }
}
