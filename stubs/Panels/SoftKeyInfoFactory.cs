// Stand-in for the analyzer platform: makes soft keys.
namespace Agilent.SA.Application
{
    public static class SoftKeyInfoFactory
    {
        /// <summary>A new key of the interface T.</summary>
        public static T CreateInstance<T>(T key) where T : class, ISoftKeyInfo
        {
            return (T)(object)new SoftKeyInfo(typeof(T));
        }
    }
}
