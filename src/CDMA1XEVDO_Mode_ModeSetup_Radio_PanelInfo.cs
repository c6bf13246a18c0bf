/*
 * Builds a radio setup soft panel with two keys. One key branches to a device panel and the other
 * to a pre-defined interval/offset panel, and both carry the measurement given at construction.
 * ConnectEvents subscribes to the "Radio Device" and interval/offset parameters in the data
 * dictionary. Their change events are handed to ParentControl through SafeBeginInvoke, and the Do_
 * methods then rewrite the keys' readback text and the offset key's visibility. Activating the
 * panel runs both Do_ methods once, so the readbacks match current values before any change event
 * arrives, and visibility is recomputed on both activation and deactivation.
 */
using System;
using System.Text;
using System.Resources;

using System.Windows.Forms;

using Agilent.SA.InstInterfaces;           // for IDataDictionary
using Agilent.SA.AppCommon;             // for OneOfNBranchStyle
using Agilent.SA.Utils;             // for ControlsHelper
using Agilent.SA.Data;              // for DataParameter
using Agilent.SA.DataParameters;    // for my data parameter
using Agilent.SA.Types;            // for RadioDevice
using Agilent.SA.Application;
using Keysight.SA.Data;

namespace Agilent.SA.Application.CDMA1XEVDO
{
    // Summary description for CDMA1XEVDO_Mode_ModeSetup_Radio_PanelInfo.
    public class CDMA1XEVDO_Mode_ModeSetup_Radio_PanelInfo : Agilent.SA.Application.SoftPanelInfo
    {
        #region constructors

        /// <summary>
        /// With no args, _theMeas stays null, so both branch contexts built during initialization
        /// carry a null measurement.
        /// </summary>
        public CDMA1XEVDO_Mode_ModeSetup_Radio_PanelInfo(Agilent.SA.InstInterfaces.IDataDictionary data) : base(data)
        {
            _theMeas = null;
            // The resource manager must exist before InitializeSoftPanelInfo runs, because every
            // label, readback and the title are read from it there.
            _res = new ResourceManager(typeof(CDMA1XEVDO_Mode_ModeSetup_Radio_PanelInfo));

            InitializeSoftPanelInfo(data);
        }

        /// <summary>
        /// args must hold at least one element, and args[0] must be a MeasurementBase. An empty
        /// array or another type makes this constructor throw before any key is built.
        /// </summary>
        public CDMA1XEVDO_Mode_ModeSetup_Radio_PanelInfo(Agilent.SA.InstInterfaces.IDataDictionary data, Object[] args) : base(data, args)
        {
            // _theMeas is assigned before InitializeSoftPanelInfo because the branch contexts
            // capture its value at that moment. A later change to the field does not reach them.
            _theMeas = (MeasurementBase)args[0];
            _res = new ResourceManager(typeof(CDMA1XEVDO_Mode_ModeSetup_Radio_PanelInfo));

            InitializeSoftPanelInfo(data);
        }

        #endregion

        #region private member functions
        private MeasurementBase _theMeas;
        private ResourceManager _res;
        /// <summary>
        /// These keys are created in InitializeSoftPanelInfo and later updated by the Do_ methods,
        /// which change their readback text and, for the offset key, its visibility.
        /// </summary>
        private IOneOfNBranchSoftKeyInfo _deviceButton;
        private IOneOfNBranchSoftKeyInfo _preDefinedIntervalOffsetButton;

