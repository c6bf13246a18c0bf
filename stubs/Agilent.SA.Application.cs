// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using System;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Types;
using Keysight.Ccl.Api.UI.Scpi;
using Keysight.SA.Data;

namespace Agilent.SA.Application
{
    public interface IDataObject
    {
        event EventHandler ValueChanged;
        event EventHandler AfterValueChanged;
        string Key { get; set; }
    }

    public interface IApplicationInfo
    {
    }

    public interface IApplication : IDataContainer
    {
        string Name { get; }
        IMeasurement CurrentMeasurement { get; }
        IMeasurement GetMeasurement(string name);
    }

    public class MeasurementBase : IMeasurement
    {
        public MeasurementBase(string name, ApplicationBase application)
        {
            Name = name;
            Application = application;
        }

        public string Name { get; private set; }
        public ApplicationBase Application { get; private set; }

        public void ConstructRelationWithMac(string relation)
        {
        }

        public void SetupHandler(bool onOff, bool onOffChangeOccured, double centerFrequency, bool zspan, OnOffAuto zspanMode)
        {
        }
    }

    /// <summary>
    /// Puts a group of parameters into the data dictionary.
    /// </summary>
    public abstract class StateFactory
    {
        protected StateFactory(IDataDictionary data)
        {
            DataDictionary = data;
        }

        protected IDataDictionary DataDictionary { get; private set; }

        public abstract void CreateStates();
    }

    public class RadioDeviceStateFactory : StateFactory
    {
        public RadioDeviceStateFactory(IDataDictionary data) : base(data)
        {
        }

        public override void CreateStates()
        {
            var radioDevice = new EnumParameter<RadioDevice> { Key = "Radio Device", DefaultValue = RadioDevice.BTS };
            radioDevice.Value = radioDevice.DefaultValue;
            DataDictionary.Add(radioDevice.Key, radioDevice);
        }
    }

    public class StateFactoryManager : IDisposable
    {
        public StateFactoryManager(IDataDictionary data, ScpiExtender scpiExtender)
        {
        }

        public void Add(StateFactory factory)
        {
            factory.CreateStates();
        }

        public void Dispose()
        {
        }
    }
}
