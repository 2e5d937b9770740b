// Stand-in for the host program's face-recognition WebSocket server: no client connects here; it keeps the
// messages meant for the clients.
using System.Collections.Generic;

namespace TZXMCBussinessLibrary.Modules.Modules
{
    public static class FaceRecognitionWebSocket
    {
        /// <summary>True once the server was asked to start.</summary>
        public static bool ServerStarted { get; private set; }

        /// <summary>Every message sent to the clients, oldest first.</summary>
        public static List<string> SentMessages { get; } = new List<string>();

        public static void InitFaceDeviceWebsocketServer()
        {
            ServerStarted = true;
        }

        public static void SendMessageToClient(string message)
        {
            lock (SentMessages)
            {
                SentMessages.Add(message);
            }
        }
    }
}
