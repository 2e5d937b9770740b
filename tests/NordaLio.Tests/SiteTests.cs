/*
 * Tests how the service shares bills and members between stations. The first station to act on a
 * bill or member holds it, and others get the holder's status back. Deleting or unlocking by the
 * holder's MAC frees it. CheckoutList and BillLocks alias static state that the hosted service
 * changes in this same process.
 */
using System;
using NordaLio.DataContract;
using Xunit;
using CheckoutList = TZXMCBussinessLibrary.Modules.StaticVariables.PublicVariables;
using BillLocks = ZenrarenScsyndataLibrary.API.CheckoutManager.APICheckoutBillsLock;

namespace NordaLio.Tests
{
    [Collection("service")]
    public class SiteTests
    {
        private readonly ILocalService service;

        public SiteTests(ServiceFixture fixture)
        {
            service = fixture.Client;
        }

        private static SiteBillStateModel Bill(string orderNo, string mac, EBillStatus status)
        {
            return new SiteBillStateModel { SiteBillNo = orderNo, SiteBillMac = mac, SiteBillStatus = status, SiteBillIP = "127.0.0.1", SiteBillTime = DateTime.Now };
        }

        [Fact]
        public void BillCheckedOutByOneStationIsRefusedToAnotherUntilDeleted()
        {
            // There is no other holder, so the answer is NoneBill and the order joins the
            // checking-out list.
            Assert.Equal(EBillStatus.NoneBill, service.NoticeSiteOperate(Bill("D1001", "bb-00-00-00-00-01", EBillStatus.CheckoutBill)));
            Assert.Contains("D1001", CheckoutList.CheckingOutOrderList);

            // A second station on the same bill gets the holder's status, CheckoutBill, and its
            // own entry isn't recorded.
            Assert.Equal(EBillStatus.CheckoutBill, service.NoticeSiteOperate(Bill("D1001", "BB-00-00-00-00-02", EBillStatus.PlaceOrder)));
            Assert.DoesNotContain(service.GetSiteBills(), b => b.SiteBillMac == "BB-00-00-00-00-02");

            // Deleting by the holder's MAC frees the bill and queues a lock message of type 1 for
            // it.
            service.DeleteSiteBill("bb-00-00-00-00-01");
            Assert.DoesNotContain("D1001", CheckoutList.CheckingOutOrderList);
            Assert.Contains(BillLocks.Messages, m => m.OrderNo == "D1001" && m.LockType == 1);
            Assert.Equal(EBillStatus.NoneBill, service.NoticeSiteOperate(Bill("D1001", "BB-00-00-00-00-02", EBillStatus.PlaceOrder)));
            // Station 02 now holds the bill, so station 03 gets PlaceOrder. The next line removes
            // station 02's entry.
            Assert.Equal(EBillStatus.PlaceOrder, service.NoticeSiteOperate(Bill("D1001", "BB-00-00-00-00-03", EBillStatus.PlaceOrder)));
            service.DeleteSiteBill("BB-00-00-00-00-02");
        }

        [Fact]
        public void BillWithoutStationMacIsNotRecorded()
        {
            // A null MAC gets NoneBill, but nothing is kept.
            Assert.Equal(EBillStatus.NoneBill, service.NoticeSiteOperate(Bill("D1002", null, EBillStatus.CheckoutBill)));
            Assert.DoesNotContain(service.GetSiteBills(), b => b.SiteBillNo == "D1002");
        }

        [Fact]
        public void MemberLockedByOneStationIsFreedByItsUnlock()
        {
            service.LockMember(new SiteMemberModel { MemberNo = "M001", MemberCardNo = "C001", SiteMemStatus = EMemberStatus.CheckOut, SiteMemeberMac = "BB-00-00-00-00-04", LockTime = DateTime.Now });

            // The lock is found by card number here and by member number below.
            SiteMemberModel locked = service.GetSiteMemberStatus("C001");
            Assert.Equal("BB-00-00-00-00-04", locked.SiteMemeberMac);
            Assert.Equal(EMemberStatus.CheckOut, locked.SiteMemStatus);

            // An unlock from a MAC other than the locker's leaves the lock in place.
            service.UnlockMember("BB-00-00-00-00-05");
            Assert.NotNull(service.GetSiteMemberStatus("M001"));
            service.UnlockMember("BB-00-00-00-00-04");
            Assert.Null(service.GetSiteMemberStatus("M001"));
            Assert.Null(service.GetSiteMemberStatus("unknown"));
        }
    }
}
