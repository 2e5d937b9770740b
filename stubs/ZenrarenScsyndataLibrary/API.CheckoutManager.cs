// Stand-in for the maker's cloud sync service (checkout bill locks): keeps each lock message it is given.
using System;
using System.Collections.Generic;

namespace ZenrarenScsyndataLibrary.API.CheckoutManager
{
    public static class APICheckoutBillsLock
    {
        /// <summary>A lock message: the order and its lock type (0 lock, 1 unlock).</summary>
        public class BillLockMessage
        {
            public string OrderNo { get; set; }
            public int LockType { get; set; }
            public DateTime Time { get; set; }
        }

        /// <summary>Every lock message given, oldest first.</summary>
        public static List<BillLockMessage> Messages { get; } = new List<BillLockMessage>();

        public static void uploadCheckoutBillsLock(string orderNo, int lockType)
        {
            lock (Messages)
            {
                Messages.Add(new BillLockMessage { OrderNo = orderNo, LockType = lockType, Time = DateTime.Now });
            }
        }
    }
}
