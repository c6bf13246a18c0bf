// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Application.SwitchMeasurementBar
{
    public interface IMeasurementViewContainer
    {
        IMeasurement Measurement { get; }
    }
}
