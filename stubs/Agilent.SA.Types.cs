// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
namespace Agilent.SA.Types
{
    /// <summary>
    /// One enum whose callers use several names for one value.
    /// </summary>
    public enum RadioDevice
    {
        Base = 0,
        BTS = Base,
        Mobile = 1,
        MobileStation = Mobile,
        MS = Mobile,
        Ext_App_Ref = 2
    }

    public enum MeasMode
    {
        Cdma1xev
    }

    public enum OnOffAuto
    {
        Off,
        On,
        Auto
    }

    public enum ExtGain
    {
        Tx,
        Rx
    }

    public enum TriggerSource
    {
        External,
        Line,
        RFBurst
    }

    public enum GateDelayCompensation
    {
        Off,
        SA
    }

    public enum PowRfRangeOptCommandType
    {
        Normal
    }

    public enum DataSourceSoapp
    {
        ASA,
        Inputs_IQ_Int16,
        CaptureBuffer
    }

    public enum PreampBand
    {
        Low,
        Full
    }
}
