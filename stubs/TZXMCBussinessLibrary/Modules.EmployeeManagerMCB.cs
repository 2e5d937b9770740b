// Stand-in for the host's dispatch-sequence module: keeps the order in which staff were arranged, in memory.
using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Modules.EmployeeManagerMCB
{
    public static class DispatchSequenceManager
    {
        private static readonly List<int> sequence = new List<int>();

        /// <summary>Staff pks in dispatch order, the last arranged at the end.</summary>
        public static List<int> ArrangedStaff
        {
            get { lock (sequence) { return new List<int>(sequence); } }
        }

        /// <summary>Puts the staff member at the end of the dispatch sequence.</summary>
        public static void arrangeEmpInfoServiceItem(ZenrarenDatabaseEntityFunction.emp_staff_info staff)
        {
            lock (sequence)
            {
                sequence.Remove(staff.pk);
                sequence.Add(staff.pk);
            }
        }
    }
}
