// Stand-in helper for the maker's data layer: the MariaDB connection ("NordaLio" connection string),
// parameterised commands, a row-to-entity mapper (property name = column name) and the parameter table.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Reflection;
using MySqlConnector;

namespace ZenrarenDatabaseEntityFunction
{
    internal static class Db
    {
        /// <summary>Tables the stand-in reads and writes (all created by stubs/schema.sql).</summary>
        internal static readonly string[] Tables =
        {
            "sys_shop_reg_info", "sys_connection", "sys_ef_constant", "sys_parameter_setting", "sys_system_log",
            "web_sjscjl", "base_client_site", "base_access_gate_info", "base_bzq_info", "base_bzq_parameter_setting",
            "base_department_info", "base_goods_type", "base_goods_info", "base_goods_inventory", "base_server_item_info",
            "base_server_work_role", "base_server_work_user", "base_server_work", "emp_staff_info", "emp_commission_record",
            "base_room_type", "base_room_area", "base_room_Info", "base_hand_type_parameter", "base_hardware_equip_info",
            "base_user_account", "bill_order_data", "base_hand_info", "sys_comp_info", "base_goods_type_print", "bill_prestore_item"
        };

        internal static string ConnectionString
        {
            get
            {
                ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["NordaLio"];
                if (settings == null || string.IsNullOrEmpty(settings.ConnectionString))
                {
                    throw new InvalidOperationException("The connection string \"NordaLio\" is not configured.");
                }
                return settings.ConnectionString;
            }
        }

        internal static string DatabaseName
        {
            get { return new MySqlConnectionStringBuilder(ConnectionString).Database; }
        }

        /// <summary>Opens a connection; without the database when only the server is wanted.</summary>
        internal static MySqlConnection Open(bool withDatabase = true)
        {
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder(ConnectionString);
            if (!withDatabase)
            {
                builder.Database = "";
            }
            MySqlConnection connection = new MySqlConnection(builder.ConnectionString);
            connection.Open();
            return connection;
        }

        /// <summary>Values are given as an anonymous object; each property becomes the parameter @name.</summary>
        internal static MySqlCommand Command(MySqlConnection connection, string sql, object args)
        {
            MySqlCommand command = new MySqlCommand(sql, connection);
            if (args != null)
            {
                foreach (PropertyInfo property in args.GetType().GetProperties())
                {
                    command.Parameters.AddWithValue("@" + property.Name, property.GetValue(args, null) ?? DBNull.Value);
                }
            }
            return command;
        }

        internal static List<T> Query<T>(string sql, object args = null) where T : new()
        {
            List<T> list = new List<T>();
            using (MySqlConnection connection = Open())
            using (MySqlCommand command = Command(connection, sql, args))
            using (MySqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    list.Add(Map<T>(reader));
                }
            }
            return list;
        }

        internal static T First<T>(string sql, object args = null) where T : class, new()
        {
            List<T> list = Query<T>(sql, args);
            return list.Count > 0 ? list[0] : null;
        }

        internal static int Execute(string sql, object args = null)
        {
            using (MySqlConnection connection = Open())
            using (MySqlCommand command = Command(connection, sql, args))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>Runs an INSERT and answers the new auto-increment key.</summary>
        internal static long Insert(string sql, object args)
        {
            using (MySqlConnection connection = Open())
            using (MySqlCommand command = Command(connection, sql, args))
            {
                command.ExecuteNonQuery();
                return command.LastInsertedId;
            }
        }

        internal static object Scalar(string sql, object args = null)
        {
            using (MySqlConnection connection = Open())
            using (MySqlCommand command = Command(connection, sql, args))
            {
                object value = command.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            }
        }

        /// <summary>A value of sys_parameter_setting (group, key, site), or null when it is not set.</summary>
        internal static string Parameter(string group, string key, string siteNo = "")
        {
            object value = Scalar("SELECT v_value FROM sys_parameter_setting WHERE v_group = @group AND v_key = @key AND v_site_no = @siteNo LIMIT 1",
                new { group, key, siteNo = siteNo ?? "" });
            return value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        internal static DataTable Table(string sql, object args = null)
        {
            using (MySqlConnection connection = Open())
            using (MySqlCommand command = Command(connection, sql, args))
            using (MySqlDataReader reader = command.ExecuteReader())
            {
                DataTable table = new DataTable();
                table.Load(reader);
                return table;
            }
        }

        internal static T Map<T>(IDataRecord record) where T : new()
        {
            T item = new T();
            for (int i = 0; i < record.FieldCount; i++)
            {
                string name = record.GetName(i);
                PropertyInfo property = typeof(T).GetProperty(name, BindingFlags.Public | BindingFlags.Instance)
                    ?? typeof(T).GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null || !property.CanWrite || record.IsDBNull(i))
                {
                    continue;
                }
                property.SetValue(item, ConvertTo(record.GetValue(i), property.PropertyType), null);
            }
            return item;
        }

        private static object ConvertTo(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target == typeof(object) || target.IsInstanceOfType(value))
            {
                return value;
            }
            if (target.IsEnum)
            {
                return Enum.ToObject(target, Convert.ToInt32(value, CultureInfo.InvariantCulture));
            }
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }
}
