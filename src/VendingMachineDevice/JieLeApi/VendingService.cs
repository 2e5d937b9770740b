/*
 * Implements the IVendingService handlers for vending deduction, reversal and face-recognition
 * push results. deduction hands the request to VendingMachineBussiness.OperateVendingGoods and
 * maps an empty reply to code 200 and any other text to code 10214. reverse answers with 200 or
 * 10215. faceResult stores the matched person id with the current time in the shared
 * CurrentFacePassDatas dictionary under a lock. It then builds a gate-open reply with welcome text
 * and forwards the face data to websocket clients. Each handler logs its input and the reply text.
 */
using System;
using System.Text;
using NordaLio.VendingMachineDevice.JieLeApi;
using Newtonsoft.Json;
using TZXMCBussinessLibrary.Modules.VendingMachineDeviceManager;
using ZENRARENCommonFunction.Log;
using TZXMCBussinessLibrary.Modules.FaceDeviceManager;


namespace NordaLio.VendingMachineDevice.JieLeApi
{
  public  class VendingService: IVendingService
    {
        public DeductionResult deduction(DeductionParam deductionParam)
        {
            string returnRst = "";
            string message = "";
            DeductionResult result = new DeductionResult();
            LogHelper.WriteInfoLog(typeof(VendingService), "接收请求參數："+JsonConvert.SerializeObject(deductionParam));
            // A null or empty string means the goods operation succeeded; any other text is
            // treated as the failure message and passed back to the caller.
            message=VendingMachineBussiness.OperateVendingGoods(deductionParam);
            if (string.IsNullOrEmpty(message))
            {
                result.code = 200;
                result.message = "成功" ;
                result.data = new Data();
                // Balance is always reported as "0" on success.
                result.data.balance = "0";
                returnRst = JsonConvert.SerializeObject(result);
            }
            else
            {
                result.code = 10214;
                result.message = message;
                // returnRst only feeds the log line below; the caller receives the result object
                // with the same code and message.
                returnRst = "{\"code\":10214,\"message\":\"" + message + "\"}";
            }
            LogHelper.WriteInfoLog(typeof(VendingService), "返回數據："+returnRst);
            return result;
        }

