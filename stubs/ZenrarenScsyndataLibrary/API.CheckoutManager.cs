using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenScsyndataLibrary.API.CheckoutManager
{
    public static class APICheckoutBillsLock
    {
        public static void uploadCheckoutBillsLock(string p0, int p1) { throw new NotImplementedException("APICheckoutBillsLock.uploadCheckoutBillsLock"); }
    }
}
