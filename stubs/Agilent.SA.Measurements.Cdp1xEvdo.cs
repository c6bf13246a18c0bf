// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using Agilent.SA.Application;
using Agilent.SA.Application.Measurement;
using Agilent.SA.InstInterfaces;
using Xsa.Measurement.Core;

namespace Agilent.SA.Measurements.Cdp1xEvdo
{
    public class Cdp1xEvdoMeasurement : MeasurementBase
    {
        public Cdp1xEvdoMeasurement(string name, ApplicationBase application, MeasConfig config) : base(name, application)
        {
        }
    }

    public class CdpRL1xEvdoMeasurement : MeasurementBase
    {
        public CdpRL1xEvdoMeasurement(string name, ApplicationBase application, MeasConfig config) : base(name, application)
        {
        }
    }

    public class Cdp1xEvdoViewContainer : MeasurementViewContainer
    {
        public Cdp1xEvdoViewContainer(IMeasurement measurement) : base(measurement)
        {
        }
    }

    public class CdpRL1xEvdoViewContainer : MeasurementViewContainer
    {
        public CdpRL1xEvdoViewContainer(IMeasurement measurement) : base(measurement)
        {
        }
    }
}
