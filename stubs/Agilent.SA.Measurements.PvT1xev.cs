// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using Agilent.SA.Application;
using Agilent.SA.Application.Measurement;
using Agilent.SA.InstInterfaces;
using Xsa.Measurement.Core;

namespace Agilent.SA.Measurements.PvT1xev
{
    public class PvTMeasurement : MeasurementBase
    {
        public PvTMeasurement(ApplicationBase application, MeasConfig config) : base("PVT", application)
        {
        }
    }

    public class PvTViewContainer : MeasurementViewContainer
    {
        public PvTViewContainer(IMeasurement measurement, ApplicationView view) : base(measurement)
        {
        }
    }
}
