/*
 * Checks, one branch at a time, the rules behind the jobs. These cover which measurements each
 * product family gets, and when a Pre-Defined Interval/Offset choice is refused, ignored or
 * toggles the reset flag. They also cover how enum values read back as key labels, when storing to
 * the capture buffer does nothing, what a preset does to the preamp, and how SCPI lines are
 * matched or refused. Each test starts its own host through TestHost and works it with Type, Scpi,
 * Run and Get, as the job tests do.
 */
using System.Collections;
using System.Linq;
using Agilent.SA.Application.CDMA1XEVDO;
using Agilent.SA.Instrument.Shared;
using Agilent.SA.Types;
using Keysight.SA.Data;
using Xunit;

namespace Cdma1xevdoMode.Tests
{
    /// <summary>
    /// The rules and branches that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Dictionary keys of the interval parameter and of the flag that a press or an STYPe
        /// command raises.
        /// </summary>
        private const string PreDefinedIO = "CDMA1XEVDO_Mode_Pre-Defined Interval/Offset";
        private const string ResetPreDefinedIO = "CDMA1XEVDO_Mode_Reset PreDefinedIO";

        /// <summary>
        /// Each row gives a product family, the measurement to start in (null for none), the
        /// expected measurement names and the expected current one. In the null rows the current
        /// one is the first name listed: MON for N7624A, whose list lacks SPUR, and CHP for N8973A,
        /// which shares its six names with P897XA.
        /// </summary>
        [Theory]
        [InlineData(ProductFamilyEnum.Unspecified, "SEM", "MON ACP PST SEM SPUR OBW CHP QPSKEVM WAV CDP RLCDP RHO TRHO PVT", "SEM")]
        [InlineData(ProductFamilyEnum.N7624A, null, "MON ACP PST SEM OBW CHP QPSKEVM WAV CDP RLCDP RHO TRHO PVT", "MON")]
        [InlineData(ProductFamilyEnum.N8973A, null, "CHP ACP OBW SEM RLCDP TRHO", "CHP")]
        [InlineData(ProductFamilyEnum.P897XA, "TRHO", "CHP ACP OBW SEM RLCDP TRHO", "TRHO")]
        public void ProductFamilyChoosesTheMeasurementsAndTheNameTheCurrentOne(ProductFamilyEnum family, string measName,
            string measurements, string current)
        {
            var host = TestHost.Start(measName, family);

            Assert.Equal(measurements.Split(' ').OrderBy(n => n), host.Application.Measurements.Select(m => m.Name).OrderBy(n => n));
            Assert.Equal(current, host.Application.CurrentMeasurement.Name);
        }

        /// <summary>
        /// With Radio Device set to Ext_App_Ref, pressing Pilot 1 leaves the Pre-Defined
        /// Interval/Offset submenu shown instead of returning to Radio, and the interval stays Off.
        /// </summary>
        [Fact]
        public void PreDefinedIntervalPressIsRefusedForAnExternalRadioDevice()
        {
            var host = TestHost.Start();
            host.Run("set Radio Device Ext_App_Ref");

            var menu = host.Type("modesetup", "key Radio", "key Pre-Defined", "key Pilot 1");

            Assert.Equal("Pre-Defined Interval/Offset", menu.Title);
            Assert.Equal(Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Off, host.Get<IEnumParameter>(PreDefinedIO).Value);
        }

        /// <summary>
        /// With SEM current, the first Pilot 1 press raises the reset flag and a second press of
        /// the same key lowers it again. With MON current the flag stays false both times.
        /// </summary>
        [Theory]
        [InlineData("SEM", true)]
        [InlineData("MON", false)]
        public void PreDefinedIntervalPressFlipsTheResetFlagOnlyForSem(string measName, bool flipped)
        {
            var host = TestHost.Start(measName);

            host.Type("modesetup", "key Radio", "key Pre-Defined", "key Pilot 1");
            Assert.Equal(flipped, host.Get<IBooleanParameter>(ResetPreDefinedIO).Value);
            // The host is back on the Radio menu, so this reopens the submenu and presses Pilot 1
            // a second time.
            host.Type("key Pre-Defined", "key Pilot 1");
            Assert.False(host.Get<IBooleanParameter>(ResetPreDefinedIO).Value);
        }

        /// <summary>
        /// After :RADio:DEVice MS, the short :STYPe command still gives no error reply but changes
        /// neither the interval nor the reset flag.
        /// </summary>
        [Fact]
        public void StypeCommandIsIgnoredForAMobileStation()
        {
            var host = TestHost.Start();
            host.Scpi(":RADio:DEVice MS");

            Assert.Null(host.Scpi(":STYPe Pilot"));

            Assert.Equal(Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Off, host.Get<IEnumParameter>(PreDefinedIO).Value);
            Assert.False(host.Get<IBooleanParameter>(ResetPreDefinedIO).Value);
        }

