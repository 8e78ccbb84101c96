using Agilent.SA.Application;
using Keysight.NativeMemory.Arrays;

namespace Agilent.SA.Measurements.DigitalCATVEvmMeasurement
{
    /// <summary>
    /// The DigitalCATV modulation (EVM) measurement; it can store its IQ data.
    /// </summary>
    public class DigitalCATVEvmMeasurement : Measurement, IIQCaptureMeasurement
    {
        public DigitalCATVEvmMeasurement(string name, ApplicationBase application, MeasConfig config)
            : base(name, application, config)
        {
        }

        /// <summary>
        /// Copies the last IQ record into a new capture buffer; the old buffer is disposed.
        /// </summary>
        public void StoreRawdataToCaptureBuffer()
        {
            IIQCaptureApplication application = (IIQCaptureApplication)Application;
            application.CaptureBuffer?.Dispose();
            application.CaptureBuffer = new SingleArray(IQRecord);
        }
    }
}
