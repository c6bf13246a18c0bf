/*
 * Loads the mode and then serves one typed line at a time. Start sets the product family, then
 * builds, initializes and starts the application before creating the display over it. Run sends
 * lines that begin with ":" or "*" to the application's SCPI tree. Any other line is split into a
 * command word and an argument: menu commands move through PanelBase's static stack of menus, and
 * get, set and run look up entries in the application's data dictionary. After "quit" the
 * application and display are disposed, so the host should not be used again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Agilent.SA.AppCommon;
using Agilent.SA.Application;
using Agilent.SA.Application.CDMA1XEVDO;
using Agilent.SA.Application.Controls;
using Agilent.SA.Application.ReconcileTypes;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Instrument.Shared;
using Agilent.SA.InstrumentStyles;
using Agilent.SA.Measurements.RlCdp1xEvdo;
using Keysight.Ccl.Api.UI;
using Keysight.Ccl.Api.UI.Scpi;

namespace Cdma1xevdoMode.Example
{
    /// <summary>
    /// Does the host's part: loads the mode and its display, then takes typed keys and SCPI.
    /// </summary>
    public class ModeHost
    {
        /// <summary>
        /// Every message, menu listing and SCPI answer goes to this writer. Quit does not close it.
        /// </summary>
        private readonly TextWriter m_output;

        /// <summary>
        /// Private, so an instance only comes from Start, after the application has been
        /// initialized and started.
        /// </summary>
        private ModeHost(Cdma1xevApplication application, Cdma1xevAppDisplay display, TextWriter output)
        {
            Application = application;
            Display = display;
            m_output = output;
        }

        public Cdma1xevApplication Application { get; private set; }
        public Cdma1xevAppDisplay Display { get; private set; }

        /// <summary>
        /// Loads the mode as the host does: the product family, Initialize, Start, then the display.
        /// </summary>
        public static ModeHost Start(string measName, ProductFamilyEnum family, TextWriter output)
        {
            // Set on the static LicenseUtil before the application is constructed, ahead of every
            // other step in this method.
            LicenseUtil.InstrumentProductFamily = family;
            var application = new Cdma1xevApplication();
            // The first argument is null. The measurement name comes from the command line and is
            // null when Program was given none.
            application.Initialize(null, measName);
            application.Start();
            // The display is created only after Start, with a new InstrumentStyle and the started
            // application.
            var display = new Cdma1xevAppDisplay(new InstrumentStyle(), application);
            return new ModeHost(application, display, output);
        }

        public void PrintStart()
        {
            m_output.WriteLine("Measurements: " + string.Join(" ", Application.Measurements.Select(m => m.Name)));
            m_output.WriteLine("Current: " + Application.CurrentMeasurement.Name);
            m_output.WriteLine("Views: " + string.Join(" ", Display.MeasurementViews.Select(v => v.GetType().Name)));
            m_output.WriteLine("Active view: " + Display.ActiveMeasurementView.GetType().Name);
        }

        /// <summary>
        /// Runs one typed line; false once the user quits.
        /// </summary>
        public bool Run(string line)
        {
            // Trimming lets "  :INIT" reach the SCPI branch as ":INIT" and turns a blank line into
            // the empty command.
            line = line.Trim();
            // The whole line, such as "*RST" or ":FREQ?", goes to the SCPI tree. A null answer
            // prints nothing.
            if (line.StartsWith(":") || line.StartsWith("*"))
            {
                var answer = Application.ScpiTree.Execute(line);
                if (answer != null)
                {
                    m_output.WriteLine(answer);
                }
                return true;
            }
            // The line splits at the first space: "set Radio Device BTS" gives command "set" and
            // argument "Radio Device BTS". With no space, the whole line is the command and the
            // argument is empty.
            var split = line.IndexOf(' ');
            var command = split < 0 ? line : line.Substring(0, split);
            var argument = split < 0 ? string.Empty : line.Substring(split + 1).Trim();
            // Only the command word is lower-cased; the argument keeps its case.
            switch (command.ToLowerInvariant())
            {
                case "":
                    break;
                case "quit":
                    // Resources are released, then the application and the display are disposed.
                    // Returning false makes Program's read loop stop.
                    Application.ReleaseResources();
                    Application.Dispose();
                    Display.Dispose();
                    m_output.WriteLine("Left the mode");
                    return false;
                case "modesetup":
                    // A hardkey shows its menu, and PrintMenu then lists whichever panel is active
                    // afterwards.
                    Display.ModeSetupHardkey();
                    PrintMenu();
                    break;
                case "io":
                    Display.InputOutputHardkey();
                    PrintMenu();
                    break;
                case "key":
                    PressKey(argument);
                    break;
                case "back":
                    // Previous leaves the active menu and reactivates the one under it. With an
                    // empty stack, PrintMenu prints "(no menu)".
                    if (PanelBase.ActivePanel != null)
                    {
                        PanelBase.ActivePanel.Previous();
                    }
                    PrintMenu();
                    break;
                case "meas":
                    SelectMeasurement(argument);
                    break;
                case "preset":
                    Application.DataDictionary.Preset();
                    m_output.WriteLine("Mode preset");
                    break;
                case "get":
                    Get(argument);
                    break;
                case "set":
                    Set(argument);
                    break;
                case "run":
                    RunAction(argument);
                    break;
                default:
                    m_output.WriteLine("Unknown command: " + command);
                    break;
            }
            return true;
        }

        /// <summary>
        /// Looks only in the active panel, and only when it is a SoftPanelInfo. Pages are searched
        /// in order for the first visible key whose LabelText1 matches while ignoring case. "key
        /// data source" finds a visible "Data Source" key; hidden keys and LabelText2 are never
        /// matched.
        /// </summary>
        private void PressKey(string label)
        {
            var menu = PanelBase.ActivePanel as SoftPanelInfo;
            var key = menu == null ? null : menu.Pages.SelectMany(page => page)
                .FirstOrDefault(k => k.Visible && string.Equals(k.LabelText1, label, StringComparison.OrdinalIgnoreCase));
            if (key == null)
            {
                m_output.WriteLine("No key: " + label);
                return;
            }
            // A branch key that has a context opens that menu on the stack. Otherwise, a one-of-N
            // selection that has a Click handler is clicked with itself as sender. Any other key
            // changes nothing, but the menu is still printed.
            var branch = key as IBranchSoftKeyInfo;
            var selection = key as IOneOfNSelectionSoftKeyInfo;
            if (branch != null && branch.BranchContext != null)
            {
                PanelBase.SetContext(branch.BranchContext);
            }
            else if (selection != null && selection.Click != null)
            {
                selection.Click(selection, EventArgs.Empty);
            }
            PrintMenu();
        }

        private void PrintMenu()
        {
            var menu = PanelBase.ActivePanel as SoftPanelInfo;
            if (menu == null)
            {
                m_output.WriteLine("(no menu)");
                return;
            }
            m_output.WriteLine("== " + menu.Title + " ==");
            var pageNumber = 0;
            foreach (var page in menu.Pages)
            {
                // The first page has no header. pageNumber is tested before it is incremented, so
                // the second page tests 1 > 0 and prints "page 2".
                if (pageNumber++ > 0)
                {
                    m_output.WriteLine("  -- page " + pageNumber + " --");
                }
                foreach (var key in page)
                {
                    m_output.WriteLine("  " + Describe(key));
                }
            }
        }

        private static string Describe(ISoftKeyInfo key)
        {
            // Trim drops the trailing space when LabelText2 is empty or null, so a hidden key
            // shows as "Data Source | hidden".
            var parts = new List<string> { (key.LabelText1 + " " + key.LabelText2).Trim() };
            if (!string.IsNullOrEmpty(key.Readback1))
            {
                parts.Add("readback: " + key.Readback1);
            }
            if (!string.IsNullOrEmpty(key.SupplementalText))
            {
                parts.Add("supplemental: " + key.SupplementalText);
            }
            if (key.KeyState == SoftKeyStates.Checked)
            {
                parts.Add("checked");
            }
            if (!key.Visible)
            {
                parts.Add("hidden");
            }
            return string.Join(" | ", parts);
        }

        /// <summary>
        /// An unknown name leaves the current measurement unchanged. Otherwise the measurement is
        /// preselected and its name is echoed.
        /// </summary>
        private void SelectMeasurement(string name)
        {
            var measurement = Application.GetMeasurement(name);
            if (measurement == null)
            {
                m_output.WriteLine("No measurement: " + name);
                return;
            }
            Application.PreSelectMeasurement(measurement);
            m_output.WriteLine("Current: " + measurement.Name);
        }

        /// <summary>
        /// Handles three shapes of entry: a parameter prints its value, enabled flag and disabled
        /// message; a Hashtable prints one "key[row] = value" line per row in the table's own
        /// order; anything else prints its type name, or "No entry" when the indexer gives null.
        /// </summary>
        private void Get(string key)
        {
            var entry = Application.DataDictionary[key];
            var parameter = entry as IParameter;
            var table = entry as Hashtable;
            if (parameter != null)
            {
                // The invariant culture keeps a decimal point, so 1.5 prints as "1.5" on every
                // machine locale.
                m_output.WriteLine("{0} = {1}, enabled: {2}, disabled message: {3}", key,
                    Convert.ToString(parameter.Value, CultureInfo.InvariantCulture), parameter.Enabled, parameter.DisabledErrorMessage);
            }
            else if (table != null)
            {
                foreach (DictionaryEntry row in table)
                {
                    m_output.WriteLine("{0}[{1}] = {2}", key, row.Key, Convert.ToString(row.Value, CultureInfo.InvariantCulture));
                }
            }
            else
            {
                m_output.WriteLine(entry == null ? "No entry: " + key : key + ": " + entry.GetType().Name);
            }
        }

        /// <summary>
        /// Sets a parameter as the host's menus do: a disabled one refuses with its message.
        /// </summary>
        private void Set(string argument)
        {
            // The argument splits at the last space because keys contain spaces: "Periodic Timer
            // Offset 0.001" gives key "Periodic Timer Offset" and value "0.001". "Radio Device"
            // alone looks up "Radio", finds no parameter and is refused.
            var split = argument.LastIndexOf(' ');
            var key = split < 0 ? argument : argument.Substring(0, split);
            var parameter = Application.DataDictionary[key] as IParameter;
            if (parameter == null || split < 0)
            {
                m_output.WriteLine("No parameter and value: " + argument);
                return;
            }
            // A disabled parameter refuses before its value is parsed, so the value is never
            // checked.
            if (!parameter.Enabled)
            {
                m_output.WriteLine(parameter.DisabledErrorMessage);
                return;
            }
            try
            {
                // The current value's runtime type picks how the text is parsed, so the current
                // value must be non-null. Only ScpiException is caught here; any other exception
                // reaches the caller. On success, Get echoes the new value.
                parameter.Value = ScpiParameter.ParseValue(argument.Substring(split + 1), parameter.Value.GetType());
            }
            catch (ScpiException error)
            {
                m_output.WriteLine(error.Message);
                return;
            }
            Get(key);
        }

        private void RunAction(string key)
        {
            // Only ImmediateAction entries run. A parameter under the same key gives "No action".
            var action = Application.DataDictionary[key] as ImmediateAction;
            if (action == null)
            {
                m_output.WriteLine("No action: " + key);
                return;
            }
            action.Execute();
            m_output.WriteLine("Ran " + key);
        }
    }
}
