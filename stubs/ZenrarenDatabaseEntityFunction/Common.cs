// Stand-in for the maker's data-layer helpers: value conversion, the stored constants (trial counter in MariaDB,
// paths and host in memory), MariaDB status checks, port check, mysqldump backup and the shop-database check.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using MySqlConnector;

namespace ZenrarenDatabaseEntityFunction.Common
{
    public static class DataExtensions
    {
        /// <summary>The value as an int, 0 when it is not a number.</summary>
        public static int ConvertObjectToInt(object value)
        {
            return ConvertStringToInt(value == null ? null : value.ToString());
        }

        /// <summary>The text as an int, 0 when it is not a number.</summary>
        public static int ConvertStringToInt(string value)
        {
            int result;
            return int.TryParse((value ?? "").Trim(), out result) ? result : 0;
        }
    }

    public static class EfConstantHelper
    {
        private const string ServerAccountKey = "ServerAccount";
        private static string dbPath;
        private static string serverHost;
        private static string backupFilePath;
        private static string lastBackupTime;

        /// <summary>
        /// The data folder. Until one is set: the DataPath of the install file (%LOCALAPPDATA%\MemPro\.install.ini,
        /// section [File]), else %LOCALAPPDATA%\NordaLio.
        /// </summary>
        public static string GetDBPath()
        {
            if (string.IsNullOrEmpty(dbPath))
            {
                string localData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                string installPath = new ZENRARENCommonFunction.Common.IniFileManager(Path.Combine(localData, "MemPro", ".install.ini")).iniReadValue("File", "DataPath");
                return string.IsNullOrEmpty(installPath) ? Path.Combine(localData, "NordaLio") : installPath;
            }
            return dbPath;
        }

        /// <summary>The trial counter ("days;time"), kept in sys_ef_constant; "" when none is stored.</summary>
        public static string GetServerAccount()
        {
            object value = Db.Scalar("SELECT v_value FROM sys_ef_constant WHERE v_key = @key", new { key = ServerAccountKey });
            return value == null ? "" : Convert.ToString(value);
        }

        public static string GetServerHost()
        {
            return serverHost ?? "";
        }

        public static void SetBackupFilePath(string path)
        {
            backupFilePath = path;
        }

        public static string GetBackupFilePath()
        {
            return backupFilePath ?? "";
        }

        public static void SetDBPath(string path)
        {
            dbPath = path;
        }

        public static void SetLastBackupTime(string time)
        {
            lastBackupTime = time;
        }

        public static void SetServerAccount(string account)
        {
            Db.Execute("INSERT INTO sys_ef_constant (v_key, v_value) VALUES (@key, @account) ON DUPLICATE KEY UPDATE v_value = @account",
                new { key = ServerAccountKey, account });
        }

        public static void SetServerHost(string host)
        {
            serverHost = host;
        }
    }

    public static class MySqlDataBaseHelper
    {
        public static ZenrarenDatabaseEntityFunction.Common.MySqlDataBaseHelper.BackupDBCallBackDelegate BackupDBCallBackHandle { get; set; }

        /// <summary>True when the shop database answers and holds every table the data layer uses.</summary>
        public static bool CheckDBStatus()
        {
            try
            {
                HashSet<string> present = new HashSet<string>();
                using (MySqlConnection connection = Db.Open())
                using (MySqlCommand command = Db.Command(connection, "SELECT table_name FROM information_schema.tables WHERE table_schema = DATABASE()", null))
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        present.Add(reader.GetString(0));
                    }
                }
                foreach (string table in Db.Tables)
                {
                    if (!present.Contains(table))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>True when the database server accepts a connection.</summary>
        public static bool CheckMySqlRunStatus()
        {
            try
            {
                using (MySqlConnection connection = Db.Open(false))
                {
                    return connection.Ping();
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>True when the TCP port is taken (it cannot be bound here).</summary>
        public static bool CheckPort(string port)
        {
            int number;
            if (!int.TryParse((port ?? "").Trim(), out number) || number <= 0 || number > 65535)
            {
                return false;
            }
            TcpListener listener = new TcpListener(IPAddress.Any, number);
            try
            {
                listener.Start();
                return false;
            }
            catch (SocketException)
            {
                return true;
            }
            finally
            {
                listener.Stop();
            }
        }

        /// <summary>
        /// Dumps a database (the shop database when databaseName is empty) with mysqldump into workFolder, moves the file
        /// into the folder set by EfConstantHelper.SetBackupFilePath (if any) and hands its path to BackupDBCallBackHandle.
        /// </summary>
        public static void ExecBackupMySqlDB(string workFolder, string databaseName)
        {
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder(Db.ConnectionString);
            string database = string.IsNullOrEmpty(databaseName) ? builder.Database : databaseName;
            Directory.CreateDirectory(workFolder);
            string fileName = database + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".sql";

            ProcessStartInfo info = new ProcessStartInfo("mysqldump",
                "--host=\"" + builder.Server + "\" --port=" + builder.Port + " --user=\"" + builder.UserID + "\" --single-transaction " +
                "--result-file=\"" + fileName + "\" \"" + database + "\"");
            info.WorkingDirectory = workFolder;
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            info.RedirectStandardError = true;
            info.EnvironmentVariables["MYSQL_PWD"] = builder.Password;
            string error;
            int exitCode;
            using (Process process = Process.Start(info))
            {
                error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                exitCode = process.ExitCode;
            }
            string dumpFile = Path.Combine(workFolder, fileName);
            if (exitCode != 0 || !File.Exists(dumpFile))
            {
                throw new InvalidOperationException("mysqldump failed (" + exitCode + "): " + error);
            }

            string backupFolder = EfConstantHelper.GetBackupFilePath();
            string backupFile = dumpFile;
            if (!string.IsNullOrEmpty(backupFolder))
            {
                Directory.CreateDirectory(backupFolder);
                backupFile = Path.Combine(backupFolder, fileName);
                File.Copy(dumpFile, backupFile, true);
                File.Delete(dumpFile);
            }

            BackupDBCallBackDelegate callBack = BackupDBCallBackHandle;
            if (callBack != null)
            {
                callBack(backupFile);
            }
        }

        public delegate void BackupDBCallBackDelegate(string backupFile);
    }

    public class MySqlHelper
    {
        public MySqlHelper() { }

        /// <summary>True when the shop database exists on the server.</summary>
        public bool HasVipDataBaseExits()
        {
            try
            {
                string database = Db.DatabaseName;
                using (MySqlConnection connection = Db.Open(false))
                using (MySqlCommand command = Db.Command(connection, "SELECT COUNT(*) FROM information_schema.schemata WHERE schema_name = @database", new { database }))
                {
                    return Convert.ToInt64(command.ExecuteScalar()) > 0;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
