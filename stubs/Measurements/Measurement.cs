// Stand-in for the analyzer platform: the base of a measurement.
using Agilent.SA.Application;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Measurements
{
    /// <summary>A named measurement; its IQ record is filled by the hardware when it becomes current.</summary>
    public class Measurement : IMeasurement
    {
        public Measurement(string name, ApplicationBase application, MeasConfig config)
        {
            Name = name;
            Application = application;
        }

        public string Name { get; private set; }
        public ApplicationBase Application { get; private set; }
        /// <summary>Interleaved I and Q samples of the last acquisition.</summary>
        public float[] IQRecord { get; set; }

        public void ConstructRelationWithMac(string relation)
        {
        }
    }
}
