// Stand-in for the analyzer platform: the waveform measurement's configuration.
namespace Agilent.SA.Measurements
{
    public class WaveformMeasConfig : MeasConfig
    {
    }
}
