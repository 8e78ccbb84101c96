// Stand-in for the analyzer platform: trace peak calculations; a no-op here.
using Keysight.Ccl.Api.UI.Scpi;

namespace Agilent.SA.Application
{
    public class CalcDataCompPeak
    {
        public CalcDataCompPeak(int maxTraces, bool enabled, ApplicationBase application)
        {
        }

        public void AddScpi(ScpiTree theTree)
        {
        }
    }
}
