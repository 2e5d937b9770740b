/*
 * Checks the upgrade hand-out and the server information answers. The upgrade test writes a
 * 25,000-byte file and a SoftSetup.ini naming it in the service's base directory, then reads the
 * file back in chunks by offset.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace NordaLio.Tests
{
    [Collection("service")]
    public class UpgradeAndServerInfoTests
    {
        private readonly ILocalService service;

        public UpgradeAndServerInfoTests(ServiceFixture fixture)
        {
            service = fixture.Client;
        }

        [Fact]
        public void UpgradeFileIsHandedOutInChunksOnlyWhenItExists()
        {
            string folder = Path.Combine(Path.GetTempPath(), "nordalio-upgrade-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string upgradeFile = Path.Combine(folder, "Setup_2.5.1.exe");
            // Byte i is i mod 251, so a chunk placed at the wrong offset differs from the expected
            // bytes.
            byte[] content = Enumerable.Range(0, 25000).Select(i => (byte)(i % 251)).ToArray();
            File.WriteAllBytes(upgradeFile, content);
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SoftSetup.ini");
            File.WriteAllText(ini, "[General]\nVersion=2.5.1\n[MCBussiness]\nSvrFile=" + upgradeFile + "\n");
            try
            {
                Assert.Equal("2.5.1", service.GetSvrClientVersion());
                MemoryStream received = new MemoryStream();
                long length;
                // Each request asks from the bytes received so far and learns the total length.
                // 25,000 bytes arrive as 10,240, 10,240 and 4,520.
                do
                {
                    byte[] chunk = service.TransferFileByte(received.Length, out length);
                    Assert.InRange(chunk.Length, 1, 10240);
                    received.Write(chunk, 0, chunk.Length);
                } while (received.Length < length);
                Assert.Equal(content, received.ToArray());

                // An offset past the end gives null, and offset 0 again gives the first 10,240
                // bytes.
                Assert.Null(service.TransferFileByte(length + 1, out length));
                Assert.Equal(content.Take(10240), service.TransferFileByte(0, out length));

                File.Delete(upgradeFile);
                // Once the file is gone the version is answered empty, even though the ini still
                // names it.
                Assert.Equal("", service.GetSvrClientVersion());
            }
            finally
            {
                File.Delete(ini);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ServerInfoListsDisksAndMemory()
        {
            DataContract.ServerInfo info = service.GetServerDeviceInfo();
            Assert.True(info.TotalMem > 0);
            Assert.Contains(info.DiskInfoList, d => d.DiskTotalSpace > 0 && d.DiskFreeSpace <= d.DiskTotalSpace);
        }
    }
}
