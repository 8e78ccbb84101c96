// Stand-in for the analyzer platform: the registry of save (export) and recall (import) panels.
using System.Collections;
using Agilent.SA.Application;

namespace Agilent.SA.InstInterfaces
{
    /// <summary>Keeps the panels registered for each mode.</summary>
    public class SaveRecallService : ISaveRecallService, ISaveRecallUI
    {
        private readonly Hashtable m_panels = new Hashtable();

        public void Register(SaveRecallPanelType type, string name, SoftPanelInfo panel)
        {
            m_panels[type + ":" + name] = panel;
        }

        public SoftPanelInfo Find(SaveRecallPanelType type, string name)
        {
            return m_panels[type + ":" + name] as SoftPanelInfo;
        }
    }
}
