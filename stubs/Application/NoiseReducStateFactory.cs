// Stand-in for the analyzer platform: the noise floor extension state; its SCPI is a no-op.
using Keysight.SA.Data;

namespace Agilent.SA.Application
{
    public static class NoiseReducStateFactory
    {
        public static IOnOffParameter CreateNfeState(bool state)
        {
            return new BooleanParameter { Key = "NFE State", DefaultValue = state, Value = state };
        }

        public static void AddNfeScpi(ScpiExtender extender, IOnOffParameter nfe, object options)
        {
        }
    }
}
