using System;
using System.Collections.Generic;
using System.Data;

namespace TzxDatabaseEntityFunction.BLL.EmployeeManagement
{
    public class EmployeeManager
    {
        public static TzxDatabaseEntityFunction.BLL.EmployeeManagement.EmployeeManager Instance { get; set; } = new EmployeeManager();
        public List<TzxDatabaseEntityFunction.BLL.BaseDataManagement.emp_staff_info> GetEmployeeInfoModelList() { throw new NotImplementedException("EmployeeManager.GetEmployeeInfoModelList"); }
    }
}
