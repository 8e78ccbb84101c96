// Stand-in for the analyzer platform: a Y-axis unit dependency; a no-op here.
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Application
{
    public class YAxisUnitAntennaDepInfo
    {
        public YAxisUnitAntennaDepInfo(ApplicationBase application, IDataDictionary data)
        {
        }
    }
}
