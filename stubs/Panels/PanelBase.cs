// Stand-in for the analyzer platform: the menu stack, key presses and the entry box.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Agilent.SA.AppCommon;
using Agilent.SA.InstInterfaces;
using Keysight.SA.Data;

namespace Agilent.SA.Application
{
    /// <summary>Shows menus, goes back, and carries out what a key press does.</summary>
    public static class PanelBase
    {
        private static readonly Stack<SoftPanelInfo> s_history = new Stack<SoftPanelInfo>();
        private static readonly Hashtable s_appPanelProvider = new Hashtable();

        /// <summary>Raised for a menu created from its type.</summary>
        public static event EventHandler<PanelInfoCreatedEventArgs> PanelInfoCreated;

        public static SoftPanelInfo Current { get; private set; }
        /// <summary>The parameter the entry box edits.</summary>
        private static IParameter ActiveFunction { get; set; }
        private static IDataDictionary DataDictionary { get; set; }

        /// <summary>The host's own menus by type.</summary>
        public static Hashtable AppPanelProvider
        {
            get { return s_appPanelProvider; }
        }

        /// <summary>Starts afresh for the mode whose dictionary the menus are created with.</summary>
        public static void Reset(IDataDictionary data)
        {
            DataDictionary = data;
            PanelInfoCreated = null;
            s_appPanelProvider.Clear();
            s_history.Clear();
            Current = null;
            ActiveFunction = null;
        }

        public static void SetContext(SoftPanelActivationInfo info)
        {
            SoftPanelInfo panel = info.Panel ?? Create(info.PanelType);
            if (info.Panel == null)
            {
                PanelInfoCreated?.Invoke(null, new PanelInfoCreatedEventArgs(panel));
            }
            if (Current != null)
            {
                Current.Activate(false);
                s_history.Push(Current);
            }
            Show(panel);
        }

        public static void Previous()
        {
            if (s_history.Count > 0)
            {
                Current.Activate(false);
                Show(s_history.Pop());
            }
        }

        /// <summary>
        /// A one-of-N key sets its list's parameter to its ButtonData, an active function key makes
        /// the entry box edit its parameter (a Binary one also toggles its boolean), a branch key
        /// opens its menu; then the key's Click is raised. A hidden or disabled key does nothing.
        /// </summary>
        public static void Press(ISoftKeyInfo key)
        {
            SoftKeyInfo info = (SoftKeyInfo)key;
            if (!info.Visible || !info.Enabled)
            {
                return;
            }
            OneOfNInfoList list = Current.OneOfNInfoListCollection.Find(item => item.Contains(info));
            if (list != null)
            {
                list.BindParameter.Value = info.ButtonData;
            }
            if (info.Kind == typeof(IActiveFunctionSoftKeyInfo))
            {
                ActiveFunction = info.SelectedDataParameter;
                if (((IActiveFunctionSoftKeyInfo)info).ButtonStyle == ActiveFunctionStyle.Binary)
                {
                    info.SelectedBooleanParameter.Value = !(bool)info.SelectedBooleanParameter.Value;
                }
            }
            if (info.BranchContext != null)
            {
                SetContext(info.BranchContext);
            }
            info.Click?.Invoke(info, EventArgs.Empty);
        }

        /// <summary>Sets the active function's parameter from the entry box's text.</summary>
        public static void Enter(string text)
        {
            if (ActiveFunction != null)
            {
                ActiveFunction.ValueString = text;
            }
        }

        /// <summary>What a key shows: its labels, its value, and a mark when it is the chosen one.</summary>
        public static string Caption(ISoftKeyInfo key)
        {
            SoftKeyInfo info = (SoftKeyInfo)key;
            string caption = (info.LabelText1 + " " + info.LabelText2).Trim();
            if (info.Kind == typeof(IActiveFunctionSoftKeyInfo))
            {
                caption += "\n" + info.SelectedDataParameter?.ValueString;
                if (info.BinaryVisible)
                {
                    bool left = (bool)info.SelectedBooleanParameter.Value;
                    caption += "\n" + (left ? "[" + info.BinaryLeftText + "] " + info.BinaryRightText : info.BinaryLeftText + " [" + info.BinaryRightText + "]");
                }
            }
            if (info.Kind == typeof(IOneOfNBranchSoftKeyInfo) && ((IOneOfNBranchSoftKeyInfo)info).ButtonStyle == OneOfNBranchStyle.Normal)
            {
                SoftPanelInfo branch = info.BranchContext.Panel ?? Create(info.BranchContext.PanelType);
                ISoftKeyInfo chosen = branch.Keys.Find(item => Equals((item as IOneOfNSelectionInfo)?.ButtonData, info.SelectedDataParameter.Value));
                caption += "\n" + (chosen != null ? chosen.LabelText1 : info.SelectedDataParameter.ValueString);
            }
            if (!string.IsNullOrEmpty(info.SupplementalText))
            {
                caption += "\n" + info.SupplementalText;
            }
            OneOfNInfoList list = Current?.OneOfNInfoListCollection.Find(item => item.Contains(info));
            return list != null && Equals(list.BindParameter.Value, info.ButtonData) ? "> " + caption : caption;
        }

        private static SoftPanelInfo Create(Type panelType)
        {
            return (SoftPanelInfo)Activator.CreateInstance(panelType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { DataDictionary }, null);
        }

        private static void Show(SoftPanelInfo panel)
        {
            Current = panel;
            panel.Activate(true);
        }
    }
}
