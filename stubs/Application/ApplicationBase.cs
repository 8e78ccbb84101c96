// Stand-in for the analyzer platform: the base of a mode's application.
using System;
using System.Collections;
using System.Collections.Generic;
using Agilent.Sa.System;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Measurements;
using Agilent.SA.Types;
using Keysight.Ccl.Api.UI.Scpi;
using Keysight.SA.Data;

namespace Agilent.SA.Application
{
    /// <summary>
    /// Holds the mode's data dictionary (with the platform's own parameters), its SCPI tree and
    /// its measurements, and switches the current measurement.
    /// </summary>
    public class ApplicationBase : IApplication, IDisposable
    {
        protected Dictionary<string, SharingInfo> _sharingTable = new Dictionary<string, SharingInfo>();
        private readonly DataDictionary m_data = new DataDictionary();
        private readonly List<IMeasurement> m_measurements = new List<IMeasurement>();

        public ApplicationBase()
        {
            ApplicationTree = new ScpiTree();
            ScpiExtender = new ScpiExtender(ApplicationTree);
            EventsManager = new EventsManager();
            AddPlatformParameter(new NumericParameter { Key = "Center Frequency" });
            AddPlatformParameter(new NumericParameter { Key = "Center Frequency Step", DefaultValue = 1e6 });
            AddPlatformParameter(new BooleanParameter { Key = "Internal Preamp", DefaultValue = false });
            AddPlatformParameter(new EnumParameter<PreampBand> { Key = "Internal Preamp Band", DefaultValue = PreampBand.Low });
            AddPlatformParameter(new NumericParameter { Key = "ExtGainPreampDb", DefaultValue = 0.0 });
            AddPlatformParameter(new NumericParameter { Key = "ExtGainMsDb", DefaultValue = 0.0 });
            AddPlatformParameter(new NumericParameter { Key = "ExtGainBtsDb", DefaultValue = 0.0 });
            AddPlatformParameter(new EnumParameter<ExtGain> { Key = "ExtGainEnum", DefaultValue = ExtGain.Preamp });
        }

        public event EventHandler MeasurementSwappedEvent;

        public string ApplicationName { get; set; }
        public int HelpContext { get; set; }
        public ScpiExtender ScpiExtender { get; private set; }
        public ScpiTree ApplicationTree { get; private set; }
        public EventsManager EventsManager { get; private set; }
        public IMeasurement CurrentMeasurement { get; private set; }

        public string Name
        {
            get { return ApplicationName; }
        }

        public IDataDictionary DataDictionary
        {
            get { return m_data; }
        }

        public IList<IMeasurement> Measurements
        {
            get { return m_measurements; }
        }

        public virtual void Initialize(IApplicationInfo appInfo, string measName)
        {
        }

        public IMeasurement GetMeasurement(string name)
        {
            return m_measurements.Find(measurement => measurement.Name == name);
        }

        /// <summary>Makes the measurement current, acquires its data and raises MeasurementSwappedEvent.</summary>
        public void SelectMeasurement(IMeasurement measurement)
        {
            SetCurrentMeasurement(measurement);
            MeasurementSwappedEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Mode preset: Center Frequency goes to the mode's CFDefault, every parameter to its default.</summary>
        public void Preset()
        {
            ((IParameter)m_data["Center Frequency"]).DefaultValue = ((Hashtable)m_data["PlatformDatabase"])["CFDefault"];
            m_data.Preset();
        }

        public virtual void ReleaseResources()
        {
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected internal virtual void AddScpi(ScpiTree theTree)
        {
        }

        protected internal virtual void DoStart()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        protected void AddInitPauResCommands(ScpiTree theTree)
        {
        }

        protected void CoupleParameters()
        {
        }

        protected void AddMeasurement(IMeasurement measurement)
        {
            m_measurements.Add(measurement);
        }

        /// <summary>Starts in the measurement named, or in the default one.</summary>
        protected void SetDefaultOrSelectedMeasurement(IMeasurement defaultMeasurement, string measName)
        {
            SetCurrentMeasurement(GetMeasurement(measName ?? string.Empty) ?? defaultMeasurement);
        }

        private void SetCurrentMeasurement(IMeasurement measurement)
        {
            CurrentMeasurement = measurement;
            InstrumentHardware.Acquire((Measurement)measurement);
        }

        private void AddPlatformParameter(IParameter parameter)
        {
            m_data.Add(parameter.Key, parameter);
        }
    }
}
