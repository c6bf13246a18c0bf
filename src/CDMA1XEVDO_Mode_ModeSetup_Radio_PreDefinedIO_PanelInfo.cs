/*
 * Builds an eleven-key soft panel that picks one value of the enum parameter
 * "CDMA1XEVDO_Mode_Pre-Defined Interval/Offset" and keeps the keys' check marks in step with that
 * value. InitializeSoftPanelInfo creates and labels the keys, lays them out over two pages, and
 * groups all eleven in one OneOfNInfoList bound to the parameter. The parameter's
 * AfterValueChanged event, subscribed in ConnectEvents, and OnActiveContext both lead to
 * Update_PreDefinedIntervalOffset_Collection_SoftKeys, which redraws the marks. A click handler
 * writes its key's enum value unless "Radio Device" is Ext_App_Ref, then calls Previous() and
 * UpdateGateDelay. UpdateGateDelay flips "CDMA1XEVDO_Mode_Reset PreDefinedIO" when the measurement
 * is named SEM.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

using Keysight.SA.Data;

using Agilent.SA.Utils;
using Agilent.SA.AppCommon;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Application;
using Agilent.SA.Application.ReconcileTypes;
using Agilent.SA.Types;

/********************************************************************
// Generated using the Soft Panel Wizard on 7/30/2012 9:42:07 AM
// Select menu - specify the text and help ID for the menu
// Soft Panel - generate new soft panel, add buttons, bind to DCOs
********************************************************************/

namespace Agilent.SA.Application.CDMA1XEVDO
{
	/// <summary>
	/// Summary description for ModeSetup_Radio_PreDefinedIO_PanelInfo.
	///
	/// This class is the base class for the panel. Getting panel specific
	///    information correct and wired up is essential in application commission.
	/// Listed below are some general rules about renaming objects, terminology used
	///    and other helpful hints.
	///
	/// IdentifierTerms
	///  DCO  -  Data Channel Object - the data variable itself. Shared between all renderers
	///  Panel - (this) Soft Panel, holds onto groups of soft keys
	///  SoftKey - This is the object part that you see on the panel. It is "wired up" to a DCO.
	/// </summary>

	public class CDMA1XEVDO_Mode_ModeSetup_Radio_PreDefinedIO_PanelInfo : SoftPanelInfo
	{
		/// <summary>
		/// _theMeas is basically an alias for the CurrentMeasurement that this panel is associated with
		/// </summary>
		private MeasurementBase	_theMeas = null;
		/// <summary>
		/// The panel title and every key label are looked up here by resource name, such as
		/// "IdleSlot1LabelText1" or "Title", against resources tied to this class's type.
		/// </summary>
		private ResourceManager	_res	 = new ResourceManager(typeof(CDMA1XEVDO_Mode_ModeSetup_Radio_PreDefinedIO_PanelInfo));

