// Stand-in for the analyzer platform: Y-axis unit settings; a no-op here.
using Agilent.SA.InstInterfaces;
using Keysight.Ccl.Api.UI.Scpi;

namespace Agilent.SA.Application
{
    public class YAxisUnitsStateFactory : StateFactory
    {
        public YAxisUnitsStateFactory(IDataDictionary data) : base(data)
        {
        }

        public override void CreateStates()
        {
        }

        public void AddSCPI(ScpiTree theTree)
        {
        }
    }
}
