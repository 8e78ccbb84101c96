/*
 * Each test builds a new main form and checks the data dictionary's parameters, the active
 * measurement view and the current menu's captions. Menu lookups and presses go through the static
 * PanelBase, whose current menu and history are shared by all tests, so the assembly attribute
 * below turns off parallel runs. Each :SYST:ERR? read takes one error off the SCPI queue; the
 * constructor empties the queue so a test reads only errors its own steps posted. One test starts
 * the built program as a separate process instead of using the form.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Agilent.SA.Application;
using Agilent.SA.Application.Controls;
using Agilent.SA.DigitalCATV;
using Agilent.SA.Instrument.Shared;
using Agilent.SA.Measurements;
using Agilent.SA.Measurements.DigitalCATVEvmMeasurement;
using Agilent.SA.Measurements.MonitorSpectrum;
using Agilent.SA.Measurements.Waveform;
using Agilent.SA.Types;
using Keysight.SA.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DigitalCATV.Tests
{
    /// <summary>
    /// Each test shows the program's form, whose OnLoad starts the application as the program
    /// does, and drives it by SCPI, hard keys and soft keys.
    /// </summary>
    public sealed class DigitalCATVTests : IDisposable
    {
        private readonly DigitalCATVMainForm m_form = new DigitalCATVMainForm();

        public DigitalCATVTests()
        {
            m_form.Show();
            // Reads and drops errors that startup left in the queue until the reply is the
            // empty-queue answer; the loop has no other exit.
            while (Scpi(":SYSTem:ERRor?") != "0,\"No error\"")
            {
            }
        }

        public void Dispose()
        {
            // xUnit makes a new instance for each test and calls Dispose after it, so every test
            // starts from a newly loaded form.
            m_form.Close();
        }

        private DigitalCATVApplication App
        {
            get { return (DigitalCATVApplication)m_form.CurrentApplication; }
        }

        private MeasurementView ActiveView
        {
            // Single throws unless the form holds exactly one ApplicationView.
            get { return m_form.Controls.OfType<ApplicationView>().Single().ActiveMeasurementView; }
        }

        private string Scpi(string line)
        {
            return m_form.Execute(line);
        }

        private IParameter Parameter(string key)
        {
            // Keys are the dictionary's display names, such as "Radio Std" or "DataSource", and
            // the entry must be an IParameter or the cast throws.
            return (IParameter)App.DataDictionary[key];
        }

        private ISoftKeyInfo Key(string label)
        {
            // Matches on LabelText1 only, so a key whose caption is "Mod Format" is found as
            // "Mod"; a label not in the current menu gives null.
            return PanelBase.Current.Keys.Find(key => key.LabelText1 == label);
        }

        private void Press(string label)
        {
            // A null key fails inside PanelBase.Press when it reads Visible.
            PanelBase.Press(Key(label));
        }

        #region Start and SCPI

        [Fact]
        public void Start_WithMeasurementArgument_OpensThereAndEndsWithInput()
        {
            // The program must sit next to the test assembly, and mono must be on the path.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DigitalCATV.exe");
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" EVM")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            using (Process process = Process.Start(info))
            {
                process.StandardInput.WriteLine(":CONFigure?");
                // Closing standard input ends the program's input; WaitForExit then allows up to
                // 60000 ms, one minute, for it to quit with exit code 0.
                process.StandardInput.Close();
                Assert.Equal("EVM", process.StandardOutput.ReadLine());
                Assert.True(process.WaitForExit(60000));
                Assert.Equal(0, process.ExitCode);
            }
        }

        [Fact]
        public void Start_WithoutArgument_OpensOnMonitorSpectrum()
        {
            // With no argument the form opens on the Monitor Spectrum measurement, which answers
            // SPEC.
            Assert.Equal("SPEC", Scpi(":CONF?"));
            Assert.IsType<DigitalCATVMonitorSpecViewContainer>(ActiveView);
        }

        [Fact]
        public void Configure_SwitchesMeasurementViewAndLimitFail()
        {
            Scpi("*RST");
            Assert.Equal("0", Scpi(":CALCulate:CLIMits:FAIL?"));
            Scpi(":CONFigure:EVM");
            Assert.Equal("EVM", Scpi(":CONFigure?"));
            Assert.IsType<DigitalCATVEvmViewContainer>(ActiveView);
            // The lower-case short form checks that the tree matches headers in any case by their
            // upper-case short part.
            Assert.Equal("1", Scpi(":calc:clim:fail?"));
        }

        [Fact]
        public void FeedData_CaptureBufferOnlyForIqMeasurements()
        {
            // PST takes the capture buffer as a source; the two steps also use two headers,
            // FEED:DATA and SENSe:FEED:SOURce, for the same setting.
            Scpi(":CONF:PST");
            Scpi(":FEED:DATA CaptureBuffer");
            Assert.Equal("CaptureBuffer", Scpi(":SENSe:FEED:SOURce?"));
            Scpi(":CONF:SPEC");
            // Inputs and ADCData are the same enum value, so this holds under either name.
            Assert.Equal(DataSourceSoapp.Inputs, (DataSourceSoapp)Parameter("DataSource").Value);
            Scpi(":FEED:SOURce CaptureBuffer");
            // Under SPEC the change is refused with a settings conflict and the source stays on
            // Inputs.
            Assert.StartsWith("-221,", Scpi(":SYST:ERR?"));
            Assert.Equal(DataSourceSoapp.Inputs, (DataSourceSoapp)Parameter("DataSource").Value);
        }

        [Fact]
        public void FeedDataStore_FillsCaptureBufferOnlyForIqMeasurements()
        {
            // The form opens on SPEC, so this store is expected to leave the buffer empty and its
            // valid flag at 0.
            Scpi(":FEED:DATA:STORe");
            Assert.Null(App.CaptureBuffer);
            Assert.Equal("0", Parameter("IsCaptureBufferValid").ValueString);
            Scpi(":CONF:EVM");
            Scpi(":FEED:SOURce:STORe");
            float[] record = ((Measurement)App.GetMeasurement("EVM")).IQRecord;
            // Under EVM the stored buffer has as many values as the measurement's IQ record.
            Assert.Equal(record.Length, App.CaptureBuffer.Length);
            Assert.Equal("1", Parameter("IsCaptureBufferValid").ValueString);
        }

        [Fact]
        public void Preset_RestoresModeDefaults()
        {
            Scpi(":FREQuency:CENTer 1e9");
            Scpi("*RST");
            Assert.Equal("474000000", Scpi(":FREQ:CENT?"));
            // Preset gives a center of 474000000 Hz and a step of 1000 Hz; the Mode Preset hard
            // key is checked to restore the same center.
            Assert.Equal("1000", Scpi(":FREQ:CENT:STEP?"));
            Scpi(":FREQ:CENT 1e9");
            m_form.PressHardKey("Mode Preset");
            Assert.Equal("474000000", Scpi(":FREQ:CENT?"));
        }

        [Fact]
        public void Preset_DisablesInternalPreampWithoutPreampHardware()
        {
            Scpi(":POWer:GAIN ON");
            Assert.Equal("1", Scpi(":POW:GAIN?"));
            ((Hashtable)App.DataDictionary["PlatformDatabase"])["PreampMaxFreq"] = 0.0;
            Scpi("*RST");
            Scpi(":POW:GAIN ON");
            Assert.Equal("-221,\"Settings conflict;Option not installed\"", Scpi(":SYST:ERR?"));
            Scpi(":POW:GAIN:BAND Full");
            Assert.StartsWith("-221,", Scpi(":SYST:ERR?"));
        }

        [Fact]
        public void Scpi_QueuesHeaderParameterAndLicenceErrors()
        {
            // The header is unknown, so the tree queues -113 and runs nothing.
            Scpi(":FEED:DATUM?");
            Assert.StartsWith("-113,", Scpi(":SYST:ERR?"));
            // The command needs an argument; an empty one posts -109 before the action runs.
            Scpi(":FEED:DATA");
            Assert.StartsWith("-109,", Scpi(":SYST:ERR?"));
            // The stubs never license disk access, and the test expects this header to be unknown.
            Scpi(":MMEMory:LOAD:CHTable \"x.txt\"");
            Assert.StartsWith("-113,", Scpi(":SYST:ERR?"));
            // Every error was read, so the queue is empty again.
            Assert.Equal("0,\"No error\"", Scpi(":SYSTem:ERRor?"));
        }

        #endregion

        #region Mode rules

        [Fact]
        public void RadioStd_UnlicensedChangeIsRejectedAndPosted()
        {
            IParameter radioStd = Parameter("Radio Std");
            radioStd.Value = DigitalCATVModeParamStateFactory.enumRadioStd.J83A;
            // Setting J.83A is expected to be refused, leaving J.83B; the two errors are read back
            // in the order they were posted.
            Assert.Equal(DigitalCATVModeParamStateFactory.enumRadioStd.J83B, radioStd.Value);
            Assert.Equal("-300,\"No license for J.83B\"", Scpi(":SYST:ERR?"));
            Assert.Equal("-300,\"No license for J.83A/C\"", Scpi(":SYST:ERR?"));
        }

        [Fact]
        public void Waveform_ExportsAndImportsChannelSetup()
        {
            string path = Path.GetTempFileName();
            DigitalCATVWaveform waveform = (DigitalCATVWaveform)App.GetMeasurement("WAV");
            Parameter("Demod Type").Value = DigitalCATVModeParamStateFactory.enumDemodType.qam256;
            waveform.DoExportFile(path);
            // The export writes one name=value line for each setting, named by the dictionary key.
            Assert.Contains("Demod Type=qam256", File.ReadAllLines(path));
            Assert.Contains("Center Frequency=474000000", File.ReadAllLines(path));
            Parameter("Demod Type").Value = DigitalCATVModeParamStateFactory.enumDemodType.qam16;
            Scpi(":FREQ:CENT 1e9");
            // Import is expected to restore both the demod type and the center frequency changed
            // above.
            waveform.DoImportFile(path);
            Assert.Equal(DigitalCATVModeParamStateFactory.enumDemodType.qam256, Parameter("Demod Type").Value);
            Assert.Equal("474000000", Scpi(":FREQ:CENT?"));
            File.Delete(path);
        }

        #endregion

        #region Soft keys

        [Fact]
        public void ModeSetup_ShowsStandardBandwidthSymbolRateAndFormat()
        {
            m_form.PressHardKey("Mode Setup");
            Assert.Equal("Mode Setup", PanelBase.Current.Title);
            // For a one-of-N branch key of Normal style, Caption adds the label of the branch
            // menu's key whose ButtonData equals the parameter's value.
            Assert.Equal("Radio Std\nJ.83 Annex B", PanelBase.Caption(Key("Radio Std")));
            // Positions start at 0, so this is the second key.
            Assert.Equal(1, Key("Radio BW").Position);
            Assert.Equal("Radio BW\n6 MHz", PanelBase.Caption(Key("Radio BW")));
            // Caption brackets BinaryLeftText when the key's boolean is true, so "[Auto] Man"
            // means true.
            Assert.Equal("Symbol Rate\n5056941\n[Auto] Man", PanelBase.Caption(Key("Symbol Rate")));
            // No value line follows, so this key is not a Normal one-of-N branch or an active
            // function key; its two labels are joined by a space.
            Assert.Equal("Mod Format", PanelBase.Caption(Key("Mod")));
            Press("Radio Std");
            Assert.IsType<RadioStdPanelInfo>(PanelBase.Current);
            Assert.All(PanelBase.Current.Keys, key => Assert.False(key.Visible));
        }

        [Fact]
        public void RadioBW_OnlySixMHzUnderJ83B()
        {
            Parameter("Radio BW").Value = DigitalCATVModeParamStateFactory.enumRadioBW.BW8MHz;
            m_form.PressHardKey("Mode Setup");
            Press("Radio BW");
            // PanelBase.Press ignores a disabled key, so pressing 8 MHz below leaves the Radio BW
            // menu open.
            Assert.Equal(new[] { true, false, false }, PanelBase.Current.Keys.Select(key => key.Enabled));
            Press("8 MHz");
            Assert.Equal("Radio BW", PanelBase.Current.Title);
            Press("6 MHz");
            Assert.Equal(DigitalCATVModeParamStateFactory.enumRadioBW.BW6MHz, Parameter("Radio BW").Value);
            // The test expects the choice to return to Mode Setup.
            Assert.IsType<DigitalCATVModeSetupPanelInfo>(PanelBase.Current);
        }

        [Fact]
        public void ModFormat_J83BAllows64256And1024Qam()
        {
            m_form.PressHardKey("Mode Setup");
            Press("Mod");
            // Of the six keys only the third, fifth and sixth are enabled; 256 QAM has to be one
            // of them, since a disabled key's press would not change Demod Type.
            Assert.Equal(new[] { false, false, true, false, true, true }, PanelBase.Current.Keys.Select(key => key.Enabled));
            Press("256 QAM");
            Assert.Equal(DigitalCATVModeParamStateFactory.enumDemodType.qam256, Parameter("Demod Type").Value);
            Assert.IsType<DigitalCATVModeSetupPanelInfo>(PanelBase.Current);
        }

        [Fact]
        public void SymbolRate_EntrySetsValueAndKeyTogglesAutoMan()
        {
            m_form.PressHardKey("Mode Setup");
            Press("Symbol Rate");
            // Enter writes the text into the parameter of the active function key pressed last.
            PanelBase.Enter("6952000");
            Assert.Equal(6952000.0, Parameter("Symbol Rate").Value);
            Assert.Equal("Symbol Rate\n6952000\nAuto [Man]", PanelBase.Caption(Key("Symbol Rate")));
            // Pressing a Binary active function key flips its boolean in PanelBase.Press; after
            // this press the test expects Symbol Rate State to be true.
            Press("Symbol Rate");
            Assert.Equal(true, Parameter("Symbol Rate State").Value);
        }

        [Fact]
        public void Meas_ListsMeasurementsAndSwitches()
        {
            m_form.PressHardKey("Meas");
            // Keys are listed in menu order, as the labels are read from PanelBase.Current.Keys.
            Assert.Equal(new[] { "CHP", "ACP", "PST", "SEM", "EVM", "SPEC", "WAV" }, PanelBase.Current.Keys.Select(key => key.LabelText1));
            Press("PST");
            Assert.Equal("PST", Scpi(":CONF?"));
            Assert.Equal("1", Scpi(":CALC:CLIM:FAIL?"));
        }

        [Fact]
        public void MeasSetup_OpensDemodMenuOnlyForEvm()
        {
            m_form.PressHardKey("Meas Setup");
            // Outside EVM the hard key is expected to open no menu, and Current stays null.
            Assert.Null(PanelBase.Current);
            Scpi(":CONF:EVM");
            m_form.PressHardKey("Meas Setup");
            Assert.IsType<DemodPanelInfo>(PanelBase.Current);
            Press("Demod");
            Assert.IsType<DemodTypePanelInfo>(PanelBase.Current);
        }

        [Fact]
        public void InputOutput_DataSourceSelectsCaptureBufferOnceStored()
        {
            Scpi(":CONF:PST");
            m_form.PressHardKey("Input/Output");
            // The key is found by Name, not by its label.
            ISoftKeyInfo dataSource = PanelBase.Current.GetSoftKeyInfo("_dataSourceBtn");
            Assert.True(dataSource.Visible);
            Assert.Equal("Inputs", dataSource.SupplementalText);
            PanelBase.Press(dataSource);
            Assert.IsType<DataSourcePanel>(PanelBase.Current);
            // Capture Buffer stays disabled until a measurement has been stored into the buffer by
            // the next press.
            Assert.False(Key("Capture Buffer").Enabled);
            Press("Current Meas To Capture Buffer");
            Press("Capture Buffer");
            Assert.Equal(DataSourceSoapp.CaptureBuffer, Parameter("DataSource").Value);
            m_form.PressHardKey("Input/Output");
            Assert.Equal("Capture Buffer", PanelBase.Current.GetSoftKeyInfo("_dataSourceBtn").SupplementalText);
        }

        [Fact]
        public void SaveRecall_OpenTheModesExportAndImportMenus()
        {
            m_form.PressHardKey("Save");
            Assert.IsType<DigitalVideoCommonExportPanel>(PanelBase.Current);
            m_form.PressHardKey("Recall");
            RecallPanel recall = Assert.IsType<RecallPanel>(PanelBase.Current);
            Assert.False(recall.TraceUpdateButton.Visible);
            // The stub RecallPanel gives State "From File" and shows every key, so these checks
            // see the changes the mode makes to it.
            Assert.Equal("", recall.StateButton.SupplementalText);
            // RecallPanel sets this key's branch when it is shown, from the import menu that the
            // save and recall service holds for the mode.
            Press("Data (Import)");
            Assert.IsType<DigitalVideoCommonImportPanel>(PanelBase.Current);
        }

        #endregion
    }
}
