// Stand-in for the analyzer platform: trigger and gate parameters this stand-in does not hold; a no-op.
using System.Collections.Generic;

namespace Agilent.SA.Application
{
    public static class SteppedBucketsParamSharing
    {
        public static void AddSharingInfo(Dictionary<string, SharingInfo> table)
        {
        }
    }
}
