// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using Agilent.SA.Application.SwitchMeasurementBar;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Application.Measurement
{
    public class MeasurementViewContainer : IMeasurementViewContainer
    {
        public MeasurementViewContainer(IMeasurement measurement)
        {
            Measurement = measurement;
        }

        public IMeasurement Measurement { get; private set; }
    }
}
