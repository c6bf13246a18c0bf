// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using System;
using Agilent.SA.Application;
using Agilent.SA.Serialize;

namespace Agilent.SA.InstInterfaces
{
    public interface IParameter : IDataObject
    {
        object Value { get; set; }
        object DefaultValue { get; set; }
        bool Enabled { get; set; }
        string DisabledErrorMessage { get; set; }
        SaveRecallType SaveRecallType { get; set; }
    }

    public interface IDataDictionary
    {
        event EventHandler Presetting;
        event EventHandler Presetted;
        object this[string key] { get; }
        bool Contains(string key);
        void Add(string key, object entry);
        object SafeGet(string key);
        T SafeGet<T>(string key);
        T SafeGetValue<T>(string key);
        void Preset();
    }

    public interface IDataContainer
    {
        IDataDictionary DataDictionary { get; }
    }

    public interface IMeasurement
    {
        string Name { get; }
    }
}
