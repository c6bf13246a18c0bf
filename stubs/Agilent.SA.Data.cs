// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using System;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Serialize;

namespace Agilent.SA.Data
{
    /// <summary>
    /// A value in the data dictionary: a set that changes the value raises ValueChanged, then
    /// AfterValueChanged; a set to the same value raises nothing.
    /// </summary>
    public class DataParameter<T> : IParameter
    {
        private T m_value;

        public DataParameter()
        {
            Enabled = true;
        }

        public event EventHandler ValueChanged;
        public event EventHandler AfterValueChanged;

        public string Key { get; set; }
        public T DefaultValue { get; set; }
        public bool Enabled { get; set; }
        public string DisabledErrorMessage { get; set; }
        public SaveRecallType SaveRecallType { get; set; }

        public T Value
        {
            get { return m_value; }
            set
            {
                if (Equals(m_value, value))
                {
                    return;
                }
                m_value = value;
                if (ValueChanged != null)
                {
                    ValueChanged(this, EventArgs.Empty);
                }
                if (AfterValueChanged != null)
                {
                    AfterValueChanged(this, EventArgs.Empty);
                }
            }
        }

        object IParameter.Value
        {
            get { return Value; }
            set { Value = (T)value; }
        }

        object IParameter.DefaultValue
        {
            get { return DefaultValue; }
            set { DefaultValue = (T)value; }
        }
    }
}
