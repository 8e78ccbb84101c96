// Stand-in for the analyzer platform: a time parameter; its display settings are only kept.
namespace Keysight.SA.Data
{
    /// <summary>A numeric parameter in seconds.</summary>
    public class TimeParameter : NumericParameter, ITimeParameter
    {
        public object Accuracy { get; set; }
        public bool AllowReentrantCalls { get; set; }
        public bool CustomerVisible { get; set; }
        public string DisplayName { get; set; }
        public object DynamicMax { get; set; }
        public object DynamicMin { get; set; }
        public object EntryQuantizer { get; set; }
        public string FormatString { get; set; }
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public bool NanAllowed { get; set; }
    }
}
