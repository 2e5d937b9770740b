/*
 * Covers three service calls that pass data through: per-station data update signals, goods stock
 * lookup and business hours forwarded to BossDataServiceTask. Each test sets up its own state, and
 * stock rows are reset directly in the test database.
 */
using System.Collections.Generic;
using TZXMCBossAssistantLibrary;
using Xunit;

namespace NordaLio.Tests
{
    [Collection("service")]
    public class BusinessTests
    {
        private readonly ILocalService service;

        public BusinessTests(ServiceFixture fixture)
        {
            service = fixture.Client;
        }

        [Fact]
        public void DataUpdateSignalIsKeptPerStationAndType()
        {
            // The signal is stored per station MAC and per type, so a different MAC or a different
            // type returns an empty list.
            service.SetDataUpdateStatus("CC-00-00-00-00-01", "goods-changed", "goods");
            Assert.Equal(new[] { "goods-changed" }, service.GetDataUpdateStatus("CC-00-00-00-00-01", "goods"));
            Assert.Empty(service.GetDataUpdateStatus("CC-00-00-00-00-02", "goods"));
            Assert.Empty(service.GetDataUpdateStatus("CC-00-00-00-00-01", "rooms"));
        }

        [Fact]
        public void InventoryAnswersTheStockOfTheGoodsAsked()
        {
            TestDatabase.Execute("DELETE FROM base_goods_inventory");
            // Goods 13 is present but not requested, so a count of 2 shows that only the asked ids
            // come back; decimals such as 4.5 keep their fraction.
            TestDatabase.Execute("INSERT INTO base_goods_inventory (i_goods_id, f_quantity) VALUES (11, 4.5), (12, 20), (13, 7)");

            Dictionary<int, decimal> stock = service.GetGoodsInventory(new List<int> { 11, 12 });
            Assert.Equal(2, stock.Count);
            Assert.Equal(4.5m, stock[11]);
            Assert.Equal(20m, stock[12]);
            // An empty id list gives an empty dictionary rather than all stock.
            Assert.Empty(service.GetGoodsInventory(new List<int>()));
        }

        [Fact]
        public void BusinessHoursReachTheBusinessLayer()
        {
            service.SetBussinessTime("09:30", "23:00");
            // The wait result is not asserted; the equality checks that follow fail if the values
            // never arrive within 5 seconds.
            ServiceFixture.WaitFor(() => BossDataServiceTask.BussinessEndTime == "23:00", 5);
            Assert.Equal("09:30", BossDataServiceTask.BussinessStartTime);
            Assert.Equal("23:00", BossDataServiceTask.BussinessEndTime);
        }
    }
}
