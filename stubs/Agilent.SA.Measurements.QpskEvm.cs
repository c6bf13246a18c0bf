// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using Agilent.SA.Application;
using Agilent.SA.Application.Measurement;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Types;
using Xsa.Measurement.Core;

namespace Agilent.SA.Measurements.QpskEvm
{
    public class QpskEvmMeasurement : MeasurementBase
    {
        public QpskEvmMeasurement(string name, ApplicationBase application, MeasConfig config, MeasMode mode) : base(name, application)
        {
        }
    }

    public class QpskEvmViewContainer : MeasurementViewContainer
    {
        public QpskEvmViewContainer(IMeasurement measurement) : base(measurement)
        {
        }
    }
}
