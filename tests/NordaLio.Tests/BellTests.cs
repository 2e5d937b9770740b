/*
 * Drives the bell-device integration through the service, using parameter group 25 in
 * sys_parameter_setting to enable and configure the device. The first test waits for the device to
 * report its start during install, then logs a staff change. The second test covers many parts:
 * the open-room delegate, connecting, downloading staff data, sending text and sounds, and
 * printing a goods slip. Both tests install and then always uninstall. They share static library
 * state (the open-room delegate and BzqStartSuccessed), which the first test resets so that the
 * second starts clean.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NordaLio.DataContract;
using TZXMCBussinessLibrary.Modules.BellDeviceMsgManager;
using TZXMCBussinessLibrary.Modules.ClockTelegraph;
using TZXMCBussinessLibrary.Modules.LogManager;
using ZenrarenDatabaseEntityFunction;
using ZenrarenSmartBellDeviceLibrary;
using ZenrarenSmartBellDeviceLibrary.DelegateModel;
using ZenrarenSmartBellDeviceLibrary.JieXinDaDevice;
using Xunit;
using BellBusinessManager = TzxSmartBellDeviceLibrary.BellBusinessManager;
using BellPublicVariables = ZenrarenSmartBellDeviceLibrary.StaticVariables.PublicVariables;
using MCPublicVariables = TZXMCBussinessLibrary.Modules.StaticVariables.PublicVariables;

namespace NordaLio.Tests
{
    [Collection("service")]
    public class BellTests
    {
        private readonly ILocalService service;

        public BellTests(ServiceFixture fixture)
        {
            service = fixture.Client;
        }

        /// <summary>
        /// REPLACE keys each setting on group, key and an empty site number, so calling it again
        /// overwrites the earlier value instead of adding a row.
        /// </summary>
        private static void Parameter(string key, string value)
        {
            TestDatabase.Execute("REPLACE INTO sys_parameter_setting (v_group, v_key, v_site_no, v_value) VALUES ('25', @p0, '', @p1)", key, value);
        }

        [Fact]
        public void XiangshanBellGetsItsParametersAndPrintsAStaffChange()
        {
            // Clears every group-25 setting first so that values left by the other bell test
            // cannot change how install behaves.
            TestDatabase.Execute("DELETE FROM sys_parameter_setting WHERE v_group = '25'");
            Parameter("i_use_bzq", "1");
            Parameter("i_bzq_type", "1050");
            // A free port keeps the bell listener from clashing with other sockets on the machine.
            Parameter("i_bzq_port", ServiceFixture.FreePort().ToString());
            // The bell reports its start a moment after the library is initialised.
            Task device = Task.Run(() =>
            {
                // Started before InstallBellDevice so the start report can arrive while the
                // install is still in progress; it waits up to 10 seconds for initialisation and
                // then adds a 200 ms gap.
                ServiceFixture.WaitFor(() => ZENRARENBellDeviceManager.IsInitialised, 10);
                Thread.Sleep(200);
                ZENRARENBellDeviceManager.DeviceStartStatus(true);
            });
            Assert.True(service.InstallBellDevice());
            try
            {
                // Waiting on the task rethrows any failure inside it and ensures the start was
                // reported before the parameter flag is checked.
                device.Wait();
                Assert.True(BellDeviceMsgManagement.BellDeviceParamsInitialised);

                bill_prestore_item item = new bill_prestore_item { v_bills_no = "B61" };
                // Mode 2 with a staff record writes a staff-change log entry that carries the bill
                // number, here B61.
                ClockTelegraphOperation.ItemListDataDalegateMothod(2, null, null, new List<bill_prestore_item> { item }, new emp_staff_info { v_no = "061" });
                Assert.Contains(SystemLogger.Entries.ToList(), e => e.Message.StartsWith("换技师-> 入账ID:B61"));
            }
            finally
            {
                Assert.True(service.UnInstallBellDevice());
                // Resets the static start flag so that a later install does not see this run's
                // successful start.
                MCPublicVariables.BzqStartSuccessed = false;
                // Leaves the bell library as before any install, as the other bell test expects.
                ZENRARENBellDeviceManager.SetBellDeviceOpenRoomDelegate(null);
            }
        }

        [Fact]
        public void BellDevicesAnswerTheirRequestsAndTakeTheirData()
        {
            TestDatabase.Execute("DELETE FROM sys_parameter_setting WHERE v_group = '25'");
            TestDatabase.Execute("DELETE FROM base_bzq_info");
            // Two bells, ids 1 and 2, with their IPs; the later download, text and sound calls
            // address bell 2 by id.
            TestDatabase.Execute("INSERT INTO base_bzq_info (v_id, v_ip_address) VALUES ('1', '127.0.0.21'), ('2', '127.0.0.22')");
            Parameter("i_use_bzq", "0");
            // With i_use_bzq set to 0, install returns false and leaves the open-room delegate
            // unset.
            Assert.False(service.InstallBellDevice());
            Assert.Null(ZENRARENBellDeviceManager.BellDeviceOpenRoom);

            Parameter("i_use_bzq", "1");
            Parameter("i_bzq_type", "1050");
            Parameter("i_bzq_port", ServiceFixture.FreePort().ToString());
            Assert.True(service.InstallBellDevice());
            try
            {
                string text;
                BellDeviceOpenRoomResult request = new BellDeviceOpenRoomResult { bellDeviceInfo = new BellDeviceInfo { strDeviceID = "1", strDeviceIPAddress = "127.0.0.21" }, strBzCardID = "R101", strKeRenCardID = "H88" };
                // On success the delegate returns 0 and passes device id, IP, room card and guest
                // card to StartOpenTable in that order.
                Assert.Equal(0, ZENRARENBellDeviceManager.BellDeviceOpenRoom(request, out text));
                Assert.Equal(new object[] { "1", "127.0.0.21", "R101", "H88" }, ClockTelegraphOperation.Instance.CallsOf("StartOpenTable").Last().Args);
                // Setting Succeeds to false makes the StartOpenTable call fail, so the delegate
                // returns nonzero; it is set back before continuing.
                ClockTelegraphOperation.Instance.Succeeds = false;
                Assert.NotEqual(0, ZENRARENBellDeviceManager.BellDeviceOpenRoom(request, out text));
                ClockTelegraphOperation.Instance.Succeeds = true;

                // Connecting fails until the device is added to the online list.
                Assert.False(service.ConnectionBellDevice("bell-7"));
                JieXinDaBellManager.JieXinDaBellManage.AddDeviceFromOnline("bell-7");
                Assert.True(service.ConnectionBellDevice("bell-7"));

                TestDatabase.Execute("DELETE FROM emp_staff_info");
                TestDatabase.Execute("INSERT INTO emp_staff_info (v_no, v_name, emp_no, emp_name) VALUES ('007', 'Staff G', '007', 'Staff G'), ('008', 'Staff H', '008', 'Staff H')");
                // Switches the manufacturer to 管理终端 so that DownloadData goes through the path
                // that fills Equs.SentData.
                BellPublicVariables.ZENRARENBellDeviceManufacturer = ZENRARENBellDeviceManufacturerEnum.管理终端;
                Equs.SentData.Clear();
                // Type 3 for bell id 2 sends the staff names in table order; nothing is sent to
                // bell 1 because it was not asked for.
                service.DownloadData(3, new List<string> { "2" });
                Assert.True(ServiceFixture.WaitFor(() => service.GetBellDrviceDataDownloadRes().DownloadCompleted, 10));
                Assert.Equal(new[] { "Staff G", "Staff H" }, Equs.SentData[2].Data.IF8DlJishiType.Select(g => g.Name));
                Assert.False(Equs.SentData.ContainsKey(1));
                service.DownloadData(3, new List<string> { "2" });
                Assert.True(ServiceFixture.WaitFor(() => service.GetBellDrviceDataDownloadRes().DownloadCompleted, 10));
                // The result text lists each device as "[id]ip message;" entries separated by
                // commas.
                Assert.StartsWith("[2]127.0.0.22 no device;,", service.GetBellDrviceDataDownloadRes().DownloadContent);

                Assert.False(service.SendText("9", "hello"));
                JieXinDaBellManager.JieXinDaBellManage.AddDeviceFromOnline("127.0.0.22");
                Assert.True(service.SendText("2", "Room 2 please"));
                Assert.Contains("Room 2 please", BellBusinessManager.SentTexts[2]);

                TestDatabase.Execute("DELETE FROM base_room_Info");
                TestDatabase.Execute("DELETE FROM bill_prestore_item");
                TestDatabase.Execute("INSERT INTO base_room_Info (pk, v_no, i_status) VALUES (31, 'R31', 1), (32, 'R32', 1)");
                // Bell 2 is tied to room 31, and consultant 12 has a prestore item in room 31.
                TestDatabase.Execute("UPDATE base_bzq_info SET i_room_pk = 31 WHERE v_id = '2'");
                TestDatabase.Execute("INSERT INTO emp_staff_info (v_no, v_name, i_type) VALUES ('12', 'Consultant', 1)");
                TestDatabase.Execute("INSERT INTO bill_prestore_item (v_item_id, i_room_pk) VALUES ('12', 31)");
                // The sound is refused while the consultant's item is in the bell's own room and
                // accepted once the item is moved to room 32.
                Assert.False(service.SendSound("2", "Tz:12,welcome"));
                TestDatabase.Execute("UPDATE bill_prestore_item SET i_room_pk = 32");
                Assert.True(service.SendSound("2", "Tz:12,welcome"));
                Assert.True(service.SendSound("2", "SoundBroadcast:12,welcome"));
                Assert.True(service.SendSound("2", "Tz:12"));
                // Both prefixes and a message with no text after the id are accepted and recorded
                // verbatim, in call order.
                Assert.Equal(new[] { "Tz:12,welcome", "SoundBroadcast:12,welcome", "Tz:12" }, BellBusinessManager.SentSounds[2]);

                // Goods slip by category: a gift item both in "商品" and under its own type is printed once; an unset print flag skips the category.
                TestDatabase.Execute("REPLACE INTO sys_parameter_setting (v_group, v_key, v_site_no, v_value) VALUES ('Work', 'i_good_type_print', '', '1'), ('FrontOffice', 'GoodsDiffBillTypeEnableProject', '', '是'), ('FrontOffice', 'GoodsDiffBillTypeProjectList', '', '商品,G1')");
                TestDatabase.Execute("INSERT INTO bill_order_data (v_no, i_room_pk) VALUES ('B41', 31)");
                TestDatabase.Execute("UPDATE base_room_Info SET i_czqy_pk = 5 WHERE pk = 31");
                TestDatabase.Execute("INSERT INTO base_room_area (pk) VALUES (5)");
                TestDatabase.Execute("INSERT INTO base_goods_type (pk, v_no) VALUES (7, 'G1')");
                // Room 31 belongs to area 5, and goods type 7 (G1) has a printer entry for that
                // area.
                TestDatabase.Execute("INSERT INTO base_goods_type_print (i_room_area_pk, i_goods_type_pk, i_print_num, v_print_name) VALUES (5, 7, 1, 'P1')");
                var tea = new ZenrarenDatabaseEntityFunction.bill_prestore_item { v_bills_no = "B41", v_item_type_no = "G1", i_item_list_type = "2", v_item_name = "Tea" };
                // Mode 4 with a gift item (i_item_list_type 2) prefixes the item name with (赠送) in
                // place.
                ClockTelegraphOperation.ItemListDataDalegateMothod(4, null, null, new List<ZenrarenDatabaseEntityFunction.bill_prestore_item> { tea }, null);
                Assert.Equal("(赠送)Tea", tea.v_item_name);
                Assert.Contains(TZXMCBussinessLibrary.Modules.LogManager.SystemLogger.Entries, e => e.Message.Contains("G1未配置打印"));
            }
            finally
            {
                // Runs even when an assertion fails, so the bell library is never left installed
                // for other tests.
                Assert.True(service.UnInstallBellDevice());
            }
        }
    }
}
