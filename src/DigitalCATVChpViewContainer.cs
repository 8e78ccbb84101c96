/*
 * Builds the view for the channel power measurement: the measurement passes straight to the
 * MeasurementView base, and the constructor sets only Text.
 */
using Agilent.SA.Application.Controls;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Measurements.ChannelPower
{
    /// <summary>
    /// Shows the Channel Power measurement.
    /// </summary>
    public class DigitalCATVChpViewContainer : MeasurementView
    {
        public DigitalCATVChpViewContainer(IMeasurement measurement)
            : base(measurement)
        {
            Text = "Channel Power";
        }
    }
}
