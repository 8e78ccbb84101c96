// Stand-in for the analyzer platform: a typed parameter with change events.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Keysight.SA.Data
{
    /// <summary>
    /// Setting the value it already has raises nothing; a value set inside a ValueChanged
    /// handler does not move PreviousValue.
    /// </summary>
    public class Parameter<T> : IParameter
    {
        private T m_value;
        private object m_previousValue;
        private int m_changeDepth;

        public Parameter()
        {
            Enabled = true;
        }

        public string Key { get; set; }
        public object DefaultValue { get; set; }
        public bool Enabled { get; set; }
        public string DisabledErrorMessage { get; set; }
        public Agilent.SA.Serialize.SaveRecallType SaveRecallType { get; set; }
        public event EventHandler ValueChanged;

        public object PreviousValue
        {
            get { return m_previousValue; }
        }

        public object Value
        {
            get { return m_value; }
            set
            {
                T newValue = value is T ? (T)value : typeof(T).IsEnum ? (T)Enum.ToObject(typeof(T), value)
                    : (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
                if (EqualityComparer<T>.Default.Equals(newValue, m_value))
                {
                    return;
                }
                if (m_changeDepth == 0)
                {
                    m_previousValue = m_value;
                }
                m_value = newValue;
                m_changeDepth++;
                try
                {
                    ValueChanged?.Invoke(this, EventArgs.Empty);
                }
                finally
                {
                    m_changeDepth--;
                }
            }
        }

        public string ValueString
        {
            get
            {
                return m_value is bool ? ((bool)(object)m_value ? "1" : "0") : Convert.ToString(m_value, CultureInfo.InvariantCulture);
            }
            set
            {
                string text = value.Trim().ToUpperInvariant();
                if (typeof(T).IsEnum)
                {
                    Value = Enum.Parse(typeof(T), value.Trim(), true);
                }
                else if (typeof(T) == typeof(bool))
                {
                    Value = text == "1" || text == "ON" || (text != "0" && text != "OFF" && bool.Parse(text));
                }
                else
                {
                    Value = double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
                }
            }
        }
    }
}
