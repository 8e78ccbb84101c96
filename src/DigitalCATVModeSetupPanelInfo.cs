/*
 * Fills the Mode Setup panel with DigitalCATV keys: branches for radio standard and radio
 * bandwidth, a binary symbol-rate key and a hidden demod-format branch. InitializeComponent runs
 * the base setup first, then creates each key, labels it and binds it to its data-dictionary
 * entry. The demod-format key opens DemodTypePanelInfo, the same panel that DemodPanelInfo
 * branches to.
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
    /// Summary description for DigitalCATVModeSetupPanelInfo.
    /// </summary>
    public class DigitalCATVModeSetupPanelInfo : ModeSetupPanelBaseInfo
    {

        protected IOneOfNBranchSoftKeyInfo _radioStdBtn;
        protected IOneOfNBranchSoftKeyInfo _radioBWBtn;
        /// <summary>
        /// This key is bound both to the numeric "Symbol Rate" entry and to the boolean "Symbol
        /// Rate State" entry.
        /// </summary>
        protected IActiveFunctionSoftKeyInfo _symbolRateBtn;
        protected IOneOfNBranchSoftKeyInfo _modFormatBtn;


        /// <summary>
        /// The constructor body is empty, so the keys exist only if the base constructor calls the
        /// InitializeComponent override.
        /// </summary>
        public DigitalCATVModeSetupPanelInfo(IDataDictionary data)
            : base(data, null, false)
        {
        }

        protected override void InitializeComponent()
        {
            base.InitializeComponent();

            HelpContext = 41901;
            ResourceManager resManager = new ResourceManager(typeof(DigitalCATVModeSetupPanelInfo));

            _radioStdBtn = SoftKeyInfoFactory.CreateInstance(_radioStdBtn);
            _radioBWBtn = SoftKeyInfoFactory.CreateInstance(_radioBWBtn);
            _symbolRateBtn = SoftKeyInfoFactory.CreateInstance(_symbolRateBtn);
            _modFormatBtn = SoftKeyInfoFactory.CreateInstance(_modFormatBtn);

            // ----------- Radio Std Branch ----------
            _radioStdBtn.ButtonStyle = OneOfNBranchStyle.Normal;
            _radioStdBtn.LabelText1 = resManager.GetString("RadioStdBtnLabelText1");
            _radioStdBtn.BranchContext = new SoftPanelActivationInfo(typeof(RadioStdPanelInfo));
            _radioStdBtn.SelectedDataParameter = DataDictionary["Radio Std"] as IEnumParameter;
            _radioStdBtn.Position = 0;
            _radioStdBtn.HelpContext = 41902;

            // ----------- Radio BW Branch ----------
            _radioBWBtn.ButtonStyle = OneOfNBranchStyle.Normal;
            _radioBWBtn.LabelText1 = resManager.GetString("RadioBWBtnLabelText1");
            _radioBWBtn.BranchContext = new SoftPanelActivationInfo(typeof(RadioBWPanelInfo));
            _radioBWBtn.SelectedDataParameter = DataDictionary["Radio BW"] as IEnumParameter;
            _radioBWBtn.Position = 1;

            // ------------ Symbol Rate button ----------
            _symbolRateBtn.ButtonStyle = ActiveFunctionStyle.Binary;
            _symbolRateBtn.BinaryVisible = true;
            _symbolRateBtn.LabelText1 = resManager.GetString("_symbolRateBtnLabelText1");
            _symbolRateBtn.BinaryLeftText = resManager.GetString("_symbolRateBtnBinaryLeftText");
            _symbolRateBtn.BinaryRightText = resManager.GetString("_symbolRateBtnBinaryRightText");
            _symbolRateBtn.SelectedDataParameter = DataDictionary["Symbol Rate"] as INumericParameter;
            _symbolRateBtn.SelectedBooleanParameter = DataDictionary["Symbol Rate State"] as IBooleanParameter;
            _symbolRateBtn.Enabled = true;
            _symbolRateBtn.UserEnabled = true;
            _symbolRateBtn.Visible = true;
            _symbolRateBtn.Position = 2;
            _symbolRateBtn.HelpContext = 41903;

            // ------------ Demod Format Branch ----------
            _modFormatBtn.ButtonStyle = OneOfNBranchStyle.HiddenButton;
            _modFormatBtn.LabelText1 = resManager.GetString("ModFormatBtnLabelText1");
            _modFormatBtn.LabelText2 = resManager.GetString("ModFormatBtnLabelText2");
            _modFormatBtn.BranchContext = new SoftPanelActivationInfo(typeof(DemodTypePanelInfo));
            _modFormatBtn.SelectedDataParameter = DataDictionary["Demod Type"] as IEnumParameter;
            _modFormatBtn.Position = 3;
            _modFormatBtn.HelpContext = 41904;

            // ----------- Mode Setup panel ----------
            Add(_radioStdBtn);
            Add(_radioBWBtn);
            Add(_symbolRateBtn);
            Add(_modFormatBtn);
            Title = resManager.GetString("Title");
            Name = "Mode Setup";
        }


        #region Public Properties

        public IOneOfNBranchSoftKeyInfo RadioStdButton
        {
            get
            {
                return _radioStdBtn;
            }
        }

        public IOneOfNBranchSoftKeyInfo ModulationFormatMenu
        {
            get
            {
                return _modFormatBtn;
            }
        }

        #endregion
    }
} // end of namespace Agilent.SA.DigitalCATV
