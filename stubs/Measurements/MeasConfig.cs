// Stand-in for the analyzer platform: which inputs a measurement accepts (kept, not used).
namespace Agilent.SA.Measurements
{
    public class MeasConfig
    {
        public bool Support_RF2_Input_75ohm { get; set; }
        public bool SupportBBIQ { get; set; }
        public bool SupportAuxWB { get; set; }
    }
}
