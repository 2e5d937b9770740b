using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenDatabaseEntityFunction.BLL.Login
{
    public class LoginManager
    {
        public static ZenrarenDatabaseEntityFunction.BLL.Login.LoginManager Instance { get; set; } = new LoginManager();
        public ZenrarenDatabaseEntityFunction.base_user_account GetDefultUserModel() { throw new NotImplementedException("LoginManager.GetDefultUserModel"); }
    }
}
