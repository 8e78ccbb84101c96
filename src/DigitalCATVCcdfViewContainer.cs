using Agilent.SA.Application.Controls;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Measurements.Ccdf
{
    /// <summary>
    /// Shows the Power Stat CCDF measurement.
    /// </summary>
    public class DigitalCATVCcdfViewContainer : MeasurementView
    {
        public DigitalCATVCcdfViewContainer(IMeasurement measurement)
            : base(measurement)
        {
            Text = "Power Stat CCDF";
        }
    }
}
