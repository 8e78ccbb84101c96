/*
 * Builds the panel of one-of-N selection keys that picks the QAM demodulation order, from 16 to
 * 1024. The constructor first creates and positions the six keys, then groups them in a
 * OneOfNInfoList bound to the "Demod Type" entry, and last caches the "Radio Std" entry. Each time
 * the panel becomes active, the set of enabled keys is recomputed from the radio standard and from
 * the 1024-QAM licence check. Pressing any key goes back to the previous panel.
 */
using System;
using System.Windows.Forms;
using System.Resources;

using Agilent.SA.Application;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Types;
using Agilent.SA.AppCommon;
using Agilent.SA.Measurements;

using Keysight.SA.Data;


namespace Agilent.SA.DigitalCATV
{
	/// <summary>
	/// Summary description for DemodTypePanelInfo.
	/// </summary>
	class DemodTypePanelInfo : SoftPanelInfo
	{

		protected IOneOfNSelectionSoftKeyInfo	_qam16Btn;
		protected IOneOfNSelectionSoftKeyInfo	_qam32Btn;
		protected IOneOfNSelectionSoftKeyInfo	_qam64Btn;
		protected IOneOfNSelectionSoftKeyInfo	_qam128Btn;
		protected IOneOfNSelectionSoftKeyInfo	_qam256Btn;
        protected IOneOfNSelectionSoftKeyInfo	_qam1024Btn;
		/// <summary>
		/// This is assigned last in the constructor and read only when the panel activates, so it
		/// must be set before that happens.
		/// </summary>
		private IEnumParameter m_radioStd;

		public DemodTypePanelInfo(IDataDictionary data)
			: base (data)
		{
			InitializeComponent();
            BindData();
			m_radioStd = data.SafeGet<IEnumParameter>("Radio Std");
		}

		private void InitializeComponent()
		{
			ResourceManager resManager = new ResourceManager(typeof(Agilent.SA.DigitalCATV.DemodTypePanelInfo));

			HelpContext = 41904;
			
			_qam16Btn = SoftKeyInfoFactory.CreateInstance(_qam16Btn);
			_qam32Btn = SoftKeyInfoFactory.CreateInstance(_qam32Btn);
			_qam64Btn = SoftKeyInfoFactory.CreateInstance(_qam64Btn);
			_qam128Btn = SoftKeyInfoFactory.CreateInstance(_qam128Btn);
			_qam256Btn = SoftKeyInfoFactory.CreateInstance(_qam256Btn);
            _qam1024Btn = SoftKeyInfoFactory.CreateInstance(_qam1024Btn);

			// ------------ QAM16 button ----------
			_qam16Btn.ButtonStyle				= ImmediateActionStyle.Normal;
			_qam16Btn.LabelText1				= resManager.GetString("QAM16BtnLabelText1");
			_qam16Btn.Name						= "_qam16Btn";
			_qam16Btn.UserEnabled				= true;
			_qam16Btn.ButtonData				= DigitalCATVModeParamStateFactory.enumDemodType.qam16;
			_qam16Btn.Click						= QAM16Btn_Clicked;
			_qam16Btn.Position					= 0;
			// ------------ QAM32 button ----------
			_qam32Btn.ButtonStyle				= ImmediateActionStyle.Normal;
			_qam32Btn.LabelText1				= resManager.GetString("QAM32BtnLabelText1");
			_qam32Btn.Name					    = "_qam32Btn";
			_qam32Btn.UserEnabled				= true;
			_qam32Btn.ButtonData				= DigitalCATVModeParamStateFactory.enumDemodType.qam32;
			_qam32Btn.Click						= QAM32Btn_Clicked;
			_qam32Btn.Position					= 1;
			// ------------ QAM64 button ----------
			_qam64Btn.ButtonStyle				= ImmediateActionStyle.Normal;
			_qam64Btn.LabelText1				= resManager.GetString("QAM64BtnLabelText1");
			_qam64Btn.Name					    = "_qam64Btn";
			_qam64Btn.UserEnabled				= true;
			_qam64Btn.ButtonData				= DigitalCATVModeParamStateFactory.enumDemodType.qam64;
			_qam64Btn.Click						= QAM64Btn_Clicked;
			_qam64Btn.Position					= 2;
			// ------------ QAM128 button ----------
			_qam128Btn.ButtonStyle				= ImmediateActionStyle.Normal;
			_qam128Btn.LabelText1				= resManager.GetString("QAM128BtnLabelText1");
			_qam128Btn.Name					    = "_qam128Btn";
			_qam128Btn.UserEnabled				= true;
			_qam128Btn.ButtonData				= DigitalCATVModeParamStateFactory.enumDemodType.qam128;
			_qam128Btn.Click					= QAM128Btn_Clicked;
			_qam128Btn.Position					= 3;
			// ------------ QAM256 button ----------
			_qam256Btn.ButtonStyle				= ImmediateActionStyle.Normal;
			_qam256Btn.LabelText1				= resManager.GetString("QAM256BtnLabelText1");
			_qam256Btn.Name					    = "_qam256Btn";
			_qam256Btn.UserEnabled				= true;
			_qam256Btn.ButtonData				= DigitalCATVModeParamStateFactory.enumDemodType.qam256;
			_qam256Btn.Click					= QAM256Btn_Clicked;
			_qam256Btn.Position					= 4;
            // ------------ QAM1024 button ----------
            _qam1024Btn.ButtonStyle = ImmediateActionStyle.Normal;
            _qam1024Btn.LabelText1 = resManager.GetString("QAM1024BtnLabelText1");
            _qam1024Btn.Name = "_qam1024Btn";
            _qam1024Btn.UserEnabled = true;
            _qam1024Btn.ButtonData = DigitalCATVModeParamStateFactory.enumDemodType.qam1024;
            _qam1024Btn.Click = QAM1024Btn_Clicked;
            _qam1024Btn.Position = 5;


			Add(_qam16Btn);
			Add(_qam32Btn);
			Add(_qam64Btn);
			Add(_qam128Btn);
			Add(_qam256Btn);
			Add(_qam1024Btn);

			Title = resManager.GetString("Title");
			Name = "Mod Type";
            ActiveContext = OnActiveContext;
		}

