using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Modules.QueueManagerment
{
    public static class QueueWorkManager
    {
        public static DateTime GetServerDateTime(bool p0) { throw new NotImplementedException("QueueWorkManager.GetServerDateTime"); }
    }
}
