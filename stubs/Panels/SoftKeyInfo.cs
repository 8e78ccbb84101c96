// Stand-in for the analyzer platform: one soft key of any kind.
using System;
using Agilent.SA.AppCommon;
using Keysight.SA.Data;

namespace Agilent.SA.Application
{
    /// <summary>A soft key; Kind is the key interface it was made for.</summary>
    public class SoftKeyInfo : IOneOfNBranchSoftKeyInfo, IActiveFunctionSoftKeyInfo, IOneOfNSelectionSoftKeyInfo
    {
        public SoftKeyInfo(Type kind)
        {
            Kind = kind;
            Visible = true;
            Enabled = true;
        }

        public Type Kind { get; private set; }
        public string Name { get; set; }
        public int Position { get; set; }
        public string LabelText1 { get; set; }
        public string LabelText2 { get; set; }
        public string SupplementalText { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
        public bool UserEnabled { get; set; }
        public int HelpContext { get; set; }
        public EventHandler Click { get; set; }
        public SoftPanelActivationInfo BranchContext { get; set; }
        public IParameter SelectedDataParameter { get; set; }
        public IBooleanParameter SelectedBooleanParameter { get; set; }
        public bool BinaryVisible { get; set; }
        public string BinaryLeftText { get; set; }
        public string BinaryRightText { get; set; }
        public object ButtonData { get; set; }
        OneOfNBranchStyle IOneOfNBranchSoftKeyInfo.ButtonStyle { get; set; }
        ActiveFunctionStyle IActiveFunctionSoftKeyInfo.ButtonStyle { get; set; }
        ImmediateActionStyle IImmediateActionSoftKeyInfo.ButtonStyle { get; set; }
    }
}
