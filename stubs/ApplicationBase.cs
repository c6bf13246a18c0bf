// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Agilent.SA.Data.DataAccess;
using Agilent.SA.DataParameters;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Types;
using Agilent.SA.Types.AppDataDict;
using Common.DR;
using Keysight.Ccl.Api.UI.Scpi;
using Keysight.SA.Data;

namespace Agilent.SA.Application
{
    /// <summary>
    /// A mode of the analyzer: its data dictionary, SCPI tree and measurements.
    /// </summary>
    public abstract class ApplicationBase : IApplication, IDisposable
    {
        protected ScpiExtender _scpiExtender;
        protected Hashtable _sharingTable = new Hashtable();
        private readonly List<IMeasurement> m_measurements = new List<IMeasurement>();

        protected ApplicationBase()
        {
            DataDictionary = CreateHostDictionary();
            ScpiTree = new ScpiTree();
            _scpiExtender = new ScpiExtender(ScpiTree);
            DependencyResolver = new DependencyResolver();
            EventsManager = new EventsManager();
            ContinuousMode = new BooleanParameter();
        }

        public string ApplicationName { get; set; }
        public int HelpContext { get; set; }
        public IDataDictionary DataDictionary { get; private set; }
        public ScpiTree ScpiTree { get; private set; }
        public DependencyResolver DependencyResolver { get; private set; }
        public EventsManager EventsManager { get; private set; }
        public IBooleanParameter ContinuousMode { get; private set; }
        public IMeasurement DefaultMeasurement { get; set; }
        public IMeasurement CurrentMeasurement { get; set; }

        public string Name
        {
            get { return ApplicationName; }
        }

        public ScpiExtender ScpiExtender
        {
            get { return _scpiExtender; }
        }

        public IList<IMeasurement> Measurements
        {
            get { return m_measurements; }
        }

        public virtual void Initialize(IApplicationInfo appInfo, string measName)
        {
            AddScpi(ScpiTree);
        }

        public void Start()
        {
            DoStart();
        }

        public virtual void ReleaseResources()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void AddMeasurement(IMeasurement measurement)
        {
            m_measurements.Add(measurement);
        }

        public IMeasurement GetMeasurement(string name)
        {
            return m_measurements.FirstOrDefault(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public void PreSelectMeasurement(IMeasurement measurement)
        {
            CurrentMeasurement = measurement;
        }

        /// <summary>
        /// Makes the named measurement current, or the default one when the mode has no such name.
        /// </summary>
        public void PreSelectMeasurement(string measName)
        {
            CurrentMeasurement = GetMeasurement(measName) ?? DefaultMeasurement;
        }

        public void SetDefaultOrSelectedMeasurement(IMeasurement defaultMeasurement, string measName)
        {
            DefaultMeasurement = defaultMeasurement;
            if (string.IsNullOrEmpty(measName))
            {
                PreSelectMeasurement(defaultMeasurement);
            }
            else
            {
                PreSelectMeasurement(measName);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        protected virtual void DoStart()
        {
        }

        protected virtual void AddScpi(ScpiTree theTree)
        {
        }

        protected void AddInitPauResCommands(ScpiTree theTree)
        {
        }

        protected ScpiNode FindOrCreateScpiNode(ScpiNode parent, string path)
        {
            return parent.FindOrCreate(path);
        }

        /// <summary>
        /// The host's own parameters, which every mode finds in its dictionary.
        /// </summary>
        private static IDataDictionary CreateHostDictionary()
        {
            var data = new AppDataDictionary();
            data.Add("PlatformDatabase", new Hashtable { { "PreampMaxFreq", 3.6e9 } });
            foreach (var key in new[] { "GateDelay", "GateLength", "GateViewSweepTime", "Periodic Timer Offset", "Periodic Timer Offset MUI" })
            {
                data.Add(key, new TimeParameter { Key = key });
            }
            foreach (var key in new[] { "GateState", "GateView", "Electrical Atten State", "Internal Preamp" })
            {
                data.Add(key, new BooleanParameter { Key = key });
            }
            foreach (var key in new[] { "ExtGainPreampDb", "ExtGainMsDb", "ExtGainBtsDb", "ExtGainMsLossDb", "ExtGainBtsLossDb" })
            {
                data.Add(key, new RelativeAmplitudeParameter { Key = key });
            }
            data.Add("GateSource", new EnumParameter<TriggerSource> { Key = "GateSource" });
            data.Add("GateDelayCompensation", new EnumParameter<GateDelayCompensation> { Key = "GateDelayCompensation" });
            data.Add("Internal Preamp Band", new EnumParameter<PreampBand> { Key = "Internal Preamp Band" });
            data.Add("ExtGainEnum", new EnumParameter<ExtGain> { Key = "ExtGainEnum" });
            return data;
        }
    }
}
