// Stand-in for the analyzer platform: the base of a mode's display.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Types;

namespace Agilent.SA.Application.Controls
{
    /// <summary>Holds one view a measurement and shows the current measurement's.</summary>
    public class ApplicationView : UserControl
    {
        protected IApplication _application;
        protected MeasurementView _currentMeasView;
        private readonly List<MeasurementView> m_views = new List<MeasurementView>();
        private MeasurementView m_activeView;

        public ApplicationView()
        {
        }

        public ApplicationView(InstrumentStyle theStyle, IApplication theApp)
        {
            _application = theApp;
            Dock = DockStyle.Fill;
            ApplicationBase application = (ApplicationBase)theApp;
            application.MeasurementSwappedEvent += (sender, e) =>
                ActiveMeasurementView = m_views.Find(view => view.Measurement == application.CurrentMeasurement);
        }

        public IApplication Application
        {
            get { return _application; }
        }

        public IDataDictionary DataDictionary
        {
            get { return _application.DataDictionary; }
        }

        public MeasurementView ActiveMeasurementView
        {
            get { return m_activeView; }
            set
            {
                m_activeView = value;
                m_views.ForEach(view => view.Visible = view == value);
            }
        }

        /// <summary>The host's Mode Setup hard key.</summary>
        public void ModeSetup()
        {
            ProcessModeSetup();
        }

        protected virtual void ProcessModeSetup()
        {
        }

        /// <summary>Creates the view with the arguments given, or with the measurement alone.</summary>
        protected void AddView(IMeasurement measurement, Type viewType, params object[] args)
        {
            MeasurementView view = (MeasurementView)Activator.CreateInstance(viewType, args.Length > 0 ? args : new object[] { measurement });
            view.Visible = false;
            Controls.Add(view);
            m_views.Add(view);
            if (measurement == ((ApplicationBase)_application).CurrentMeasurement)
            {
                _currentMeasView = view;
            }
        }
    }
}
