/*
 * Drives the licence side of the hosted service through its WCF client: stations log in and keep
 * alive, the trial is counted from a row in sys_ef_constant, and the site count limits how many
 * distinct MACs may be online. All tests share one ServiceFixture, and so one service and one
 * database, so each test uses its own MACs and restores any setting or static it changes in a
 * finally block.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using NordaLio.DataContract;
using NordaLio.StaticVariables;
using Xunit;

namespace NordaLio.Tests
{
    [Collection("service")]
    public class LicenceTests
    {
        private readonly ILocalService service;

        public LicenceTests(ServiceFixture fixture)
        {
            service = fixture.Client;
        }

        /// <summary>
        /// Each call gives a fresh GUID, and the MAC doubles as the machine name.
        /// </summary>
        public static ClientStation Station(string mac, int type = 1)
        {
            return new ClientStation { ClientMAC = mac, ClientGUID = Guid.NewGuid().ToString(), ClientType = type, IpAddress = "127.0.0.1", MachineName = mac };
        }

        [Fact]
        public void StationsLogInOnTheTrialStayAliveAndAreCleared()
        {
            ClientStation first = Station("AA-00-00-00-00-01"), second = Station("AA-00-00-00-00-02");
            LicenseData licence = service.LoginServer(first);
            service.LoginServer(second);

            Assert.Equal(ESoftRegisterState.TrialVersion, licence.SoftVersion);
            Assert.Equal(ELicenseStatus.Normal, service.GetLicense(first).LicenseStatus);
            Assert.Contains(service.GetOnlineClient(), c => c.ClientMAC == first.ClientMAC);
            Assert.Contains(service.GetOnlineClient(), c => c.ClientMAC == second.ClientMAC);
            // Keep-alive is answered by GUID: a logged-in station's GUID gives true, and a GUID
            // that never logged in gives false.
            Assert.True(service.KeepLiveToServer(second.ClientGUID));
            Assert.False(service.KeepLiveToServer(Guid.NewGuid().ToString()));

            // ClearAllStation drops every online station, so afterwards even the first station's
            // GUID is no longer kept alive.
            service.ClearAllStation();
            Assert.Empty(service.GetOnlineClient());
            Assert.False(service.KeepLiveToServer(first.ClientGUID));
        }

        [Fact]
        public void ServerTimeAndTheTimeServersDateAreAnswered()
        {
            Assert.InRange(service.GetServerDateTime(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));

            HttpListener timeServer = new HttpListener();
            // GetTime is expected to read the Date header from a server at this loopback port. The
            // listener answers exactly one request and then closes the response.
            timeServer.Prefixes.Add("http://127.0.0.1:18735/");
            timeServer.Start();
            try
            {
                Task.Run(() =>
                {
                    HttpListenerContext context = timeServer.GetContext();
                    context.Response.Headers["Date"] = "Tue, 15 Dec 2026 08:00:00 GMT";
                    context.Response.Close();
                });
                Assert.Equal("Tue, 15 Dec 2026 08:00:00 GMT", service.GetTime());
            }
            finally
            {
                timeServer.Stop();
            }
            // Once the listener is stopped the request fails, and GetTime answers an empty string
            // instead of throwing.
            Assert.Equal("", service.GetTime());
        }

        [Fact]
        public void TrialRunsOutAfterItsDays()
        {
            ClientStation station = Station("AA-00-00-00-00-06");
            string fiveDaysAgo = DateTime.Now.AddDays(-5).ToString("yyyy-MM-dd HH:mm:ss");
            try
            {
                // ServerAccount holds the trial days and the start time, joined by ';'. A trial of
                // 8 days that began 5 days ago has 3 days left, and the licence info is expected
                // to mention them.
                TestDatabase.Execute("UPDATE sys_ef_constant SET v_value = @p0 WHERE v_key = 'ServerAccount'", "8;" + fiveDaysAgo);
                LicenseData licence = service.GetLicense(station);
                Assert.Equal(ELicenseStatus.Normal, licence.LicenseStatus);
                Assert.Contains("3", licence.LicenseInfo);

                TestDatabase.Execute("UPDATE sys_ef_constant SET v_value = @p0 WHERE v_key = 'ServerAccount'", "4;" + fiveDaysAgo);
                // A 4-day trial from the same start is one day past its end. The repeated call
                // checks that TrialOut holds on a second query.
                Assert.Equal(ELicenseStatus.TrialOut, service.GetLicense(station).LicenseStatus);
                Assert.Equal(ELicenseStatus.TrialOut, service.GetLicense(station).LicenseStatus);
            }
            finally
            {
                // Puts back a 15-day trial starting now and clears the stored licence status, so
                // later tests see a normal trial.
                TestDatabase.Execute("UPDATE sys_ef_constant SET v_value = @p0 WHERE v_key = 'ServerAccount'", "15;" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                Common.ConfigManager.SetSoftLicensStatus("");
            }
        }

        [Fact]
        public void GetLicenseWithoutStationGuidIsInvalid()
        {
            ClientStation station = Station("AA-00-00-00-00-03");
            // An empty GUID alone makes the licence Invalid, whatever the MAC.
            station.ClientGUID = "";
            Assert.Equal(ELicenseStatus.Invalid, service.GetLicense(station).LicenseStatus);
        }

        [Fact]
        public void StationPastTheLicensedSiteCountIsRefused()
        {
            service.LoginServer(Station("AA-00-00-00-00-04"));
            int sites = PublicVariables.LicenseSiteCount;
            // Caps the licensed sites at the number of distinct MACs already online, so any new
            // MAC is one over the limit. The old cap is restored afterwards because it is a
            // process-wide static.
            PublicVariables.LicenseSiteCount = service.GetOnlineClient().Select(c => c.ClientMAC).Distinct().Count();
            try
            {
                ClientStation extra = Station("AA-00-00-00-00-05");
                Assert.Equal(ELicenseStatus.SiteOver, service.LoginServer(extra).LicenseStatus);
                Assert.Equal(ELicenseStatus.SiteOver, service.GetLicense(extra).LicenseStatus);
                Assert.DoesNotContain(service.GetOnlineClient(), c => c.ClientMAC == extra.ClientMAC);
            }
            finally
            {
                PublicVariables.LicenseSiteCount = sites;
            }
        }
    }
}