		/// <summary>
		/// With this constructor _theMeas stays null, because the measurement is supplied only
		/// through args in the other overload.
		/// </summary>
		public CDMA1XEVDO_Mode_ModeSetup_Radio_PreDefinedIO_PanelInfo(IDataDictionary data) : base(data)
		{
			InitializeSoftPanelInfo(data);
		}
		public CDMA1XEVDO_Mode_ModeSetup_Radio_PreDefinedIO_PanelInfo(IDataDictionary data, object[] args) : base(data, args)
		{
			// The base constructor runs first. If args is empty this line throws
			// IndexOutOfRangeException, and if args[0] is not a MeasurementBase it throws
			// InvalidCastException, so the panel is never initialized.
			_theMeas = (MeasurementBase)args[0];
			InitializeSoftPanelInfo(data);
		}
		/// <summary>
		/// Every key field is null until SoftKeyInfoFactory.CreateInstance stores an instance in
		/// it, so the creation block has to come before any key property is set.
		/// </summary>
		private void InitializeSoftPanelInfo(IDataDictionary data)
		{
			// This is the panel-level help context, and each key below ends up with this same
			// number.
			HelpContext = 28103;
			// At this point the field passed in is still null; the instance the factory returns is
			// what the field keeps.
			_IdleSlot1Button = SoftKeyInfoFactory.CreateInstance(_IdleSlot1Button);  
			_IdleSlot2Button = SoftKeyInfoFactory.CreateInstance(_IdleSlot2Button);  
			_HalfSlot1Button = SoftKeyInfoFactory.CreateInstance(_HalfSlot1Button);  
			_HalfSlot2Button = SoftKeyInfoFactory.CreateInstance(_HalfSlot2Button);  
			_Pilot1Button = SoftKeyInfoFactory.CreateInstance(_Pilot1Button);  
			_Pilot2Button = SoftKeyInfoFactory.CreateInstance(_Pilot2Button);  
			_Mac1Button = SoftKeyInfoFactory.CreateInstance(_Mac1Button);  
			_Mac2Button = SoftKeyInfoFactory.CreateInstance(_Mac2Button);  
			_Mac3Button = SoftKeyInfoFactory.CreateInstance(_Mac3Button);  
			_Mac4Button = SoftKeyInfoFactory.CreateInstance(_Mac4Button);  
			_FullButton = SoftKeyInfoFactory.CreateInstance(_FullButton);  
				// Each key gets a name, an unchecked immediate-action style, a localized label,
				// the enum member it stands for in ButtonData, its click handler and a position.
				// HelpContext is written twice, and the later value, 28103, replaces the 0.
				_IdleSlot1Button.Name = "_IdleSlot1";
				_IdleSlot1Button.ButtonStyle = ImmediateActionStyle.Unchecked;
				_IdleSlot1Button.LabelText1 = _res.GetString("IdleSlot1LabelText1");
				_IdleSlot1Button.ButtonData = Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Idle_Slot;
				_IdleSlot1Button.Click = new EventHandler(On_IdleSlot1Button_Clicked);
				_IdleSlot1Button.HelpContext = 0; // zero means default to panel context
				// Positions count from 0 within each page. The six keys before the page break take
				// 0 to 5, and the five after it take 0 to 4.
				_IdleSlot1Button.Position = 0;
				_IdleSlot1Button.HelpContext = 28103;
				_IdleSlot2Button.Name = "_IdleSlot2";
				_IdleSlot2Button.ButtonStyle = ImmediateActionStyle.Unchecked;
				_IdleSlot2Button.LabelText1 = _res.GetString("IdleSlot2LabelText1");
				// In each pair the second key carries the plus-Offset1 member, so the digit in the
				// key name runs one ahead of the offset number. The Mac keys follow the same rule:
				// Mac2 to Mac4 carry Offset1 to Offset3.
				_IdleSlot2Button.ButtonData = Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Idle_Slot_plus_Offset1;
				_IdleSlot2Button.Click = new EventHandler(On_IdleSlot2Button_Clicked);
				_IdleSlot2Button.HelpContext = 0; // zero means default to panel context
				_IdleSlot2Button.Position = 1;
				_IdleSlot2Button.HelpContext = 28103;
				_HalfSlot1Button.Name = "_HalfSlot1";
				_HalfSlot1Button.ButtonStyle = ImmediateActionStyle.Unchecked;
				_HalfSlot1Button.LabelText1 = _res.GetString("HalfSlot1LabelText1");
				_HalfSlot1Button.ButtonData = Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Half_Slot;
				_HalfSlot1Button.Click = new EventHandler(On_HalfSlot1Button_Clicked);
				_HalfSlot1Button.HelpContext = 0; // zero means default to panel context
				_HalfSlot1Button.Position = 2;
				_HalfSlot1Button.HelpContext = 28103;
				_HalfSlot2Button.Name = "_HalfSlot2";
				_HalfSlot2Button.ButtonStyle = ImmediateActionStyle.Unchecked;
				_HalfSlot2Button.LabelText1 = _res.GetString("HalfSlot2LabelText1");
				_HalfSlot2Button.ButtonData = Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Half_Slot_plus_Offset1;
				_HalfSlot2Button.Click = new EventHandler(On_HalfSlot2Button_Clicked);
				_HalfSlot2Button.HelpContext = 0; // zero means default to panel context
				_HalfSlot2Button.Position = 3;
				_HalfSlot2Button.HelpContext = 28103;
				_Pilot1Button.Name = "_Pilot1";
				_Pilot1Button.ButtonStyle = ImmediateActionStyle.Unchecked;
				_Pilot1Button.LabelText1 = _res.GetString("Pilot1LabelText1");
				_Pilot1Button.ButtonData = Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Pilot;
				_Pilot1Button.Click = new EventHandler(On_Pilot1Button_Clicked);
				_Pilot1Button.HelpContext = 0; // zero means default to panel context
				_Pilot1Button.Position = 4;
				_Pilot1Button.HelpContext = 28103;
				_Pilot2Button.Name = "_Pilot2";
				_Pilot2Button.ButtonStyle = ImmediateActionStyle.Unchecked;
				_Pilot2Button.LabelText1 = _res.GetString("Pilot2LabelText1");
				_Pilot2Button.ButtonData = Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Pilot_plus_Offset1;
				_Pilot2Button.Click = new EventHandler(On_Pilot2Button_Clicked);
				_Pilot2Button.HelpContext = 0; // zero means default to panel context
				_Pilot2Button.Position = 5;
				_Pilot2Button.HelpContext = 28103;
				_Mac1Button.Name = "_Mac1";
				_Mac1Button.ButtonStyle = ImmediateActionStyle.Unchecked;
				_Mac1Button.LabelText1 = _res.GetString("Mac1LabelText1");
				_Mac1Button.ButtonData = Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.MAC;
				_Mac1Button.Click = new EventHandler(On_Mac1Button_Clicked);
				_Mac1Button.HelpContext = 0; // zero means default to panel context
				// Position restarts at 0 here because this key opens the second page, which begins
				// at AddPageBreak.
				_Mac1Button.Position = 0;
				_Mac1Button.HelpContext = 28103;
				_Mac2Button.Name = "_Mac2";
				_Mac2Button.ButtonStyle = ImmediateActionStyle.Unchecked;
				_Mac2Button.LabelText1 = _res.GetString("Mac2LabelText1");
				_Mac2Button.ButtonData = Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.MAC_plus_Offset1;
				_Mac2Button.Click = new EventHandler(On_Mac2Button_Clicked);
				_Mac2Button.HelpContext = 0; // zero means default to panel context
				_Mac2Button.Position = 1;
				_Mac2Button.HelpContext = 28103;
				_Mac3Button.Name = "_Mac3";
				_Mac3Button.ButtonStyle = ImmediateActionStyle.Unchecked;
				_Mac3Button.LabelText1 = _res.GetString("Mac3LabelText1");
				_Mac3Button.ButtonData = Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.MAC_plus_Offset2;
				_Mac3Button.Click = new EventHandler(On_Mac3Button_Clicked);
				_Mac3Button.HelpContext = 0; // zero means default to panel context
				_Mac3Button.Position = 2;
				_Mac3Button.HelpContext = 28103;
				_Mac4Button.Name = "_Mac4";
				_Mac4Button.ButtonStyle = ImmediateActionStyle.Unchecked;
				_Mac4Button.LabelText1 = _res.GetString("Mac4LabelText1");
				_Mac4Button.ButtonData = Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.MAC_plus_Offset3;
				_Mac4Button.Click = new EventHandler(On_Mac4Button_Clicked);
				_Mac4Button.HelpContext = 0; // zero means default to panel context
				_Mac4Button.Position = 3;
				_Mac4Button.HelpContext = 28103;
				_FullButton.Name = "_Full";
				_FullButton.ButtonStyle = ImmediateActionStyle.Unchecked;
				_FullButton.LabelText1 = _res.GetString("FullLabelText1");
				// Full_Limit is the last of the eleven members this panel offers, and its key sits
				// at position 4 of the second page.
				_FullButton.ButtonData = Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Full_Limit;
				_FullButton.Click = new EventHandler(On_FullButton_Clicked);
				_FullButton.HelpContext = 0; // zero means default to panel context
				_FullButton.Position = 4;
				_FullButton.HelpContext = 28103;
			// Keys appear in the order they are added. The six added before AddPageBreak fill the
			// first page, and the five added after it fill the second.
			Add(_IdleSlot1Button);
			Add(_IdleSlot2Button);
			Add(_HalfSlot1Button);
			Add(_HalfSlot2Button);
			Add(_Pilot1Button);
			Add(_Pilot2Button);			
			AddPageBreak();
			Add(_Mac1Button);
			Add(_Mac2Button);
			Add(_Mac3Button);
			Add(_Mac4Button);
			Add(_FullButton);
			Name = "CDMA1XEVDO_Mode_ModeSetup_Radio_PreDefinedIO_PanelInfo";
			Title = _res.GetString("Title");
			// The marks are refreshed when the panel becomes active, so they match the parameter's
			// current value even if no change event has arrived.
			ActiveContext = new EventHandler(OnActiveContext);

			// The group spans both pages, so the one-of-N relation covers all eleven keys together
			// rather than each page on its own.
			OneOfNInfoList predefinedintervaloffsets = new OneOfNInfoList();
			predefinedintervaloffsets.Add(_IdleSlot1Button);
			predefinedintervaloffsets.Add(_IdleSlot2Button);
			predefinedintervaloffsets.Add(_HalfSlot1Button);
			predefinedintervaloffsets.Add(_HalfSlot2Button);
			predefinedintervaloffsets.Add(_Pilot1Button);
			predefinedintervaloffsets.Add(_Pilot2Button);	
			predefinedintervaloffsets.Add(_Mac1Button);
			predefinedintervaloffsets.Add(_Mac2Button);
			predefinedintervaloffsets.Add(_Mac3Button);
			predefinedintervaloffsets.Add(_Mac4Button);
			predefinedintervaloffsets.Add(_FullButton);
			// The as-cast yields null when the entry is not an IParameter; in that case the group
			// is left without a bound parameter and no exception is thrown here.
			predefinedintervaloffsets.BindParameter = data["CDMA1XEVDO_Mode_Pre-Defined Interval/Offset"] as IParameter;
			OneOfNInfoListCollection.Add(predefinedintervaloffsets);
		}

