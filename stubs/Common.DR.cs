// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using System;
using Agilent.SA.InstInterfaces;

namespace Common.DR
{
    public class DepInfo
    {
        public DepInfo(IDataDictionary data, Type[] dependsOn)
        {
        }
    }

    public class RadioDeviceDepInfo : DepInfo
    {
        public RadioDeviceDepInfo(IDataDictionary data) : base(data, new Type[0])
        {
        }
    }

    public class ExtGainEnumDepInfo : DepInfo
    {
        public ExtGainEnumDepInfo(IDataDictionary data, Type[] dependsOn) : base(data, dependsOn)
        {
        }
    }

    public class Cdma1xevPeakToMeanRatioDepInfo : DepInfo
    {
        public Cdma1xevPeakToMeanRatioDepInfo(IDataDictionary data, Type[] dependsOn) : base(data, dependsOn)
        {
        }
    }

    public class DependencyResolver
    {
        public void Add(DepInfo info)
        {
        }

        public void Init()
        {
        }
    }
}
