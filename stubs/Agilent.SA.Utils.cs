// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using System;
using System.Configuration;
using System.Windows.Forms;

namespace Agilent.SA.Utils
{
    public static class ControlsHelper
    {
        /// <summary>
        /// Runs the call on the control's thread, or at once when there is no control or it has no
        /// handle.
        /// </summary>
        public static void SafeBeginInvoke(Control control, Delegate method)
        {
            if (control == null || !control.IsHandleCreated)
            {
                method.DynamicInvoke();
            }
            else
            {
                control.BeginInvoke(method);
            }
        }
    }

    /// <summary>
    /// The settings of the host's configuration file; a missing one reads as empty.
    /// </summary>
    public class AssemblySettings
    {
        public string this[string key]
        {
            get { return ConfigurationManager.AppSettings[key] ?? string.Empty; }
        }
    }
}
