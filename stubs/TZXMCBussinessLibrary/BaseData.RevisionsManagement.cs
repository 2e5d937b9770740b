// Stand-in for the host program's bill reader: reads an order's or a room's prestore items from the shop database.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using MySqlConnector;

namespace TZXMCBussinessLibrary.BaseData.RevisionsManagement
{
    public static class Sy_BillsManager
    {
        /// <summary>Prestore items of the room (its room number); the second argument is not used here.</summary>
        public static List<ZenrarenDatabaseEntityFunction.bill_prestore_item> GetoomHandPrestoreItemModelList(object roomNo, bool option)
        {
            return Read("SELECT * FROM bill_prestore_item WHERE v_room_no = @value", Convert.ToString(roomNo));
        }

        /// <summary>Prestore items of the order; the second argument is not used here.</summary>
        public static List<ZenrarenDatabaseEntityFunction.bill_prestore_item> GetPrestoreItemsDDModel(string orderNo, bool option)
        {
            return Read("SELECT * FROM bill_prestore_item WHERE v_bills_no = @value", orderNo);
        }

        /// <summary>Rows of the query as items: each column fills the property of the same name.</summary>
        private static List<ZenrarenDatabaseEntityFunction.bill_prestore_item> Read(string sql, string value)
        {
            List<ZenrarenDatabaseEntityFunction.bill_prestore_item> items = new List<ZenrarenDatabaseEntityFunction.bill_prestore_item>();
            using (MySqlConnection connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["NordaLio"].ConnectionString))
            using (MySqlCommand command = new MySqlCommand(sql, connection))
            {
                command.Parameters.AddWithValue("@value", value);
                connection.Open();
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ZenrarenDatabaseEntityFunction.bill_prestore_item item = new ZenrarenDatabaseEntityFunction.bill_prestore_item();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            PropertyInfo property = typeof(ZenrarenDatabaseEntityFunction.bill_prestore_item).GetProperty(reader.GetName(i));
                            if (property == null || reader.IsDBNull(i))
                            {
                                continue;
                            }
                            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                            object cell = reader.GetValue(i);
                            property.SetValue(item, type == typeof(object) ? cell : Convert.ChangeType(cell, type));
                        }
                        items.Add(item);
                    }
                }
            }
            return items;
        }
    }
}
