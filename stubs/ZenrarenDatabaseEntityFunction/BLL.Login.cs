// Stand-in for the maker's login manager: the default account of base_user_account in MariaDB.
using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenDatabaseEntityFunction.BLL.Login
{
    public class LoginManager
    {
        public static ZenrarenDatabaseEntityFunction.BLL.Login.LoginManager Instance { get; set; } = new LoginManager();

        /// <summary>The account marked as default (i_default = 1), or null.</summary>
        public ZenrarenDatabaseEntityFunction.base_user_account GetDefultUserModel()
        {
            return Db.First<ZenrarenDatabaseEntityFunction.base_user_account>("SELECT * FROM base_user_account WHERE i_default = 1 ORDER BY pk LIMIT 1");
        }
    }
}
