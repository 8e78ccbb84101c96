// Stand-in for the instrument hardware: a sampled test tone instead of a real acquisition.
using System;
using Agilent.SA.Measurements;

namespace Agilent.Sa.System
{
    /// <summary>Acquires IQ records for measurements.</summary>
    public static class InstrumentHardware
    {
        private const int RecordLength = 1024;

        /// <summary>Fills the measurement's IQ record with a tone at 1/16 of the sample rate.</summary>
        public static void Acquire(Measurement measurement)
        {
            float[] record = new float[2 * RecordLength];
            for (int i = 0; i < RecordLength; i++)
            {
                record[2 * i] = (float)(0.5 * Math.Cos(2 * Math.PI * i / 16));
                record[2 * i + 1] = (float)(0.5 * Math.Sin(2 * Math.PI * i / 16));
            }
            measurement.IQRecord = record;
        }
    }
}
