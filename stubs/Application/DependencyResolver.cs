// Stand-in for the analyzer platform: parameter dependencies; a no-op here.
namespace Agilent.SA.Application
{
    public static class DependencyResolver
    {
        public static void Add(object dependencyInfo)
        {
        }

        public static void Init()
        {
        }
    }
}
