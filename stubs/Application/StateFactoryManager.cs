// Stand-in for the analyzer platform: creates the parameters of the factories added to it.
using System;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Application
{
    public class StateFactoryManager : IDisposable
    {
        public StateFactoryManager(IDataDictionary data, ScpiExtender extender)
        {
        }

        public void Add(StateFactory factory, bool createStates)
        {
            if (createStates)
            {
                factory.CreateStates();
            }
        }

        public void Dispose()
        {
        }
    }
}
