/*
 * Fills in the inherited mode setup keys for CDMA1XEVDO: a Radio branch, a Demod branch and the
 * restore-defaults key, each given a position and a help context. It then sets the panel's name
 * and title.
 */
using System.Resources;
using Agilent.SA.Utils;

using Keysight.SA.Data;
using Agilent.SA.AppCommon;

using Agilent.SA.Application;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Instrument.Shared;
using Agilent.SA.Application.ResourceCatalog;

namespace Agilent.SA.Application.CDMA1XEVDO
{
    public class CDMA1XEVDO_Mode_ModeSetup_PanelInfo : ModeSetupPanelInfo
    {
        private MeasurementBase _theMeas;
        private ResourceManager _res;
        public CDMA1XEVDO_Mode_ModeSetup_PanelInfo(IDataDictionary data, object[] args) : 
            base(data, args)
        {
            // args[0] must be a MeasurementBase or null; it is passed on to both branch panels.
            _theMeas = (MeasurementBase)args[0];
            _res = new ResourceManager(typeof(CDMA1XEVDO_Mode_ModeSetup_PanelInfo));
            InitializeSoftPanelInfo();
        }

        private void InitializeSoftPanelInfo()
        {
            HelpContext = 28100;

            RadioKey.ButtonStyle = BranchStyle.Standard;
            RadioKey.LabelText1 = _res.GetString("RadioLabelText1");
            RadioKey.BranchContext = new SoftPanelActivationInfo(typeof(CDMA1XEVDO_Mode_ModeSetup_Radio_PanelInfo), _theMeas);
            RadioKey.Position = 0;
            RadioKey.HelpContext = 28123;
            DemodKey.ButtonStyle = BranchStyle.Standard;
            DemodKey.LabelText1 = _res.GetString("DemodLabelText1");
            DemodKey.BranchContext = new SoftPanelActivationInfo(typeof(CDMA1XEVDO_Mode_ModeSetup_Demod_PanelInfo), _theMeas);
            // Keys go at positions 0 (Radio), 3 (Demod) and 6 (restore defaults); only the restore
            // key's style and label are left as inherited.
            DemodKey.Position = 3;
            DemodKey.HelpContext = 28124;
            RestoreModeDefaultsKey.Position = 6;
            RestoreModeDefaultsKey.HelpContext = 28104;

            Name = @"CDMA1XEVDO_Mode_ModeSetup_PanelInfo";
            Title = _res.GetString("Title");

        }

    }
}
