/*
 * Shows a demod setup panel with one branch key that opens the physical layer subtype panel. It
 * keeps that key's readback text in step with the "CDMA1XEVDO_Mode_Physical Layer SubType"
 * parameter. ConnectEvents and DisconnectEvents attach and detach a change handler on the
 * parameter, and the handler queues the readback update onto ParentControl's thread through
 * SafeBeginInvoke. The same update also runs whenever the panel's ActiveContext callback fires, so
 * the text is refreshed from the current value each time, not only on a change.
 */
using System;
using System.Resources;
using System.Windows.Forms;

using Keysight.SA.Data;
using Agilent.SA.AppCommon;

using Agilent.SA.Utils;

using Agilent.SA.Application;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Application.CDMA1XEVDO
{

    public class CDMA1XEVDO_Mode_ModeSetup_Demod_PanelInfo : SoftPanelInfo
    {
        /// <summary>
        /// Stays null when the one-argument constructor is used; it is handed on unchanged to the
        /// subtype panel's activation info.
        /// </summary>
        private MeasurementBase _theMeas;
        private ResourceManager _res;
	#region Controls
	    IOneOfNBranchSoftKeyInfo _physicalLayerSubTypeButton;
	#endregion

        #region Constructors
        public CDMA1XEVDO_Mode_ModeSetup_Demod_PanelInfo(IDataDictionary data) : base(data)
        {
            _theMeas = null;
            _res = new ResourceManager(typeof(CDMA1XEVDO_Mode_ModeSetup_Demod_PanelInfo));
            InitializeSoftPanelInfo(data);
        }

        public CDMA1XEVDO_Mode_ModeSetup_Demod_PanelInfo(IDataDictionary data, object[] args) : base(data, args)
        {
            // args must be non-null and hold at least one element that is a MeasurementBase or
            // null; otherwise the index or the cast throws.
            _theMeas = (MeasurementBase)args[0];
            _res = new ResourceManager(typeof(CDMA1XEVDO_Mode_ModeSetup_Demod_PanelInfo));
            InitializeSoftPanelInfo(data);
        }
        #endregion

	    #region Initialization
        private void InitializeSoftPanelInfo(IDataDictionary data)
        {
            HelpContext = 28124;

		    _physicalLayerSubTypeButton = SoftKeyInfoFactory.CreateInstance(_physicalLayerSubTypeButton);
		    _physicalLayerSubTypeButton.ButtonStyle = OneOfNBranchStyle.Standard;
		    _physicalLayerSubTypeButton.LabelText1 = _res.GetString("PhysicalLayerSubTypeLabelText1");
		    _physicalLayerSubTypeButton.LabelText2 = _res.GetString("PhysicalLayerSubTypeLabelText2");
		    // Starts from a fixed resource string; Do_PhysicalLayerSubType_ValueChanged later
		    // replaces it with a value-specific one.
		    _physicalLayerSubTypeButton.Readback1 = _res.GetString("PhysicalLayerSubTypeReadBack1");
		    _physicalLayerSubTypeButton.BranchContext = new SoftPanelActivationInfo(typeof(CDMA1XEVDO_Mode_ModeSetup_Demod_PLSubType_PanelInfo), _theMeas);
		    _physicalLayerSubTypeButton.Position = 0;
		    _physicalLayerSubTypeButton.HelpContext = 28102;

		    Add(_physicalLayerSubTypeButton);


            Name = "CDMA1XEVDO_Mode_ModeSetup_Demod_PanelInfo";
            Title = _res.GetString("Title");
            // Without this callback the readback would keep the fixed initial string until the
            // parameter changes.
            ActiveContext = OnActiveContext;
        }

        #endregion Initialization

        #region Events Registration

        protected override void ConnectEvents()
        {
            base.ConnectEvents();

            if (_dataDictionary != null)
            {
                var physicalLayerSubType = _dataDictionary.SafeGet<IEnumParameter>("CDMA1XEVDO_Mode_Physical Layer SubType");
                if (physicalLayerSubType != null)
                {
                    physicalLayerSubType.AfterValueChanged += On_PhysicalLayerSubType_ValueChanged; 
                }
            }
        }

        protected override void DisconnectEvents()
        {
            base.DisconnectEvents();

            if (_dataDictionary != null)
            {
                var physicalLayerSubType = _dataDictionary.SafeGet<IEnumParameter>("CDMA1XEVDO_Mode_Physical Layer SubType");
                if (physicalLayerSubType != null)
                {
                    // Removes the same handler ConnectEvents added; left attached, it would keep
                    // calling into this panel after it disconnects.
                    physicalLayerSubType.AfterValueChanged -= On_PhysicalLayerSubType_ValueChanged;
                }
            }
        }

	    #endregion Events Registration

	    #region Events Handling

	    #endregion Events Handling


	    #region Dependency Events

        private void On_PhysicalLayerSubType_ValueChanged(object sender, EventArgs e)
        {
            // The readback update is queued onto ParentControl's thread rather than run inside the
            // change notification itself.
            ControlsHelper.SafeBeginInvoke(ParentControl, new MethodInvoker(() => 
            {
                Do_PhysicalLayerSubType_ValueChanged();
            }));
        }

        #region Events processing

        private void Do_PhysicalLayerSubType_ValueChanged()
        {
            var physicalLayerSubType = _dataDictionary.SafeGet<IEnumParameter>("CDMA1XEVDO_Mode_Physical Layer SubType");
            // Any value other than SubType01 or SubType2 falls through to the SubType3 text. For
            // example, SubType2 fails the first test, passes the second and reads
            // "PhysicalLayerSubTypeSubType2ReadBack1".
            if ((Enum_CDMA1XEVDO_Mode_PhysicalLayerSubType)physicalLayerSubType.Value == Enum_CDMA1XEVDO_Mode_PhysicalLayerSubType.SubType01)
            {
                _physicalLayerSubTypeButton.Readback1 = _res.GetString("PhysicalLayerSubTypeSubType01ReadBack1");
            }
            else if ((Enum_CDMA1XEVDO_Mode_PhysicalLayerSubType)physicalLayerSubType.Value == Enum_CDMA1XEVDO_Mode_PhysicalLayerSubType.SubType2)
            {
                _physicalLayerSubTypeButton.Readback1 = _res.GetString("PhysicalLayerSubTypeSubType2ReadBack1");
            }
            else
            {
                _physicalLayerSubTypeButton.Readback1 = _res.GetString("PhysicalLayerSubTypeSubType3ReadBack1");
            }
        }

        #endregion Events processings

	    #endregion Dependency Events

        #region ActiveContext

        private void OnActiveContext(object sender, System.EventArgs e)
        {
            Do_PhysicalLayerSubType_ValueChanged();
        }

        #endregion ActiveContext management

    }
}
