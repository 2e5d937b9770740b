// Stand-in for the maker's data export: writes every table of the shop database to one JSON file.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using MySqlConnector;

namespace ZenrarenDatabaseEntityFunction.BLL.DataExportManager
{
    public static class DataExportManager
    {
        /// <summary>Exports the shop's tables to &lt;DBPath&gt;/DataExport and answers the file's path.</summary>
        public static Task<string> StartExportData()
        {
            return Task.Run(() =>
            {
                Dictionary<string, DataTable> tables = new Dictionary<string, DataTable>();
                using (MySqlConnection connection = Db.Open())
                {
                    List<string> names = new List<string>();
                    using (MySqlCommand command = Db.Command(connection,
                        "SELECT table_name FROM information_schema.tables WHERE table_schema = DATABASE() AND table_type = 'BASE TABLE' ORDER BY table_name", null))
                    using (MySqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            names.Add(reader.GetString(0));
                        }
                    }
                    foreach (string name in names)
                    {
                        using (MySqlCommand command = Db.Command(connection, "SELECT * FROM `" + name.Replace("`", "``") + "`", null))
                        using (MySqlDataReader reader = command.ExecuteReader())
                        {
                            DataTable table = new DataTable(name);
                            table.Load(reader);
                            tables.Add(name, table);
                        }
                    }
                }

                string folder = Path.Combine(ZenrarenDatabaseEntityFunction.Common.EfConstantHelper.GetDBPath(), "DataExport");
                Directory.CreateDirectory(folder);
                string file = Path.Combine(folder, "Export_" + Db.DatabaseName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".json");
                File.WriteAllText(file, JsonConvert.SerializeObject(tables, Formatting.Indented));
                return file;
            });
        }
    }
}
