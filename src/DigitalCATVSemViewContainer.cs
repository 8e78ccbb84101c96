/*
 * Builds the view for the spectrum emission mask measurement: the measurement passes to the
 * MeasurementView base, and the constructor itself sets nothing beyond Text.
 */
using Agilent.SA.Application.Controls;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Types;

namespace Agilent.SA.Measurements.Sem
{
    /// <summary>
    /// Shows the Spectrum Emission Mask measurement.
    /// </summary>
    public class DigitalCATVSemViewContainer : MeasurementView
    {
        public DigitalCATVSemViewContainer(IMeasurement measurement, ApplicationView display, MeasMode mode)
            : base(measurement)
        {
            Text = "Spectrum Emission Mask";
        }
    }
}
