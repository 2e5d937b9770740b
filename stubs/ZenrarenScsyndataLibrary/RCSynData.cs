// Stand-in for the maker's cloud sync library: the database backup version record.
using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenScsyndataLibrary.RCSynData
{
    public class DataBaseBackupModel
    {
        public DataBaseBackupModel() { }
        public string CleintVersion { get; set; }
        public string CloudVersion { get; set; }
        public string LastFileName { get; set; }
        public string LastTime { get; set; }
        public string LocalVersion { get; set; }
    }
}
