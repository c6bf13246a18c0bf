// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using Agilent.SA.Application;
using Agilent.SA.Application.Measurement;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Types;
using Xsa.Measurement.Core;

namespace Agilent.SA.Measurements.Ccdf
{
    public class CcdfMeasurement : MeasurementBase
    {
        public CcdfMeasurement(ApplicationBase application, MeasConfig config, MeasMode mode) : base("PST", application)
        {
        }
    }

    public class CcdfViewContainer : MeasurementViewContainer
    {
        public CcdfViewContainer(IMeasurement measurement) : base(measurement)
        {
        }
    }
}