		//=================================================================
		// Events
		//=================================================================		
		override protected void ConnectEvents()
		{
			// The base events are connected first. The subscription below is added only when both
			// the dictionary and the parameter lookup are non-null.
			base.ConnectEvents();
			if( _dataDictionary != null )
			{
				var PreDefinedIntervalOffset = _dataDictionary.SafeGet<IEnumParameter>("CDMA1XEVDO_Mode_Pre-Defined Interval/Offset");
				if( PreDefinedIntervalOffset != null )
					PreDefinedIntervalOffset.AfterValueChanged += new EventHandler(On_PreDefinedIntervalOffset_ValueChanged);
			}
		}

		override protected void DisconnectEvents()
		{
			// Removing a newly created EventHandler still detaches the one added in ConnectEvents,
			// because delegates compare equal when they share target and method. The same null
			// checks skip removal wherever subscribing was skipped.
			base.DisconnectEvents();
			if( _dataDictionary != null )
			{
				var PreDefinedIntervalOffset = _dataDictionary.SafeGet<IEnumParameter>("CDMA1XEVDO_Mode_Pre-Defined Interval/Offset");
				if( PreDefinedIntervalOffset != null )
					PreDefinedIntervalOffset.AfterValueChanged -= new EventHandler(On_PreDefinedIntervalOffset_ValueChanged);
			}
		}

