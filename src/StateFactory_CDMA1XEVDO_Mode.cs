/*
 * Creates the mode's own parameters: the pre-defined interval/offset enum, which starts at Off,
 * the physical layer subtype enum, which starts at SubType01, and a boolean reset flag, which
 * starts false. Each key carries the "CDMA1XEVDO_Mode_" prefix. Each parameter's Value is set to
 * its default before it is added to the data dictionary.
 */
using Agilent.SA.InstInterfaces;
using Keysight.SA.Data;

namespace Agilent.SA.Application.CDMA1XEVDO
{
    /// <summary>
    /// Puts the mode's own parameters into the data dictionary.
    /// </summary>
    public class StateFactory_CDMA1XEVDO_Mode : StateFactory
    {
        public StateFactory_CDMA1XEVDO_Mode(IDataDictionary data) : base(data)
        {
        }

        public override void CreateStates()
        {
            var preDefinedIO = new EnumParameter<Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset>();
            // Keys hold spaces and a slash, so they must be given whole, as in "get
            // CDMA1XEVDO_Mode_Pre-Defined Interval/Offset" in the example host.
            preDefinedIO.Key = "CDMA1XEVDO_Mode_Pre-Defined Interval/Offset";
            preDefinedIO.DefaultValue = Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset.Off;
            // Value is copied from DefaultValue explicitly, so the parameter starts at its
            // default.
            preDefinedIO.Value = preDefinedIO.DefaultValue;
            DataDictionary.Add(preDefinedIO.Key, preDefinedIO);

            var physicalLayerSubType = new EnumParameter<Enum_CDMA1XEVDO_Mode_PhysicalLayerSubType>();
            // The example host's set splits at the last space, so "set CDMA1XEVDO_Mode_Physical
            // Layer SubType SubType2" reaches this key.
            physicalLayerSubType.Key = "CDMA1XEVDO_Mode_Physical Layer SubType";
            physicalLayerSubType.DefaultValue = Enum_CDMA1XEVDO_Mode_PhysicalLayerSubType.SubType01;
            physicalLayerSubType.Value = physicalLayerSubType.DefaultValue;
            DataDictionary.Add(physicalLayerSubType.Key, physicalLayerSubType);

            var resetPreDefinedIO = new BooleanParameter();
            resetPreDefinedIO.Key = "CDMA1XEVDO_Mode_Reset PreDefinedIO";
            resetPreDefinedIO.DefaultValue = false;
            resetPreDefinedIO.Value = resetPreDefinedIO.DefaultValue;
            DataDictionary.Add(resetPreDefinedIO.Key, resetPreDefinedIO);
        }
    }
}
