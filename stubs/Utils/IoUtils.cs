// Stand-in for the analyzer platform: which input hardware this instrument has.
namespace Agilent.SA.Utils
{
    /// <summary>The stand-in hardware has an internal preamp and nothing else optional.</summary>
    public static class IoUtils
    {
        public static bool AttenIsAvailable { get { return false; } }
        public static bool InternalPreampAvailable { get { return true; } }
        public static bool PreselScpiAvailable { get { return false; } }
        public static bool RFInputPowerRangingAvailable { get { return false; } }
    }
}
