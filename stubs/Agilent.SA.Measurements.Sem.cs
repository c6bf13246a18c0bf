// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using Agilent.SA.Application;
using Agilent.SA.Application.Measurement;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Types;
using Xsa.Measurement.Core;

namespace Agilent.SA.Measurements.Sem
{
    public class SemMeasurement : MeasurementBase
    {
        public SemMeasurement(ApplicationBase application, MeasConfig config, MeasMode mode, int count) : base("SEM", application)
        {
        }
    }

    public class SemMeasurementViewContainer : MeasurementViewContainer
    {
        public SemMeasurementViewContainer(IMeasurement measurement, ApplicationView view, MeasMode mode) : base(measurement)
        {
        }
    }
}
