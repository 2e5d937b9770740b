/*
 * Tests the service's gate, light and audio device calls by reading the command lists recorded by
 * each device module after the call. Gates are loaded from base_access_gate_info by
 * InitAccessGate, so the table is reset first. Audio states depend on which devices the module has
 * been told about.
 */
using System.Collections.Generic;
using System.Linq;
using NordaLio.DataContract;
using TZXMCBussinessLibrary.Modules.AccessGate;
using TZXMCBussinessLibrary.Modules.AudioDevicesManager;
using ZenrarenSmartAccessGateLib;
using Xunit;

namespace NordaLio.Tests
{
    [Collection("service")]
    public class DeviceTests
    {
        private readonly ILocalService service;

        public DeviceTests(ServiceFixture fixture)
        {
            service = fixture.Client;
        }

        [Fact]
        public void GateListedInTheDatabaseOpensAndAnUnknownGateIsReported()
        {
            TestDatabase.Execute("DELETE FROM base_access_gate_info");
            // G-100 is the only gate after the reset, and InitAccessGate loads the gate list from
            // this table.
            TestDatabase.Execute("INSERT INTO base_access_gate_info (v_device_no) VALUES (@p0)", "G-100");
            service.InitAccessGate();

            Assert.Contains(service.GetTurnstileGates(), g => g.ControllSN == "G-100");
            Assert.True(service.GetAccessGateConnStatus());
            // Filled with "stale" beforehand so the check shows that a successful open clears the
            // error to an empty string.
            string error = "stale";
            service.OpenAccessGate("G-100", "1", ref error);
            Assert.Equal("", error);
            // A plain open is recorded with a null OperateType.
            Assert.Contains(AccessGateOperation.Commands, c => c.DeviceNo == "G-100" && c.OperateType == null);

            // For an unknown gate the error names the device and no command is recorded; the same
            // error variable is reused from the open above.
            service.ManualOperateGate("G-999", "1", 2, ref error);
            Assert.Contains("G-999", error);
            Assert.DoesNotContain(AccessGateOperation.Commands, c => c.DeviceNo == "G-999");

            // QR data for a card comes back non-empty and leaves the error empty.
            Assert.NotEqual("", service.MakeAccessGateQrData("C-77", ref error));
            Assert.Equal("", error);
        }

        [Fact]
        public void LightCommandReachesTheLightController()
        {
            service.OperateLightsDevice("L-1", "3", true);
            Assert.Contains(LightControlDeviceManager.SwitchCommands, c => c.DeviceNo == "L-1" && c.SwitchNo == "3" && c.IsOpen);
        }

        [Fact]
        public void AudioStreamIsSentAndDeviceStatesAreAnswered()
        {
            service.InitAudoDevice();
            service.SendAudioDeviceData(new AudioDeviceTask { DeviceName = "A-1", DevicePwd = "pw", DeviceCallNo = "9", DeviceVolume = 5, PlayType = EPlayType.RTPLAY, TaskState = ETaskState.STOP, PlayContent = "rtp://127.0.0.1:5004" });
            // Sent under key 7E as state, name, ";", password, ".", call number, ".", volume and
            // then the content, for example STOP + A-1;pw.9.5 + the rtp address.
            Assert.Contains(AudioDevicesManagement.SentData, d => d.Key == "7E" && d.Data == "STOPA-1;pw.9.5rtp://127.0.0.1:5004");

            // An MP3 task with empty content sends nothing for A-2.
            service.SendAudioDeviceData(new AudioDeviceTask { DeviceName = "A-2", PlayType = EPlayType.MP3, TaskState = ETaskState.PLAY, PlayContent = "" });
            Assert.DoesNotContain(AudioDevicesManagement.SentData, d => d.Data.StartsWith("A-2;"));

            // Only A-1 is made known, so A-1 reads true and A-3 false, both in the batch query and
            // in the single-device query.
            AudioDevicesManagement.MakeDeviceKnown("A-1");
            List<AudioDevice> devices = new List<AudioDevice> { new AudioDevice { DeviceName = "A-1" }, new AudioDevice { DeviceName = "A-3" } };
            Dictionary<string, bool> states = service.GetAllAudoDeviceState(devices);
            Assert.True(states["A-1"]);
            Assert.False(states["A-3"]);
            Assert.True(service.GetAudioDeviceOnLineState(devices[0]));
            Assert.False(service.GetAudioDeviceOnLineState(devices[1]));
        }
    }
}
