// Stand-in for the analyzer platform: puts a calculation's result into the mode's dictionary.
namespace Agilent.SA.Application
{
    public static class DataCollector
    {
        public static void Collect(CalcClimitsFail calculation, ApplicationBase application, bool addScpi, ScpiExtender extender)
        {
            application.DataDictionary.Add(calculation.Result.Key, calculation.Result);
        }
    }
}
