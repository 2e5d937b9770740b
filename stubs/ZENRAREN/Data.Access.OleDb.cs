using System;
using System.Collections.Generic;
using System.Data;

namespace ZENRAREN.Data.Access.OleDb
{
    public class DBHelperOle
    {
        public static ZENRAREN.Data.Access.OleDb.DBHelperOle Instance { get; set; } = new DBHelperOle();
        public T GetInfo<T>(object p0) { throw new NotImplementedException("DBHelperOle.GetInfo"); }
        public void UpdateTable<T>(object p0, int p1, string p2) { throw new NotImplementedException("DBHelperOle.UpdateTable"); }
    }
}
