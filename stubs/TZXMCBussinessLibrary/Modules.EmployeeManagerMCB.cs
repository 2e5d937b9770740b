using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Modules.EmployeeManagerMCB
{
    public static class DispatchSequenceManager
    {
        public static void arrangeEmpInfoServiceItem(ZenrarenDatabaseEntityFunction.emp_staff_info p0) { throw new NotImplementedException("DispatchSequenceManager.arrangeEmpInfoServiceItem"); }
    }
}
