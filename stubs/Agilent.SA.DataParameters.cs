// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using Agilent.SA.Data;
using Keysight.SA.Data;

namespace Agilent.SA.DataParameters
{
    public class TimeParameter : DataParameter<double>, ITimeParameter
    {
    }

    public class RelativeAmplitudeParameter : DataParameter<double>, IRelativeAmplitudeParameter
    {
    }

    public class OnOffParameter : DataParameter<bool>, IOnOffParameter
    {
    }
}
