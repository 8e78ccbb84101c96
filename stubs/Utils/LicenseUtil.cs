// Stand-in for the analyzer platform's licences: disk access is never licensed here.
namespace Agilent.SA.Utils
{
    public static class LicenseUtil
    {
        public static bool IsDiskAccessAllowed { get { return false; } }
    }
}
