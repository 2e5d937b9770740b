/*
 * Builds, stores, restores and reorders staff rotation queues, each a list of ServerStaffWorkModel
 * in which ClockIndex is a person's current turn and ServerIndex their starting turn. The Start
 * methods build fresh queues, either shuffled or ranked by commission record count, and write each
 * one to a base_server_work row for the current period as two ';'-separated lists of staff keys.
 * The two GetServer...DicDB methods parse those rows back into queues. None of these methods
 * assigns PublicVariables.CurrentServerWorkUserDic; it is filled by their callers.
 * GetNextStaffEmp, SetStaffWorkBell, ResetStaffWorkSortIndex and AdjustmentQueue look up queues in
 * that shared dictionary by rule pk and change ClockIndex values in place.
 * SaveServerRuleDataForServer then writes the new order to the row that already exists for that
 * rule.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Text;
using NordaLio.DataContract;
using ZenrarenDatabaseEntityFunction.BLL.GoodsManagement;
using ZenrarenDatabaseEntityFunction;
using ZenrarenDatabaseEntityFunction.BLL.ServerRulesManagment;
using ZenrarenDatabaseEntityFunction.BLL.EmployeeManagement;
using ZenrarenDatabaseEntityFunction.BLL.FrontSettingManagement;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using NordaLio.StaticVariables;
using ZENRARENCommonFunction.Log;
using TZXMCBussinessLibrary.Modules.QueueManagerment;
using System.Data;
using TZXMCBussinessLibrary;
using TZXMCBussinessLibrary.Modules.SchedulingManager;
using System.Threading.Tasks;
using ZenrarenDatabaseEntityFunction.BLL.SystemManagement;

namespace NordaLio.ServerWorkManagment
{
    /// <summary>
    /// 服务（服务员）管理
    /// </summary>
    public class ServerWorkManager
    {
        /// <summary>
        /// Shared by every shuffle in this class. ShuffleList draws its insertion positions from
        /// it.
        /// </summary>
        private static Random random = new Random();

        #region 1.方法集合
        /// <summary>
        /// 获取某个角色下的顾客列表
        /// </summary>
        /// <param name="i_role">角色主键</param>
        /// <returns></returns>
        public static List<ServerStaffWorkModel> GetServerRoleStaff(int i_role)
        {
            List<ServerStaffWorkModel> roleStaff;
            // A missing key and a key mapped to null both return a new empty list, so callers can
            // enumerate the result without checking it.
            if (!StaticVariables.PublicVariables.CurrentServerWorkUserDic.TryGetValue(i_role, out roleStaff) || roleStaff == null)
            {
                return new List<ServerStaffWorkModel>();
            }
            // Returns a sorted copy of the list. Reordering the copy leaves the shared queue
            // alone, but the entries are the same objects, so changing a field on one changes the
            // queue.
            return roleStaff.OrderBy(m => m.ClockIndex).ToList();
        }

        /// <summary>
        /// 随机排序
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sourceList"></param>
        /// <returns></returns>
        private static List<T> ShuffleList<T>(List<T> sourceList)
        {
            // Builds a new list and leaves the source unchanged.
            List<T> listNew = new List<T>();
            foreach (T item in sourceList)
            {
                // Each item goes into a random slot from 0 to the current count, inclusive, which
                // gives every ordering the same chance. Example: A goes in alone, B lands before
                // or after A, and C lands in one of three slots.
                listNew.Insert(random.Next(listNew.Count + 1), item);
            }

            return listNew;
        }

        /// <summary>
        /// 数据转换
        /// </summary>
        /// <param name="role"></param>
        /// <param name="emp_staff_info"></param>
        /// <returns></returns>
        private static List<ServerStaffWorkModel> ConvertRoleStaff(base_server_work_role role, List<emp_staff_info> emp_staff_info)
        {
            List<ServerStaffWorkModel> serverStaffWorkModelList = new List<ServerStaffWorkModel>();
            // The role's assigned users are shuffled first, so the starting order is random each
            // time a queue is built.
            List<base_server_work_user> serverRoleUserModelList = ShuffleList(RulesManager.Instance.GetRoleUserModelList(role.pk));
            // index advances only when a user is matched to an employee, so positions stay
            // contiguous from 1. Example: if the shuffled users are P, Q, R and Q has no employee
            // row, the result is P=1, R=2.
            int index = 1;
            foreach (base_server_work_user item in serverRoleUserModelList)
            {
                // A user whose i_staff matches no employee row is dropped from the queue.
                emp_staff_info info = emp_staff_info.FirstOrDefault(m => m.pk == item.i_staff);
                if (info != null)
                {
                    ServerStaffWorkModel serverStaffWorkModel = new ServerStaffWorkModel();
                    serverStaffWorkModel.ServerIndex = index;
                    serverStaffWorkModel.StaffStaus = EStaffWorkStatus.Normal;
                    serverStaffWorkModel.staff_name = info.v_name;
                    serverStaffWorkModel.staff_no = info.v_no;
                    serverStaffWorkModel.staff_pk = info.pk;
                    serverStaffWorkModel.ClockIndex = index; //默认下钟顺位等于上钟顺位
                    // Clock-in checking is on only when the value is exactly 1. Any other value
                    // leaves it off.
                    serverStaffWorkModel.IsVerificationClockIn = role.i_enable_clockin == 1;
                    // i_gender 0 maps to BOY. Every other value maps to GIRL.
                    serverStaffWorkModel.staff_gender = info.i_gender == 0 ? ETechnicianGender.BOY : ETechnicianGender.GIRL;
                    serverStaffWorkModelList.Add(serverStaffWorkModel);
                    index++;
                }
            }
            return serverStaffWorkModelList;
        }

        /// <summary>
        /// 获取临时数据
        /// </summary>
        /// <returns></returns>
        private static List<emp_commission_record> GetCompTempData()
        {
            List<emp_commission_record> recordList = new List<emp_commission_record>();
            return recordList;
        }

        /// <summary>
        /// 开启服务员上钟数据集
        /// </summary>
        public static Dictionary<int, List<ServerStaffWorkModel>> StartServerWorkUserDic()
        {
            // The result is keyed by service item pk, with one queue per service item that has a
            // work rule set.
            Dictionary<int, List<ServerStaffWorkModel>> serverWorkUserDic = new Dictionary<int, List<ServerStaffWorkModel>>(); //房间与动作对应房间主键（上钟操作类型改为服务项目类型）
            if (!SystemRegisterInfo())
            {
                return serverWorkUserDic;
            }

            List<base_server_item_info> serverItemInfoModelList = GoodsManagement.Instance.GetServiceItemModelList();
            if (serverItemInfoModelList == null || serverItemInfoModelList.Count == 0)
            {
                return serverWorkUserDic;
            }

            // Employee rows supply names, numbers and gender. Each early return hands back an
            // empty map before the save step, so nothing is written.
            List<emp_staff_info> emp_staff_info = EmployeeManager.Instance.GetEmployeeInfoModelList();
            if (emp_staff_info == null || emp_staff_info.Count == 0)
            {
                return serverWorkUserDic;
            }

            foreach (base_server_item_info item in serverItemInfoModelList)
            {
                try
                {
                    // Items whose work rule is null or 0 get no queue.
                    if (item.i_work_role == null || item.i_work_role == 0)
                    {
                        continue;
                    }

                    //根据条件获取排钟信息
                    base_server_work_role role = RulesManager.Instance.GetReservationInfoModel(item.i_work_role.Value);
                    // A rule with no roster type is skipped, and its item gets no entry.
                    if (role == null || role.i_roster_type == null)
                    {
                        continue;
                    }

                    //开启类型排序
                    List<emp_commission_record> recordList = EmployeeManager.Instance.GetEmpComsRecordModelList(item.pk);
                    List<ServerStaffWorkModel> serverStaffWorkModelList = new List<ServerStaffWorkModel>();
                    // With no commission records for this item, or with roster type 0, the queue
                    // is the role's users in random order. A roster type other than 1 or 2 that
                    // has records matches no case below. For that type only the shuffled fill-in
                    // loop runs, so the result is random too.
                    if (recordList == null || recordList.Count == 0 || role.i_roster_type == 0)
                    {
                        serverStaffWorkModelList = ConvertRoleStaff(role, emp_staff_info);
                    }
                    else
                    {
                        // The ranked part and the fill-in loop share serverIndex, so numbering
                        // continues without a gap.
                        int serverIndex = 1;
                        switch (role.i_roster_type)
                        {

                            case 1:
                                // Type 1 makes one entry per distinct staff key, with the most
                                // records first. Names and numbers come from each group's first
                                // record. The sort is stable, so equal counts keep the order in
                                // which each key first appears. Example: records A,C,A,B,A,C give
                                // A=1, C=2, B=3.
                                foreach (var re in recordList.GroupBy(m => m.i_staff_pk).Select(m => new { i_staff_pk = m.FirstOrDefault().i_staff_pk, i_goods_pk = m.FirstOrDefault().i_goods_pk, v_staff_name = m.FirstOrDefault().v_staff_name, v_staff_no = m.FirstOrDefault().v_staff_no, i_Count = m.Count() }).OrderByDescending(m => m.i_Count))
                                {
                                    ServerStaffWorkModel serverStaffWorkModel = new ServerStaffWorkModel();
                                    serverStaffWorkModel.ServerIndex = serverIndex;
                                    serverStaffWorkModel.StaffStaus = EStaffWorkStatus.Normal;
                                    serverStaffWorkModel.staff_name = re.v_staff_name;
                                    serverStaffWorkModel.staff_no = re.v_staff_no;
                                    // A record with a null staff key throws here. The catch below
                                    // logs it, and this item gets no queue.
                                    serverStaffWorkModel.staff_pk = re.i_staff_pk.Value;
                                    serverStaffWorkModel.ClockIndex = serverIndex;
                                    // Gender is set only when the staff key matches an employee
                                    // row. Staff taken from records are queued even if they are
                                    // not among the role's users.
                                    emp_staff_info emp = emp_staff_info.FirstOrDefault(m => m.pk == re.i_staff_pk);
                                    if (emp != null)
                                    {
                                        serverStaffWorkModel.staff_gender = emp.i_gender == 0 ? ETechnicianGender.BOY : ETechnicianGender.GIRL;
                                    }
                                    serverStaffWorkModel.IsVerificationClockIn = role.i_enable_clockin == 1;
                                    serverStaffWorkModelList.Add(serverStaffWorkModel);
                                    serverIndex++;
                                }
                                break;
                            case 2:
                                // Type 2 uses the same grouping with the fewest records first.
                                // With the example above, the result is B=1, C=2, A=3.
                                foreach (var re in recordList.GroupBy(m => m.i_staff_pk).Select(m => new { i_staff_pk = m.FirstOrDefault().i_staff_pk, i_goods_pk = m.FirstOrDefault().i_goods_pk, v_staff_name = m.FirstOrDefault().v_staff_name, v_staff_no = m.FirstOrDefault().v_staff_no, i_Count = m.Count() }).OrderBy(m => m.i_Count))
                                {
                                    ServerStaffWorkModel serverStaffWorkModel = new ServerStaffWorkModel();
                                    serverStaffWorkModel.ServerIndex = serverIndex;
                                    serverStaffWorkModel.StaffStaus = EStaffWorkStatus.Normal;
                                    serverStaffWorkModel.staff_name = re.v_staff_name;
                                    serverStaffWorkModel.staff_no = re.v_staff_no;
                                    serverStaffWorkModel.staff_pk = re.i_staff_pk.Value;
                                    serverStaffWorkModel.ClockIndex = serverIndex;
                                    emp_staff_info emp = emp_staff_info.FirstOrDefault(m => m.pk == re.i_staff_pk);
                                    if (emp != null)
                                    {
                                        serverStaffWorkModel.staff_gender = emp.i_gender == 0 ? ETechnicianGender.BOY : ETechnicianGender.GIRL;
                                    }
                                    serverStaffWorkModel.IsVerificationClockIn = role.i_enable_clockin == 1;
                                    serverStaffWorkModelList.Add(serverStaffWorkModel);
                                    serverIndex++;
                                }
                                break;
                        }

                        // Role users without a commission record follow the ranked staff in
                        // shuffled order, and the numbering continues. Example: ranked A=1, C=2,
                        // B=3 and unranked D and E give D and E positions 4 and 5 in random order.
                        foreach (var item1 in ShuffleList(RulesManager.Instance.GetRoleUserModelList(role.pk)))
                        {
                            // Skips anyone already placed by the ranking, so each staff key
                            // appears only once.
                            if (serverStaffWorkModelList.FirstOrDefault(m => m.staff_pk == item1.i_staff) == null)
                            {
                                emp_staff_info emp = emp_staff_info.FirstOrDefault(m => m.pk == item1.i_staff);
                                if (emp != null)
                                {
                                    ServerStaffWorkModel serverStaffWorkModel = new ServerStaffWorkModel();
                                    serverStaffWorkModel.ServerIndex = serverIndex;
                                    serverStaffWorkModel.StaffStaus = EStaffWorkStatus.Normal;
                                    serverStaffWorkModel.staff_name = emp.v_name;
                                    serverStaffWorkModel.staff_no = emp.v_no;
                                    serverStaffWorkModel.staff_pk = emp.pk;
                                    serverStaffWorkModel.ClockIndex = serverIndex;
                                    serverStaffWorkModel.staff_gender = emp.i_gender == 0 ? ETechnicianGender.BOY : ETechnicianGender.GIRL;
                                    serverStaffWorkModel.IsVerificationClockIn = role.i_enable_clockin == 1;
                                    serverStaffWorkModelList.Add(serverStaffWorkModel);
                                    serverIndex++;
                                }
                            }
                        }
                    }

                    // If an item pk appears twice, its first queue is kept.
                    if (!serverWorkUserDic.ContainsKey(item.pk) && serverStaffWorkModelList != null)
                    {
                        serverWorkUserDic.Add(item.pk, serverStaffWorkModelList);
                    }
                }
                catch (Exception ex)
                {
                    // A failure on one item is logged, and the loop goes on to the next item.
                    LogHelper.WriteErrorLog(typeof(ServerWorkManager), "开启服务员上钟数据集--", ex);
                }
            }

            //将数据保存到数据库服务排钟动作表里面
            SaveServerRuleDataForLocal(serverWorkUserDic, true);

            // The save runs with keyedByItem true before returning, and its result does not affect
            // what is returned.
            return serverWorkUserDic;
        }

        /// <summary>
        /// 获取服务员规则集合
        /// </summary>
        /// <returns></returns>
        public static Dictionary<int, List<ServerStaffWorkModel>> StartServerRuleWorkUserDic()
        {
            // Same build as the item-keyed version, but with one queue per work rule keyed by rule
            // pk. Commission records here are fetched per rule.
            Dictionary<int, List<ServerStaffWorkModel>> serverWorkUserDic = new Dictionary<int, List<ServerStaffWorkModel>>(); //房间与动作对应房间主键
            if (!SystemRegisterInfo())
            {
                return serverWorkUserDic;
            }

            List<base_server_work_role> baseServerWorkRoleList = RulesManager.Instance.GetReservationInfoModelList();
            if (baseServerWorkRoleList == null || baseServerWorkRoleList.Count == 0)
            {
                return serverWorkUserDic;
            }
            List<emp_staff_info> emp_staff_info = EmployeeManager.Instance.GetEmployeeInfoModelList();
            if (emp_staff_info == null || emp_staff_info.Count == 0)
            {
                return serverWorkUserDic;
            }

            // This loop has no try/catch, so an exception for any one rule, such as a null staff
            // key in its records, ends the whole call before anything is saved.
            foreach (base_server_work_role item in baseServerWorkRoleList)
            {
                List<ServerStaffWorkModel> serverStaffWorkModelList = new List<ServerStaffWorkModel>();
                // Roster type 0 goes straight to the shuffled build. A null roster type reaches
                // the else branch, matches no case in the switch and ends with only the shuffled
                // fill-in, so it is queued at random instead of skipped.
                if (item.i_roster_type == 0)
                {
                    serverStaffWorkModelList = ConvertRoleStaff(item, emp_staff_info);
                }
                else
                {
                    //开启类型排序
                    List<emp_commission_record> recordList = EmployeeManager.Instance.GetEmpComsRecordServerRuleModelList(item.pk);
                    serverStaffWorkModelList = new List<ServerStaffWorkModel>();
                    if (recordList == null || recordList.Count == 0 || item.i_roster_type == 0)
                    {
                        serverStaffWorkModelList = ConvertRoleStaff(item, emp_staff_info);
                    }
                    else
                    {
                        int serverIndex = 1;
                        switch (item.i_roster_type)
                        {

                            case 1:
                                // Type 1 ranks staff by record count, highest first. Ties keep the
                                // order in which each key first appears.
                                foreach (var re in recordList.GroupBy(m => m.i_staff_pk).Select(m => new { i_staff_pk = m.FirstOrDefault().i_staff_pk, i_goods_pk = m.FirstOrDefault().i_goods_pk, v_staff_name = m.FirstOrDefault().v_staff_name, v_staff_no = m.FirstOrDefault().v_staff_no, i_Count = m.Count() }).OrderByDescending(m => m.i_Count))
                                {
                                    ServerStaffWorkModel serverStaffWorkModel = new ServerStaffWorkModel();
                                    serverStaffWorkModel.ServerIndex = serverIndex;
                                    serverStaffWorkModel.StaffStaus = EStaffWorkStatus.Normal;
                                    serverStaffWorkModel.staff_name = re.v_staff_name;
                                    serverStaffWorkModel.staff_no = re.v_staff_no;
                                    serverStaffWorkModel.staff_pk = re.i_staff_pk.Value;
                                    serverStaffWorkModel.ClockIndex = serverIndex;
                                    emp_staff_info emp = emp_staff_info.FirstOrDefault(m => m.pk == re.i_staff_pk);
                                    if (emp != null)
                                    {
                                        serverStaffWorkModel.staff_gender = emp.i_gender == 0 ? ETechnicianGender.BOY : ETechnicianGender.GIRL;
                                    }
                                    serverStaffWorkModel.IsVerificationClockIn = item.i_enable_clockin == 1;
                                    serverStaffWorkModelList.Add(serverStaffWorkModel);
                                    serverIndex++;
                                }
                                break;
                            case 2:
                                // Type 2 is the reverse, lowest count first.
                                foreach (var re in recordList.GroupBy(m => m.i_staff_pk).Select(m => new { i_staff_pk = m.FirstOrDefault().i_staff_pk, i_goods_pk = m.FirstOrDefault().i_goods_pk, v_staff_name = m.FirstOrDefault().v_staff_name, v_staff_no = m.FirstOrDefault().v_staff_no, i_Count = m.Count() }).OrderBy(m => m.i_Count))
                                {
                                    ServerStaffWorkModel serverStaffWorkModel = new ServerStaffWorkModel();
                                    serverStaffWorkModel.ServerIndex = serverIndex;
                                    serverStaffWorkModel.StaffStaus = EStaffWorkStatus.Normal;
                                    serverStaffWorkModel.staff_name = re.v_staff_name;
                                    serverStaffWorkModel.staff_no = re.v_staff_no;
                                    serverStaffWorkModel.staff_pk = re.i_staff_pk.Value;
                                    serverStaffWorkModel.ClockIndex = serverIndex;
                                    emp_staff_info emp = emp_staff_info.FirstOrDefault(m => m.pk == re.i_staff_pk);
                                    if (emp != null)
                                    {
                                        serverStaffWorkModel.staff_gender = emp.i_gender == 0 ? ETechnicianGender.BOY : ETechnicianGender.GIRL;
                                    }
                                    serverStaffWorkModel.IsVerificationClockIn = item.i_enable_clockin == 1;
                                    serverStaffWorkModelList.Add(serverStaffWorkModel);
                                    serverIndex++;
                                }
                                break;
                        }

                        // Unranked role users follow in random order, numbered after the ranked
                        // ones.
                        foreach (var item1 in ShuffleList(RulesManager.Instance.GetRoleUserModelList(item.pk)))
                        {
                            if (serverStaffWorkModelList.FirstOrDefault(m => m.staff_pk == item1.i_staff) == null)
                            {
                                emp_staff_info emp = emp_staff_info.FirstOrDefault(m => m.pk == item1.i_staff);
                                if (emp != null)
                                {
                                    ServerStaffWorkModel serverStaffWorkModel = new ServerStaffWorkModel();
                                    serverStaffWorkModel.ServerIndex = serverIndex;
                                    serverStaffWorkModel.StaffStaus = EStaffWorkStatus.Normal;
                                    serverStaffWorkModel.staff_name = emp.v_name;
                                    serverStaffWorkModel.staff_no = emp.v_no;
                                    serverStaffWorkModel.staff_pk = emp.pk;
                                    serverStaffWorkModel.ClockIndex = serverIndex;
                                    serverStaffWorkModel.staff_gender = emp.i_gender == 0 ? ETechnicianGender.BOY : ETechnicianGender.GIRL;
                                    serverStaffWorkModel.IsVerificationClockIn = item.i_enable_clockin == 1;
                                    serverStaffWorkModelList.Add(serverStaffWorkModel);
                                    serverIndex++;
                                }
                            }
                        }
                    }
                }
                // If a rule pk appears twice, its first queue is kept.
                if (!serverWorkUserDic.ContainsKey(item.pk) && serverStaffWorkModelList != null)
                {
                    serverWorkUserDic.Add(item.pk, serverStaffWorkModelList);
                }
            }

            //将数据保存到数据库服务排钟动作表里面
            SaveServerRuleDataForLocal(serverWorkUserDic);

            // The save ran with keyedByItem false, so each key was read as a rule pk.
            return serverWorkUserDic;
        }

        /// <summary>
        /// 系统注册
        /// </summary>
        /// <returns></returns>
        private static bool SystemRegisterInfo()
        {
            return true;
        }

        /// <summary>
        /// 数据保存到本地动作表
        /// </summary>
        /// <param name="serverWorkUserDic"></param>
        /// <param name="keyedByItem">队列按服务项目主键存放时取该项目的规则</param>
        /// <returns></returns>
        private static bool SaveServerRuleDataForLocal(Dictionary<int, List<ServerStaffWorkModel>> serverWorkUserDic, bool keyedByItem = false)
        {
            // Holds the result of the last add or update attempted. Earlier outcomes are
            // overwritten, and a map where no key reached a save returns false.
            bool flag = false;
            DateTime beginTime = QueueWorkManager.GetServerDateTime(true);
            DateTime endTime = QueueWorkManager.GetServerDateTime(false);
            // Only rows inside the window from QueueWorkManager are reused. A key with no row in
            // that window gets a new row.
            List<base_server_work> serverWorkModelList = RulesManager.Instance.GetServerWorkInfoModelList(beginTime, endTime);
            foreach (KeyValuePair<int, List<ServerStaffWorkModel>> item in serverWorkUserDic)
            {
                try
                {
                    // For item-keyed maps, the rule comes from the service item's i_work_role. A
                    // missing item or a null i_work_role throws, and the catch logs it and skips
                    // that key.
                    base_server_work_role serverWorkRole = RulesManager.Instance.GetReservationInfoModel(keyedByItem ? GoodsManagement.Instance.GetServiceItemModel(item.Key).i_work_role.Value : item.Key);
                    // Keys with no matching rule are skipped and not saved. Item-keyed queues
                    // take the rule of their service item.
                    if (serverWorkRole == null)
                    {
                        continue;
                    }
                    base_server_work serverWorkModel = new base_server_work();
                    StringBuilder staffpkListOld = new StringBuilder();
                    StringBuilder staffpkListNew = new StringBuilder();
                    
                    // old keeps the list's own order. For freshly built queues, that is
                    // ServerIndex order.
                    foreach(ServerStaffWorkModel model in item.Value)
                    {
                        staffpkListOld.Append(model.staff_pk.ToString() + ";");
                    }
                    
                    // last follows ClockIndex. Example: entries 7 (ClockIndex 2) then 3
                    // (ClockIndex 1) give old "7;3;" and last "3;7;".
                    foreach (ServerStaffWorkModel model in item.Value.OrderBy(m => m.ClockIndex))
                    {
                        staffpkListNew.Append(model.staff_pk.ToString() + ";");
                    }

                    // Rows are matched on i_server_pk equal to the map key. Item-keyed and
                    // rule-keyed maps therefore store different kinds of pk in that column.
                    base_server_work serverInfo = serverWorkModelList.FirstOrDefault(m => m.i_server_pk == item.Key);
                    if (serverInfo == null)
                    {
                        // t_create is set only on new rows. Updated rows keep their original
                        // value.
                        serverWorkModel = new base_server_work();
                        serverWorkModel.t_create = DateTime.Now;
                    }
                    else
                    {
                        serverWorkModel = serverInfo;
                    }
                    serverWorkModel.i_server_pk = item.Key;
                    // The row name always comes from the rule, even for item-keyed rows.
                    serverWorkModel.v_server_name = serverWorkRole.v_nmae;

                    serverWorkModel.v_staffno_list_old = staffpkListOld.ToString(); //上钟
                    serverWorkModel.v_staffno_list_last = staffpkListNew.ToString(); //当前

                    if (serverInfo == null)
                    {
                        flag = RulesManager.Instance.AddServerWorkInfo(serverWorkModel);
                    }
                    else
                    {
                        flag = RulesManager.Instance.UpdateServerWorkInfo(serverWorkModel);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteErrorLog(typeof(ServerWorkManager), "数据保存到本地动作表--", ex);
                }
            }
            return flag;
        }

        /// <summary>
        /// 保存服务员动作到服务器
        /// </summary>
        /// <param name="i_server_pk">上钟操作类型</param>
        /// <returns></returns>
        public static bool SaveServerRuleDataForServer(int i_server_pk)
        {
            // Writes the in-memory queue under key i_server_pk to its row for the current period.
            // The callers in this class pass a rule pk.
            bool flag = false;
            DateTime beginTime = QueueWorkManager.GetServerDateTime(true);
            DateTime endTime = QueueWorkManager.GetServerDateTime(false);


            List<base_server_work> serverWorkModelList = RulesManager.Instance.GetServerWorkInfoModelList(beginTime, endTime);
            // A null row list fails the save. An empty list fails at the row lookup below.
            if (serverWorkModelList == null)
            {
                flag = false;
                return flag;
            }

            // If there is no in-memory queue for this key, there is nothing to save.
            if (!StaticVariables.PublicVariables.CurrentServerWorkUserDic.ContainsKey(i_server_pk))
            {
                return flag;
            }

            List<ServerStaffWorkModel> ServerStaffWorkModelList = StaticVariables.PublicVariables.CurrentServerWorkUserDic[i_server_pk];
            try
            {
                base_server_work serverInfo = serverWorkModelList.FirstOrDefault(m => m.i_server_pk == i_server_pk);
                // This method only updates. If no row exists for this key, nothing is written and
                // false is returned, so the row must already have been created by
                // SaveServerRuleDataForLocal.
                if (serverInfo == null)
                {
                    return flag;
                }
                StringBuilder staffpkListOld = new StringBuilder();
                StringBuilder staffpkListNew = new StringBuilder();

                // old is sorted by ServerIndex here, so it keeps the starting order however the
                // list itself has been rearranged.
                foreach (ServerStaffWorkModel model in ServerStaffWorkModelList.OrderBy(m => m.ServerIndex))
                {
                    staffpkListOld.Append(model.staff_pk.ToString() + ";");
                }

                // last records the current ClockIndex order, which the runtime reordering methods
                // change.
                foreach (ServerStaffWorkModel model in ServerStaffWorkModelList.OrderBy(m => m.ClockIndex))
                {
                    staffpkListNew.Append(model.staff_pk.ToString() + ";");
                }
                serverInfo.i_server_pk = i_server_pk;

                serverInfo.v_server_name = serverInfo.v_server_name;

                serverInfo.v_staffno_list_old = staffpkListOld.ToString(); //上钟
                serverInfo.v_staffno_list_last = staffpkListNew.ToString(); //当前

                flag = RulesManager.Instance.UpdateServerWorkInfo(serverInfo);
            }
            catch (Exception ex)
            {
                // Errors are logged, and the method returns false.
                LogHelper.WriteErrorLog(typeof(ServerWorkManager), "数据保存到本地动作表--", ex);
            }
            return flag;
        }

        /// <summary>
        /// 获取服务员上钟表
        /// </summary>
        public static Dictionary<int, List<ServerStaffWorkModel>> GetServerWorkDicDB()
        {
            // Rebuilds queues from the current period's rows. Each row's i_server_pk is read as a
            // service item pk, and the result is keyed the same way.
            Dictionary<int, List<ServerStaffWorkModel>> serverWorkUserDic = new Dictionary<int, List<ServerStaffWorkModel>>(); //房间与动作对应房间主键（上钟操作类型改为服务项目类型）

            DateTime beginTime = QueueWorkManager.GetServerDateTime(true);
            DateTime endTime = QueueWorkManager.GetServerDateTime(false);
            List<base_server_work> serverWorkModelList = RulesManager.Instance.GetServerWorkInfoModelList(beginTime, endTime);
            List<emp_staff_info> emp_staff_info = EmployeeManager.Instance.GetEmployeeInfoModelList();
            if (emp_staff_info == null || emp_staff_info.Count == 0)
            {
                return serverWorkUserDic;
            }

            List<base_server_item_info> serverItemInfoModelList = GoodsManagement.Instance.GetServiceItemModelList();
            if (serverItemInfoModelList == null || serverItemInfoModelList.Count == 0)
            {
                return serverWorkUserDic;
            }

            foreach (base_server_work item in serverWorkModelList)
            {
                try
                {
                    //根据条件获取排钟信息
                    int i_server_pk = item.i_server_pk.Value;
                    // Rows whose key matches no service item, or whose item has no work rule, are
                    // skipped.
                    base_server_item_info serverItemInfoModel = serverItemInfoModelList.FirstOrDefault(m => m.pk == i_server_pk);
                    if (serverItemInfoModel == null || serverItemInfoModel.i_work_role == null || serverItemInfoModel.i_work_role == 0)
                    {
                        continue;
                    }
                    // The rule supplies only the clock-in flag. Its roster type must be set but is
                    // not used otherwise.
                    base_server_work_role role = RulesManager.Instance.GetReservationInfoModel(serverItemInfoModel.i_work_role.Value);
                    if (role == null || role.i_roster_type == null)
                    {
                        continue;
                    }

                    List<ServerStaffWorkModel> serverStaffWorkModelList = new List<ServerStaffWorkModel>();

                    string[] nos = null;
                    string[] last = null;

                    // A row with an empty old list still gets an empty queue under its key.
                    if (!string.IsNullOrEmpty(item.v_staffno_list_old))
                    {
                        int serverIndex = 1;
                        // ServerIndex comes from the position in old, and ClockIndex from the
                        // position in last. Example: old "3;7;" and last "7;3;" give staff 3
                        // ServerIndex 1, ClockIndex 2, and staff 7 ServerIndex 2, ClockIndex 1.
                        nos = item.v_staffno_list_old.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        // If last is null while old is not, Split throws and the catch skips this
                        // row.
                        last = item.v_staffno_list_last.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                        foreach (string record in nos)
                        {
                            int recordStaff = 0;
                            // Tokens that do not parse as an integer are skipped without advancing
                            // serverIndex.
                            if (int.TryParse(record, out recordStaff))
                            {
                                emp_staff_info emp = emp_staff_info.FirstOrDefault(m => m.pk == recordStaff);
                                if (emp != null)
                                {
                                    ServerStaffWorkModel serverStaffWorkModel = new ServerStaffWorkModel();
                                    serverStaffWorkModel.staff_no = emp.v_no;
                                    serverStaffWorkModel.staff_pk = emp.pk;
                                    serverStaffWorkModel.staff_name = emp.v_name;
                                    serverStaffWorkModel.ServerIndex = serverIndex;
                                    // Busy state and the current service are not stored in the
                                    // row, so every restored entry starts as Normal.
                                    serverStaffWorkModel.StaffStaus = EStaffWorkStatus.Normal;
                                    serverStaffWorkModel.IsVerificationClockIn = role.i_enable_clockin == 1;
                                    serverStaffWorkModel.staff_gender = emp.i_gender == 0 ? ETechnicianGender.BOY : ETechnicianGender.GIRL;
                                    // A staff key that is missing from last gets IndexOf -1, which
                                    // makes its ClockIndex 0, ahead of everyone else.
                                    int index = last.ToList().IndexOf(record) + 1;
                                    serverStaffWorkModel.ClockIndex = index; //默认下钟顺位等于上钟顺位
                                    serverStaffWorkModelList.Add(serverStaffWorkModel);
                                }
                                // serverIndex advances for every parsed key, even one with no
                                // employee row, so ServerIndex can have gaps.
                                serverIndex++;
                            }
                            
                        }
                    }

                    if (!serverWorkUserDic.ContainsKey(i_server_pk) && serverStaffWorkModelList != null)
                    {
                        serverWorkUserDic.Add(i_server_pk, serverStaffWorkModelList);
                    }

                }
                catch (Exception ex)
                {
                    // Errors are logged per row, and the loop goes on.
                    LogHelper.WriteErrorLog(typeof(ServerWorkManager), "开启服务员上钟数据集--", ex);
                }
            }

            return serverWorkUserDic;
        }

        /// <summary>
        /// 获取服务员上钟表
        /// </summary>
        /// <returns></returns>
        public static Dictionary<int, List<ServerStaffWorkModel>> GetServerRuleWorkDicDB()
        {
            // Rule-keyed version of the restore. Each row's i_server_pk is read as a rule pk,
            // which matches the keys the runtime methods look up.
            Dictionary<int, List<ServerStaffWorkModel>> serverWorkUserDic = new Dictionary<int, List<ServerStaffWorkModel>>(); //房间与动作对应房间主键（上钟操作类型改为服务项目类型）

            DateTime beginTime = QueueWorkManager.GetServerDateTime(true);
            DateTime endTime = QueueWorkManager.GetServerDateTime(false);
            List<base_server_work> serverWorkModelList = RulesManager.Instance.GetServerWorkInfoModelList(beginTime, endTime);
            List<emp_staff_info> emp_staff_info = EmployeeManager.Instance.GetEmployeeInfoModelList();
            if (emp_staff_info == null || emp_staff_info.Count == 0)
            {
                return serverWorkUserDic;
            }

            // The rule list only acts as a gate: with no rules at all, nothing is restored. Each
            // row's rule is fetched on its own below.
            List<base_server_work_role> baseServerWorkRoleList = RulesManager.Instance.GetReservationInfoModelList();
            if (baseServerWorkRoleList == null || baseServerWorkRoleList.Count == 0)
            {
                return serverWorkUserDic;
            }

            foreach (base_server_work item in serverWorkModelList)
            {
                try
                {
                    //根据条件获取排钟信息
                    int i_server_pk = item.i_server_pk.Value;

                    // Rows whose key matches no rule, or whose rule has no roster type, are
                    // skipped.
                    base_server_work_role role = RulesManager.Instance.GetReservationInfoModel(item.i_server_pk.Value);
                    if (role == null || role.i_roster_type == null)
                    {
                        continue;
                    }

                    List<ServerStaffWorkModel> serverStaffWorkModelList = new List<ServerStaffWorkModel>();

                    string[] nos = null;
                    string[] last = null;

                    if (!string.IsNullOrEmpty(item.v_staffno_list_old))
                    {
                        int serverIndex = 1;
                        // Parsed as in the item-keyed restore. ServerIndex comes from the position
                        // in old, ClockIndex from the position in last, and a key missing from
                        // last gets ClockIndex 0.
                        nos = item.v_staffno_list_old.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        last = item.v_staffno_list_last.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                        foreach (string record in nos)
                        {
                            int recordStaff = 0;
                            if (int.TryParse(record, out recordStaff))
                            {
                                emp_staff_info emp = emp_staff_info.FirstOrDefault(m => m.pk == recordStaff);
                                if (emp != null)
                                {
                                    ServerStaffWorkModel serverStaffWorkModel = new ServerStaffWorkModel();
                                    serverStaffWorkModel.staff_no = emp.v_no;
                                    serverStaffWorkModel.staff_pk = emp.pk;
                                    serverStaffWorkModel.staff_name = emp.v_name;
                                    serverStaffWorkModel.ServerIndex = serverIndex;
                                    serverStaffWorkModel.StaffStaus = EStaffWorkStatus.Normal;
                                    serverStaffWorkModel.IsVerificationClockIn = role.i_enable_clockin == 1;
                                    serverStaffWorkModel.staff_gender = emp.i_gender == 0 ? ETechnicianGender.BOY : ETechnicianGender.GIRL;
                                    int index = last.ToList().IndexOf(record) + 1;
                                    serverStaffWorkModel.ClockIndex = index; //默认下钟顺位等于上钟顺位
                                    serverStaffWorkModelList.Add(serverStaffWorkModel);
                                }
                                // serverIndex counts every parsed key, so a dropped employee
                                // leaves a gap.
                                serverIndex++;
                            }
                        }
                    }

                    if (!serverWorkUserDic.ContainsKey(i_server_pk) && serverStaffWorkModelList != null)
                    {
                        serverWorkUserDic.Add(i_server_pk, serverStaffWorkModelList);
                    }

                }
                catch (Exception ex)
                {
                    LogHelper.WriteErrorLog(typeof(ServerWorkManager), "开启服务员上钟数据集--", ex);
                }
            }

            return serverWorkUserDic;
        }

        /// <summary>
        /// 判断开始工作时间是否已经存在上下钟数据
        /// </summary>
        /// <returns></returns>
        public static bool HasExitsWorkRolsDB()
        {
            // True when at least one row exists for the current period.
            bool flag = false;
            try
            {
                DateTime beginTime = QueueWorkManager.GetServerDateTime(true);
                DateTime endTime = QueueWorkManager.GetServerDateTime(false);
                List<base_server_work> serverWorkModelList = RulesManager.Instance.GetServerWorkInfoModelList(beginTime, endTime);
                if (serverWorkModelList != null && serverWorkModelList.Count > 0)
                {
                    flag = true;
                }
                // Once the clock passes the end of the period, the shared queues are emptied. The
                // runtime methods then find no queue until one is loaded again.
                if (DateTime.Now > endTime)
                {
                    PublicVariables.CurrentServerWorkUserDic.Clear();
                }
            }
            catch
            {
            }
            // Any exception is swallowed, and the result is whatever flag held when the exception
            // was thrown.
            return flag;
        }

        /// <summary>
        /// 数据开启
        /// </summary>
        public async static void InitServerWord()
        {
            // As an async void method, this hands control back to its caller at the first await.
            // The awaited loop never completes, and the caller has no task to observe errors on.
            await RefreshSchedulingWork();
        }

        /// <summary>
        /// 定时刷新排钟数据
        /// </summary>
        /// <returns></returns>
        private static async Task RefreshSchedulingWork()
        {
            // Runs SchedulingWorkManager.ServeUpShifOverlap every five seconds with no exit
            // condition. An exception from that call ends the loop.
            while (true)
            {
                await Task.Delay(5000);
                //刷新人数队列数据
                SchedulingWorkManager.ServeUpShifOverlap();
            }
        }

        /// <summary>
        /// 下一位服务员
        /// </summary>
        /// <param name="i_server_pk"></param>
        /// <returns></returns>
        public static ServerStaffWorkModel GetNextStaffEmp(int i_server_pk)
        {
            // Returns the live queue entry that was chosen, or null when the item, its rule or the
            // rule's queue is missing, or when no one qualifies.
            ServerStaffWorkModel nextStaff = null;

            // i_server_pk is a service item pk. The queue is looked up by that item's rule pk.
            base_server_item_info serverItemInfoModel = GoodsManagement.Instance.GetServiceItemModel(i_server_pk);
            if (serverItemInfoModel == null || serverItemInfoModel.i_work_role == null)
            {
                return nextStaff;
            }

            base_server_work_role role = RulesManager.Instance.GetReservationInfoModel(serverItemInfoModel.i_work_role.Value);
            if (role == null || role.i_roster_type == null)
            {
                return nextStaff;
            }

            // Gives the current status for each staff key, and eligibility below is judged from
            // it.
            Dictionary<int, EmpStatus> empStatus = EmployeeManager.Instance.GetEmployeeModelStatus();

            if (NordaLio.StaticVariables.PublicVariables.CurrentServerWorkUserDic.ContainsKey(role.pk))
            {
                System.Text.StringBuilder passedStaffPks = new System.Text.StringBuilder();
                var changeIndex = 1;
                // Adding staffCount to a passed entry puts it behind everyone not yet visited.
                int staffCount = NordaLio.StaticVariables.PublicVariables.CurrentServerWorkUserDic[role.pk].Count;
                lock (NordaLio.StaticVariables.PublicVariables.CurrentServerWorkUserDic)
                {
                    // Walks the queue by ClockIndex and sends everyone it passes to the back. Each
                    // visited staff member gets staffCount added, and the walk stops at the first
                    // eligible one. Afterwards every entry is shifted down by
                    // changeIndex so the numbering starts at 1 again. Example with four staff at
                    // 1,2,3,4 where the one at 2 is picked: 1 becomes 5 and 2 becomes 6,
                    // changeIndex is 2, and after the shift the order is 3→1, 4→2, 5→3, 6→4.
                    foreach (ServerStaffWorkModel item in NordaLio.StaticVariables.PublicVariables.CurrentServerWorkUserDic[role.pk].OrderBy(m => m.ClockIndex))
                    {
                        // Staff missing from the status map are passed like the others: sent to
                        // the back and counted toward changeIndex.
                        if (!empStatus.ContainsKey(item.staff_pk))
                        {
                            item.ClockIndex = item.ClockIndex + staffCount;
                            changeIndex++;
                            continue;
                        }

                        passedStaffPks.Append(item.staff_pk.ToString() + ";");
                        item.ClockIndex = item.ClockIndex + staffCount;

                        EmpStatus status = empStatus[item.staff_pk];
                        // With clock-in checking on, only status 5 qualifies. Otherwise status 2,
                        // 4 or 5 does.
                        if (role.i_enable_clockin == 1)
                        {
                            if (status == (EmpStatus)5)
                            {
                                nextStaff = item;
                                // The picked entry also had staffCount added above, so after the
                                // shift it lands at the back.
                                break;
                            }
                        }
                        else if (status == (EmpStatus)2 || status == (EmpStatus)4 || status == (EmpStatus)5)
                        {
                            nextStaff = item;
                            break;
                        }
                        changeIndex++;
                    }

                    if (nextStaff == null)
                    {
                        // When no one is picked, changeIndex ends one past the count, and this
                        // decrement makes it equal to the count. The shift then returns everyone
                        // to their starting places. Example: four staff, none eligible, go from
                        // 1..4 to 5..8 and back to 1..4.
                        changeIndex--;
                    }

                    // Shifts every entry, visited or not. If ClockIndex ran contiguously from 1 on
                    // entry, it does so again afterwards.
                    foreach (ServerStaffWorkModel item in NordaLio.StaticVariables.PublicVariables.CurrentServerWorkUserDic[role.pk])
                    {
                        item.ClockIndex -= changeIndex;
                    }

                    // The queue is saved only when someone was picked.
                    if (nextStaff != null)
                    {
                        SaveServerRuleDataForServer(serverItemInfoModel.i_work_role.Value);
                    }
                }
            }
            return nextStaff;
        }

        /// <summary>
        /// 重置指定员工排钟顺序
        /// </summary>
        /// <param name="i_server_pk"></param>
        /// <param name="staff_pk"></param>
        /// <param name="index">0时补在最前面</param>
        /// <returns></returns>
        public static bool ResetStaffWorkSortIndex(int i_server_pk, int staff_pk, int index)
        {
            // Moves one staff member to position index and shifts those in between by one, keeping
            // the others in their relative order.
            bool flag = false;
            base_server_item_info serverItemInfoModel = GoodsManagement.Instance.GetServiceItemModel(i_server_pk);
            if (serverItemInfoModel == null || serverItemInfoModel.i_work_role == null || serverItemInfoModel.i_work_role == 0)
            {
                return flag;
            }

            if (!StaticVariables.PublicVariables.CurrentServerWorkUserDic.ContainsKey(serverItemInfoModel.i_work_role.Value))
            {
                return flag;
            }

            List<ServerStaffWorkModel> ServerStaffWorkModelList = StaticVariables.PublicVariables.CurrentServerWorkUserDic[serverItemInfoModel.i_work_role.Value];
            if (ServerStaffWorkModelList == null)
            {
                return flag;
            }

            ServerStaffWorkModel staffWorkInfo = ServerStaffWorkModelList.FirstOrDefault(m => m.staff_pk == staff_pk);
            if (staffWorkInfo == null)
            {
                return flag;
            }

            // oldIndex is captured before the move and bounds both shift ranges.
            int oldIndex = staffWorkInfo.ClockIndex;
            if (index == 0)
            {
                // An index of 0 is treated as 1, the front of the queue.
                index = 1;
            }
            // index is not clamped, so a value above the queue length is stored as given.
            staffWorkInfo.ClockIndex = index;

            // Moving forward: entries from the new position up to just before the old one step
            // back by one. Example: in queue 1..5, moving the staff at 4 to 2 makes the ones at 2
            // and 3 become 3 and 4.
            foreach (ServerStaffWorkModel item in ServerStaffWorkModelList.Where(m => m.staff_pk != staff_pk && m.ClockIndex >= index && m.ClockIndex < oldIndex).OrderBy(m => m.ClockIndex))
            {
                item.ClockIndex++;
            }
            // Moving backward: entries after the old position up to the new one step forward by
            // one. Example: moving the staff at 2 to 4 makes the ones at 3 and 4 become 2 and 3.
            // Only one of these two loops can match, because each range is empty whenever the
            // other is not.
            foreach (ServerStaffWorkModel item in ServerStaffWorkModelList.Where(m => m.staff_pk != staff_pk && m.ClockIndex > oldIndex && m.ClockIndex <= index))
            {
                item.ClockIndex--;
            }

            // Returns whether the new order was written to the stored row.
            return SaveServerRuleDataForServer(serverItemInfoModel.i_work_role.Value);
        }

        /// <summary>
        /// 员工上钟、下钟、返钟、换钟
        /// </summary>
        /// <param name="eRowClock">上钟操作类型</param>
        /// <param name="staff_pk"></param>
        /// <param name="i_server_pk">服务项目主键</param>
        /// <param name="isChooseClock">点钟时上钟不改变排钟顺序</param>
        public static void SetStaffWorkBell(ERowClock eRowClock, int staff_pk, int i_server_pk, bool isChooseClock)
        {
            base_server_item_info serverItemInfoModel = GoodsManagement.Instance.GetServiceItemModel(i_server_pk);
            List<ServerStaffWorkModel> ServerStaffWorkModelList = null;
            // Returns without saving when the item, its rule, the rule's queue or this staff
            // member's entry is missing.
            if (serverItemInfoModel == null || serverItemInfoModel.i_work_role.GetValueOrDefault() == 0
                || !StaticVariables.PublicVariables.CurrentServerWorkUserDic.TryGetValue(serverItemInfoModel.i_work_role.Value, out ServerStaffWorkModelList)
                || ServerStaffWorkModelList == null)
            {
                return;
            }
            // The queue is keyed by rule pk, so all items that share a rule share one queue.
            int i_rule = serverItemInfoModel.i_work_role.Value;
            ServerStaffWorkModel staffWorkInfo = ServerStaffWorkModelList.FirstOrDefault(m => m.staff_pk == staff_pk);
            if (staffWorkInfo == null)
            {
                return;
            }

            switch (eRowClock)
            {
                case ERowClock.UpperBell:
                    staffWorkInfo.StaffStaus = EStaffWorkStatus.Busy;
                    staffWorkInfo.current_server = i_server_pk.ToString();
                    // Each AdjustmentQueue call in the loop below moves the entry one place back
                    // and saves. The loop ends when no one is at ClockIndex + 1. Example: in queue
                    // 1..4, the staff at 2 moves to 3, then to 4, then stops, and the ones at 3
                    // and 4 move up to 2 and 3.
                    staffWorkInfo.ClockCount++;
                    // 轮钟排到队尾, 点钟不改变顺序
                    while (!isChooseClock && AdjustmentQueue(i_rule, staff_pk, false)) { }
                    break;
                case ERowClock.DownBell:
                case ERowClock.ReturnBackBell:
                    // Down and return both free the staff member. On DownBell the queue position
                    // stays as it is.
                    staffWorkInfo.StaffStaus = EStaffWorkStatus.Normal;
                    staffWorkInfo.current_server = "";
                    if (eRowClock == ERowClock.ReturnBackBell)
                    {
                        // 返钟补回最前面
                        staffWorkInfo.ClockCount--;
                        // ResetStaffWorkSortIndex moves the entry to position 1 and saves, so the
                        // method returns here instead of saving a second time.
                        ResetStaffWorkSortIndex(i_server_pk, staff_pk, 0);
                        return;
                    }
                    break;
                case ERowClock.ChangeBell:
                    // ChangeBell only changes the recorded service. Status, count and position
                    // stay the same.
                    staffWorkInfo.current_server = i_server_pk.ToString();
                    break;
            }
            // Every case that reaches this point saves the rule's queue, including ChangeBell and
            // any unlisted value.
            SaveServerRuleDataForServer(i_rule);
        }
        /// <summary>
        /// 获取排钟前三位排钟
        /// </summary>
        /// <returns></returns>
        public static List<ServerStaffWorkModel> GetTop3StaffWork()
        {
            List<ServerStaffWorkModel> serverList = null;
            // Returns null, not an empty list, when no queue is loaded.
            if (NordaLio.StaticVariables.PublicVariables.CurrentServerWorkUserDic == null || NordaLio.StaticVariables.PublicVariables.CurrentServerWorkUserDic.Count == 0)
            {
                return null;
            }
            // Uses only the first queue in the dictionary's enumeration order, whichever key that
            // is.
            KeyValuePair<int, List<ServerStaffWorkModel>> item = NordaLio.StaticVariables.PublicVariables.CurrentServerWorkUserDic.FirstOrDefault();
            if (item.Value == null || item.Value.Count == 0)
            {
                return null;
            }

            serverList = new List<ServerStaffWorkModel>();

            serverList = item.Value.OrderBy(m => m.ClockIndex).ToList();

            // If there are fewer than three entries, all of them are returned.
            if (serverList.Count >= 3)
            {
                serverList = serverList.Take(3).ToList();
            }
            return serverList;
        }

        /// <summary>
        /// 队列调整
        /// </summary>
        /// <param name="i_rule"></param>
        /// <param name="staff_pk"></param>
        /// <param name="upperQueue"></param>
        /// <returns></returns>
        public static bool AdjustmentQueue(int i_rule, int staff_pk, bool upperQueue)
        {
            // Swaps one staff member with the neighbour one place ahead (upperQueue true) or
            // behind (false) in ClockIndex order. It returns false when the queue, the entry or
            // the neighbour is missing, so callers can loop until the entry reaches an end.
            bool flag = false;
            if (!StaticVariables.PublicVariables.CurrentServerWorkUserDic.ContainsKey(i_rule))
            {
                return flag;
            }

            List<ServerStaffWorkModel> ServerStaffWorkModelList = StaticVariables.PublicVariables.CurrentServerWorkUserDic[i_rule];
            if (ServerStaffWorkModelList == null || ServerStaffWorkModelList.Count == 0)
            {
                return flag;
            }

            ServerStaffWorkModel selectInfo = null; //选择调整对象
            ServerStaffWorkModel targetInfo = null; //目标对象
            int srcIndex = 0; //调整对象索引值
            selectInfo = ServerStaffWorkModelList.FirstOrDefault(m => m.staff_pk == staff_pk);
            if (selectInfo == null)
            {
                return flag;
            }
            srcIndex = selectInfo.ClockIndex;
            if (upperQueue)
            {
                // Example: the staff at 3 with upperQueue true trades places with the entry at 2.
                targetInfo = ServerStaffWorkModelList.FirstOrDefault(m => m.ClockIndex == srcIndex - 1);
            }
            else
            {
                targetInfo = ServerStaffWorkModelList.FirstOrDefault(m => m.ClockIndex == srcIndex + 1);
            }
            // With no neighbour at that index, nothing is changed or saved.
            if (targetInfo == null)
            {
                return flag;
            }

            if (upperQueue)
            {
                selectInfo.ClockIndex--;
                targetInfo.ClockIndex++;
            }
            else
            {
                selectInfo.ClockIndex++;
                targetInfo.ClockIndex--;
            }
            // Each swap is saved right away, so moving an entry k places writes the row k times.
            SaveServerRuleDataForServer(i_rule);
            // Returns true whatever the save returned, so the result reflects only the in-memory
            // swap.
            flag = true;
            return flag;
        }

        #endregion
    }
}
