/*
 * Builds text commands for audio devices and hands them to AudioDevicesManagement. InitAudioDevice
 * starts the library's service, and no other method here calls it. SendData picks a prefix from
 * play type and task state, then adds the device address and either the volume and content or a
 * media file path. It stops before sending when that file is missing. The two state queries build
 * "GET" commands with the same address layout and return the library's answer. Every method
 * catches its exceptions, so none of them throws to the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using NordaLio.DataContract;

using ZENRARENCommonFunction.Log;

using TZXMCBussinessLibrary.Modules.AudioDevicesManager;

namespace NordaLio.Modules.AudioManager
{
    /// <summary>
    /// 音频设备管理
    /// </summary>
    public class AudioManagermnet
    {
        /// <summary>
        /// 初始音频设备发送服务
        /// </summary>
        public static void InitAudioDevice()
        {
            // A failed service start is silently swallowed, so nothing here reports it.
            try
            {
                TZXMCBussinessLibrary.Modules.AudioDevicesManager.AudioDevicesManagement.InitAudioDeviceService();
            }
            catch
            { }
        }

        /// <summary>
        /// 发送数据到音频设备
        /// </summary>
        /// <param name="audioDevice"></param>
        public static void SendData(AudioDeviceTask audioDevice)
        {
            try
            {
                LogHelper.WriteInfoLog(typeof(AudioDeviceTask), "1.0.1.2-SendData");
                StringBuilder commandBuilder = new StringBuilder();
                // The prefix depends on both play type and task state; a state not listed, or a
                // play type other than these two, adds no prefix.
                if (audioDevice.PlayType == EPlayType.RTPLAY)
                {
                    switch (audioDevice.TaskState)
                    {
                        case ETaskState.PLAY:
                            commandBuilder.Append("");
                            break;
                        case ETaskState.PAUSE:
                            commandBuilder.Append("PAUSE");
                            break;
                        case ETaskState.RESUME:
                            commandBuilder.Append("NA");
                            break;
                        case ETaskState.STOP:
                            commandBuilder.Append("STOP");
                            break;
                        default:
                            break;
                    }
                }
                else if (audioDevice.PlayType == EPlayType.MP3)
                {
                    switch (audioDevice.TaskState)
                    {
                        case ETaskState.PLAY:
                            commandBuilder.Append("");
                            break;
                        case ETaskState.PAUSE:
                            commandBuilder.Append("");
                            break;
                        case ETaskState.RESUME:
                            commandBuilder.Append("");
                            break;
                        case ETaskState.STOP:
                            commandBuilder.Append("");
                            break;
                        default:
                            break;
                    }
                }

                // Address layout is name, then ';', then password and call number each followed by
                // '.'. For example, name A, password 1 and call number 9 give "A;1.9.".
                commandBuilder.Append(audioDevice.DeviceName + ";");
                commandBuilder.Append(audioDevice.DevicePwd + ".");
                commandBuilder.Append(audioDevice.DeviceCallNo + ".");

                // Real-time play sends volume and content text inline; every other play type is
                // treated as file playback.
                if (audioDevice.PlayType == EPlayType.RTPLAY)
                {
                    commandBuilder.Append("" + audioDevice.DeviceVolume.ToString() + "" + audioDevice.PlayContent);
                }
                else
                {
                    // If PlayContent matches no branch, path stays empty, the existence check
                    // fails and nothing is sent.
                    String path = "";
                    if (audioDevice.PlayContent == "")
                    {
                        path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Media", "");
                    }
                    else if (audioDevice.PlayContent == "")
                    {
                        path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Media", "");
                    }
                    else if (audioDevice.PlayContent == "")
                    {
                        path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Media", "");
                    }

                    // File playback scales volume by ten, so DeviceVolume 5 is written as 50. The
                    // text is appended before the check, but it is discarded on the early return.
                    commandBuilder.Append(path + "." + (audioDevice.DeviceVolume * 10).ToString() + "");

                    // A missing file is logged and the method returns, so the device receives no
                    // partial command.
                    if (!File.Exists(path))
                    {
                        LogHelper.WriteErrorLog(typeof(AudioDeviceTask), "" + path + "", new NullReferenceException(""));
                        return;
                    }
                }

                // Every send and query in this class passes the same "7E" value as the library's
                // first argument.
                AudioDevicesManagement.SendAudioDataDevices("7E", commandBuilder.ToString());
                LogHelper.WriteInfoLog(typeof(AudioDeviceTask), "1.0.1.3-SendData" + audioDevice.DeviceName);
            }
            catch (Exception ex)
            {
                // Errors are only logged; the caller gets no indication that the send failed.
                LogHelper.WriteErrorLog(typeof(AudioDeviceTask), "SendData", ex);
            }
        }

        /// <summary>
        /// 获取音频设备状态
        /// </summary>
        /// <param name="audioDevice"></param>
        public static bool GetAudioDeviceState(AudioDevice audioDevice)
        {
            // Stays false when building or querying throws, so callers cannot tell a failed query
            // from a false device state.
            bool result = false;
            try
            {
                StringBuilder commandBuilder = new StringBuilder();
                
                commandBuilder.Append("GET");
                commandBuilder.Append(audioDevice.DeviceName + ";");
                commandBuilder.Append(audioDevice.DevicePwd + ".");
                commandBuilder.Append(audioDevice.DeviceCallNo + ".");
                result = AudioDevicesManagement.GetDeviceState("7E", audioDevice.DeviceName, commandBuilder.ToString());
            }
            catch
            { }

            return result;
        }

        /// <summary>
        /// 获取音频设备列表状态
        /// </summary>
        /// <param name="audioDevices"></param>
        public static Dictionary<string,bool> GetAllDeviceState(List<AudioDevice> audioDevices)
        {
            // This empty dictionary is returned if the list is null or any step throws. On success
            // the keys come from the library's result, not from this method.
            Dictionary<string,bool> result = new Dictionary<string,bool>();

            try
            {
                List<string> cmds = new List<string>();
                // Builds one command per device, in list order. Duplicate devices produce
                // duplicate commands.
                foreach(AudioDevice item in audioDevices)
                {
                    StringBuilder commandBuilder = new StringBuilder();

                    commandBuilder.Append("GET");
                    commandBuilder.Append(item.DeviceName + ";");
                    commandBuilder.Append(item.DevicePwd + ".");
                    commandBuilder.Append(item.DeviceCallNo + ".");

                    cmds.Add(commandBuilder.ToString());
                }

                // All commands go to the library in a single call rather than one query per
                // device.
                result = AudioDevicesManagement.GetAllDeviceState("7E", cmds);
            }
            catch
            { }

            return result;
        }
    }
}
