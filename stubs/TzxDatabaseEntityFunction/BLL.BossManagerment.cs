// Stand-in for the maker's Tzx boss-data status manager (reached by no operation).
using System;
using System.Collections.Generic;
using System.Data;

namespace TzxDatabaseEntityFunction.BLL.BossManagerment
{
    public class BossManager
    {
        public List<TzxDatabaseEntityFunction.boss_data_status> GetBossStatusModelList() { throw new NotImplementedException("BossManager.GetBossStatusModelList"); }
    }
}