        void InitializeSoftPanelInfo(IDataDictionary data)
        {
            this.HelpContext = 28123;

            // The factory receives the field's current, still-null value, and its result is stored
            // back into the same field.
            _deviceButton = SoftKeyInfoFactory.CreateInstance(_deviceButton);
            _preDefinedIntervalOffsetButton = SoftKeyInfoFactory.CreateInstance(_preDefinedIntervalOffsetButton);

            _deviceButton.ButtonStyle  = OneOfNBranchStyle.NStatesOneChoice;
            _deviceButton.LabelText1   = _res.GetString("DeviceLabelText1");
            _deviceButton.Readback1    = _res.GetString("DeviceReadBack1");

            // Pressing this key opens the device panel, passing the measurement captured here as
            // its argument array.
            _deviceButton.BranchContext = new SoftPanelActivationInfo(typeof(CDMA1XEVDO_Mode_ModeSetup_Radio_Device_PanelInfo), new object[]{_theMeas});

            // Position 0 and 1 set the order of the two keys on the panel.
            _deviceButton.Position     = 0;
            _deviceButton.HelpContext  = 28101;

            _preDefinedIntervalOffsetButton.ButtonStyle = OneOfNBranchStyle.NStateChoiceSet;
            _preDefinedIntervalOffsetButton.LabelText1  = _res.GetString("PreDefinedIntervalOffsetLabelText1");
            _preDefinedIntervalOffsetButton.LabelText2  = _res.GetString("PreDefinedIntervalOffsetLabelText2");           
            _preDefinedIntervalOffsetButton.Readback1   = _res.GetString("PreDefinedIntervalOffsetReadBack1");

            _preDefinedIntervalOffsetButton.BranchContext = new SoftPanelActivationInfo(typeof(CDMA1XEVDO_Mode_ModeSetup_Radio_PreDefinedIO_PanelInfo), new object[]{_theMeas});

            _preDefinedIntervalOffsetButton.Position    = 1;
            _preDefinedIntervalOffsetButton.HelpContext = 28103;


            // Both keys are added only after they are fully configured.
            this.Add(_deviceButton);
            this.Add(_preDefinedIntervalOffsetButton);


            base.Name = "CDMA1XEVDO_Mode_ModeSetup_Radio_PanelInfo";
            base.Title = _res.GetString("Title");

            // These handlers keep readbacks and visibility in step with the parameters each time
            // the panel gains or loses context.
            ActiveContext   = new System.EventHandler(OnActiveContext);
            InactiveContext = new System.EventHandler(OnInactiveContext);
        }

        #endregion

        #region generated event stuff and functions that might have been generated to be overridden

        protected override void ConnectEvents()
        {
            base.ConnectEvents();
            if (_dataDictionary != null)
            {
                // A direct cast is used here, so an entry of another type throws. The null check
                // only skips subscribing when the lookup yields null.
                IEnumParameter<RadioDevice> deviceParm = (IEnumParameter<RadioDevice>)_dataDictionary["Radio Device"];
                if (deviceParm != null)
                    deviceParm.AfterValueChanged += this.On_Device_ValueChanged;

                IEnumParameter predefinedIntervalOffsetParm = _dataDictionary.SafeGet<IEnumParameter>("CDMA1XEVDO_Mode_Pre-Defined Interval/Offset");
                if (predefinedIntervalOffsetParm != null)
                    predefinedIntervalOffsetParm.AfterValueChanged += this.On_PreDefinedIntervalOffset_ValueChanged;
            }
        }

        /// <summary>
        /// Removes the same two handlers added in ConnectEvents, so parameter changes stop updating
        /// this panel after disconnection.
        /// </summary>
        protected override void DisconnectEvents()
        {
            base.DisconnectEvents();
            if (_dataDictionary != null)
            {
                IEnumParameter deviceParm = _dataDictionary.SafeGet<IEnumParameter>("Radio Device");
                if (deviceParm != null)
                    deviceParm.AfterValueChanged -= this.On_Device_ValueChanged;

                IEnumParameter predefinedIntervalOffsetParm = _dataDictionary.SafeGet<IEnumParameter>("CDMA1XEVDO_Mode_Pre-Defined Interval/Offset");
                if (predefinedIntervalOffsetParm != null)
                    predefinedIntervalOffsetParm.AfterValueChanged -= this.On_PreDefinedIntervalOffset_ValueChanged;
            }
        }


        private void On_Device_ValueChanged(object sender, EventArgs e)
        {
            // The handler only queues Do_Device_ValueChanged on ParentControl and returns, so the
            // key update runs later through SafeBeginInvoke rather than inside the parameter's
            // event.
            ControlsHelper.SafeBeginInvoke(this.ParentControl, new MethodInvoker(() => {this.Do_Device_ValueChanged();}));
        }


        private void Do_Device_ValueChanged()
        {
            // A value of Base selects the BTS forward readback and shows the offset key. Any other
            // value selects the MS reverse readback and hides it.
            IEnumParameter<RadioDevice> deviceParm = (IEnumParameter<RadioDevice>)_dataDictionary["Radio Device"];
            if (deviceParm.Value == RadioDevice.Base)
            {
                _deviceButton.Readback1 = _res.GetString("DeviceBTSFwdReadBack1");
                _preDefinedIntervalOffsetButton.Visible = true;
            }
            else
            {
                _deviceButton.Readback1 = _res.GetString("DeviceMSRevReadBack1");
                _preDefinedIntervalOffsetButton.Visible = false;
            }
        }


        private void On_PreDefinedIntervalOffset_ValueChanged(object sender, EventArgs e)
        {
            // Queued the same way as the device handler, so the readback update also runs through
            // ParentControl.
            ControlsHelper.SafeBeginInvoke(this.ParentControl, new MethodInvoker(() => {this.Do_PreDefinedIntervalOffset_ValueChanged();}));
        }


