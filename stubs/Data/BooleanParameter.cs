// Stand-in for the analyzer platform: an on/off parameter.
namespace Keysight.SA.Data
{
    /// <summary>A boolean parameter, answered as 1 or 0.</summary>
    public class BooleanParameter : Parameter<bool>, IOnOffParameter
    {
    }
}
