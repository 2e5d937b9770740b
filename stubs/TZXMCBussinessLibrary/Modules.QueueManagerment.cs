// Stand-in for the host's queue module: the business day, taken from the database server's clock.
using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Modules.QueueManagerment
{
    public static class QueueWorkManager
    {
        /// <summary>Start (00:00:00) or end (23:59:59) of the database server's current day.</summary>
        public static DateTime GetServerDateTime(bool isBegin)
        {
            DateTime today = Convert.ToDateTime(ZenrarenDatabaseEntityFunction.Db.Scalar("SELECT CURDATE()")).Date;
            return isBegin ? today : today.AddDays(1).AddSeconds(-1);
        }
    }
}
