using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Modules.Modules
{
    public static class FaceRecognitionWebSocket
    {
        public static void InitFaceDeviceWebsocketServer() { throw new NotImplementedException("FaceRecognitionWebSocket.InitFaceDeviceWebsocketServer"); }
        public static void SendMessageToClient(string p0) { throw new NotImplementedException("FaceRecognitionWebSocket.SendMessageToClient"); }
    }
}
