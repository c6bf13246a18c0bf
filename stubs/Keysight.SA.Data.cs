// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using System;
using System.Collections.Generic;
using Agilent.SA.Application.Parameter;
using Agilent.SA.Data;
using Agilent.SA.InstInterfaces;

namespace Keysight.SA.Data
{
    public interface IEnumParameter : IParameter
    {
        IFormatProvider FormatProvider { get; set; }
        bool WrapAround { get; set; }
        EnumMemberInfo GetEnumMemberInfo(object member);
    }

    public interface IEnumParameter<T> : IEnumParameter
    {
        new T Value { get; set; }
    }

    public interface IBooleanParameter : IParameter
    {
        new bool Value { get; set; }
        new bool DefaultValue { get; set; }
    }

    public interface ITimeParameter : IParameter
    {
        new double Value { get; set; }
        new double DefaultValue { get; set; }
    }

    public interface IRelativeAmplitudeParameter : IParameter
    {
    }

    public interface IOnOffParameter : IParameter
    {
    }

    public class EnumParameter<T> : DataParameter<T>, IEnumParameter<T>
    {
        private readonly Dictionary<object, EnumMemberInfo> m_memberInfos = new Dictionary<object, EnumMemberInfo>();

        public EnumParameter()
        {
        }

        public EnumParameter(bool option)
        {
        }

        public IFormatProvider FormatProvider { get; set; }
        public bool WrapAround { get; set; }

        public EnumMemberInfo GetEnumMemberInfo(object member)
        {
            EnumMemberInfo info;
            if (!m_memberInfos.TryGetValue(member, out info))
            {
                info = new EnumMemberInfo();
                m_memberInfos.Add(member, info);
            }
            return info;
        }
    }

    public class BooleanParameter : DataParameter<bool>, IBooleanParameter
    {
    }
}
