// Stand-in for the analyzer platform: a parameter holding a number.
namespace Keysight.SA.Data
{
    /// <summary>A numeric parameter (frequency, rate, gain).</summary>
    public class NumericParameter : Parameter<double>, IRelativeAmplitudeParameter
    {
    }
}
