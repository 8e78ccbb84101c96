// Stand-in for the analyzer platform: fixes the centre frequency step.
using Keysight.SA.Data;

namespace Agilent.SA.Application
{
    public static class FixedCfStepHelper
    {
        /// <summary>Center Frequency Step is 1 kHz, also after a preset.</summary>
        public static void ConfigDepInfo(ApplicationBase application)
        {
            IParameter step = application.DataDictionary.SafeGet<IParameter>("Center Frequency Step");
            step.DefaultValue = 1000.0;
            step.Value = 1000.0;
        }
    }
}
