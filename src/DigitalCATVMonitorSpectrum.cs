using Agilent.SA.Application;

namespace Agilent.SA.Measurements.MonitorSpectrum
{
    /// <summary>
    /// The DigitalCATV monitor spectrum measurement, the mode's default.
    /// </summary>
    public class DigitalCATVMonitorSpectrum : Measurement
    {
        public DigitalCATVMonitorSpectrum(string name, ApplicationBase application, MeasConfig config)
            : base(name, application, config)
        {
        }
    }
}
