// Stand-in for the maker's local OLE DB store: the same rows are kept in the MariaDB tables named as the entity types.
using System;
using System.Collections.Generic;
using System.Data;

namespace ZENRAREN.Data.Access.OleDb
{
    public class DBHelperOle
    {
        public static ZENRAREN.Data.Access.OleDb.DBHelperOle Instance { get; set; } = new DBHelperOle();

        /// <summary>The last row of the table named as T, or null. The connection argument is not used.</summary>
        public T GetInfo<T>(object connection) where T : class, new()
        {
            return ZenrarenDatabaseEntityFunction.Db.First<T>("SELECT * FROM `" + typeof(T).Name + "` ORDER BY pk DESC LIMIT 1");
        }

        /// <summary>Stores the registration data (v_reg_code) of row pk of the table named as T.</summary>
        public void UpdateTable<T>(object connection, int pk, string regData)
        {
            ZenrarenDatabaseEntityFunction.Db.Execute("UPDATE `" + typeof(T).Name + "` SET v_reg_code = @regData WHERE pk = @pk", new { regData, pk });
        }
    }
}
