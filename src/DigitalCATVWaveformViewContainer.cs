/*
 * Builds the view for the waveform measurement: the measurement passes straight to the
 * MeasurementView base, and the constructor sets only Text.
 */
using Agilent.SA.Application.Controls;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Measurements.Waveform
{
    /// <summary>
    /// Shows the Waveform measurement.
    /// </summary>
    public class DigitalCATVWaveformViewContainer : MeasurementView
    {
        public DigitalCATVWaveformViewContainer(IMeasurement measurement)
            : base(measurement)
        {
            Text = "Waveform";
        }
    }
}
