// Stand-in for the analyzer platform: which menu to show, by type or as an instance.
using System;

namespace Agilent.SA.Application
{
    public class SoftPanelActivationInfo
    {
        /// <summary>A menu of this type, created anew each time it is shown.</summary>
        public SoftPanelActivationInfo(Type panelType)
        {
            PanelType = panelType;
        }

        /// <summary>This menu instance.</summary>
        public SoftPanelActivationInfo(SoftPanelInfo panel)
        {
            Panel = panel;
        }

        public Type PanelType { get; private set; }
        public SoftPanelInfo Panel { get; private set; }
    }
}
