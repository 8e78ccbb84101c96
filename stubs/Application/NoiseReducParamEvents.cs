// Stand-in for the analyzer platform: noise reduction couplings; a no-op here.
using Keysight.SA.Data;

namespace Agilent.SA.Application
{
    public class NoiseReducParamEvents
    {
        public NoiseReducParamEvents(IOnOffParameter nfe, EventsManager eventsManager)
        {
        }
    }
}
