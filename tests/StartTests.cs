using System.Collections;
using System.Linq;
using Agilent.SA.Application.CDMA1XEVDO;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Instrument.Shared;
using Agilent.SA.Types;
using Keysight.SA.Data;
using Xunit;

namespace Cdma1xevdoMode.Tests
{
    public class StartTests
    {
        [Fact]
        public void J1_StartAddsTheMeasurementsAndTheModeParameters()
        {
            LicenseUtil.InstrumentProductFamily = ProductFamilyEnum.Unspecified;
            var app = new Cdma1xevApplication();
            app.Initialize(null, null);
            app.Start();
            var data = app.DataDictionary;

            Assert.Equal("MON ACP PST SEM SPUR OBW CHP QPSKEVM WAV CDP RLCDP RHO TRHO PVT".Split(' ').OrderBy(n => n),
                app.Measurements.Select(m => m.Name).OrderBy(n => n));
            Assert.Equal("MON", app.CurrentMeasurement.Name);
            Assert.Equal(RadioDevice.BTS, data.SafeGet<IEnumParameter<RadioDevice>>("Radio Device").Value);
            foreach (var key in new[] { "CDMA1XEVDO_Mode_Pre-Defined Interval/Offset", "CDMA1XEVDO_Mode_Physical Layer SubType",
                "CDMA1XEVDO_Mode_Reset PreDefinedIO", "DataSource", "IsCaptureBufferValid", "ExternalGainValueSelection" })
            {
                Assert.True(data.Contains(key), key);
            }
            Assert.Equal(1e9, data.SafeGet<Hashtable>("PlatformDatabase")["CFDefault"]);
            Assert.Equal(0.00199219, data.SafeGet<ITimeParameter>("GateDelay").Value);
            Assert.Equal(0.00018229, data.SafeGet<ITimeParameter>("GateLength").Value);
            Assert.Equal(1.9e-3, data.SafeGet<ITimeParameter>("GateViewSweepTime").Value);
            Assert.False(data.SafeGet<IEnumParameter>("GateSource").GetEnumMemberInfo(TriggerSource.RFBurst).Enabled);
            Assert.False(data.SafeGet<IEnumParameter>("GateSource").GetEnumMemberInfo(TriggerSource.Line).Enabled);
            Assert.Equal(GateDelayCompensation.SA, data.SafeGet<IEnumParameter>("GateDelayCompensation").Value);
            Assert.Equal(ExtGain.Tx, data.SafeGet<IEnumParameter>("ExtGainEnum").Value);
            Assert.Equal(ExtGain.Tx, data.SafeGet<IEnumParameter>("ExternalGainValueSelection").Value);
            Assert.False(data.SafeGet<IParameter>("ExtGainPreampDb").Enabled);
            Assert.True(data.SafeGet<IParameter>("ExtGainBtsLossDb").Enabled);
        }
    }
}
