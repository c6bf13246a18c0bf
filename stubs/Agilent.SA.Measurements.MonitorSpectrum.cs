// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using Agilent.SA.Application;
using Agilent.SA.Application.Measurement;
using Agilent.SA.InstInterfaces;
using Xsa.Measurement.Core;

namespace Agilent.SA.Measurements.MonitorSpectrum
{
    public class Cdma1xevMonitorSpectrum : MeasurementBase
    {
        public Cdma1xevMonitorSpectrum(ApplicationBase application, MeasConfig config) : base("MON", application)
        {
        }
    }

    public class Cdma1xevMonitorSpecViewContainer : MeasurementViewContainer
    {
        public Cdma1xevMonitorSpecViewContainer(IMeasurement measurement) : base(measurement)
        {
        }
    }
}
