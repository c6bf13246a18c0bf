// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using Agilent.SA.Application;
using Agilent.SA.Application.Measurement;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Types;
using Xsa.Measurement.Core;

namespace Agilent.SA.Measurements.ChannelPower
{
    public class ChpMeasurement : MeasurementBase
    {
        public ChpMeasurement(ApplicationBase application, MeasConfig config, MeasMode mode) : base("CHP", application)
        {
        }
    }

    public class Cdma1xevChpViewContainer : MeasurementViewContainer
    {
        public Cdma1xevChpViewContainer(IMeasurement measurement) : base(measurement)
        {
        }
    }
}
