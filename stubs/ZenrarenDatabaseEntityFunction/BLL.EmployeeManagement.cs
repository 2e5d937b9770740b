using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenDatabaseEntityFunction.BLL.EmployeeManagement
{
    public enum EmpStatus
    {
        
    }

    public class EmployeeManager
    {
        public EmployeeManager() { }
        public static ZenrarenDatabaseEntityFunction.BLL.EmployeeManagement.EmployeeManager Instance { get; set; } = new EmployeeManager();
        public List<ZenrarenDatabaseEntityFunction.emp_staff_info> GetClkEmployeeList() { throw new NotImplementedException("EmployeeManager.GetClkEmployeeList"); }
        public List<ZenrarenDatabaseEntityFunction.emp_commission_record> GetEmpComsRecordModelList(int p0) { throw new NotImplementedException("EmployeeManager.GetEmpComsRecordModelList"); }
        public List<ZenrarenDatabaseEntityFunction.emp_commission_record> GetEmpComsRecordServerRuleModelList(int p0) { throw new NotImplementedException("EmployeeManager.GetEmpComsRecordServerRuleModelList"); }
        public ZenrarenDatabaseEntityFunction.emp_staff_info GetEmployeeInfoModel(int pk) { throw new NotImplementedException("EmployeeManager.GetEmployeeInfoModel"); }
        public List<ZenrarenDatabaseEntityFunction.emp_staff_info> GetEmployeeInfoModelList() { throw new NotImplementedException("EmployeeManager.GetEmployeeInfoModelList"); }
        public static System.Collections.Generic.List<ZenrarenDatabaseEntityFunction.emp_staff_info> GetEmployeeInfoModelList(int staticCallForm = 0) { throw new NotImplementedException("EmployeeManager.GetEmployeeInfoModelList"); }
        public List<ZenrarenDatabaseEntityFunction.emp_staff_info> GetEmployeeListFromDatabase() { throw new NotImplementedException("EmployeeManager.GetEmployeeListFromDatabase"); }
        public Dictionary<int, ZenrarenDatabaseEntityFunction.BLL.EmployeeManagement.EmpStatus> GetEmployeeModelStatus() { throw new NotImplementedException("EmployeeManager.GetEmployeeModelStatus"); }
    }
}
