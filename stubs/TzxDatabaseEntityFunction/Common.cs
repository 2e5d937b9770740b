// Stand-in for the maker's Tzx environment switch (which web environment the shop talks to).
using System;
using System.Collections.Generic;
using System.Data;

namespace TzxDatabaseEntityFunction.Common
{
    public static class EnvironmentHelper
    {
        public static TzxDatabaseEntityFunction.Common.EnvironmentType CurrentEnvironment { get; set; }
    }

    public enum EnvironmentType
    {
        Local, Production, Test
    }
}
