// Stand-in for the analyzer platform: an array of floats that is disposed when no longer needed.
using System;

namespace Keysight.NativeMemory.Arrays
{
    public class SingleArray : IDisposable
    {
        private float[] m_values;

        /// <summary>A copy of the values.</summary>
        public SingleArray(float[] values)
        {
            m_values = (float[])values.Clone();
        }

        public int Length
        {
            get { return m_values.Length; }
        }

        public void Dispose()
        {
            m_values = new float[0];
        }
    }
}
