// Stand-in for the analyzer platform: the data dictionary with its preset.
using System;
using System.Collections;
using System.Collections.Generic;
using Keysight.SA.Data;

namespace Agilent.SA.InstInterfaces
{
    /// <summary>A mode's parameters and data by key.</summary>
    public class DataDictionary : IDataDictionary, ISaveRecallable
    {
        private readonly Dictionary<string, object> m_items = new Dictionary<string, object>();
        private readonly ArrayList m_nonClippingList = new ArrayList();

        public event EventHandler Presetted;

        public ArrayList NonClippingList
        {
            get { return m_nonClippingList; }
        }

        public object this[string key]
        {
            get
            {
                object value;
                m_items.TryGetValue(key, out value);
                return value;
            }
            set { m_items[key] = value; }
        }

        public T SafeGet<T>(string key)
        {
            return (T)m_items[key];
        }

        public void Add(string key, object value)
        {
            m_items.Add(key, value);
        }

        /// <summary>Sets every parameter to its DefaultValue, then raises Presetted.</summary>
        public void Preset()
        {
            foreach (IParameter parameter in new List<object>(m_items.Values).FindAll(item => item is IParameter))
            {
                if (parameter.DefaultValue != null)
                {
                    parameter.Value = parameter.DefaultValue;
                }
            }
            Presetted?.Invoke(this, EventArgs.Empty);
        }
    }
}
