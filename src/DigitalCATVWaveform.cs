using System.IO;
using Agilent.SA.Application;
using Keysight.SA.Data;

namespace Agilent.SA.Measurements.Waveform
{
    /// <summary>
    /// The DigitalCATV waveform measurement, "WAV". It also exports and imports the mode's channel
    /// setup as "key=value" lines.
    /// </summary>
    public class DigitalCATVWaveform : Measurement
    {
        private static readonly string[] s_channelSetupKeys =
            { "Radio Std", "Radio BW", "Demod Type", "Symbol Rate", "Symbol Rate State", "Center Frequency" };

        public DigitalCATVWaveform(ApplicationBase application, WaveformMeasConfig config)
            : base("WAV", application, config)
        {
        }

        public void DoExportFile(string path)
        {
            using (StreamWriter writer = new StreamWriter(path))
            {
                foreach (string key in s_channelSetupKeys)
                {
                    writer.WriteLine(key + "=" + Application.DataDictionary.SafeGet<IParameter>(key).ValueString);
                }
            }
        }

        /// <summary>
        /// Sets each parameter the file names; lines that name none are skipped.
        /// </summary>
        public void DoImportFile(string path)
        {
            foreach (string line in File.ReadAllLines(path))
            {
                int separator = line.IndexOf('=');
                IParameter parameter = separator > 0 ? Application.DataDictionary[line.Substring(0, separator)] as IParameter : null;
                if (parameter != null)
                {
                    parameter.ValueString = line.Substring(separator + 1);
                }
            }
        }
    }
}
