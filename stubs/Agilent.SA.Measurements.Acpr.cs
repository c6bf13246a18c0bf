// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using Agilent.SA.Application;
using Agilent.SA.Application.Measurement;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Types;
using Xsa.Measurement.Core;

namespace Agilent.SA.Measurements.Acpr
{
    public class AcprMeasurement : MeasurementBase
    {
        public AcprMeasurement(ApplicationBase application, MeasConfig config, MeasMode mode, int count) : base("ACP", application)
        {
        }
    }

    public class AcprViewContainer : MeasurementViewContainer
    {
        public AcprViewContainer(IMeasurement measurement) : base(measurement)
        {
        }
    }
}
