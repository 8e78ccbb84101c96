// Stand-in for the analyzer platform: MMEMory commands for captured data; a no-op here.
using Keysight.Ccl.Api.UI.Scpi;

namespace Agilent.SA.Application
{
    public static class MmemCapturedScpiNode
    {
        public static void AddScpiMmemCapturedNode(ScpiTree theTree)
        {
        }
    }
}
