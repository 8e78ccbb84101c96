/*
 * Gives the Adjacent Channel Power measurement its view, titled Adjacent Channel Power, with
 * everything else, such as drawing and Meas Setup, left to MeasurementView.
 */
using Agilent.SA.Application.Controls;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Measurements.Acpr
{
    /// <summary>
    /// Shows the Adjacent Channel Power measurement.
    /// </summary>
    public class DigitalCATVAcprViewContainer : MeasurementView
    {
        public DigitalCATVAcprViewContainer(IMeasurement measurement)
            : base(measurement)
        {
            Text = "Adjacent Channel Power";
        }
    }
}
