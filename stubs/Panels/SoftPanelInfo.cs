// Stand-in for the analyzer platform: a soft key menu.
using System;
using System.Collections.Generic;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Application
{
    /// <summary>A menu of keys by position, with its one-of-N groups.</summary>
    public class SoftPanelInfo
    {
        protected IDataDictionary _dataDictionary;
        private readonly List<ISoftKeyInfo> m_keys = new List<ISoftKeyInfo>();
        private readonly List<OneOfNInfoList> m_oneOfNInfoLists = new List<OneOfNInfoList>();

        public SoftPanelInfo(IDataDictionary data)
        {
            _dataDictionary = data;
        }

        public string Name { get; set; }
        public string Title { get; set; }
        public int HelpContext { get; set; }
        /// <summary>Raised each time the menu is shown.</summary>
        public EventHandler ActiveContext { get; set; }

        public IDataDictionary DataDictionary
        {
            get { return _dataDictionary; }
        }

        public List<ISoftKeyInfo> Keys
        {
            get { return m_keys; }
        }

        public List<OneOfNInfoList> OneOfNInfoListCollection
        {
            get { return m_oneOfNInfoLists; }
        }

        public void Add(ISoftKeyInfo key)
        {
            m_keys.Add(key);
        }

        public ISoftKeyInfo GetSoftKeyInfo(string name)
        {
            return m_keys.Find(key => key.Name == name);
        }

        public virtual void InitializePanelInfo()
        {
        }

        public void Previous()
        {
            PanelBase.Previous();
        }

        internal void Activate(bool active)
        {
            if (active)
            {
                ConnectEvents();
                ActiveContext?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                DisconnectEvents();
            }
        }

        protected virtual void ConnectEvents()
        {
        }

        protected virtual void DisconnectEvents()
        {
        }
    }
}
