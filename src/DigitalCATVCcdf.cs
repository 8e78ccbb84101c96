using Agilent.SA.Application;
using Agilent.SA.Types;
using Keysight.NativeMemory.Arrays;

namespace Agilent.SA.Measurements.Ccdf
{
    /// <summary>
    /// The DigitalCATV power statistics (CCDF) measurement, "PST"; it can store its IQ data.
    /// </summary>
    public class DigitalCATVCcdf : Measurement, IIQCaptureMeasurement
    {
        public DigitalCATVCcdf(ApplicationBase application, MeasMode mode, MeasConfig config)
            : base("PST", application, config)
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
