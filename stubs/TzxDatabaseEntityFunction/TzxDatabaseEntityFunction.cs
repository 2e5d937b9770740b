// Stand-in for the maker's Tzx entities (plain classes with the used properties).
using System;
using System.Collections.Generic;
using System.Data;

namespace TzxDatabaseEntityFunction
{
    public class SoftVersion
    {
    }

    public class boss_data_status
    {
        public boss_data_status() { }
        public int i_new_ver { get; set; }
    }

    public class sys_shop_reg_info
    {
        public string s_shop_name { get; set; }
    }

    public class tzx_pay_other
    {
    }

    public class web_fw
    {
        public web_fw() { }
        public int i_fw_status { get; set; }
        public DateTime t_create_time { get; set; }
    }
}
