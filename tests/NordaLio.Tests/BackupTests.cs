/*
 * Checks that logging a station out writes a SQL dump of the test database and trims the dated zip
 * backups under the data path. The test builds a throwaway data directory and points the service
 * at it through EfConstantHelper. It then logs a station in and out, and polls for the results of
 * the background work. The directory is always removed afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using NordaLio.DataContract;
using ZenrarenDatabaseEntityFunction.Common;
using Xunit;

namespace NordaLio.Tests
{
    [Collection("service")]
    public class BackupTests
    {
        private readonly ILocalService service;

        public BackupTests(ServiceFixture fixture)
        {
            service = fixture.Client;
        }

        [Fact]
        public void LogoutDumpsTheDatabaseAndPrunesOldBackups()
        {
            // A fresh GUID-named directory keeps runs apart and lets the finally block delete
            // everything without touching real data.
            string dbPath = Path.Combine(Path.GetTempPath(), "nordalio-data-" + Guid.NewGuid().ToString("N"));
            string oss = Path.Combine(dbPath, "MemProData", "OSS");
            Directory.CreateDirectory(oss);
            string today = DateTime.Now.ToString("yyyyMMdd");
            // Seven zips named db_<today>01 to db_<today>07 are made; the later checks expect the
            // two lowest suffixes to be pruned and five to remain.
            for (int i = 1; i <= 7; i++)
                File.WriteAllText(Path.Combine(oss, "db_" + today + i.ToString("00") + ".zip"), "backup");
            // Set before login and logout so that the dump and the pruning target the temporary
            // directory.
            EfConstantHelper.SetDBPath(dbPath);
            try
            {
                ClientStation station = LicenceTests.Station("DD-00-00-00-00-01");
                service.LoginServer(station);
                service.LogoutServer(station);
                Assert.DoesNotContain(service.GetOnlineClient(), c => c.ClientMAC == station.ClientMAC);

                string backups = Path.Combine(dbPath, "DataBackup", "AutoBackup", "FootBath");
                // The dump appears asynchronously, so this polls for up to 30 seconds rather than
                // checking once.
                Assert.True(ServiceFixture.WaitFor(() => Directory.Exists(backups) && Directory.GetFiles(backups, "nordalio_test_*.sql").Any(), 30));
                Assert.Contains("CREATE TABLE `sys_shop_reg_info`", File.ReadAllText(Directory.GetFiles(backups, "*.sql").First()));

                Assert.True(ServiceFixture.WaitFor(() => Directory.GetFiles(oss, "db_*.zip").Length == 5, 30));
                // Enumerable.Range(3, 5) yields 3 to 7, giving db_<today>03 to db_<today>07; names
                // are sorted because GetFiles gives no order.
                Assert.Equal(Enumerable.Range(3, 5).Select(i => "db_" + today + i.ToString("00") + ".zip"),
                    Directory.GetFiles(oss, "db_*.zip").Select(Path.GetFileName).OrderBy(n => n));
            }
            finally
            {
                // A short pause before the recursive delete, which runs while background work may
                // still touch the directory.
                Thread.Sleep(500);
                Directory.Delete(dbPath, true);
            }
        }
    }
}