        /// <summary>
        /// Each row pairs an enum member set by SCPI with the label the Pre-Defined key shows. Off
        /// reads Full, a plain member reads 1, and each _plus_OffsetN adds N, so MAC_plus_Offset3
        /// reads MAC 4.
        /// </summary>
        [Theory]
        [InlineData("Off", "Full")]
        [InlineData("Idle_Slot", "Idle Slot 1")]
        [InlineData("Idle_Slot_plus_Offset1", "Idle Slot 2")]
        [InlineData("Half_Slot", "Half Slot 1")]
        [InlineData("Half_Slot_plus_Offset1", "Half Slot 2")]
        [InlineData("Pilot", "Pilot 1")]
        [InlineData("Pilot_plus_Offset1", "Pilot 2")]
        [InlineData("MAC", "MAC 1")]
        [InlineData("MAC_plus_Offset1", "MAC 2")]
        [InlineData("MAC_plus_Offset2", "MAC 3")]
        [InlineData("MAC_plus_Offset3", "MAC 4")]
        public void RadioMenuReadsBackThePreDefinedInterval(string interval, string readback)
        {
            var host = TestHost.Start();
            host.Scpi(":STYPe " + interval);

            Assert.Equal(readback, host.Type("modesetup", "key Radio").Key("Pre-Defined").Readback1);
        }

        /// <summary>
        /// SubType01 reads back as SubType 0/1; the other two rows only gain a space.
        /// </summary>
        [Theory]
        [InlineData("SubType01", "SubType 0/1")]
        [InlineData("SubType2", "SubType 2")]
        [InlineData("SubType3", "SubType 3")]
        public void DemodMenuReadsBackThePhysicalLayerSubType(string subType, string readback)
        {
            var host = TestHost.Start();
            // The subtype is set through Run with the dictionary key and the member name, not
            // through the menu.
            host.Run("set CDMA1XEVDO_Mode_Physical Layer SubType " + subType);

            Assert.Equal(readback, host.Type("modesetup", "key Demod").Key("Physical Layer").Readback1);
        }

        /// <summary>
        /// At start the key reads Capture Buffer, the text shown for any source other than Inputs.
        /// </summary>
        [Fact]
        public void DataSourceKeyShowsCaptureBufferForAnyOtherSourceThanInputs()
        {
            var host = TestHost.Start();

            Assert.Equal("Capture Buffer", host.Type("io").Key("Data Source").SupplementalText);
        }

        /// <summary>
        /// With MON current, the store action leaves the buffer null and the valid flag false; with
        /// WAV current the job tests see it filled.
        /// </summary>
        [Fact]
        public void StoreStoresNothingWhenTheCurrentMeasurementIsNotAnIQOne()
        {
            var host = TestHost.Start();

            host.Run("run Current Meas To Capture Buffer");

            Assert.Null(host.Application.CaptureBuffer);
            Assert.False(host.Get<IBooleanParameter>("IsCaptureBufferValid").Value);
        }

        /// <summary>
        /// PreampMaxFreq is set to 0.0 in the platform database before the preset runs. The preset
        /// must then disable both preamp parameters with the text false as their disabled message,
        /// not the not-equipped message seen after Restore Mode Defaults.
        /// </summary>
        [Fact]
        public void PresetBeforeTheModelIsLoadedDisablesThePreamp()
        {
            var host = TestHost.Start();
            host.Get<Hashtable>("PlatformDatabase")["PreampMaxFreq"] = 0.0;

            host.Run("preset");

            foreach (var key in new[] { "Internal Preamp", "Internal Preamp Band" })
            {
                Assert.False(host.Get<Agilent.SA.InstInterfaces.IParameter>(key).Enabled);
                Assert.Equal("false", host.Get<Agilent.SA.InstInterfaces.IParameter>(key).DisabledErrorMessage);
            }
        }

        /// <summary>
        /// Short lower-case headers and long upper-case ones are both accepted, and the value mac
        /// is stored and read back as MAC. A bad enum value gives -224, the SCPI error number for
        /// an illegal parameter value, and an unknown header gives -113, undefined header. Neither
        /// error changes the stored MAC.
        /// </summary>
        [Fact]
        public void ScpiMatchesEitherFormInAnyCaseAndAnswersBadLinesWithAnError()
        {
            var host = TestHost.Start();

            Assert.Null(host.Scpi("sens:styp mac"));
            Assert.Equal("MAC", host.Scpi(":SENSE:STYPE?"));
            Assert.StartsWith("-224,", host.Scpi(":STYPe Bogus"));
            Assert.StartsWith("-224,", host.Scpi(":FEED:DATA Bogus"));
            Assert.StartsWith("-113,", host.Scpi(":SENSe:BOGus"));
            Assert.Equal("MAC", host.Scpi(":STYPe?"));
        }
    }
}
