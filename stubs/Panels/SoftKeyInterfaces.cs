// Stand-in for the analyzer platform: the soft key interfaces the panels build their keys with.
using System;
using Agilent.SA.AppCommon;
using Keysight.SA.Data;

namespace Agilent.SA.Application
{
    public interface ISoftKeyInfo
    {
        string Name { get; set; }
        int Position { get; set; }
        string LabelText1 { get; set; }
        string LabelText2 { get; set; }
        string SupplementalText { get; set; }
        bool Visible { get; set; }
        bool Enabled { get; set; }
        /// <summary>Kept, not used.</summary>
        bool UserEnabled { get; set; }
        int HelpContext { get; set; }
        EventHandler Click { get; set; }
    }

    public interface IBranchSoftKeyInfo : ISoftKeyInfo
    {
        SoftPanelActivationInfo BranchContext { get; set; }
    }

    public interface IOneOfNBranchSoftKeyInfo : IBranchSoftKeyInfo
    {
        OneOfNBranchStyle ButtonStyle { get; set; }
        IParameter SelectedDataParameter { get; set; }
    }

    public interface IActiveFunctionSoftKeyInfo : ISoftKeyInfo
    {
        ActiveFunctionStyle ButtonStyle { get; set; }
        bool BinaryVisible { get; set; }
        string BinaryLeftText { get; set; }
        string BinaryRightText { get; set; }
        IParameter SelectedDataParameter { get; set; }
        IBooleanParameter SelectedBooleanParameter { get; set; }
    }

    public interface IImmediateActionSoftKeyInfo : ISoftKeyInfo
    {
        ImmediateActionStyle ButtonStyle { get; set; }
    }

    public interface IOneOfNSelectionInfo
    {
        object ButtonData { get; set; }
    }

    public interface IOneOfNSelectionSoftKeyInfo : IImmediateActionSoftKeyInfo, IOneOfNSelectionInfo
    {
    }
}
