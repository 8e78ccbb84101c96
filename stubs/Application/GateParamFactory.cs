// Stand-in for the analyzer platform: trigger and gate parameters this stand-in does not hold; a no-op.
using System.Collections.Generic;

namespace Agilent.SA.Application
{
    public static class GateParamFactory
    {
        public static void AddStateSharing(Dictionary<string, SharingInfo> table, bool shared)
        {
        }
    }
}
