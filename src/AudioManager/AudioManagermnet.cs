/*
 * Turns audio device tasks and device descriptions into pipe-delimited text commands and hands
 * them to AudioDevicesManagement, which does the actual sending and state lookups. All members are
 * static, so callers never need an instance. InitAudioDevice only forwards to the service
 * initialiser. Each of the other three methods builds a command string and passes it on with the
 * channel name "MP3_STATE".
 */
using NordaLio.DataContract;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TZXMCBussinessLibrary.Modules.AudioDevicesManager;

namespace NordaLio.AudioManager
{
    public class AudioManagermnet
    {       
        /// <summary>
        /// The constructor does nothing, since every member is static.
        /// </summary>
        public AudioManagermnet()
        {
        }

        /// <summary>
        /// 初始化音频服务器
        /// </summary>
        public static void InitAudioDevice()
        {
            AudioDevicesManagement.InitAudioDeviceService();
        }

        public static void SendData(AudioDeviceTask audioDevice)
        {
            //发送给音频服务器

            StringBuilder strSend = new StringBuilder();

            // The prefix depends on both PlayType and TaskState. If the play type is neither MP3
            // nor TTS, or the state has no matching case, no prefix is written and the string
            // starts with the device name.
            if (audioDevice.PlayType == EPlayType.MP3)
            {
                #region MP3

                switch (audioDevice.TaskState)
                {
                    case ETaskState.PLAY:
                        {
                            strSend.Append("MP3|");
                        }
                        break;
                    case ETaskState.STOP:
                        {
                            strSend.Append("STOP_MP3|");
                        }
                        break;
                    case ETaskState.PAUSE:
                        {
                            strSend.Append("MP3_PAUSE|");
                        }
                        break;
                    // RESUME for MP3 writes the same "MP3|" prefix as PLAY, while TTS has its own
                    // resume prefix.
                    case ETaskState.RESUME:
                        {
                            strSend.Append("MP3|");
                        }
                        break;
                    default:
                        break;
                }

                #endregion
            }
            else if (audioDevice.PlayType == EPlayType.TTS)
            {
                #region TTS

                switch (audioDevice.TaskState)
                {
                    case ETaskState.PLAY:
                        {
                            strSend.Append("TTS|");
                        }
                        break;
                    case ETaskState.STOP:
                        {
                            strSend.Append("STOP_TTS|");
                        }
                        break;
                    case ETaskState.PAUSE:
                        {
                            strSend.Append("TTS_PAUSE|");
                        }
                        break;
                    case ETaskState.RESUME:
                        {
                            strSend.Append("TTS_RESUME|");
                        }
                        break;
                    default:
                        break;
                }

                #endregion
            }

            // Fields follow in a fixed order (name, password, call number, volume, content),
            // separated by "|", and a null string field becomes empty. Example: PLAY MP3 with name
            // A, password p, call number 3, volume 5 and content x gives "MP3|A|p|3|5|x".
            strSend.Append(audioDevice.DeviceName + "|");
            strSend.Append(audioDevice.DevicePwd + "|");
            strSend.Append(audioDevice.DeviceCallNo + "|");
            strSend.Append(audioDevice.DeviceVolume.ToString() + "|" + audioDevice.PlayContent);

            // The first argument is "MP3_STATE" for TTS tasks as well as MP3 tasks.
            AudioDevicesManagement.SendAudioDataDevices("MP3_STATE", strSend.ToString());
        }

        /// <summary>
        /// 返回真表示启动成功，假表示启动失败
        /// </summary>
        /// <param name="audioDevice"></param>
        /// <returns></returns>
        public static bool GetAudioDeviceState(AudioDevice audioDevice)
        {
            StringBuilder strSend = new StringBuilder();

            // The query string ends with a pipe after the call number and carries no volume or
            // content.
            strSend.Append("MP3_STATE|");
            strSend.Append(audioDevice.DeviceName + "|");
            strSend.Append(audioDevice.DevicePwd + "|");
            strSend.Append(audioDevice.DeviceCallNo + "|");

            // The device name is passed separately as well as inside the string, and the bool
            // result comes straight from AudioDevicesManagement.
            return AudioDevicesManagement.GetDeviceState("MP3_STATE", audioDevice.DeviceName, strSend.ToString());
        }

        public static Dictionary<string, bool> GetAllDeviceState(List<AudioDevice> audioDevices)
        {
            List<string> list = new List<string>();
            // One query string is built per device, in input order. An empty list sends an empty
            // list, and a null list throws before anything is sent.
            foreach (var audioDevice in audioDevices)
            {
                StringBuilder strSend = new StringBuilder();
                strSend.Append("MP3_STATE|");
                strSend.Append(audioDevice.DeviceName + "|");
                strSend.Append(audioDevice.DevicePwd + "|");
                strSend.Append(audioDevice.DeviceCallNo + "|");

                list.Add(strSend.ToString());
            }

            // AudioDevicesManagement.GetAllDeviceState decides the returned dictionary's keys and
            // values.
            return AudioDevicesManagement.GetAllDeviceState("MP3_STATE", list);
        }
    }
}
