/*
 * Checks shop binding when no cloud is reachable, and that a shop registered earlier is picked up
 * when a new host starts. Both tests save or reset the process-wide PublicVariables they touch,
 * because every host in the process shares them.
 */
using System.ServiceModel;
using NordaLio.DataContract;
using NordaLio.StaticVariables;
using Xunit;

namespace NordaLio.Tests
{
    [Collection("service")]
    public class ShopTests
    {
        private readonly ILocalService service;

        public ShopTests(ServiceFixture fixture)
        {
            service = fixture.Client;
        }

        [Fact]
        public void BindingWithoutTheCloudFailsAndLeavesTheLicence()
        {
            ELicenseStatus status = PublicVariables.CurrentLicenseData.LicenseStatus;
            ESoftRegisterState version = PublicVariables.CurrentLicenseData.SoftVersion;

            // Without the cloud, binding and adding a shop answer null, no session id is set and
            // removing the binding fails.
            Assert.Null(service.BingdingShopInfo("S-1001", "13800000000"));
            Assert.Null(service.AddShopToZenrarenCloud(new ShopInfoData { ShopName = "Demo", AgentMobileNumber = "13800000000" }));
            Assert.Equal("", PublicVariables.ShopSessionId);
            Assert.False(service.RemoveBingdingShop());

            Assert.Equal(status, PublicVariables.CurrentLicenseData.LicenseStatus);
            Assert.Equal(version, PublicVariables.CurrentLicenseData.SoftVersion);
        }

        [Fact]
        public void AgentOfTheShopBoundEarlierIsLoadedAtStart()
        {
            string reply = "{\"agentData\":{\"company\":\"Wang Co\",\"agentname\":\"Wang Agent\",\"telphone\":\"13912345678\"},"
                + "\"equipmentdata\":{\"cpucode\":\"\",\"diskcode\":\"\",\"maccode\":\"\"}}";
            // Seeds a registration row whose code is the encoded agent reply, so a host opened
            // after it finds a bound shop at start.
            TestDatabase.Execute("INSERT INTO sys_shop_reg_info (v_shop_no, v_reg_code) VALUES ('SHOP-7788', @p0)", ZENRARENCommonFunction.Common.CEncoder.Encode(reply));
            string address = "http://127.0.0.1:" + ServiceFixture.FreePort() + "/NordaLio/LocalService";
            ServiceHost host = Program.Open(address);
            try
            {
                // Asks the second host rather than the fixture's, because only the second host
                // started after the row existed.
                ZenrarenAgentInfo agent = new ChannelFactory<ILocalService>(new BasicHttpBinding(), address).CreateChannel().GetShopAgentInfo();
                Assert.Equal("13912345678", agent.AgentTelphone);
                Assert.Equal("Wang Agent", agent.AgentName);
                // Starting with that row leaves exactly one registration with i_cloud_flag 0.
                Assert.Equal(1, TestDatabase.Count("SELECT COUNT(*) FROM sys_shop_reg_info WHERE i_cloud_flag = 0"));
            }
            finally
            {
                host.Close();
                TestDatabase.Execute("DELETE FROM sys_shop_reg_info");
                PublicVariables.ShopId = "";
                PublicVariables.CurrentShopRegPK = 0;
                PublicVariables.CurrentAgentInfo = null;
                Common.ConfigManager.SetSoftLicensStatus("");
                // Reloads the licence from local data after the shop fields are cleared, undoing
                // what the load at start changed.
                LicenseManagement.LicenseManager.SetLicenseDataByLocal();
            }
        }
    }
}
