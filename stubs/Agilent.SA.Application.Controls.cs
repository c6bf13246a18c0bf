// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Agilent.SA.AppCommon;
using Agilent.SA.AppCommon.SoftPanelContainer;
using Agilent.SA.Application.ReconcileTypes;
using Agilent.SA.Application.ResourceCatalog;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Measurements.RlCdp1xEvdo;

namespace Agilent.SA.Application.Controls
{
    /// <summary>
    /// The soft menus: the menu shown and the ones under it, each left connected until it is left.
    /// </summary>
    public abstract class PanelBase
    {
        private static readonly List<PanelBase> s_menus = new List<PanelBase>();

        public static event SoftPanelContainer.CreatePanelInfoEventHandler PanelInfoCreated;

        /// <summary>
        /// The data dictionary that a menu made from its type is given.
        /// </summary>
        public static IDataDictionary DataDictionary { get; set; }

        public static PanelBase ActivePanel
        {
            get { return s_menus.Count == 0 ? null : s_menus[s_menus.Count - 1]; }
        }

        public EventHandler ActiveContext { get; set; }
        public EventHandler InactiveContext { get; set; }
        public Control ParentControl { get; set; }

        public static void SetContext(SoftPanelActivationInfo activation)
        {
            var panel = activation.Panel
                ?? (SoftPanelInfo)Activator.CreateInstance(activation.PanelType, DataDictionary, activation.Args);
            if (PanelInfoCreated != null)
            {
                PanelInfoCreated(null, new PanelInfoCreatedEventArgs(panel));
            }
            panel.ConnectEvents();
            s_menus.Add(panel);
            Raise(panel.ActiveContext, panel);
        }

        /// <summary>
        /// Leaves every menu, as a hardkey does before it shows its own.
        /// </summary>
        public static void CloseAll()
        {
            while (ActivePanel != null)
            {
                ActivePanel.Leave();
            }
        }

        public void Previous()
        {
            Leave();
            if (ActivePanel != null)
            {
                Raise(ActivePanel.ActiveContext, ActivePanel);
            }
        }

        protected virtual void ConnectEvents()
        {
        }

        protected virtual void DisconnectEvents()
        {
        }

        private void Leave()
        {
            Raise(InactiveContext, this);
            DisconnectEvents();
            s_menus.Remove(this);
        }

        private static void Raise(EventHandler handler, PanelBase panel)
        {
            if (handler != null)
            {
                handler(panel, EventArgs.Empty);
            }
        }
    }

    public class SoftKeyInfo : ISoftKeyInfo
    {
        public SoftKeyInfo()
        {
            Visible = true;
        }

        public string Name { get; set; }
        public string LabelText1 { get; set; }
        public string LabelText2 { get; set; }
        public string Readback1 { get; set; }
        public string SupplementalText { get; set; }
        public bool Visible { get; set; }
        public int Position { get; set; }
        public int HelpContext { get; set; }
        public SoftKeyStates KeyState { get; set; }
    }

    public class BranchSoftKeyInfo : SoftKeyInfo, IBranchSoftKeyInfo
    {
        public BranchStyle ButtonStyle { get; set; }
        public SoftPanelActivationInfo BranchContext { get; set; }
    }

    public class OneOfNBranchSoftKeyInfo : SoftKeyInfo, IOneOfNBranchSoftKeyInfo
    {
        public OneOfNBranchStyle ButtonStyle { get; set; }
        public SoftPanelActivationInfo BranchContext { get; set; }
    }

    public class OneOfNSelectionSoftKeyInfo : SoftKeyInfo, IOneOfNSelectionSoftKeyInfo
    {
        public ImmediateActionStyle ButtonStyle { get; set; }
        public object ButtonData { get; set; }
        public EventHandler Click { get; set; }
    }
}
