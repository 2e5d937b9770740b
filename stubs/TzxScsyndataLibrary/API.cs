using System;
using System.Collections.Generic;
using System.Data;

namespace TzxScsyndataLibrary.API
{
    public static class APIGetUpdateData
    {
        public static DateTime startDate { get; set; }
    }
}
