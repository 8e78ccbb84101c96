// Stand-in for the analyzer platform: the instrument's window with soft keys, hard keys and entry box.
using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.SA.Application;
using Agilent.SA.Application.Controls;
using Agilent.SA.InstInterfaces;
using Keysight.Ccl.Api.UI;
using Keysight.Ccl.Api.UI.Scpi;

namespace Agilent.Sa.SystemBase
{
    /// <summary>Starts a mode's application and its display, and carries keys and SCPI to them.</summary>
    public class ApplicationFormBase : Form
    {
        private static readonly string[] s_hardKeys = { "Mode Setup", "Meas", "Meas Setup", "Input/Output", "Save", "Recall", "Mode Preset" };
        protected ApplicationBase _theApp;
        protected ApplicationView _theAppView;
        private readonly Label m_title = new Label { Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleCenter };
        private readonly Button[] m_softKeys = new Button[8];
        private readonly TextBox m_entry = new TextBox { Width = 160 };

        public ApplicationFormBase()
        {
            ClientSize = new Size(900, 600);
            Panel softKeyColumn = new Panel { Dock = DockStyle.Right, Width = 180 };
            FlowLayoutPanel hardKeyRow = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            for (int i = m_softKeys.Length - 1; i >= 0; i--)
            {
                Button key = new Button { Dock = DockStyle.Top, Height = 64 };
                key.Click += (sender, e) => Run(() => PanelBase.Press((ISoftKeyInfo)key.Tag));
                m_softKeys[i] = key;
                softKeyColumn.Controls.Add(key);
            }
            softKeyColumn.Controls.Add(m_title);
            foreach (string name in s_hardKeys)
            {
                Button key = new Button { Text = name, AutoSize = true };
                key.Click += (sender, e) => PressHardKey(name);
                hardKeyRow.Controls.Add(key);
            }
            m_entry.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    Run(() => PanelBase.Enter(m_entry.Text));
                }
            };
            hardKeyRow.Controls.Add(m_entry);
            Controls.Add(softKeyColumn);
            Controls.Add(hardKeyRow);
            FormClosed += (sender, e) =>
            {
                _theApp.ReleaseResources();
                _theApp.Dispose();
            };
        }

        public ApplicationBase CurrentApplication
        {
            get { return _theApp; }
        }

        /// <summary>Runs one SCPI line; returns a query's answer, else null.</summary>
        public string Execute(string line)
        {
            string answer = _theApp.ApplicationTree.Execute(line);
            RefreshKeys();
            return answer;
        }

        public void PressHardKey(string name)
        {
            SaveRecallService saveRecall = InstrumentServiceProvider.GetService<SaveRecallService>();
            Run(() =>
            {
                switch (name)
                {
                    case "Mode Setup":
                        _theAppView.ModeSetup();
                        break;
                    case "Meas":
                        PanelBase.SetContext(new SoftPanelActivationInfo(CreateMeasPanel()));
                        break;
                    case "Meas Setup":
                        if (_theAppView.ActiveMeasurementView.MeasSetupContext != null)
                        {
                            PanelBase.SetContext(_theAppView.ActiveMeasurementView.MeasSetupContext);
                        }
                        break;
                    case "Input/Output":
                        PanelBase.SetContext(new SoftPanelActivationInfo(typeof(IOPanelInfo)));
                        break;
                    case "Save":
                        PanelBase.SetContext(new SoftPanelActivationInfo(saveRecall.Find(SaveRecallPanelType.Export, _theApp.Name)));
                        break;
                    case "Recall":
                        PanelBase.SetContext(new SoftPanelActivationInfo((SoftPanelInfo)PanelBase.AppPanelProvider[typeof(RecallPanel)]));
                        break;
                    case "Mode Preset":
                        _theApp.Preset();
                        break;
                }
            });
        }

        protected virtual void CreateView()
        {
        }

        /// <summary>
        /// Creates and initializes the application, builds its SCPI tree, creates the view, presets
        /// the mode and starts it.
        /// </summary>
        protected void Start<T>(string name) where T : ApplicationBase, new()
        {
            Text = name;
            _theApp = new T();
            PanelBase.Reset(_theApp.DataDictionary);
            _theApp.Initialize(null, ApplicationMainBase.MeasName);
            AddHostScpi(_theApp.ApplicationTree);
            _theApp.AddScpi(_theApp.ApplicationTree);
            PanelBase.AppPanelProvider[typeof(RecallPanel)] = new RecallPanel(_theApp.DataDictionary, _theApp.Name);
            CreateView();
            Controls.Add(_theAppView);
            _theAppView.BringToFront();
            _theApp.Preset();
            _theApp.DoStart();
            RefreshKeys();
        }

        private void AddHostScpi(ScpiTree tree)
        {
            MessageService messages = InstrumentServiceProvider.GetService<MessageService>();
            tree.Add("*RST", arguments =>
            {
                _theApp.Preset();
                return null;
            });
            tree.Add(":SYSTem:ERRor[:NEXT]?", arguments => messages.NextError());
            tree.Add(":CONFigure?", arguments => _theApp.CurrentMeasurement.Name);
            foreach (IMeasurement measurement in _theApp.Measurements)
            {
                tree.Add(":CONFigure:" + measurement.Name, arguments =>
                {
                    _theApp.SelectMeasurement(measurement);
                    return null;
                });
            }
            tree.AddNode(new ScpiNode("MMEMory:LOAD", null, null));
            tree.AddNode(new ScpiNode("MMEMory:STORe", null, null));
        }

        private SoftPanelInfo CreateMeasPanel()
        {
            SoftPanelInfo panel = new SoftPanelInfo(_theApp.DataDictionary) { Title = "Meas" };
            foreach (IMeasurement measurement in _theApp.Measurements)
            {
                SoftKeyInfo key = new SoftKeyInfo(typeof(IImmediateActionSoftKeyInfo)) { LabelText1 = measurement.Name, Position = panel.Keys.Count };
                key.Click = (sender, e) => _theApp.SelectMeasurement(measurement);
                panel.Add(key);
            }
            return panel;
        }

        private void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                InstrumentServiceProvider.GetService<MessageService>().PostErrorMsg(ScpiStatusNumber.ExecutionError, "Execution error;" + ex.Message);
            }
            RefreshKeys();
        }

        /// <summary>Draws the current menu's title and its visible keys by position.</summary>
        private void RefreshKeys()
        {
            SoftPanelInfo panel = PanelBase.Current;
            m_title.Text = panel == null ? string.Empty : panel.Title;
            for (int i = 0; i < m_softKeys.Length; i++)
            {
                ISoftKeyInfo key = panel == null ? null : panel.Keys.Find(item => item.Position == i && item.Visible);
                m_softKeys[i].Tag = key;
                m_softKeys[i].Text = key == null ? string.Empty : PanelBase.Caption(key);
                m_softKeys[i].Enabled = key != null && key.Enabled;
            }
            _theAppView.Invalidate(true);
        }
    }
}
