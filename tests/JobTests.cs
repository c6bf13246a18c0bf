/*
 * Each test starts its own host through TestHost, optionally naming the first current measurement,
 * and drives the mode as a user would. Type presses through menus, Scpi sends SCPI lines, Get
 * reads dictionary parameters and Run starts named actions. The tests then check the parameters,
 * menus, views and capture buffer that result. Type takes a path of steps, beginning either with a
 * named menu or from the menu the previous call left shown, and returns the menu shown after the
 * last step. Scpi gives null for a command that sends no reply, and the answer text for a query.
 */
using System.Collections;
using System.Linq;
using Agilent.SA.AppCommon.HistoryRestore;
using Agilent.SA.Application.ApplicationHelper;
using Agilent.SA.Application.CDMA1XEVDO;
using Agilent.SA.Application.ReconcileTypes;
using Agilent.SA.FrameworkCore;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Measurements;
using Agilent.SA.Measurements.Sem;
using Agilent.SA.Measurements.PvT1xev;
using Agilent.SA.Types;
using Keysight.Ccl.Api.UI.Scpi;
using Keysight.SA.Data;
using Xunit;

namespace Cdma1xevdoMode.Tests
{
    /// <summary>
    /// One test a job of the mode, started as the example host starts it.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Data dictionary key of the Pre-Defined Interval/Offset parameter, read by more than one
        /// test here.
        /// </summary>
        private const string PreDefinedIO = "CDMA1XEVDO_Mode_Pre-Defined Interval/Offset";

        /// <summary>
        /// Checks the state right after start: the 14 measurements, MON as the first current one
        /// and BTS as the radio device. It also checks the mode's own dictionary entries, the
        /// platform database center frequency, the gate defaults, and which gate sources and
        /// external gain fields are usable.
        /// </summary>
        [Fact]
        public void StartAddsTheMeasurementsAndTheModeParameters()
        {
            var host = TestHost.Start();

            // Both sides are sorted by name, so only the set of measurement names counts, not the
            // order they were added in.
            Assert.Equal("MON ACP PST SEM SPUR OBW CHP QPSKEVM WAV CDP RLCDP RHO TRHO PVT".Split(' ').OrderBy(n => n),
                host.Application.Measurements.Select(m => m.Name).OrderBy(n => n));
            Assert.Equal("MON", host.Application.CurrentMeasurement.Name);
            Assert.Equal(RadioDevice.BTS, host.Get<IEnumParameter<RadioDevice>>("Radio Device").Value);
            // Contains is checked rather than Get, so these entries only have to exist; their
            // values are left to the other tests.
            foreach (var key in new[] { PreDefinedIO, "CDMA1XEVDO_Mode_Physical Layer SubType", "CDMA1XEVDO_Mode_Reset PreDefinedIO",
                "DataSource", "IsCaptureBufferValid", "ExternalGainValueSelection" })
            {
                Assert.True(host.Application.DataDictionary.Contains(key), key);
            }
            // PlatformDatabase comes back as a Hashtable, and its CFDefault entry is expected to
            // be 1e9.
            Assert.Equal(1e9, host.Get<Hashtable>("PlatformDatabase")["CFDefault"]);
            Assert.Equal(0.00199219, host.Get<ITimeParameter>("GateDelay").Value);
            Assert.Equal(0.00018229, host.Get<ITimeParameter>("GateLength").Value);
            Assert.Equal(1.9e-3, host.Get<ITimeParameter>("GateViewSweepTime").Value);
            // Gate state and gate view must both start off; the test fails if either one is true.
            Assert.False(host.Get<IBooleanParameter>("GateState").Value || host.Get<IBooleanParameter>("GateView").Value);
            // Availability is read per enum member through GetEnumMemberInfo; RF Burst and Line
            // must both be unavailable as gate sources.
            Assert.False(host.Get<IEnumParameter>("GateSource").GetEnumMemberInfo(TriggerSource.RFBurst).Enabled);
            Assert.False(host.Get<IEnumParameter>("GateSource").GetEnumMemberInfo(TriggerSource.Line).Enabled);
            Assert.Equal(GateDelayCompensation.SA, host.Get<IEnumParameter>("GateDelayCompensation").Value);
            // With BTS as the device, both ExtGainEnum and ExternalGainValueSelection start at Tx;
            // the radio device test below shows MS moving the latter to Rx.
            Assert.Equal(ExtGain.Tx, host.Get<IEnumParameter>("ExtGainEnum").Value);
            Assert.Equal(ExtGain.Tx, host.Get<IEnumParameter>("ExternalGainValueSelection").Value);
            // Of the external gain fields only the preamp one starts disabled; the four MS and BTS
            // gain and loss fields must all be enabled.
            Assert.False(host.Get<IParameter>("ExtGainPreampDb").Enabled);
            Assert.True(new[] { "ExtGainMsDb", "ExtGainBtsDb", "ExtGainMsLossDb", "ExtGainBtsLossDb" }.All(k => host.Get<IParameter>(k).Enabled));
        }

