// Stand-in for the analyzer platform: display accuracy, kept and not used.
namespace Keysight.SA.Data
{
    /// <summary>Makes a display accuracy value.</summary>
    public static class AccuracyFactory
    {
        public static object Fixed(int digits)
        {
            return digits;
        }
    }
}
