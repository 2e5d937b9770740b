// Stand-in for the maker's TzxScsyndataLibrary cloud sync: keeps the start date of the next update pull.
using System;

namespace TzxScsyndataLibrary.API
{
    public static class APIGetUpdateData
    {
        public static DateTime startDate { get; set; } = DateTime.Now;
    }
}
