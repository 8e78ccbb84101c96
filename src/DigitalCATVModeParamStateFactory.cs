using Agilent.SA.Application;
using Agilent.SA.InstInterfaces;
using Keysight.SA.Data;

namespace Agilent.SA.Measurements
{
    /// <summary>
    /// Creates the DigitalCATV mode-setup parameters that the panels and the application read:
    /// Radio Std, Radio BW, Demod Type, Symbol Rate and Symbol Rate State (Auto when true).
    /// </summary>
    public class DigitalCATVModeParamStateFactory : StateFactory
    {
        /// <summary>
        /// The ITU J.83 annexes; the other names are the same standards under the names the code
        /// also uses.
        /// </summary>
        public enum enumRadioStd
        {
            J83A = 0,
            J83B = 1,
            J83C = 2,
            Euro_ITU = J83A,
            DVBC = J83A,
            DOCSIS_SCTE = J83B,
            BQAMJ83AC = J83C
        }

        /// <summary>The channel bandwidth in hertz.</summary>
        public enum enumRadioBW
        {
            BW6MHz = 6000000,
            BW7MHz = 7000000,
            BW8MHz = 8000000
        }

        public enum enumDemodType
        {
            qam16,
            qam32,
            qam64,
            qam128,
            qam256,
            qam1024
        }

        public DigitalCATVModeParamStateFactory(IDataDictionary data)
            : base(data)
        {
        }

        /// <summary>The defaults are J.83B, 6 MHz and 64 QAM at its 5.056941 Msymbol/s.</summary>
        public override void CreateStates()
        {
            AddState(new EnumParameter<enumRadioStd> { Key = "Radio Std", DefaultValue = enumRadioStd.J83B });
            AddState(new EnumParameter<enumRadioBW> { Key = "Radio BW", DefaultValue = enumRadioBW.BW6MHz });
            AddState(new EnumParameter<enumDemodType> { Key = "Demod Type", DefaultValue = enumDemodType.qam64 });
            AddState(new NumericParameter { Key = "Symbol Rate", DefaultValue = 5.056941e6 });
            AddState(new BooleanParameter { Key = "Symbol Rate State", DefaultValue = true });
        }

        private void AddState(IParameter parameter)
        {
            parameter.Value = parameter.DefaultValue;
            DataDictionary.Add(parameter.Key, parameter);
        }
    }
}