		/// <summary>
		/// The event fires on writes from anywhere, including the click handlers in this class. The
		/// refresh is queued through ControlsHelper.SafeBeginInvoke on ParentControl rather than
		/// run inline, so it happens after this handler returns.
		/// </summary>
		private void On_PreDefinedIntervalOffset_ValueChanged(object sender, EventArgs e)
		{
			ControlsHelper.SafeBeginInvoke(ParentControl, new MethodInvoker(delegate()
			{
				Update_PreDefinedIntervalOffset_Collection_SoftKeys();
			}));
		}

		/// <summary>
		/// This handler does the same refresh synchronously, because it is raised through the panel
		/// itself rather than by the parameter.
		/// </summary>
		private void OnActiveContext(object sender, EventArgs e)
		{
			Update_PreDefinedIntervalOffset_Collection_SoftKeys();
		}

		/// <summary>
		/// Each key is reset to Normal and then marked Checked only if its enum member equals the
		/// parameter's current value, so no key keeps a stale mark. For example, MAC_plus_Offset2
		/// checks only _Mac3Button, and a value matching none of the eleven members leaves every
		/// key Normal.
		/// </summary>
		private void Update_PreDefinedIntervalOffset_Collection_SoftKeys()
		{
			// The parameter is fetched once, and its Value is cast to the enum for each of the
			// eleven comparisons.
			var PreDefinedIntervalOffset = _dataDictionary.SafeGet<IEnumParameter>("CDMA1XEVDO_Mode_Pre-Defined Interval/Offset");
			_IdleSlot1Button.KeyState = SoftKeyStates.Normal;
			if( (Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset)PreDefinedIntervalOffset.Value == Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Idle_Slot ) _IdleSlot1Button.KeyState = SoftKeyStates.Checked;
			_IdleSlot2Button.KeyState = SoftKeyStates.Normal;
			if( (Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset)PreDefinedIntervalOffset.Value == Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Idle_Slot_plus_Offset1 ) _IdleSlot2Button.KeyState = SoftKeyStates.Checked;
			_HalfSlot1Button.KeyState = SoftKeyStates.Normal;
			if( (Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset)PreDefinedIntervalOffset.Value == Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Half_Slot ) _HalfSlot1Button.KeyState = SoftKeyStates.Checked;
			_HalfSlot2Button.KeyState = SoftKeyStates.Normal;
			if( (Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset)PreDefinedIntervalOffset.Value == Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Half_Slot_plus_Offset1 ) _HalfSlot2Button.KeyState = SoftKeyStates.Checked;
			_Pilot1Button.KeyState = SoftKeyStates.Normal;
			if( (Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset)PreDefinedIntervalOffset.Value == Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Pilot ) _Pilot1Button.KeyState = SoftKeyStates.Checked;
			_Pilot2Button.KeyState = SoftKeyStates.Normal;
			if( (Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset)PreDefinedIntervalOffset.Value == Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Pilot_plus_Offset1 ) _Pilot2Button.KeyState = SoftKeyStates.Checked;
			_Mac1Button.KeyState = SoftKeyStates.Normal;
			if( (Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset)PreDefinedIntervalOffset.Value == Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.MAC ) _Mac1Button.KeyState = SoftKeyStates.Checked;
			_Mac2Button.KeyState = SoftKeyStates.Normal;
			if( (Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset)PreDefinedIntervalOffset.Value == Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.MAC_plus_Offset1 ) _Mac2Button.KeyState = SoftKeyStates.Checked;
			_Mac3Button.KeyState = SoftKeyStates.Normal;
			if( (Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset)PreDefinedIntervalOffset.Value == Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.MAC_plus_Offset2 ) _Mac3Button.KeyState = SoftKeyStates.Checked;
			_Mac4Button.KeyState = SoftKeyStates.Normal;
			if( (Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset)PreDefinedIntervalOffset.Value == Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.MAC_plus_Offset3 ) _Mac4Button.KeyState = SoftKeyStates.Checked;
			_FullButton.KeyState = SoftKeyStates.Normal;
			if( (Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset)PreDefinedIntervalOffset.Value == Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Full_Limit ) _FullButton.KeyState = SoftKeyStates.Checked;
		}

