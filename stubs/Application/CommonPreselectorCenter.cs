// Stand-in for the analyzer platform: preselector centring; nothing here uses it.
namespace Agilent.SA.Application
{
    public class CommonPreselectorCenter
    {
    }
}
