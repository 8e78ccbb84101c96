/*
 * Builds a soft panel of three one-of-N keys for 6, 7 and 8 MHz, bound as one group to the "Radio
 * BW" parameter, with each key's ButtonData holding its enumRadioBW value. Each time the panel
 * becomes the active context, it reads the "Radio Std" parameter and enables the keys that suit
 * that standard. Pressing any key returns to the previous panel.
 */
using System;
using System.Resources;

using Keysight.SA.Data;

namespace Agilent.SA.DigitalCATV
{
	/// <summary>
	/// This class is a SoftPanelInfo class.
	/// It is code behind for the SoftPanel.
	/// </summary>
	internal class RadioBWPanelInfo : Agilent.SA.Application.SoftPanelInfo
	{
        protected Agilent.SA.Application.IOneOfNSelectionSoftKeyInfo _bw6Btn;
        protected Agilent.SA.Application.IOneOfNSelectionSoftKeyInfo _bw7Btn;
        protected Agilent.SA.Application.IOneOfNSelectionSoftKeyInfo _bw8Btn;

        /// <summary>
        /// OnActiveContext reads this to choose which keys are enabled; it is assigned only after
        /// InitializeComponent and BindData, so it stays null until the constructor finishes.
        /// </summary>
        private Keysight.SA.Data.IEnumParameter  m_radioStd;



		public RadioBWPanelInfo(Agilent.SA.InstInterfaces.IDataDictionary data) : base(data)
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
			BindData();
            m_radioStd = data.SafeGet<IEnumParameter>("Radio Std");
		}

		/// <summary>
		/// This method is required to handle initializing the SoftPanel
		/// </summary>
		private void InitializeComponent()
		{
            ResourceManager resources = new System.Resources.ResourceManager(typeof(RadioBWPanelInfo));
            _bw6Btn = Agilent.SA.Application.SoftKeyInfoFactory.CreateInstance(this._bw6Btn);
            _bw7Btn = Agilent.SA.Application.SoftKeyInfoFactory.CreateInstance(this._bw7Btn);
            _bw8Btn = Agilent.SA.Application.SoftKeyInfoFactory.CreateInstance(this._bw8Btn);
            this._bw6Btn.ButtonStyle = Agilent.SA.AppCommon.ImmediateActionStyle.Default;
            this._bw6Btn.LabelText1 = resources.GetString("BW6BtnLabelText1");
            this._bw6Btn.Name = "_bw6Btn";
            this._bw6Btn.UserEnabled = false;
            this._bw6Btn.ButtonData = Agilent.SA.Measurements.DigitalCATVModeParamStateFactory.enumRadioBW.BW6MHz;
            this._bw6Btn.Click += new System.EventHandler(this.BW6Btn_Clicked);
            this._bw6Btn.Position = 0;
            this._bw7Btn.ButtonStyle = Agilent.SA.AppCommon.ImmediateActionStyle.Default;
            this._bw7Btn.LabelText1 = resources.GetString("BW7BtnLabelText1");
            this._bw7Btn.Name = "_bw7Btn";
            this._bw7Btn.UserEnabled = false;
            this._bw7Btn.ButtonData = Agilent.SA.Measurements.DigitalCATVModeParamStateFactory.enumRadioBW.BW7MHz;
            this._bw7Btn.Click += new System.EventHandler(this.BW7Btn_Clicked);
            this._bw7Btn.Position = 1;
            this._bw8Btn.ButtonStyle = Agilent.SA.AppCommon.ImmediateActionStyle.Default;
            this._bw8Btn.LabelText1 = resources.GetString("BW8BtnLabelText1");
            this._bw8Btn.Name = "_bw8Btn";
            this._bw8Btn.UserEnabled = false;
            this._bw8Btn.ButtonData = Agilent.SA.Measurements.DigitalCATVModeParamStateFactory.enumRadioBW.BW8MHz;
            this._bw8Btn.Click += new System.EventHandler(this.BW8Btn_Clicked);
            this._bw8Btn.Position = 2;
            // 
            // RadioBWPanelInfo
            // 
            this.Add(this._bw6Btn);
            this.Add(this._bw7Btn);
            this.Add(this._bw8Btn);
            this.Title = resources.GetString("Title");
            this.Name = "Radio BW";
            this.ActiveContext += new System.EventHandler(this.OnActiveContext);
        }

		private void BindData()
		{
            // Groups the three keys as one one-of-N list over the Radio BW parameter; the as cast
            // leaves BindParameter null if that entry is not an IParameter.
            Agilent.SA.Application.OneOfNInfoList list = new Agilent.SA.Application.OneOfNInfoList(
				new Agilent.SA.Application.IOneOfNSelectionInfo[] { _bw6Btn, _bw7Btn, _bw8Btn });
            list.BindParameter = _dataDictionary["Radio BW"] as Keysight.SA.Data.IParameter;
            this.OneOfNInfoListCollection.Add(list);
		}

		protected override void ConnectEvents()
		{
			base.ConnectEvents ();
		}

		protected override void DisconnectEvents()
		{
			base.DisconnectEvents ();
		}

        public Agilent.SA.Application.IOneOfNSelectionSoftKeyInfo BW6Button
        {
            get { return _bw6Btn; }
        }
        public Agilent.SA.Application.IOneOfNSelectionSoftKeyInfo BW7Button
        {
            get { return _bw7Btn; }
        }
        public Agilent.SA.Application.IOneOfNSelectionSoftKeyInfo BW8Button
        {
            get { return _bw8Btn; }
        }

        private void OnActiveContext(object sender, EventArgs e)
        {
            RadioStandard_ValueChanged();
        }

        private void RadioStandard_ValueChanged()
        {
            // Casts the stored value straight to enumRadioStd; for example, J83B or J83C leaves
            // only the 6 MHz key enabled, while J83A or any value not listed enables all three.
            switch ((Agilent.SA.Measurements.DigitalCATVModeParamStateFactory.enumRadioStd)m_radioStd.Value)
            {
                case Agilent.SA.Measurements.DigitalCATVModeParamStateFactory.enumRadioStd.J83B:
                case Agilent.SA.Measurements.DigitalCATVModeParamStateFactory.enumRadioStd.J83C:
                    {
                        _bw6Btn.Enabled = true;
                        _bw7Btn.Enabled = false;
                        _bw8Btn.Enabled = false;
                        break;
                    }
                case Agilent.SA.Measurements.DigitalCATVModeParamStateFactory.enumRadioStd.J83A:
                default:
                    {
                        _bw6Btn.Enabled = true;
                        _bw7Btn.Enabled = true;
                        _bw8Btn.Enabled = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// All three click handlers set no value themselves and only go back to the previous panel.
        /// </summary>
        private void BW6Btn_Clicked(object sender, System.EventArgs e)
        {
            this.Previous();
        }

        private void BW7Btn_Clicked(object sender, System.EventArgs e)
        {
            this.Previous();
        }

        private void BW8Btn_Clicked(object sender, System.EventArgs e)
        {
            this.Previous();
        }
	}
}