		private void On_IdleSlot1Button_Clicked(object sender, EventArgs e)
		{
			// The refresh runs first, against the value that is current before the click, so the
			// marks show the stored selection even when the click is refused below.
			Update_PreDefinedIntervalOffset_Collection_SoftKeys();
			// Do not allow if Radio Device is App Extern
			var radioDevice = _dataDictionary["Radio Device"] as IEnumParameter<RadioDevice>;
			// With Radio Device at Ext_App_Ref the click has no effect: the value is not written,
			// and neither Previous() nor UpdateGateDelay runs.
			if( radioDevice.Value == RadioDevice.Ext_App_Ref )
				return;
			var PreDefinedIntervalOffset = _dataDictionary.SafeGet<IEnumParameter>("CDMA1XEVDO_Mode_Pre-Defined Interval/Offset");
			// The refresh at the top saw the old value, so moving the mark onto this key depends
			// on the AfterValueChanged refresh or a later OnActiveContext.
			PreDefinedIntervalOffset.Value = Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Idle_Slot;
			Previous();
			// UpdateGateDelay is reached only on the accepted path, after the new value has been
			// written and Previous() has been called.
			UpdateGateDelay();
		}

		/// <summary>
		/// This handler follows the same steps and refusal rule, but writes Idle_Slot_plus_Offset1.
		/// </summary>
		private void On_IdleSlot2Button_Clicked(object sender, EventArgs e)
		{
			Update_PreDefinedIntervalOffset_Collection_SoftKeys();
			// Do not allow if Radio Device is App Extern
			var radioDevice = _dataDictionary["Radio Device"] as IEnumParameter<RadioDevice>;
			if( radioDevice.Value == RadioDevice.Ext_App_Ref )
				return;
			var PreDefinedIntervalOffset = _dataDictionary.SafeGet<IEnumParameter>("CDMA1XEVDO_Mode_Pre-Defined Interval/Offset");
			PreDefinedIntervalOffset.Value = Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Idle_Slot_plus_Offset1;
			Previous();
			UpdateGateDelay();
		}

