/*
 * Sets up the application object for the CDMA 1xEV-DO mode. Initialize registers the mode's state
 * factories and creates the mode-level parameters. It then adds a set of measurements chosen by
 * instrument product family, and wires parameter sharing, preset events and dependency resolvers.
 * The Radio Device parameter (base or mobile station) drives the external-gain selection through a
 * ValueChanged handler and again at DoStart. AddScpi grafts a [:SENSe]:STYPe command/query pair
 * onto the SCPI tree, and a capture buffer of IQ samples is filled on demand through the current
 * measurement and disposed on release or dispose.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Agilent.SA.Application.ApplicationHelper;
using Agilent.SA.Application.ResourceCatalog.files.Common;
using Agilent.SA.Instrument.Shared;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Measurements;
using Agilent.SA.Measurements.Acpr;
using Agilent.SA.Measurements.Ccdf;
using Agilent.SA.Measurements.Cdp1xEvdo;
using Agilent.SA.Measurements.ChannelPower;
using Agilent.SA.Measurements.MonitorSpectrum;
using Agilent.SA.Measurements.OccupiedBW;
using Agilent.SA.Measurements.PvT1xev;
using Agilent.SA.Measurements.QpskEvm;
using Agilent.SA.Measurements.RhoCdma1xev;
using Agilent.SA.Measurements.RLRhoCdma1xev;
using Agilent.SA.Measurements.Sem;
using Agilent.SA.Measurements.SpuriousEmission;
using Agilent.SA.Measurements.Waveform;
using Agilent.SA.Serialize;
using Agilent.SA.Types;
using Agilent.SA.Utils;
using Common.DR;
using Keysight.Ccl.Api.UI;
using Keysight.Ccl.Api.UI.Scpi;
using Keysight.Ccl.Api.UI.UIAdapters;
using Keysight.NativeMemory.Arrays;
using Keysight.SA.Data;
using Keysight.SA.InstConfInterfaces;
using Xsa.Measurement.Core;
using StateFactoryManager = Agilent.SA.Application.StateFactoryManager;

namespace Agilent.SA.Application.CDMA1XEVDO
{
    public partial class Cdma1xevApplication : ApplicationBase, IIQCaptureApplication
    {

        #region STEP and MAX/MIN
        /// <summary>
        /// Passed as the first constructor argument every time CalcDataCompPeak is built, both in
        /// InitializeDataObjects and again in AddScpi.
        /// </summary>
        public const int MAX_NUM_OF_TRACE_INDEX = 50;
        public const double DIVS_TO_CENTER_FREQ_STEP = 1.0E3;
        /// <summary>
        /// Written into the platform database under "CFDefault" during Initialize, replacing
        /// whatever value the database held for that key.
        /// </summary>
        public const double MAX_CENTER_FREQ_STEP = 1E9;
        public const double MIN_CENTER_FREQ_STEP = 1.0E3;
        public const double STEP_CENTER_FREQ_STEP = 10.0E3;
        public const double RPG_CENTER_FREQ_STEP = 1.0E3;
        #endregion

        #region parameterSharing
        /// <summary>
        /// Created in InitializeParameterSharing, which runs only after every measurement for the
        /// product family has been added.
        /// </summary>
        private ParameterSharing m_ParameterSharing;
        #endregion


        /// <summary>
        /// Fetched from the data dictionary only after base.Initialize. DataDictionary_Presetted
        /// reads "PreampMaxFreq" from it, so that handler relies on Initialize having run first.
        /// </summary>
        private Hashtable m_platformDB;

        #region Measurements
        /// <summary>
        /// Each measurement field is assigned by its matching Add method. On the reduced
        /// product-family branch of Initialize, the fields for measurements that are not added
        /// (monitor spectrum, waveform, PvT, CCDF, forward-link CDP and rho, QPSK EVM, spurious)
        /// remain null.
        /// </summary>
        private Cdma1xevWaveformMeas m_Waveform;
        private Cdp1xEvdoMeasurement m_Cdp1xEvdoMeasurement;
        private CdpRL1xEvdoMeasurement m_CdpRL1xEvdoMeasurement;
        private RLRhoCdma1xevMeasurement m_RLRhoCdma1xev;
        private RhoCdma1xevMeasurement m_RhoCdma1xev;
        private AcprMeasurement m_acpr;
        private CcdfMeasurement m_ccdf;
        private ChpMeasurement m_chp;
        private ObwMeasurement m_obw;
        private SemMeasurement m_sem;
        private SpuriousEmissionMeasurement m_spur;
        private PvTMeasurement m_pvtMeasurement;
        private QpskEvmMeasurement m_qpskEvm;
        private Cdma1xevMonitorSpectrum m_monSpec;
        #endregion

        /// <summary>
        /// Assigned to the same dictionary as DataDictionary once the measurements have been added
        /// in Initialize.
        /// </summary>
        private IDataDictionary m_data;
        private CalcDataCompPeak m_calcDataCompPeak;

        protected ITimeParameter m_periodicTimerOffsetMUISave;

        /// <summary>
        /// Holds Tx when the radio device is Base and Rx otherwise. It is set from
        /// RadioDevice_ValueChanged and again in DoStart.
        /// </summary>
        private IEnumParameter m_extGainValueSelect;
        private CommonPreselectorCenter m_commonPreselCenter;
        private ImmediateAction m_preselectorCenter;
        private IRelativeAmplitudeParameter m_peakToMeanRatio;
        private CalcClimitsFail m_calcClimitsFail;
        private IEnumParameter m_optAttenMinClip;
        private ImmediateAction m_periodicTimerTriggerOffsetReset;
        private IOnOffParameter m_noiseFloorExtension;
        private NoiseReducParamEvents m_noiseReducParamEvents;
        private IEnumParameter m_dataSource;
        private ImmediateAction m_currentMeasToCaptureBuffer;
        /// <summary>
        /// Mirrors whether CaptureBuffer currently holds samples; UpdateStatusForCaptureBuffer
        /// refreshes it.
        /// </summary>
        private IBooleanParameter m_isCaptureBufferValid;

        /// <summary>
        /// Owned by this application. ReleaseCaptureBuffer disposes it and sets it back to null, so
        /// it must not be used after ReleaseResources or Dispose.
        /// </summary>
        public SingleArray CaptureBuffer { get; set; }
        public Hashtable IQDataTable { get; set; }
        /// <summary>
        /// Sets only the mode name and help context. All parameter and measurement set-up waits for
        /// Initialize.
        /// </summary>
        public Cdma1xevApplication()
        {
            ApplicationName = "Cdma1xev";
            HelpContext = 3566;
        }


        public override void ReleaseResources()
        {
            // The capture buffer is freed before the base class releases its own resources.
            ReleaseCaptureBuffer();
            base.ReleaseResources();
        }

        /// <summary>
        /// A second call does nothing, because the property is nulled after Dispose, so
        /// ReleaseResources and Dispose can both call this.
        /// </summary>
        private void ReleaseCaptureBuffer()
        {
            if (CaptureBuffer != null)
            {
                CaptureBuffer.Dispose();
                CaptureBuffer = null;
            }
        }

        #region dispose

        /// <summary>
        /// Free resources
        /// </summary>
        /// <param name="disposing"></param>
        [SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly",
                         Justification = "resource is public")]
        protected override void Dispose(bool disposing)
        {
            // Only on explicit disposal are the handlers detached that InitializeDataObjects and
            // InitializeEvents attached, so the dictionary stops calling into this object.
            if (disposing)
            {
                var radioDevice =
                    DataDictionary["Radio Device"] as IEnumParameter<RadioDevice>;
                if (radioDevice != null)
                {
                    radioDevice.ValueChanged -= RadioDevice_ValueChanged;
                }
                if (DataDictionary != null)
                {
                    DataDictionary.Presetting -= DataDictionary_Presetting;
                    DataDictionary.Presetted -= DataDictionary_Presetted;
                }




            }

            // Runs for both disposing and finalizer paths; the null check in ReleaseCaptureBuffer
            // makes a repeated call a no-op.
            ReleaseCaptureBuffer();

            // base class clean up
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// True only when Radio Device equals Base. A mobile station, or any other enum value,
        /// counts as not base.
        /// </summary>
        private bool IsBase()
        {
            return DataDictionary.SafeGetValue<IEnumParameter<RadioDevice>>("Radio Device").Value == RadioDevice.Base;
        }

        /// <summary>
        /// Order matters here. State factories come first, so "Radio Device" exists for
        /// InitializeDataObjects. Data objects come before base.Initialize, and the platform
        /// database is only read after it. Measurements are added before sharing, events and
        /// dependencies are configured.
        /// </summary>
        public override void Initialize(IApplicationInfo appInfo, string measName)
        {
            #region - StateFactory Add-
            using (var sfManager = new StateFactoryManager(DataDictionary, _scpiExtender))
            {
                // A Radio Device parameter already present in the dictionary is kept rather than
                // replaced by a new factory.
                if (!DataDictionary.Contains("Radio Device"))
                {
                    sfManager.Add(new RadioDeviceStateFactory(DataDictionary));
                }

                sfManager.Add(new StateFactory_CDMA1XEVDO_Mode(DataDictionary));
            }
            #endregion

            // Must follow the state-factory block, because it looks up "Radio Device" and attaches
            // the SCPI command and ValueChanged handler to it.
            InitializeDataObjects();

            base.Initialize(appInfo, measName);

            // PlatformDB must be setup after the call to Base.Initialize
            m_platformDB = DataDictionary.SafeGet<Hashtable> ("PlatformDatabase");
            m_platformDB["CFDefault"] = MAX_CENTER_FREQ_STEP;

            // create the assembly settings object
            var data = new AssemblySettings();

            // rpg2 will need to use a different port,host and mode since java middleware 
            // is not available with rbdp
            var port = data["macFactoryPort"];
            var host  =  data["macFactoryHost"];
            var mode = data["macFactoryMode"];

            // Each measurement is related to "Cdma1xev." plus this version string; for example a
            // version of "2.0" gives "Cdma1xev.2.0".
            var appVersion = data["ApplicationVersion"];


            // handheld products support a subset of the measurements
            if ((LicenseUtil.InstrumentProductFamily != ProductFamilyEnum.N8973A) &&
                (LicenseUtil.InstrumentProductFamily != ProductFamilyEnum.P897XA))
            {
                // Families other than the two excluded ones get the full measurement set, with
                // monitor spectrum as the default measurement.
                AddChanPower(appVersion);

                AddACPR(appVersion);

                AddObw(appVersion);

                AddPvT(appVersion);

                AddSem(appVersion);

                // OneX only
                if(LicenseUtil.InstrumentProductFamily!=ProductFamilyEnum.N7624A)
                {
                    // Spurious emission is left out for one further product family, while the rest
                    // of this list is still added.
                    AddSpur(appVersion);
                }

                AddCcdf(appVersion);

                AddCodeDomain(appVersion);

                AddRLCodeDomain(appVersion);

                AddRhoCdma1xev(appVersion);

                AddRLRhoCdma1xev(appVersion);

                AddQPSKEVM(appVersion);

                AddMonitorSpectrum(appVersion);
                AddWaveform(appVersion);

                // With an empty or null measurement name, monitor spectrum is preselected;
                // otherwise the base class selects the named measurement.
                DefaultMeasurement = m_monSpec;
                if (string.IsNullOrEmpty(measName))
                {
                    PreSelectMeasurement(m_monSpec);
                }
                else
                {
                    base.PreSelectMeasurement(measName);
                }

            }
            else
            {
                // The two excluded families get only six measurements: channel power, ACPR, OBW,
                // SEM, reverse-link code domain and reverse-link rho.
                AddChanPower(appVersion);

                AddACPR(appVersion);

                AddObw(appVersion);

                AddSem(appVersion);

                AddRLCodeDomain(appVersion);

                AddRLRhoCdma1xev(appVersion);

                // Channel power serves as the default here, since monitor spectrum is not created
                // on this branch.
                SetDefaultOrSelectedMeasurement(m_chp, measName);
            }
            m_data = DataDictionary;

            // this is needed in the DataCollector ops below, also by assoc state events, etc. 
            DataCollector.Collect(m_calcClimitsFail, this, false, ScpiExtender);  // add to UI so onSettingChanged fires
            // Configure the AssocState lists
            InitializeParameterSharing();
            
            // Initialize EVENTS and misc data objects
            InitializeDataObjectByMode();

            // Connect the event handers to the events
            InitializeEvents();

            // Set up instrument model dependencies
            AddDependencyInfos();
            // Init runs last, after AddDependencyInfos has registered every dependency info for
            // this mode.
            DependencyResolver.Init();
        }

        private void AddQPSKEVM(string appVer)
        {
            //< QPSK EVM
            var qpskEvmParam = new MeasConfig();
            // Baseband IQ input is enabled for QPSK EVM, CCDF, both code-domain measurements and
            // both rho measurements, but not for the swept spectrum measurements.
            qpskEvmParam.SupportBBIQ = true;

            m_qpskEvm = new QpskEvmMeasurement("QPSKEVM", this, qpskEvmParam, MeasMode.Cdma1xev);

            m_qpskEvm.ConstructRelationWithMac ("Cdma1xev." + appVer);
            // add the meas to the base list
            AddMeasurement(m_qpskEvm);
        }
       

        /// <summary>
        /// Channel power, OBW, spurious, SEM and ACPR all follow the same pattern: relate to the
        /// versioned name, call SetupHandler with the handler off, center frequency 0 and zero span
        /// off, then register.
        /// </summary>
        private void AddChanPower(string appVer = "")
        {
            var chpConfig = new MeasConfig();
            m_chp = new ChpMeasurement(this, chpConfig, MeasMode.Cdma1xev);

            m_chp.ConstructRelationWithMac ("Cdma1xev." + appVer);
            m_chp.SetupHandler(
                onOff: false,
                onOffChangeOccured: true,
                centerFrequency: 0,
                zspan: false,
                zspanMode: OnOffAuto.Off);

            // add the meas to the base list
            AddMeasurement(m_chp);

        }

        private void AddObw(string appVer = "")
        {
            var myObwConfig = new MeasConfig();
            m_obw = new ObwMeasurement(this, myObwConfig, MeasMode.Cdma1xev);
            m_obw.ConstructRelationWithMac ("Cdma1xev." + appVer);

            m_obw.SetupHandler(
               onOff: false,
               onOffChangeOccured: true,
               centerFrequency: 0, zspan: false,
               zspanMode: OnOffAuto.Off);

            AddMeasurement(m_obw);
        }

        private void AddPvT (string appVer = "")
        {
            var pvtMeasurementConfiguration = new MeasConfig();

            // PvT is built without a MeasMode argument and without a SetupHandler call, unlike the
            // spectrum measurements.
            m_pvtMeasurement = new PvTMeasurement(this, pvtMeasurementConfiguration);

            m_pvtMeasurement.ConstructRelationWithMac ("Cdma1xev." + appVer);

            AddMeasurement(m_pvtMeasurement);
        }

        private void AddSpur(string appVer = "")
        {
            //< Spur
            var spurConfig = new MeasConfig();

            m_spur = new SpuriousEmissionMeasurement (this, spurConfig, MeasMode.Cdma1xev);

            m_spur.ConstructRelationWithMac ("Cdma1xev." + appVer);
            m_spur.SetupHandler(
                onOff: false,
                onOffChangeOccured: true,
                centerFrequency: 0,
                zspan: false,
                zspanMode: OnOffAuto.Off);
            // add the meas to the base list
            AddMeasurement(m_spur);
        }


        private void AddCcdf(string appVer)
        {
            var myCcdfConfig = new MeasConfig();
            myCcdfConfig.SupportBBIQ = true;
            // CCDF is the only measurement here that enables both baseband IQ and auxiliary
            // wideband input.
            myCcdfConfig.SupportAuxWB = true;// Aux must support only W/B
            m_ccdf = new CcdfMeasurement(this, myCcdfConfig, MeasMode.Cdma1xev);
            m_ccdf.ConstructRelationWithMac ("Cdma1xev." + appVer);
            AddMeasurement(m_ccdf);
        }

        private void AddSem(string appVer = "")
        {
            m_sem = new SemMeasurement(this, new MeasConfig(), MeasMode.Cdma1xev,  6);
            m_sem.ConstructRelationWithMac ("Cdma1xev." + appVer);
            m_sem.SetupHandler(
                onOff: false,
                onOffChangeOccured: true, 
                centerFrequency: 0, 
                zspan: false, 
                zspanMode: OnOffAuto.Off);
            AddMeasurement(m_sem);
        }

        private void AddACPR(string appVer = "")
        {
            var acprConfig = new MeasConfig();
            m_acpr = new AcprMeasurement(this, acprConfig, MeasMode.Cdma1xev, 12);
            m_acpr.ConstructRelationWithMac ("Cdma1xev." + appVer);
            m_acpr.SetupHandler(
               onOff: false, 
               onOffChangeOccured: true, 
               centerFrequency: 0, 
               zspan: false, 
               zspanMode: OnOffAuto.Off);
            AddMeasurement(m_acpr);
        }


        private void AddMonitorSpectrum(string appVer = "")
        {
            var monSpecConfig = new MeasConfig();

            // make the measurement
            m_monSpec = new Cdma1xevMonitorSpectrum(this, monSpecConfig);

            m_monSpec.ConstructRelationWithMac ("Cdma1xev." + appVer);

            AddMeasurement(m_monSpec);
        }

        private void AddWaveform(string appVer = "")
        {
            // Waveform uses its own WaveformMeasConfig type instead of the plain MeasConfig used
            // elsewhere.
            var myWaveformConfig = new WaveformMeasConfig();
            m_Waveform = new Cdma1xevWaveformMeas(
                        this,
                        myWaveformConfig); 
            m_Waveform.ConstructRelationWithMac("Cdma1xev." + appVer);
            AddMeasurement(m_Waveform);
        }

        private void AddCodeDomain(string appVer)
        {
            var codeDomain_MeasurementConfiguration = new MeasConfig();
            codeDomain_MeasurementConfiguration.SupportBBIQ = true;

            // Each IQ-demod measurement receives a fixed identifier string: "CDP", "RLCDP", "RHO",
            // "TRHO" and "QPSKEVM".
            m_Cdp1xEvdoMeasurement = new Cdp1xEvdoMeasurement ("CDP", this, codeDomain_MeasurementConfiguration);
            m_Cdp1xEvdoMeasurement.ConstructRelationWithMac ("Cdma1xev." + appVer);
            AddMeasurement(m_Cdp1xEvdoMeasurement);
        }

        private void AddRLCodeDomain(string appVer)
        {
            var cdpMeasConfig = new MeasConfig();
            cdpMeasConfig.SupportBBIQ = true;

            m_CdpRL1xEvdoMeasurement = new CdpRL1xEvdoMeasurement ("RLCDP", this, cdpMeasConfig);
            m_CdpRL1xEvdoMeasurement.ConstructRelationWithMac ("Cdma1xev." + appVer);
            AddMeasurement(m_CdpRL1xEvdoMeasurement);
        }

        private void AddRhoCdma1xev(string appVer)
        {
            var rho1xevMeasConfig = new MeasConfig();
            rho1xevMeasConfig.SupportBBIQ = true;

            m_RhoCdma1xev = new RhoCdma1xevMeasurement ("RHO", this, rho1xevMeasConfig);
            m_RhoCdma1xev.ConstructRelationWithMac ("Cdma1xev." + appVer);
            AddMeasurement(m_RhoCdma1xev);
        }

        private void AddRLRhoCdma1xev(string appVer)
        {
            var rlRho1xevMeasConfig = new MeasConfig();
            rlRho1xevMeasConfig.SupportBBIQ = true;

            m_RLRhoCdma1xev = new RLRhoCdma1xevMeasurement ("TRHO", this, rlRho1xevMeasConfig);
            m_RLRhoCdma1xev.ConstructRelationWithMac ("Cdma1xev." + appVer);
            AddMeasurement(m_RLRhoCdma1xev);
        }

        /// <summary>
        /// Creates the mode-level parameters and actions before base.Initialize. Only the store
        /// action and the preselector action are added to the data dictionary here.
        /// </summary>
        private void InitializeDataObjects()
        {

           // create the dictionary keys that take the "base and ms" values 
            var radioDevice = DataDictionary["Radio Device"] as IEnumParameter<RadioDevice>;
            // The SCPI command and the external-gain handler are attached only when "Radio Device"
            // exists as an enum parameter of RadioDevice.
            if (radioDevice != null)
            {
                _scpiExtender.SetScpiCommand(radioDevice, "[:SENSe]:RADio:DEVice[:SELect]");

                radioDevice.ValueChanged += RadioDevice_ValueChanged;
            }

             // Continuous mode is saved and recalled as part of hardware state.
             ContinuousMode.SaveRecallType = SaveRecallType.Hardware;
           
            // The peak-to-average ratio parameter is created through the attenuation factory with
            // 8.8 and false as its arguments.
            m_peakToMeanRatio = AttenParamFactory.CreatePeakToAverageRatio(_scpiExtender, 8.8, false);

            #region Optimize Mechanical Atten Range
            m_optAttenMinClip = new EnumParameter<PowRfRangeOptCommandType>(true);
            m_optAttenMinClip.DefaultValue = PowRfRangeOptCommandType.Normal;
            m_optAttenMinClip.DisabledErrorMessage = string.Empty;  // don't show an error message on instruments that don't support this feature
            m_optAttenMinClip.FormatProvider = null;
            m_optAttenMinClip.Key = "Optimize Mechanical Atten Range";
            // The value is set from the default so that the current and preset values start out
            // equal; the same pattern repeats for the other parameters below.
            m_optAttenMinClip.Value = m_optAttenMinClip.DefaultValue;
            m_optAttenMinClip.WrapAround = true;
            m_optAttenMinClip.SaveRecallType = SaveRecallType.None;
            #endregion



            // The limits-fail calculator is initialized and then collected into the UI, so its
            // setting-changed notifications fire.
            m_calcClimitsFail = new CalcClimitsFail(this);
            m_calcClimitsFail.InitializeDataObject();
            DataCollector.Collect(m_calcClimitsFail, this, false, ScpiExtender);  // add to UI so onSettingChanged fires
            m_calcDataCompPeak = new CalcDataCompPeak(MAX_NUM_OF_TRACE_INDEX, true, this);


            #region external gain variables

            // create the external gain value select boolean (N791x)
            m_extGainValueSelect = new EnumParameter<ExtGain>();
            m_extGainValueSelect.Key = "ExternalGainValueSelection";
            m_extGainValueSelect.DefaultValue = default(ExtGain);
            m_extGainValueSelect.Value = m_extGainValueSelect.DefaultValue;
            m_extGainValueSelect.SaveRecallType = SaveRecallType.Hardware;
            #endregion

            #region data source
            // Data source defaults to ASA. It answers [:SENSe]:FEED:DATA as both command and
            // query, with [:SENSe]:FEED:SOURce registered as an alias.
            m_dataSource = new EnumParameter<DataSourceSoapp>(true);
            m_dataSource.Key = "DataSource";
            m_dataSource.DefaultValue = DataSourceSoapp.ASA;
            m_dataSource.Value = m_dataSource.DefaultValue;
            m_dataSource.SaveRecallType = SaveRecallType.Hardware;

            _scpiExtender.SetScpiCommand(m_dataSource, "[:SENSe]:FEED:DATA");
            _scpiExtender.SetScpiQuery(m_dataSource, "[:SENSe]:FEED:DATA");
            _scpiExtender.SetScpiAlias(m_dataSource, "[:SENSe]:FEED:SOURce", true, true);

            #endregion

            #region NFE

            // Starts false and is excluded from save/recall, so a recalled state never claims a
            // valid buffer.
            m_isCaptureBufferValid = new BooleanParameter();
            m_isCaptureBufferValid.Key = "IsCaptureBufferValid";
            m_isCaptureBufferValid.DefaultValue = false;
            m_isCaptureBufferValid.Value = m_isCaptureBufferValid.DefaultValue;
            m_isCaptureBufferValid.SaveRecallType = SaveRecallType.None;

            // The same store action answers both [:SENSe]:FEED:DATA:STORe and
            // [:SENSe]:FEED:SOURce:STORe.
            m_currentMeasToCaptureBuffer = new ImmediateAction(); 
            DataDictionary.Add("Current Meas To Capture Buffer", m_currentMeasToCaptureBuffer);
            _scpiExtender.SetImmediateActionCommand(
                m_currentMeasToCaptureBuffer,
                "[:SENSe]:FEED:DATA:STORe");
            _scpiExtender.SetImmediateActionCommand(
                m_currentMeasToCaptureBuffer,
                "[:SENSe]:FEED:SOURce:STORe");
            #endregion

            #region - Preselector -
            m_preselectorCenter = new ImmediateAction();
            DataDictionary.Add("Preselector Center", m_preselectorCenter);
            // The action is always in the dictionary, but it gets a SCPI command only when the
            // platform reports preselector SCPI as available.
            if (IoUtils.PreselScpiAvailable)
            {
                _scpiExtender.SetImmediateActionCommand(m_preselectorCenter, ScpiStrings.SensPowRfPcen);
            }
            #endregion

            // Noise-floor extension is set up last in this method.
            InitializeNFE();
        }

        private void InitializeNFE()
        {
            // Creates the NFE state initially off, registers its SCPI, and ties its parameter
            // events to the events manager.
            m_noiseFloorExtension = NoiseReducStateFactory.CreateNfeState(false);
            NoiseReducStateFactory.AddNfeScpi(_scpiExtender, m_noiseFloorExtension);
            m_noiseReducParamEvents = new NoiseReducParamEvents(m_noiseFloorExtension, EventsManager);
        }

        /// <summary>
        /// Maps Base to Tx and any other device to Rx, the same mapping DoStart applies at
        /// start-up.
        /// </summary>
        private void RadioDevice_ValueChanged(object sender, EventArgs e)
        {
            var radioDevice = DataDictionary["Radio Device"] as IEnumParameter<RadioDevice>;

            // evaluate it
            if (radioDevice.Value == RadioDevice.Base)
            {
                m_extGainValueSelect.Value = ExtGain.Tx;
            }
            else
            {
                m_extGainValueSelect.Value = ExtGain.Rx;
            }
        }

        /// <summary>
        /// Resets the gate parameters to fixed defaults, writing each value after its default so
        /// current and preset agree. GateDelay, GateLength, GateViewSweepTime, GateState and
        /// GateView are expected to exist. GateSource and GateDelayCompensation are adjusted only
        /// when present.
        /// </summary>
        private void AdjustGate()
        {
            var gateDelayParam = DataDictionary["GateDelay"] as ITimeParameter;
            var gateLengthParam = DataDictionary["GateLength"] as ITimeParameter;
            var gateSweepTimeParam = DataDictionary["GateViewSweepTime"] as ITimeParameter;

            gateDelayParam.DefaultValue = 0.00199219;
            gateDelayParam.Value = gateDelayParam.DefaultValue;

            gateLengthParam.DefaultValue = 0.00018229;
            gateLengthParam.Value = gateLengthParam.DefaultValue;

            gateSweepTimeParam.DefaultValue = 1.9e-3;
            gateSweepTimeParam.Value = gateSweepTimeParam.DefaultValue;

            var gateStateParam = DataDictionary["GateState"] as IBooleanParameter;
            gateStateParam.DefaultValue = false;
            // set to the default always!  a preset of the state will leave this gate ON
            gateStateParam.Value = false;

            var gateViewParam = DataDictionary["GateView"] as IBooleanParameter;
            gateViewParam.DefaultValue = false;
            gateViewParam.Value = false;

            var gateSourceParam = DataDictionary["GateSource"] as IEnumParameter;
            if (gateSourceParam != null)
            {
                // disable the "RF Burst" and "Line" gate sources, because they aren't supported
                gateSourceParam.GetEnumMemberInfo(TriggerSource.RFBurst).Enabled = false;
                // Disabling the enum members leaves the other trigger sources selectable.
                gateSourceParam.GetEnumMemberInfo(TriggerSource.Line).Enabled = false;
            }

            // SafeGet is used for the compensation parameter, so its absence simply skips the
            // adjustment.
            var gateDelayCompParam = DataDictionary.SafeGet("GateDelayCompensation") as IEnumParameter;
            if (gateDelayCompParam != null)
            {
                gateDelayCompParam.DefaultValue = GateDelayCompensation.SA;
                gateDelayCompParam.Value = GateDelayCompensation.SA;
            }

        }

        /// <summary>
        /// These are detached again in Dispose when disposing is true.
        /// </summary>
        private void InitializeEvents()
        {
            DataDictionary.Presetting += DataDictionary_Presetting;
            DataDictionary.Presetted += DataDictionary_Presetted;
        }


        // During "disk presetting" the PIA state goes to OFF, which ASA can't host.
        // by allowing its state to change during the Data dictionary presetted
        // callback, we can avoid ASA getting the opportunity to fail the state change
        // to OFF, which is not allowed
        private void DataDictionary_Presetting(object sender, EventArgs e)
        {
            // Runs before the preset is applied, so the PIA state is enabled while the preset
            // changes its value.
            var piaState = DataDictionary.SafeGet<IBooleanParameter>("Electrical Atten State");
            piaState.Enabled = true;
        }

        /// <summary>
        /// A PreampMaxFreq of 0.0 means the model is not loaded. Both preamp parameters are then
        /// disabled with the English false message. Otherwise only their disabled messages are
        /// switched to the preamp-not-equipped text, and Enabled is left unchanged. The unboxing
        /// cast requires the entry to hold a double.
        /// </summary>
        private void DataDictionary_Presetted(object sender, EventArgs e)
        {

            var preampMaxFreq = (double)this.m_platformDB["PreampMaxFreq"];
            var maxFreqIsNonZero = true;
            if (preampMaxFreq == 0.0)
            {
                // model isn't loaded yet
                maxFreqIsNonZero = false;
            }

            var internalPreampState = DataDictionary.SafeGet<IBooleanParameter>("Internal Preamp");
            var internalPreampBand = DataDictionary.SafeGet<IEnumParameter>("Internal Preamp Band");
            if (!maxFreqIsNonZero)
            {
                // not fully booted.  (construction-time args.  forcing un-necessary update.
                internalPreampState.Enabled = false;
                internalPreampBand.Enabled = false;
                // change the disabled error message while we're disabled
                internalPreampState.DisabledErrorMessage = ApplicationResourceHelper.GetEnglishMessage(
                    CommonResources.FalseMessage);
                internalPreampBand.DisabledErrorMessage = ApplicationResourceHelper.GetEnglishMessage(
                    CommonResources.FalseMessage);
            }
            else
            {
                internalPreampState.DisabledErrorMessage = ApplicationResourceHelper.GetMessage(
                    CommonResources.PreampNotEquippedNonSaApp);
                internalPreampBand.DisabledErrorMessage = ApplicationResourceHelper.GetMessage(
                  CommonResources.PreampNotEquippedNonSaApp);

            }
        }

        /// <summary>
        /// Signature matching DoPeriodicTrigOffsetReset: no arguments and no result.
        /// </summary>
        private delegate void PeriodicTimerTrigDelayResetImmDel();

        /// <summary>
        /// Folds the MUI offset into the saved total and zeroes it, so the offset is counted only
        /// once. For example, a saved 1 ms with a MUI 0.5 ms becomes a saved 1.5 ms and a MUI 0,
        /// and repeating the call adds nothing more.
        /// </summary>
        private void DoPeriodicTrigOffsetReset()
        {
            var preMUIOffset = DataDictionary.SafeGet<ITimeParameter>("Periodic Timer Offset MUI");

            // add preMUIOffset into m_periodicTimerOffsetMUISave (Two types of Timer setting MUI/SCPI)
            m_periodicTimerOffsetMUISave.Value += preMUIOffset.Value;

            // reset preMUIOffset
            preMUIOffset.Value = 0.0;
        }

        private void InitializeParameterSharing()
        {
            // Builds sharing from this application's sharing table and registers only the common
            // parameters.
            m_ParameterSharing = new ParameterSharing(this, this._sharingTable);
            m_ParameterSharing.AddCommonParams();
        }

        /// <summary>
        /// The external-gain and peak-to-mean infos list RadioDeviceDepInfo as their dependency,
        /// which ties them to the radio-device selection.
        /// </summary>
        private void AddDependencyInfos()
        {
            // others
            FixedCfStepHelper.ConfigDepInfo(this);

            DependencyResolver.Add(new RadioDeviceDepInfo(DataDictionary));

            DependencyResolver.Add(new ExtGainEnumDepInfo(DataDictionary, new Type[] { typeof(RadioDeviceDepInfo) }));
            DependencyResolver.Add(new Cdma1xevPeakToMeanRatioDepInfo(DataDictionary, new Type[] { typeof( RadioDeviceDepInfo )}));
        }

        /// <summary>
        /// AddScpi override
        /// </summary>
        /// <param name="theTree">theTree object</param>
        protected override void AddScpi(ScpiTree theTree)
        {
            // Internal to ASA, we have overridden GPSA's normal
            // registration of common SCPI commands with our
            // own frequency plan.
            // It's our current understanding that since we are still an 89600-based app
            // with setupModule and run-time trace scpi objects, we need to continue
            // adding these extra SCPI commands in ASA.  This should be revisited as we
            // move to a more modern scpi architecture.
            //
            // External users, however, don't get any extra scpi commands than other gpsa apps have.
            base.AddScpi(theTree);
            // Adds the initiate, pause and resume commands after the base command set.
            base.AddInitPauResCommands(theTree);

            #region "CDP control param"
            // A fresh CalcDataCompPeak replaces the one created in InitializeDataObjects before
            // its SCPI is registered on this tree.
            m_calcDataCompPeak = new CalcDataCompPeak(MAX_NUM_OF_TRACE_INDEX, true, this);
            m_calcDataCompPeak.AddScpi(theTree);
            #endregion

            #region "Measuremnt Status" of CLIMits object
            m_calcClimitsFail.AddScpi(theTree);
            #endregion

            // "[:SENSe][:STYPe] predefined interval and offset" parameter
            // These scpi scripts address measurment SCPI command for predefined interval and offset setting.
            // Changing predefined interval and offset will changes measurment settings (onoff, capture time and gate state).
            // These scpi paramters are added in order to quickly configure instruments with MUI operations by pressing only one button in Design Editor.
            var enumDataElement = new EnumDataElement(Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Off);
            // The same enumDataElement backs both the command parameter and the action's data
            // list. The parsed enum value therefore reaches PredefinedOICommand through it,
            // defaulting to Off.
            var commandUIAction =
                new CommandUIAction(
                    (predefinedOICommandDelegate) PredefinedOICommand,
                    (IScpiSetting)null,
                    new DataElement[] { enumDataElement }
                    );

            ScpiParameter[] PreDefinedOICommandParams =
            {
                 new EnumParameter(enumDataElement)
                {
                    IsOptional = false,
                }
            };

            // The query uses its own data element to carry the value returned by PredefinedOIQuery
            // back as the response parameter.
            var enumParameter = new EnumParameter(new EnumDataElement(Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Off));
            var queryUIAction =
                new QueryUIAction(
                    (predefinedOIQueryDelegate)PredefinedOIQuery,
                    enumParameter.DataElement,
                    new DataElement[0]
                    );

            var scpiCommand = new ScpiCommand(PreDefinedOICommandParams, commandUIAction);
            // The query takes no input parameters and returns the single enum value.
            var scpiQuery = new ScpiQuery(new ScpiParameter[] { }, queryUIAction, new ScpiParameter[] { enumParameter });
            // Finds or creates [:SENSe] and hangs STYPe under it, giving [:SENSe]:STYPe as both
            // command and query.
            var sense = FindOrCreateScpiNode(theTree.Root, "[:SENSe]");
            var scpiPreDefinedIO = new ScpiNode("STYPe", scpiCommand, scpiQuery);
            sense.AddChild(scpiPreDefinedIO);

            MmemCapturedScpiNode.AddScpiMmemCapturedNode(theTree);
        }

        #region ---for "predefined interval and offset" command control---
        /// <summary>
        /// The method groups are cast to these delegate types so they can be passed to the UI
        /// action constructors in AddScpi.
        /// </summary>
        private delegate void predefinedOICommandDelegate(Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset preOI);
        private delegate Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset predefinedOIQueryDelegate();

        /// <summary>
        /// Applies a predefined interval/offset only for a base station. In mobile-station mode the
        /// command is ignored, and the stored value stays as it was.
        /// </summary>
        private void PredefinedOICommand(Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset preOI)
        {

            var radioDevice = DataDictionary["Radio Device"] as IEnumParameter<RadioDevice>;
            if (radioDevice.Value == RadioDevice.MobileStation)
            {
                // do nothing in MS
                return;
            }

            // Change selected "Pre-Defined Interval or Offset" parameter
            var predefinedDataObj = this.DataDictionary["CDMA1XEVDO_Mode_Pre-Defined Interval/Offset"] as IEnumParameter;
            predefinedDataObj.Value = preOI;

            // Even if same value of property was set through the SCPI (:SENSe:STYPe), the GPSA host does not get any notification and does not change anything.
            // Thus "CDMA1XEVDO_Mode_Reset PreDefinedIO" property is toggled in order to get notification event (ValueChanged event).
            var predefinedResetDataObj = this.DataDictionary.SafeGet<IBooleanParameter>("CDMA1XEVDO_Mode_Reset PreDefinedIO");
            predefinedResetDataObj.Value = !predefinedResetDataObj.Value;// toggle the property => PDIdata.ValueChanged.
            
        }

        /// <summary>
        /// Reads the stored selection in either device mode, including values left over from base
        /// mode. It assumes the parameter exists and holds this enum type.
        /// </summary>
        private Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset PredefinedOIQuery()
        {
            var PDIdata = this.DataDictionary["CDMA1XEVDO_Mode_Pre-Defined Interval/Offset"] as IEnumParameter;
            return (Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset)PDIdata.Value;
        }
        #endregion

        /// <summary>
        /// Sets the enabled state of the external-gain amplitude parameters, aligns ExtGainEnum and
        /// m_extGainValueSelect with the radio device, and calls base.DoStart only after that. The
        /// preamp gain is disabled, while the MS/BTS gain and loss parameters are enabled whenever
        /// they exist.
        /// </summary>
        protected override void DoStart()
        {
            var extGainPreampDb = DataDictionary["ExtGainPreampDb"] as  IRelativeAmplitudeParameter;
            if (extGainPreampDb != null)
            {
                extGainPreampDb.Enabled = false; //Postamp only
            }

            var extGainMsDb = DataDictionary["ExtGainMsDb"] as  IRelativeAmplitudeParameter;
            if (extGainMsDb != null)
            {
                extGainMsDb.Enabled = true; // post amp only
            }

            var extGainBtsDb = DataDictionary["ExtGainBtsDb"] as  IRelativeAmplitudeParameter;
            if (extGainBtsDb != null)
            {
                extGainBtsDb.Enabled = true; // post amp only
            }

            var extGainMsDbLoss = DataDictionary["ExtGainMsLossDb"] as  IRelativeAmplitudeParameter;
            if (extGainMsDbLoss != null)
            {
                extGainMsDbLoss.Enabled = true; // post amp only
            }

            var extGainBtsDbLoss = DataDictionary["ExtGainBtsLossDb"] as  IRelativeAmplitudeParameter;
            if (extGainBtsDbLoss != null)
            {
                extGainBtsDbLoss.Enabled = true; // post amp only
            }

            // SafeGet is used here, unlike the optional amplitude parameters above, which are
            // skipped when absent.
            var extGainEnum = DataDictionary.SafeGet<IEnumParameter>("ExtGainEnum");

            if (IsBase())
            {
                // set both internal and ExtGainValueSelect ivar to Tx (this gets reset by preset)
                extGainEnum.Value = ExtGain.Tx;
                this.m_extGainValueSelect.Value = ExtGain.Tx;
            }            
            else
            {
                // set both internal and ExtGainValueSelect ivar to Rx (this gets reset by preset)                    
                extGainEnum.Value = ExtGain.Rx;
                m_extGainValueSelect.Value = ExtGain.Rx;
            }

            base.DoStart();
        }

        #region NFE delegates

        /// <summary>
        /// Public delegate type matching DoCurrentMeasToCaptureBuffer: no arguments and no result.
        /// </summary>
        public delegate void DoCurrentMeasToCaptureBufferDelegate();

        /// <summary>
        /// Copies the current measurement's raw data into the capture buffer only when that
        /// measurement supports IQ capture. Otherwise nothing happens, and the validity flag is
        /// left unchanged.
        /// </summary>
        public void DoCurrentMeasToCaptureBuffer()
        {
            var iqmeas = CurrentMeasurement as IIQCaptureMeasurement;
            if (iqmeas != null)
            {
                iqmeas.StoreRawdataToCaptureBuffer();
                UpdateStatusForCaptureBuffer();
            }
        }

        public void UpdateStatusForCaptureBuffer()
        {
            // False when the buffer is null or has zero length, and true otherwise.
            m_isCaptureBufferValid.Value = CaptureBuffer != null && CaptureBuffer.Length > 0;
        }

        #endregion
    }
}
