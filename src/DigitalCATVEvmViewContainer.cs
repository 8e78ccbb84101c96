using Agilent.SA.Application;
using Agilent.SA.Application.Controls;
using Agilent.SA.DigitalCATV;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Measurements.DigitalCATVEvmMeasurement
{
    /// <summary>
    /// Shows the EVM measurement; its Meas Setup menu is the Demod menu.
    /// </summary>
    public class DigitalCATVEvmViewContainer : MeasurementView
    {
        public DigitalCATVEvmViewContainer(IMeasurement measurement)
            : base(measurement)
        {
            Text = "EVM";
            MeasSetupContext = new SoftPanelActivationInfo(typeof(DemodPanelInfo));
        }
    }
}
