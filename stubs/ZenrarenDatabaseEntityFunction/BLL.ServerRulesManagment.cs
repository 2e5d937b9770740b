using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenDatabaseEntityFunction.BLL.ServerRulesManagment
{
    public class RulesManager
    {
        public static ZenrarenDatabaseEntityFunction.BLL.ServerRulesManagment.RulesManager Instance { get; set; } = new RulesManager();
        public bool AddServerWorkInfo(ZenrarenDatabaseEntityFunction.base_server_work p0) { throw new NotImplementedException("RulesManager.AddServerWorkInfo"); }
        public ZenrarenDatabaseEntityFunction.base_server_work_role GetReservationInfoModel(int p0) { throw new NotImplementedException("RulesManager.GetReservationInfoModel"); }
        public List<ZenrarenDatabaseEntityFunction.base_server_work_role> GetReservationInfoModelList() { throw new NotImplementedException("RulesManager.GetReservationInfoModelList"); }
        public List<ZenrarenDatabaseEntityFunction.base_server_work_user> GetRoleUserModelList(int rolePk) { throw new NotImplementedException("RulesManager.GetRoleUserModelList"); }
        public List<ZenrarenDatabaseEntityFunction.base_server_work> GetServerWorkInfoModelList(DateTime p0, DateTime p1) { throw new NotImplementedException("RulesManager.GetServerWorkInfoModelList"); }
        public bool UpdateServerWorkInfo(ZenrarenDatabaseEntityFunction.base_server_work p0) { throw new NotImplementedException("RulesManager.UpdateServerWorkInfo"); }
    }
}
