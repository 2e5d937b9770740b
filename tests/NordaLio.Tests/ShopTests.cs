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

            Assert.Null(service.BingdingShopInfo("S-1001", "13800000000"));
            Assert.Null(service.AddShopToZenrarenCloud(new ShopInfoData { ShopName = "Demo", AgentMobileNumber = "13800000000" }));
            Assert.Equal("", PublicVariables.ShopSessionId);
            Assert.False(service.RemoveBingdingShop());

            Assert.Equal(status, PublicVariables.CurrentLicenseData.LicenseStatus);
            Assert.Equal(version, PublicVariables.CurrentLicenseData.SoftVersion);
        }

        [Fact]
        public void AgentInfoIsAnsweredAsStored()
        {
            PublicVariables.CurrentAgentInfo = new ZenrarenAgentInfo { AgentTelphone = "13900000000", AgentName = "Agent" };
            ZenrarenAgentInfo agent = service.GetShopAgentInfo();
            Assert.Equal("13900000000", agent.AgentTelphone);
            Assert.Equal("Agent", agent.AgentName);
        }
    }
}