        private void Do_PreDefinedIntervalOffset_ValueChanged()
        {
            // The value is cast to the enum and compared with ten named members in turn. For
            // example, MAC_plus_Offset2 selects the "Mac3" string, while any value not listed
            // falls through to the full readback.
            IEnumParameter preDefinedIntervalOffsetParm = _dataDictionary.SafeGet<IEnumParameter>("CDMA1XEVDO_Mode_Pre-Defined Interval/Offset");

            if (((Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset)preDefinedIntervalOffsetParm.Value) == Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Idle_Slot)
            {
                _preDefinedIntervalOffsetButton.Readback1 = _res.GetString("PreDefinedIntervalOffsetIdleSlot1ReadBack1");
            }
            else if (((Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset)preDefinedIntervalOffsetParm.Value) == Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Idle_Slot_plus_Offset1)
            {
                _preDefinedIntervalOffsetButton.Readback1 = _res.GetString("PreDefinedIntervalOffsetIdleSlot2ReadBack1");
            }
            else if (((Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset)preDefinedIntervalOffsetParm.Value) == Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Half_Slot)
            {
                _preDefinedIntervalOffsetButton.Readback1 = _res.GetString("PreDefinedIntervalOffsetHalfSlot1ReadBack1");
            }
            else if (((Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset)preDefinedIntervalOffsetParm.Value) == Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Half_Slot_plus_Offset1)
            {
                _preDefinedIntervalOffsetButton.Readback1 = _res.GetString("PreDefinedIntervalOffsetHalfSlot2ReadBack1");
            }
            else if (((Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset)preDefinedIntervalOffsetParm.Value) == Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Pilot)
            {
                _preDefinedIntervalOffsetButton.Readback1 = _res.GetString("PreDefinedIntervalOffsetPilot1ReadBack1");
            }
            else if (((Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset)preDefinedIntervalOffsetParm.Value) == Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Pilot_plus_Offset1)
            {
                _preDefinedIntervalOffsetButton.Readback1 = _res.GetString("PreDefinedIntervalOffsetPilot2ReadBack1");
            }
            else if (((Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset)preDefinedIntervalOffsetParm.Value) == Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.MAC)
            {
                _preDefinedIntervalOffsetButton.Readback1 = _res.GetString("PreDefinedIntervalOffsetMac1ReadBack1");
            }
            else if (((Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset)preDefinedIntervalOffsetParm.Value) == Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.MAC_plus_Offset1)
            {
                _preDefinedIntervalOffsetButton.Readback1 = _res.GetString("PreDefinedIntervalOffsetMac2ReadBack1");
            }
            else if (((Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset)preDefinedIntervalOffsetParm.Value) == Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.MAC_plus_Offset2)
            {
                _preDefinedIntervalOffsetButton.Readback1 = _res.GetString("PreDefinedIntervalOffsetMac3ReadBack1");
            }
            else if (((Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset)preDefinedIntervalOffsetParm.Value) == Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.MAC_plus_Offset3)
            {
                _preDefinedIntervalOffsetButton.Readback1 = _res.GetString("PreDefinedIntervalOffsetMac4ReadBack1");
            }
             else
            {
                _preDefinedIntervalOffsetButton.Readback1 = _res.GetString("PreDefinedIntervalOffsetFullReadBack1");
            }
        }

        /// <summary>
        /// The two Do_ methods run first so readbacks reflect current values.
        /// SetPreDefinedIntervalOffsetVisible runs last, so its Mobile test decides the final
        /// visibility and overrides the Base test in Do_Device_ValueChanged for any device value
        /// other than Base or Mobile.
        /// </summary>
        private void OnActiveContext(object sender, System.EventArgs e)
        {
            this.Do_Device_ValueChanged();
            this.Do_PreDefinedIntervalOffset_ValueChanged();

            this.SetPreDefinedIntervalOffsetVisible();
        }

        /// <summary>
        /// Hides the offset key only when the device is Mobile and shows it for every other device
        /// value.
        /// </summary>
        private void SetPreDefinedIntervalOffsetVisible()
        {
            IEnumParameter<RadioDevice> deviceParm = (IEnumParameter<RadioDevice>)_dataDictionary["Radio Device"];

            if (deviceParm.Value == RadioDevice.Mobile)
            {
                _preDefinedIntervalOffsetButton.Visible = false;
            }
            else
            {
                _preDefinedIntervalOffsetButton.Visible = true;
            }
        }

        /// <summary>
        /// Deactivation recomputes only the offset key's visibility and leaves the readback text as
        /// it was.
        /// </summary>
        private void OnInactiveContext(object sender, System.EventArgs e)
        {
            this.SetPreDefinedIntervalOffsetVisible();
         }
        #endregion
    }
}
