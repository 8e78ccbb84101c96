// Stand-in for the analyzer platform: the base of a mode's Mode Setup menu.
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Application
{
    /// <summary>Builds its keys in InitializeComponent, called on construction.</summary>
    public class ModeSetupPanelBaseInfo : SoftPanelInfo
    {
        public ModeSetupPanelBaseInfo(IDataDictionary data, object parent, bool hasCommonKeys)
            : base(data)
        {
            InitializeComponent();
        }

        protected virtual void InitializeComponent()
        {
        }
    }
}
