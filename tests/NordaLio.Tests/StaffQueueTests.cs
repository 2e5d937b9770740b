/*
 * Tests the staff queue of one role. StartQueue seeds a role with three staff and one service
 * item, then has the service build its queue. The tests then watch the order through
 * GetServerWordUserSort while serving, ringing bells and moving staff. The order is also saved in
 * base_server_work, which one test reads back.
 */
using System.Collections.Generic;
using System.Linq;
using NordaLio.DataContract;
using Xunit;

namespace NordaLio.Tests
{
    [Collection("service")]
    public class StaffQueueTests
    {
        private readonly ILocalService service;

        public StaffQueueTests(ServiceFixture fixture)
        {
            service = fixture.Client;
        }

        private List<int> Queue()
        {
            return service.GetServerWordUserSort(1).Select(s => s.staff_pk).ToList();
        }

        /// <summary>
        /// Wipes the queue tables and seeds role 1 with the given clock-in flag. It adds three
        /// staff from the SQL values text (pk, number, name, gender, serve state), links them to
        /// role 1 and adds item 1, then StartCurrentUserWork builds the queue.
        /// </summary>
        private void StartQueue(int clockIn, string staffStates)
        {
            foreach (string table in new[] { "base_server_work_role", "emp_staff_info", "base_server_work_user", "base_server_item_info", "base_server_work" })
                TestDatabase.Execute("DELETE FROM " + table);
            TestDatabase.Execute("INSERT INTO base_server_work_role (pk, v_nmae, i_roster_type, i_enable_clockin) VALUES (1, 'Foot massage', 0, @p0)", clockIn);
            TestDatabase.Execute("INSERT INTO emp_staff_info (pk, v_no, v_name, i_gender, i_serve_state) VALUES " + staffStates);
            TestDatabase.Execute("INSERT INTO base_server_work_user (i_role, i_staff) VALUES (1,1),(1,2),(1,3)");
            TestDatabase.Execute("INSERT INTO base_server_item_info (pk, v_no, v_name, s_name, i_work_role) VALUES (1,'S01','Foot massage 60','Foot massage 60',1)");
            service.StartCurrentUserWork();
        }

        [Fact]
        public void ClockInRoleServesOnlyClockedInStaff()
        {
            // With clock-in on, only staff 2, whose serve state is 5, is expected to be served.
            // Once served it moves to the back.
            StartQueue(1, "(1,'001','Staff A',0,2),(2,'002','Staff B',1,5),(3,'003','Staff C',0,4)");
            Assert.Equal(2, service.GetNextWordUser(1).staff_pk);
            Assert.Equal(2, Queue().Last());
        }

        [Fact]
        public void ShuffledQueueCanPutAnyStaffLast()
        {
            // All three staff share serve state 2. Across 20 rebuilds, more than one staff must
            // have ended up last.
            StartQueue(0, "(1,'001','Staff A',0,2),(2,'002','Staff B',1,2),(3,'003','Staff C',0,2)");
            HashSet<int> lastStaff = new HashSet<int>();
            for (int i = 0; i < 20; i++)
            {
                service.StartCurrentUserWork();
                lastStaff.Add(Queue().Last());
            }
            Assert.True(lastStaff.Count > 1);
        }

        private ServerStaffWorkModel Staff(int staffPk)
        {
            return service.GetCurrentUserWork()[1].Single(s => s.staff_pk == staffPk);
        }

        [Fact]
        public void BellsChangeTheStaffsServiceCountAndPlace()
        {
            StartQueue(0, "(1,'001','Staff A',0,2),(2,'002','Staff B',1,2),(3,'003','Staff C',0,2)");
            int first = Queue().First();

            // An upper bell for item 1 makes the staff busy on that item, counts one service and
            // sends it to the back.
            service.SetWordUserBell(ERowClock.UpperBell, first, 1, false);
            ServerStaffWorkModel staff = Staff(first);
            Assert.Equal(EStaffWorkStatus.Busy, staff.StaffStaus);
            Assert.Equal("1", staff.current_server);
            Assert.Equal(1, staff.ClockCount);
            Assert.Equal(first, Queue().Last());

            // The down bell frees the staff but keeps its count at 1.
            service.SetWordUserBell(ERowClock.DownBell, first, 1, false);
            staff = Staff(first);
            Assert.Equal(EStaffWorkStatus.Normal, staff.StaffStaus);
            Assert.Equal("", staff.current_server);
            Assert.Equal(1, staff.ClockCount);

            int chosen = Queue().First();
            // With the last argument true, the upper bell leaves the served staff at the front.
            service.SetWordUserBell(ERowClock.UpperBell, chosen, 1, true);
            Assert.Equal(chosen, Queue().First());
            // A return-back bell undoes the service: the staff goes back to the front and its
            // count drops to 0.
            service.SetWordUserBell(ERowClock.ReturnBackBell, first, 1, false);
            Assert.Equal(first, Queue().First());
            Assert.Equal(0, Staff(first).ClockCount);

            // Item 999 doesn't exist, so the staff stays Normal.
            service.SetWordUserBell(ERowClock.UpperBell, first, 999, false);
            Assert.Equal(EStaffWorkStatus.Normal, Staff(first).StaffStaus);
        }

        [Fact]
        public void QueueIsBuiltServedAndReordered()
        {
            StartQueue(0, "(1,'001','Staff A',0,2),(2,'002','Staff B',1,2),(3,'003','Staff C',0,1)");
            List<int> queue = Queue();
            Assert.Equal(new[] { 1, 2, 3 }, queue.OrderBy(pk => pk));
            Assert.Equal(1, TestDatabase.Count("SELECT COUNT(*) FROM base_server_work"));

            ServerStaffWorkModel next = service.GetNextWordUser(1);
            // Staff 3, the only one with serve state 1, is passed over. The next staff served
            // moves to the back.
            int first = queue.First(pk => pk != 3);
            Assert.Equal(first, next.staff_pk);
            Assert.Equal(first, Queue().Last());

            // Place 1 is the front.
            Assert.True(service.ResetWordUserBell(1, 3, 1));
            Assert.Equal(3, Queue().First());
            int second = Queue()[1];
            Assert.True(service.AdjustmentWordUserQueue(1, second, true));
            Assert.Equal(second, Queue().First());
            // The saved order is the pks joined with ';' plus a trailing ';', for example 3;2;1;.
            Assert.Equal(1, TestDatabase.Count("SELECT COUNT(*) FROM base_server_work WHERE v_staffno_list_last = '" + string.Join(";", Queue()) + ";'"));
            // Moving a staff who is already first answers false.
            Assert.False(service.AdjustmentWordUserQueue(1, second, true));

            queue = Queue();
            Assert.True(service.ResetWordUserBell(1, queue[2], 2));
            // Place 2 for the last staff turns a,b,c into a,c,b. The clock indexes are renumbered
            // 1, 2, 3 after each move.
            Assert.Equal(new[] { queue[0], queue[2], queue[1] }, Queue());
            Assert.Equal(new[] { 1, 2, 3 }, service.GetServerWordUserSort(1).Select(s => s.ClockIndex));
            Assert.True(service.ResetWordUserBell(1, queue[0], 3));
            Assert.Equal(new[] { 1, 2, 3 }, service.GetServerWordUserSort(1).Select(s => s.ClockIndex));

            // An unknown role gives no next staff and an empty queue.
            Assert.Null(service.GetNextWordUser(999));
            Assert.Empty(service.GetServerWordUserSort(999));
        }
    }
}
