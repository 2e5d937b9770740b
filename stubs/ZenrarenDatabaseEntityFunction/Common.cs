using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenDatabaseEntityFunction.Common
{
    public static class DataExtensions
    {
        public static int ConvertObjectToInt(object p0) { throw new NotImplementedException("DataExtensions.ConvertObjectToInt"); }
        public static int ConvertStringToInt(string p0) { throw new NotImplementedException("DataExtensions.ConvertStringToInt"); }
    }

    public static class EfConstantHelper
    {
        public static string GetDBPath() { throw new NotImplementedException("EfConstantHelper.GetDBPath"); }
        public static string GetServerAccount() { throw new NotImplementedException("EfConstantHelper.GetServerAccount"); }
        public static string GetServerHost() { throw new NotImplementedException("EfConstantHelper.GetServerHost"); }
        public static void SetBackupFilePath(string p0) { throw new NotImplementedException("EfConstantHelper.SetBackupFilePath"); }
        public static void SetDBPath(string p0) { throw new NotImplementedException("EfConstantHelper.SetDBPath"); }
        public static void SetLastBackupTime(string p0) { throw new NotImplementedException("EfConstantHelper.SetLastBackupTime"); }
        public static void SetServerAccount(string p0) { throw new NotImplementedException("EfConstantHelper.SetServerAccount"); }
        public static void SetServerHost(string p0) { throw new NotImplementedException("EfConstantHelper.SetServerHost"); }
    }

    public static class MySqlDataBaseHelper
    {
        public static ZenrarenDatabaseEntityFunction.Common.MySqlDataBaseHelper.BackupDBCallBackDelegate BackupDBCallBackHandle { get; set; }
        public static bool CheckDBStatus() { throw new NotImplementedException("MySqlDataBaseHelper.CheckDBStatus"); }
        public static bool CheckMySqlRunStatus() { throw new NotImplementedException("MySqlDataBaseHelper.CheckMySqlRunStatus"); }
        public static bool CheckPort(string p0) { throw new NotImplementedException("MySqlDataBaseHelper.CheckPort"); }
        public static void ExecBackupMySqlDB(string p0, string p1) { throw new NotImplementedException("MySqlDataBaseHelper.ExecBackupMySqlDB"); }
        public delegate void BackupDBCallBackDelegate(string backupFile);
    }

    public class MySqlHelper
    {
        public MySqlHelper() { }
        public bool HasVipDataBaseExits() { throw new NotImplementedException("MySqlHelper.HasVipDataBaseExits"); }
    }
}
