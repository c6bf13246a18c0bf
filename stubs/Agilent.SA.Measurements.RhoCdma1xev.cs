// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using Agilent.SA.Application;
using Agilent.SA.Application.Measurement;
using Agilent.SA.InstInterfaces;
using Xsa.Measurement.Core;

namespace Agilent.SA.Measurements.RhoCdma1xev
{
    public class RhoCdma1xevMeasurement : MeasurementBase
    {
        public RhoCdma1xevMeasurement(string name, ApplicationBase application, MeasConfig config) : base(name, application)
        {
        }
    }

    public class RhoCdma1xevViewContainer : MeasurementViewContainer
    {
        public RhoCdma1xevViewContainer(IMeasurement measurement) : base(measurement)
        {
        }
    }
}
