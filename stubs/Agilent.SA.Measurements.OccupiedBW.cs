// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using Agilent.SA.Application;
using Agilent.SA.Application.Measurement;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Types;
using Xsa.Measurement.Core;

namespace Agilent.SA.Measurements.OccupiedBW
{
    public class ObwMeasurement : MeasurementBase
    {
        public ObwMeasurement(ApplicationBase application, MeasConfig config, MeasMode mode) : base("OBW", application)
        {
        }
    }

    public class ObwViewContainer : MeasurementViewContainer
    {
        public ObwViewContainer(IMeasurement measurement) : base(measurement)
        {
        }
    }
}
