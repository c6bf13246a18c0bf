/*
 * Builds a panel of two one-of-N keys for choosing the radio device, BTS or MS, grouped in a list
 * bound to the "Radio Device" parameter. Both constructors create the resource manager first and
 * then run the single setup routine. That routine labels the keys from resources and adds them
 * both to the panel and to the group. Each click handler writes its key's RadioDevice value into
 * the same parameter and calls Previous().
 */
using System;
using System.Resources;
using Agilent.SA.Types;
using Agilent.SA.Utils;

using Keysight.SA.Data;
using Agilent.SA.AppCommon;

using Agilent.SA.Application;
using Agilent.SA.InstInterfaces;


namespace Agilent.SA.Application.CDMA1XEVDO
{
    public class CDMA1XEVDO_Mode_ModeSetup_Radio_Device_PanelInfo : SoftPanelInfo
    {
        private ResourceManager _res;
    #region Controls
        IOneOfNSelectionSoftKeyInfo _bTSFwdButton;
        IOneOfNSelectionSoftKeyInfo _mSRevButton;
    #endregion

        #region Constructors
        public CDMA1XEVDO_Mode_ModeSetup_Radio_Device_PanelInfo(IDataDictionary data) : base(data)
        {
            _res = new ResourceManager(typeof(CDMA1XEVDO_Mode_ModeSetup_Radio_Device_PanelInfo));
            InitializeSoftPanelInfo(data);
        }

        public CDMA1XEVDO_Mode_ModeSetup_Radio_Device_PanelInfo(IDataDictionary data, object[] args) : base(data, args)
        {
            _res = new ResourceManager(typeof(CDMA1XEVDO_Mode_ModeSetup_Radio_Device_PanelInfo));
            InitializeSoftPanelInfo(data);
        }
        #endregion

        #region Initialization
        private void InitializeSoftPanelInfo(IDataDictionary data)
        {
            HelpContext = 28101;

            // The fields are still null when passed in; the factory's results are stored back
            // before any property is set.
            _bTSFwdButton = SoftKeyInfoFactory.CreateInstance(_bTSFwdButton);
            _mSRevButton = SoftKeyInfoFactory.CreateInstance(_mSRevButton);
            _bTSFwdButton.ButtonStyle = ImmediateActionStyle.Standard;
            _bTSFwdButton.LabelText1 = _res.GetString("BTSFwdLabelText1");
            // ButtonData holds each key's RadioDevice value: BTS at position 0, MS at position 1.
            _bTSFwdButton.ButtonData = Agilent.SA.Types.RadioDevice.BTS;
            _bTSFwdButton.Click = On_BTSFwdButton_Clicked;
            _bTSFwdButton.Position = 0;
            _bTSFwdButton.HelpContext = 28101;
            _mSRevButton.ButtonStyle = ImmediateActionStyle.Standard;
            _mSRevButton.LabelText1 = _res.GetString("MSRevLabelText1");
            _mSRevButton.ButtonData = Agilent.SA.Types.RadioDevice.MS;
            _mSRevButton.Click = On_MSRevButton_Clicked;
            _mSRevButton.Position = 1;
            _mSRevButton.HelpContext = 28101;

            Add(_bTSFwdButton);
            Add(_mSRevButton);

            Name = "CDMA1XEVDO_Mode_ModeSetup_Radio_Device_PanelInfo";
            Title = _res.GetString("Title");

            OneOfNInfoList rg = new OneOfNInfoList();
            rg.Add(_bTSFwdButton);
            rg.Add(_mSRevButton);

            rg.BindParameter = data["Radio Device"] as IParameter;
            OneOfNInfoListCollection.Add(rg);
        }
        #endregion Initialization
    #region Events Handling
        private void On_BTSFwdButton_Clicked(object sender, EventArgs e)
        {
            // A direct cast, unlike the SafeGet lookup in the subtype panel: an entry of another
            // type throws InvalidCastException.
            var radioDevice = (IEnumParameter<Agilent.SA.Types.RadioDevice>)(_dataDictionary["Radio Device"]);
            radioDevice.Value = Agilent.SA.Types.RadioDevice.BTS;
            Previous();
        }
        private void On_MSRevButton_Clicked(object sender, EventArgs e)
        {
            // Same lookup as the BTS handler, writing MS instead.
            var radioDevice = (IEnumParameter<Agilent.SA.Types.RadioDevice>)(_dataDictionary["Radio Device"]);
            radioDevice.Value = Agilent.SA.Types.RadioDevice.MS;
            Previous();
        }
    #endregion
    }
}
