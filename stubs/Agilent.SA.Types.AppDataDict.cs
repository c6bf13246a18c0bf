// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using System;
using System.Collections.Generic;
using System.Linq;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Types.AppDataDict
{
    public class AppDataDictionary : IDataDictionary
    {
        private readonly Dictionary<string, object> m_entries = new Dictionary<string, object>();

        public event EventHandler Presetting;
        public event EventHandler Presetted;

        public object this[string key]
        {
            get { return SafeGet(key); }
        }

        public bool Contains(string key)
        {
            return m_entries.ContainsKey(key);
        }

        public void Add(string key, object entry)
        {
            m_entries.Add(key, entry);
        }

        public object SafeGet(string key)
        {
            object entry;
            return m_entries.TryGetValue(key, out entry) ? entry : null;
        }

        public T SafeGet<T>(string key)
        {
            var entry = SafeGet(key);
            return entry is T ? (T)entry : default(T);
        }

        public T SafeGetValue<T>(string key)
        {
            return SafeGet<T>(key);
        }

        public void Preset()
        {
            if (Presetting != null)
            {
                Presetting(this, EventArgs.Empty);
            }
            foreach (var parameter in m_entries.Values.OfType<IParameter>().ToList())
            {
                parameter.Value = parameter.DefaultValue;
            }
            if (Presetted != null)
            {
                Presetted(this, EventArgs.Empty);
            }
        }
    }
}
