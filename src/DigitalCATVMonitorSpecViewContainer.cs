/*
 * Builds the view for the monitor spectrum measurement: the measurement passes straight to the
 * MeasurementView base, and the constructor sets only its Text.
 */
using Agilent.SA.Application.Controls;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Measurements.MonitorSpectrum
{
    /// <summary>
    /// Shows the Monitor Spectrum measurement.
    /// </summary>
    public class DigitalCATVMonitorSpecViewContainer : MeasurementView
    {
        public DigitalCATVMonitorSpecViewContainer(IMeasurement measurement)
            : base(measurement)
        {
            Text = "Monitor Spectrum";
        }
    }
}
