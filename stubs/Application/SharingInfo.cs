// Stand-in for the analyzer platform: how a platform parameter is shared with a mode.
namespace Agilent.SA.Application
{
    public class SharingInfo
    {
        public SharingInfo(string scpi, object queryScpi, bool shared, bool saved)
        {
            Scpi = scpi;
        }

        public SharingInfo(string scpi, bool shared, bool saved)
        {
            Scpi = scpi;
        }

        public string Scpi { get; private set; }
    }
}
