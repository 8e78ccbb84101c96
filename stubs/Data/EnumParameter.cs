// Stand-in for the analyzer platform: a parameter holding one value of an enum.
namespace Keysight.SA.Data
{
    /// <summary>An enum parameter; SCPI gives and answers its values by name.</summary>
    public class EnumParameter<T> : Parameter<T>, IEnumParameter where T : struct
    {
        public EnumParameter(bool customerVisible = true)
        {
        }

        public object FormatProvider { get; set; }
        public bool WrapAround { get; set; }
    }
}
