namespace Agilent.SA.Application.CDMA1XEVDO
{
    /// <summary>
    /// The pre-defined interval/offset that the Pre-Defined Interval/Offset menu and the STYPe
    /// command set.
    /// </summary>
    public enum Enum_CDMA1XEVDO_Mode_PreDefinedIntervalOffset
    {
        Off,
        Idle_Slot,
        Idle_Slot_plus_Offset1,
        Half_Slot,
        Half_Slot_plus_Offset1,
        Pilot,
        Pilot_plus_Offset1,
        MAC,
        MAC_plus_Offset1,
        MAC_plus_Offset2,
        MAC_plus_Offset3,
        Full_Limit
    }
}