        private void BindData()
        {
            // Grouping the six keys ties them to a single parameter; each key's ButtonData is the
            // enumDemodType value that it stands for.
            OneOfNInfoList newInfoList = new OneOfNInfoList(
            new IOneOfNSelectionInfo[] 
			{
				_qam16Btn,
				_qam32Btn,
				_qam64Btn,
				_qam128Btn,
				_qam256Btn,
                _qam1024Btn
			});

            // If the entry is missing or is not an IParameter, 'as' gives null and the list is
            // bound to nothing.
            newInfoList.BindParameter = DataDictionary["Demod Type"] as IParameter;
            OneOfNInfoListCollection.Add(newInfoList);
        }

		#region Public Properties
		
		public IOneOfNSelectionSoftKeyInfo QAM16Button
		{
			get
			{
				return _qam16Btn;
			}
		}

		public IOneOfNSelectionSoftKeyInfo QAM32Button
		{
			get
			{
				return _qam32Btn;
			}
		}

		public IOneOfNSelectionSoftKeyInfo QAM64Button
		{
			get
			{
				return _qam64Btn;
			}
		}

		public IOneOfNSelectionSoftKeyInfo QAM128Button
		{
			get
			{
				return _qam128Btn;
			}
		}

		public IOneOfNSelectionSoftKeyInfo QAM256Button
		{
			get
			{
				return _qam256Btn;
			}
		}
        public IOneOfNSelectionSoftKeyInfo QAM1024Button
        {
            get
            {
                return _qam1024Btn;
            }
        }

        private void OnActiveContext(object sender, EventArgs e)
        {
            // Enabled states are refreshed only here, so a change of radio standard takes effect
            // the next time this panel becomes active.
            RadioStandard_ValueChanged();
        }

		private void RadioStandard_ValueChanged()
		{
			// The Value is cast straight to enumRadioStd, so m_radioStd must be non-null here.
			DigitalCATVModeParamStateFactory.enumRadioStd radioStd = (DigitalCATVModeParamStateFactory.enumRadioStd)m_radioStd.Value;
			// Under DOCSIS_SCTE only 64, 256 and 1024 QAM can be selected, and 1024 is enabled
			// without the licence check.
			if (radioStd == DigitalCATVModeParamStateFactory.enumRadioStd.DOCSIS_SCTE)
			{
				_qam16Btn.Enabled = false;
				_qam32Btn.Enabled = false;
				_qam64Btn.Enabled = true;
				_qam128Btn.Enabled = false;
				_qam256Btn.Enabled = true;
				_qam1024Btn.Enabled = true;
			}
			else if (radioStd == DigitalCATVModeParamStateFactory.enumRadioStd.Euro_ITU)
			{
				// Euro_ITU and every other standard get the same settings: all orders up to 256
				// are enabled, and 1024 follows IsOptionAFPLicensed.
				_qam16Btn.Enabled = true;
				_qam32Btn.Enabled = true;
				_qam64Btn.Enabled = true;
				_qam128Btn.Enabled = true;
				_qam256Btn.Enabled = true;
				_qam1024Btn.Enabled = DigitalCATVLicenseUtils.IsOptionAFPLicensed;
			}
			else
			{
				_qam16Btn.Enabled = true;
				_qam32Btn.Enabled = true;
				_qam64Btn.Enabled = true;
				_qam128Btn.Enabled = true;
				_qam256Btn.Enabled = true;
                _qam1024Btn.Enabled = DigitalCATVLicenseUtils.IsOptionAFPLicensed;
            }
		}
		
		#endregion

		#region Control Events

		private void QAM16Btn_Clicked(object sender, EventArgs e)
		{
			// The handler only navigates back with Previous(); it does not set the parameter
			// itself.
			Previous();
		}

		private void QAM32Btn_Clicked(object sender, EventArgs e)
		{
			Previous();
		}

		private void QAM64Btn_Clicked(object sender, EventArgs e)
		{
			Previous();
		}

		private void QAM128Btn_Clicked(object sender, EventArgs e)
		{
			Previous();
		}

		private void QAM256Btn_Clicked(object sender, EventArgs e)
		{
			Previous();
		}

		private void QAM1024Btn_Clicked(object sender, EventArgs e)
		{
			Previous();
		}

		#endregion

	}
} // end of namespace Agilent.SA.DigitalCATV
