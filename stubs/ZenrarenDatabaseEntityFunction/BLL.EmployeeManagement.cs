// Stand-in for the maker's employee manager: emp_staff_info and emp_commission_record rows in MariaDB.
using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenDatabaseEntityFunction.BLL.EmployeeManagement
{
    /// <summary>An employee's serving state (emp_staff_info.i_serve_state).</summary>
    public enum EmpStatus
    {
        
    }

    public class EmployeeManager
    {
        private const string SelectStaff = "SELECT * FROM emp_staff_info ORDER BY pk";

        public EmployeeManager() { }
        public static ZenrarenDatabaseEntityFunction.BLL.EmployeeManagement.EmployeeManager Instance { get; set; } = new EmployeeManager();

        public List<ZenrarenDatabaseEntityFunction.emp_staff_info> GetClkEmployeeList()
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.emp_staff_info>(SelectStaff);
        }

        /// <summary>Commission records of one service item.</summary>
        public List<ZenrarenDatabaseEntityFunction.emp_commission_record> GetEmpComsRecordModelList(int itemPk)
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.emp_commission_record>(
                "SELECT * FROM emp_commission_record WHERE i_goods_pk = @itemPk ORDER BY pk", new { itemPk });
        }

        /// <summary>Commission records of every service item that follows the given queue rule.</summary>
        public List<ZenrarenDatabaseEntityFunction.emp_commission_record> GetEmpComsRecordServerRuleModelList(int rolePk)
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.emp_commission_record>(
                "SELECT r.* FROM emp_commission_record r JOIN base_server_item_info s ON s.pk = r.i_goods_pk WHERE s.i_work_role = @rolePk ORDER BY r.pk",
                new { rolePk });
        }

        public ZenrarenDatabaseEntityFunction.emp_staff_info GetEmployeeInfoModel(int pk)
        {
            return Db.First<ZenrarenDatabaseEntityFunction.emp_staff_info>("SELECT * FROM emp_staff_info WHERE pk = @pk", new { pk });
        }

        public List<ZenrarenDatabaseEntityFunction.emp_staff_info> GetEmployeeInfoModelList()
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.emp_staff_info>(SelectStaff);
        }

        public static System.Collections.Generic.List<ZenrarenDatabaseEntityFunction.emp_staff_info> GetEmployeeInfoModelList(int staticCallForm = 0)
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.emp_staff_info>(SelectStaff);
        }

        public List<ZenrarenDatabaseEntityFunction.emp_staff_info> GetEmployeeListFromDatabase()
        {
            return Db.Query<ZenrarenDatabaseEntityFunction.emp_staff_info>(SelectStaff);
        }

        /// <summary>Serving state of every employee that has one, by employee pk.</summary>
        public Dictionary<int, ZenrarenDatabaseEntityFunction.BLL.EmployeeManagement.EmpStatus> GetEmployeeModelStatus()
        {
            Dictionary<int, EmpStatus> status = new Dictionary<int, EmpStatus>();
            foreach (ZenrarenDatabaseEntityFunction.emp_staff_info staff in Db.Query<ZenrarenDatabaseEntityFunction.emp_staff_info>(
                "SELECT pk, i_serve_state FROM emp_staff_info WHERE i_serve_state IS NOT NULL"))
            {
                status[staff.pk] = (EmpStatus)staff.i_serve_state.Value;
            }
            return status;
        }
    }
}
