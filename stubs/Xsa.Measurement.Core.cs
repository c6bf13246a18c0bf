// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using Agilent.SA.Application;
using Agilent.SA.Data.DataAccess;
using Agilent.SA.DataParameters;
using Keysight.Ccl.Api.UI.Scpi;
using Keysight.SA.Data;

namespace Xsa.Measurement.Core
{
    public class MeasConfig
    {
        public bool SupportBBIQ { get; set; }
        public bool SupportAuxWB { get; set; }
    }

    public static class DataCollector
    {
        public static void Collect(object source, ApplicationBase application, bool option, ScpiExtender scpiExtender)
        {
        }
    }

    public static class AttenParamFactory
    {
        public static IRelativeAmplitudeParameter CreatePeakToAverageRatio(ScpiExtender scpiExtender, double value, bool option)
        {
            return new RelativeAmplitudeParameter { Value = value, DefaultValue = value };
        }
    }

    public static class NoiseReducStateFactory
    {
        public static IOnOffParameter CreateNfeState(bool value)
        {
            return new OnOffParameter { Value = value, DefaultValue = value };
        }

        public static void AddNfeScpi(ScpiExtender scpiExtender, IOnOffParameter state)
        {
        }
    }

    public class NoiseReducParamEvents
    {
        public NoiseReducParamEvents(IOnOffParameter state, EventsManager eventsManager)
        {
        }
    }
}
