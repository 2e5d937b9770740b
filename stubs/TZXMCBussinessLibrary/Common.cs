using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Common
{
    public static class WindowsControlUtil
    {
        public static void WinSleepCtr() { throw new NotImplementedException("WindowsControlUtil.WinSleepCtr"); }
    }
}
