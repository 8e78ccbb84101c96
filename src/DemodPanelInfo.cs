/*
 * Builds a soft-key panel that holds a demod-type branch key and a hidden symbol-rate key. The
 * constructor passes the data dictionary to the base and then calls InitializePanelInfo. That
 * method creates both keys through SoftKeyInfoFactory, labels them from this class's resources and
 * adds them to the panel. The demod-type key branches to DemodTypePanelInfo and shows the "Demod
 * Type" entry, so both panels read the same parameter. Read-only properties hand the keys to other
 * code.
 */
using System;
using System.Resources;

using Agilent.SA.Application;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Types;
using Agilent.SA.AppCommon;

using Keysight.SA.Data;


namespace Agilent.SA.DigitalCATV
{
    /// <summary>
    /// Summary description for DemodPanelInfo.
    /// </summary>
    class DemodPanelInfo : SoftPanelInfo
    {
        protected IOneOfNBranchSoftKeyInfo _demodTypeBtn;
        protected IActiveFunctionSoftKeyInfo _symbolRateBtn;

        public DemodPanelInfo(IDataDictionary data)
            : base(data)
        {
            // This runs after the base constructor has received data, so the panel's keys exist as
            // soon as construction finishes.
            InitializePanelInfo();
        }

        public override void InitializePanelInfo()
        {
            base.InitializePanelInfo();
            ResourceManager resManager = new ResourceManager(typeof(DemodPanelInfo));

            // The fields are still null here; they are replaced by the instances the factory
            // returns.
            _demodTypeBtn = SoftKeyInfoFactory.CreateInstance(_demodTypeBtn);
            _symbolRateBtn = SoftKeyInfoFactory.CreateInstance(_symbolRateBtn);

            // ------------ Demod Type button ----------
            _demodTypeBtn.ButtonStyle = OneOfNBranchStyle.HiddenButton;
            _demodTypeBtn.LabelText1 = resManager.GetString("DemodTypeBtnLabelText1");
            _demodTypeBtn.LabelText2 = resManager.GetString("DemodTypeBtnLabelText2");
            _demodTypeBtn.BranchContext = new SoftPanelActivationInfo(typeof(DemodTypePanelInfo));
            // If the entry is missing or is not an IParameter, 'as' gives null and the key has no
            // selected value to show.
            _demodTypeBtn.SelectedDataParameter = DataDictionary["Demod Type"] as IParameter;
            // This panel places no key at positions 0 or 2.
            _demodTypeBtn.Position = 1;

            // ------------ Symbol Rate button ----------
            _symbolRateBtn.ButtonStyle = ActiveFunctionStyle.Normal;
            _symbolRateBtn.LabelText1 = resManager.GetString("SymbolRateBtnLabelText1");            
            _symbolRateBtn.Position = 3;
            // The key is added but stays hidden until other code sets Visible, for example through
            // SymbolRateButton.
            _symbolRateBtn.Visible = false;

            // ------------ Demod Panel -------------
            Add(_demodTypeBtn);
            Add(_symbolRateBtn);

            Title = resManager.GetString("Title");
            Name = "Demod";
            ActiveContext = OnActiveContext;
        }

        public IOneOfNBranchSoftKeyInfo DemodTypeButton
        {
            get
            {
                return _demodTypeBtn;
            }
        }
        public IActiveFunctionSoftKeyInfo SymbolRateButton
        {
            get
            {
                return _symbolRateBtn;
            }
        }

        private void OnActiveContext(object sender, EventArgs e)
        {
        }
    }
} // end of namespace Agilent.SA.DigitalCATV