        /// <summary>
        /// Starts with SEM current and checks three things. The display must hold one view per
        /// measurement, with SEM and PvT getting their own view container types. The mode must
        /// register save/recall panels and a Data Source menu with the expected help contexts.
        /// </summary>
        [Fact]
        public void DisplayHasAViewPerMeasurementAndRegistersItsPanels()
        {
            var host = TestHost.Start("SEM");
            var display = host.Display;

            Assert.Equal(host.Application.Measurements.Select(m => m.Name).OrderBy(n => n),
                display.MeasurementViews.Select(v => v.Measurement.Name).OrderBy(n => n));
            // Assert.Single fails on zero or on two or more, so each of these container types must
            // appear exactly once among the views.
            Assert.Single(display.MeasurementViews.OfType<SemMeasurementViewContainer>());
            Assert.Single(display.MeasurementViews.OfType<PvTViewContainer>());
            Assert.Equal("SEM", display.ActiveMeasurementView.Measurement.Name);
            // The save/recall service is fetched from the instrument service provider and cast to
            // ISaveRecallUI to reach the export and import panels registered under the name
            // Cdma1xev.
            var saveRecall = (ISaveRecallUI)InstrumentServiceProvider.GetService<Agilent.SA.AppCommon.DataAccess.ISaveRecallService>();
            var export = (SoappExportPanel)saveRecall.GetRegisteredPanel(SaveRecallPanelType.Export, "Cdma1xev");
            var import = (SoappImportPanel)saveRecall.GetRegisteredPanel(SaveRecallPanelType.Import, "Cdma1xev");
            // Expected help contexts in this order: export capture buffer button, export result
            // button, import capture buffer button.
            Assert.Equal(new[] { 28127, 28126, 28125 },
                new[] { export.CaptureBufferBtn.HelpContext, export.MeasResultBtn.HelpContext, import.CaptureBufferBtn.HelpContext });
            // Opens the Input/Output menu and presses its Data Source key. The Data Source menu
            // that results must have a single page of three keys whose help contexts follow in
            // position order.
            var dataSourcePanel = host.Type("io", "key Data Source");
            Assert.Equal(3095, dataSourcePanel.HelpContext);
            Assert.Equal(new[] { 3096, 3097, 3099 }, dataSourcePanel.Pages.Single().Select(k => k.HelpContext));
        }

        /// <summary>
        /// The Mode Setup menu must have one page holding Radio, Demod and Restore Mode Defaults,
        /// at positions 0, 3 and 6 in that order.
        /// </summary>
        [Fact]
        public void ModeSetupShowsRadioDemodAndRestoreModeDefaults()
        {
            var menu = TestHost.Start().Type("modesetup");

            Assert.Equal("Mode Setup", menu.Title);
            Assert.Equal(new[] { "Radio", "Demod", "Restore Mode Defaults" }, menu.Pages.Single().Select(k => k.LabelText1));
            Assert.Equal(new[] { 0, 3, 6 }, menu.Pages.Single().Select(k => k.Position));
        }

