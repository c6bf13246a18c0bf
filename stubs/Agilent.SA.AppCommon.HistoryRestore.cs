// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using System.Collections.Generic;
using Agilent.SA.AppCommon.DataAccess;

namespace Agilent.SA.AppCommon.HistoryRestore
{
    public enum SaveRecallPanelType
    {
        Export,
        Import
    }

    public interface ISaveRecallUI
    {
        void Register(SaveRecallPanelType panelType, string applicationName, object panel);
        object GetRegisteredPanel(SaveRecallPanelType panelType, string applicationName);
    }

    /// <summary>
    /// Keeps each mode's save/recall panels by panel type and application name.
    /// </summary>
    public class SaveRecallService : ISaveRecallService, ISaveRecallUI
    {
        private readonly Dictionary<string, object> m_panels = new Dictionary<string, object>();

        public void Register(SaveRecallPanelType panelType, string applicationName, object panel)
        {
            m_panels[panelType + "/" + applicationName] = panel;
        }

        public object GetRegisteredPanel(SaveRecallPanelType panelType, string applicationName)
        {
            object panel;
            return m_panels.TryGetValue(panelType + "/" + applicationName, out panel) ? panel : null;
        }
    }
}