		/// <summary>
		/// This handler follows the same sequence and writes Half_Slot when Radio Device is not
		/// Ext_App_Ref.
		/// </summary>
		private void On_HalfSlot1Button_Clicked(object sender, EventArgs e)
		{
			Update_PreDefinedIntervalOffset_Collection_SoftKeys();
			// Do not allow if Radio Device is App Extern
			var radioDevice = _dataDictionary["Radio Device"] as IEnumParameter<RadioDevice>;
			if( radioDevice.Value == RadioDevice.Ext_App_Ref )
				return;
			var PreDefinedIntervalOffset = _dataDictionary.SafeGet<IEnumParameter>("CDMA1XEVDO_Mode_Pre-Defined Interval/Offset");
			PreDefinedIntervalOffset.Value = Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Half_Slot;
			Previous();
			UpdateGateDelay();
		}

		/// <summary>
		/// This handler follows the same sequence and writes Half_Slot_plus_Offset1, the member for
		/// the fourth key on page one.
		/// </summary>
		private void On_HalfSlot2Button_Clicked(object sender, EventArgs e)
		{
			Update_PreDefinedIntervalOffset_Collection_SoftKeys();
			// Do not allow if Radio Device is App Extern
			var radioDevice = _dataDictionary["Radio Device"] as IEnumParameter<RadioDevice>;
			if( radioDevice.Value == RadioDevice.Ext_App_Ref )
				return;
			var PreDefinedIntervalOffset = _dataDictionary.SafeGet<IEnumParameter>("CDMA1XEVDO_Mode_Pre-Defined Interval/Offset");
			PreDefinedIntervalOffset.Value = Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Half_Slot_plus_Offset1;
			Previous();
			UpdateGateDelay();
		}