        public ReverseResult reverse(ReverseParam reverseParam)
        {
            string returnRst = "";
            ReverseResult result = new ReverseResult();
            LogHelper.WriteInfoLog(typeof(VendingService), "請求參數：" + JsonConvert.SerializeObject(reverseParam));
            // Reversal succeeds only when request_no equals this one literal; every other request,
            // including null, gets code 10215.
            if (reverseParam.request_no == "2024091200000")
            {
                result.code = 200;
                result.message = "成功";
                result.data = new Data();
                result.data.balance = "0";
                returnRst = JsonConvert.SerializeObject(result);
            }
            else
            {
                result.code = 10215;
                result.message = "撤銷失敗";
                returnRst = "{\"code\":10215,\"message\":\"撤銷失敗\"}";
            }
           
            LogHelper.WriteInfoLog(typeof(VendingService), "返回信息：" + returnRst);
            return result;
        }
        public FacePushDataResult faceResult(FaceResultModel obj)
        {
            FacePushDataResult result = new FacePushDataResult();
            // Only pushes with a null message_type are handled; for anything else, or a null obj
            // or body, the result is returned with its default field values.
            if (obj != null && obj.body !=null && obj.body.message_type == null)
            {
                    try
                    {
                        int matched = 0;
                        // TryParse leaves matched at 0 when the text is not a number, so "abc" or
                        // "0" skip the block, while "1" with a non-empty per_id goes on.
                        int.TryParse(obj.body.matched, out matched);
                        string perId = obj.body.per_id;
                        if (matched > 0 && string.IsNullOrEmpty(perId) == false)
                        {
                            // Locks on the dictionary object itself, so this update is serialised
                            // with any other code that locks the same dictionary.
                            lock (TZXMCBussinessLibrary.Modules.StaticVariables.PublicVariables.CurrentFacePassDatas)
                            {
                                LogHelper.WriteDebugLog(typeof(VendingService), "接收臉部數據同時記錄驗旅心入數據庫，人員姓名：" + obj.body.sn + "，per_id:" + perId);
                                // An existing entry is overwritten, so the dictionary keeps only
                                // the latest pass time for each per_id.
                                if (TZXMCBussinessLibrary.Modules.StaticVariables.PublicVariables.CurrentFacePassDatas.ContainsKey(perId))
                                {
                                    TZXMCBussinessLibrary.Modules.StaticVariables.PublicVariables.CurrentFacePassDatas[perId] = DateTime.Now;
                                }
                                else
                                {
                                    TZXMCBussinessLibrary.Modules.StaticVariables.PublicVariables.CurrentFacePassDatas.Add(perId, DateTime.Now);
                                }
                            }

                            // The device receives the welcome text as Base64 of its UTF-8 bytes,
                            // both for speech and for the screen.
                            string textStr = Convert.ToBase64String(Encoding.UTF8.GetBytes("歡迎回來"));
                            string uiTextStr = Convert.ToBase64String(Encoding.UTF8.GetBytes("歡迎回來"));
                            result.code = 0;
                            result.sequence = obj.body.sequence;
                            result.msg = "";
                            result.body = new FaceBody();
                            result.body.gate_ctrl = new GateCtrl();
                            result.body.gate_ctrl.open = 1;//是否允許通行
                            result.body.per_id = perId;//第三方ID
                            result.body.tts = new TTSModel();
                            result.body.tts.text = textStr;//文字換音播放
                            result.body.tts.is_female = 1;//語氣 0：男聲 1：女聲
                            result.body.ui = new UIModel();
                            result.body.ui.text = uiTextStr;//顯示UI文字
                            result.body.result_type = "text_voice_ui";

                            TZXMCBussinessLibrary.Modules.VendingMachineDeviceManager.FaceSocketModel faceModel = new TZXMCBussinessLibrary.Modules.VendingMachineDeviceManager.FaceSocketModel();
                            faceModel.code = "0";
                            faceModel.face_imgdata = obj.body.face_imgdata;
                            faceModel.per_id = obj.body.per_id;
                            faceModel.matched = obj.body.matched;
                            // Runs after the reply is fully built, so an exception here still
                            // returns the gate-open result filled above.
                            TZXMCBussinessLibrary.Modules.Modules.FaceRecognitionWebSocket.SendMessageToClient(JsonConvert.SerializeObject(faceModel));

                            string rstStr = JsonConvert.SerializeObject(result);
                            LogHelper.WriteInfoLog(typeof(VendingService), rstStr);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions are logged and swallowed; the caller gets whatever fields
                        // were set before the failure.
                        LogHelper.WriteErrorLog(typeof(VendingService), "faceResult", ex);
                    }
            }
            return result;
        }
        static void ConnectFaceDevice(bool synchDeviceDb)
        {
            try
            {
                FaceDeviceModel faceDeviceModel = new FaceDeviceModel();
                // The device address comes from the FaceDeviceIP app setting, falling back to a
                // fixed address when the key is missing.
                faceDeviceModel.DeviceIP = System.Configuration.ConfigurationManager.AppSettings["FaceDeviceIP"] ?? "192.168.0.102";
                faceDeviceModel.DeviceUserName = "admin";
                faceDeviceModel.DevicePwd = "admin";
                string imagePath = "C:\\Users\\Administrator\\Pictures\\organization_image.png";
                // The console message is printed only when SendImageDataToDevice returns true; any
                // exception is swallowed by the empty catch.
                if (FaceDeviceManagerment.SendImageDataToDevice(faceDeviceModel, imagePath, synchDeviceDb))
                {
                    Console.WriteLine("装置登录成功！" + imagePath);
                }
            }
            catch
            { 
            
            }
        }
    }
}
