// Stand-in for the analyzer platform: the message catalogue entries the mode reads.
namespace Agilent.SA.Application.ResourceCatalog.files.Common
{
    public static class CommonResources
    {
        public const string InstalledOption_ErrorMessage = "Option not installed";
        public const string NotAvalilableWithBandInEffect = "Not available with the band in effect";
    }
}