		/// <summary>
		/// This handler follows the same sequence and writes Pilot; a refused click still refreshes
		/// the marks first.
		/// </summary>
		private void On_Pilot1Button_Clicked(object sender, EventArgs e)
		{
			Update_PreDefinedIntervalOffset_Collection_SoftKeys();
			// Do not allow if Radio Device is App Extern
			var radioDevice = _dataDictionary["Radio Device"] as IEnumParameter<RadioDevice>;
			if( radioDevice.Value == RadioDevice.Ext_App_Ref )
				return;
			var PreDefinedIntervalOffset = _dataDictionary.SafeGet<IEnumParameter>("CDMA1XEVDO_Mode_Pre-Defined Interval/Offset");
			PreDefinedIntervalOffset.Value = Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Pilot;
			Previous();
			UpdateGateDelay();
		}

		/// <summary>
		/// This handler follows the same sequence and writes Pilot_plus_Offset1, the last key on
		/// the first page.
		/// </summary>
		private void On_Pilot2Button_Clicked(object sender, EventArgs e)
		{
			Update_PreDefinedIntervalOffset_Collection_SoftKeys();
			// Do not allow if Radio Device is App Extern
			var radioDevice = _dataDictionary["Radio Device"] as IEnumParameter<RadioDevice>;
			if( radioDevice.Value == RadioDevice.Ext_App_Ref )
				return;
			var PreDefinedIntervalOffset = _dataDictionary.SafeGet<IEnumParameter>("CDMA1XEVDO_Mode_Pre-Defined Interval/Offset");
			PreDefinedIntervalOffset.Value = Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Pilot_plus_Offset1;
			Previous();
			UpdateGateDelay();
		}

		/// <summary>
		/// This handler, for the first key of page two, follows the same sequence and writes MAC.
		/// </summary>
		private void On_Mac1Button_Clicked(object sender, EventArgs e)
		{
			Update_PreDefinedIntervalOffset_Collection_SoftKeys();
			// Do not allow if Radio Device is App Extern
			var radioDevice = _dataDictionary["Radio Device"] as IEnumParameter<RadioDevice>;
			if( radioDevice.Value == RadioDevice.Ext_App_Ref )
				return;
			var PreDefinedIntervalOffset = _dataDictionary.SafeGet<IEnumParameter>("CDMA1XEVDO_Mode_Pre-Defined Interval/Offset");
			PreDefinedIntervalOffset.Value = Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.MAC;
			Previous();
			UpdateGateDelay();
		}

		/// <summary>
		/// This handler follows the same sequence and writes MAC_plus_Offset1, even though the key
		/// is named Mac2.
		/// </summary>
		private void On_Mac2Button_Clicked(object sender, EventArgs e)
		{
			Update_PreDefinedIntervalOffset_Collection_SoftKeys();
			// Do not allow if Radio Device is App Extern
			var radioDevice = _dataDictionary["Radio Device"] as IEnumParameter<RadioDevice>;
			if( radioDevice.Value == RadioDevice.Ext_App_Ref )
				return;
			var PreDefinedIntervalOffset = _dataDictionary.SafeGet<IEnumParameter>("CDMA1XEVDO_Mode_Pre-Defined Interval/Offset");
			PreDefinedIntervalOffset.Value = Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.MAC_plus_Offset1;
			Previous();
			UpdateGateDelay();
		}

		/// <summary>
		/// This handler follows the same sequence and writes MAC_plus_Offset2 for the key named
		/// Mac3.
		/// </summary>
		private void On_Mac3Button_Clicked(object sender, EventArgs e)
		{
			Update_PreDefinedIntervalOffset_Collection_SoftKeys();
			// Do not allow if Radio Device is App Extern
			var radioDevice = _dataDictionary["Radio Device"] as IEnumParameter<RadioDevice>;
			if( radioDevice.Value == RadioDevice.Ext_App_Ref )
				return;
			var PreDefinedIntervalOffset = _dataDictionary.SafeGet<IEnumParameter>("CDMA1XEVDO_Mode_Pre-Defined Interval/Offset");
			PreDefinedIntervalOffset.Value = Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.MAC_plus_Offset2;
			Previous();
			UpdateGateDelay();
		}

