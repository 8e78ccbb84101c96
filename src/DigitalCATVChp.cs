using Agilent.SA.Application;
using Agilent.SA.Types;

namespace Agilent.SA.Measurements.ChannelPower
{
    /// <summary>
    /// The DigitalCATV channel power measurement, "CHP".
    /// </summary>
    public class DigitalCATVChp : Measurement
    {
        public DigitalCATVChp(ApplicationBase application, MeasConfig config, MeasMode mode)
            : base("CHP", application, config)
        {
        }
    }
}
