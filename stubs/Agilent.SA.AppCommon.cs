// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using System;
using System.Collections.Generic;
using Agilent.SA.Application.ReconcileTypes;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Measurements.RlCdp1xEvdo;

namespace Agilent.SA.AppCommon
{
    public enum OneOfNBranchStyle
    {
        Standard,
        NStatesOneChoice,
        NStateChoiceSet
    }

    public enum ImmediateActionStyle
    {
        Standard,
        Unchecked,
        PrevDenPreset
    }

    public interface ISoftKeyInfo
    {
        string Name { get; set; }
        string LabelText1 { get; set; }
        string LabelText2 { get; set; }
        string Readback1 { get; set; }
        string SupplementalText { get; set; }
        bool Visible { get; set; }
        int Position { get; set; }
        int HelpContext { get; set; }
        SoftKeyStates KeyState { get; set; }
    }

    public interface IOneOfNBranchSoftKeyInfo : IBranchSoftKeyInfo
    {
        OneOfNBranchStyle ButtonStyle { get; set; }
    }

    public interface IOneOfNSelectionSoftKeyInfo : ISoftKeyInfo
    {
        ImmediateActionStyle ButtonStyle { get; set; }
        object ButtonData { get; set; }
        EventHandler Click { get; set; }
    }

    /// <summary>
    /// Keys of which the one whose ButtonData equals the bound parameter's value shows Checked.
    /// </summary>
    public class OneOfNInfoList
    {
        private readonly List<IOneOfNSelectionSoftKeyInfo> m_keys = new List<IOneOfNSelectionSoftKeyInfo>();

        public IParameter BindParameter { get; set; }

        public void Add(IOneOfNSelectionSoftKeyInfo key)
        {
            m_keys.Add(key);
        }

        public void Connect()
        {
            if (BindParameter != null)
            {
                BindParameter.AfterValueChanged += BindParameter_AfterValueChanged;
                Refresh();
            }
        }

        public void Disconnect()
        {
            if (BindParameter != null)
            {
                BindParameter.AfterValueChanged -= BindParameter_AfterValueChanged;
            }
        }

        private void BindParameter_AfterValueChanged(object sender, EventArgs e)
        {
            Refresh();
        }

        private void Refresh()
        {
            foreach (var key in m_keys)
            {
                key.KeyState = Equals(key.ButtonData, BindParameter.Value) ? SoftKeyStates.Checked : SoftKeyStates.Normal;
            }
        }
    }
}
