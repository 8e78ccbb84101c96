// Stand-in for the analyzer platform: the base of a factory of a mode's parameters.
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Application
{
    public abstract class StateFactory
    {
        protected StateFactory(IDataDictionary data)
        {
            DataDictionary = data;
        }

        protected IDataDictionary DataDictionary { get; private set; }

        /// <summary>Creates the factory's parameters and adds them to the dictionary.</summary>
        public abstract void CreateStates();
    }
}
