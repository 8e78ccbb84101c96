using Agilent.SA.Application;
using Agilent.SA.Types;

namespace Agilent.SA.Measurements.Sem
{
    /// <summary>
    /// The DigitalCATV spectrum emission mask measurement, "SEM".
    /// </summary>
    public class DigitalCATVSem : Measurement
    {
        public DigitalCATVSem(ApplicationBase application, MeasConfig config, MeasMode mode)
            : base("SEM", application, config)
        {
        }
    }
}
