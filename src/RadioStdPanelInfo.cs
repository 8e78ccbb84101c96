/*
 * Builds a soft panel of three one-of-N keys, J83A, J83B and J83C, bound as one group to the
 * "Radio Std" parameter, with each key's ButtonData holding its enumRadioStd value. When events
 * are connected, license flags from the platform database decide which keys are shown. Pressing
 * any key returns to the previous panel.
 */
using System;
using System.Collections;
using System.Resources;

namespace Agilent.SA.DigitalCATV
{
	/// <summary>
	/// This class is a SoftPanelInfo class.
	/// It is code behind for the SoftPanel.
	/// </summary>
	internal class RadioStdPanelInfo : Agilent.SA.Application.SoftPanelInfo
	{
        protected Agilent.SA.Application.IOneOfNSelectionSoftKeyInfo _j83aBtn;
        protected Agilent.SA.Application.IOneOfNSelectionSoftKeyInfo _j83bBtn;
        protected Agilent.SA.Application.IOneOfNSelectionSoftKeyInfo _j83cBtn;

		public RadioStdPanelInfo(Agilent.SA.InstInterfaces.IDataDictionary data) : base(data)
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
			BindData();
		}

		/// <summary>
		/// This method is required to handle initializing the SoftPanel
		/// </summary>
		private void InitializeComponent()
		{
            ResourceManager resources = new System.Resources.ResourceManager(typeof(RadioStdPanelInfo));

            this.HelpContext = 41902;
            _j83aBtn = Agilent.SA.Application.SoftKeyInfoFactory.CreateInstance(this._j83aBtn);
            _j83bBtn = Agilent.SA.Application.SoftKeyInfoFactory.CreateInstance(this._j83bBtn);
            _j83cBtn = Agilent.SA.Application.SoftKeyInfoFactory.CreateInstance(this._j83cBtn);
            this._j83aBtn.ButtonStyle = Agilent.SA.AppCommon.ImmediateActionStyle.Default;
            this._j83aBtn.LabelText1 = resources.GetString("J83ABtnLabelText1");
            this._j83aBtn.Name = "_j83aBtn";
            this._j83aBtn.UserEnabled = true;
            this._j83aBtn.ButtonData = Agilent.SA.Measurements.DigitalCATVModeParamStateFactory.enumRadioStd.J83A;
            this._j83aBtn.Click += new System.EventHandler(this.J83ABtn_Clicked);
            this._j83aBtn.Position = 0;
            this._j83bBtn.ButtonStyle = Agilent.SA.AppCommon.ImmediateActionStyle.Default;
            this._j83bBtn.LabelText1 = resources.GetString("J83BBtnLabelText1");
            this._j83bBtn.Name = "_j83bBtn";
            this._j83bBtn.UserEnabled = true;
            this._j83bBtn.ButtonData = Agilent.SA.Measurements.DigitalCATVModeParamStateFactory.enumRadioStd.J83B;
            this._j83bBtn.Click += new System.EventHandler(this.J83BBtn_Clicked);
            this._j83bBtn.Position = 1;
            this._j83cBtn.ButtonStyle = Agilent.SA.AppCommon.ImmediateActionStyle.Default;
            this._j83cBtn.LabelText1 = resources.GetString("J83CBtnLabelText1");
            this._j83cBtn.Name = "_j83cBtn";
            this._j83cBtn.UserEnabled = true;
            this._j83cBtn.ButtonData = Agilent.SA.Measurements.DigitalCATVModeParamStateFactory.enumRadioStd.J83C;
            this._j83cBtn.Click += new System.EventHandler(this.J83CBtn_Clicked);
            this._j83cBtn.Position = 2;
            // 
            // RadioStdPanelInfo
            // 
            this.Add(this._j83aBtn);
            this.Add(this._j83bBtn);
            this.Add(this._j83cBtn);
            this.Title = resources.GetString("Title");
            this.Name = "Radio Std";
        }

		private void BindData()
		{
            Agilent.SA.Application.OneOfNInfoList list = new Agilent.SA.Application.OneOfNInfoList(
				new Agilent.SA.Application.IOneOfNSelectionInfo[] { 
					_j83aBtn, 
					_j83bBtn, 
					_j83cBtn 
				});
            list.BindParameter = _dataDictionary["Radio Std"] as Keysight.SA.Data.IParameter;
            this.OneOfNInfoListCollection.Add(list);
		}

		protected override void ConnectEvents()
		{
			base.ConnectEvents ();
			// Reads the license flags each time events are connected; a missing flag leaves that
			// key's visibility as it was, and a flag that is present is cast to bool, so it must
			// hold a bool.
			Hashtable database = _dataDictionary.SafeGet<System.Collections.Hashtable>("PlatformDatabase");
			if (database.Contains("DigitalCATVJ83ACLicense"))
			{
				// J83A and J83C share one license flag, so they are shown or hidden together.
				_j83aBtn.Visible = (bool)database["DigitalCATVJ83ACLicense"];
				_j83cBtn.Visible = (bool)database["DigitalCATVJ83ACLicense"];
			}
			if (database.Contains("DigitalCATVJ83BLicense"))
			{
				_j83bBtn.Visible = (bool)database["DigitalCATVJ83BLicense"];
			}
		}

		protected override void DisconnectEvents()
		{
			base.DisconnectEvents ();
		}
        public Agilent.SA.Application.IOneOfNSelectionSoftKeyInfo J83AButton
        {
            get { return _j83aBtn; }
        }
        public Agilent.SA.Application.IOneOfNSelectionSoftKeyInfo J83BButton
        {
            get { return _j83bBtn; }
        }
        public Agilent.SA.Application.IOneOfNSelectionSoftKeyInfo J83CButton
        {
            get { return _j83cBtn; }
        }

        /// <summary>
        /// Each handler sets no value itself and only returns to the previous panel.
        /// </summary>
        private void J83ABtn_Clicked(object sender, System.EventArgs e)
        {
            this.Previous();
        }

        private void J83BBtn_Clicked(object sender, System.EventArgs e)
        {
            this.Previous();
        }

        private void J83CBtn_Clicked(object sender, System.EventArgs e)
        {
            this.Previous();
        }

	}
}
