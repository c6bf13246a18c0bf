/*
 * Test helpers that start the mode through the example host and then drive and read it through
 * extension methods. Type runs input lines and returns the active menu, and Key looks up one soft
 * key on that menu.
 */
using System.IO;
using System.Linq;
using Agilent.SA.AppCommon;
using Agilent.SA.Application;
using Agilent.SA.Application.Controls;
using Agilent.SA.Instrument.Shared;
using Cdma1xevdoMode.Example;

namespace Cdma1xevdoMode.Tests
{
    /// <summary>
    /// Starts the mode through the example host's own start, and reads what it shows.
    /// </summary>
    internal static class TestHost
    {
        public static ModeHost Start(string measName = null, ProductFamilyEnum family = ProductFamilyEnum.Unspecified)
        {
            // Each started host gets its own new StringWriter for its output.
            return ModeHost.Start(measName, family, new StringWriter());
        }

        public static T Get<T>(this ModeHost host, string key)
        {
            return host.Application.DataDictionary.SafeGet<T>(key);
        }

        public static string Scpi(this ModeHost host, string line)
        {
            return host.Application.ScpiTree.Execute(line);
        }

        /// <summary>
        /// Runs typed lines, then gives the menu shown.
        /// </summary>
        public static SoftPanelInfo Type(this ModeHost host, params string[] lines)
        {
            foreach (var line in lines)
            {
                host.Run(line);
            }
            // The as-cast gives null when the active panel is not a SoftPanelInfo.
            return PanelBase.ActivePanel as SoftPanelInfo;
        }

        public static ISoftKeyInfo Key(this SoftPanelInfo menu, string label)
        {
            // Single throws unless exactly one key across all pages has this first label.
            return menu.Pages.SelectMany(page => page).Single(key => key.LabelText1 == label);
        }
    }
}
