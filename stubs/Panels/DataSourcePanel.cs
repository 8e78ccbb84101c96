// Stand-in for the analyzer platform: the Data Source menu of the modes that capture IQ data.
using System;
using Agilent.SA.Application;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Types;
using Keysight.SA.Data;

namespace Agilent.SA.Instrument.Shared
{
    /// <summary>
    /// Inputs and Capture Buffer choose "DataSource" (Capture Buffer only while
    /// "IsCaptureBufferValid"); Current Meas To Capture Buffer fires the mode's action.
    /// </summary>
    public class DataSourcePanel : SoftPanelInfo
    {
        private readonly IParameter m_isCaptureBufferValid;

        public DataSourcePanel(IApplication application, IDataDictionary data) : base(data)
        {
            Title = "Data Source";
            InputsButton = new SoftKeyInfo(typeof(IOneOfNSelectionSoftKeyInfo)) { LabelText1 = "Inputs", ButtonData = DataSourceSoapp.Inputs };
            CaptureBufferButton = new SoftKeyInfo(typeof(IOneOfNSelectionSoftKeyInfo)) { LabelText1 = "Capture Buffer", ButtonData = DataSourceSoapp.CaptureBuffer, Position = 1 };
            CurrentMeasToCaptureBufferButton = new SoftKeyInfo(typeof(IImmediateActionSoftKeyInfo)) { LabelText1 = "Current Meas To Capture Buffer", Position = 2 };
            CurrentMeasToCaptureBufferButton.Click = (sender, e) => ((ImmediateAction)data["Current Meas To Capture Buffer"]).Execute();
            Add(InputsButton);
            Add(CaptureBufferButton);
            Add(CurrentMeasToCaptureBufferButton);
            OneOfNInfoListCollection.Add(new OneOfNInfoList(new[] { InputsButton, CaptureBufferButton }) { BindParameter = (IParameter)data["DataSource"] });
            m_isCaptureBufferValid = (IParameter)data["IsCaptureBufferValid"];
        }

        public IOneOfNSelectionSoftKeyInfo InputsButton { get; private set; }
        public IOneOfNSelectionSoftKeyInfo CaptureBufferButton { get; private set; }
        public ISoftKeyInfo CurrentMeasToCaptureBufferButton { get; private set; }

        protected override void ConnectEvents()
        {
            m_isCaptureBufferValid.ValueChanged += OnCaptureBufferValidChanged;
            OnCaptureBufferValidChanged(this, EventArgs.Empty);
        }

        protected override void DisconnectEvents()
        {
            m_isCaptureBufferValid.ValueChanged -= OnCaptureBufferValidChanged;
        }

        private void OnCaptureBufferValidChanged(object sender, EventArgs e)
        {
            CaptureBufferButton.Enabled = (bool)m_isCaptureBufferValid.Value;
        }
    }
}
