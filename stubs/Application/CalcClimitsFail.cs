// Stand-in for the analyzer platform: the limit-fail result and its SCPI query.
using Keysight.Ccl.Api.UI.Scpi;
using Keysight.SA.Data;

namespace Agilent.SA.Application
{
    public class CalcClimitsFail
    {
        public CalcClimitsFail(ApplicationBase application)
        {
        }

        public IBooleanParameter Result { get; private set; }

        public void InitializeDataObject()
        {
            Result = new BooleanParameter { Key = "Calculate Climits Fail", DefaultValue = false };
        }

        public void AddScpi(ScpiTree theTree)
        {
            theTree.Add(":CALCulate:CLIMits:FAIL?", arguments => Result.ValueString);
        }
    }
}
