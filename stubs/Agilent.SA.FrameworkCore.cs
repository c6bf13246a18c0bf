// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using System;
using System.Collections.Generic;
using Agilent.SA.AppCommon.DataAccess;
using Agilent.SA.AppCommon.HistoryRestore;

namespace Agilent.SA.FrameworkCore
{
    public static class InstrumentServiceProvider
    {
        private static readonly Dictionary<Type, object> s_services = new Dictionary<Type, object>
        {
            { typeof(ISaveRecallService), new SaveRecallService() }
        };

        public static T GetService<T>()
        {
            return (T)s_services[typeof(T)];
        }
    }
}
