/*
 * Builds a soft-key panel of three one-of-N keys for choosing the CDMA1XEVDO physical layer
 * subtype. Both constructors create the resource manager first and then run one setup routine.
 * That routine makes the keys, labels them from resources, adds them to the panel and groups them
 * in a list bound to the "CDMA1XEVDO_Mode_Physical Layer SubType" parameter. Each key's click
 * handler writes its own enum value into that same parameter and then calls Previous().
 */
using System;
using System.Resources;

using Keysight.SA.Data;
using Agilent.SA.AppCommon;

using Agilent.SA.Utils;

using Agilent.SA.Application;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Application.CDMA1XEVDO
{
    public class CDMA1XEVDO_Mode_ModeSetup_Demod_PLSubType_PanelInfo : SoftPanelInfo
    {
        /// <summary>
        /// Created in each constructor before setup runs, because every key label and the title are
        /// read through it.
        /// </summary>
        private ResourceManager _res;
	#region Controls
	    IOneOfNSelectionSoftKeyInfo _subType01Button;
	    IOneOfNSelectionSoftKeyInfo _subType2Button;
	    IOneOfNSelectionSoftKeyInfo _subType3Button;
	#endregion

        #region Constructors
        public CDMA1XEVDO_Mode_ModeSetup_Demod_PLSubType_PanelInfo(IDataDictionary data) : base(data)
        {
            _res = new ResourceManager(typeof(CDMA1XEVDO_Mode_ModeSetup_Demod_PLSubType_PanelInfo));
            InitializeSoftPanelInfo(data);
        }

        /// <summary>
        /// The args array goes only to the base class; this panel reads nothing from it.
        /// </summary>
        public CDMA1XEVDO_Mode_ModeSetup_Demod_PLSubType_PanelInfo(IDataDictionary data, object[] args) : base(data, args)
        {
            _res = new ResourceManager(typeof(CDMA1XEVDO_Mode_ModeSetup_Demod_PLSubType_PanelInfo));
            InitializeSoftPanelInfo(data);
        }
        #endregion

        #region Initialization
        private void InitializeSoftPanelInfo(IDataDictionary data)
        {
            HelpContext = 28102;

            // Each field is still null when passed here; the factory's result is stored back into
            // it before any property is set.
            _subType01Button = SoftKeyInfoFactory.CreateInstance(_subType01Button);
            _subType2Button = SoftKeyInfoFactory.CreateInstance(_subType2Button);
            _subType3Button = SoftKeyInfoFactory.CreateInstance(_subType3Button);
            _subType01Button.ButtonStyle = ImmediateActionStyle.Standard;
            _subType01Button.LabelText1 = _res.GetString("SubType01LabelText1");
            _subType01Button.ButtonData = Enum_CDMA1XEVDO_Mode_PhysicalLayerSubType.SubType01;
            _subType01Button.Click = On_SubType01Button_Clicked;
            // Position sets the key order: SubType01 at 0, SubType2 at 1, SubType3 at 2.
            _subType01Button.Position = 0;
            _subType01Button.HelpContext = 28102;
            _subType2Button.ButtonStyle = ImmediateActionStyle.Standard;
            _subType2Button.LabelText1 = _res.GetString("SubType2LabelText1");
            _subType2Button.ButtonData = Enum_CDMA1XEVDO_Mode_PhysicalLayerSubType.SubType2;
            _subType2Button.Click = On_SubType2Button_Clicked;
            _subType2Button.Position = 1;
            _subType2Button.HelpContext = 28102;
            // Only this key uses the PrevDenPreset style and carries supplemental text; the other
            // two are Standard.
            _subType3Button.ButtonStyle = ImmediateActionStyle.PrevDenPreset;
            _subType3Button.LabelText1 = _res.GetString("SubType3LabelText1");
            _subType3Button.SupplementalText = _res.GetString("SubType3SupplementalText");
            _subType3Button.ButtonData = Enum_CDMA1XEVDO_Mode_PhysicalLayerSubType.SubType3;
            _subType3Button.Click = On_SubType3Button_Clicked;
            _subType3Button.Position = 2;
            _subType3Button.HelpContext = 28102;

            // Adding the keys to the panel and adding them to the group below are separate steps;
            // the group joins them into one one-of-N set tied to a single parameter.
            Add(_subType01Button);
            Add(_subType2Button);
            Add(_subType3Button);

            Name = "CDMA1XEVDO_Mode_ModeSetup_Demod_PLSubType_PanelInfo";
            Title = _res.GetString("Title");

            OneOfNInfoList rg = new OneOfNInfoList();
            rg.Add(_subType01Button);
            rg.Add(_subType2Button);
            rg.Add(_subType3Button);

            // The key must match the one the click handlers use, space included; because of the as
            // cast, an entry that is not an IParameter binds null.
            rg.BindParameter = data["CDMA1XEVDO_Mode_Physical Layer SubType"] as IParameter;
            OneOfNInfoListCollection.Add(rg);
        }
        #endregion Initialization
	#region Events Handling

        private void On_SubType01Button_Clicked(object sender, EventArgs e)
        {
            // Writes SubType01 to the parameter the group is bound to, then calls Previous(); the
            // other two handlers differ only in the value they write.
            var physicalLayerSubType = _dataDictionary.SafeGet<IEnumParameter>("CDMA1XEVDO_Mode_Physical Layer SubType");
            physicalLayerSubType.Value = Enum_CDMA1XEVDO_Mode_PhysicalLayerSubType.SubType01;
            Previous();
        }
        private void On_SubType2Button_Clicked(object sender, EventArgs e)
        {
            var physicalLayerSubType = _dataDictionary.SafeGet<IEnumParameter>("CDMA1XEVDO_Mode_Physical Layer SubType");
            physicalLayerSubType.Value = Enum_CDMA1XEVDO_Mode_PhysicalLayerSubType.SubType2;
            Previous();
        }
        private void On_SubType3Button_Clicked(object sender, EventArgs e)
        {
            var physicalLayerSubType = _dataDictionary.SafeGet<IEnumParameter>("CDMA1XEVDO_Mode_Physical Layer SubType");
            physicalLayerSubType.Value = Enum_CDMA1XEVDO_Mode_PhysicalLayerSubType.SubType3;
            Previous();
        }
	#endregion
	}
}
