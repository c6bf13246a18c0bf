// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using Agilent.SA.Application;
using Agilent.SA.Application.Measurement;
using Agilent.SA.InstInterfaces;
using Xsa.Measurement.Core;

namespace Agilent.SA.Measurements.RLRhoCdma1xev
{
    public class RLRhoCdma1xevMeasurement : MeasurementBase
    {
        public RLRhoCdma1xevMeasurement(string name, ApplicationBase application, MeasConfig config) : base(name, application)
        {
        }
    }

    public class RLRhoCdma1xevViewContainer : MeasurementViewContainer
    {
        public RLRhoCdma1xevViewContainer(IMeasurement measurement) : base(measurement)
        {
        }
    }
}
