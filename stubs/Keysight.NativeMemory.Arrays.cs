// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using System;

namespace Keysight.NativeMemory.Arrays
{
    /// <summary>
    /// A block of samples; it holds nothing once disposed.
    /// </summary>
    public sealed class SingleArray : IDisposable
    {
        private float[] m_samples;

        public SingleArray(float[] samples)
        {
            m_samples = (float[])samples.Clone();
        }

        public int Length
        {
            get { return m_samples == null ? 0 : m_samples.Length; }
        }

        public void Dispose()
        {
            m_samples = null;
        }
    }
}
