// Stand-in for the analyzer platform: channel number tables; a no-op here.
using Agilent.SA.InstInterfaces;
using Keysight.Ccl.Api.UI.Scpi;

namespace Agilent.SA.Application
{
    public class DVBCommonStateFactory
    {
        public DVBCommonStateFactory(IDataDictionary data)
        {
        }

        public void ConnectSpidermanStandard(ScpiTree theTree)
        {
        }
    }
}
