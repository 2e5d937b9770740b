// Stand-in for the maker's edition information (which product edition runs).
using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenDatabaseEntityFunction.VersionManager
{
    public enum SoftVersionType
    {
        Beauty, DSF, Fitness, FootBath, HM, Hotel, Ktv, MCBoss207, MCS207, MCSMachine, MCTicket207, NXDC, RCSChain, SSHC, Sauna, UniApp, VersionMRou, VersionMRouNet, VersionOne, VersionOneCn, VersionOneCnNet, VersionOnesd, ZKTE, ZTECH
    }

    public class VersionManage
    {
        public VersionManage() { }
        /// <summary>The edition that runs: this service is the foot-bath shop's.</summary>
        public ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType CurrentSoftVersion { get; set; } = SoftVersionType.FootBath;
    }
}