        /// <summary>
        /// Goes through Mode Setup, Radio, Device and MS Reverse. After the choice the menu shown
        /// is Radio again, and its Device key reads the choice back. The test then switches back to
        /// BTS by SCPI and checks the same menu again.
        /// </summary>
        [Fact]
        public void ChoosingTheRadioDeviceSetsItAndTheExternalGainSelection()
        {
            var host = TestHost.Start();

            var menu = host.Type("modesetup", "key Radio", "key Device", "key MS Reverse");

            Assert.Equal(RadioDevice.MS, host.Get<IEnumParameter<RadioDevice>>("Radio Device").Value);
            Assert.Equal("Radio", menu.Title);
            Assert.Equal("MS Reverse", menu.Key("Device").Readback1);
            // The Pre-Defined key is hidden while the device is MS and shown again once it is BTS.
            Assert.False(menu.Key("Pre-Defined").Visible);
            // Choosing MS moves the external gain selection from Tx to Rx, and the SCPI change
            // back to BTS restores Tx.
            Assert.Equal(ExtGain.Rx, host.Get<IEnumParameter>("ExternalGainValueSelection").Value);

            // The command gives no reply. The menu object fetched before, read again without
            // another Type, now shows BTS Forward, so its readback and key visibility follow the
            // parameter.
            Assert.Null(host.Scpi(":RADio:DEVice BTS"));
            Assert.Equal("BTS Forward", menu.Key("Device").Readback1);
            Assert.True(menu.Key("Pre-Defined").Visible);
            Assert.Equal(ExtGain.Tx, host.Get<IEnumParameter>("ExternalGainValueSelection").Value);
        }

        [Fact]
        public void ChoosingAPreDefinedIntervalSetsItAndChecksItsKey()
        {
            var host = TestHost.Start();

            var menu = host.Type("modesetup", "key Radio", "key Pre-Defined", "key MAC 2");

            // The MAC 2 key selects MAC_plus_Offset1; the label runs one higher than the offset in
            // the member name, as the readback table in RuleTests also shows.
            Assert.Equal(Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.MAC_plus_Offset1, host.Get<IEnumParameter>(PreDefinedIO).Value);
            Assert.Equal("Radio", menu.Title);
            Assert.Equal("MAC 2", menu.Key("Pre-Defined").Readback1);
            // With no menu name, Type continues from the Radio menu left by the previous call and
            // reopens the Pre-Defined submenu; exactly one key, MAC 2, must be checked there.
            var reopened = host.Type("key Pre-Defined");
            Assert.Equal(new[] { "MAC 2" },
                reopened.Pages.SelectMany(p => p).Where(k => k.KeyState == SoftKeyStates.Checked).Select(k => k.LabelText1));
        }

        /// <summary>
        /// The long form :SENSe:STYPe sets the interval to Pilot and raises the reset flag. The
        /// short query :STYP? reads Pilot back, so both header forms reach the same parameter.
        /// </summary>
        [Fact]
        public void StypeCommandSetsTheIntervalAndFlipsTheResetFlag()
        {
            var host = TestHost.Start();

            Assert.Null(host.Scpi(":SENSe:STYPe Pilot"));

            Assert.Equal(Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Pilot, host.Get<IEnumParameter>(PreDefinedIO).Value);
            Assert.True(host.Get<IBooleanParameter>("CDMA1XEVDO_Mode_Reset PreDefinedIO").Value);
            Assert.Equal("Pilot", host.Scpi(":STYP?"));
        }

        /// <summary>
        /// The SubType 2 key selects the SubType2 member. The menu then returns to Demod, with the
        /// Physical Layer key reading back the chosen label.
        /// </summary>
        [Fact]
        public void ChoosingThePhysicalLayerSubTypeSetsItAndItsReadback()
        {
            var host = TestHost.Start();

            var menu = host.Type("modesetup", "key Demod", "key Physical Layer", "key SubType 2");

            Assert.Equal(Enum_CDMA1XEVDO_Mode_PhysicalLayerSubType.SubType2,
                host.Get<IEnumParameter>("CDMA1XEVDO_Mode_Physical Layer SubType").Value);
            Assert.Equal("Demod", menu.Title);
            Assert.Equal("SubType 2", menu.Key("Physical Layer").Readback1);
        }

        /// <summary>
        /// Setting the source by SCPI to Inputs_IQ_Int16 and querying :FEED:DATA? gives the same
        /// name back. The Data Source key in the Input/Output menu must then be visible and show
        /// Inputs as its supplemental text.
        /// </summary>
        [Fact]
        public void DataSourceIsSetByScpiAndShownInTheInputOutputMenu()
        {
            var host = TestHost.Start();

            Assert.Null(host.Scpi(":FEED:SOURce Inputs_IQ_Int16"));
            Assert.Equal("Inputs_IQ_Int16", host.Scpi(":FEED:DATA?"));
            var key = host.Type("io").Key("Data Source");
            Assert.True(key.Visible);
            Assert.Equal("Inputs", key.SupplementalText);
            // Pressing the key from the Input/Output menu left by the previous call opens a menu
            // titled Data Source.
            Assert.Equal("Data Source", host.Type("key Data Source").Title);
        }

