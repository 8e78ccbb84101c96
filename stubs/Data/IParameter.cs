// Stand-in for the analyzer platform: the parameter interfaces the mode reads and sets.
using System;

namespace Keysight.SA.Data
{
    /// <summary>A named value of the data dictionary.</summary>
    public interface IParameter
    {
        string Key { get; set; }
        object Value { get; set; }
        object DefaultValue { get; set; }
        /// <summary>The value held before the change now being handled.</summary>
        object PreviousValue { get; }
        bool Enabled { get; set; }
        string DisabledErrorMessage { get; set; }
        /// <summary>The value as SCPI and files give and answer it: enum names, 1/0, numbers.</summary>
        string ValueString { get; set; }
        event EventHandler ValueChanged;
    }

    public interface IEnumParameter : IParameter { }

    public interface IBooleanParameter : IParameter { }

    public interface IOnOffParameter : IBooleanParameter { }

    public interface INumericParameter : IParameter { }

    public interface ITimeParameter : INumericParameter { }

    public interface IRelativeAmplitudeParameter : INumericParameter { }
}
