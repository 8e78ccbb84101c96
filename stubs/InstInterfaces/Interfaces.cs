// Stand-in for the analyzer platform: the instrument interfaces the mode and the host use.
using System;
using System.Collections;
using Agilent.SA.Application;

namespace Agilent.SA.InstInterfaces
{
    /// <summary>The keyed store of a mode's parameters and data.</summary>
    public interface IDataDictionary
    {
        /// <summary>Null for a missing key; setting adds or replaces.</summary>
        object this[string key] { get; set; }
        /// <summary>Throws for a missing key.</summary>
        T SafeGet<T>(string key);
        /// <summary>Throws for a key already there.</summary>
        void Add(string key, object value);
    }

    public interface ISaveRecallable
    {
        ArrayList NonClippingList { get; }
        event EventHandler Presetted;
    }

    public interface IDataContainer
    {
        IDataDictionary DataDictionary { get; }
    }

    public interface IApplicationInfo { }

    public interface IMeasurement
    {
        string Name { get; }
    }

    public interface IApplication : IDataContainer
    {
        string Name { get; }
        IMeasurement GetMeasurement(string name);
    }

    public interface IMessageService
    {
        void PostErrorMsg(ScpiStatusNumber number, string message);
    }

    public interface ISystemDataService
    {
        IDataDictionary DataDictionary { get; }
    }

    public interface ISaveRecallService { }

    public interface ISaveRecallUI
    {
        void Register(SaveRecallPanelType type, string name, SoftPanelInfo panel);
    }

    public enum SaveRecallPanelType
    {
        Export,
        Import
    }

    /// <summary>SCPI error numbers.</summary>
    public enum ScpiStatusNumber
    {
        ExecutionError = -200,
        MissingParameter = -109,
        UndefinedHeader = -113,
        SettingsConflict = -221,
        DeviceSpecific_ldNoLicense_Erro = -300
    }
}
