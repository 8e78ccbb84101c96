// Stand-in for the analyzer platform: tells that a menu was created.
using System;

namespace Agilent.SA.Application
{
    public class PanelInfoCreatedEventArgs : EventArgs
    {
        public PanelInfoCreatedEventArgs(SoftPanelInfo panel)
        {
            SoftPanelInfo = panel;
        }

        public SoftPanelInfo SoftPanelInfo { get; private set; }
    }
}
