// Stand-in for the maker's older JieXinDa bell support: its message callback.
using System;
using System.Collections.Generic;
using System.Data;

namespace TzxSmartBellDeviceLibrary.Model.JieXinDa
{
    public static class JXDBellBusinessManager
    {
        public static Action<string> message_callback;
    }
}
