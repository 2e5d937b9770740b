// Stand-in for the maker's Tzx employee manager: emp_staff_info rows in MariaDB.
using System;
using System.Collections.Generic;
using System.Data;

namespace TzxDatabaseEntityFunction.BLL.EmployeeManagement
{
    public class EmployeeManager
    {
        public static TzxDatabaseEntityFunction.BLL.EmployeeManagement.EmployeeManager Instance { get; set; } = new EmployeeManager();

        public List<TzxDatabaseEntityFunction.BLL.BaseDataManagement.emp_staff_info> GetEmployeeInfoModelList()
        {
            return ZenrarenDatabaseEntityFunction.Db.Query<TzxDatabaseEntityFunction.BLL.BaseDataManagement.emp_staff_info>("SELECT * FROM emp_staff_info ORDER BY pk");
        }
    }
}
