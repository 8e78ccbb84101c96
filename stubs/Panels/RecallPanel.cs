// Stand-in for the analyzer platform: the Recall menu; State and Trace Update do nothing here.
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Application
{
    /// <summary>State and Trace Update keys, and a key to the import menu the mode registered.</summary>
    public class RecallPanel : SoftPanelInfo
    {
        private readonly SoftKeyInfo m_importButton = new SoftKeyInfo(typeof(IBranchSoftKeyInfo)) { LabelText1 = "Data (Import)", Position = 2 };
        private readonly string m_modeName;

        public RecallPanel(IDataDictionary data, string modeName) : base(data)
        {
            m_modeName = modeName;
            Title = "Recall";
            StateButton = new SoftKeyInfo(typeof(IBranchSoftKeyInfo)) { LabelText1 = "State", SupplementalText = "From File", Position = 0 };
            TraceUpdateButton = new SoftKeyInfo(typeof(IBranchSoftKeyInfo)) { LabelText1 = "Trace Update", Position = 1 };
            Add(StateButton);
            Add(TraceUpdateButton);
            Add(m_importButton);
        }

        public ISoftKeyInfo StateButton { get; private set; }
        public ISoftKeyInfo TraceUpdateButton { get; private set; }

        protected override void ConnectEvents()
        {
            SoftPanelInfo import = InstrumentServiceProvider.GetService<SaveRecallService>().Find(SaveRecallPanelType.Import, m_modeName);
            m_importButton.BranchContext = new SoftPanelActivationInfo(import);
        }
    }
}