        /// <summary>
        /// With WAV current, :FEED:DATA:STORe gives no reply but fills a non-empty capture buffer
        /// and marks it valid. RuleTests checks the MON case, where nothing is stored.
        /// </summary>
        [Fact]
        public void StoreFillsTheCaptureBufferFromTheWaveformMeasurement()
        {
            var host = TestHost.Start("WAV");

            Assert.Null(host.Scpi(":FEED:DATA:STORe"));

            Assert.True(host.Application.CaptureBuffer.Length > 0);
            Assert.True(host.Get<IBooleanParameter>("IsCaptureBufferValid").Value);
        }

        /// <summary>
        /// The attenuator state is disabled by hand first so that the test can see Restore Mode
        /// Defaults enable it again. The preamp parameters must carry the not-equipped message
        /// afterwards.
        /// </summary>
        [Fact]
        public void PresetEnablesTheAttenuatorAndMarksThePreampNotEquipped()
        {
            var host = TestHost.Start();
            host.Get<IBooleanParameter>("Electrical Atten State").Enabled = false;

            host.Type("modesetup", "key Restore Mode Defaults");

            Assert.True(host.Get<IBooleanParameter>("Electrical Atten State").Enabled);
            Assert.Equal("preamp not equipped", host.Get<IBooleanParameter>("Internal Preamp").DisabledErrorMessage);
            Assert.Equal("preamp not equipped", host.Get<IEnumParameter>("Internal Preamp Band").DisabledErrorMessage);
        }

        [Fact]
        public void PeriodicTimerOffsetResetAddsTheMenuOffsetIn()
        {
            var host = TestHost.Start();
            host.Type("set Periodic Timer Offset 0.25", "set Periodic Timer Offset MUI 0.5");

            // Offset 0.25 plus menu offset 0.5 gives 0.75 after the reset action, which also
            // clears the menu offset to 0.
            host.Run("run Periodic Timer Trigger Offset Reset");

            Assert.Equal(0.75, host.Get<ITimeParameter>("Periodic Timer Offset").Value);
            Assert.Equal(0.0, host.Get<ITimeParameter>("Periodic Timer Offset MUI").Value);
        }

        /// <summary>
        /// CenterCount is static, so the test reads it before acting and expects exactly two more:
        /// one from the SCPI command and one from the named action.
        /// </summary>
        [Fact]
        public void PreselectorCenterRunsByScpiAndByAction()
        {
            var host = TestHost.Start();
            var before = CommonPreselectorCenter.CenterCount;

            // The command text comes from ScpiStrings with its square brackets removed, so the
            // bracketed parts of the header are sent in full.
            Assert.Null(host.Scpi(ScpiStrings.SensPowRfPcen.Replace("[", string.Empty).Replace("]", string.Empty)));
            host.Run("run Preselector Center");

            Assert.Equal(before + 2, CommonPreselectorCenter.CenterCount);
        }

        /// <summary>
        /// Starts a second host before the one that leaves. The leaving host stores a buffer and
        /// sets the source to Inputs, then quits.
        /// </summary>
        [Fact]
        public void LeavingTheModeReleasesTheBufferAndUnhooksItsHandlers()
        {
            var other = TestHost.Start();
            var host = TestHost.Start("WAV");
            host.Scpi(":FEED:DATA:STORe");
            host.Scpi(":FEED:SOURce Inputs_IQ_Int16");

            host.Run("quit");

            // The earlier host's Data Source key still reads Capture Buffer, so the source set on
            // the quitting host does not show there.
            Assert.Equal("Capture Buffer", other.Type("io").Key("Data Source").SupplementalText);

            // After quit the buffer is gone. A device change to MS no longer moves the external
            // gain selection to Rx, and a dictionary preset no longer re-enables the attenuator,
            // unlike while the mode was active.
            Assert.Null(host.Application.CaptureBuffer);
            host.Get<IEnumParameter<RadioDevice>>("Radio Device").Value = RadioDevice.MS;
            Assert.Equal(ExtGain.Tx, host.Get<IEnumParameter>("ExternalGainValueSelection").Value);
            host.Get<IBooleanParameter>("Electrical Atten State").Enabled = false;
            host.Application.DataDictionary.Preset();
            Assert.False(host.Get<IBooleanParameter>("Electrical Atten State").Enabled);
        }
    }
}
