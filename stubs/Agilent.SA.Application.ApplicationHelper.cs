// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using System;
using System.Collections;

namespace Agilent.SA.Application.ApplicationHelper
{
    public static class ApplicationResourceHelper
    {
        public static string GetMessage(string id)
        {
            return id;
        }

        public static string GetEnglishMessage(string id)
        {
            return id;
        }
    }

    public class ParameterSharing
    {
        public ParameterSharing(ApplicationBase application, Hashtable sharingTable)
        {
        }

        public void AddCommonParams()
        {
        }
    }

    public static class FixedCfStepHelper
    {
        public static void ConfigDepInfo(ApplicationBase application)
        {
        }
    }

    /// <summary>
    /// There is no preselector here: a centring is counted and reported.
    /// </summary>
    public class CommonPreselectorCenter
    {
        public CommonPreselectorCenter(ApplicationBase application)
        {
        }

        public static int CenterCount { get; private set; }

        public void Center()
        {
            CenterCount++;
            Console.WriteLine("Preselector centred");
        }
    }
}
