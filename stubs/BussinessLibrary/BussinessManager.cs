using System;
using System.Collections.Generic;
using System.Data;

namespace BussinessLibrary.BussinessManager
{
    public static class GlobalParas
    {
        public static object MsgPrintError { get; set; }
    }
}