		/// <summary>
		/// This handler follows the same sequence and writes MAC_plus_Offset3 for the key named
		/// Mac4.
		/// </summary>
		private void On_Mac4Button_Clicked(object sender, EventArgs e)
		{
			Update_PreDefinedIntervalOffset_Collection_SoftKeys();
			// Do not allow if Radio Device is App Extern
			var radioDevice = _dataDictionary["Radio Device"] as IEnumParameter<RadioDevice>;
			if( radioDevice.Value == RadioDevice.Ext_App_Ref )
				return;
			var PreDefinedIntervalOffset = _dataDictionary.SafeGet<IEnumParameter>("CDMA1XEVDO_Mode_Pre-Defined Interval/Offset");
			PreDefinedIntervalOffset.Value = Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.MAC_plus_Offset3;
			Previous();
			UpdateGateDelay();
		}

		/// <summary>
		/// This handler follows the same sequence and writes Full_Limit, then calls Previous() and
		/// UpdateGateDelay like every accepted click.
		/// </summary>
		private void On_FullButton_Clicked(object sender, EventArgs e)
		{
			Update_PreDefinedIntervalOffset_Collection_SoftKeys();
			// Do not allow if Radio Device is App Extern
			var radioDevice = _dataDictionary["Radio Device"] as IEnumParameter<RadioDevice>;
			if( radioDevice.Value == RadioDevice.Ext_App_Ref )
				return;
			var PreDefinedIntervalOffset = _dataDictionary.SafeGet<IEnumParameter>("CDMA1XEVDO_Mode_Pre-Defined Interval/Offset");
			PreDefinedIntervalOffset.Value = Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Full_Limit;
			Previous();
			UpdateGateDelay();
		}
		
		/// <summary>
		/// _IdleSlot1Button belongs to predefinedintervaloffsets
		/// _IdleSlot2Button belongs to predefinedintervaloffsets
		/// _HalfSlot1Button belongs to predefinedintervaloffsets
		/// _HalfSlot2Button belongs to predefinedintervaloffsets
		/// _Pilot1Button belongs to predefinedintervaloffsets
		/// _Pilot2Button belongs to predefinedintervaloffsets
		/// _Mac1Button belongs to predefinedintervaloffsets
		/// _Mac2Button belongs to predefinedintervaloffsets
		/// _Mac3Button belongs to predefinedintervaloffsets
		/// _Mac4Button belongs to predefinedintervaloffsets
		/// _FullButton belongs to predefinedintervaloffsets
		/// </summary>
		private IOneOfNSelectionSoftKeyInfo _IdleSlot1Button;
		/// <summary>
		/// These fields are assigned only in InitializeSoftPanelInfo, and the refresh and click
		/// handlers use them without null checks.
		/// </summary>
		private IOneOfNSelectionSoftKeyInfo _IdleSlot2Button;
		private IOneOfNSelectionSoftKeyInfo _HalfSlot1Button;
		private IOneOfNSelectionSoftKeyInfo _HalfSlot2Button;
		private IOneOfNSelectionSoftKeyInfo _Pilot1Button;
		private IOneOfNSelectionSoftKeyInfo _Pilot2Button;
		private IOneOfNSelectionSoftKeyInfo _Mac1Button;
		private IOneOfNSelectionSoftKeyInfo _Mac2Button;
		private IOneOfNSelectionSoftKeyInfo _Mac3Button;
		private IOneOfNSelectionSoftKeyInfo _Mac4Button;
		private IOneOfNSelectionSoftKeyInfo _FullButton;

		/// <summary>
		/// The boolean is inverted rather than set, so every accepted click on an SEM measurement
		/// changes its value, whatever it held before. The name is trimmed and upper-cased before
		/// comparison, so " sem " matches as well. For any other name the parameter is fetched but
		/// left unchanged.
		/// </summary>
		private void UpdateGateDelay()
		{
			var resetPreDefinedIO = _dataDictionary.SafeGet<IBooleanParameter>("CDMA1XEVDO_Mode_Reset PreDefinedIO");
			if( _theMeas.Name.Trim().ToUpper() == "SEM" )
				resetPreDefinedIO.Value = !resetPreDefinedIO.Value;
		}
	}
}
