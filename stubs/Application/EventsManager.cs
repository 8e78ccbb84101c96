// Stand-in for the analyzer platform: the mode's event hub; nothing here uses it.
namespace Agilent.SA.Application
{
    public class EventsManager
    {
    }
}
