// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using Agilent.SA.Application;
using Agilent.SA.Application.Measurement;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Types;
using Xsa.Measurement.Core;

namespace Agilent.SA.Measurements.SpuriousEmission
{
    public class SpuriousEmissionMeasurement : MeasurementBase
    {
        public SpuriousEmissionMeasurement(ApplicationBase application, MeasConfig config, MeasMode mode) : base("SPUR", application)
        {
        }
    }

    public class SpuriousEmissionViewContainer : MeasurementViewContainer
    {
        public SpuriousEmissionViewContainer(IMeasurement measurement) : base(measurement)
        {
        }
    }
}
