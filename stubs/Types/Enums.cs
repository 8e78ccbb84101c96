// Stand-in for the analyzer platform: the shared enum types the mode uses.
namespace Agilent.SA.Types
{
    /// <summary>The measurement modes; DigCATV is the display's name for DigitalCATV.</summary>
    public enum MeasMode
    {
        DigitalCATV,
        DigCATV = DigitalCATV
    }

    /// <summary>Where a measurement's data comes from; Inputs is the display's name for ADCData.</summary>
    public enum DataSourceSoapp
    {
        ADCData,
        Inputs = ADCData,
        CaptureBuffer
    }

    public enum ExtGain
    {
        Preamp,
        Ms,
        Bts
    }

    public enum PreampBand
    {
        Low,
        Full
    }

    public enum PowRfRangeOptCommandType
    {
        Auto
    }

    public enum InstrumentStyle
    {
        AnalyzerSA
    }
}

namespace Agilent.SA.Serialize
{
    public enum SaveRecallType
    {
        ModeSetup,
        NotSaved
    }
}

namespace Agilent.SA.AppCommon
{
    public enum ImmediateActionStyle
    {
        Default,
        Normal
    }

    /// <summary>Normal shows the label of the chosen value; HiddenButton only the key's labels.</summary>
    public enum OneOfNBranchStyle
    {
        Normal,
        HiddenButton
    }

    /// <summary>Binary keys also toggle their boolean parameter.</summary>
    public enum ActiveFunctionStyle
    {
        Normal,
        Binary
    }
}
