// Stand-in for the analyzer platform: the IQ capture interfaces.
using Keysight.NativeMemory.Arrays;

namespace Agilent.SA.Measurements
{
    /// <summary>A measurement that can store its IQ record in the capture buffer.</summary>
    public interface IIQCaptureMeasurement
    {
        void StoreRawdataToCaptureBuffer();
    }

    /// <summary>An application that holds a capture buffer.</summary>
    public interface IIQCaptureApplication
    {
        SingleArray CaptureBuffer { get; set; }
    }
}
