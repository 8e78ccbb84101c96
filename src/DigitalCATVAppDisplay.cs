/*
 * Sets up the DigitalCATV application view. The full constructor registers shared export and
 * import panels with the save/recall service, adds a view container for each measurement the
 * application provides, hides parts of the recall panel, creates the data-source panel, subscribes
 * to panel creation and assigns help IDs. The order matters, because SetupHelpId reads the export,
 * import and data-source panels built by the earlier steps. Each time an IOPanelInfo is created,
 * its data-source branch key is shown, labelled from the "DataSource" entry and pointed at the
 * shared DataSourcePanel. Mode Setup opens DigitalCATVModeSetupPanelInfo.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.SA.AppCommon;
using Agilent.SA.Measurements;
using Agilent.SA.Measurements.Waveform;
using Agilent.SA.Measurements.Ccdf;
using Agilent.SA.Measurements.ChannelPower;
using Agilent.SA.Measurements.Acpr;
using Agilent.SA.Measurements.Sem;
using Agilent.SA.Measurements.DigitalCATVEvmMeasurement;
using Agilent.SA.Measurements.MonitorSpectrum;

using Agilent.SA.Instrument.Shared;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Types;
using Agilent.SA.DigitalCATV;
using Agilent.SA.Application;
using Agilent.SA.Application.Controls;

using Keysight.SA.Data;
using Keysight.NativeMemory.Arrays;
using Agilent.Sa.System;



namespace Agilent.SA.DigitalCATV
{
	/// <summary>
	/// Summary description for ApplicationView.
	/// </summary>
	public class DigitalCATVAppDisplay : ApplicationView
	{
		/// <summary>
		/// Created in InitializeComponent and disposed in Dispose.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private DigitalVideoCommonExportPanel m_dvbExportPanel;
		private DigitalVideoCommonImportPanel m_dvbImportPanel;
		private DataSourcePanel m_dataSourcePanel;


		/// <summary>
		/// This constructor only creates the component container; the panels, views and handlers
		/// are not set up, so those fields stay null.
		/// </summary>
		public DigitalCATVAppDisplay() : base()
		{
			InitializeComponent();
		}

		public DigitalCATVAppDisplay(InstrumentStyle theStyle, IApplication theApp)
			: base(theStyle, theApp)
		{
			InitializeComponent();

            AddSaveRecallStuff();

			CreateMeasurementDisplay();
            InitializeRecallSoftPanel();
            InitializeDataSource(theApp);
			// This is subscribed after m_dataSourcePanel exists, because the handler points keys
			// at that panel.
			PanelBase.PanelInfoCreated += OnPanelCreated;
            // This must come after the other steps, since it reads the export, import and
            // data-source panels they create.
            SetupHelpId();
        }

		private void AddSaveRecallStuff()
		{
            // The save/recall service must also implement ISaveRecallUI; otherwise 'as' yields
            // null and the Register calls below fail.
            var saveRecallUI = InstrumentServiceProvider.GetService<ISaveRecallService>() as ISaveRecallUI;

			// Export panel
			// Should always use _application.Name as the name of the measurement.
			m_dvbExportPanel = new DigitalVideoCommonExportPanel(DataDictionary, Application);
			saveRecallUI.Register(SaveRecallPanelType.Export, _application.Name, m_dvbExportPanel);

			// Import panel
            m_dvbImportPanel = new DigitalVideoCommonImportPanel(DataDictionary, Application);
            saveRecallUI.Register(SaveRecallPanelType.Import, _application.Name, m_dvbImportPanel);

			// This is to restore captured data in Recall Panel.
            m_dvbImportPanel.ActiveContext += OnImportPanelActiveContext;
		}

		private void InitializeDataSource(IApplication theApp)
		{
			m_dataSourcePanel = new DataSourcePanel(theApp, DataDictionary);
		}

		private void CreateMeasurementDisplay()
		{
			// With no application, no views are added and the active view is left unchanged.
			if (Application != null)
			{
				IMeasurement measurement;
				// Each measurement name is looked up in turn, and any the application lacks is
				// skipped, so only the measurements it provides get a view.
				measurement = Application.GetMeasurement("ACP");
				if (measurement != null)
				{
					AddView(measurement, typeof(DigitalCATVAcprViewContainer));
				}

				measurement = Application.GetMeasurement("PST");
				if (measurement != null)
				{
					AddView(measurement, typeof(DigitalCATVCcdfViewContainer));
				}

				measurement = Application.GetMeasurement("CHP");
				if (measurement != null)
				{
					AddView(measurement, typeof(DigitalCATVChpViewContainer));
				}

				measurement = Application.GetMeasurement("WAV");
				if (measurement != null)
				{
					AddView(measurement, typeof(DigitalCATVWaveformViewContainer));
				}

				measurement = Application.GetMeasurement("SEM");
				if (measurement != null)
				{
					// SEM is the only view given extra arguments: the measurement again, this
					// display and MeasMode.DigCATV.
					AddView(measurement, typeof(DigitalCATVSemViewContainer), measurement, this, MeasMode.DigCATV);
				}

				measurement = Application.GetMeasurement("EVM");
				if (measurement != null)
				{
					AddView(measurement, typeof(DigitalCATVEvmViewContainer));
				}
				
				measurement = Application.GetMeasurement("SPEC");
				if (measurement != null)
				{
					AddView(measurement, typeof(DigitalCATVMonitorSpecViewContainer));
				}
				
				// If a current view exists once the views are added, it becomes the active one.
				if (_currentMeasView != null)
					ActiveMeasurementView = _currentMeasView;
			}
		}

		protected override void ProcessModeSetup()
		{
			PanelBase.SetContext(new SoftPanelActivationInfo(typeof(DigitalCATVModeSetupPanelInfo)));
		}

		private void InitializeRecallSoftPanel()
		{
			RecallPanel recallPanel = PanelBase.AppPanelProvider[typeof(RecallPanel)] as RecallPanel;
			// The changes apply only when the provider returns a RecallPanel.
			if (recallPanel != null)
			{
				recallPanel.TraceUpdateButton.Visible = false;
				recallPanel.StateButton.SupplementalText = "";
			}
		}

		#region Event Handling
		private void OnPanelCreated(object sender, PanelInfoCreatedEventArgs ea)
		{
			// Null arguments are ignored, and only IOPanelInfo panels are changed; every other
			// panel type passes through untouched.
			if (ea == null) return;

			IOPanelInfo aInfo = ea.SoftPanelInfo as Agilent.SA.Application.IOPanelInfo;
			if (aInfo != null)
			{
				SetupIOPanelInfo(aInfo);
			}
		}

		private void SetupIOPanelInfo(IOPanelInfo info)
		{
            // The key is looked up by its soft-key name; if the IO panel has no branch key of that
            // name, nothing changes.
            IBranchSoftKeyInfo aInfo = info.GetSoftKeyInfo("_dataSourceBtn") as IBranchSoftKeyInfo;
			if (aInfo != null)
			{
				IEnumParameter p = DataDictionary["DataSource"] as IEnumParameter;
				// Any DataSource value other than Inputs is labelled "Capture Buffer"; p is read
				// directly, so the entry must exist as an IEnumParameter.
				if ((DataSourceSoapp)p.Value == DataSourceSoapp.Inputs)
				{
					aInfo.SupplementalText = "Inputs";
				}
				else
				{
					aInfo.SupplementalText = "Capture Buffer";
				}
				
				aInfo.Visible = true;
				// Every IO panel's key branches to the one DataSourcePanel instance built in the
				// constructor.
				aInfo.BranchContext = new SoftPanelActivationInfo(m_dataSourcePanel);
			}
		}

		private void OnImportPanelActiveContext(object sender, EventArgs e)
		{
		}
		#endregion

		private void SetupHelpId()
		{
			// Depends on AddSaveRecallStuff and InitializeDataSource having run; after the
			// parameterless constructor these fields are null.
			m_dvbExportPanel.CaptureBufferBtn.HelpContext = 41925;
			m_dvbImportPanel.CaptureBufferBtn.HelpContext = 41923;
			m_dvbExportPanel.MeasResultHelpMapID = 41924;
			m_dvbExportPanel.ChanPlanBtn.HelpContext = 41922;
            m_dvbImportPanel.ChanPlanBtn.HelpContext = 41921;
			m_dataSourcePanel.HelpContext = 3095;
			m_dataSourcePanel.InputsButton.HelpContext = 3096;
			m_dataSourcePanel.CaptureBufferButton.HelpContext = 3097;
			m_dataSourcePanel.CurrentMeasToCaptureBufferButton.HelpContext = 3099;
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only on explicit disposal, while base.Dispose runs in both
			// cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
		}
		#endregion
	}

} // end of namespace Agilent.SA.DigitalCATV
