using Agilent.SA.Application;
using Agilent.SA.Types;

namespace Agilent.SA.Measurements.Acpr
{
    /// <summary>
    /// The DigitalCATV adjacent channel power measurement, "ACP".
    /// </summary>
    public class DigitalCATVAcpr : Measurement
    {
        public DigitalCATVAcpr(ApplicationBase application, MeasConfig config, MeasMode mode)
            : base("ACP", application, config)
        {
        }
    }
}
